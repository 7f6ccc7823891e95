using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CyUSB;
using ICSharpCode.SharpZipLib.Zip;
using SolteBex;
using SolteBex.JobListView;
using SolteBex.Main;
using SolteBex.Preview;
using SolteBex.Setting;
using JobConfigModes = SolteBex.JobListView.JobConfigModes;
using Xunit;
using static Tests.Ui;

namespace Tests.SolteBex
{
    /// <summary>
    /// The 007/011 screens, opened from the main window on the board stand-in. Every modal dialog
    /// is answered from a timer on the UI thread: message boxes Yes, file dialogs with the next of
    /// _files,
    /// other dialogs by _answer.
    /// </summary>
    [Collection("SolteBex")]
    public class ScreensTests : IDisposable
    {
        /// <summary>
        /// Every form a test shows is kept here so Dispose can release it, even when an assertion
        /// fails first.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();
        private readonly Queue<string> _files = new Queue<string>();
        /// <summary>
        /// Used for any dialog that is neither a message box nor a file dialog taking a queued
        /// path. Tests replace it before they open their screen.
        /// </summary>
        private Action<Form> _answer = f => f.DialogResult = DialogResult.OK;
        private readonly Dialogs _dialogs;

        public ScreensTests()
        {
            // The order matters. A queued path is only dequeued once a dialog has accepted it as a
            // file name. Other dialogs that open before the file dialog fall through to _answer
            // and leave the path waiting.
            _dialogs = new Dialogs(f =>
            {
                if (IsMessageBox(f))
                    f.DialogResult = DialogResult.Yes;
                else if (_files.Count == 0 || !TypeFileName(f, _files.Peek()))
                    _answer(f);
                else
                    _files.Dequeue();
            });
        }

        public void Dispose()
        {
            // The answering timer is stopped before the forms go, so it never answers a form that
            // is being disposed.
            _dialogs.Dispose();
            foreach (Form f in _forms)
                f.Dispose();
            // Run even when the test never called LoadBoard, so every test in the collection
            // starts without the shipped board.
            PrinterBoard.Load(null);
        }

        /// <summary>
        /// The form is registered before Show, so it is still disposed if Show throws.
        /// </summary>
        private T Shown<T>(T form) where T : Form
        {
            _forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// First throws if either menu text is missing. PerformClick returns only after any modal
        /// dialog it opens has been answered and closed.
        /// </summary>
        internal static void Screen(MainWindow main, string item)
        {
            ToolStripMenuItem top = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Screens");
            top.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == item).PerformClick();
        }

        /// <summary>The main window on the shipped board, each job's files added by Screens > Add job.</summary>
        private MainWindow Main(params string[][] jobs)
        {
            LoadBoard();
            MainWindow main = Shown(new MainWindow());
            foreach (string[] files in jobs)
            {
                // All of a job's files are queued before Add job, and its file dialogs take them
                // in order.
                Array.ForEach(files, _files.Enqueue);
                Screen(main, "Add job");
            }
            return main;
        }

        private static UIJob FirstJob(MainWindow main)
        {
            // This throws unless at least one job has been added.
            return Get<DoubleScrollJob>(main, "m_ScrollJobs").ScrollJobList[0].JobList[0];
        }

        [Fact]
        public void NegativePressureShowsTheBoardsValuesUntilPowerOff()
        {
            // The board's readings; its replies put them after a 2-byte header.
            uint len = 1;
            CoreInterface.SetEpsonEP0Cmd(0x92, new byte[] { 2 }, ref len, 0, 0xF2);
            byte[] values = new byte[40];
            BitConverter.GetBytes((ushort)1234).CopyTo(values, 0);
            // The readings are in hundredths: 1234 shows as 12.34 Kpa and 250 shows as 2.5 Kpa.
            BitConverter.GetBytes((ushort)250).CopyTo(values, 6);
            // len is passed by ref and may be rewritten by the previous call, so it is set again
            // for the 40-byte block.
            len = 40;
            CoreInterface.SetEpsonEP0Cmd(0x92, values, ref len, 0, 0xF1);
            // The main window's panel polls while the board is ready.
            NegativePressureControl np = Get<NegativePressureControl>(Shown(new MainWindow()), "m_NegativePressure");
            Label b1p1 = Get<Label>(np, "label_B1NP1"), b2p2 = Get<Label>(np, "label_B2NP2");
            PumpUntil(() => b1p1.Text.Contains("Kpa") && b2p2.Text.Contains("Kpa"));
            Assert.Equal(" 12.34Kpa ", b1p1.Text);
            Assert.Equal(" 2.5Kpa ", b2p2.Text);
            Assert.True(b2p2.Visible);
            Assert.False(Get<Label>(np, "label_B3NP1").Visible);
            Timer poll = Get<Timer>(np, "timer1");
            // Once the status is PowerOff, polling stops; waiting for the timer to be disabled
            // proves it.
            PrinterBoard.SetStatus(JetStatusEnum.PowerOff);
            PumpUntil(() => !poll.Enabled);
        }

        [Fact]
        public void AddedJobsAreLaidOutOnTheMediaWidthAndAlignMovesThem()
        {
            // The shipped board's media is 63 in wide.
            MainWindow main = Main(JobFiles(1, 0.5f), JobFiles(2, 0.5f));
            PrintingPreviewLayout preview = Get<PrintingPreviewLayout>(main, "m_Preview");
            Panel panel = Get<Panel>(preview, "panel_img");
            // Pixels per inch of the 63-in media. For a 630-px panel, scale is 10, so the 2-in job
            // is 20 px wide and sits 5 px from the top.
            float scale = panel.Width / 63f;
            PictureBox first = (PictureBox)panel.Controls[0], second = (PictureBox)panel.Controls[1];
            Assert.Equal((int)(2 * scale), second.Width);
            Assert.Equal(0, second.Left);
            Assert.Equal((int)(0.5f * scale), second.Top);

            // A Tag of true marks the picture as selected, which is what the align button acts on.
            first.Tag = true;
            Click(preview, "toolStripButton_aligncenter_Click");
            Assert.Equal((panel.Width - first.Width) / 2, first.Left);
            // Centred on the media: (63 - 1) / 2 = 31 in for the 1-in job.
            Assert.Equal(31f, FirstJob(main).Margin);
        }

        [Fact]
        public void HistoryAppendsARowPerPrint()
        {
            string old = Environment.CurrentDirectory;
            // The file's rows are counted, so the history is written into a new empty folder. The
            // folder is restored in finally for the other tests.
            Environment.CurrentDirectory = NewFolder();
            try
            {
                string prt = JobFiles(10, 2)[0];
                UIJob job = new UIJob { FileLocation = prt };
                new History(job).Save();
                job.IsClip = job.IsTile = true;
                // At 720 a inch, 1440 x 720 is 2 in x 1 in. With three copies across, the row
                // holds 3 * 2 = 6 and 1.
                job.Clips.ClipRect = new System.Drawing.Rectangle(0, 0, 1440, 720);
                job.Clips.XCnt = 3;
                new History(job).Save();
                string[] rows = File.ReadAllLines(History.FileName);
                Assert.Equal(3, rows.Length);
                Assert.StartsWith("Start,End,Cost,FileName", rows[0]);
                Assert.EndsWith("," + prt + ",False,10,2", rows[1]);
                Assert.EndsWith("," + prt + ",True,6,1", rows[2]);
            }
            finally
            {
                Environment.CurrentDirectory = old;
            }
        }

        private static NumericUpDown[] InkBoxTargets(Form form)
        {
            return All(Get<FlowLayoutPanel>(form, "panelInkBox").Controls[1]).OfType<NumericUpDown>().ToArray();
        }

        [Fact]
        public void TemperatureTargetsSavedThroughTheFormShowWhenItOpensAgain()
        {
            PrinterBoard.SetBlock("HeadBoardType", BitConverter.GetBytes((int)HEAD_BOARD_TYPE.HEAD_BOARD_TYPE_GT_I3200));
            // The A layout (the board is not an S system): one row of two heaters, temperatures in
            // fifth degrees after the reply header of EP0 0x5C index 5 (current, the board's
            // readings) and 6 (targets).
            PrinterBoard.SetBlock("RowNum", new byte[] { 1 });
            PrinterBoard.SetBlock("HeadNumPerRow", new byte[] { 2 });
            // The readings are in fifths of a degree: 190 is 38 and 195 is 39.
            BoardMemory.Write(0x5C, 0, 5, new byte[] { 190, 195 }, 2);
            // Four colours: four sub ink boxes, their targets at index 9.
            SFWFactoryData old = new SFWFactoryData();
            // The board's factory data is kept so finally can put it back for the other tests.
            CoreInterface.GetFWFactoryData(ref old);
            SFWFactoryData fd = new SFWFactoryData { eColorOrder = new byte[16], m_nReserve = new byte[32], m_nColorNum = 4 };
            CoreInterface.SetFWFactoryData(ref fd);
            decimal[] shown = null, inkBoxes = null;
            _answer = f =>
            {
                // The first opening edits and saves. An empty array then marks that the second
                // opening should only read.
                if (shown == null)
                {
                    NumericUpDown[] targets = All(f).OfType<NumericUpDown>().Where(n => (n.Tag as string) == "SetTemperature").ToArray();
                    // Heaters are laid out from the last to the first.
                    // Fifths of a degree in a byte: the highest target is 51 (255), none wraps,
                    // for heaters and sub ink boxes alike.
                    targets[0].Value = targets[0].Maximum;
                    targets[1].Value = 50;
                    // The fourth sub ink box. Its target is the only one expected to come back
                    // non-zero.
                    InkBoxTargets(f)[3].Value = InkBoxTargets(f)[3].Maximum;
                    Click(f, "btnSave_Click");
                    shown = new decimal[0];
                }
                else
                {
                    shown = All(Get<FlowLayoutPanel>(f, "PanelTemperature")).OfType<NumericUpDown>().Select(n => n.Value).ToArray();
                    inkBoxes = InkBoxTargets(f).Select(n => n.Value).ToArray();
                }
                // Closing ends the modal dialog, so Screen returns.
                f.Close();
            };
            try
            {
                MainWindow main = Shown(new MainWindow());
                Screen(main, "Temperature");
                Screen(main, "Temperature");
                // Heater 2 comes first: current 39, target 51. Heater 1 follows: current 38,
                // target 50.
                Assert.Equal(new decimal[] { 39, 51, 38, 50 }, shown);
                Assert.Equal(new decimal[] { 0, 0, 0, 51 }, inkBoxes);
            }
            finally
            {
                // The factory data and blocks are restored so later tests see the board unchanged.
                CoreInterface.SetFWFactoryData(ref old);
                PrinterBoard.SetBlock("HeadBoardType", new byte[4]);
                PrinterBoard.SetBlock("RowNum", new byte[1]);
            }
        }

        [Fact]
        public void HeadTemperatureTargetSetOnTheShippedBoardShowsAfterRefresh()
        {
            // The shipped board: a Ricoh Gen5 board of four heads, one temperature per colour.
            MainWindow main = Main();
            decimal current = 0, target = 0;
            _answer = f =>
            {
                // The first two group boxes hold the current readings and the targets, each as a
                // table.
                TableLayoutPanel[] tables = All(f).OfType<GroupBox>().Take(2).Select(g => (TableLayoutPanel)g.Controls[0]).ToArray();
                ((NumericUpDown)tables[1].GetControlFromPosition(2, 1)).Value = 40;
                // Refresh runs after Set, so the 40 asserted below is the value read back, not the
                // one typed in.
                Click(f, "btnSet_Click");
                Click(f, "btnRefresh_Click");
                current = ((NumericUpDown)tables[0].GetControlFromPosition(1, 1)).Value;
                target = ((NumericUpDown)tables[1].GetControlFromPosition(2, 1)).Value;
                f.Close();
            };
            Screen(main, "Head temperature");
            Assert.Equal(34.5m, current);
            Assert.Equal(40m, target);
        }

        [Fact]
        public void LogFormListsTheUiLogAndExportsItInAZip()
        {
            LogWriter.WriteLog(new[] { "s2 log line" }, true);
            // The UI log is one file per day, named by today's date.
            string uilog = "log-" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            string shown = null;
            string export = Path.Combine(NewFolder(), "logs.zip");
            // The export path is queued for the save dialog that Export opens.
            _files.Enqueue(export);
            _answer = f =>
            {
                Get<ListBox>(f, "listBox_UiLog").SelectedItem = uilog;
                shown = Get<RichTextBox>(f, "richTextBox_UiLog").Text;
                Click(f, "toolStripButton_Export_Click");
                f.Close();
            };
            Screen(Shown(new MainWindow()), "Log");
            Assert.Contains("s2 log line", shown);
            using (ZipFile zip = new ZipFile(export))
            {
                ZipEntry entry = zip.Cast<ZipEntry>().Single(z => z.Name.EndsWith(uilog));
                Assert.Contains("s2 log line", new StreamReader(zip.GetInputStream(entry)).ReadToEnd());
                Assert.Contains(zip.Cast<ZipEntry>(), z => z.Name.EndsWith("log_fw.txt"));
            }
            // Exporting leaves no Log folder behind under the program's folder.
            Assert.False(Directory.Exists(Path.Combine(Application.StartupPath, "Log")));
        }

        [Fact]
        public void JobModesAreAddedSavedReloadedAndExported()
        {
            string file = Path.Combine(Application.StartupPath, "JobConfigModes.xml");
            // The form starts with no saved modes, so Single below finds exactly the one added.
            File.Delete(file);
            // The shipped layouts, in the program's folder.
            string layouts = Path.Combine(Application.StartupPath, "LayoutSettingList.xml");
            // The form reads layouts from the program's folder, so the copy from the test output
            // is put there. It supplies the "Default" layout asserted below.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayoutSettingList.xml"), layouts, true);
            string export = Path.Combine(NewFolder(), "modes.xml");
            MultiLayerMode mode = null;
            _answer = f =>
            {
                // Adding a mode asks for its name in this form.
                if (f is CommonEditForm)
                {
                    ((CommonEditForm)f).Input = "Mode A";
                    f.DialogResult = DialogResult.OK;
                    return;
                }
                if (!(f is JobConfigModes))
                {
                    // The export dialog.
                    Get<TextBox>(f, "textBox1").Text = export;
                    Click(f, "btnOK_Click");
                    return;
                }
                // A null mode marks the first opening. The placeholder set after saving sends the
                // second opening to the read-and-export path.
                if (mode == null)
                {
                    Click(f, "m_buttonAddMode_Click");
                    Get<CheckBox>(f, "cbxSpotColorEnable").Checked = true;
                    Click(f, "m_buttonSave_Click");
                    mode = new MultiLayerMode();
                }
                else
                {
                    mode = ((JobConfigModes)f).Modes.Items.Single();
                    Click(f, "m_buttonExport_Click");
                }
                f.Close();
            };
            MainWindow main = Shown(new MainWindow());
            Screen(main, "Job modes");
            // Opened again: the mode saved is read back.
            Screen(main, "Job modes");
            Assert.Equal("Mode A", mode.Name);
            Assert.True(mode.EnableSpotColor);
            Assert.Equal("Default", mode.LayoutSettingClass.Name);

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(export);
            // The export is read back with the converter the program uses for this XML.
            MultiLayerModes exported = (MultiLayerModes)global::EpsonControlLibrary.PubFunc.SystemConvertFromXml(doc.InnerXml, typeof(MultiLayerModes));
            Assert.Equal("Mode A", exported.Items.Single().Name);
            // Both files are removed so later tests start without them.
            File.Delete(file);
            File.Delete(layouts);
        }

        [Fact]
        public void QrParametersEditedLandInTheFirstJob()
        {
            MainWindow main = Main(JobFiles(1, 1));
            // Centimetres are the unit, so the 5.08 entered below is 5.08 / 2.54 = 2 in on the
            // job. The size is stored as entered.
            main.OnPreferenceChange(new UIPreference { Unit = UILengthUnit.CM });
            _answer = f =>
            {
                Get<NumericUpDown>(f, "numericUpDown_QRSize").Value = 12;
                Get<ComboBox>(f, "comboBox_QRAngle").Text = "270";
                Get<NumericUpDown>(f, "numericUpDown_QRPaddingTop").Value = 5.08m;
                Click(f, "button_OK_Click");
            };
            Screen(main, "QR code");
            UIJob job = FirstJob(main);
            Assert.Equal(12, job.QRSize);
            Assert.Equal(270, job.QRAngle);
            Assert.Equal(2f, job.QRPaddingTop, 3);
        }

        [Fact]
        public void TShirtPositionsAreRecalculatedAndTheTileKept()
        {
            FactoryDataHelper.Instance.OriginXOffset = 1;
            FactoryDataHelper.Instance.OriginYOffset = 2;
            FactoryDataHelper.Instance.WorkPosWidth = 12;
            FactoryDataHelper.Instance.WorkPosSpace = 3;
            MainWindow main = Main(JobFiles(1, 1));
            decimal xDis = 0;
            _answer = f =>
            {
                // Only the first opening ticks position 3 and reads the distance. The second
                // opening just presses OK.
                if (xDis == 0)
                {
                    Get<CheckBox>(f, "m_checkBoxWorkPos3").Checked = true;
                    xDis = Get<NumericUpDown>(f, "m_numericUpDownXDis").Value;
                }
                Get<Button>(f, "m_btnOK").PerformClick();
            };
            // A second OK keeps the tile as it is.
            Screen(main, "T-shirt");
            Screen(main, "T-shirt");
            // "101": two tiles, the middle position skipped: 3 * 2 + 12 + (12 - 1) = 29 apart.
            UIJob job = FirstJob(main);
            Assert.Equal(29m, xDis);
            Assert.Equal("101", job.WorkPosUsage.m_workPosUsage);
            Assert.True(job.IsTile);
            // At 720 a inch, 29 in is 20880.
            Assert.Equal(29 * 720, job.Clips.XDis);
            // Two 1-in copies plus the 29-in gap: 2 * 720 + 29 * 720 = 22320.
            Assert.Equal(2 * 720 + 29 * 720, job.Clips.W);
        }

        [Fact]
        public void TemperatureHeatersAreNamedByTheHeadAndColoursOfTheBoardsLines()
        {
            string[] names = null;
            _answer = f =>
            {
                // Only the heater labels start with "H".
                names = All(Get<FlowLayoutPanel>(f, "PanelTemperature")).OfType<Label>().Select(l => l.Text).Where(t => t.StartsWith("H")).ToArray();
                f.Close();
            };
            Screen(Main(), "Temperature");
            // One heater a head, laid out from the last head to the first.
            Assert.Equal(new[] { "H4V", "H3W", "H2YM", "H1CK" }, names);
        }

        [Fact]
        public void WidthMeasuredFromTheMainWindowSetsTheXOriginOnTheBoard()
        {
            // The board's media starts 1 in from its X origin, at 720 pulses an inch.
            MainWindow main = Main();
            string json = null, sent = null;
            _answer = f =>
            {
                // 50 in at 720 a inch is the 36000 expected in the command.
                Get<NumericUpDown>(f, "numericUpDown_MeasureXMaxLen").Value = 50;
                Button button = Get<Button>(f, "button_Measure");
                Click(f, "button_Measure_Click");
                json = "{\"MeasureMedium\":{\"MeasureXMaxLen\":36000,\"MeasureXSpeed\":" + Get<NumericUpDown>(f, "numericUpDown_MeasureXSpeed").Value + ",\"Func\":\"AutoMeasure\"}}";
                sent = Encoding.ASCII.GetString(Read(0xF0, (ushort)json.Length, 0, json.Length));
                // The button is enabled again once the measurement has finished. Closing earlier
                // would leave the X origin unset.
                PumpUntil(() => button.Enabled);
                f.Close();
            };
            Screen(main, "Measure width");
            Assert.Equal(json, sent);
            SPrinterSetting ss = new SPrinterSetting();
            CoreInterface.GetPrinterSetting(ref ss);
            Assert.Equal(1f, ss.sFrequencySetting.fXOrigin);
        }
    }
}
