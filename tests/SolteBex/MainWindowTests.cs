using System;
using System.Linq;
using System.Windows.Forms;
using SolteBex;
using Xunit;
using static Tests.SolteBex.ScreensTests;
using static Tests.Ui;

namespace Tests.SolteBex
{
    [Collection("SolteBex")]
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowFillsAllParamFromTheBoard()
        {
            LoadBoard();
            SPrinterSetting ss = new SPrinterSetting();
            ss.sFrequencySetting.fXOrigin = 2.5f;
            // Set before the window exists, so GetAllParam must read the value back from the
            // board.
            CoreInterface.SetPrinterSetting(ref ss);
            try
            {
                using (MainWindow w = new MainWindow())
                {
                    w.Show();
                    AllParam all = w.GetAllParam();
                    Assert.Equal(4, all.PrinterProperty.nColorNum);
                    Assert.Equal(2.5f, all.PrinterSetting.sFrequencySetting.fXOrigin);
                    // Neither value is set here; both come from the board state LoadBoard sets up.
                    Assert.Equal(0.5f, all.EpsonAllParam.sUSB_RPT_MainUI_Param.PrintZOrigin);
                    Assert.Equal(63f, all.EpsonAllParam.sUSB_RPT_Media_Info.MediaWidth);
                }
            }
            finally
            {
                // Loading null resets the shared board for the other tests in this collection.
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void AboutShowsTheBoardsVersionsAndLimits()
        {
            LoadBoard();
            // What only the board holds: its versions and licence limits.
            PrinterBoard.Set(new SBoardInfo { m_nBoradVersion = 0x01020304, sProduceDateTime = "2026-01-02", m_nBoardSerialNum = 77 });
            SPwdInfo pwd = new SPwdInfo { nDuration = 5, nLimitInk = new uint[16], nDurationInk = new uint[16] };
            pwd.nLimitInk[0] = 0xffffffff;
            pwd.nDurationInk[3] = 2;
            PrinterBoard.Set(pwd);
            string text = null;
            // The program's own start (its version is the entry assembly's); About opened from its window.
            Timer open = new Timer { Interval = 100 };
            open.Tick += delegate
            {
                MainWindow main = Application.OpenForms.OfType<MainWindow>().FirstOrDefault(m => m.Visible);
                if (main == null)
                    return;
                open.Dispose();
                Screen(main, "About");
                main.Close();
            };
            try
            {
                // The handler runs when About opens. It copies the label and closes the form, so
                // the main window can close and ExecuteAssembly can return.
                using (new Dialogs(f => { text = Get<Label>(f, "m_LabelVersion").Text; f.Close(); }))
                {
                    open.Start();
                    // Runs the program's own entry point in this AppDomain and blocks until the
                    // program exits.
                    AppDomain.CurrentDomain.ExecuteAssembly(typeof(MainWindow).Assembly.Location);
                }
            }
            finally
            {
                PrinterBoard.Load(null);
            }
            Assert.StartsWith("SW version: 32bit ", text);
            // 0x01020304 is shown byte by byte, high to low, as 1.2.3.4.
            Assert.Contains("MB version:1.2.3.4 2026-01-02 ", text);
            Assert.Contains("ID :77 \n", text);
            Assert.Contains("Limit time:Permanent\nElapsed time:5(Hours)\n", text);
            // nLimitInk[0] set to 0xffffffff is shown as no ink limit.
            Assert.Contains("Limit Ink:Not Limit Ink\n", text);
            // The board's fourth colour is Y.
            Assert.Contains("Y Printed Ink:2(L)\n", text);
        }

        [Fact]
        public void ContinuePrintInABandHandsTheBandToTheBoardAndPrintsTheJob()
        {
            LoadBoard();
            SPrinterSetting ss = new SPrinterSetting();
            CoreInterface.GetPrinterSetting(ref ss);
            ss.sExtensionSetting.startBand = 3;
            CoreInterface.SetPrinterSetting(ref ss);
            string shown = null;
            JetStatusEnum status;
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                WithDialogs(() => Screen(main, "Add job"), JobFiles(1, 1));
                using (new Dialogs(f =>
                {
                    shown = Get<Label>(f, "label_Band").Text;
                    // The dialog showed the preset band 3; 7 is what continuing must hand to the
                    // board.
                    Get<NumericUpDown>(f, "numericUpDown_BandIndex").Value = 7;
                    Click(f, "button_ContinuePrintInBand_Click");
                }))
                    Screen(main, "Continue print");
                // Read right after continuing, while the job still runs. The window then waits for
                // READY so the job does not outlive it.
                status = PrinterBoard.Status;
                CoreInterface.GetPrinterSetting(ref ss);
                PumpUntil(() => PrinterBoard.Status == JetStatusEnum.READY);
            }
            PrinterBoard.Load(null);
            Assert.Contains(" 3 ", shown);
            Assert.Equal(7u, ss.sExtensionSetting.startBand);
            Assert.Equal(JetStatusEnum.PRINTING, status);
        }
    }
}
