/*
 * Edits X, Y and Z origin offsets entered in millimetres with three decimals. It loads them from
 * the device when the form opens and writes them back when Set is clicked. On load,
 * GetOriginOffset reads a marshaled OriginOffset block at address 5 through an EP0 command, and
 * the values are shown only if its tag byte is 0xAA; otherwise the boxes are zeroed. On Set, the
 * box values are converted to integers in units of 1/100000 inch, tagged with 0xAA and written by
 * SetOriginOffset, which throws when the device call returns zero.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SolteBex;
using EpsonControlLibrary;

namespace FactoryWrite
{
    public class OriginOffsetForm : System.Windows.Forms.Form
    {
        public const UInt16 EEPROM_ORIGIN_OFFSET_START_ADDRESS = 5;
        /// <summary>
        /// Unlike the constants around it, this limit can be changed at run time through
        /// MaxOriginXOffset. Its default of 50 matches the X box maximum set in
        /// InitializeComponent.
        /// </summary>
        public float X_ORIGIN_OFFSET = 50.0f;                      //X原点最大偏移
        public const float Y_ORIGIN_OFFSET = 20.0f;
        public const float Z_ORIGIN_OFFSET = 10.0f;                //Z原点最大偏移
        /// <summary>
        /// Offsets are stored as integers in units of 1/100000 inch. For example, 25.4 mm becomes
        /// 25.4 * 100000 / 25.4 = 100000, and 12.7 mm becomes 50000.
        /// </summary>
        public const int VALUE_PRECISION = 100000;
        public float MaxOriginXOffset//X原点最大偏移
        {
            get
            {
                return X_ORIGIN_OFFSET;
            }

            // Setting the limit also moves the X box maximum, so the new range applies at once.
            set
            {
                X_ORIGIN_OFFSET = value;
                m_NumericUpDown_X.Maximum = Convert.ToDecimal(MaxOriginXOffset);
            }
        }
        public const byte Tag_ORIGIN_OFFSET_EEPROM = 0xAA;
        public const float INCH2MM = 25.4f;
        public OriginOffsetForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// A hidden axis keeps its box value and is still written by Set along with the others.
        /// </summary>
        public OriginOffsetForm(bool showX, bool showY, bool showZ)
        {
            InitializeComponent();
            m_Label_X.Visible = m_NumericUpDown_X.Visible = showX;
            m_Label_Y.Visible = m_NumericUpDown_Y.Visible = showY;
            m_Label_Z.Visible = m_NumericUpDown_Z.Visible = showZ;
        }

        /// <summary>
        /// The (int) cast truncates toward zero. For example, 1.000 mm gives 100000 / 25.4 =
        /// 3937.007, which is stored as 3937 and reads back as 0.999998 mm. The button's
        /// DialogResult is OK, so a modally shown form closes after a click.
        /// </summary>
        private void m_Button_Set_Click(object sender, EventArgs e)
        {
            OriginOffset offset = new OriginOffset();
            offset.tage = Tag_ORIGIN_OFFSET_EEPROM;
            offset.XOriginOffset = (int)((float)m_NumericUpDown_X.Value * VALUE_PRECISION / INCH2MM);
            offset.YOriginOffset = (int)((float)m_NumericUpDown_Y.Value * VALUE_PRECISION / INCH2MM);
            offset.ZOriginOffset = (int)((float)m_NumericUpDown_Z.Value * VALUE_PRECISION / INCH2MM);
            SetOriginOffset(EEPROM_ORIGIN_OFFSET_START_ADDRESS, offset);
        }

        private void OriginOffsetForm_Load(object sender, EventArgs e)
        {
            OriginOffset offset = new OriginOffset();
            GetOriginOffset(EEPROM_ORIGIN_OFFSET_START_ADDRESS, ref offset);
            // The 0xAA tag marks a block that this form wrote. A failed read leaves offset as it was
            // constructed, so the tag check also covers that case.
            if (offset.tage == Tag_ORIGIN_OFFSET_EEPROM)
            {
                // The reverse conversion multiplies by 25.4 and divides by 100000, so 50000 gives
                // 12.7 mm. NumericUpDown throws ArgumentOutOfRangeException if a value falls
                // outside a box's Minimum to Maximum range.
                float x = offset.XOriginOffset * INCH2MM / VALUE_PRECISION;
                float y = offset.YOriginOffset * INCH2MM / VALUE_PRECISION;
                float z = offset.ZOriginOffset * INCH2MM / VALUE_PRECISION;
                m_NumericUpDown_X.Value = Convert.ToDecimal(x);
                m_NumericUpDown_Y.Value = Convert.ToDecimal(y);
                m_NumericUpDown_Z.Value = Convert.ToDecimal(z);
                return;
            }
            // Reached when the tag is not 0xAA, including when the read failed. The boxes are then
            // reset to zero.
            MessageBox.Show("The value of origin offset is illegal，Please input correct value！", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            m_NumericUpDown_X.Value = 0;
            m_NumericUpDown_Y.Value = 0;
            m_NumericUpDown_Z.Value = 0;
        }

        private void GetOriginOffset(UInt16 nAddress, ref OriginOffset offset)
        {
            // The buffer is sized to the marshaled size of OriginOffset, and bufsize passes that
            // length to the device call by reference.
            byte[] buf = new byte[Marshal.SizeOf(typeof(OriginOffset))];
            uint bufsize = (uint)buf.Length;
            // A non-zero return means the read succeeded. On failure, offset is not touched.
            if (CoreInterface.GetEpsonEP0Cmd(0x7F, buf, ref bufsize, 28, nAddress) != 0)
            {
                offset = (OriginOffset)PubFunc.BytesToStruct(buf, typeof(OriginOffset));
            }
        }

        private void SetOriginOffset(UInt16 nAddress, OriginOffset offset)
        {
            // bufsize comes from Marshal.SizeOf, and buf is then replaced by the bytes of offset
            // before the write.
            byte[] buf = new byte[Marshal.SizeOf(typeof(OriginOffset))];
            uint bufsize = (uint)buf.Length;
            buf = PubFunc.StructToBytes(offset);
            // A zero return counts as failure, matching the read side. The exception is not caught
            // anywhere in this form.
            if (CoreInterface.SetEpsonEP0Cmd(0x7F, buf, ref bufsize, 36, nAddress) == 0)
            {
                throw new Exception("SetEpsonEP0Cmd fialed! cmd is 0x7F, value is 36");
            }
        }

        #region code generated by designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OriginOffsetForm));
            this.m_GroupBox_OriginOffset = new System.Windows.Forms.GroupBox();
            this.m_Button_Set = new System.Windows.Forms.Button();
            this.m_NumericUpDown_Z = new System.Windows.Forms.NumericUpDown();
            this.m_NumericUpDown_Y = new System.Windows.Forms.NumericUpDown();
            this.m_NumericUpDown_X = new System.Windows.Forms.NumericUpDown();
            this.m_Label_Z = new System.Windows.Forms.Label();
            this.m_Label_Y = new System.Windows.Forms.Label();
            this.m_Label_X = new System.Windows.Forms.Label();
            this.m_GroupBox_OriginOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_X)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GroupBox_OriginOffset
            // 
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_Button_Set);
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_NumericUpDown_Z);
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_NumericUpDown_Y);
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_NumericUpDown_X);
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_Label_Z);
            this.m_GroupBox_OriginOffset.Controls.Add(this.m_Label_Y);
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
            // m_NumericUpDown_Z
            // 
            this.m_NumericUpDown_Z.DecimalPlaces = 3;
            resources.ApplyResources(this.m_NumericUpDown_Z, "m_NumericUpDown_Z");
            this.m_NumericUpDown_Z.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_NumericUpDown_Z.Name = "m_NumericUpDown_Z";
            // 
            // m_NumericUpDown_Y
            // 
            this.m_NumericUpDown_Y.DecimalPlaces = 3;
            resources.ApplyResources(this.m_NumericUpDown_Y, "m_NumericUpDown_Y");
            this.m_NumericUpDown_Y.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.m_NumericUpDown_Y.Name = "m_NumericUpDown_Y";
            // 
            // m_NumericUpDown_X
            // 
            this.m_NumericUpDown_X.DecimalPlaces = 3;
            resources.ApplyResources(this.m_NumericUpDown_X, "m_NumericUpDown_X");
            this.m_NumericUpDown_X.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.m_NumericUpDown_X.Name = "m_NumericUpDown_X";
            // 
            // m_Label_Z
            // 
            resources.ApplyResources(this.m_Label_Z, "m_Label_Z");
            this.m_Label_Z.Name = "m_Label_Z";
            // 
            // m_Label_Y
            // 
            resources.ApplyResources(this.m_Label_Y, "m_Label_Y");
            this.m_Label_Y.Name = "m_Label_Y";
            // 
            // m_Label_X
            // 
            resources.ApplyResources(this.m_Label_X, "m_Label_X");
            this.m_Label_X.Name = "m_Label_X";
            // 
            // OriginOffsetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBox_OriginOffset);
            this.Name = "OriginOffsetForm";
            this.Load += new System.EventHandler(this.OriginOffsetForm_Load);
            this.m_GroupBox_OriginOffset.ResumeLayout(false);
            this.m_GroupBox_OriginOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_X)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_GroupBox_OriginOffset;
        private System.Windows.Forms.Button m_Button_Set;
        private System.Windows.Forms.NumericUpDown m_NumericUpDown_Z;
        private System.Windows.Forms.NumericUpDown m_NumericUpDown_Y;
        private System.Windows.Forms.NumericUpDown m_NumericUpDown_X;
        private System.Windows.Forms.Label m_Label_Z;
        private System.Windows.Forms.Label m_Label_Y;
        private System.Windows.Forms.Label m_Label_X;
    }
    #endregion

}
