namespace FactoryWrite
{
    partial class WaveUpdate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveUpdate));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.listWave = new System.Windows.Forms.ComboBox();
            this.lblWave = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnFFset = new System.Windows.Forms.Button();
            this.listFF = new System.Windows.Forms.ComboBox();
            this.lblFF = new System.Windows.Forms.Label();
            this.userControl81 = new UserControl8();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Controls.Add(this.lblInfo);
            this.groupBox1.Controls.Add(this.btnUpdate);
            this.groupBox1.Controls.Add(this.listWave);
            this.groupBox1.Controls.Add(this.lblWave);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.SystemColors.Info;
            this.listBox1.FormattingEnabled = true;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // listWave
            // 
            this.listWave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listWave.FormattingEnabled = true;
            resources.ApplyResources(this.listWave, "listWave");
            this.listWave.Name = "listWave";
            // 
            // lblWave
            // 
            resources.ApplyResources(this.lblWave, "lblWave");
            this.lblWave.Name = "lblWave";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnFFset);
            this.groupBox2.Controls.Add(this.listFF);
            this.groupBox2.Controls.Add(this.lblFF);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnFFset
            // 
            resources.ApplyResources(this.btnFFset, "btnFFset");
            this.btnFFset.Name = "btnFFset";
            this.btnFFset.UseVisualStyleBackColor = true;
            this.btnFFset.Click += new System.EventHandler(this.btnFFset_Click);
            // 
            // listFF
            // 
            this.listFF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listFF.FormattingEnabled = true;
            resources.ApplyResources(this.listFF, "listFF");
            this.listFF.Name = "listFF";
            // 
            // lblFF
            // 
            resources.ApplyResources(this.lblFF, "lblFF");
            this.lblFF.Name = "lblFF";
            // 
            // userControl81
            // 
            this.userControl81.BackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.userControl81, "userControl81");
            this.userControl81.Name = "userControl81";
            // 
            // WaveUpdate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.userControl81);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaveUpdate";
            this.Load += new System.EventHandler(this.WaveUpdate_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ComboBox listWave;
        private System.Windows.Forms.Label lblWave;
        private System.Windows.Forms.Button btnFFset;
        private System.Windows.Forms.ComboBox listFF;
        private System.Windows.Forms.Label lblFF;
        private UserControl8 userControl81;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ListBox listBox1;
    }
}
