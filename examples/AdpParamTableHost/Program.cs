using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CyUSB;
using EpsonControlLibrary;

namespace AdpParamTableHost
{
    /// <summary>
    /// Host of ADPParamTableControl: opens the board's control endpoint, shows a fresh AD table of
    /// the fitted head board's kind and saves it to XML and loads it back.
    /// Argument: the board's type code in hex (as the board answers request 0x5E, e.g. 1C for
    /// Ricoh Gen4 8H); it is put in the stand-in board's memory, playing the fitted board.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            PubFunc.CtrlEndPt = new CyControlEndPoint();
            if (args.Length > 0)
            {
                byte[] reply = new byte[10];
                reply[6] = byte.Parse(args[0], NumberStyles.HexNumber);
                BoardMemory.Write(0x5E, 0x0001, 0x0000, reply, reply.Length);
            }
            Application.EnableVisualStyles();
            Application.Run(new HostForm());
        }
    }

    class HostForm : Form
    {
        private readonly ADPParamTableControl table = new ADPParamTableControl();
        private readonly TextBox xml = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Location = new Point(335, 10), Size = new Size(380, 200) };

        public HostForm()
        {
            Text = "AD table: " + PubFunc.HB_type;
            ClientSize = new Size(725, 270);
            table.Location = new Point(10, 10);
            // A fresh table: every value zero, the first head and ink type.
            table.setAdParamT_Epson2HeadV1(new ADParamTable());
            table.setAdParamT_ricoh_gen4_8H(new ADParamTable_ricoh_gen4_8H());
            Button toXml = new Button { Text = "To XML", Location = new Point(335, 220), Width = 100 };
            Button fromXml = new Button { Text = "From XML", Location = new Point(445, 220), Width = 100 };
            toXml.Click += delegate { SaveTable(); };
            fromXml.Click += delegate { table.FromXML(xml.Text); };
            Controls.AddRange(new Control[] { table, xml, toXml, fromXml });
        }

        /// <summary>
        /// Takes the edited values into the table of the board type, then writes it as XML.
        /// </summary>
        private void SaveTable()
        {
            table.getAdParamT_Epson2HeadV1();
            table.getAdParamT_ricoh_gen4_8H();
            xml.Text = table.ToXML();
        }
    }
}
