using System.IO;
using System.Windows.Forms;
using SolteBex;
using Xunit;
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
            CoreInterface.SetPrinterSetting(ref ss);
            try
            {
                using (MainWindow w = new MainWindow())
                {
                    w.Show();
                    AllParam all = w.GetAllParam();
                    Assert.Equal(4, all.PrinterProperty.nColorNum);
                    Assert.Equal(2.5f, all.PrinterSetting.sFrequencySetting.fXOrigin);
                    Assert.Equal(0.5f, all.EpsonAllParam.sUSB_RPT_MainUI_Param.PrintZOrigin);
                    Assert.Equal(63f, all.EpsonAllParam.sUSB_RPT_Media_Info.MediaWidth);
                }
            }
            finally
            {
                PrinterBoard.Load(null);
            }
        }

        [Fact]
        public void APrintShowsPrintingInTheMainWindowAndThenReadyAgain()
        {
            string job = Path.Combine(NewFolder(), "job.prt");
            File.WriteAllBytes(job, new byte[16]);
            using (MainWindow w = new MainWindow())
            {
                w.Show();
                ToolStripStatusLabel status = Get<ToolStripStatusLabel>(w, "m_StatusLabel");
                Assert.NotEqual(0, CoreInterface.PrintFile(job));
                PumpUntil(() => status.Text == JetStatusEnum.PRINTING.ToString());
                // A second print is refused while the board prints.
                Assert.Equal(0, CoreInterface.PrintFile(job));
                PumpUntil(() => status.Text == JetStatusEnum.READY.ToString());
            }
        }
    }
}
