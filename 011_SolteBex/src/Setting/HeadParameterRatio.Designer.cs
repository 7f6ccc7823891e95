namespace SolteBex.Setting
{
    partial class HeadParameterRatio
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.numericUpDown_ratio = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.grouperChanel = new SolteBex.GradientControls.Grouper();
            this.grouperInitialize = new SolteBex.GradientControls.Grouper();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ratio)).BeginInit();
            this.grouperChanel.SuspendLayout();
            this.grouperInitialize.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grouperInitialize);
            this.panel1.Controls.Add(this.grouperChanel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 287);
            this.panel1.TabIndex = 0;
            // 
            // numericUpDown_ratio
            // 
            this.numericUpDown_ratio.Location = new System.Drawing.Point(69, 39);
            this.numericUpDown_ratio.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_ratio.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            -2147483648});
            this.numericUpDown_ratio.Name = "numericUpDown_ratio";
            this.numericUpDown_ratio.Size = new System.Drawing.Size(51, 23);
            this.numericUpDown_ratio.TabIndex = 1;
            this.numericUpDown_ratio.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "K";
            this.label1.Visible = false;
            // 
            // grouperChanel
            // 
            this.grouperChanel.BackgroundGradientMode = SolteBex.GradientControls.GroupBoxGradientMode.Vertical;
            this.grouperChanel.BorderThickness = 1F;
            this.grouperChanel.Controls.Add(this.numericUpDown_ratio);
            this.grouperChanel.Controls.Add(this.label1);
            this.grouperChanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.grouperChanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grouperChanel.GroupImage = null;
            this.grouperChanel.Location = new System.Drawing.Point(0, 0);
            this.grouperChanel.Name = "grouperChanel";
            this.grouperChanel.PaintGroupBox = false;
            this.grouperChanel.RoundCorners = 10;
            this.grouperChanel.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperChanel.ShadowControl = false;
            this.grouperChanel.ShadowThickness = 3;
            this.grouperChanel.Size = new System.Drawing.Size(582, 124);
            this.grouperChanel.TabIndex = 32;
            this.grouperChanel.TabStop = false;
            this.grouperChanel.Text = "Channels";
            this.grouperChanel.TitleStyle = SolteBex.GradientControls.TitleStyles.XPStyle;
            this.grouperChanel.TitleTextColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // grouperInitialize
            // 
            this.grouperInitialize.BackgroundGradientMode = SolteBex.GradientControls.GroupBoxGradientMode.Vertical;
            this.grouperInitialize.BorderThickness = 1F;
            this.grouperInitialize.Controls.Add(this.checkBox2);
            this.grouperInitialize.Controls.Add(this.checkBox1);
            this.grouperInitialize.Dock = System.Windows.Forms.DockStyle.Top;
            this.grouperInitialize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grouperInitialize.GroupImage = null;
            this.grouperInitialize.Location = new System.Drawing.Point(0, 124);
            this.grouperInitialize.Name = "grouperInitialize";
            this.grouperInitialize.PaintGroupBox = false;
            this.grouperInitialize.RoundCorners = 10;
            this.grouperInitialize.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouperInitialize.ShadowControl = false;
            this.grouperInitialize.ShadowThickness = 3;
            this.grouperInitialize.Size = new System.Drawing.Size(582, 160);
            this.grouperInitialize.TabIndex = 33;
            this.grouperInitialize.TabStop = false;
            this.grouperInitialize.Text = "initialize";
            this.grouperInitialize.TitleStyle = SolteBex.GradientControls.TitleStyles.XPStyle;
            this.grouperInitialize.TitleTextColor = System.Drawing.SystemColors.ActiveCaption;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(24, 53);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(114, 21);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "校准参数复位";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(234, 54);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(114, 21);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "清洗参数复位";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // HeadParameterRatio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "HeadParameterRatio";
            this.Size = new System.Drawing.Size(585, 287);
            this.Load += new System.EventHandler(this.HeadParameterRatio_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ratio)).EndInit();
            this.grouperChanel.ResumeLayout(false);
            this.grouperChanel.PerformLayout();
            this.grouperInitialize.ResumeLayout(false);
            this.grouperInitialize.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private const int nSpaceX = 200;
        private const int nSpaceY = 35;
        private const int nEdgeFilterX = 30;
        private const int nEdgeFilterY = 60;

        private const int nSpaceLabelAndNumericUpDown = 60;
        private System.Windows.Forms.Panel panel1;
        private SolteBex.GradientControls.Grouper grouperChanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ratio;

        private System.Windows.Forms.NumericUpDown[] m_Inputs;
        
        private SolteBex.GradientControls.Grouper grouperInitialize;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
