namespace SolteBex.Main
{
    partial class MeasureWidth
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureWidth));
            this.label_MeasureXMaxLen = new System.Windows.Forms.Label();
            this.numericUpDown_MeasureXMaxLen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MeasureXSpeed = new System.Windows.Forms.NumericUpDown();
            this.label_MeasureXSpeed = new System.Windows.Forms.Label();
            this.button_Measure = new System.Windows.Forms.Button();
            this.label_MeasureXSpeedTips = new System.Windows.Forms.Label();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.numericUpDown_Offset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_BackOriginX = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();


            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MeasureXMaxLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MeasureXSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Offset)).BeginInit();
            this.SuspendLayout();
            // 
            // label_MeasureXMaxLen
            // 
            resources.ApplyResources(this.label_MeasureXMaxLen, "label_MeasureXMaxLen");
            this.label_MeasureXMaxLen.Name = "label_MeasureXMaxLen";
            // 
            // numericUpDown_MeasureXMaxLen
            // 
            this.numericUpDown_MeasureXMaxLen.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_MeasureXMaxLen, "numericUpDown_MeasureXMaxLen");
            this.numericUpDown_MeasureXMaxLen.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_MeasureXMaxLen.Name = "numericUpDown_MeasureXMaxLen";
            // 
            // numericUpDown_MeasureXSpeed
            // 
            resources.ApplyResources(this.numericUpDown_MeasureXSpeed, "numericUpDown_MeasureXSpeed");
            this.numericUpDown_MeasureXSpeed.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_MeasureXSpeed.Name = "numericUpDown_MeasureXSpeed";
            // 
            // label_MeasureXSpeed
            // 
            resources.ApplyResources(this.label_MeasureXSpeed, "label_MeasureXSpeed");
            this.label_MeasureXSpeed.Name = "label_MeasureXSpeed";
            // 
            // button_Measure
            // 
            resources.ApplyResources(this.button_Measure, "button_Measure");
            this.button_Measure.Name = "button_Measure";
            this.button_Measure.UseVisualStyleBackColor = true;
            this.button_Measure.Click += new System.EventHandler(this.button_Measure_Click);
            // 
            // label_MeasureXSpeedTips
            // 
            resources.ApplyResources(this.label_MeasureXSpeedTips, "label_MeasureXSpeedTips");
            this.label_MeasureXSpeedTips.Name = "label_MeasureXSpeedTips";
            // 
            // numericUpDown_Offset
            // 
            this.numericUpDown_Offset.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Offset, "numericUpDown_Offset");
            this.numericUpDown_Offset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_Offset.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_Offset.Name = "numericUpDown_Offset";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBox_BackOriginX
            // 
            resources.ApplyResources(this.checkBox_BackOriginX, "checkBox_BackOriginX");
            this.checkBox_BackOriginX.Name = "checkBox_BackOriginX";
            this.checkBox_BackOriginX.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // MeasureWidth
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_BackOriginX);
            this.Controls.Add(this.numericUpDown_Offset);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_MeasureXSpeedTips);
            this.Controls.Add(this.button_Measure);
            this.Controls.Add(this.numericUpDown_MeasureXSpeed);
            this.Controls.Add(this.label_MeasureXSpeed);
            this.Controls.Add(this.numericUpDown_MeasureXMaxLen);
            this.Controls.Add(this.label_MeasureXMaxLen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MeasureWidth";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.MeasureWidth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MeasureXMaxLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MeasureXSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Offset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_MeasureXMaxLen;

        private System.Windows.Forms.NumericUpDown numericUpDown_MeasureXMaxLen;
        private System.Windows.Forms.NumericUpDown numericUpDown_MeasureXSpeed;
        private System.Windows.Forms.Label label_MeasureXSpeed;
        private System.Windows.Forms.Button button_Measure;
        private System.Windows.Forms.Label label_MeasureXSpeedTips;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.NumericUpDown numericUpDown_Offset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_BackOriginX;
        private System.Windows.Forms.Label label2;
    }
}
