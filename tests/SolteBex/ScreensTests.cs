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
    /// The 007/011 screens on the board stand-in. Every modal dialog is answered from a timer on
    /// the UI thread: message boxes Yes, file dialogs with SaveAs, other dialogs by Answer.
    /// </summary>
    [Collection("SolteBex")]
    public class ScreensTests : IDisposable
    {
        private readonly List<Form> _forms = new List<Form>();
        private string _saveAs;
        private Action<Form> _answer = f => f.DialogResult = DialogResult.OK;
        private readonly Dialogs _dialogs;

        public ScreensTests()
        {
            _dialogs = new Dialogs(f =>
            {
                if (IsMessageBox(f))
                    f.DialogResult = DialogResult.Yes;
                else if (!TypeFileName(f, _saveAs))
                    _answer(f);
            });
        }

        public void Dispose()
        {
            _dialogs.Dispose();
            foreach (Form f in _forms)
                f.Dispose();
        }

        private T Shown<T>(T form) where T : Form
        {
            _forms.Add(form);
            form.Show();
            return form;
        }

        private class Host : IPrinterChange
        {
            public AllParam All = new AllParam();
            public AllParam GetAllParam() { return All; }
            public void OnPreferenceChange(UIPreference up) { }
            public void PrintJob() { }
            public void NotifyUIWaveToolExit() { }
        }

        [Fact]
        public void NegativePressureShowsTheBoardsValuesUntilPowerOff()
        {
            // The board's readings; its replies put them after a 2-byte header.
            uint len = 1;
            CoreInterface.SetEpsonEP0Cmd(0x92, new byte[] { 2 }, ref len, 0, 0xF2);
            byte[] values = new byte[40];
            BitConverter.GetBytes((ushort)1234).CopyTo(values, 0);
            BitConverter.GetBytes((ushort)250).CopyTo(values, 6);
            len = 40;
            CoreInterface.SetEpsonEP0Cmd(0x92, values, ref len, 0, 0xF1);
            Form form = Shown(new Form());
            NegativePressureControl np = new NegativePressureControl();
            form.Controls.Add(np);
            Timer poll = Get<Timer>(np, "timer1");

            np.OnPrinterStatusChanged(JetStatusEnum.READY);
            Label b1p1 = Get<Label>(np, "label_B1NP1"), b2p2 = Get<Label>(np, "label_B2NP2");
            PumpUntil(() => b1p1.Text.Contains("Kpa") && b2p2.Text.Contains("Kpa"));
            Assert.Equal(" 12.34Kpa ", b1p1.Text);
            Assert.Equal(" 2.5Kpa ", b2p2.Text);
            Assert.True(b2p2.Visible);
            Assert.False(Get<Label>(np, "label_B3NP1").Visible);
            np.OnPrinterStatusChanged(JetStatusEnum.PowerOff);
            Assert.False(poll.Enabled);
        }

        private static UIJob Job(string preview, float width, AlignType align)
        {
            return new UIJob { PreViewFile = preview, FileLocation = preview, JobSize = new System.Drawing.SizeF(width, 10), Align = align };
        }

        [Fact]
        public void PreviewLaysOutTwoJobsAndAlignMovesThem()
        {
            string png = Path.Combine(NewFolder(), "preview.png");
            new System.Drawing.Bitmap(20, 10).Save(png);
            Host host = new Host();
            host.All.PrinterSetting.sBaseSetting.sStripeSetting.eStripePosition = InkStrPosEnum.isRight;
            Form form = Shown(new Form { ClientSize = new System.Drawing.Size(460, 400) });
            PrintingPreviewLayout preview = new PrintingPreviewLayout { Dock = DockStyle.Fill };
            form.Controls.Add(preview);
            preview.SetPrinterChange(host);
            Panel panel = Get<Panel>(preview, "panel_img");
            DoubleScrollJob jobs = new DoubleScrollJob();
            jobs.ScrollJobList[0].MaterialWidth = 100;
            jobs.ScrollJobList[0].YInterval = 5;
            jobs.ScrollJobList[0].JobList.Add(Job(png, 20, AlignType.Left));
            jobs.ScrollJobList[0].JobList.Add(Job(png, 40, AlignType.Right));
            preview.UpdateDoubleScrollPreview(jobs, 0);

            float scale = panel.Width / 100f;
            PictureBox first = (PictureBox)panel.Controls[0], second = (PictureBox)panel.Controls[1];
            Assert.Equal(0, first.Left);
            Assert.Equal(panel.Width - (int)(40 * scale), second.Left);
            Assert.Equal((int)(10 * scale) + (int)(5 * scale), second.Top);

            foreach (PictureBox box in panel.Controls)
                box.Tag = true;
            Click(preview, "toolStripButton_aligncenter_Click");
            Assert.Equal((panel.Width - first.Width) / 2, first.Left);
            Assert.Equal(30f, jobs.ScrollJobList[0].JobList[1].Margin);
            Click(preview, "toolStripButton_alignright_Click");
            Assert.Equal(panel.Width - first.Width, first.Left);
            Click(preview, "toolStripButton_alignleft_Click");
            Assert.Equal(0, second.Left);
        }

        [Fact]
        public void HistoryAppendsARowPerPrint()
        {
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = NewFolder();
            try
            {
                Clip_SPrtImageInfo header = new Clip_SPrtImageInfo { nImageWidth = 7200, nImageHeight = 1440, nImageResolutionX = 720, nImageResolutionY = 720, nReserve = new byte[31] };
                File.WriteAllBytes("job.prt", EpsonLCD.StructToBytes(header));
                UIJob job = new UIJob { FileLocation = "job.prt" };
                new History(job).Save();
                job.IsClip = job.IsTile = true;
                job.Clips.ClipRect = new System.Drawing.Rectangle(0, 0, 1440, 720);
                job.Clips.XCnt = 3;
                new History(job).Save();
                string[] rows = File.ReadAllLines(History.FileName);
                Assert.Equal(3, rows.Length);
                Assert.StartsWith("Start,End,Cost,FileName", rows[0]);
                Assert.EndsWith(",job.prt,False,10,2", rows[1]);
                Assert.EndsWith(",job.prt,True,6,1", rows[2]);
            }
            finally
            {
                Environment.CurrentDirectory = old;
            }
        }

        private static NumericUpDown[] InkBoxTargets(TemperatureForm form)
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
            BoardMemory.Write(0x5C, 0, 5, new byte[] { 190, 195 }, 2);
            // Four colours: four sub ink boxes, their targets at index 9.
            SFWFactoryData old = new SFWFactoryData();
            CoreInterface.GetFWFactoryData(ref old);
            SFWFactoryData fd = new SFWFactoryData { eColorOrder = new byte[16], m_nReserve = new byte[32], m_nColorNum = 4 };
            CoreInterface.SetFWFactoryData(ref fd);
            try
            {
                TemperatureForm form = Shown(new TemperatureForm());
                NumericUpDown[] targets = All(form).OfType<NumericUpDown>().Where(n => (n.Tag as string) == "SetTemperature").ToArray();
                // Heaters are laid out from the last to the first.
                targets[0].Value = 45;
                targets[1].Value = 50;
                InkBoxTargets(form)[3].Value = 40;
                Click(form, "btnSave_Click");

                form = Shown(new TemperatureForm());
                NumericUpDown[] shown = All(Get<FlowLayoutPanel>(form, "PanelTemperature")).OfType<NumericUpDown>().ToArray();
                Assert.Equal(new decimal[] { 39, 45, 38, 50 }, shown.Select(n => n.Value));
                Assert.Equal(new decimal[] { 0, 0, 0, 40 }, InkBoxTargets(form).Select(n => n.Value));
            }
            finally
            {
                CoreInterface.SetFWFactoryData(ref old);
                PrinterBoard.SetBlock("HeadBoardType", new byte[4]);
                PrinterBoard.SetBlock("RowNum", new byte[1]);
            }
        }

        [Fact]
        public void HeadTemperatureTargetSetKeepsTheBoardsCurrentTemperatures()
        {
            // A Ricoh Gen4 board of three heads, six temperature channels: one colour in one group.
            PrinterBoard.SetBlock("HeadBoardType", BitConverter.GetBytes((int)HEAD_BOARD_TYPE.RICOH_GEN4_3));
            PrinterBoard.SetBlock("HeadBoardNum", BitConverter.GetBytes(1));
            PrinterBoard.SetBlock("UsedHeadNum", BitConverter.GetBytes(3));
            SPrinterProperty oldProperty = new SPrinterProperty(), property = Zeroed<SPrinterProperty>();
            SFWFactoryData oldFactory = new SFWFactoryData(), factory = Zeroed<SFWFactoryData>();
            CoreInterface.GetSPrinterProperty(ref oldProperty);
            CoreInterface.GetFWFactoryData(ref oldFactory);
            property.nColorNum = 1;
            factory.m_nGroupNum = 1;
            PrinterBoard.Set(property);
            CoreInterface.SetFWFactoryData(ref factory);
            SRealTimeCurrentInfo board = Zeroed<SRealTimeCurrentInfo>();
            board.cTemperatureCur[0] = 31;
            PrinterBoard.Set(board);
            try
            {
                NewTemperatureForm form = new NewTemperatureForm();
                form.Init();
                Shown(form);
                TableLayoutPanel current = (TableLayoutPanel)All(form).OfType<GroupBox>().First().Controls[0];
                TableLayoutPanel target = (TableLayoutPanel)All(form).OfType<GroupBox>().ElementAt(1).Controls[0];
                ((NumericUpDown)target.GetControlFromPosition(1, 2)).Value = 40;
                Click(form, "btnSet_Click");
                Click(form, "btnRefresh_Click");
                Assert.Equal(31, ((NumericUpDown)current.GetControlFromPosition(1, 1)).Value);
                Assert.Equal(40, ((NumericUpDown)target.GetControlFromPosition(1, 2)).Value);
            }
            finally
            {
                PrinterBoard.SetBlock("HeadBoardType", new byte[4]);
                PrinterBoard.SetBlock("HeadBoardNum", new byte[4]);
                PrinterBoard.SetBlock("UsedHeadNum", new byte[4]);
                PrinterBoard.Set(oldProperty);
                CoreInterface.SetFWFactoryData(ref oldFactory);
            }
        }

        private static T Zeroed<T>() where T : struct
        {
            return (T)EpsonLCD.BytesToStruct(new byte[0], typeof(T));
        }

        [Fact]
        public void LogFormListsTheUiLogAndExportsItInAZip()
        {
            LogWriter.WriteLog(new[] { "s2 log line" }, true);
            string uilog = "log-" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            LogForm form = Shown(new LogForm());
            ListBox list = Get<ListBox>(form, "listBox_UiLog");
            list.SelectedItem = uilog;
            Assert.Contains("s2 log line", Get<RichTextBox>(form, "richTextBox_UiLog").Text);

            _saveAs = Path.Combine(NewFolder(), "logs.zip");
            Click(form, "toolStripButton_Export_Click");
            using (ZipFile zip = new ZipFile(_saveAs))
            {
                ZipEntry entry = zip.Cast<ZipEntry>().Single(z => z.Name.EndsWith(uilog));
                Assert.Contains("s2 log line", new StreamReader(zip.GetInputStream(entry)).ReadToEnd());
                Assert.Contains(zip.Cast<ZipEntry>(), z => z.Name.EndsWith("log_fw.txt"));
            }
            Assert.False(Directory.Exists(Path.Combine(Application.StartupPath, "Log")));
        }

        [Fact]
        public void JobModesAreAddedSavedReloadedAndExported()
        {
            string file = Path.Combine(Application.StartupPath, "JobConfigModes.xml");
            File.Delete(file);
            // The shipped layouts, in the program's folder.
            string layouts = Path.Combine(Application.StartupPath, "LayoutSettingList.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayoutSettingList.xml"), layouts, true);
            _answer = f =>
            {
                if (f is CommonEditForm)
                    ((CommonEditForm)f).Input = "Mode A";
                f.DialogResult = DialogResult.OK;
            };
            JobConfigModes form = Shown(new JobConfigModes(new SPrinterProperty()));
            Click(form, "m_buttonAddMode_Click");
            Get<CheckBox>(form, "cbxSpotColorEnable").Checked = true;
            Click(form, "m_buttonSave_Click");
            form.Close();

            JobConfigModes again = Shown(new JobConfigModes(new SPrinterProperty()));
            MultiLayerMode mode = again.Modes.Items.Single();
            Assert.Equal("Mode A", mode.Name);
            Assert.True(mode.EnableSpotColor);
            Assert.Equal("Default", mode.LayoutSettingClass.Name);

            string export = Path.Combine(NewFolder(), "modes.xml");
            _answer = f =>
            {
                f.GetType().GetField("fileName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, export);
                Click(f, "btnOK_Click");
            };
            Click(again, "m_buttonExport_Click");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(export);
            MultiLayerModes exported = (MultiLayerModes)global::EpsonControlLibrary.PubFunc.SystemConvertFromXml(doc.InnerXml, typeof(MultiLayerModes));
            Assert.Equal("Mode A", exported.Items.Single().Name);
            again.Close();
            File.Delete(file);
            File.Delete(layouts);
        }

        [Fact]
        public void QrParametersEditedLandInTheJob()
        {
            Host host = new Host();
            host.All.BarcodeInfos.Add(new PrinterStubC.Common.BarcodeInfo());
            host.All.BarcodeInfos[0].BlockInfos.Add(new PrinterStubC.Common.BlockInfo());
            UIJob job = new UIJob { QRSize = 5, QRAngle = 90, QRTextAngle = 180, QRPaddingTop = 1 };
            QRCodeParamEdit form = new QRCodeParamEdit { EditJob = job };
            form.SetPrinterChange(host);
            form.OnPreferenceChange(UILengthUnit.CM);
            Shown(form);
            NumericUpDown top = Get<NumericUpDown>(form, "numericUpDown_QRPaddingTop");
            Assert.Equal(2.54m, top.Value);
            Assert.Equal("1", Get<Label>(form, "label_CacheNumb").Text);
            Get<NumericUpDown>(form, "numericUpDown_QRSize").Value = 12;
            Get<ComboBox>(form, "comboBox_QRAngle").Text = "270";
            top.Value = 5.08m;
            Click(form, "button_OK_Click");
            Assert.Equal(12, job.QRSize);
            Assert.Equal(270, job.QRAngle);
            Assert.Equal(180, job.QRTextAngle);
            Assert.Equal(2f, job.QRPaddingTop, 3);
        }

        [Fact]
        public void TShirtPositionsAreRecalculatedAndTheTileKept()
        {
            FactoryDataHelper.Instance.OriginXOffset = 1;
            FactoryDataHelper.Instance.OriginYOffset = 2;
            FactoryDataHelper.Instance.WorkPosWidth = 12;
            FactoryDataHelper.Instance.WorkPosSpace = 3;
            UIJob job = new UIJob { ResolutionX = 720 };
            job.Clips.ClipRect = new System.Drawing.Rectangle(0, 0, 7200, 7200);
            TShirtWorkPosForm form = new TShirtWorkPosForm(new AllParam());
            form.EditJob = job;
            Shown(form);
            Get<CheckBox>(form, "m_checkBoxWorkPos3").Checked = true;
            // "101": two tiles, the middle position skipped: 3 * 2 + 12 + (12 - 10) = 20 apart.
            Assert.Equal(2, job.WorkPosUsage.m_tileCount);
            Assert.Equal(20m, Get<NumericUpDown>(form, "m_numericUpDownXDis").Value);
            Assert.Equal(1m, Get<NumericUpDown>(form, "m_numericUpDownOriginX").Value);
            Click(form, "m_btnOK_Click");
            Click(form, "m_btnOK_Click");
            Assert.Equal("101", job.WorkPosUsage.m_workPosUsage);
            Assert.True(job.IsTile);
            Assert.Equal(20 * 720, job.Clips.XDis);
            Assert.Equal(2 * 7200 + 20 * 720, job.Clips.W);
        }

        [Fact]
        public void TemperatureHeatersAreNamedByTheHeadAndColoursOfTheBoardsLines()
        {
            LoadBoard();
            try
            {
                TemperatureForm form = Shown(new TemperatureForm());
                // One heater a head, laid out from the last head to the first.
                string[] names = All(Get<FlowLayoutPanel>(form, "PanelTemperature")).OfType<Label>().Select(l => l.Text).Where(t => t.StartsWith("H")).ToArray();
                Assert.Equal(new[] { "H4V", "H3W", "H2YM", "H1CK" }, names);
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void WidthMeasurementReplyArrivesThroughTheMainWindowAndSetsTheXOrigin()
        {
            // The board's media starts 1 in from its X origin, at 720 pulses an inch.
            LoadBoard();
            try
            {
                MainWindow main = Shown(new MainWindow());
                AllParam all = main.GetAllParam();
                MeasureWidth measure = new MeasureWidth { AllParam = all };
                typeof(MainWindow).GetField("m_MeasureWidth", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, measure);
                Shown(measure);
                Get<NumericUpDown>(measure, "numericUpDown_MeasureXMaxLen").Value = 50;
                Button button = Get<Button>(measure, "button_Measure");
                Click(measure, "button_Measure_Click");
                Assert.False(button.Enabled);
                string json = "{\"MeasureMedium\":{\"MeasureXMaxLen\":36000,\"MeasureXSpeed\":" + Get<NumericUpDown>(measure, "numericUpDown_MeasureXSpeed").Value + ",\"Func\":\"AutoMeasure\"}}";
                Assert.Equal(json, Encoding.ASCII.GetString(Read(0xF0, (ushort)json.Length, 0, json.Length)));

                PumpUntil(() => button.Enabled);
                Assert.Equal(1f, all.PrinterSetting.sFrequencySetting.fXOrigin);
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }
    }
}
