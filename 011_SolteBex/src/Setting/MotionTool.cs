/*
 * A WinForms control that reads and writes two device settings through CoreInterface EP0 commands:
 * a single float ratio, and a CurveInfo speed-curve record for a chosen axis and speed slot. Each
 * Get button calls a reader that fills a byte buffer, converts it and copies the fields into the
 * controls. Each Set button builds the value from the controls, turns it into bytes and sends it.
 * Both curve calls derive their wValue from the X/Y combo and whichever slot combo is visible.
 * Those combos therefore need a selection before any request, which the constructor provides.
 */
using System.Windows.Forms;
using EpsonControlLibrary;

namespace SolteBex.Setting
{
    // setting of motion speed curve info
    public class MotionTool : FENRORAUserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDowntransmisstionratio;
        private Button btnSetTranRatio;
        private Label lblTranRatio;
        private Button btnGetTranRatio;
        private GroupBox groupBox12;
        private ComboBox comboBoxY1;
        private ComboBox comboBoxX1;
        private Label label36;
        private ComboBox comboBoxXorY1;
        private Label label34;
        private ComboBox comboBoxAccType;
        private NumericUpDown numericUpDownCtrlPoint2;
        private Label label31;
        private NumericUpDown numericUpDownCtrlPoint1;
        private Label label32;
        private NumericUpDown numericUpDownCurveType;
        private Label label33;
        private NumericUpDown numericUpDownAccCurveEndFreq;
        private Label label42;
        private NumericUpDown numericUpDownAccCurveTime;
        private Label label43;
        private NumericUpDown numericUpDownAccTime;
        private Label label44;
        private NumericUpDown numericUpDownEndFreq;
        private Label label45;
        private NumericUpDown numericUpDownstartFreq;
        private Button buttonSetCurveInfo;
        private Label label46;
        private Button buttonGetCurveInfo;

        /// <summary>
        /// 构造对象
        /// </summary>
        public MotionTool() : base()
        {
            InitializeComponent();
            PubFunc.SetNumricMaxAndMin(this, false);
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, which shows
            // comboBoxX1 and hides comboBoxY1. The two combos are laid out at the same point.
            this.comboBoxXorY1.SelectedIndex = 0;
            this.comboBoxX1.SelectedIndex = 0;
            this.comboBoxY1.SelectedIndex = 0;
            this.comboBoxAccType.SelectedIndex = 0;
        }

        /// <summary>
        /// Only one slot combo is visible at a time, and it is the one that the wValue encoding
        /// reads.
        /// </summary>
        private void comboBoxXorY1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.comboBoxX1.Visible = comboBoxXorY1.SelectedIndex == 0;
            this.comboBoxY1.Visible = comboBoxXorY1.SelectedIndex == 1;
        }

        private void buttonGetCurveInfo_Click(object sender, System.EventArgs e)
        {
            CurveInfo curveInfo = GetCurveInfo();
            // ComboBox.SelectedIndex throws ArgumentOutOfRangeException for an Acctype outside
            // -1..1, and NumericUpDown.Value likewise throws for a value outside the control's
            // Minimum/Maximum.
            comboBoxAccType.SelectedIndex = curveInfo.Acctype;
            numericUpDownstartFreq.Value = curveInfo.forall.startFreq;
            numericUpDownEndFreq.Value = curveInfo.forall.EndFreq;
            numericUpDownCurveType.Value = (int)curveInfo.onlyforScurve.CurveType;
            // When CtrlPoint is null, the two control-point boxes keep their previous values.
            // Otherwise exactly two elements are read.
            if (curveInfo.onlyforScurve.CtrlPoint != null)
            {
                numericUpDownCtrlPoint1.Value = (decimal)curveInfo.onlyforScurve.CtrlPoint[0];
                numericUpDownCtrlPoint2.Value = (decimal)curveInfo.onlyforScurve.CtrlPoint[1];
            }
            numericUpDownAccTime.Value = curveInfo.forall.AccTime;
            numericUpDownAccCurveTime.Value = curveInfo.onlyforScurve.AccCurveTime;
            numericUpDownAccCurveEndFreq.Value = curveInfo.onlyforScurve.AccCurveEndFreq;
        }

        /// <summary>
        /// The explicit decimal-to-uint and decimal-to-ushort casts drop any fraction and throw
        /// OverflowException for negative values. CtrlPoint is always sent as a two-element array.
        /// </summary>
        private void buttonSetCurveInfo_Click(object sender, System.EventArgs e)
        {
            CurveInfo curveInfo = new CurveInfo();
            curveInfo.Acctype = comboBoxAccType.SelectedIndex;
            curveInfo.forall.startFreq = (uint)numericUpDownstartFreq.Value;
            curveInfo.forall.EndFreq = (uint)numericUpDownEndFreq.Value;
            curveInfo.onlyforScurve.CurveType = (ushort)numericUpDownCurveType.Value;
            curveInfo.onlyforScurve.CtrlPoint = new float[] { (float)numericUpDownCtrlPoint1.Value, (float)numericUpDownCtrlPoint2.Value };
            curveInfo.forall.AccTime = (uint)numericUpDownAccTime.Value;
            curveInfo.onlyforScurve.AccCurveTime = (uint)numericUpDownAccCurveTime.Value;
            curveInfo.onlyforScurve.AccCurveEndFreq = (uint)numericUpDownAccCurveEndFreq.Value;
            SetCurveInfo(curveInfo);
        }

        /// <summary>
        /// The buffer is sized with Marshal.SizeOf so that the received bytes can be mapped back
        /// onto the CurveInfo layout by BytesToStruct.
        /// </summary>
        private CurveInfo GetCurveInfo()
        {
            CurveInfo curveInfo = new CurveInfo();
            byte[] ioData = new byte[System.Runtime.InteropServices.Marshal.SizeOf(curveInfo)];
            uint WLength = (uint)ioData.Length; ;
            ushort wValue = 0;
            // The high byte selects the axis and the low byte the slot. For example, X with slot 3
            // gives 256 | 3 = 259 (0x0103), and Y with slot 3 gives 3.
            if (this.comboBoxXorY1.SelectedIndex == 0)
            {
                wValue = 256;
                wValue |= (byte)this.comboBoxX1.SelectedIndex;
            }
            else if (this.comboBoxXorY1.SelectedIndex == 1)
            {
                wValue = 0;
                wValue |= (byte)this.comboBoxY1.SelectedIndex;
            }
            else
            {
                MessageBox.Show(this, "Index no value");
            }
            // A nonzero result counts as success. On either failure path the freshly constructed
            // curveInfo is returned, so the caller's controls receive its default fields.
            if (CoreInterface.GetEpsonEP0Cmd(126, ioData, ref WLength, 9, wValue) != 0)
            {
                if (ioData != null)
                {
                    curveInfo = (CurveInfo)PubFunc.BytesToStruct(ioData, curveInfo.GetType());
                }
                else
                {
                    MessageBox.Show(this, "Failed to get PID");
                }
            }
            else
            {
                MessageBox.Show(this, "Failed to get PID");
            }
            return curveInfo;
        }

        private void SetCurveInfo(CurveInfo curveInfo)
        {
            // The struct is serialized into bytes, and the transfer length is taken from that byte
            // count. The axis/slot encoding below must stay identical to GetCurveInfo.
            byte[] ioData = PubFunc.StructToBytes(curveInfo);
            uint WLength = (uint)ioData.Length;//EP0 transfer length
            ushort wValue = 0;
            if (this.comboBoxXorY1.SelectedIndex == 0)
            {
                wValue = 256;
                wValue |= (byte)this.comboBoxX1.SelectedIndex;
            }
            else if (this.comboBoxXorY1.SelectedIndex == 1)
            {
                wValue = 0;
                wValue |= (byte)this.comboBoxY1.SelectedIndex;
            }
            else
            {
                MessageBox.Show(this, "Index no value");
                return;
            }
            // Only a zero result is reported; a success gives no feedback.
            if (CoreInterface.SetEpsonEP0Cmd(126, ioData, ref WLength, 9, wValue) == 0)
            {
                MessageBox.Show(this, "Failed to set ep0 7");
            }
        }

        /// <summary>
        /// 获取transmisstion_ratio
        /// </summary>
        private void btnGetTranRatio_Click(object sender, System.EventArgs e)
        {
            // The float is widened to decimal. A device value outside the control's range makes
            // the Value setter throw.
            this.numericUpDowntransmisstionratio.Value = (decimal)GetXtransmission_ratio();
        }

        /// <summary>
        /// 获取transmisstion_ratio
        /// </summary>
        private float GetXtransmission_ratio()
        {
            float transmission_ratio = 0;
            // The float 0 is serialized only to get a four-byte receive buffer of the right size.
            byte[] ioData = System.BitConverter.GetBytes(transmission_ratio);
            uint WLength = (uint)ioData.Length;//EP0 transfer length
            // Index 6 with wValue 0 must match SetXtransmission_ratio. On failure this method
            // returns 0.
            if (CoreInterface.GetEpsonEP0Cmd(126, ioData, ref WLength, 6, 0) == 0)
            {
                MessageBox.Show(this, "Failed to set get ep0 6");
            }
            else if (ioData != null)
            {
                transmission_ratio = System.BitConverter.ToSingle(ioData, 0);
            }
            else
            {
                MessageBox.Show(this, "Failed to get Xtransmisstion_ratio");
            }
            return transmission_ratio;
        }
        /// <summary>
        /// 设置transmisstion_ratio
        /// </summary>
        private void btnSetTranRatio_Click(object sender, System.EventArgs e)
        {
            SetXtransmission_ratio((float)this.numericUpDowntransmisstionratio.Value);
        }

        /// <summary>
        /// 设置transmisstion_ratio
        /// </summary>
        private void SetXtransmission_ratio(float transmission_ratio)
        {
            // BitConverter writes the four bytes in the machine's byte order. The decimal value,
            // shown with three places, is first rounded to the nearest float.
            byte[] ioData = System.BitConverter.GetBytes(transmission_ratio);
            uint WLength = (uint)ioData.Length;//EP0 transfer length
            if (CoreInterface.SetEpsonEP0Cmd(126, ioData, ref WLength, 6, 0) == 0)
            {
                MessageBox.Show(this, "Failed to set Xtransmisstion_ratio");
            }
        }

        /// <summary>
        /// Releases the designer container when present, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket all
        /// property setting. comboBoxX1 and comboBoxY1 share one location and rely on the
        /// visibility toggle.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.numericUpDowntransmisstionratio = new NumericUpDown();
            this.btnSetTranRatio = new Button();
            this.lblTranRatio = new Label();
            this.btnGetTranRatio = new Button();
            this.groupBox12 = new GroupBox();
            this.comboBoxY1 = new ComboBox();
            this.comboBoxX1 = new ComboBox();
            this.label36 = new Label();
            this.comboBoxXorY1 = new ComboBox();
            this.label34 = new Label();
            this.comboBoxAccType = new ComboBox();
            this.numericUpDownCtrlPoint2 = new NumericUpDown();
            this.label31 = new Label();
            this.numericUpDownCtrlPoint1 = new NumericUpDown();
            this.label32 = new Label();
            this.numericUpDownCurveType = new NumericUpDown();
            this.label33 = new Label();
            this.numericUpDownAccCurveEndFreq = new NumericUpDown();
            this.label42 = new Label();
            this.numericUpDownAccCurveTime = new NumericUpDown();
            this.label43 = new Label();
            this.numericUpDownAccTime = new NumericUpDown();
            this.label44 = new Label();
            this.numericUpDownEndFreq = new NumericUpDown();
            this.label45 = new Label();
            this.numericUpDownstartFreq = new NumericUpDown();
            this.buttonSetCurveInfo = new Button();
            this.label46 = new Label();
            this.buttonGetCurveInfo = new Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDowntransmisstionratio)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCtrlPoint2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCtrlPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccCurveEndFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccCurveTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownstartFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDowntransmisstionratio);
            this.groupBox1.Controls.Add(this.btnSetTranRatio);
            this.groupBox1.Controls.Add(this.lblTranRatio);
            this.groupBox1.Controls.Add(this.btnGetTranRatio);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 90);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "X Transmisstion_ratio";
            // 
            // numericUpDowntransmisstionratio
            // 
            this.numericUpDowntransmisstionratio.DecimalPlaces = 3;
            this.numericUpDowntransmisstionratio.Location = new System.Drawing.Point(148, 22);
            this.numericUpDowntransmisstionratio.Name = "numericUpDowntransmisstionratio";
            this.numericUpDowntransmisstionratio.Size = new System.Drawing.Size(90, 21);
            this.numericUpDowntransmisstionratio.TabIndex = 5;
            // 
            // btnSetTranRatio
            // 
            this.btnSetTranRatio.ImeMode = ImeMode.NoControl;
            this.btnSetTranRatio.Location = new System.Drawing.Point(164, 55);
            this.btnSetTranRatio.Name = "btnSetTranRatio";
            this.btnSetTranRatio.Size = new System.Drawing.Size(75, 23);
            this.btnSetTranRatio.TabIndex = 1;
            this.btnSetTranRatio.Text = "Set";
            this.btnSetTranRatio.UseVisualStyleBackColor = true;
            this.btnSetTranRatio.Click += new System.EventHandler(this.btnSetTranRatio_Click);
            // 
            // lblTranRatio
            // 
            this.lblTranRatio.AutoSize = true;
            this.lblTranRatio.ImeMode = ImeMode.NoControl;
            this.lblTranRatio.Location = new System.Drawing.Point(11, 24);
            this.lblTranRatio.Name = "lblTranRatio";
            this.lblTranRatio.Size = new System.Drawing.Size(131, 12);
            this.lblTranRatio.TabIndex = 4;
            this.lblTranRatio.Text = "Transmisstion Ratio：";
            // 
            // btnGetTranRatio
            // 
            this.btnGetTranRatio.ImeMode = ImeMode.NoControl;
            this.btnGetTranRatio.Location = new System.Drawing.Point(83, 55);
            this.btnGetTranRatio.Name = "btnGetTranRatio";
            this.btnGetTranRatio.Size = new System.Drawing.Size(75, 23);
            this.btnGetTranRatio.TabIndex = 0;
            this.btnGetTranRatio.Text = "Get";
            this.btnGetTranRatio.UseVisualStyleBackColor = true;
            this.btnGetTranRatio.Click += new System.EventHandler(this.btnGetTranRatio_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.comboBoxY1);
            this.groupBox12.Controls.Add(this.comboBoxX1);
            this.groupBox12.Controls.Add(this.label36);
            this.groupBox12.Controls.Add(this.comboBoxXorY1);
            this.groupBox12.Controls.Add(this.label34);
            this.groupBox12.Controls.Add(this.comboBoxAccType);
            this.groupBox12.Controls.Add(this.numericUpDownCtrlPoint2);
            this.groupBox12.Controls.Add(this.label31);
            this.groupBox12.Controls.Add(this.numericUpDownCtrlPoint1);
            this.groupBox12.Controls.Add(this.label32);
            this.groupBox12.Controls.Add(this.numericUpDownCurveType);
            this.groupBox12.Controls.Add(this.label33);
            this.groupBox12.Controls.Add(this.numericUpDownAccCurveEndFreq);
            this.groupBox12.Controls.Add(this.label42);
            this.groupBox12.Controls.Add(this.numericUpDownAccCurveTime);
            this.groupBox12.Controls.Add(this.label43);
            this.groupBox12.Controls.Add(this.numericUpDownAccTime);
            this.groupBox12.Controls.Add(this.label44);
            this.groupBox12.Controls.Add(this.numericUpDownEndFreq);
            this.groupBox12.Controls.Add(this.label45);
            this.groupBox12.Controls.Add(this.numericUpDownstartFreq);
            this.groupBox12.Controls.Add(this.buttonSetCurveInfo);
            this.groupBox12.Controls.Add(this.label46);
            this.groupBox12.Controls.Add(this.buttonGetCurveInfo);
            this.groupBox12.Location = new System.Drawing.Point(10, 106);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(526, 199);
            this.groupBox12.TabIndex = 21;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Get/Set Curve Info";
            // 
            // comboBoxY1
            // 
            this.comboBoxY1.FormattingEnabled = true;
            this.comboBoxY1.Items.AddRange(new object[] {
            "0:standy",
            "1:high speed",
            "2:middle speed",
            "3:low speed",
            "4:custom speed",
            "5:other speed"});
            this.comboBoxY1.Location = new System.Drawing.Point(150, 24);
            this.comboBoxY1.Name = "comboBoxY1";
            this.comboBoxY1.Size = new System.Drawing.Size(107, 20);
            this.comboBoxY1.TabIndex = 28;
            // 
            // comboBoxX1
            // 
            this.comboBoxX1.FormattingEnabled = true;
            this.comboBoxX1.Items.AddRange(new object[] {
            "0:standy",
            "1:HighPrecision_1",
            "2:HighPrecision_2",
            "3:HighPrecision_3",
            "4:HighPrecision_4",
            "5:HighPrecision_5",
            "6:HighPrecision_6",
            "7:HighPrecision_ReturnMovement",
            "8:HighSpeed_1",
            "9:HighSpeed_2",
            "10:HighSpeed_3",
            "11:HighSpeed_4",
            "12:HighSpeed_5",
            "13:HighSpeed_6",
            "14:HighSpeed_ReturnMovement"});
            this.comboBoxX1.Location = new System.Drawing.Point(150, 24);
            this.comboBoxX1.Name = "comboBoxX1";
            this.comboBoxX1.Size = new System.Drawing.Size(107, 20);
            this.comboBoxX1.TabIndex = 26;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ImeMode = ImeMode.NoControl;
            this.label36.Location = new System.Drawing.Point(17, 27);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(47, 12);
            this.label36.TabIndex = 27;
            this.label36.Text = "Index：";
            // 
            // comboBoxXorY1
            // 
            this.comboBoxXorY1.AutoCompleteCustomSource.AddRange(new string[] {
            "X",
            "Y"});
            this.comboBoxXorY1.FormattingEnabled = true;
            this.comboBoxXorY1.Items.AddRange(new object[] {
            "X",
            "Y"});
            this.comboBoxXorY1.Location = new System.Drawing.Point(68, 24);
            this.comboBoxXorY1.Name = "comboBoxXorY1";
            this.comboBoxXorY1.Size = new System.Drawing.Size(76, 20);
            this.comboBoxXorY1.TabIndex = 25;
            this.comboBoxXorY1.SelectedIndexChanged += new System.EventHandler(this.comboBoxXorY1_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ImeMode = ImeMode.NoControl;
            this.label34.Location = new System.Drawing.Point(17, 53);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(59, 12);
            this.label34.TabIndex = 21;
            this.label34.Text = "AccType：";
            // 
            // comboBoxAccType
            // 
            this.comboBoxAccType.FormattingEnabled = true;
            this.comboBoxAccType.Items.AddRange(new object[] {
            "AT_Trapezoid",
            "AT_SCurve"});
            this.comboBoxAccType.Location = new System.Drawing.Point(150, 50);
            this.comboBoxAccType.Name = "comboBoxAccType";
            this.comboBoxAccType.Size = new System.Drawing.Size(107, 20);
            this.comboBoxAccType.TabIndex = 20;
            // 
            // numericUpDownCtrlPoint2
            // 
            this.numericUpDownCtrlPoint2.DecimalPlaces = 3;
            this.numericUpDownCtrlPoint2.Location = new System.Drawing.Point(397, 132);
            this.numericUpDownCtrlPoint2.Name = "numericUpDownCtrlPoint2";
            this.numericUpDownCtrlPoint2.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownCtrlPoint2.TabIndex = 19;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ImeMode = ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(290, 134);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 12);
            this.label31.TabIndex = 18;
            this.label31.Text = "CtrlPoint2：";
            // 
            // numericUpDownCtrlPoint1
            // 
            this.numericUpDownCtrlPoint1.DecimalPlaces = 3;
            this.numericUpDownCtrlPoint1.Location = new System.Drawing.Point(397, 105);
            this.numericUpDownCtrlPoint1.Name = "numericUpDownCtrlPoint1";
            this.numericUpDownCtrlPoint1.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownCtrlPoint1.TabIndex = 17;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ImeMode = ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(290, 107);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 12);
            this.label32.TabIndex = 16;
            this.label32.Text = "CtrlPoint1：";
            // 
            // numericUpDownCurveType
            // 
            this.numericUpDownCurveType.Location = new System.Drawing.Point(397, 78);
            this.numericUpDownCurveType.Name = "numericUpDownCurveType";
            this.numericUpDownCurveType.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownCurveType.TabIndex = 15;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ImeMode = ImeMode.NoControl;
            this.label33.Location = new System.Drawing.Point(290, 80);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(71, 12);
            this.label33.TabIndex = 14;
            this.label33.Text = "CurveType：";
            // 
            // numericUpDownAccCurveEndFreq
            // 
            this.numericUpDownAccCurveEndFreq.Location = new System.Drawing.Point(397, 49);
            this.numericUpDownAccCurveEndFreq.Name = "numericUpDownAccCurveEndFreq";
            this.numericUpDownAccCurveEndFreq.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownAccCurveEndFreq.TabIndex = 13;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ImeMode = ImeMode.NoControl;
            this.label42.Location = new System.Drawing.Point(290, 53);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(107, 12);
            this.label42.TabIndex = 12;
            this.label42.Text = "AccCurveEndFreq：";
            // 
            // numericUpDownAccCurveTime
            // 
            this.numericUpDownAccCurveTime.Location = new System.Drawing.Point(397, 23);
            this.numericUpDownAccCurveTime.Name = "numericUpDownAccCurveTime";
            this.numericUpDownAccCurveTime.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownAccCurveTime.TabIndex = 11;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ImeMode = ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(290, 28);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 10;
            this.label43.Text = "AccCurveTime：";
            // 
            // numericUpDownAccTime
            // 
            this.numericUpDownAccTime.Location = new System.Drawing.Point(151, 130);
            this.numericUpDownAccTime.Name = "numericUpDownAccTime";
            this.numericUpDownAccTime.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownAccTime.TabIndex = 9;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ImeMode = ImeMode.NoControl;
            this.label44.Location = new System.Drawing.Point(17, 132);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(59, 12);
            this.label44.TabIndex = 8;
            this.label44.Text = "AccTime：";
            // 
            // numericUpDownEndFreq
            // 
            this.numericUpDownEndFreq.Location = new System.Drawing.Point(150, 103);
            this.numericUpDownEndFreq.Name = "numericUpDownEndFreq";
            this.numericUpDownEndFreq.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownEndFreq.TabIndex = 7;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ImeMode = ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(17, 105);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(59, 12);
            this.label45.TabIndex = 6;
            this.label45.Text = "EndFreq：";
            // 
            // numericUpDownstartFreq
            // 
            this.numericUpDownstartFreq.Location = new System.Drawing.Point(150, 76);
            this.numericUpDownstartFreq.Name = "numericUpDownstartFreq";
            this.numericUpDownstartFreq.Size = new System.Drawing.Size(106, 21);
            this.numericUpDownstartFreq.TabIndex = 5;
            // 
            // buttonSetCurveInfo
            // 
            this.buttonSetCurveInfo.ImeMode = ImeMode.NoControl;
            this.buttonSetCurveInfo.Location = new System.Drawing.Point(428, 165);
            this.buttonSetCurveInfo.Name = "buttonSetCurveInfo";
            this.buttonSetCurveInfo.Size = new System.Drawing.Size(75, 23);
            this.buttonSetCurveInfo.TabIndex = 1;
            this.buttonSetCurveInfo.Text = "Set";
            this.buttonSetCurveInfo.UseVisualStyleBackColor = true;
            this.buttonSetCurveInfo.Click += new System.EventHandler(this.buttonSetCurveInfo_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ImeMode = ImeMode.NoControl;
            this.label46.Location = new System.Drawing.Point(17, 78);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(71, 12);
            this.label46.TabIndex = 4;
            this.label46.Text = "StartFreq：";
            // 
            // buttonGetCurveInfo
            // 
            this.buttonGetCurveInfo.ImeMode = ImeMode.NoControl;
            this.buttonGetCurveInfo.Location = new System.Drawing.Point(347, 165);
            this.buttonGetCurveInfo.Name = "buttonGetCurveInfo";
            this.buttonGetCurveInfo.Size = new System.Drawing.Size(75, 23);
            this.buttonGetCurveInfo.TabIndex = 0;
            this.buttonGetCurveInfo.Text = "Get";
            this.buttonGetCurveInfo.UseVisualStyleBackColor = true;
            this.buttonGetCurveInfo.Click += new System.EventHandler(this.buttonGetCurveInfo_Click);
            // 
            // MotionTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox1);
            this.Name = "MotionTool";
            this.Size = new System.Drawing.Size(563, 351);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDowntransmisstionratio)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCtrlPoint2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCtrlPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccCurveEndFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccCurveTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownstartFreq)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
