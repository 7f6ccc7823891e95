using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxPrintCtrlLib;
using AxVisualLayoutCtrlLib;
using Stubs;

namespace AxControlsHost
{
    // Plays a host form's part for the two ActiveX wrappers, with the stand-in controls in COM's place.
    internal class HostForm : Form
    {
        public AxPrintCtrl axPrintCtrl1;
        public AxLayoutCtrl axLayoutCtrl1;

        public HostForm()
        {
            axPrintCtrl1 = new AxPrintCtrl();
            axLayoutCtrl1 = new AxLayoutCtrl();
            ((ISupportInitialize)axPrintCtrl1).BeginInit();
            ((ISupportInitialize)axLayoutCtrl1).BeginInit();
            // The properties are set between BeginInit and EndInit, and after SuspendLayout, in
            // the order the forms designer emits them. EndInit runs only once both wrappers are in
            // Controls.
            SuspendLayout();
            axPrintCtrl1.Location = new System.Drawing.Point(12, 12);
            axPrintCtrl1.Name = "axPrintCtrl1";
            axPrintCtrl1.Size = new System.Drawing.Size(100, 50);
            axLayoutCtrl1.Location = new System.Drawing.Point(12, 70);
            axLayoutCtrl1.Name = "axLayoutCtrl1";
            axLayoutCtrl1.Size = new System.Drawing.Size(300, 200);
            Controls.Add(axPrintCtrl1);
            Controls.Add(axLayoutCtrl1);
            ((ISupportInitialize)axPrintCtrl1).EndInit();
            ((ISupportInitialize)axLayoutCtrl1).EndInit();
            // false: no layout pass is forced here.
            ResumeLayout(false);
        }

        // The form is built but not shown: Mono's AxHost cannot create a window off Windows.
        [STAThread]
        private static void Main()
        {
            var form = new HostForm();
            new PrintCtrlStandIn { TestResult = 1, BoardStatus = 0x21 }.AttachTo(form.axPrintCtrl1);
            new LayoutCtrlStandIn().AttachTo(form.axLayoutCtrl1);

            AxPrintCtrl print = form.axPrintCtrl1;
            print.ShowAboutBox();
            Console.WriteLine("HelloWord: " + print.HelloWord());
            Console.WriteLine("GetBoardStatus: 0x" + print.GetBoardStatus().ToString("X2"));

            AxLayoutCtrl layout = form.axLayoutCtrl1;
            byte[] data = { 7, 8, 9 };
            layout.Init();
            Console.WriteLine("GetStatus after Init: " + layout.GetStatus());
            layout.Start(true);
            layout.SetMode(2);
            // The buffer goes as a reference to its first element plus a count, the shape of a COM
            // byte-buffer parameter.
            layout.SetLayout(ref data[0], data.Length);
            layout.ShowAll();
            byte first;
            int len;
            // Only the first byte comes back, together with the length.
            layout.GetLayout(out first, out len);
            Console.WriteLine("GetLayout: first byte " + first + ", length " + len);
            Console.WriteLine("GetStatus after Start: " + layout.GetStatus() + ", CheckValid: " + layout.CheckValid());
            layout.Close();
            Console.WriteLine("GetStatus after Close: " + layout.GetStatus());
        }
    }
}
