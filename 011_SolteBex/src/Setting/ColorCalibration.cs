/*
 * Shows one numeric box per ink channel and moves calibration values between a printer settings
 * struct and those boxes. OnPrinterSettingChange takes the YCalibration array and queries firmware
 * factory data for the channel count and color order. It then shows only the first colorNum
 * label/box pairs and names them. OnGetPrinterSetting copies the visible boxes back into a fresh
 * 16-element array. The two control lists, filled in index order by the constructor, tie index i
 * to one channel across all methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    /// <summary>
    /// 墨量浓度设置
    /// </summary>
    public class ColorCalibration : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.NumericUpDown numUp7;
        private System.Windows.Forms.NumericUpDown numUp2;
        private System.Windows.Forms.NumericUpDown numUp6;
        private System.Windows.Forms.Label lblColor7;
        private System.Windows.Forms.NumericUpDown numUp1;
        private System.Windows.Forms.NumericUpDown numUp5;
        private System.Windows.Forms.Label lblColor6;
        private System.Windows.Forms.Label lblColor5;
        private System.Windows.Forms.NumericUpDown numUp4;
        private System.Windows.Forms.Label lblColor4;
        private System.Windows.Forms.Label lblColor3;
        private System.Windows.Forms.NumericUpDown numUp3;
        private System.Windows.Forms.Label lblColor2;
        private System.Windows.Forms.Label lblColor1;
        private System.Windows.Forms.Label lblColor0;
        private System.Windows.Forms.NumericUpDown numUp0;
        private System.Windows.Forms.Label lblUpSide;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblColor8;
        private System.Windows.Forms.NumericUpDown numUp8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numUp9;
        private System.Windows.Forms.NumericUpDown numUp14;
        private System.Windows.Forms.NumericUpDown numUp13;
        private System.Windows.Forms.NumericUpDown numUp12;
        private System.Windows.Forms.NumericUpDown numUp11;
        private System.Windows.Forms.NumericUpDown numUp15;
        private System.Windows.Forms.NumericUpDown numUp10;
        private System.Windows.Forms.Label lblColor15;
        private System.Windows.Forms.Label lblColor14;
        private System.Windows.Forms.Label lblColor13;
        private System.Windows.Forms.Label lblColor12;
        private System.Windows.Forms.Label lblColor11;
        private System.Windows.Forms.Label lblColor10;
        private System.Windows.Forms.Label lblColor9;

        /// <summary>
        /// Number of channels shown and written back; starts at 16 and is replaced only when the
        /// firmware query succeeds, e.g. 4 colors + 1 white + 1 overcoat gives 6.
        /// </summary>
        int colorNum = 16;
        /// <summary>
        /// Color code per channel from firmware, read only for indices below the firmware color
        /// count.
        /// </summary>
        byte[] colorOrder = new byte[8];
        /// <summary>
        /// Calibration values; after a setting load this holds the array taken from the setting
        /// itself.
        /// </summary>
        float[] ccList = new float[16];
        /// <summary>
        /// Entry i of this list and of numUpControlList belong to the same channel, so both lists
        /// must stay in the same order and length.
        /// </summary>
        List<Label> labelControlList = new List<Label>();
        List<NumericUpDown> numUpControlList = new List<NumericUpDown>();
        public ColorCalibration()
        {
            InitializeComponent();

            // The order of these adds fixes the index-to-control mapping that every other method
            // relies on.
            this.labelControlList.Add(this.lblColor0);
            this.labelControlList.Add(this.lblColor1);
            this.labelControlList.Add(this.lblColor2);
            this.labelControlList.Add(this.lblColor3);
            this.labelControlList.Add(this.lblColor4);
            this.labelControlList.Add(this.lblColor5);
            this.labelControlList.Add(this.lblColor6);
            this.labelControlList.Add(this.lblColor7);
            this.labelControlList.Add(this.lblColor8);
            this.labelControlList.Add(this.lblColor9);
            this.labelControlList.Add(this.lblColor10);
            this.labelControlList.Add(this.lblColor11);
            this.labelControlList.Add(this.lblColor12);
            this.labelControlList.Add(this.lblColor13);
            this.labelControlList.Add(this.lblColor14);
            this.labelControlList.Add(this.lblColor15);

            this.numUpControlList.Add(this.numUp0);
            this.numUpControlList.Add(this.numUp1);
            this.numUpControlList.Add(this.numUp2);
            this.numUpControlList.Add(this.numUp3);
            this.numUpControlList.Add(this.numUp4);
            this.numUpControlList.Add(this.numUp5);
            this.numUpControlList.Add(this.numUp6);
            this.numUpControlList.Add(this.numUp7);
            this.numUpControlList.Add(this.numUp8);
            this.numUpControlList.Add(this.numUp9);
            this.numUpControlList.Add(this.numUp10);
            this.numUpControlList.Add(this.numUp11);
            this.numUpControlList.Add(this.numUp12);
            this.numUpControlList.Add(this.numUp13);
            this.numUpControlList.Add(this.numUp14);
            this.numUpControlList.Add(this.numUp15);
        }

        /// <summary>
        /// Looks the code up in ColorEnum_Short; Enum.GetName returns null for an unmatched value,
        /// and then only 0x30..0x33 are mapped to S1..S4.
        /// </summary>
        private string GetColorName(byte color)
        {
            string strColorName = "";
            strColorName = Enum.GetName(typeof(ColorEnum_Short), color);
            if (strColorName == null || strColorName == "")
            {
                if (color == 0x30)
                    strColorName = "S1";
                if (color == 0x31)
                    strColorName = "S2";
                if (color == 0x32)
                    strColorName = "S3";
                if (color == 0x33)
                    strColorName = "S4";
            }
            return strColorName;
        }

        public void OnPrinterSettingChange(SPrinterSetting ss)
        {
            // Keeps the setting's calibration array so each visible box can be filled from it
            // below.
            ccList = ss.sBaseSetting.YCalibration;

            SFWFactoryData stuPara = new SFWFactoryData();
            // A result above zero counts as success; on failure colorNum and colorOrder keep their
            // earlier values.
            bool bResult = CoreInterface.GetFWFactoryData(ref stuPara) > 0;
            if (bResult)
            {
                colorNum = stuPara.m_nColorNum + stuPara.m_nWhiteInkNum + stuPara.m_nOverCoatInkNum;
                colorOrder = stuPara.eColorOrder;
            }

            // Channels 0-7 sit in the first two table rows; label1 heads the row for channels
            // 8-15, so it is hidden when that row has nothing to show.
            if (colorNum <= 8)
            {
                label1.Visible = false;
            }

            //先把所有控件都隐藏。
            for (int i = 0; i < this.labelControlList.Count; i++)
            {
                this.labelControlList[i].Visible = false;
                this.numUpControlList[i].Visible = false;
            }

            // Assumes colorNum is at most 16, the size of both control lists and of ccList.
            for (int i = 0; i < colorNum; i++)
            {

                this.labelControlList[i].Visible = true;
                this.numUpControlList[i].Visible = true;
                // The designer sets each box's Minimum to -100 with 2 decimal places; a value
                // outside the box's range makes NumericUpDown throw.
                this.numUpControlList[i].Value = Convert.ToDecimal(ccList[i]);
                // Channels are named in blocks: with 4 colors, 1 white and 1 overcoat, indices 0-3
                // use colorOrder, 4 gets "W" and 5 gets "V".
                if (i < stuPara.m_nColorNum)
                {
                    this.labelControlList[i].Text = GetColorName(colorOrder[i]);
                }
                else if (i < stuPara.m_nColorNum + stuPara.m_nWhiteInkNum)
                {
                    this.labelControlList[i].Text = "W";
                }
                else
                {
                    this.labelControlList[i].Text = "V";
                }
            }
        }

        public void OnGetPrinterSetting(ref SPrinterSetting ss)
        {
            // A fresh zeroed array means channels at or past colorNum are written as 0, and the
            // setting no longer shares the array loaded earlier.
            ccList = new float[16];
            for (int i = 0; i < colorNum; i++)
            {
                ccList[i] = (float)this.numUpControlList[i].Value;
            }
            ss.sBaseSetting.YCalibration = ccList;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default answer, so pressing Enter does not clear.
            DialogResult dr = MessageBox.Show(ResString.GetResString("WhetherClearData"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                 // Zeroes all 16 boxes, hidden ones included; the setting itself changes only when
                 // OnGetPrinterSetting later copies the boxes back.
                 ccList = new float[16];
                 for (int i = 0; i < this.numUpControlList.Count; i++)
                {
                    this.numUpControlList[i].Value = 0;
                }
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorCalibration));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.numUp7 = new System.Windows.Forms.NumericUpDown();
            this.numUp2 = new System.Windows.Forms.NumericUpDown();
            this.numUp6 = new System.Windows.Forms.NumericUpDown();
            this.lblColor7 = new System.Windows.Forms.Label();
            this.numUp1 = new System.Windows.Forms.NumericUpDown();
            this.numUp5 = new System.Windows.Forms.NumericUpDown();
            this.lblColor6 = new System.Windows.Forms.Label();
            this.lblColor5 = new System.Windows.Forms.Label();
            this.numUp4 = new System.Windows.Forms.NumericUpDown();
            this.lblColor4 = new System.Windows.Forms.Label();
            this.lblColor3 = new System.Windows.Forms.Label();
            this.numUp3 = new System.Windows.Forms.NumericUpDown();
            this.lblColor2 = new System.Windows.Forms.Label();
            this.lblColor1 = new System.Windows.Forms.Label();
            this.lblColor0 = new System.Windows.Forms.Label();
            this.numUp0 = new System.Windows.Forms.NumericUpDown();
            this.lblUpSide = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numUp8 = new System.Windows.Forms.NumericUpDown();
            this.lblColor8 = new System.Windows.Forms.Label();
            this.lblColor9 = new System.Windows.Forms.Label();
            this.lblColor10 = new System.Windows.Forms.Label();
            this.lblColor11 = new System.Windows.Forms.Label();
            this.lblColor12 = new System.Windows.Forms.Label();
            this.lblColor13 = new System.Windows.Forms.Label();
            this.lblColor14 = new System.Windows.Forms.Label();
            this.lblColor15 = new System.Windows.Forms.Label();
            this.numUp10 = new System.Windows.Forms.NumericUpDown();
            this.numUp15 = new System.Windows.Forms.NumericUpDown();
            this.numUp11 = new System.Windows.Forms.NumericUpDown();
            this.numUp12 = new System.Windows.Forms.NumericUpDown();
            this.numUp13 = new System.Windows.Forms.NumericUpDown();
            this.numUp14 = new System.Windows.Forms.NumericUpDown();
            this.numUp9 = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUp7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp0)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUp8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp9)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.numUp9, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUp14, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUp13, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUp12, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUp11, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUp15, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUp10, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblColor15, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblColor14, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblColor13, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblColor12, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblColor11, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblColor10, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblColor9, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblColor8, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.numUp8, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numUp7, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.numUp2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.numUp6, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblColor7, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.numUp1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.numUp5, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblColor6, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblColor5, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.numUp4, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblColor4, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblColor3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.numUp3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblColor2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblColor1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblColor0, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numUp0, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblUpSide, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // numUp7
            // 
            this.numUp7.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp7, "numUp7");
            this.numUp7.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp7.Name = "numUp7";
            // 
            // numUp2
            // 
            this.numUp2.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp2, "numUp2");
            this.numUp2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp2.Name = "numUp2";
            // 
            // numUp6
            // 
            this.numUp6.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp6, "numUp6");
            this.numUp6.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp6.Name = "numUp6";
            // 
            // lblColor7
            // 
            resources.ApplyResources(this.lblColor7, "lblColor7");
            this.lblColor7.Name = "lblColor7";
            // 
            // numUp1
            // 
            this.numUp1.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp1, "numUp1");
            this.numUp1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp1.Name = "numUp1";
            // 
            // numUp5
            // 
            this.numUp5.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp5, "numUp5");
            this.numUp5.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp5.Name = "numUp5";
            // 
            // lblColor6
            // 
            resources.ApplyResources(this.lblColor6, "lblColor6");
            this.lblColor6.Name = "lblColor6";
            // 
            // lblColor5
            // 
            resources.ApplyResources(this.lblColor5, "lblColor5");
            this.lblColor5.Name = "lblColor5";
            // 
            // numUp4
            // 
            this.numUp4.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp4, "numUp4");
            this.numUp4.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp4.Name = "numUp4";
            // 
            // lblColor4
            // 
            resources.ApplyResources(this.lblColor4, "lblColor4");
            this.lblColor4.Name = "lblColor4";
            // 
            // lblColor3
            // 
            resources.ApplyResources(this.lblColor3, "lblColor3");
            this.lblColor3.Name = "lblColor3";
            // 
            // numUp3
            // 
            this.numUp3.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp3, "numUp3");
            this.numUp3.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp3.Name = "numUp3";
            // 
            // lblColor2
            // 
            resources.ApplyResources(this.lblColor2, "lblColor2");
            this.lblColor2.Name = "lblColor2";
            // 
            // lblColor1
            // 
            resources.ApplyResources(this.lblColor1, "lblColor1");
            this.lblColor1.Name = "lblColor1";
            // 
            // lblColor0
            // 
            resources.ApplyResources(this.lblColor0, "lblColor0");
            this.lblColor0.Name = "lblColor0";
            // 
            // numUp0
            // 
            this.numUp0.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp0, "numUp0");
            this.numUp0.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp0.Name = "numUp0";
            // 
            // lblUpSide
            // 
            resources.ApplyResources(this.lblUpSide, "lblUpSide");
            this.lblUpSide.Name = "lblUpSide";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numUp8
            // 
            this.numUp8.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp8, "numUp8");
            this.numUp8.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp8.Name = "numUp8";
            // 
            // lblColor8
            // 
            resources.ApplyResources(this.lblColor8, "lblColor8");
            this.lblColor8.Name = "lblColor8";
            // 
            // lblColor9
            // 
            resources.ApplyResources(this.lblColor9, "lblColor9");
            this.lblColor9.Name = "lblColor9";
            // 
            // lblColor10
            // 
            resources.ApplyResources(this.lblColor10, "lblColor10");
            this.lblColor10.Name = "lblColor10";
            // 
            // lblColor11
            // 
            resources.ApplyResources(this.lblColor11, "lblColor11");
            this.lblColor11.Name = "lblColor11";
            // 
            // lblColor12
            // 
            resources.ApplyResources(this.lblColor12, "lblColor12");
            this.lblColor12.Name = "lblColor12";
            // 
            // lblColor13
            // 
            resources.ApplyResources(this.lblColor13, "lblColor13");
            this.lblColor13.Name = "lblColor13";
            // 
            // lblColor14
            // 
            resources.ApplyResources(this.lblColor14, "lblColor14");
            this.lblColor14.Name = "lblColor14";
            // 
            // lblColor15
            // 
            resources.ApplyResources(this.lblColor15, "lblColor15");
            this.lblColor15.Name = "lblColor15";
            // 
            // numUp10
            // 
            this.numUp10.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp10, "numUp10");
            this.numUp10.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp10.Name = "numUp10";
            // 
            // numUp15
            // 
            this.numUp15.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp15, "numUp15");
            this.numUp15.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp15.Name = "numUp15";
            // 
            // numUp11
            // 
            this.numUp11.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp11, "numUp11");
            this.numUp11.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp11.Name = "numUp11";
            // 
            // numUp12
            // 
            this.numUp12.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp12, "numUp12");
            this.numUp12.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp12.Name = "numUp12";
            // 
            // numUp13
            // 
            this.numUp13.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp13, "numUp13");
            this.numUp13.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp13.Name = "numUp13";
            // 
            // numUp14
            // 
            this.numUp14.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp14, "numUp14");
            this.numUp14.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp14.Name = "numUp14";
            // 
            // numUp9
            // 
            this.numUp9.DecimalPlaces = 2;
            resources.ApplyResources(this.numUp9, "numUp9");
            this.numUp9.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numUp9.Name = "numUp9";
            // 
            // ColorCalibration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "ColorCalibration";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUp7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp0)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUp8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUp9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
