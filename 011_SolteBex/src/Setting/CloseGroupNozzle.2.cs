/*
 * Edits two byte-sized values per group, shown as up and down, and exchanges them with the board
 * through EP0 commands. OnPrinterSettingChange rebuilds the group list, reads the packed values
 * into CloseNozzleList, then selects the first group so the spinners load. Spinner edits write
 * back into the selected entry, and OnGetPrinterSetting packs the array into both the setting
 * structure and the board. Each int keeps up in byte 0 and down in byte 2, so up 3 with down 5 is
 * stored as 3 + 5*65536 = 327683.
 */
using SolteBex;
using System;
using System.Text;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    public partial class CloseGroupNozzle : UserControl
    {
        public CloseGroupNozzle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 组数
        /// </summary>
        int groupNum = 1;
        /// <summary>
        /// 当前选择的组号
        /// </summary>
        int curGorupIdx =-1;
        /// <summary>
        /// 保存关闭的喷嘴
        /// </summary>
        int[] CloseNozzleList = new int[4];
       /// <summary>
       /// 是否是点击列表
       /// </summary>
        bool isSelect = false;
        private void CloseGroupNozzle_Load(object sender, EventArgs e)
        {
            
        }


        public void OnPrinterSettingChange(SPrinterSetting ss)
        {
            SFWFactoryData fwData = new SFWFactoryData();
            // A positive return counts as success and the sign of the group count is dropped;
            // otherwise groupNum keeps its previous value, 1 on the first call.
            bool bRet = CoreInterface.GetFWFactoryData(ref fwData) > 0;
            if (bRet)
            {
                groupNum = Math.Abs(fwData.m_nGroupNum);
            }
            // Clearing the items also resets the selection to -1.
            listGroup.Items.Clear();
            for (int i = 0; i < groupNum; i++)
            {
                listGroup.Items.Add("Group" + (i + 1).ToString());
            }

            byte[] data = new byte[8];
            uint len = (uint)data.Length;
            ushort value = 0;
            // The reply carries two bytes per entry, up then down; a zero return leaves
            // CloseNozzleList as it was.
            int nRet = CoreInterface.GetEpsonEP0Cmd(127, data, ref len, 68, value);
            if (nRet != 0)
            {
                for (int i = 0; i < this.CloseNozzleList.Length; i++)
                {
                    byte[] x = new byte[4];
                    // Unpacks into the in-memory layout, with bytes 1 and 3 left zero.
                    x[0] = data[i * 2];
                    x[2] = data[i * 2 + 1];
                    CloseNozzleList[i] = BitConverter.ToInt32(x, 0);
                }
            }
            if (listGroup.Items.Count > 0)
            {
                // Moving the selection from -1 to 0 raises SelectedIndexChanged, which loads the
                // first group into the spinners.
                listGroup.SelectedIndex = 0;
                this.curGorupIdx = 0;
            }
        }

        public void OnGetPrinterSetting(ref SPrinterSetting ss)
        {
            // Only the first CloseNozzleList.Length of the 64 slots are filled; the rest stay
            // zero.
            int[] numbers = new int[CloseNozzleList.Length * 16];
            byte[] data = new byte[8];
            uint len = (uint)data.Length;
            ushort value = 0;
            for (int i = 0; i < CloseNozzleList.Length; i++)
            {
                // The board gets two bytes per entry, up then down, while validnum gets the halves
                // swapped: up 3 with down 5 becomes 5 + 3*65536 = 196613.
                byte[] x  = BitConverter.GetBytes(CloseNozzleList[i]);
                data[i * 2] = x[0];
                data[i * 2 + 1] = x[2];
                byte[] y =new byte[4];
                y[0] = x[2];
                y[2] = x[0];
                numbers[i] = BitConverter.ToInt32(y, 0);
            }
            //更新配置值
            ss.sBaseSetting.validnum = numbers;
            // Unlike the read, a zero return here is reported as a failed write.
            int nRet = CoreInterface.SetEpsonEP0Cmd(127, data, ref len, 79, value);
            if (nRet == 0)
            {
                MessageBox.Show("关闭组喷嘴信息写主板失败,value=79");
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // No is the default button, so only an explicit Yes clears every group.
            if (System.Windows.Forms.MessageBox.Show(ResString.GetResString("WhetherClearData"), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                CloseNozzleList = new int[CloseNozzleList.Length];
                // Zeroing the spinners raises numData_ValueChanged, which rewrites the selected
                // entry from them; after both are set it ends at zero.
                this.numUp.Value = 0;
                this.numDown.Value = 0;
            }
        }

        private void listGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listGroup.SelectedIndex >=0)
                {
                    // While isSelect is true, numData_ValueChanged skips writing half-loaded
                    // spinner values back into the entry.
                    this.isSelect = true;
                    curGorupIdx = listGroup.SelectedIndex;
                    // If the index is past the end of the array, the exception is swallowed and
                    // the spinners keep their values.
                    int data = CloseNozzleList[listGroup.SelectedIndex];
                    byte[] x = BitConverter.GetBytes(data);
                    if (x != null)
                    {
                        if (x.Length > 0)
                        {
                            numUp.Value = x[0];
                        }
                        if (x.Length > 2)
                        {
                            numDown.Value = x[2];
                        }
                    }
                    this.isSelect = false;
                }
            }
            catch
            {
            }
        }

        private void numData_ValueChanged(object sender, EventArgs e)
        {
            // Edits are stored only after a group is selected and not while the list handler is
            // loading it.
            if (curGorupIdx >= 0 && this.isSelect   == false)
            {
                byte[] x = new byte[4];
                // The spinner values are cast to byte and packed into bytes 0 and 2, the layout
                // the list handler unpacks.
                x[0] = (byte)numUp.Value;
                x[2] = (byte)numDown.Value;
                CloseNozzleList[curGorupIdx] = BitConverter.ToInt32(x, 0);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Builds a fixed 9-byte payload for command 3; bytes 4 and 5 hold MaxBufNo (0) in
            // machine byte order.
            byte[] Data = new byte[9];
            Data[0] = 20;
            Data[1] = 1;
            Data[2] = 2;
            Data[3] = 2;
            short MaxBufNo = 0;
            byte[] iBuffer = BitConverter.GetBytes(MaxBufNo);
            Buffer.BlockCopy(iBuffer, 0, Data, 4, 2);
            Data[6] = 0;
            Data[7] = 1;
            Data[8] = 0;
            uint len = (uint)Data.Length;
            int nRet = CoreInterface.SetEpsonEP0Cmd(127, Data, ref len, 3, 0);
            if (nRet == 0)
            {
                MessageBox.Show("Unsupported command,cmd=3 Cali_Pattern_Type=20");
            }
        }
    }
}
