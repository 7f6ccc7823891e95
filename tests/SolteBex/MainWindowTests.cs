using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using SolteBex;
using Xunit;

namespace Tests.SolteBex
{
    [Collection("SolteBex")]
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowFillsAllParamFromTheBoard()
        {
            PrinterBoard.Set(new SPrinterProperty { nColorNum = 6, fPulsePerInchX = 720 });
            SPrinterSetting ss = new SPrinterSetting();
            ss.sFrequencySetting.fXOrigin = 2.5f;
            CoreInterface.SetPrinterSetting(ref ss);
            EpsonLCD.SetMainUI_Param(new USB_RPT_MainUI_Param { PrintZOrigin = 1.5f });
            using (MainWindow w = new MainWindow())
            {
                w.Show();
                AllParam all = w.GetAllParam();
                Assert.Equal(6, all.PrinterProperty.nColorNum);
                Assert.Equal(2.5f, all.PrinterSetting.sFrequencySetting.fXOrigin);
                Assert.Equal(1.5f, all.EpsonAllParam.sUSB_RPT_MainUI_Param.PrintZOrigin);
            }
        }

        [Fact]
        public void TcpPrintRequestPrintsTheFirstJobIntoHistory()
        {
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Ui.NewFolder();
            string png = Path.GetFullPath("preview.png");
            new System.Drawing.Bitmap(20, 10).Save(png);
            SPrinterSetting ss = new SPrinterSetting();
            ss.sBaseSetting.bUsedTcpServer = 1;
            CoreInterface.SetPrinterSetting(ref ss);
            EpsonLCD.SetMedia_Info(new USB_RPT_Media_Info { MediaWidth = 10 });
            MainWindow w = new MainWindow();
            try
            {
                // the file dialog takes the image; a message box (e.g. the port taken) is closed
                Ui.WithDialogs(() => { w.Show(); Ui.Call(w, "AddJob"); }, png);
                using (TcpClient client = new TcpClient("127.0.0.1", 9003))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    byte[] request = Encoding.ASCII.GetBytes("FENRORA:9,TAIL");
                    stream.Write(request, 0, request.Length);
                    byte[] reply = new byte[64];
                    Assert.Equal("FENRORA:10,TAIL", Encoding.ASCII.GetString(reply, 0, stream.Read(reply, 0, reply.Length)));
                }
                Ui.PumpUntil(() => File.Exists(History.FileName));
                Assert.Contains("," + png + ",False,", File.ReadAllLines(History.FileName)[1]);
            }
            finally
            {
                w.Close();
                ss = new SPrinterSetting();
                CoreInterface.SetPrinterSetting(ref ss);
                Environment.CurrentDirectory = old;
            }
        }
    }
}
