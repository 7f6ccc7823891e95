using System;
using System.Net.Sockets;
using System.Text;
using SolteBex;
using SolteBex.TcpIp;

namespace TcpIpClient
{
    // Holds the printer settings for TcpIPAutoLocation, as the main window does.
    internal class PrinterChange : IPrinterChange
    {
        /// <summary>
        /// One instance for the object's life, so GetAllParam and OnPreferenceChange always work on
        /// the same record.
        /// </summary>
        private readonly AllParam m_AllParam = new AllParam();

        public AllParam GetAllParam() { return m_AllParam; }
        public void OnPreferenceChange(UIPreference up) { m_AllParam.Preference = up; }
        public void PrintJob() { Console.WriteLine("  PrintJob: the main window starts the print"); }
        public void NotifyUIWaveToolExit() { }
    }

    // Starts the positioning server on 127.0.0.1:9003 as the program would, then connects as the
    // camera/positioning client, sends each request kind and prints the replies.
    internal static class Program
    {
        private static void Main()
        {
            // The board stand-in starts at zeros: give it the encoder resolutions (pulses per inch)
            // and the position (in pulses) that a board would report.
            PrinterBoard.Set(new SPrinterProperty { eColorOrder = new byte[16], fPulsePerInchX = 720 });
            // GetfPulsePerInchY reads this block as a 4-byte float, so the value must be written
            // as a float (600f), not an int.
            PrinterBoard.SetBlock("PulsePerInchY", BitConverter.GetBytes(600f));
            PrinterBoard.SetBlock("PulsePerInchZ", BitConverter.GetBytes(360f));
            byte[] debug = new byte[64];
            // The three position values sit at offsets 4, 8 and 12 of the 64-byte block, and bytes
            // 0 to 3 stay zero.
            BitConverter.GetBytes(1440).CopyTo(debug, 4);
            BitConverter.GetBytes(900).CopyTo(debug, 8);
            BitConverter.GetBytes(180).CopyTo(debug, 12);
            PrinterBoard.SetBlock("DebugInfo", debug);

            var printer = new PrinterChange();
            printer.GetAllParam().PrinterSetting.sMoveSetting.nXMoveSpeed = 3;
            var server = new TcpIPAutoLocation();
            server.SetPrinterChange(printer);
            // If the server cannot start, Main ends without making a client.
            if (!server.Connect())
            {
                return;
            }
            using (var client = new TcpClient("127.0.0.1", 9003))
            {
                NetworkStream stream = client.GetStream();
                // Five seconds, so a request that gets no reply ends in an IOException rather than
                // a hang.
                stream.ReadTimeout = 5000;
                string[] requests = { "FENRORA:1,TAIL", "FENRORA:3,TAIL", "FENRORA:5,1,2.5,TAIL", "FENRORA:7,10,5,TAIL", "FENRORA:9,TAIL" };
                foreach (string request in requests)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(request);
                    stream.Write(bytes, 0, bytes.Length);
                    byte[] reply = new byte[1024];
                    int n = stream.Read(reply, 0, reply.Length);
                    Console.WriteLine(request + " -> " + Encoding.ASCII.GetString(reply, 0, n));
                }
            }
            // Holds the last MoveCmd call as three ints at offsets 0, 4 and 8, and is empty if no
            // MoveCmd call was made.
            byte[] move = PrinterBoard.GetBlock("MoveCmd");
            Console.WriteLine("Board move command: direction " + BitConverter.ToInt32(move, 0) + ", pulses " + BitConverter.ToInt32(move, 4) + ", speed " + BitConverter.ToInt32(move, 8));
            USB_RPT_MainUI_Param ui = new USB_RPT_MainUI_Param();
            EpsonLCD.GetMainUI_Param(ref ui);
            Console.WriteLine("Board print origin: " + ui.PrintOrigin + " in, setting Y origin: " + printer.GetAllParam().PrinterSetting.sBaseSetting.fYOrigin + " in");
            server.Close();
        }
    }
}
