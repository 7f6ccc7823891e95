namespace FactoryWrite
{
    partial class MiscSettingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_groupBoxZOrigin = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_panelZOriginMax = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_numericUpDownZOriginMax = new System.Windows.Forms.NumericUpDown();
            this.m_panelOpt = new System.Windows.Forms.Panel();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.m_groupBoxZOrigin.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.m_panelZOriginMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownZOriginMax)).BeginInit();
            this.m_panelOpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.m_groupBoxZOrigin);
            this.flowLayoutPanel1.Controls.Add(this.m_panelOpt);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(572, 520);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // m_groupBoxZOrigin
            // 
            this.m_groupBoxZOrigin.Controls.Add(this.flowLayoutPanel2);
            this.m_groupBoxZOrigin.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxZOrigin.Name = "m_groupBoxZOrigin";
            this.m_groupBoxZOrigin.Size = new System.Drawing.Size(557, 100);
            this.m_groupBoxZOrigin.TabIndex = 0;
            this.m_groupBoxZOrigin.TabStop = false;
            this.m_groupBoxZOrigin.Text = "Z Origin";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.m_panelZOriginMax);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(551, 80);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // m_panelZOriginMax
            // 
            this.m_panelZOriginMax.Controls.Add(this.m_numericUpDownZOriginMax);
            this.m_panelZOriginMax.Controls.Add(this.label1);
            this.m_panelZOriginMax.Location = new System.Drawing.Point(3, 3);
            this.m_panelZOriginMax.Name = "m_panelZOriginMax";
            this.m_panelZOriginMax.Size = new System.Drawing.Size(200, 40);
            this.m_panelZOriginMax.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Max";
            // 
            // m_numericUpDownZOriginMax
            // 
            this.m_numericUpDownZOriginMax.Location = new System.Drawing.Point(49, 4);
            this.m_numericUpDownZOriginMax.Name = "m_numericUpDownZOriginMax";
            this.m_numericUpDownZOriginMax.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownZOriginMax.TabIndex = 1;
            // 
            // m_panelOpt
            // 
            this.m_panelOpt.Controls.Add(this.m_btnCancel);
            this.m_panelOpt.Controls.Add(this.m_btnOK);
            this.m_panelOpt.Location = new System.Drawing.Point(3, 109);
            this.m_panelOpt.Name = "m_panelOpt";
            this.m_panelOpt.Size = new System.Drawing.Size(557, 43);
            this.m_panelOpt.TabIndex = 1;
            // 
            // m_btnOK
            // 
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Location = new System.Drawing.Point(375, 7);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(463, 7);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // MiscSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 520);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "MiscSettingForm";
            this.Text = "MiscSettingForm";
            this.Load += new System.EventHandler(this.MiscSettingForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.m_groupBoxZOrigin.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.m_panelZOriginMax.ResumeLayout(false);
            this.m_panelZOriginMax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownZOriginMax)).EndInit();
            this.m_panelOpt.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox m_groupBoxZOrigin;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel m_panelZOriginMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown m_numericUpDownZOriginMax;
        private System.Windows.Forms.Panel m_panelOpt;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
    }
}
