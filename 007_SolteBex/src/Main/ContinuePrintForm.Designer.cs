namespace SolteBex.Main
{
    partial class ContinuePrintForm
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
            this.label_Band = new System.Windows.Forms.Label();
            this.button_RePrint = new System.Windows.Forms.Button();
            this.button_ContinuePrint = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_BandIndex = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_ContinuePrintInBand = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BandIndex)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Band
            // 
            this.label_Band.AutoSize = true;
            this.label_Band.Location = new System.Drawing.Point(20, 144);
            this.label_Band.Name = "label_Band";
            this.label_Band.Size = new System.Drawing.Size(227, 12);
            this.label_Band.TabIndex = 0;
            this.label_Band.Text = "上次打印到第 {0} Band，是否继续打印？";
            // 
            // button_RePrint
            // 
            this.button_RePrint.Location = new System.Drawing.Point(104, 175);
            this.button_RePrint.Name = "button_RePrint";
            this.button_RePrint.Size = new System.Drawing.Size(75, 23);
            this.button_RePrint.TabIndex = 1;
            this.button_RePrint.Text = "重新打印";
            this.button_RePrint.UseVisualStyleBackColor = true;
            this.button_RePrint.Click += new System.EventHandler(this.button_RePrint_Click);
            // 
            // button_ContinuePrint
            // 
            this.button_ContinuePrint.Location = new System.Drawing.Point(187, 175);
            this.button_ContinuePrint.Name = "button_ContinuePrint";
            this.button_ContinuePrint.Size = new System.Drawing.Size(75, 23);
            this.button_ContinuePrint.TabIndex = 2;
            this.button_ContinuePrint.Text = "继续打印";
            this.button_ContinuePrint.UseVisualStyleBackColor = true;
            this.button_ContinuePrint.Click += new System.EventHandler(this.button_ContinuePrint_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Band:";
            // 
            // numericUpDown_BandIndex
            // 
            this.numericUpDown_BandIndex.Location = new System.Drawing.Point(49, 20);
            this.numericUpDown_BandIndex.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDown_BandIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BandIndex.Name = "numericUpDown_BandIndex";
            this.numericUpDown_BandIndex.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_BandIndex.TabIndex = 4;
            this.numericUpDown_BandIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_ContinuePrintInBand);
            this.groupBox1.Controls.Add(this.numericUpDown_BandIndex);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 57);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "从指定Band数开始打印";
            // 
            // button_ContinuePrintInBand
            // 
            this.button_ContinuePrintInBand.Location = new System.Drawing.Point(175, 20);
            this.button_ContinuePrintInBand.Name = "button_ContinuePrintInBand";
            this.button_ContinuePrintInBand.Size = new System.Drawing.Size(75, 23);
            this.button_ContinuePrintInBand.TabIndex = 5;
            this.button_ContinuePrintInBand.Text = "继续打印";
            this.button_ContinuePrintInBand.UseVisualStyleBackColor = true;
            this.button_ContinuePrintInBand.Click += new System.EventHandler(this.button_ContinuePrintInBand_Click);
            // 
            // ContinuePrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_ContinuePrint);
            this.Controls.Add(this.button_RePrint);
            this.Controls.Add(this.label_Band);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ContinuePrintForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "续打";
            this.Load += new System.EventHandler(this.ContinuePrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BandIndex)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Band;
        private System.Windows.Forms.Button button_RePrint;
        private System.Windows.Forms.Button button_ContinuePrint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BandIndex;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_ContinuePrintInBand;
    }
}
