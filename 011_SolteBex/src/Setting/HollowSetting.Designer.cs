namespace SolteBex.Setting
{
    partial class HollowSetting
    {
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HollowSetting));
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.groupBoxPattern = new System.Windows.Forms.GroupBox();
            this.checkBoxCenter = new System.Windows.Forms.CheckBox();
            this.numericUpDownLeft = new System.Windows.Forms.NumericUpDown();
            this.labelLeft = new System.Windows.Forms.Label();
            this.numericUpDownTop = new System.Windows.Forms.NumericUpDown();
            this.labelTop = new System.Windows.Forms.Label();
            this.numericUpDownSide2 = new System.Windows.Forms.NumericUpDown();
            this.labelSide2 = new System.Windows.Forms.Label();
            this.numericUpDownSide1 = new System.Windows.Forms.NumericUpDown();
            this.labelSide1 = new System.Windows.Forms.Label();
            this.listShape = new System.Windows.Forms.ComboBox();
            this.labelShape = new System.Windows.Forms.Label();
            this.groupBoxCanvas = new System.Windows.Forms.GroupBox();
            this.numericUpDownCanvasWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCanvasHeight = new System.Windows.Forms.NumericUpDown();
            this.labelCanvasWidth = new System.Windows.Forms.Label();
            this.labelCanvasHeight = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.groupBoxPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSide2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSide1)).BeginInit();
            this.groupBoxCanvas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCanvasWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCanvasHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxEnabled);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnPreview);
            this.panel1.Controls.Add(this.groupBoxPattern);
            this.panel1.Controls.Add(this.groupBoxCanvas);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // checkBoxEnabled
            // 
            resources.ApplyResources(this.checkBoxEnabled, "checkBoxEnabled");
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // groupBoxPattern
            // 
            this.groupBoxPattern.Controls.Add(this.checkBoxCenter);
            this.groupBoxPattern.Controls.Add(this.numericUpDownLeft);
            this.groupBoxPattern.Controls.Add(this.labelLeft);
            this.groupBoxPattern.Controls.Add(this.numericUpDownTop);
            this.groupBoxPattern.Controls.Add(this.labelTop);
            this.groupBoxPattern.Controls.Add(this.numericUpDownSide2);
            this.groupBoxPattern.Controls.Add(this.labelSide2);
            this.groupBoxPattern.Controls.Add(this.numericUpDownSide1);
            this.groupBoxPattern.Controls.Add(this.labelSide1);
            this.groupBoxPattern.Controls.Add(this.listShape);
            this.groupBoxPattern.Controls.Add(this.labelShape);
            resources.ApplyResources(this.groupBoxPattern, "groupBoxPattern");
            this.groupBoxPattern.Name = "groupBoxPattern";
            this.groupBoxPattern.TabStop = false;
            // 
            // checkBoxCenter
            // 
            resources.ApplyResources(this.checkBoxCenter, "checkBoxCenter");
            this.checkBoxCenter.Name = "checkBoxCenter";
            this.checkBoxCenter.UseVisualStyleBackColor = true;
            // 
            // numericUpDownLeft
            // 
            this.numericUpDownLeft.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownLeft, "numericUpDownLeft");
            this.numericUpDownLeft.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownLeft.Name = "numericUpDownLeft";
            // 
            // labelLeft
            // 
            resources.ApplyResources(this.labelLeft, "labelLeft");
            this.labelLeft.Name = "labelLeft";
            // 
            // numericUpDownTop
            // 
            this.numericUpDownTop.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownTop, "numericUpDownTop");
            this.numericUpDownTop.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownTop.Name = "numericUpDownTop";
            // 
            // labelTop
            // 
            resources.ApplyResources(this.labelTop, "labelTop");
            this.labelTop.Name = "labelTop";
            // 
            // numericUpDownSide2
            // 
            this.numericUpDownSide2.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownSide2, "numericUpDownSide2");
            this.numericUpDownSide2.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownSide2.Name = "numericUpDownSide2";
            // 
            // labelSide2
            // 
            resources.ApplyResources(this.labelSide2, "labelSide2");
            this.labelSide2.Name = "labelSide2";
            // 
            // numericUpDownSide1
            // 
            this.numericUpDownSide1.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownSide1, "numericUpDownSide1");
            this.numericUpDownSide1.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownSide1.Name = "numericUpDownSide1";
            // 
            // labelSide1
            // 
            resources.ApplyResources(this.labelSide1, "labelSide1");
            this.labelSide1.Name = "labelSide1";
            // 
            // listShape
            // 
            this.listShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listShape.FormattingEnabled = true;
            resources.ApplyResources(this.listShape, "listShape");
            this.listShape.Name = "listShape";
            // 
            // labelShape
            // 
            resources.ApplyResources(this.labelShape, "labelShape");
            this.labelShape.Name = "labelShape";
            // 
            // groupBoxCanvas
            // 
            this.groupBoxCanvas.Controls.Add(this.numericUpDownCanvasWidth);
            this.groupBoxCanvas.Controls.Add(this.numericUpDownCanvasHeight);
            this.groupBoxCanvas.Controls.Add(this.labelCanvasWidth);
            this.groupBoxCanvas.Controls.Add(this.labelCanvasHeight);
            resources.ApplyResources(this.groupBoxCanvas, "groupBoxCanvas");
            this.groupBoxCanvas.Name = "groupBoxCanvas";
            this.groupBoxCanvas.TabStop = false;
            // 
            // numericUpDownCanvasWidth
            // 
            this.numericUpDownCanvasWidth.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownCanvasWidth, "numericUpDownCanvasWidth");
            this.numericUpDownCanvasWidth.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownCanvasWidth.Name = "numericUpDownCanvasWidth";
            // 
            // numericUpDownCanvasHeight
            // 
            this.numericUpDownCanvasHeight.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownCanvasHeight, "numericUpDownCanvasHeight");
            this.numericUpDownCanvasHeight.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownCanvasHeight.Name = "numericUpDownCanvasHeight";
            // 
            // labelCanvasWidth
            // 
            resources.ApplyResources(this.labelCanvasWidth, "labelCanvasWidth");
            this.labelCanvasWidth.Name = "labelCanvasWidth";
            // 
            // labelCanvasHeight
            // 
            resources.ApplyResources(this.labelCanvasHeight, "labelCanvasHeight");
            this.labelCanvasHeight.Name = "labelCanvasHeight";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // HollowSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Name = "HollowSetting";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxPattern.ResumeLayout(false);
            this.groupBoxPattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSide2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSide1)).EndInit();
            this.groupBoxCanvas.ResumeLayout(false);
            this.groupBoxCanvas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCanvasWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCanvasHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownCanvasWidth;
        private System.Windows.Forms.Label labelCanvasWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownCanvasHeight;
        private System.Windows.Forms.Label labelCanvasHeight;
        private System.Windows.Forms.GroupBox groupBoxCanvas;
        private System.Windows.Forms.GroupBox groupBoxPattern;
        private System.Windows.Forms.Label labelShape;
        private System.Windows.Forms.ComboBox listShape;
        private System.Windows.Forms.NumericUpDown numericUpDownSide2;
        private System.Windows.Forms.Label labelSide2;
        private System.Windows.Forms.NumericUpDown numericUpDownSide1;
        private System.Windows.Forms.Label labelSide1;
        private System.Windows.Forms.NumericUpDown numericUpDownLeft;
        private System.Windows.Forms.Label labelLeft;
        private System.Windows.Forms.NumericUpDown numericUpDownTop;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.CheckBox checkBoxCenter;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
    }
}
