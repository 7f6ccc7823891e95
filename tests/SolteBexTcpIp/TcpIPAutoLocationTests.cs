using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SolteBex;
using SolteBex.TcpIp;
using Xunit;

namespace Tests.SolteBexTcpIp
{
    // The server as the main window starts it (its TCP setting on), on 127.0.0.1:9003, over the shipped board.
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the board and switches are
        /// set before Show.
        /// </summary>
        public readonly MainWindow Main = MainWindowOnShippedBoard(1, 0);

        public ServerFixture()
        {
            Main.Show();
        }

        /// <summary>A main window over a temp copy of the shipped board, with the TCP server and mark switches set.</summary>
        public static MainWindow MainWindowOnShippedBoard(byte tcpServer, byte mark)
        {
            Ui.LoadBoard();
            SPrinterSetting ss = new SPrinterSetting();
            CoreInterface.GetPrinterSetting(ref ss);
            ss.sBaseSetting.bUsedTcpServer = tcpServer;
            ss.sBaseSetting.bUsedMark = mark;
            CoreInterface.SetPrinterSetting(ref ss);
            return new MainWindow();
        }

        public AllParam AllParam { get { return Main.GetAllParam(); } }

        public void Dispose()
        {
            Main.Close();
            PrinterBoard.Load(null);
        }
    }

    [Collection("SolteBex")]
    public class TcpIPAutoLocationTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture fixture;
        /// <summary>
        /// Connects while the test instance is built, after the fixture's server is already
        /// listening.
        /// </summary>
        private readonly TcpClient client = new TcpClient("127.0.0.1", 9003);
        private readonly NetworkStream stream;

        public TcpIPAutoLocationTests(ServerFixture fixture)
        {
            this.fixture = fixture;
            stream = client.GetStream();
            // Five seconds, so a reply that never comes fails the test with an IOException instead
            // of hanging it.
            stream.ReadTimeout = 5000;
            // The board's encoders: 720 pulses per inch on X, 360 on Z.
            PrinterBoard.Set(new SPrinterProperty { eColorOrder = new byte[16], fPulsePerInchX = 720 });
            PrinterBoard.SetBlock("PulsePerInchZ", BitConverter.GetBytes(360f));
        }

        public void Dispose() { client.Close(); }

        private string Ask(string request)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(request);
            stream.Write(bytes, 0, bytes.Length);
            byte[] reply = new byte[1024];
            // Assumes the whole reply arrives in one Read of at most 1024 bytes. Only the count
            // actually received is decoded.
            return Encoding.ASCII.GetString(reply, 0, stream.Read(reply, 0, reply.Length));
        }

        private static int[] MoveCmd()
        {
            byte[] move = PrinterBoard.GetBlock("MoveCmd");
            // The three Int32 values are the direction, the distance in pulses and the speed.
            return new[] { BitConverter.ToInt32(move, 0), BitConverter.ToInt32(move, 4), BitConverter.ToInt32(move, 8) };
        }

        [Fact]
        public void StatusAndPrintAreAnsweredFromTheBoardStatus()
        {
            Assert.Equal("FENRORA:2,1,TAIL", Ask("FENRORA:1,TAIL"));
            Assert.Equal("FENRORA:10,TAIL", Ask("FENRORA:9,TAIL"));
        }

        [Fact]
        public void PositionIsAskedForByPipeCommandAndReadFromTheSignedDebugInfo()
        {
            byte[] debug = new byte[64];
            BitConverter.GetBytes(1440).CopyTo(debug, 4);
            BitConverter.GetBytes(-180).CopyTo(debug, 12);
            PrinterBoard.SetBlock("DebugInfo", debug);
            string reply = Ask("FENRORA:3,TAIL");
            Assert.StartsWith("FENRORA:4,2,", reply);
            // -180 pulses at offset 12 ÷ 360 pulses per inch on Z = -0.5. A signed read is needed
            // to keep the minus sign.
            Assert.EndsWith(",-0.5,TAIL", reply);
            Assert.Equal(new byte[] { 0x02, 0x2C }, PrinterBoard.GetBlock("Pipe44"));
        }

        [Fact]
        public void MoveLandsAsABoardMoveCommandAndBadDirectionsOrFieldsAreFormatErrors()
        {
            fixture.AllParam.PrinterSetting.sMoveSetting.nXMoveSpeed = 3;
            fixture.AllParam.PrinterSetting.sMoveSetting.nZMoveSpeed = 4;
            Assert.Equal("FENRORA:6,TAIL", Ask("FENRORA:5,2,1.5,TAIL"));
            // 1.5 in × 720 X pulses per inch = 1080 pulses, with nXMoveSpeed 3 as the speed.
            Assert.Equal(new[] { 2, 1080, 3 }, MoveCmd());
            // bytes before the header are dropped
            Assert.Equal("FENRORA:6,TAIL", Ask("xxFENRORA:5,6,2,TAIL"));
            // Direction 6 moves Z: 2 in × 360 = 720 pulses at nZMoveSpeed 4.
            Assert.Equal(new[] { 6, 720, 4 }, MoveCmd());
            // The cases are directions 7 and 0, a missing field, and a distance that is not a
            // number. Each one gets FormatError.
            foreach (string bad in new[] { "FENRORA:5,7,1,TAIL", "FENRORA:5,0,1,TAIL", "FENRORA:5,1,TAIL", "FENRORA:5,1,a,TAIL" })
            {
                Assert.Equal("FENRORA:6,FormatError,TAIL", Ask(bad));
            }
            // Still the earlier command, so none of the rejected requests reached the board.
            Assert.Equal(new[] { 6, 720, 4 }, MoveCmd());
        }

        [Fact]
        public void MarkSetsThePrintOriginInTheSettingAndTheBoard()
        {
            fixture.AllParam.EpsonAllParam.sUSB_RPT_Media_Info.MediaOrigin = 1;
            fixture.AllParam.EpsonAllParam.sUSB_RPT_Media_Info.MediaWidth = 20;
            Assert.Equal("FENRORA:8,TAIL", Ask("FENRORA:7,10,5,TAIL"));
            // X origin = 10 in - 5400 pulses / 720; the media's right edge (1 + 20) stays put
            SPrinterSetting setting = fixture.AllParam.PrinterSetting;
            Assert.Equal(2.5f, setting.sFrequencySetting.fXOrigin);
            Assert.Equal(2.5f, setting.sBaseSetting.fLeftMargin);
            // 21 − 2.5 = 18.5, so the width shrinks by exactly what the origin moved.
            Assert.Equal(18.5f, setting.sBaseSetting.fPaperWidth);
            Assert.Equal(5 - 3.2512f, setting.sBaseSetting.fYOrigin);
            SPrinterSetting board = new SPrinterSetting();
            PrinterBoard.Get(ref board);
            Assert.Equal(setting.sBaseSetting.fYOrigin, board.sBaseSetting.fYOrigin);
            Assert.Equal(2.5f, board.sFrequencySetting.fXOrigin);
            USB_RPT_MainUI_Param ui = new USB_RPT_MainUI_Param();
            EpsonLCD.GetMainUI_Param(ref ui);
            Assert.Equal(2.5f, ui.PrintOrigin);
            USB_RPT_Media_Info media = new USB_RPT_Media_Info();
            EpsonLCD.GetMedia_Info(ref media);
            Assert.Equal(2.5f, media.MediaOrigin);
            Assert.Equal(18.5f, media.MediaWidth);
            // A missing Y field is refused with FormatError under reply code 8.
            Assert.Equal("FENRORA:8,FormatError,TAIL", Ask("FENRORA:7,10,TAIL"));
        }

        [Fact]
        public void CheckMarkTakesTheClientsReplyAsTheMarkNotAsACommand()
        {
            TcpIPAutoLocation server = Ui.Get<TcpIPAutoLocation>(fixture.Main, "m_TcpIPAutoLocation");
            // Waits until the server's client socket is this test's connection, so CheckMark
            // writes to the client that answers it.
            Ui.PumpUntil(() => Ui.Get<TcpClient>(server, "tcpClient")?.Client.RemoteEndPoint.ToString() == client.Client.LocalEndPoint.ToString());
            string asked = null;
            // CheckMark blocks until it gets a reply, so the camera's answer has to come from
            // another thread.
            Thread answer = new Thread(() =>
            {
                byte[] request = new byte[64];
                asked = Encoding.ASCII.GetString(request, 0, stream.Read(request, 0, request.Length));
                byte[] reply = Encoding.ASCII.GetBytes("FENRORA:3 12.5,8");
                stream.Write(reply, 0, reply.Length);
            });
            answer.Start();
            float x = 0, y = 0;
            Assert.True(server.CheckMark(ref x, ref y));
            answer.Join();
            Assert.Equal("FENRORA:1,TAIL", asked);
            Assert.Equal(new[] { 12.5f, 8f }, new[] { x, y });
            // the reply is not answered as a position query
            Thread.Sleep(1500);
            // After 1.5 s with no data, the server has not sent a "4,…" reply to the "3" it
            // received.
            Assert.False(stream.DataAvailable);
        }

        [Fact]
        public void AMalformedMessageGetsAnEmptyReplyAndTheConnectionGoesOn()
        {
            byte[] bytes = Encoding.ASCII.GetBytes("hello");
            stream.Write(bytes, 0, bytes.Length);
            Thread.Sleep(300);
            // No reply within 300 ms to a message without the header.
            Assert.False(stream.DataAvailable);
            // no comma: the request has no data fields
            Assert.Equal("FENRORA:2,1,TAIL", Ask("FENRORA:1"));
        }
    }

    /// <summary>The server as the main window runs it, with the main window as its IPrinterChange.</summary>
    [Collection("SolteBex")]
    public class MainWindowServerTests
    {
        [Fact]
        public void TcpPrintRequestPrintsTheFirstJobShowingItAndIntoHistory()
        {
            string old = Environment.CurrentDirectory;
            // A new working folder keeps the job and history files separate. The old folder is
            // restored in finally.
            Environment.CurrentDirectory = Ui.NewFolder();
            // A print file of 10 x 2 in and its preview image.
            string[] job = Ui.JobFiles(10, 2);
            MainWindow w = ServerFixture.MainWindowOnShippedBoard(1, 0);
            try
            {
                // the file dialogs take the job's files; a message box (e.g. the port taken) is closed
                Ui.WithDialogs(() => { w.Show(); Ui.Call(w, "AddJob"); }, job);
                using (TcpClient client = new TcpClient("127.0.0.1", 9003))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    byte[] request = Encoding.ASCII.GetBytes("FENRORA:9,TAIL");
                    stream.Write(request, 0, request.Length);
                    byte[] reply = new byte[64];
                    Assert.Equal("FENRORA:10,TAIL", Encoding.ASCII.GetString(reply, 0, stream.Read(reply, 0, reply.Length)));
                }
                // The main window shows the print, then ready again, and keeps it in the history.
                System.Windows.Forms.ToolStripStatusLabel status = Ui.Get<System.Windows.Forms.ToolStripStatusLabel>(w, "m_StatusLabel");
                Ui.PumpUntil(() => status.Text == JetStatusEnum.PRINTING.ToString());
                Ui.PumpUntil(() => File.Exists(History.FileName));
                Assert.Equal(JetStatusEnum.READY.ToString(), status.Text);
                // Line index 1 of the history ends with the job path, False, and the 10 × 2 inch
                // size.
                Assert.EndsWith("," + job[0] + ",False,10,2", File.ReadAllLines(History.FileName)[1]);
            }
            finally
            {
                w.Close();
                PrinterBoard.Load(null);
                Environment.CurrentDirectory = old;
            }
        }

        [Fact]
        public void MarkServerAsksTheConnectedCameraForTheMark()
        {
            // Here the TCP server is off and the mark switch is on.
            MainWindow w = ServerFixture.MainWindowOnShippedBoard(0, 1);
            try
            {
                Ui.WithDialogs(w.Show);
                object mark = Ui.Get<object>(w, "m_TcpIPMark");
                using (TcpClient camera = new TcpClient("127.0.0.1", 9002))
                {
                    Ui.PumpUntil(() => (bool)mark.GetType().GetMethod("CheckCamera").Invoke(mark, null));
                    string asked = null;
                    Thread answer = new Thread(() =>
                    {
                        NetworkStream stream = camera.GetStream();
                        byte[] request = new byte[64];
                        asked = Encoding.ASCII.GetString(request, 0, stream.Read(request, 0, request.Length));
                        byte[] reply = Encoding.ASCII.GetBytes("FENRORA:3 12.5,8");
                        stream.Write(reply, 0, reply.Length);
                    });
                    answer.Start();
                    object[] xy = { 0f, 0f };
                    // Reflection copies the ref parameters back into the argument array, so xy
                    // receives 12.5 and 8.
                    Assert.True((bool)mark.GetType().GetMethod("CheckMark").Invoke(mark, xy));
                    Assert.Equal("FENRORA:1,TAIL", asked);
                    Assert.Equal(new object[] { 12.5f, 8f }, xy);
                }
            }
            finally
            {
                w.Close();
                PrinterBoard.Load(null);
            }
        }
    }
}
