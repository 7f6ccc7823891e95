/*
 * A dialog that edits the QR code and text settings of one UIJob. Before it is shown, the caller
 * must assign EditJob and call SetPrinterChange, because the Load handler reads both without null
 * checks. OnPreferenceChange can also be called to pick the length unit. On load, the handler
 * copies the job's values into the controls, showing paddings in the current unit, and displays
 * how many block entries the printer parameters hold. OK writes the controls back into the same
 * job, converting paddings to inch lengths. Clear empties the printer's barcode list in place.
 */
namespace SolteBex.JobListView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SolteBex;
    using PrinterStubC;
    using PrinterStubC.Common;
    

    public class QRCodeParamEdit : Form
    {
        /// <summary>
        /// Owns m_ToolTip, which is created with this container, so disposing the container also
        /// releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NumericUpDown numericUpDown_QRTextInkQuantity;
        private Label label_QRTextInkQuantity;
        private ComboBox comboBox_QRTextAngle;
        private Label label_QRTextAngle;
        private NumericUpDown numericUpDown_QRTextPaddingLeft;
        private Label label_QRTextPaddingLeft;
        private NumericUpDown numericUpDown_QRTextPaddingTop;
        private Label label_QRTextPaddingTop;
        private Button button_CacheClear;
        private Label label_CacheNumb;
        private Label label_Cache;
        private ComboBox comboBox_QRAngle;
        private NumericUpDown numericUpDown_QRPaddingLeft;
        private Label label_QRPaddingLeft;
        private NumericUpDown numericUpDown_QRPaddingTop;
        private Label label_QRPaddingTop;
        private Label label_QRFontHeight;
        private NumericUpDown numericUpDown_QRInkQuantity;
        private NumericUpDown numericUpDown_QRFontHeight;
        private Label label_QRInkQuantity;
        private Label label_QRSize;
        private NumericUpDown numericUpDown_QRSize;
        private Label label_QRAngle;
        private Button button_OK;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Shared by the four padding boxes; OnPreferenceChange sets its text to the unit's display
        /// name.
        /// </summary>
        private ToolTip m_ToolTip;
        /// <summary>
        /// Supplies the AllParam used by Load and by the clear button; it is null until
        /// SetPrinterChange is called.
        /// </summary>
        private IPrinterChange m_iPrinterChange;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericUpDown_QRTextInkQuantity = new System.Windows.Forms.NumericUpDown();
            this.label_QRTextInkQuantity = new System.Windows.Forms.Label();
            this.comboBox_QRTextAngle = new System.Windows.Forms.ComboBox();
            this.label_QRTextAngle = new System.Windows.Forms.Label();
            this.numericUpDown_QRTextPaddingLeft = new System.Windows.Forms.NumericUpDown();
            this.label_QRTextPaddingLeft = new System.Windows.Forms.Label();
            this.numericUpDown_QRTextPaddingTop = new System.Windows.Forms.NumericUpDown();
            this.label_QRTextPaddingTop = new System.Windows.Forms.Label();
            this.button_CacheClear = new System.Windows.Forms.Button();
            this.label_CacheNumb = new System.Windows.Forms.Label();
            this.label_Cache = new System.Windows.Forms.Label();
            this.comboBox_QRAngle = new System.Windows.Forms.ComboBox();
            this.numericUpDown_QRPaddingLeft = new System.Windows.Forms.NumericUpDown();
            this.label_QRPaddingLeft = new System.Windows.Forms.Label();
            this.numericUpDown_QRPaddingTop = new System.Windows.Forms.NumericUpDown();
            this.label_QRPaddingTop = new System.Windows.Forms.Label();
            this.label_QRFontHeight = new System.Windows.Forms.Label();
            this.numericUpDown_QRInkQuantity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_QRFontHeight = new System.Windows.Forms.NumericUpDown();
            this.label_QRInkQuantity = new System.Windows.Forms.Label();
            this.label_QRSize = new System.Windows.Forms.Label();
            this.numericUpDown_QRSize = new System.Windows.Forms.NumericUpDown();
            this.label_QRAngle = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRTextInkQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRTextPaddingLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRTextPaddingTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRPaddingLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRPaddingTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRInkQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRFontHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_QRTextInkQuantity
            // 
            this.numericUpDown_QRTextInkQuantity.Location = new System.Drawing.Point(53, 122);
            this.numericUpDown_QRTextInkQuantity.Name = "numericUpDown_QRTextInkQuantity";
            this.numericUpDown_QRTextInkQuantity.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRTextInkQuantity.TabIndex = 61;
            // 
            // label_QRTextInkQuantity
            // 
            this.label_QRTextInkQuantity.AutoSize = true;
            this.label_QRTextInkQuantity.BackColor = System.Drawing.Color.Transparent;
            this.label_QRTextInkQuantity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRTextInkQuantity.Location = new System.Drawing.Point(6, 124);
            this.label_QRTextInkQuantity.Name = "label_QRTextInkQuantity";
            this.label_QRTextInkQuantity.Size = new System.Drawing.Size(29, 12);
            this.label_QRTextInkQuantity.TabIndex = 62;
            this.label_QRTextInkQuantity.Text = "墨量";
            // 
            // comboBox_QRTextAngle
            // 
            this.comboBox_QRTextAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_QRTextAngle.FormattingEnabled = true;
            this.comboBox_QRTextAngle.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.comboBox_QRTextAngle.Location = new System.Drawing.Point(53, 42);
            this.comboBox_QRTextAngle.Name = "comboBox_QRTextAngle";
            this.comboBox_QRTextAngle.Size = new System.Drawing.Size(64, 20);
            this.comboBox_QRTextAngle.TabIndex = 60;
            // 
            // label_QRTextAngle
            // 
            this.label_QRTextAngle.AutoSize = true;
            this.label_QRTextAngle.BackColor = System.Drawing.Color.Transparent;
            this.label_QRTextAngle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRTextAngle.Location = new System.Drawing.Point(6, 45);
            this.label_QRTextAngle.Name = "label_QRTextAngle";
            this.label_QRTextAngle.Size = new System.Drawing.Size(29, 12);
            this.label_QRTextAngle.TabIndex = 59;
            this.label_QRTextAngle.Text = "角度";
            // 
            // numericUpDown_QRTextPaddingLeft
            // 
            this.numericUpDown_QRTextPaddingLeft.Location = new System.Drawing.Point(53, 95);
            this.numericUpDown_QRTextPaddingLeft.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_QRTextPaddingLeft.Name = "numericUpDown_QRTextPaddingLeft";
            this.numericUpDown_QRTextPaddingLeft.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRTextPaddingLeft.TabIndex = 57;
            // 
            // label_QRTextPaddingLeft
            // 
            this.label_QRTextPaddingLeft.AutoSize = true;
            this.label_QRTextPaddingLeft.BackColor = System.Drawing.Color.Transparent;
            this.label_QRTextPaddingLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRTextPaddingLeft.Location = new System.Drawing.Point(6, 97);
            this.label_QRTextPaddingLeft.Name = "label_QRTextPaddingLeft";
            this.label_QRTextPaddingLeft.Size = new System.Drawing.Size(41, 12);
            this.label_QRTextPaddingLeft.TabIndex = 58;
            this.label_QRTextPaddingLeft.Text = "左边距";
            // 
            // numericUpDown_QRTextPaddingTop
            // 
            this.numericUpDown_QRTextPaddingTop.Location = new System.Drawing.Point(53, 68);
            this.numericUpDown_QRTextPaddingTop.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_QRTextPaddingTop.Name = "numericUpDown_QRTextPaddingTop";
            this.numericUpDown_QRTextPaddingTop.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRTextPaddingTop.TabIndex = 55;
            // 
            // label_QRTextPaddingTop
            // 
            this.label_QRTextPaddingTop.AutoSize = true;
            this.label_QRTextPaddingTop.BackColor = System.Drawing.Color.Transparent;
            this.label_QRTextPaddingTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRTextPaddingTop.Location = new System.Drawing.Point(6, 70);
            this.label_QRTextPaddingTop.Name = "label_QRTextPaddingTop";
            this.label_QRTextPaddingTop.Size = new System.Drawing.Size(41, 12);
            this.label_QRTextPaddingTop.TabIndex = 56;
            this.label_QRTextPaddingTop.Text = "上边距";
            // 
            // button_CacheClear
            // 
            this.button_CacheClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_CacheClear.Location = new System.Drawing.Point(114, 180);
            this.button_CacheClear.Name = "button_CacheClear";
            this.button_CacheClear.Size = new System.Drawing.Size(53, 23);
            this.button_CacheClear.TabIndex = 54;
            this.button_CacheClear.Text = "清空";
            this.button_CacheClear.UseVisualStyleBackColor = true;
            this.button_CacheClear.Click += new System.EventHandler(this.button_CacheClear_Click);
            // 
            // label_CacheNumb
            // 
            this.label_CacheNumb.AutoSize = true;
            this.label_CacheNumb.BackColor = System.Drawing.Color.Transparent;
            this.label_CacheNumb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_CacheNumb.Location = new System.Drawing.Point(63, 185);
            this.label_CacheNumb.Name = "label_CacheNumb";
            this.label_CacheNumb.Size = new System.Drawing.Size(11, 12);
            this.label_CacheNumb.TabIndex = 53;
            this.label_CacheNumb.Text = "0";
            // 
            // label_Cache
            // 
            this.label_Cache.AutoSize = true;
            this.label_Cache.BackColor = System.Drawing.Color.Transparent;
            this.label_Cache.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Cache.Location = new System.Drawing.Point(18, 185);
            this.label_Cache.Name = "label_Cache";
            this.label_Cache.Size = new System.Drawing.Size(29, 12);
            this.label_Cache.TabIndex = 52;
            this.label_Cache.Text = "数据";
            // 
            // comboBox_QRAngle
            // 
            this.comboBox_QRAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_QRAngle.FormattingEnabled = true;
            this.comboBox_QRAngle.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.comboBox_QRAngle.Location = new System.Drawing.Point(53, 42);
            this.comboBox_QRAngle.Name = "comboBox_QRAngle";
            this.comboBox_QRAngle.Size = new System.Drawing.Size(64, 20);
            this.comboBox_QRAngle.TabIndex = 51;
            // 
            // numericUpDown_QRPaddingLeft
            // 
            this.numericUpDown_QRPaddingLeft.Location = new System.Drawing.Point(53, 95);
            this.numericUpDown_QRPaddingLeft.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_QRPaddingLeft.Name = "numericUpDown_QRPaddingLeft";
            this.numericUpDown_QRPaddingLeft.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRPaddingLeft.TabIndex = 49;
            // 
            // label_QRPaddingLeft
            // 
            this.label_QRPaddingLeft.AutoSize = true;
            this.label_QRPaddingLeft.BackColor = System.Drawing.Color.Transparent;
            this.label_QRPaddingLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRPaddingLeft.Location = new System.Drawing.Point(6, 97);
            this.label_QRPaddingLeft.Name = "label_QRPaddingLeft";
            this.label_QRPaddingLeft.Size = new System.Drawing.Size(41, 12);
            this.label_QRPaddingLeft.TabIndex = 50;
            this.label_QRPaddingLeft.Text = "左边距";
            // 
            // numericUpDown_QRPaddingTop
            // 
            this.numericUpDown_QRPaddingTop.Location = new System.Drawing.Point(53, 68);
            this.numericUpDown_QRPaddingTop.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_QRPaddingTop.Name = "numericUpDown_QRPaddingTop";
            this.numericUpDown_QRPaddingTop.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRPaddingTop.TabIndex = 47;
            // 
            // label_QRPaddingTop
            // 
            this.label_QRPaddingTop.AutoSize = true;
            this.label_QRPaddingTop.BackColor = System.Drawing.Color.Transparent;
            this.label_QRPaddingTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRPaddingTop.Location = new System.Drawing.Point(6, 70);
            this.label_QRPaddingTop.Name = "label_QRPaddingTop";
            this.label_QRPaddingTop.Size = new System.Drawing.Size(41, 12);
            this.label_QRPaddingTop.TabIndex = 48;
            this.label_QRPaddingTop.Text = "上边距";
            // 
            // label_QRFontHeight
            // 
            this.label_QRFontHeight.AutoSize = true;
            this.label_QRFontHeight.BackColor = System.Drawing.Color.Transparent;
            this.label_QRFontHeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRFontHeight.Location = new System.Drawing.Point(6, 17);
            this.label_QRFontHeight.Name = "label_QRFontHeight";
            this.label_QRFontHeight.Size = new System.Drawing.Size(29, 12);
            this.label_QRFontHeight.TabIndex = 44;
            this.label_QRFontHeight.Text = "字高";
            // 
            // numericUpDown_QRInkQuantity
            // 
            this.numericUpDown_QRInkQuantity.Location = new System.Drawing.Point(53, 122);
            this.numericUpDown_QRInkQuantity.Name = "numericUpDown_QRInkQuantity";
            this.numericUpDown_QRInkQuantity.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRInkQuantity.TabIndex = 45;
            // 
            // numericUpDown_QRFontHeight
            // 
            this.numericUpDown_QRFontHeight.Location = new System.Drawing.Point(53, 15);
            this.numericUpDown_QRFontHeight.Name = "numericUpDown_QRFontHeight";
            this.numericUpDown_QRFontHeight.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRFontHeight.TabIndex = 43;
            // 
            // label_QRInkQuantity
            // 
            this.label_QRInkQuantity.AutoSize = true;
            this.label_QRInkQuantity.BackColor = System.Drawing.Color.Transparent;
            this.label_QRInkQuantity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRInkQuantity.Location = new System.Drawing.Point(6, 124);
            this.label_QRInkQuantity.Name = "label_QRInkQuantity";
            this.label_QRInkQuantity.Size = new System.Drawing.Size(29, 12);
            this.label_QRInkQuantity.TabIndex = 46;
            this.label_QRInkQuantity.Text = "墨量";
            // 
            // label_QRSize
            // 
            this.label_QRSize.AutoSize = true;
            this.label_QRSize.BackColor = System.Drawing.Color.Transparent;
            this.label_QRSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRSize.Location = new System.Drawing.Point(6, 17);
            this.label_QRSize.Name = "label_QRSize";
            this.label_QRSize.Size = new System.Drawing.Size(29, 12);
            this.label_QRSize.TabIndex = 41;
            this.label_QRSize.Text = "大小";
            // 
            // numericUpDown_QRSize
            // 
            this.numericUpDown_QRSize.Location = new System.Drawing.Point(53, 15);
            this.numericUpDown_QRSize.Name = "numericUpDown_QRSize";
            this.numericUpDown_QRSize.Size = new System.Drawing.Size(64, 21);
            this.numericUpDown_QRSize.TabIndex = 40;
            // 
            // label_QRAngle
            // 
            this.label_QRAngle.AutoSize = true;
            this.label_QRAngle.BackColor = System.Drawing.Color.Transparent;
            this.label_QRAngle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_QRAngle.Location = new System.Drawing.Point(6, 45);
            this.label_QRAngle.Name = "label_QRAngle";
            this.label_QRAngle.Size = new System.Drawing.Size(29, 12);
            this.label_QRAngle.TabIndex = 42;
            this.label_QRAngle.Text = "角度";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(199, 180);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 63;
            this.button_OK.Text = "确认";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_QRSize);
            this.groupBox1.Controls.Add(this.label_QRAngle);
            this.groupBox1.Controls.Add(this.numericUpDown_QRSize);
            this.groupBox1.Controls.Add(this.label_QRInkQuantity);
            this.groupBox1.Controls.Add(this.numericUpDown_QRInkQuantity);
            this.groupBox1.Controls.Add(this.label_QRPaddingTop);
            this.groupBox1.Controls.Add(this.numericUpDown_QRPaddingTop);
            this.groupBox1.Controls.Add(this.label_QRPaddingLeft);
            this.groupBox1.Controls.Add(this.numericUpDown_QRPaddingLeft);
            this.groupBox1.Controls.Add(this.comboBox_QRAngle);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(128, 155);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "QR码参数";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_QRFontHeight);
            this.groupBox2.Controls.Add(this.numericUpDown_QRFontHeight);
            this.groupBox2.Controls.Add(this.label_QRTextPaddingTop);
            this.groupBox2.Controls.Add(this.numericUpDown_QRTextInkQuantity);
            this.groupBox2.Controls.Add(this.numericUpDown_QRTextPaddingTop);
            this.groupBox2.Controls.Add(this.label_QRTextInkQuantity);
            this.groupBox2.Controls.Add(this.label_QRTextPaddingLeft);
            this.groupBox2.Controls.Add(this.comboBox_QRTextAngle);
            this.groupBox2.Controls.Add(this.numericUpDown_QRTextPaddingLeft);
            this.groupBox2.Controls.Add(this.label_QRTextAngle);
            this.groupBox2.Location = new System.Drawing.Point(146, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(127, 155);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "文本参数";
            // 
            // QRCodeParamEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 218);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_CacheClear);
            this.Controls.Add(this.label_CacheNumb);
            this.Controls.Add(this.label_Cache);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "QRCodeParamEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QR码参数设置";
            this.Load += new System.EventHandler(this.QRCodeParamEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRTextInkQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRTextPaddingLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRTextPaddingTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRPaddingLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRPaddingTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRInkQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRFontHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QRSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public QRCodeParamEdit()
        {
            this.InitializeComponent();
        }

        public UIJob EditJob { get; set; }

        /// <summary>
        /// Unit that the padding boxes display, Pixel by default. Load reads it once, so set it
        /// before the form loads so that the shown values and the tooltip agree.
        /// </summary>
        private UILengthUnit m_CurrentUnit = UILengthUnit.Pixel;
        /// <summary>
        /// 设置当前使用的单位
        /// </summary>
        /// <param name="unit"></param>
        public void OnPreferenceChange(UILengthUnit unit)
        {
            m_CurrentUnit = unit;
            string toolTip = ResString.GetEnumDisplayName(typeof(UILengthUnit), m_CurrentUnit);

            UIPreference.NumericUpDownToolTip(toolTip, this.numericUpDown_QRPaddingTop, m_ToolTip);
            UIPreference.NumericUpDownToolTip(toolTip, this.numericUpDown_QRPaddingLeft, m_ToolTip);
            UIPreference.NumericUpDownToolTip(toolTip, this.numericUpDown_QRTextPaddingTop, m_ToolTip);
            UIPreference.NumericUpDownToolTip(toolTip, this.numericUpDown_QRTextPaddingLeft, m_ToolTip);
        }

        public void SetPrinterChange(IPrinterChange ic)
        {
            m_iPrinterChange = ic;
        }

        private void QRCodeParamEdit_Load(object sender, EventArgs e)
        {
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRSize, EditJob.QRSize);
            // The two angle combos are drop-down lists of 0, 90, 180 and 270; OK parses their text
            // back with int.Parse, so it must be one of these items.
            this.comboBox_QRAngle.Text = EditJob.QRAngle.ToString();
            this.comboBox_QRTextAngle.Text = EditJob.QRTextAngle.ToString();
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRFontHeight, EditJob.QRFontHeight);
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRInkQuantity, EditJob.QRInkQuantity);
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRTextInkQuantity, EditJob.QRTextInkQuantity);

            // Passing m_CurrentUnit lets the helper show the job's stored length in the chosen
            // unit; OK reverses this with ToInchLength.
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRPaddingTop, m_CurrentUnit,
                EditJob.QRPaddingTop);
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRPaddingLeft, m_CurrentUnit,
                EditJob.QRPaddingLeft);
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRTextPaddingTop, m_CurrentUnit,
                EditJob.QRTextPaddingTop);
            UIPreference.SetValueAndClampWithMinMax(this.numericUpDown_QRTextPaddingLeft, m_CurrentUnit,
                EditJob.QRTextPaddingLeft);

            AllParam allParam = m_iPrinterChange.GetAllParam();

            // A null or empty list shows 0 and skips the count.
            if (allParam.BarcodeInfos == null || allParam.BarcodeInfos.Count == 0)
            {
                this.label_CacheNumb.Text = "0";
                return;
            }
            // Sums BlockInfos across every BarcodeInfo; for example, two entries with 3 and 5
            // blocks show 8.
            int nNumb = 0;
            foreach (BarcodeInfo barcodeInfo in allParam.BarcodeInfos)
            {
                nNumb = nNumb + barcodeInfo.BlockInfos.Count;
            }
            this.label_CacheNumb.Text = nNumb.ToString();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The decimal values are cast to int, which drops any fraction.
            EditJob.QRSize = (int)this.numericUpDown_QRSize.Value;
            EditJob.QRAngle = int.Parse(this.comboBox_QRAngle.Text);
            EditJob.QRTextAngle = Int32.Parse(this.comboBox_QRTextAngle.Text);
            EditJob.QRFontHeight = (int)this.numericUpDown_QRFontHeight.Value;
            EditJob.QRInkQuantity = (int)this.numericUpDown_QRInkQuantity.Value;
            EditJob.QRTextInkQuantity = (int)this.numericUpDown_QRTextInkQuantity.Value;
            // Converts the displayed padding from m_CurrentUnit into the inch length stored on the
            // job.
            EditJob.QRPaddingTop = UIPreference.ToInchLength(m_CurrentUnit, (float)this.numericUpDown_QRPaddingTop.Value);
            EditJob.QRPaddingLeft =UIPreference.ToInchLength(m_CurrentUnit, (float)this.numericUpDown_QRPaddingLeft.Value);
            EditJob.QRTextPaddingTop = UIPreference.ToInchLength(m_CurrentUnit, (float)this.numericUpDown_QRTextPaddingTop.Value);
            EditJob.QRTextPaddingLeft = UIPreference.ToInchLength(m_CurrentUnit, (float)this.numericUpDown_QRTextPaddingLeft.Value);


            // Setting DialogResult closes a modal dialog and returns OK to the ShowDialog caller;
            // this runs only after every field has been written.
            this.DialogResult = DialogResult.OK;
        }

        private void button_CacheClear_Click(object sender, EventArgs e)
        {
            // Clears the shared list in place rather than replacing it; when the list is null, the
            // label is left unchanged.
            AllParam allParam = m_iPrinterChange.GetAllParam();
            if (allParam.BarcodeInfos != null)
            {
                allParam.BarcodeInfos.Clear();
                this.label_CacheNumb.Text = "0";
            }
        }
    }
}
