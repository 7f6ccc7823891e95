/*
 * Builds a grid of check boxes, one row per print head and one column per nozzle-line position,
 * from the printer's head and line layout. It also keeps the ticked lines in a text file.
 * OnPrinterPropertyChange builds the grid and stores each line's data channel in its box's Tag.
 * OnPrinterSettingChange reloads the file into the shared static list and ticks boxes whose Tag
 * matches an entry. OnGetPrinterSetting turns the ticked boxes into entries and calls SaveFile,
 * which rewrites the file and sends each entry to CoreInterface. The grid must be built first, or
 * the reload has no boxes to tick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Xsl;
using System.Drawing;

namespace SolteBex.Setting
{
    public class CustomCloseNozzle2 : FENRORAUserControl
    {
        public float fPulsePerInchX;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The file sits in the application's start folder, with one "lineindex,nozzle" pair per
        /// line.
        /// </summary>
        private string filePathManual = Path.Combine(Application.StartupPath, "CustomCloseNozzle_Manual.txt");
        private SPrinterSetting ss_cur = new SPrinterSetting();

        private int headNum;
        /// <summary>
        /// Fixed number of columns per head row. A head with more lines shows only its first 8
        /// sorted channels. A head with fewer lines gets spare boxes whose Tag stays null.
        /// </summary>
        private int lineNumPerHead = 8;

        private List<string> colorNameList = new List<string>();
        /// <summary>
        /// lineIdxList[n] holds the sorted data channels of head n+1.
        /// </summary>
        private List<List<int>> lineIdxList = new List<List<int>>();
        /// <summary>
        /// cbxList[n] holds head n's column boxes in column order. Each row's "All" box carries n
        /// in its Tag to index this list.
        /// </summary>
        private List<List<CheckBox>> cbxList = new List<List<CheckBox>>();
        private List<int> headIdxList = new List<int>();
        private List<NozzleLineData> NozzleList = new List<NozzleLineData>();
        /// <summary>
        /// Every runtime label and check box is kept here so the next rebuild can dispose of it.
        /// </summary>
        private List<Control> addedControls = new List<Control>();

        public CustomCloseNozzle2()
        {
            InitializeComponent();
        }

        public void OnPrinterPropertyChange(SPrinterProperty sp)
        {
            int rowNum = CoreInterface.GetRowNum();
            // The counts are summed across every row, so the lists are cleared first to drop
            // entries from any earlier call. The labels and check boxes added by an earlier call
            // are disposed before new ones are added.
            foreach (Control c in addedControls)
            {
                c.Dispose();
            }
            addedControls.Clear();
            headNum = 0;

            int lineNum = 0;
            NozzleList.Clear();
            headIdxList.Clear();
            lineIdxList.Clear();
            cbxList.Clear();
            for (int n = 0; n < rowNum; n++)
            {
                // Totals span all rows. For example, two rows of 4 heads and 32 lines each give
                // headNum 8 and lineNum 64.
                headNum += CoreInterface.GetHeadNumPerRow(n);
                lineNum += CoreInterface.GetLineNumPerRow(n);
            }

            // Line IDs passed to the core start at 1.
            for (int i = 1; i <= lineNum; i++)
            {
                NozzleLineData nld = new NozzleLineData();
                CoreInterface.GetlineIDtoNozzleline(i, ref nld);
                NozzleList.Add(nld);
            }

            for (int i = 0; i < headNum; i++)
            {
                // HeadID starts at 1, so loop index i matches HeadID i+1. A head with no lines
                // gets an empty channel list.
                List<NozzleLineData> l = NozzleList.FindAll(o => o.HeadID == i + 1);
                List<int> channel = new List<int>();
                for (int j = 0; j < l.Count; j++)
                {
                    channel.Add(l[j].DataChannel);
                }
                // Sorting fixes the column order. Channels 7, 5, 6 appear as CH1=5, CH2=6, CH3=7,
                // so the header labels are positions, not channel numbers.
                channel.Sort();
                lineIdxList.Add(channel);
            }

            //初始化通道
            int dx = 60;
            int dy = 35;

            //通道
            int start_y = 20;
            int start_x = 10;
            int x = start_x + 10;
            // Header labels land at x = 80, 140, … 500, and the "All" label lands at 620.
            for (int n = 0; n < lineNumPerHead; n++)
            {
                x = x + dx;

                Label L = new Label();
                L.Text = "CH" + (n + 1).ToString();
                L.Font = new Font(L.Font.Name, 10, FontStyle.Bold);
                L.AutoSize = true;
                L.Location = new Point(x, start_y);
                this.Controls.Add(L);
                addedControls.Add(L);
            }
            x = x + dx + dx;
            Label label = new Label();
            label.Text = ResString.GetResString("All");
            label.Font = new Font(label.Font.Name, 10, FontStyle.Bold);
            label.AutoSize = true;
            label.Location = new Point(x, start_y);
            this.Controls.Add(label);
            addedControls.Add(label);

            for (int n = 0; n < headNum; n++)
            {
                start_y = start_y + dy;
                // Row labels sit at x = 10. The boxes then start at 90 and step by 60 to 510, with
                // the "All" box at 630, which puts each box 10 pixels right of its header.
                x = start_x;

                Label L = new Label();
                L.Text = ResString.GetResString("Head") + (n + 1).ToString();
                L.Font = new Font(L.Font.Name, 10, FontStyle.Bold);
                L.AutoSize = true;
                L.Location = new Point(x, start_y);
                this.Controls.Add(L);
                addedControls.Add(L);


                List<CheckBox> cbx_t = new List<CheckBox>();
                x = x + 20;
                for (int m = 0; m < lineNumPerHead; m++)
                {
                    x = x + dx;

                    CheckBox cbx = new CheckBox();
                    cbx.Text = "";
                    cbx.Checked = false;
                    cbx.AutoSize = true;
                    // A box past the head's channel count keeps a null Tag, and both the load and
                    // save paths skip it.
                    if (m < lineIdxList[n].Count)
                    {
                        cbx.Tag = lineIdxList[n][m];
                    }
                    cbx.Location = new Point(x, start_y);
                    this.Controls.Add(cbx);
                    addedControls.Add(cbx);
                    cbx_t.Add(cbx);
                }
                cbxList.Add(cbx_t);

                x = x + dx + dx;
                CheckBox cbxAll = new CheckBox();
                cbxAll.Text = "";
                cbxAll.Checked = false;
                cbxAll.AutoSize = true;
                cbxAll.Tag = n;
                // Only the row's "All" box gets a handler. Clearing it also clears every box in
                // that row.
                cbxAll.CheckedChanged += cbxAll_CheckedChanged;
                cbxAll.Location = new Point(x, start_y);
                this.Controls.Add(cbxAll);
                addedControls.Add(cbxAll);
            }
        }

        private void cbxAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBox cbxAll = (CheckBox)sender;
                int idx = (int)cbxAll.Tag;
                // Guards against a Tag that points past the rows built by the last rebuild.
                if (idx < cbxList.Count)
                {
                    foreach (CheckBox cbx in cbxList[idx])
                    {
                        cbx.Checked = cbxAll.Checked;
                    }
                }
            }
            catch
            {

            }
        }

        public void OnPrinterSettingChange(SPrinterSetting ss)
        {
            // The shared list is replaced from disk before any boxes are ticked.
            LoadFile();
            for (int n = 0; n < listCloseNozzle_manual.Count; n++)
            {
                // Only entries whose nozzle is -1 are applied to the grid.
                if (listCloseNozzle_manual[n].nozzle == -1)
                {
                    // The search stops at the first box, in head then column order, whose Tag
                    // equals the entry's lineindex. Boxes are only set here, never cleared.
                    for (int i = 0; i < cbxList.Count; i++)
                    {
                        bool flag = false;
                        foreach (CheckBox item in cbxList[i])
                        {
                            if (item.Tag != null && (int)item.Tag == listCloseNozzle_manual[n].lineindex)
                            {
                                item.Checked = true;
                                flag = true;
                                break;
                            }
                        }
                        if (flag)
                        {
                            break;
                        }
                    }
                }
            }
        }

        public void OnGetPrinterSetting()
        {
            // The list is rebuilt from scratch, and every entry gets nozzle -1 to mark the whole
            // line.
            listCloseNozzle_manual.Clear();
            for (int n = 0; n < cbxList.Count; n++)
            {
                foreach (var item in cbxList[n])
                {
                    if (item.Checked && item.Tag != null)
                    {
                        BrokenNozzleData dynamicdata = new BrokenNozzleData();
                        dynamicdata.lineindex = (int)item.Tag;
                        dynamicdata.nozzle = -1;
                        listCloseNozzle_manual.Add(dynamicdata);
                    }
                }
            }
            // Writes the new list to the file and passes each entry to the core.
            SaveFile();
        }

        private void LoadFile()
        {
            listCloseNozzle_manual.Clear();
            if (File.Exists(filePathManual))
            {
                // Encoding.Default reads the file with the system's ANSI code page.
                StreamReader sr = new StreamReader(filePathManual, System.Text.Encoding.Default);
                string line = "";
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine().Trim();
                    if (line != "")
                    {
                        string[] words = line.Split(new[] { ',' });
                        // Lines without exactly two comma-separated fields are ignored.
                        // Convert.ToInt32 throws on non-numeric text.
                        if (words.Length == 2)
                        {
                            BrokenNozzleData dynamicdata = new BrokenNozzleData();
                            dynamicdata.lineindex = Convert.ToInt32(words[0].Trim());
                            dynamicdata.nozzle = Convert.ToInt32(words[1].Trim());
                            // A pair that repeats an earlier line in the file is added only once.
                            if (!listCloseNozzle_manual.Any(e => e.lineindex == dynamicdata.lineindex && e.nozzle == dynamicdata.nozzle))
                            {
                                listCloseNozzle_manual.Add(dynamicdata);
                            }
                        }
                    }
                }
                sr.Close();
            }
        }

        public void SaveFile()
        {
            // Called before the entries are added one by one below.
            CoreInterface.ClearList(-1);
            //保存手动关喷
            FileStream fsManual = new FileStream(filePathManual, FileMode.Create);
            StreamWriter swManual = new StreamWriter(fsManual);
            for (int n = 0; n < listCloseNozzle_manual.Count; n++)
            {
                // Entries loaded with any other nozzle value are neither written nor sent, so they
                // drop out of the file on save.
                if (listCloseNozzle_manual[n].nozzle == -1)
                {
                    swManual.WriteLine(listCloseNozzle_manual[n].lineindex + "," + listCloseNozzle_manual[n].nozzle);
                    CoreInterface.AddListData(listCloseNozzle_manual[n]);
                }
            }
            swManual.Flush();
            swManual.Close();
            fsManual.Close();
        }

        private void CustomCloseNozzle2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Static, so every instance of this control reads and writes the same list.
        /// </summary>
        private static List<BrokenNozzleData> listCloseNozzle_manual = new List<BrokenNozzleData>();

        private void btnClear_Click(object sender, EventArgs e)
        {
            string msg = ResString.GetResString("ColseNozzle_ClearAll_Question");
            MessageBox.Show(msg, ResString.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed here. The runtime labels and check boxes are
            // children in Controls and are disposed with the base control.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCloseNozzle2));
            this.SuspendLayout();
            // 
            // CustomCloseNozzle2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Name = "CustomCloseNozzle2";
            this.Load += new System.EventHandler(this.CustomCloseNozzle2_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
