namespace EpsonControlLibrary
{
    partial class ADPParamTableControl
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
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownadcSharedResistance = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDefaultRes = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownadcVDDA = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownadcRefV = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownResThresNewVSD4 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxSubHeadType = new System.Windows.Forms.ComboBox();
            this.comboBoxSubHeadInkType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownadcSharedResistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownadcVDDA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownadcRefV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResThresNewVSD4)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "adcSharedResistance";
            // 
            // numericUpDownadcSharedResistance
            // 
            this.numericUpDownadcSharedResistance.DecimalPlaces = 5;
            this.numericUpDownadcSharedResistance.Location = new System.Drawing.Point(149, 16);
            this.numericUpDownadcSharedResistance.Name = "numericUpDownadcSharedResistance";
            this.numericUpDownadcSharedResistance.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownadcSharedResistance.TabIndex = 1;
            // 
            // numericUpDownDefaultRes
            // 
            this.numericUpDownDefaultRes.DecimalPlaces = 5;
            this.numericUpDownDefaultRes.Location = new System.Drawing.Point(149, 101);
            this.numericUpDownDefaultRes.Name = "numericUpDownDefaultRes";
            this.numericUpDownDefaultRes.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownDefaultRes.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "DefaultRes";
            // 
            // numericUpDownadcVDDA
            // 
            this.numericUpDownadcVDDA.DecimalPlaces = 5;
            this.numericUpDownadcVDDA.Location = new System.Drawing.Point(149, 74);
            this.numericUpDownadcVDDA.Name = "numericUpDownadcVDDA";
            this.numericUpDownadcVDDA.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownadcVDDA.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "adcVDDA";
            // 
            // numericUpDownadcRefV
            // 
            this.numericUpDownadcRefV.DecimalPlaces = 5;
            this.numericUpDownadcRefV.Location = new System.Drawing.Point(149, 43);
            this.numericUpDownadcRefV.Name = "numericUpDownadcRefV";
            this.numericUpDownadcRefV.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownadcRefV.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "adcRefV";
            // 
            // numericUpDownResThresNewVSD4
            // 
            this.numericUpDownResThresNewVSD4.DecimalPlaces = 5;
            this.numericUpDownResThresNewVSD4.Location = new System.Drawing.Point(149, 128);
            this.numericUpDownResThresNewVSD4.Name = "numericUpDownResThresNewVSD4";
            this.numericUpDownResThresNewVSD4.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownResThresNewVSD4.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "ResThresNewVSD4";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "SubHeadType";
            // 
            // comboBoxSubHeadType
            // 
            this.comboBoxSubHeadType.FormattingEnabled = true;
            this.comboBoxSubHeadType.Items.AddRange(new object[] {
            "gold head",
            "gray head"});
            this.comboBoxSubHeadType.Location = new System.Drawing.Point(149, 156);
            this.comboBoxSubHeadType.Name = "comboBoxSubHeadType";
            this.comboBoxSubHeadType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxSubHeadType.TabIndex = 11;
            // 
            // comboBoxSubHeadInkType
            // 
            this.comboBoxSubHeadInkType.FormattingEnabled = true;
            this.comboBoxSubHeadInkType.Items.AddRange(new object[] {
            "goldhead+联供墨水",
            "gray head+南京墨水",
            "goldHead+allwin墨水",
            "goldHead+丽彩墨水",
            "grayHead+丽彩墨水"});
            this.comboBoxSubHeadInkType.Location = new System.Drawing.Point(148, 182);
            this.comboBoxSubHeadInkType.Name = "comboBoxSubHeadInkType";
            this.comboBoxSubHeadInkType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxSubHeadInkType.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "SubHeadInkType";
            // 
            // ADPParamTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxSubHeadInkType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBoxSubHeadType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownResThresNewVSD4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownadcRefV);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownadcVDDA);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownDefaultRes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownadcSharedResistance);
            this.Controls.Add(this.label1);
            this.Name = "ADPParamTableControl";
            this.Size = new System.Drawing.Size(272, 216);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownadcSharedResistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownadcVDDA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownadcRefV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResThresNewVSD4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownadcSharedResistance;
        private System.Windows.Forms.NumericUpDown numericUpDownDefaultRes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownadcVDDA;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownadcRefV;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownResThresNewVSD4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxSubHeadType;
        private System.Windows.Forms.ComboBox comboBoxSubHeadInkType;
        private System.Windows.Forms.Label label7; 
    }
}
