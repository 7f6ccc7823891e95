/*
 * Shows and edits two byte values, an up and a down value, for each nozzle group, and exchanges
 * them with the board through EP0 commands. OnPrinterSettingChange fills the group list and reads
 * CloseNozzleList from the board. Selecting a group copies its packed entry into numUp and
 * numDown, and edits pack the boxes back into that entry. OnGetPrinterSetting writes the list to
 * the board and to validnum. The print button sends one fixed calibration-pattern request.
 */
using System;
using System.Windows.Forms;

namespace SolteBex.Setting
{
    public partial class CloseGroupNozzle : UserControl
    {
        public CloseGroupNozzle()
        {
            InitializeComponent();
        }

        private int groupNum = 1;
        private int curGorupIdx = -1;
        /// <summary>
        /// Each entry packs the up value in byte 0 and the down value in byte 2 of a BitConverter
        /// int. For example, up 5 and down 3 give bytes {5,0,3,0}, which is 196613 on a
        /// little-endian machine.
        /// </summary>
        private int[] CloseNozzleList = new int[4];

        private void CloseGroupNozzle_Load(object sender, EventArgs e)
        {
        }

        public void OnPrinterSettingChange(SPrinterSetting ss)
        {
            SFWFactoryData ffd = new SFWFactoryData();
            // When the read returns zero or less, groupNum keeps its previous value, which starts
            // at 1.
            if (CoreInterface.GetFWFactoryData(ref ffd) > 0)
            {
                groupNum = ffd.m_nGroupNum;
            }
            listGroup.Items.Clear();
            for (int i = 0; i < groupNum; i++)
            {
                listGroup.Items.Add("Group" + (i + 1));
            }

            byte[] setData = new byte[8];
            uint len = (uint)setData.Length;
            ushort value = 0;

            // The 8-byte reply holds two bytes per entry: the even byte goes to byte 0 and the odd
            // byte to byte 2. On a zero return the list keeps its earlier values.
            if (CoreInterface.GetEpsonEP0Cmd(127, setData, ref len, 68, value) != 0)
            {
                for (int i = 0; i < CloseNozzleList.Length; i++)
                {
                    byte[] by = new byte[4];
                    by[0] = setData[i * 2];
                    by[2] = setData[i * 2 + 1];
                    CloseNozzleList[i] = BitConverter.ToInt32(by, 0);
                }
            }

            if (listGroup.Items.Count > 0)
            {
                // Setting SelectedIndex raises listGroup_SelectedIndexChanged, which loads the
                // first group's values into the boxes.
                listGroup.SelectedIndex = 0;
                curGorupIdx = 0;
            }
        }

        public void OnGetPrinterSetting(ref SPrinterSetting ss)
        {
            int[] nums = new int[4];
            byte[] setData = new byte[8];
            uint len = (uint)setData.Length;
            ushort value = 0;

            // nums takes the same two bytes swapped, so up 5 and down 3 give 3 + 5×65536 = 327683.
            for (int i = 0; i < CloseNozzleList.Length; i++)
            {
                byte[] by = BitConverter.GetBytes(CloseNozzleList[i]);
                setData[i * 2] = by[0];
                setData[i * 2 + 1] = by[2];
                byte[] by1 = new byte[4];
                by1[0] = by[2];
                by1[2] = by[0];
                nums[i] = BitConverter.ToInt32(by1, 0);
            }
            ss.sBaseSetting.validnum = nums;

            if (CoreInterface.SetEpsonEP0Cmd(127, setData, ref len, 79, value) == 0)
            {
                MessageBox.Show("关闭组喷嘴信息写主板失败,value=79");
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ResString.GetResString("WhetherClearData"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // This clears every group, not only the selected one. Zeroing the boxes then
                // stores zero again into the current entry through numData_ValueChanged.
                CloseNozzleList = new int[4];
                numUp.Value = new decimal(0);
                numDown.Value = new decimal(0);
            }
        }

        /// <summary>
        /// While set, numData_ValueChanged ignores box changes. Without it, setting numUp first
        /// would store the new group's up value paired with the old group's down value.
        /// </summary>
        bool isSelect = false;

        private void listGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listGroup.SelectedIndex >= 0)
                {
                    isSelect = true;
                    curGorupIdx = listGroup.SelectedIndex;
                    Int32 curVal = CloseNozzleList[listGroup.SelectedIndex];
                    byte[] byts = BitConverter.GetBytes(curVal);
                    if (byts != null)
                    {
                        if (byts.Length > 0) numUp.Value = byts[0];
                        if (byts.Length > 2) numDown.Value = byts[2];
                    }
                    isSelect = false;
                }
            }
            catch (Exception ex)
            { }
        }
        private void numData_ValueChanged(object sender, EventArgs e)
        {
            if (curGorupIdx >= 0 && !isSelect)
            {
                byte[] bys = new byte[4];
                bys[0] = (byte)numUp.Value;
                bys[2] = (byte)numDown.Value;
                CloseNozzleList[curGorupIdx] = BitConverter.ToInt32(bys, 0);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Bytes 4–5 hold nozzleCol as a short in platform byte order.
            byte[] setData = new byte[9];
            setData[0] = 20;//patternType
            setData[1] = 0x01;//shiftDist
            setData[2] = 2;//num
            setData[3] = 2;//nozzleRow
            short nozzleCol = 0;
            byte[] bys = BitConverter.GetBytes(nozzleCol);
            Buffer.BlockCopy(bys, 0, setData, 4, 2);
            setData[6] = 0;//bidirection
            setData[7] = 1;//colorSample
            setData[8] = 0;//bCheck
            uint len = (uint)setData.Length;
            if (CoreInterface.SetEpsonEP0Cmd(127, setData, ref len, 3, 0) == 0)
            {
                MessageBox.Show("Unsupported command,cmd=3 Cali_Pattern_Type=20");
            }
        }
    }
}
