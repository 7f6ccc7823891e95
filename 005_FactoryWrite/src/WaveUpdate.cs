/*
 * A form that drives a hidden UserControl8 to pre-read data and then import, generate and send a
 * CSV wave file, and that reads and writes one firmware factory byte chosen from listFF. The host
 * passes in printer status and kernel messages. ProceedKernelMessage checks the control's IsReady
 * and IsUpdateFinish flags after each message to enable the update button and report completion.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using SolteBex;


namespace FactoryWrite
{
    public partial class WaveUpdate : Form
    {
        /// <summary>
        /// Latches the first time the control reports ready, so the completion line and button
        /// enable happen once.
        /// </summary>
        bool isReady = false;
        /// <summary>
        /// Set when an update starts and cleared when its finish is seen, so completion is
        /// announced once per update.
        /// </summary>
        bool beginUpdate = false;
        /// <summary>
        /// Filled in Load and written back whole by btnFFset_Click, so its other fields keep the
        /// values read at load.
        /// </summary>
        SFWFactoryData fwData = new SFWFactoryData();
        public WaveUpdate()
        {
            InitializeComponent();
            this.userControl81.Visible = false;

            this.listWave.Items.Clear();
            this.listWave.Items.Add("VSD4_1");
            this.listWave.Items.Add("VSD4_2");
            this.listWave.Items.Add("VSD4_3");
            this.listWave.SelectedIndex = 0;

            this.listFF.Items.Clear();
            this.listFF.Items.Add("Default");
            // Adds 79 entries after "Default", so index i (i ≥ 1) holds 500 × (i + 1); for
            // example, index 3 holds 2000.
            for (int i = 1000; i <= 40000; i += 500)
            {
                this.listFF.Items.Add(i);
            }

            this.userControl81.Init();
            this.listBox1.Items.Add("预读数据 >>>");
            this.btnUpdate.Enabled = false;
        }

        public void OnPrinterStatusChanged(JetStatusEnum status)
        {
            // Update is re-enabled only once the control has finished pre-reading; btnFFset does
            // not depend on it.
            if (status == JetStatusEnum.Ready)
            {
                if (userControl81.IsReady)
                {
                    this.btnUpdate.Enabled = true;
                }
                this.btnFFset.Enabled = true;
            }
            else
            {
                this.btnUpdate.Enabled = false;
                this.btnFFset.Enabled = false;
            }
        }

        public void ProceedKernelMessage(IntPtr wParam, IntPtr lParam)
        {
            // The message goes to the control first so the flags checked below reflect it.
            userControl81.ProceedKernelMessage(wParam, lParam);
            if (userControl81.IsReady && !isReady)
            {
                isReady = true;
                this.listBox1.Items.Add("预读数据完成");
                this.btnUpdate.Enabled = true;
            }

            if (userControl81.IsUpdateFinish && beginUpdate)
            {
                beginUpdate = false;
                MessageBox.Show("波形更新完成");
                this.listBox1.Items.Add("波形更新完成");
                this.btnUpdate.Enabled = true;
            }
        }
        /// <summary>
        /// On cancel it returns false and leaves strPath unchanged.
        /// </summary>
        public bool OpenWaveNMCsvFile(ref string strPath)
        {
            bool bFlag = false;
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Title = "选择需要打开的Wave文件";
            openFileDlg.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            if (DialogResult.OK == openFileDlg.ShowDialog())
            {
                strPath = openFileDlg.FileName;
                bFlag = true;
            }
            return bFlag;
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string filePath = "";
            if (!OpenWaveNMCsvFile(ref filePath))
            {
                return;
            }
            this.listBox1.Items.Add("开始更新波形 >>>");
            this.userControl81.WaveFileName = filePath;
            this.userControl81.m_Button_Import_Click(null, null);
            // Index 3 of the control's combo is forced, and the wave choice is copied across
            // before RefreshAllUI and generation.
            this.userControl81.m_ComboBox_VSD.SelectedIndex = 3;
            this.userControl81.m_WaveSelectIndex = listWave.SelectedIndex;
            this.userControl81.RefreshAllUI();

            this.userControl81.m_Button_Generate_Click(null, null);
            beginUpdate = true;
            // The finish flag is cleared before the update starts, so ProceedKernelMessage only
            // reports this update's completion.
            userControl81.IsUpdateFinish = false;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Refresh();
            this.userControl81.m_Button_Update_Click(null, null);
        }

        private void WaveUpdate_Load(object sender, EventArgs e)
        {
            // A positive return means success; on failure listFF keeps no selection.
            bool ret = CoreInterface.GetFWFactoryData(ref fwData) > 0;
            if (ret)
            {
                int ff = fwData.m_nReserve1;
                // The byte counts steps of 500; for example, 4 becomes 2000 and selects index 3. A
                // value with no matching entry, such as 1 (500), leaves nothing selected.
                ff *= 500;
                if (ff == 0)
                {
                    this.listFF.SelectedIndex = 0;
                    return;
                }
                for (int i = 0; i < this.listFF.Items.Count; i++)
                {
                    if (ff.ToString() == this.listFF.Items[i].ToString())
                    {
                        this.listFF.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        private void btnFFset_Click(object sender, EventArgs e)
        {
            if (listFF.SelectedIndex < 0)
            {
                return;
            }
            if (listFF.SelectedIndex == 0)
            {
                fwData.m_nReserve1 = 0;
            }
            else
            {
                // The inverse of Load: 2000 / 500 = 4, and the maximum of 40000 gives 80, which
                // fits in a byte.
                fwData.m_nReserve1 = (byte) (Convert.ToInt32(listFF.Text.Trim()) / 500);
            }
            string uiName;
            // A nonzero return is treated as a successful write.
            if (CoreInterface.SetFWFactoryData(ref fwData) != 0)
            {
                uiName = SolteBex.ResString.GetEnumDisplayName(typeof(UISuccess), UISuccess.OperationSecceed);
                MessageBox.Show(uiName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                uiName = SolteBex.ResString.GetEnumDisplayName(typeof(UIError), UIError.WriteKernelError);
                MessageBox.Show(uiName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
