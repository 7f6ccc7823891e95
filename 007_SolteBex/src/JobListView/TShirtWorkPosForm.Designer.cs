namespace SolteBex.JobListView
{
    partial class TShirtWorkPosForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TShirtWorkPosForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_numericUpDownYOffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_numericUpDownXOffset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_checkBoxWorkPos1 = new System.Windows.Forms.CheckBox();
            this.m_checkBoxWorkPos2 = new System.Windows.Forms.CheckBox();
            this.m_checkBoxWorkPos3 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_numericUpDownOriginY = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.m_numericUpDownXDis = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.m_numericUpDownXCnt = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.m_numericUpDownOriginX = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownYOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXOffset)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOriginY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXDis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOriginX)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.m_numericUpDownYOffset);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_numericUpDownXOffset);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_numericUpDownYOffset
            // 
            resources.ApplyResources(this.m_numericUpDownYOffset, "m_numericUpDownYOffset");
            this.m_numericUpDownYOffset.Name = "m_numericUpDownYOffset";
            this.m_numericUpDownYOffset.ValueChanged += new System.EventHandler(this.m_numericUpDownYOffset_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_numericUpDownXOffset
            // 
            resources.ApplyResources(this.m_numericUpDownXOffset, "m_numericUpDownXOffset");
            this.m_numericUpDownXOffset.Name = "m_numericUpDownXOffset";
            this.m_numericUpDownXOffset.ValueChanged += new System.EventHandler(this.m_numericUpDownXOffset_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.m_checkBoxWorkPos1);
            this.groupBox2.Controls.Add(this.m_checkBoxWorkPos2);
            this.groupBox2.Controls.Add(this.m_checkBoxWorkPos3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_checkBoxWorkPos1
            // 
            resources.ApplyResources(this.m_checkBoxWorkPos1, "m_checkBoxWorkPos1");
            this.m_checkBoxWorkPos1.Name = "m_checkBoxWorkPos1";
            this.m_checkBoxWorkPos1.UseVisualStyleBackColor = true;
            this.m_checkBoxWorkPos1.CheckedChanged += new System.EventHandler(this.m_checkBoxWorkPos1_CheckedChanged);
            // 
            // m_checkBoxWorkPos2
            // 
            resources.ApplyResources(this.m_checkBoxWorkPos2, "m_checkBoxWorkPos2");
            this.m_checkBoxWorkPos2.Name = "m_checkBoxWorkPos2";
            this.m_checkBoxWorkPos2.UseVisualStyleBackColor = true;
            this.m_checkBoxWorkPos2.CheckedChanged += new System.EventHandler(this.m_checkBoxWorkPos2_CheckedChanged);
            // 
            // m_checkBoxWorkPos3
            // 
            resources.ApplyResources(this.m_checkBoxWorkPos3, "m_checkBoxWorkPos3");
            this.m_checkBoxWorkPos3.Name = "m_checkBoxWorkPos3";
            this.m_checkBoxWorkPos3.UseVisualStyleBackColor = true;
            this.m_checkBoxWorkPos3.CheckedChanged += new System.EventHandler(this.m_checkBoxWorkPos3_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.m_numericUpDownOriginY);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.m_numericUpDownXDis);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.m_numericUpDownXCnt);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.m_numericUpDownOriginX);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // m_numericUpDownOriginY
            // 
            resources.ApplyResources(this.m_numericUpDownOriginY, "m_numericUpDownOriginY");
            this.m_numericUpDownOriginY.Name = "m_numericUpDownOriginY";
            this.m_numericUpDownOriginY.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_numericUpDownXDis
            // 
            resources.ApplyResources(this.m_numericUpDownXDis, "m_numericUpDownXDis");
            this.m_numericUpDownXDis.Name = "m_numericUpDownXDis";
            this.m_numericUpDownXDis.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_numericUpDownXCnt
            // 
            resources.ApplyResources(this.m_numericUpDownXCnt, "m_numericUpDownXCnt");
            this.m_numericUpDownXCnt.Name = "m_numericUpDownXCnt";
            this.m_numericUpDownXCnt.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_numericUpDownOriginX
            // 
            resources.ApplyResources(this.m_numericUpDownOriginX, "m_numericUpDownOriginX");
            this.m_numericUpDownOriginX.Name = "m_numericUpDownOriginX";
            this.m_numericUpDownOriginX.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxEnable
            // 
            resources.ApplyResources(this.m_checkBoxEnable, "m_checkBoxEnable");
            this.m_checkBoxEnable.Name = "m_checkBoxEnable";
            this.m_checkBoxEnable.UseVisualStyleBackColor = true;
            this.m_checkBoxEnable.CheckedChanged += new System.EventHandler(this.m_checkBoxEnable_CheckedChanged);
            // 
            // TShirtWorkPosForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxEnable);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TShirtWorkPosForm";
            this.Load += new System.EventHandler(this.TShirtWorkPosForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownYOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXOffset)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOriginY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXDis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownXCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOriginX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown m_numericUpDownXOffset;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox m_checkBoxWorkPos3;
        private System.Windows.Forms.CheckBox m_checkBoxWorkPos1;
        private System.Windows.Forms.CheckBox m_checkBoxWorkPos2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown m_numericUpDownOriginX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown m_numericUpDownXCnt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown m_numericUpDownXDis;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.NumericUpDown m_numericUpDownYOffset;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_numericUpDownOriginY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox m_checkBoxEnable;
    }
}
