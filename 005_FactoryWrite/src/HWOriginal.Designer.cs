namespace FactoryWrite
{
    partial class HWOriginal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HWOriginal));
            this.m_GroupBox_OriginOffset = new System.Windows.Forms.GroupBox();
            this.m_Button_Set = new System.Windows.Forms.Button();
            this.m_NumericUpDown_X = new System.Windows.Forms.NumericUpDown();
            this.m_Label_X = new System.Windows.Forms.Label();
            this.m_GroupBox_OriginOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_X)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GroupBox_OriginOffset
            // 
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_Button_Set);
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_NumericUpDown_X);
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_Label_X);
            resources.ApplyResources(this.m_GroupBox_OriginOffset, "m_GroupBox_OriginOffset");
            this.m_GroupBox_OriginOffset.Name = "m_GroupBox_OriginOffset";
            this.m_GroupBox_OriginOffset.TabStop = false;
            // 
            // m_Button_Set
            // 
            this.m_Button_Set.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_Button_Set, "m_Button_Set");
            this.m_Button_Set.Name = "m_Button_Set";
            this.m_Button_Set.UseVisualStyleBackColor = true;
            this.m_Button_Set.Click += new System.EventHandler(this.m_Button_Set_Click);
            // 
            // m_NumericUpDown_X
            // 
            this.m_NumericUpDown_X.DecimalPlaces = 3;
            resources.ApplyResources(this.m_NumericUpDown_X, "m_NumericUpDown_X");
            this.m_NumericUpDown_X.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.m_NumericUpDown_X.Name = "m_NumericUpDown_X";
            // 
            // m_Label_X
            // 
            resources.ApplyResources(this.m_Label_X, "m_Label_X");
            this.m_Label_X.Name = "m_Label_X";
            // 
            // HWOriginal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBox_OriginOffset);
            this.Name = "HWOriginal";
            this.Load += new System.EventHandler(this.HWOriginal_Load);
            this.m_GroupBox_OriginOffset.ResumeLayout(false);
            this.m_GroupBox_OriginOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_X)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_GroupBox_OriginOffset;
        private System.Windows.Forms.Button m_Button_Set;
        private System.Windows.Forms.NumericUpDown m_NumericUpDown_X;
        private System.Windows.Forms.Label m_Label_X;
    }
}
