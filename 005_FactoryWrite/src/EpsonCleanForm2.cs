using System;
using System.Windows.Forms;
using System.ComponentModel;
using SolteBex;
using System.Runtime.InteropServices;

using PrinterStub;
using System.Drawing;
using System.Windows;
using EpsonControlLibrary;

namespace FactoryWrite
{
    public class EpsonCleanForm2 : Form
    {
        private IContainer components;
        private Label label1;
        private ComboBox m_comboBoxCleanWay;
        private GroupBox m_groupBoxSuck;
        private Label label3;
        private NumericUpDown m_numericUpDownCarriage_X_SuckPos;
        private Label label4;
        private NumericUpDown m_numericUpDownHeadBox_Z_SuckPos;
        private Label label5;
        private NumericUpDown m_numericUpDownSuckInkTime;
        private NumericUpDown m_numericUpDownInputAirTime;
        private Label label6;
        private Label label7;
        private NumericUpDown m_numericUpDownSuckWasteInkTime;
        private Button m_buttonRead;
        private Button m_buttonWrite;
        private ComboBox m_comboBoxHead;
        private Label label2;
        private GroupBox groupBox1;
        private CheckBox cbxIsOpenBefore;
        private Label label8;
        private NumericUpDown numSI;
        private NumericUpDown numST;
        private Label label9;
        private Label label10;
        private NumericUpDown numMST;
        private Label label11;
        private NumericUpDown numMSI;
        private Label label12;
        private Label label13;
        private Label label14;
        private NumericUpDown numASF;
        private Label label15;
        private IxdazaCleanParameterEx mCleanParameter = new IxdazaCleanParameterEx();

        public EpsonCleanForm2()
        {
            this.InitializeComponent();

            m_comboBoxHead.DataSource = System.Enum.GetValues(typeof(HeadMaskEnum));
            m_comboBoxCleanWay.DataSource = System.Enum.GetValues(typeof(EpsonAutoCleanWay));
            // These suck fields are hidden, but their ranges must be set before binding. Otherwise
            // a bound value outside the default 0 to 100 throws when the form loads.
            m_numericUpDownCarriage_X_SuckPos.Minimum
                = m_numericUpDownHeadBox_Z_SuckPos.Minimum
                = m_numericUpDownSuckInkTime.Minimum
                = m_numericUpDownInputAirTime.Minimum
                = m_numericUpDownSuckWasteInkTime.Minimum
                = -1000;

            m_numericUpDownCarriage_X_SuckPos.Maximum
                = m_numericUpDownHeadBox_Z_SuckPos.Maximum
                = m_numericUpDownSuckInkTime.Maximum
                = m_numericUpDownInputAirTime.Maximum
                = m_numericUpDownSuckWasteInkTime.Maximum
                = 32767;

            // Two-way bindings push control edits back into mCleanParameter. Nothing on this form
            // sends that object to the device.
            m_comboBoxHead.DataBindings.Add("SelectedItem", mCleanParameter, "HeadMask");
            m_numericUpDownCarriage_X_SuckPos.DataBindings.Add("Value", mCleanParameter, "Carriage_X_SuckPos");
            m_numericUpDownHeadBox_Z_SuckPos.DataBindings.Add("Value", mCleanParameter, "HeadBox_Z_SuckPos");
            m_numericUpDownSuckInkTime.DataBindings.Add("Value", mCleanParameter, "SuckInkTime");
            m_numericUpDownInputAirTime.DataBindings.Add("Value", mCleanParameter, "InputAirTime");

            m_numericUpDownSuckWasteInkTime.DataBindings.Add("Value", mCleanParameter, "SuckWasteInkTime");
        }

        private void m_buttonRead_Click(object sender, EventArgs e)
        {
            GetSprayingSetting();
        }

        private unsafe byte[] ReadIxdaZaCleanParameter(int Index)
        {
            byte[] ParamBuffer = new byte[Marshal.SizeOf(typeof(IxdazaCleanParameter))];
            // The parameter index goes in the high byte of the request value, e.g. index 2 gives
            // 0x0200.
            ushort Wvalue = (ushort)(Index << 8);
            uint buffLength = (uint)ParamBuffer.Length;
            // A return of 0 means failure. The message is shown, but the zeroed buffer is still
            // returned, so callers get default values instead of an error.
            if (CoreInterface.GetEpsonEP0Cmd(127, ParamBuffer, ref buffLength, 3, Wvalue) == 0)
            {
                System.Windows.Forms.MessageBox.Show("Get the clear parameter failure!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return ParamBuffer;
        }

        private unsafe bool SetIxdaZaCleanParameter(int Index, IxdazaCleanParameter para)
        {
            byte[] ParamBytes = ReadIxdaZaCleanParameter(Index);
            IxdazaCleanParameter tempPara = (IxdazaCleanParameter)PubFunc.BytesToStruct(ParamBytes, typeof(IxdazaCleanParameter));
            // HeadMask is taken from the device's current block rather than from the caller, so a
            // write only changes the other fields. That is why the block is read before it is
            // written.
            para.HeadMask = tempPara.HeadMask;
            ParamBytes = PubFunc.StructToBytes(para);
            uint buffLen = (uint)ParamBytes.Length;
            ushort Wvalue = (ushort)(Index << 8);
            if (CoreInterface.SetEpsonEP0Cmd(127, ParamBytes, ref buffLen, 2, Wvalue) == 0)
            {
                System.Windows.Forms.MessageBox.Show("Set the clear parameter failure", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void m_buttonWrite_Click(object sender, EventArgs e)
        {
            SetSprayingSetting();
        }

        private void EpsonCleanForm2_Load(object sender, EventArgs e)
        {
            GetSprayingSetting();
        }

        /// <summary>
        /// Leaves the controls unchanged when the device read fails.
        /// </summary>
        private void GetSprayingSetting()
        {
            SprayingInfo info = new SprayingInfo();
            if (EpsonLCD.GetSprayingSetting(ref info))
            {
                cbxIsOpenBefore.Checked = info.IsOpenBefore;

                // NumericUpDown.Value throws ArgumentOutOfRangeException if the device value is
                // outside the control range (intensity 0 to 5, time 0 to 6550 s, interval 0 to
                // 65500).
                numSI.Value = info.IntensityBefore;
                // The device keeps spraying time in tenths of a second; dividing by 10 shows it in
                // seconds, e.g. a stored 25 appears as 2.5. numST has one decimal place, so the
                // shown value stays exact.
                numST.Value = Convert.ToDecimal(info.TimeBefore) / 10;

                numMSI.Value = info.IntensityHand;
                numMST.Value = Convert.ToDecimal(info.TimeHand) / 10;

                numASF.Value = info.ASF;
            }
        }

        private void SetSprayingSetting()
        {
            // Every field is filled from the controls, so a write replaces all spraying settings,
            // not just the ones edited. The result of SetSprayingSetting is not checked.
            SprayingInfo info = new SprayingInfo();

            if (cbxIsOpenBefore.Checked)
            {
                info.IsOpenBefore = true;
            }
            else
            {
                info.IsOpenBefore = false;
            }

            info.IntensityBefore = (int)numSI.Value;
            // Converts seconds back to device tenths, e.g. 2.5 becomes 25. The int cast truncates,
            // but one decimal place means nothing is lost.
            info.TimeBefore = (int)(numST.Value * 10);

            info.IntensityHand = (int)numMSI.Value;
            info.TimeHand = (int)(numMST.Value * 10);

            // numASF tops out at 65500, which fits in ushort, so the cast cannot wrap.
            info.ASF = (ushort)numASF.Value;
            EpsonLCD.SetSprayingSetting(info);

            return;
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.m_comboBoxCleanWay = new System.Windows.Forms.ComboBox();
            this.m_groupBoxSuck = new System.Windows.Forms.GroupBox();
            this.m_numericUpDownSuckWasteInkTime = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.m_numericUpDownInputAirTime = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.m_numericUpDownSuckInkTime = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownHeadBox_Z_SuckPos = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_numericUpDownCarriage_X_SuckPos = new System.Windows.Forms.NumericUpDown();
            this.m_comboBoxHead = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_buttonRead = new System.Windows.Forms.Button();
            this.m_buttonWrite = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numASF = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numMST = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numMSI = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numST = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numSI = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxIsOpenBefore = new System.Windows.Forms.CheckBox();
            this.m_groupBoxSuck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSuckWasteInkTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownInputAirTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSuckInkTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeadBox_Z_SuckPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCarriage_X_SuckPos)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numASF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMSI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSI)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "CleanWay:";
            this.label1.Visible = false;
            // 
            // m_comboBoxCleanWay
            // 
            this.m_comboBoxCleanWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCleanWay.FormattingEnabled = true;
            this.m_comboBoxCleanWay.Location = new System.Drawing.Point(78, 9);
            this.m_comboBoxCleanWay.Name = "m_comboBoxCleanWay";
            this.m_comboBoxCleanWay.Size = new System.Drawing.Size(121, 20);
            this.m_comboBoxCleanWay.TabIndex = 1;
            this.m_comboBoxCleanWay.Visible = false;
            // 
            // m_groupBoxSuck
            // 
            this.m_groupBoxSuck.Controls.Add(this.m_numericUpDownSuckWasteInkTime);
            this.m_groupBoxSuck.Controls.Add(this.label7);
            this.m_groupBoxSuck.Controls.Add(this.m_numericUpDownInputAirTime);
            this.m_groupBoxSuck.Controls.Add(this.label6);
            this.m_groupBoxSuck.Controls.Add(this.m_numericUpDownSuckInkTime);
            this.m_groupBoxSuck.Controls.Add(this.m_numericUpDownHeadBox_Z_SuckPos);
            this.m_groupBoxSuck.Controls.Add(this.label4);
            this.m_groupBoxSuck.Controls.Add(this.label5);
            this.m_groupBoxSuck.Controls.Add(this.label3);
            this.m_groupBoxSuck.Controls.Add(this.m_numericUpDownCarriage_X_SuckPos);
            this.m_groupBoxSuck.Controls.Add(this.m_comboBoxHead);
            this.m_groupBoxSuck.Controls.Add(this.label2);
            this.m_groupBoxSuck.Location = new System.Drawing.Point(14, 217);
            this.m_groupBoxSuck.Name = "m_groupBoxSuck";
            this.m_groupBoxSuck.Size = new System.Drawing.Size(675, 88);
            this.m_groupBoxSuck.TabIndex = 2;
            this.m_groupBoxSuck.TabStop = false;
            this.m_groupBoxSuck.Text = "Suck";
            this.m_groupBoxSuck.Visible = false;
            // 
            // m_numericUpDownSuckWasteInkTime
            // 
            this.m_numericUpDownSuckWasteInkTime.Location = new System.Drawing.Point(407, 46);
            this.m_numericUpDownSuckWasteInkTime.Name = "m_numericUpDownSuckWasteInkTime";
            this.m_numericUpDownSuckWasteInkTime.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownSuckWasteInkTime.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(255, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "SuckInkTime:";
            // 
            // m_numericUpDownInputAirTime
            // 
            this.m_numericUpDownInputAirTime.Location = new System.Drawing.Point(152, 46);
            this.m_numericUpDownInputAirTime.Name = "m_numericUpDownInputAirTime";
            this.m_numericUpDownInputAirTime.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownInputAirTime.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "WaitTime:";
            // 
            // m_numericUpDownSuckInkTime
            // 
            this.m_numericUpDownSuckInkTime.Location = new System.Drawing.Point(574, 20);
            this.m_numericUpDownSuckInkTime.Name = "m_numericUpDownSuckInkTime";
            this.m_numericUpDownSuckInkTime.Size = new System.Drawing.Size(82, 21);
            this.m_numericUpDownSuckInkTime.TabIndex = 7;
            // 
            // m_numericUpDownHeadBox_Z_SuckPos
            // 
            this.m_numericUpDownHeadBox_Z_SuckPos.Location = new System.Drawing.Point(407, 21);
            this.m_numericUpDownHeadBox_Z_SuckPos.Name = "m_numericUpDownHeadBox_Z_SuckPos";
            this.m_numericUpDownHeadBox_Z_SuckPos.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownHeadBox_Z_SuckPos.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(255, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "HeadBox_X_Clean_IdlePos:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(500, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "SuckInkTime:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "Carriage_X_SuckPos:";
            // 
            // m_numericUpDownCarriage_X_SuckPos
            // 
            this.m_numericUpDownCarriage_X_SuckPos.Location = new System.Drawing.Point(152, 21);
            this.m_numericUpDownCarriage_X_SuckPos.Name = "m_numericUpDownCarriage_X_SuckPos";
            this.m_numericUpDownCarriage_X_SuckPos.Size = new System.Drawing.Size(67, 21);
            this.m_numericUpDownCarriage_X_SuckPos.TabIndex = 2;
            // 
            // m_comboBoxHead
            // 
            this.m_comboBoxHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxHead.FormattingEnabled = true;
            this.m_comboBoxHead.Location = new System.Drawing.Point(152, 21);
            this.m_comboBoxHead.Name = "m_comboBoxHead";
            this.m_comboBoxHead.Size = new System.Drawing.Size(82, 20);
            this.m_comboBoxHead.TabIndex = 1;
            this.m_comboBoxHead.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Head:";
            this.label2.Visible = false;
            // 
            // m_buttonRead
            // 
            this.m_buttonRead.Location = new System.Drawing.Point(429, 12);
            this.m_buttonRead.Name = "m_buttonRead";
            this.m_buttonRead.Size = new System.Drawing.Size(120, 23);
            this.m_buttonRead.TabIndex = 3;
            this.m_buttonRead.Text = "Read";
            this.m_buttonRead.UseVisualStyleBackColor = true;
            this.m_buttonRead.Click += new System.EventHandler(this.m_buttonRead_Click);
            // 
            // m_buttonWrite
            // 
            this.m_buttonWrite.Location = new System.Drawing.Point(567, 12);
            this.m_buttonWrite.Name = "m_buttonWrite";
            this.m_buttonWrite.Size = new System.Drawing.Size(120, 23);
            this.m_buttonWrite.TabIndex = 4;
            this.m_buttonWrite.Text = "Write";
            this.m_buttonWrite.UseVisualStyleBackColor = true;
            this.m_buttonWrite.Click += new System.EventHandler(this.m_buttonWrite_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.numASF);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.numMST);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.numMSI);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.numST);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.numSI);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbxIsOpenBefore);
            this.groupBox1.Location = new System.Drawing.Point(15, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(672, 173);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Spraying";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(609, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 14;
            this.label14.Text = "(ms)";
            // 
            // numASF
            // 
            this.numASF.Location = new System.Drawing.Point(540, 142);
            this.numASF.Maximum = new decimal(new int[] {
            65500,
            0,
            0,
            0});
            this.numASF.Name = "numASF";
            this.numASF.Size = new System.Drawing.Size(67, 21);
            this.numASF.TabIndex = 13;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(373, 144);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(155, 12);
            this.label15.TabIndex = 12;
            this.label15.Text = "Auto Spraying Frequency：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(610, 113);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "(S)";
            // 
            // numMST
            // 
            this.numMST.DecimalPlaces = 1;
            this.numMST.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMST.Location = new System.Drawing.Point(540, 108);
            this.numMST.Maximum = new decimal(new int[] {
            6550,
            0,
            0,
            0});
            this.numMST.Name = "numMST";
            this.numMST.Size = new System.Drawing.Size(67, 21);
            this.numMST.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(373, 110);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(131, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "Manua Spraying Time：";
            // 
            // numMSI
            // 
            this.numMSI.Location = new System.Drawing.Point(540, 72);
            this.numMSI.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numMSI.Name = "numMSI";
            this.numMSI.Size = new System.Drawing.Size(67, 21);
            this.numMSI.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(373, 74);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(161, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "Manua Spraying Intensity：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(224, 113);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "(S)";
            // 
            // numST
            // 
            this.numST.DecimalPlaces = 1;
            this.numST.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numST.Location = new System.Drawing.Point(154, 108);
            this.numST.Maximum = new decimal(new int[] {
            6550,
            0,
            0,
            0});
            this.numST.Name = "numST";
            this.numST.Size = new System.Drawing.Size(67, 21);
            this.numST.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(27, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "Spraying Time：";
            // 
            // numSI
            // 
            this.numSI.Location = new System.Drawing.Point(154, 72);
            this.numSI.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numSI.Name = "numSI";
            this.numSI.Size = new System.Drawing.Size(67, 21);
            this.numSI.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "Spraying Intensity：";
            // 
            // cbxIsOpenBefore
            // 
            this.cbxIsOpenBefore.AutoSize = true;
            this.cbxIsOpenBefore.Location = new System.Drawing.Point(29, 37);
            this.cbxIsOpenBefore.Name = "cbxIsOpenBefore";
            this.cbxIsOpenBefore.Size = new System.Drawing.Size(156, 16);
            this.cbxIsOpenBefore.TabIndex = 1;
            this.cbxIsOpenBefore.Text = "Enable Before Printing";
            this.cbxIsOpenBefore.UseVisualStyleBackColor = true;
            // 
            // EpsonCleanForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 322);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_buttonWrite);
            this.Controls.Add(this.m_buttonRead);
            this.Controls.Add(this.m_groupBoxSuck);
            this.Controls.Add(this.m_comboBoxCleanWay);
            this.Controls.Add(this.label1);
            this.Name = "EpsonCleanForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CleanForm";
            this.Load += new System.EventHandler(this.EpsonCleanForm2_Load);
            this.m_groupBoxSuck.ResumeLayout(false);
            this.m_groupBoxSuck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSuckWasteInkTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownInputAirTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSuckInkTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeadBox_Z_SuckPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCarriage_X_SuckPos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numASF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMSI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
