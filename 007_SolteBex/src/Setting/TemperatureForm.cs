/*
 * Shows and edits print-head heater temperatures and sub-ink-box temperatures for the connected
 * board. On load it reads the head board type, chooses one of three data formats (old struct, new
 * struct, or A layout), counts the heads per row, reads the temperatures over EP0 commands, and
 * builds one panel per row with read-only current values and, where allowed, editable targets.
 * Saving walks those panels back, collects the controls tagged "SetTemperature", packs them into
 * the chosen format and writes them to the board. The ink-box tab is built from a SubInkBox whose
 * target list is edited in place and assigned back on save. HeadType, IsALayout, IsNewTempStruct,
 * RowNum and HeadNum are set in the Load handler and drive every later read, build and write, so
 * Load must run before Save or Refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SolteBex.Setting
{
    public class TemperatureForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageTemperature;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.FlowLayoutPanel PanelTemperature;
        private System.Windows.Forms.TabPage tabPageInkbox;
        private System.Windows.Forms.FlowLayoutPanel panelInkBox;

        /// <summary>
        /// Only one of these three buffers is used, chosen by IsALayout and IsNewTempStruct. Save
        /// changes only fTemperatureSet in the chosen one and writes the whole struct back, so the
        /// other fields go back to the board as they were read.
        /// </summary>
        private STemperatureInfo _TemperatureData = new STemperatureInfo();
        private STemperatureInfo_New _TemperatureData_New = new STemperatureInfo_New();
        private STemperatureInfo_ALayout _TemperatureData_ALayout = new STemperatureInfo_ALayout();

        /// <summary>
        /// Holds the list returned by m_Box.TargetTemper. Number_ValueChanged writes edits into it
        /// by column, and btnSave_Click assigns it back to the box.
        /// </summary>
        private List<float> m_SubInkBoxTargetTemps = new List<float>();

        /// <summary>
        /// Set to true only for the I3200-family boards listed in the Load handler. Outside the A
        /// layout it selects STemperatureInfo_New, whose values are in hundredths and shown with
        /// two decimals. Inside the A layout it selects the 16-bit EP0 indices.
        /// </summary>
        private bool IsNewTempStruct = false;

        /// <summary>
        /// Filled in the Load handler from CoreInterface. RowNum is the row count used in the A
        /// layout.
        /// </summary>
        private int RowNum;
        private bool IsALayout;
        /// <summary>
        /// After the Load loop this holds only the last row's head count.
        /// </summary>
        private int HeadNumPerRow;
        /// <summary>
        /// Total heads over all rows. For example, rows of 4 and 3 heads give 7. Used as the head
        /// count for A-layout reads and writes.
        /// </summary>
        private int HeadNum;
        private int maxHeadNumPerRow;//暂时算一下集中喷头模式的一行最多，采用两行摆放，喷头多摆两行
        /// <summary>
        /// The initial value is replaced through GetHeadBoardType in the Load handler.
        /// HEAD_BOARD_TYPE_NONE removes the heater tab and makes Save and Refresh skip head
        /// temperatures.
        /// </summary>
        SolteBex.HEAD_BOARD_TYPE HeadType = SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_GT_I3200;
        /// <summary>
        /// Stays null unless the Load handler builds it. LoadInkBox and btnSave_Click check for
        /// null before using it.
        /// </summary>
        private SolteBex.SubInkBox m_Box;
        
        public TemperatureForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts, sizes and positions come from the form's resources. The heater
        /// and ink-box panels start empty and are filled at run time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageTemperature = new System.Windows.Forms.TabPage();
            this.PanelTemperature = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPageInkbox = new System.Windows.Forms.TabPage();
            this.panelInkBox = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageTemperature.SuspendLayout();
            this.tabPageInkbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageTemperature);
            this.tabControl1.Controls.Add(this.tabPageInkbox);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageTemperature
            // 
            this.tabPageTemperature.Controls.Add(this.PanelTemperature);
            resources.ApplyResources(this.tabPageTemperature, "tabPageTemperature");
            this.tabPageTemperature.Name = "tabPageTemperature";
            this.tabPageTemperature.UseVisualStyleBackColor = true;
            // 
            // PanelTemperature
            // 
            resources.ApplyResources(this.PanelTemperature, "PanelTemperature");
            this.PanelTemperature.Name = "PanelTemperature";
            // 
            // tabPageInkbox
            // 
            this.tabPageInkbox.Controls.Add(this.panelInkBox);
            resources.ApplyResources(this.tabPageInkbox, "tabPageInkbox");
            this.tabPageInkbox.Name = "tabPageInkbox";
            this.tabPageInkbox.UseVisualStyleBackColor = true;
            // 
            // panelInkBox
            // 
            resources.ApplyResources(this.panelInkBox, "panelInkBox");
            this.panelInkBox.Name = "panelInkBox";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // TemperatureForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl1);
            this.Name = "TemperatureForm";
            this.Load += new System.EventHandler(this.TemperatureForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageTemperature.ResumeLayout(false);
            this.tabPageInkbox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The layout flag and head type are read first because LoadTemperatureInfo and
        /// BuileLayerPanel depend on them.
        /// </summary>
        private void TemperatureForm_Load(object sender, EventArgs e)
        {
            IsALayout = SolteBex.Misc.IsAsystem;
            SolteBex.EpsonLCD.GetHeadBoardType(ref HeadType);
            if (HeadType != SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_NONE)
            {
                if ((HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_GB_I3200)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_EMB_I3200)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_S_I3200)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_EMB_I3200X2)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_EMB_I3200_6C)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_EMB_I3200X2_I18XX)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_EMB_EPSON_I18XX)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_S_I3200_CUSTOMER_CONTROL)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_Emb_i3200_eject_new_protocol)
                    || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_S_i3200_8NOZZLE))
                {
                    // m_Box is never created for these boards, because the ink-box block below
                    // requires !IsNewTempStruct. The ink-box tab would therefore stay empty, so it
                    // is removed.
                    tabControl1.TabPages.Remove(tabPageInkbox);
                    IsNewTempStruct = true;
                    // On every listed board except S_I3200 the save button is hidden, so their
                    // heater values can only be viewed.
                    if (HeadType != SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_S_I3200)
                        btnSave.Visible = false;
                }

                RowNum = SolteBex.CoreInterface.GetRowNum();
                HeadNumPerRow = 0;
                maxHeadNumPerRow = 0;
                HeadNum = 0;
                // Sums the heads of every row into HeadNum and keeps the largest row count.
                for (int i = 0; i < RowNum; i++)
                {
                    HeadNumPerRow = SolteBex.CoreInterface.GetHeadNumPerRow(i);
                    HeadNum += HeadNumPerRow;
                    if (maxHeadNumPerRow < HeadNumPerRow)
                        maxHeadNumPerRow = HeadNumPerRow;//暂时算一下集中喷头模式的一行最多，采用两行摆放，喷头多摆两行
                }
                // Raises the per-row maximum to at least 2.
                if (maxHeadNumPerRow < 2)
                    maxHeadNumPerRow = 2;

                LoadTemperatureInfo();
            }
            else
            {
                // With no head board the heater tab is removed and LoadTemperatureInfo is never
                // called.
                tabControl1.TabPages.Remove(tabPageTemperature);
            }
            //判断是不是控喷型，如果是三色的，需要去掉副墨盒温度设置界面
            if (SolteBex.Misc.IsObneDex)
            {
                // Removing the tab does not stop the block below from building m_Box and filling
                // panelInkBox.
                tabControl1.TabPages.Remove(tabPageInkbox);
            }
            //无头控副墨不显示
            if (!IsNewTempStruct
                && SolteBex.Misc.SupportSubInk(SolteBex.GlobalSetting.Instance.VendorProduct))
            
            {
                // The firmware's factory data supplies the color, white and overcoat ink counts
                // used to size the SubInkBox.
                var data = new SolteBex.SFWFactoryData();
                SolteBex.CoreInterface.GetFWFactoryData(ref data);
                m_Box = new SolteBex.SubInkBox(data.m_nColorNum, data.m_nWhiteInkNum, data.m_nOverCoatInkNum);

                LoadInkBox();
            }
        }

        /// <summary>
        /// Reads STemperatureInfo in chunks of at most 64 bytes with GetEpsonEP0Cmd, using 0x46 as
        /// the value and the byte offset as the index. A return of 0 means failure. For example, a
        /// 150-byte struct is read as 64, 64 and 22 bytes at offsets 0, 64 and 128. On a failed
        /// chunk it shows a message and stops; the unread bytes stay zero and the struct is still
        /// decoded from the partial buffer.
        /// </summary>
        public SolteBex.STemperatureInfo GetTemperatureData()
        {
            SolteBex.STemperatureInfo temper = new SolteBex.STemperatureInfo();
            byte[] buffdata = new byte[Marshal.SizeOf(typeof(SolteBex.STemperatureInfo))];
            UInt32 len = (UInt32)buffdata.Length;
            UInt16 index = 0;
            UInt32 TEMP_BUF_LEN = 64;//EP0每次读取最多65535个字节
            while (len > 0)
            {

                byte[] TEMP_BUF = new byte[TEMP_BUF_LEN];
                UInt32 TEMP_VALID = TEMP_BUF_LEN;
                if (len < TEMP_BUF_LEN)
                {
                    TEMP_VALID = len;
                }
                
                // The buffer is reallocated to the exact chunk size, so the last, shorter chunk
                // copies only its own length. The 64-byte array above is discarded.
                TEMP_BUF = new byte[TEMP_VALID];

                bool bl = false;//false 代表失败
                
                if (SolteBex.CoreInterface.GetEpsonEP0Cmd(0x7f, TEMP_BUF, ref TEMP_VALID, 0x46, index) == 0)
                {
                    bl = false;//false 代表失败
                }
                else
                {
                    bl = true;//true 代表成功
                } 

                if (!bl)
                {
                    MessageBox.Show("GetTemperatureData fialed!");
                    break;
                }
                // Copies TEMP_BUF.Length, not the TEMP_VALID the call returns. The offset
                // therefore advances by the requested size, whatever length the device reports.
                Buffer.BlockCopy(TEMP_BUF, 0, buffdata, index, TEMP_BUF.Length);

                // The offset is a UInt16 and wraps above 65535, so the struct must fit within that
                // range.
                index += (UInt16)TEMP_BUF.Length;
                len -= (UInt16)(TEMP_BUF.Length);
            }
            try
            {
                // If marshalling throws, a message is shown and the default struct created at the
                // top is returned.
                byte[] _tempdata = new byte[Marshal.SizeOf(temper)];
                Buffer.BlockCopy(buffdata, 0, _tempdata, 0, _tempdata.Length);
                temper = (SolteBex.STemperatureInfo)SolteBex.EpsonLCD.BytesToStruct(_tempdata, typeof(SolteBex.STemperatureInfo));
            }
            catch (Exception e)
            {
                MessageBox.Show("GetTemperatureData fialed! " + e.Message);
            }
            return temper;
        }

        /// <summary>
        /// Mirror of GetTemperatureData: marshals the struct to bytes and sends them in chunks of
        /// at most 64 with SetEpsonEP0Cmd, value 0x51, using the offset as the index. It stops at
        /// the first chunk that returns 0; chunks already sent stay written on the board.
        /// </summary>
        public void SetTemperatureData(SolteBex.STemperatureInfo temperature)
        {
            byte[] _Buff = new byte[Marshal.SizeOf(typeof(SolteBex.STemperatureInfo))];
            UInt32 BuffLen = (UInt32)_Buff.Length;
            try
            {
                byte[] _temp = SolteBex.EpsonLCD.StructToBytes(temperature);
                // If StructToBytes returns more bytes than the marshalled size, BlockCopy throws
                // and the catch below shows a message.
                Buffer.BlockCopy(_temp, 0, _Buff, 0, _temp.Length);

                UInt32 len = BuffLen;
                UInt16 index = 0;
                while (len > 0)
                {
                    UInt32 TEMP_BUF_LEN = 64;//EP0每次读取最多65535个字节
                    if (len < TEMP_BUF_LEN)
                        TEMP_BUF_LEN = len;

                    // The remaining length is reduced before the send, so a failed chunk can
                    // return at once.
                    len -= TEMP_BUF_LEN;
                    
                    byte[] TEMP_BUF = new byte[TEMP_BUF_LEN];
                    Buffer.BlockCopy(_Buff, index, TEMP_BUF, 0, (int)TEMP_BUF_LEN);
                    
                    if (SolteBex.CoreInterface.SetEpsonEP0Cmd(0x7f, TEMP_BUF, ref TEMP_BUF_LEN, 0x51, index) == 0)
                    {
                        MessageBox.Show("SetTemperatureData fialed!");
                        return;
                    }
                    // TEMP_BUF_LEN is passed by ref, so the offset advances by whatever length the
                    // call leaves in it.
                    index += (UInt16)TEMP_BUF_LEN;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("SetTemperatureData fialed!" + e.Message);
            }
        }

        /// <summary>
        /// Same chunked read as GetTemperatureData, but for STemperatureInfo_New and with 0x4c as
        /// the value.
        /// </summary>
        public SolteBex.STemperatureInfo_New GetTemperatureData_New()
        {
            SolteBex.STemperatureInfo_New temper = new SolteBex.STemperatureInfo_New();

            byte[] buffdata = new byte[Marshal.SizeOf(typeof(SolteBex.STemperatureInfo_New))];
            UInt32 len = (UInt32)buffdata.Length;
            UInt16 index = 0;//temperature的index
            UInt32 TEMP_BUF_LEN = 64;//EP0每次读取最多65535个字节
            while (len > 0)
            {
                byte[] TEMP_BUF = new byte[TEMP_BUF_LEN];
                UInt32 TEMP_VALID = TEMP_BUF_LEN;
                if (len < TEMP_BUF_LEN)
                {
                    TEMP_VALID = len;
                }

                TEMP_BUF = new byte[TEMP_VALID];

                bool bl = false;//false 代表失败

                if (SolteBex.CoreInterface.GetEpsonEP0Cmd(0x7f, TEMP_BUF, ref TEMP_VALID, 0x4c, index) == 0)
                {
                    bl = false;//false 代表失败
                }
                else
                {
                    bl = true;//true 代表成功
                }

                if (!bl)
                {
                    MessageBox.Show("GetTemperatureData fialed!");
                    break;
                }
                Buffer.BlockCopy(TEMP_BUF, 0, buffdata, index, TEMP_BUF.Length);

                index += (UInt16)TEMP_BUF.Length;
                len -= (UInt16)(TEMP_BUF.Length);
            }
            try
            {
                byte[] _tempdata = new byte[Marshal.SizeOf(temper)];
                Buffer.BlockCopy(buffdata, 0, _tempdata, 0, _tempdata.Length);
                temper = (SolteBex.STemperatureInfo_New)SolteBex.EpsonLCD.BytesToStruct(_tempdata, typeof(SolteBex.STemperatureInfo_New));
            }
            catch (Exception e)
            {
                MessageBox.Show("GetTemperatureData fialed! " + e.Message);
            }
            return temper;
        }

        /// <summary>
        /// Same chunked write as SetTemperatureData, but for STemperatureInfo_New, with the same
        /// command and value.
        /// </summary>
        public void SetTemperatureData_New(SolteBex.STemperatureInfo_New temperature)
        {
            byte[] _Buff = new byte[Marshal.SizeOf(typeof(SolteBex.STemperatureInfo_New))];
            UInt32 BuffLen = (UInt32)_Buff.Length;
            try
            {
                byte[] _temp = SolteBex.EpsonLCD.StructToBytes(temperature);
                Buffer.BlockCopy(_temp, 0, _Buff, 0, _temp.Length);

                UInt32 len = BuffLen;
                UInt16 index = 0;
                while (len > 0)
                {
                    UInt32 TEMP_BUF_LEN = 64;//EP0每次读取最多65535个字节
                    if (len < TEMP_BUF_LEN)
                        TEMP_BUF_LEN = len;

                    len -= TEMP_BUF_LEN;

                    byte[] TEMP_BUF = new byte[TEMP_BUF_LEN];
                    Buffer.BlockCopy(_Buff, index, TEMP_BUF, 0, (int)TEMP_BUF_LEN);

                    if (SolteBex.CoreInterface.SetEpsonEP0Cmd(0x7f, TEMP_BUF, ref TEMP_BUF_LEN, 0x51, index) == 0)
                    {
                        MessageBox.Show("SetTemperatureData fialed!");
                        return;
                    }
                    index += (UInt16)TEMP_BUF_LEN;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("SetTemperatureData fialed!" + e.Message);
            }
        }

        /// <summary>
        /// Makes two 64-byte EP0 reads with InBuiltC0CmdParseID: one for current and one for target
        /// temperatures, each starting at byte 2 of the reply. In byte mode each head takes one
        /// byte, divided by divValue; on the older interface a raw 200 gives 40.0. In 16-bit mode
        /// each head is an Int16 in hundredths, so 4050 gives 40.5. A failed read shows a message
        /// but still decodes whatever the buffer holds, zeros if nothing was written.
        /// </summary>
        public SolteBex.STemperatureInfo_ALayout GetTemperatureData_ALayout(int headNum, bool isNew16Bit)
        {
            SolteBex.STemperatureInfo_ALayout temper = new SolteBex.STemperatureInfo_ALayout();
            temper.fTemperatureCur = new float[64];
            temper.fTemperatureSet = new float[64];
            // In byte mode, 62 heads plus the 2-byte offset fill exactly 64 bytes.
            if (headNum > 62)
                headNum = 62;
            int tempOffSet = 2;//偏移两个字节
            byte[] buffData = new byte[64];
            uint len = (uint)buffData.Length;
            // The current-value index is 15 on the new interface and 5 otherwise; 16-bit mode
            // overrides both with 10. The target index follows the same pattern: 16, 6 or 11.
            ushort index = (ushort)(SolteBex.CoreInterface.IsNewTemperatureInterface() == 1 ? 15 : 5); //上机温度数据存在这个index中
            if (isNew16Bit)
                index = 10;
            ushort index1 = (ushort)(SolteBex.CoreInterface.IsNewTemperatureInterface() == 1 ? 16 : 6); //设置温度数据存在这个index中
            if (isNew16Bit)
                index1 = 11;
            float divValue = 1f;//默认除以1 ，如果不是新写的接口，除以5
            if (SolteBex.CoreInterface.IsNewTemperatureInterface() != 1)
                divValue = 5f;
            if (SolteBex.CoreInterface.GetEpsonEP0Cmd((int)EP0CmdID.EpsonCore_InBuiltC0CmdParseID, buffData, ref len, 0x0000, index) == 0)
            {
                MessageBox.Show(string.Format("GetTemperatureData_ALayout fialed! index={0}", index));
            }
            for (int i = 0; i < headNum; i++)
            {
                if (isNew16Bit)
                {
                    temper.fTemperatureCur[i] = BitConverter.ToInt16(buffData, (i * 2) + (tempOffSet)) / 100f;
                }
                else
                {
                    temper.fTemperatureCur[i] = buffData[i + tempOffSet] / divValue;
                }
            }

            // Uses a fresh zeroed buffer and resets len, because the first call may have changed
            // len and its bytes must not carry over.
            buffData = new byte[64];//重新赋值64个字节
            len = (uint)buffData.Length;
            if (SolteBex.CoreInterface.GetEpsonEP0Cmd((int)EP0CmdID.EpsonCore_InBuiltC0CmdParseID, buffData, ref len, 0x0000, index1) == 0)
            {
                MessageBox.Show(string.Format("GetTemperatureData_ALayout fialed! index={0}", index1));
            }

            for (int i = 0; i < headNum; i++)
            {
                if (isNew16Bit)
                {
                    temper.fTemperatureSet[i] = BitConverter.ToInt16(buffData, (i * 2) + (tempOffSet)) / 100f;
                }
                else
                {
                    temper.fTemperatureSet[i] = buffData[i + tempOffSet] / divValue;
                }
            }
            return temper;
        }

        /// <summary>
        /// Packs the targets into one 64-byte buffer starting at byte 0, with no 2-byte offset as
        /// in the read, and sends it to the target index: 16 or 6, or 11 in 16-bit mode. In byte
        /// mode the value is multiplied by divValue and rounded by adding 0.5 and truncating, so
        /// 40.3 × 5 + 0.5 = 202.0 becomes 202. In 16-bit mode the value is multiplied by 100 and
        /// truncated, so 40.5 becomes 4050.
        /// </summary>
        public void SetTemperatureData_ALayout(SolteBex.STemperatureInfo_ALayout temperature, int headNum, bool isNew16Bit)
        {
            if (headNum > 64)
                headNum = 64;
            byte[] buffData = new byte[64];
            uint len = (uint)buffData.Length;
            float divValue = 1f;//默认除以1 ，如果不是新写的接口，除以5
            if (SolteBex.CoreInterface.IsNewTemperatureInterface() != 1)
                divValue = 5f;
            for (int i = 0; i < headNum; i++)
            {
                if (isNew16Bit)
                {
                    Array.Copy(BitConverter.GetBytes((Int16)(temperature.fTemperatureSet[i] * 100)), 0, buffData, i * 2, 2);
                }
                else
                {
                    // With divValue 5, the 51-degree cap in BuileLayerPanel gives 51 × 5 = 255,
                    // the largest value a byte can hold.
                    buffData[i] = (byte)(temperature.fTemperatureSet[i] * divValue + 0.5);
                }
            }
            ushort index = (ushort)(SolteBex.CoreInterface.IsNewTemperatureInterface() == 1 ? 16 : 6); //设置温度数据存在这个index
            if (isNew16Bit)
                index = 11;
            if (SolteBex.CoreInterface.SetEpsonEP0Cmd((int)EP0CmdID.EpsonCore_InBuiltC0CmdParseID, buffData, ref len, 0x0000, index) == 0)
            {
                MessageBox.Show("SetTemperatureData_ALayout fialed! index=" + index);
            }
        }

        /// <summary>
        /// Returns the LayoutColorNameEnum member name for the index. Enum.GetName returns null
        /// when no member has that value.
        /// </summary>
        private string GetColorName(int colorIdx)
        {
            string colorName = "";
            colorName = Enum.GetName(typeof(SolteBex.LayoutColorNameEnum), colorIdx);
            return colorName;
        }
        
        
        /// <summary>
        /// Reads the struct for the active format and takes the row count from it: RowNum in the A
        /// layout, nLineNum otherwise. It then rebuilds PanelTemperature with one BuileLayerPanel
        /// per row. More than 8 rows throws before the panel is cleared, so the previous panels
        /// remain and a message is shown.
        /// </summary>
        public void LoadTemperatureInfo()
        {
            int row = 0;
            if (IsALayout)
            {
                row = RowNum;
                _TemperatureData_ALayout = GetTemperatureData_ALayout(HeadNum, IsNewTempStruct);
            }
            else
            {
                if (IsNewTempStruct)
                {
                    

                    _TemperatureData_New = GetTemperatureData_New();
                    row = _TemperatureData_New.nLineNum;
                }
                else
                {
                    _TemperatureData = GetTemperatureData();
                    row = (int)_TemperatureData.nLineNum;
                }
            }
            // Outside the A layout each row owns 16 heater slots, so row l's values start at l ×
            // 16 in the struct arrays.
            int heatNumPerRow = 16;           
            string[] nameArray = null;
            // These arrays are reused for every row. In the A layout only the first num entries
            // are overwritten, but BuileLayerPanel reads only as many entries as there are names.
            float[] curValueArray = new float[heatNumPerRow];
            float[] setValueArray = new float[heatNumPerRow];
            
            try
            {
                if (row > 8)
                {
                    throw new Exception("More than the max line number:" + row);
                }
                PanelTemperature.Controls.Clear();
                int idx = 0;
                for (int l = 0; l < row; l++)
                {

                    int headNumPerRow =SolteBex.CoreInterface.GetHeadNumPerRow(l);
                    byte[] headidArray = new byte[headNumPerRow];
                    nameArray = new string[headNumPerRow];
                    // New-struct boards carry their own names in sTemperatureName: 8 bytes per
                    // name and 16 names per row. For example, row 1, head 2 starts at 1 × 128 + 2
                    // × 8 = 144. NUL padding is stripped.
                    if (!IsALayout && IsNewTempStruct)
                    {
                        nameArray = new string[headNumPerRow];
                        for (int nozzleIdx = 0; nozzleIdx < headNumPerRow; nozzleIdx++)
                        {
                            nameArray[nozzleIdx] = System.Text.ASCIIEncoding.Default.GetString(_TemperatureData_New.sTemperatureName, l * 16 * 8 + nozzleIdx * 8, 8).Replace("\0", "");
                        }
                    }
                    else
                    {
                        // Otherwise names are built from the head IDs of the row, through each
                        // head's heater channels and each channel's nozzle lines.
                        SolteBex.CoreInterface.GetHeadIDPerRow(l, headNumPerRow, headidArray);

                        //写EPSON CB板的名称

                        for (int idx1 = 0; idx1 < headNumPerRow; idx1++)
                        {
                            int colorIndexNum = 0;
                            int[] indexArr = new int[8];

                            SolteBex.CoreInterface.GetHeatChanneldataCurHead(headidArray[idx1], indexArr, ref colorIndexNum);
                            for (int colorIndex = 0; colorIndex < colorIndexNum; colorIndex++)
                            {
                                string headName = "";
                                List<string> colorNameList = new List<string>();
                                int lindIDNum = 0;
                                int[] indexArr1 = new int[8];
                                SolteBex.CoreInterface.GetlineIDForCurHeatChannel(indexArr[colorIndex], indexArr1, ref lindIDNum);
                                for (int i = 0; i < lindIDNum; i++)
                                {
                                    SolteBex.NozzleLineData nozzleLine = new SolteBex.NozzleLineData();
                                    SolteBex.CoreInterface.GetlineIDtoNozzleline(indexArr1[i], ref nozzleLine);
                                    string colorName = GetColorName(nozzleLine.ColorID);

                                    // Each nozzle line gives "H" + head ID + color, for example
                                    // "H3K" for head 3, color K. Duplicates within a channel are
                                    // skipped.
                                    colorName = "H" + headidArray[idx1].ToString() + colorName.Trim();
                                    if (colorNameList.IndexOf(colorName) < 0)
                                    {
                                        colorNameList.Add(colorName);
                                    }
                                }
                                //如果温控套的名字有相同的只取第二个字符的颜色名称
                                for (int nameIdx = colorNameList.Count - 1; nameIdx >= 0; nameIdx--)
                                {
                                    if (headName == "")
                                    {
                                        headName = colorNameList[nameIdx];
                                    }
                                    else if (colorNameList[nameIdx].Length > 2)
                                    {
                                        headName += colorNameList[nameIdx].Substring(2, colorNameList[nameIdx].Length - 2);
                                    }
                                }
                                // Slot = head position × channel count + channel. For example,
                                // with 2 channels per head, the second head's first channel goes
                                // to slot 2.
                                nameArray[idx1 * colorIndexNum + colorIndex] = headName;
                            }
                        }
                    }

                    // The A-layout arrays are flat across rows, so idx slices them row by row.
                    // With rows of 4 and 3 heads, row 0 takes entries 0–3 and row 1 takes entries
                    // 4–6.
                    if (IsALayout)
                    {
                        int num = nameArray.Length;

                        Array.Copy(_TemperatureData_ALayout.fTemperatureCur, idx, curValueArray, 0, num);
                        Array.Copy(_TemperatureData_ALayout.fTemperatureSet, idx, setValueArray, 0, num);
                        idx += num;

                        Panel layerPanel = BuileLayerPanel(nameArray, curValueArray, setValueArray, 0, true);
                        PanelTemperature.Controls.Add(layerPanel);
                    }
                    else
                    {
                        if (IsNewTempStruct)
                        {
                            Array.Copy(_TemperatureData_New.fTemperatureCur, l * heatNumPerRow, curValueArray, 0, heatNumPerRow);
                            Array.Copy(_TemperatureData_New.fTemperatureSet, l * heatNumPerRow, setValueArray, 0, heatNumPerRow);
                            for (int i = 0; i < heatNumPerRow; i++)
                            {
                                // New-struct values are stored in hundredths: 4050 is shown as
                                // 40.50 with the two decimals passed below.
                                curValueArray[i] = curValueArray[i] / 100.0f;
                                setValueArray[i] = setValueArray[i] / 100.0f;
                            }
                            // Target fields are shown only on the board that keeps the save button.
                            Panel layerPanel = BuileLayerPanel(nameArray, curValueArray, setValueArray, 2, HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_S_I3200);
                            PanelTemperature.Controls.Add(layerPanel);
                        }
                        else
                        {
                            // Old-struct values are shown as stored, with no scaling and 0
                            // decimals.
                            Array.Copy(_TemperatureData.fTemperatureCur, l * heatNumPerRow, curValueArray, 0, heatNumPerRow);
                            Array.Copy(_TemperatureData.fTemperatureSet, l * heatNumPerRow, setValueArray, 0, heatNumPerRow);
                            Panel layerPanel = BuileLayerPanel(nameArray, curValueArray, setValueArray, 0, true);
                            PanelTemperature.Controls.Add(layerPanel);
                        }
                    }
                }
                PanelTemperature.Refresh();
            }
            catch (Exception e)
            {

                MessageBox.Show("LoadTemperatureInfo fialed!" + e.Message);
            }
        }

        private GroupBox m_SubInkBoxTargetTemperGroup;
        /// <summary>
        /// Rebuilds the ink-box tab with the actual-temperature group at index 0 and the target
        /// group at index 1. Number_ValueChanged depends on this order. The width filled in by the
        /// first call is not used here.
        /// </summary>
        public void LoadInkBox()
        {
            if (m_Box != null)
            {
                var width = 0;
                m_SubInkBoxTargetTemps = m_Box.TargetTemper;
                panelInkBox.Controls.Clear();
                var actual = GetInkBoxActualTempGroup(ref width);
                panelInkBox.Controls.Add(actual);
                var target = GetInkBoxTargetTempGroup();
                panelInkBox.Controls.Add(target);
            }
        }

        /// <summary>
        /// Builds a read-only table with a label column plus one column per actual temperature. For
        /// example, 4 temperatures give 5 columns. The width value adds 80 per column, giving 400
        /// in that example. Headers and values are filled for ColorNum entries, not for the list
        /// count.
        /// </summary>
        private GroupBox GetInkBoxActualTempGroup(ref int width)
        {
            width = 0;
            var targetTemps = m_Box.ActualTemper;
            var PanelSubInkBox = new GroupBox();
            var tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.ColumnCount = targetTemps.Count + 1;
            for (int i = 0; i < tableLayoutPanel.ColumnCount; i++)
            {
                if (i == 0)
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
                }
                else
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
                }
                
                width += 80;
            }
            tableLayoutPanel.Dock = DockStyle.Fill;

            //签
            var label1 = new Label();
            label1.Text = ResString.GetResString("Temperature");
            tableLayoutPanel.Controls.Add(label1, 0, 1);

            //head id
            var TemperNames = m_Box.TemperNames;
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                var label2 = new Label();
                label2.Text = TemperNames[i];
                tableLayoutPanel.Controls.Add(label2, i + 1, 0);
            }

            //当前温度
            var actualTemps = m_Box.ActualTemper;
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                var numeric = new NumericUpDown();
                numeric.Width = 60;
                numeric.DecimalPlaces = 1;
                numeric.Enabled = false;
                UIPreference.SetValueAndClampWithMinMax(numeric, actualTemps[i]);
                tableLayoutPanel.Controls.Add(numeric, i + 1, 1);
            }

            
            PanelSubInkBox.Text = ResString.GetResString("CurrentSubInk");
            PanelSubInkBox.Controls.Add(tableLayoutPanel);
            PanelSubInkBox.Width = 740;
            PanelSubInkBox.Height = 90;
            return PanelSubInkBox;
        }

        /// <summary>
        /// Same table layout, but with editable targets. ValueChanged is hooked before the initial
        /// value is set, so setting it may fire the handler. At that moment this group is not yet
        /// in panelInkBox, so the handler's Count &gt; 1 guard skips the write.
        /// </summary>
        private GroupBox GetInkBoxTargetTempGroup()
        {
            var PanelSubInkBox = new GroupBox();
            var tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.ColumnCount = m_SubInkBoxTargetTemps.Count + 1;
            for (int i = 0; i < tableLayoutPanel.ColumnCount; i++)
            {
                if (i == 0)
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
                }
                else
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
                }
            }
            tableLayoutPanel.Dock = DockStyle.Fill;

            //签
            var label1 = new Label();
            label1.Text = ResString.GetResString("Temperature");
            tableLayoutPanel.Controls.Add(label1, 0, 1);

            //head id
            var TemperNames = m_Box.TemperNames;
            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                var label2 = new Label();
                label2.Text = TemperNames[i];
                tableLayoutPanel.Controls.Add(label2, i + 1, 0);
            }

            for (int i = 0; i < m_Box.ColorNum; i++)
            {
                var numeric = new NumericUpDown();
                numeric.Width = 60;
                numeric.DecimalPlaces = 1;
                numeric.ValueChanged += Number_ValueChanged;
                // The board keeps the target times the box's factor in a byte.
                numeric.Maximum = Math.Min(numeric.Maximum, (decimal)m_Box.MaxTargetTemper);
                UIPreference.SetValueAndClampWithMinMax(numeric, m_SubInkBoxTargetTemps[i]);
                tableLayoutPanel.Controls.Add(numeric, i + 1, 1);
            }
            PanelSubInkBox.Text = ResString.GetResString("TargetSubInk");
            PanelSubInkBox.Controls.Add(tableLayoutPanel);
            PanelSubInkBox.Width = 740;
            PanelSubInkBox.Height = 100;
            return PanelSubInkBox;
        }

        /// <summary>
        /// Finds the target table as the first child of panelInkBox's second control and maps the
        /// sender's column to a list index. Column 1 maps to index 0, because column 0 holds the
        /// row label.
        /// </summary>
        void Number_ValueChanged(object sender, EventArgs e)
        {
            if (panelInkBox.Controls.Count > 1)
            {

                var tableLayoutPanel = (TableLayoutPanel)panelInkBox.Controls[1].Controls[0];
                var cell = tableLayoutPanel.GetPositionFromControl((Control)sender);
                m_SubInkBoxTargetTemps[cell.Column - 1] = (float)((NumericUpDown)sender).Value;
            }
        }



        /// <summary>
        /// Treats each panel in PanelTemperature as one row. Its controls are walked from last to
        /// first: BuileLayerPanel adds heads from the last name down, so walking backwards gives
        /// the first head's "SetTemperature" control first, and colorIdx 0 matches head 0.
        /// </summary>
        public void SaveTemperatureInfo()
        {
            int heatNumPerRow = 16;

            byte[] setValueArray = new byte[heatNumPerRow];//每一行16个设置温度
            Int16[] setValueArray1 = new Int16[heatNumPerRow];//Inkjet.STemperatureInfo_New 用
            // The A-layout targets restart as 64 zeros, and idx runs continuously across all rows.
            _TemperatureData_ALayout.fTemperatureSet = new float[64];
            int colorIdx = 0;//温控套每一行 0-16

            int idx = 0;//温控套数
            try
            {
                for (int m = 0; m < PanelTemperature.Controls.Count; m++)
                {
                    colorIdx = 0;
                    if (!IsALayout)
                    {
                        if (IsNewTempStruct)
                        {
                            // A fresh row buffer each time leaves unfilled slots of a short row at
                            // zero. All 16 slots are then copied into the struct at m × 16.
                            setValueArray1 = new Int16[heatNumPerRow];
                        }
                        else
                        {
                            setValueArray = new byte[heatNumPerRow];
                        }
                    }
                    Panel pane = (Panel)PanelTemperature.Controls[m];
                    for (int n = pane.Controls.Count - 1; n >= 0; n--)
                    {
                        if (pane.Controls[n].Tag == "SetTemperature")
                        {
                            NumericUpDown num = (NumericUpDown)pane.Controls[n];
                            if (IsALayout)
                            {
                                _TemperatureData_ALayout.fTemperatureSet[idx++] = (float)num.Value;
                            }
                            else
                            {
                                if (IsNewTempStruct)
                                {
                                    // Converted back to hundredths: 40.5 becomes 4050.
                                    setValueArray1[colorIdx] = (Int16)(num.Value * 100);
                                }
                                else
                                {
                                    // The explicit decimal-to-byte cast truncates. The old format
                                    // is shown with 0 decimals, so values are already whole.
                                    setValueArray[colorIdx] = (byte)(num.Value);
                                }
                            }
                            colorIdx++;
                        }
                    }
                    if (!IsALayout)
                    {
                        if (IsNewTempStruct)
                        {
                            Array.Copy(setValueArray1, 0, _TemperatureData_New.fTemperatureSet, m * heatNumPerRow, heatNumPerRow);
                        }
                        else
                        {
                            Array.Copy(setValueArray, 0, _TemperatureData.fTemperatureSet, m * heatNumPerRow, heatNumPerRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On any exception nothing is written to the board.
                MessageBox.Show("BuildTemperaturePage fialed!" + e.Message);
                return;
            }

            // Writes with the method that matches the format used when loading.
            if (IsALayout)
            {
                SetTemperatureData_ALayout(_TemperatureData_ALayout, HeadNum, IsNewTempStruct);
            }
            else
            {
                if (IsNewTempStruct)
                {
                    SetTemperatureData_New(_TemperatureData_New);
                }
                else
                {
                    SetTemperatureData(_TemperatureData);
                }
            }
        }



        /// <summary>
        /// Builds a fixed 740×100 panel with one column per name. Columns are placed from the last
        /// name to the first, starting at x = 10 and stepping 80 pixels. Each column has a label at
        /// y = 5, a read-only current value at y = 30 and, when IsSet is true, a target at y = 60.
        /// DP sets the decimal places of both numeric boxes.
        /// </summary>
        private Panel BuileLayerPanel(string[] NameArray, float[] CurValueArray, float[] SetValueArray, int DP, bool IsSet)
        {
            Panel panel = new Panel();
            int y = 5;
            int x = 10;
            int XInterval = 60;
            int YInterval = 25;
            int NumWidth = 60;
            int NumInterval = 20;
            int NumYInterval = 5;
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Height = 100;
            panel.Width = 740;
            decimal curNum = 0;
            decimal setNum = 0;
            for (int i = NameArray.Length - 1; i >= 0; i--)
            {
                string name = NameArray[i];
                y = 5;
                Label label = new Label();
                label.Width = XInterval;
                label.Text = name;
                label.Location = new System.Drawing.Point(x, y);
                panel.Controls.Add(label);
                y += YInterval;
                NumericUpDown num = new NumericUpDown();
                num.Enabled = false;
                num.DecimalPlaces = DP;
                num.Width = NumWidth;
                // Values are clamped to the control's range before assignment, because
                // NumericUpDown throws on a Value outside Minimum–Maximum. The read-only box keeps
                // the default range of 0 to 100.
                curNum = Convert.ToDecimal(CurValueArray[i]);
                if (curNum > num.Maximum)
                {
                    curNum = num.Maximum;
                }
                else if (curNum < num.Minimum)
                {
                    curNum = num.Minimum;
                }
                num.Value = curNum;
                num.Location = new System.Drawing.Point(x, y);
                panel.Controls.Add(num);
                if (IsSet)
                {
                    y += YInterval + NumYInterval;
                    NumericUpDown numSet = new NumericUpDown();

                    // These two board types cap the target at 50 °C and all others at 55, or at 51
                    // where the A layout stores fifths of a degree in a byte (255 / 5). The
                    // minimum is 0.
                    if ( (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_EMB_I3200) || (HeadType == SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_S_I3200) )
                    {
                        numSet.Maximum = 50;
                    }
                    else
                    {
                        numSet.Maximum = (IsALayout && !IsNewTempStruct && SolteBex.CoreInterface.IsNewTemperatureInterface() != 1) ? 51 : 55;
                    }

                    numSet.Minimum = 0;
                    numSet.DecimalPlaces = DP;
                    // Clamped to 0 up to the chosen maximum; for example, 60 becomes 55 on the
                    // non-capped boards.
                    setNum = Convert.ToDecimal(SetValueArray[i]);
                    if (setNum > numSet.Maximum)
                    {
                        setNum = numSet.Maximum;
                    }
                    else if (setNum < numSet.Minimum)
                    {
                        setNum = numSet.Minimum;
                    }
                    // SaveTemperatureInfo uses this tag to find the target fields.
                    numSet.Tag = "SetTemperature";
                    numSet.Width = NumWidth;
                    numSet.Value = setNum;
                    numSet.Location = new System.Drawing.Point(x, y);
                    panel.Controls.Add(numSet);
                }

                x = x + XInterval + NumInterval;
            }
            return panel;
        }

        /// <summary>
        /// Head temperatures are saved only when a head board is present. The ink-box targets are
        /// handed back to m_Box whenever it exists.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (HeadType != SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_NONE)
            {
                SaveTemperatureInfo();
            }
            if (m_Box != null)
            {
                m_Box.TargetTemper = m_SubInkBoxTargetTemps;
            }
        }

        /// <summary>
        /// Re-reads from the board and rebuilds both tabs. LoadInkBox does nothing when m_Box is
        /// null.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (HeadType != SolteBex.HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_NONE)
            {
               LoadTemperatureInfo();
            }
            LoadInkBox();
        }
    }
}
