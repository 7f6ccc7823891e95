// Stand-in for the printer board as its driver DLL sees it (outside device, not available here):
// the board's memory and the kernel messages the driver posts to the program's windows.
// EP0 commands go to CyUSB.BoardMemory, the memory CyUSB transfers also use; records (structs)
// and data blocks are kept here. What is written is what a later read returns, zeros before.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

namespace SolteBex
{
    public static class PrinterBoard
    {
        private static readonly Dictionary<string, byte[]> m_Blocks = new Dictionary<string, byte[]>();

        /// <summary>Reads the record of type T (zeros before one was set).</summary>
        public static int Get<T>(ref T record) where T : struct
        {
            record = (T)EpsonLCD.BytesToStruct(GetBlock(typeof(T).FullName), typeof(T));
            return 1;
        }

        /// <summary>Stores the record of type T.</summary>
        public static int Set<T>(T record) where T : struct
        {
            SetBlock(typeof(T).FullName, EpsonLCD.StructToBytes(record));
            return 1;
        }

        /// <summary>A named data block (empty before it was written).</summary>
        public static byte[] GetBlock(string name)
        {
            lock (m_Blocks)
                return m_Blocks.TryGetValue(name, out byte[] data) ? (byte[])data.Clone() : new byte[0];
        }

        public static int SetBlock(string name, byte[] data)
        {
            lock (m_Blocks) m_Blocks[name] = (byte[])data.Clone();
            return data.Length;
        }

        /// <summary>A value kept in a named block, e.g. a float or int setting.</summary>
        public static byte[] GetValue(string name, int size)
        {
            byte[] value = new byte[size];
            byte[] data = GetBlock(name);
            Array.Copy(data, value, Math.Min(size, data.Length));
            return value;
        }

        /// <summary>Product id "VVVVPPPP" from appSettings "ProductID" of the program's .config; 0 when unset.</summary>
        public static int GetProductID(ref ushort vendor, ref ushort product)
        {
            string id = ConfigurationManager.AppSettings["ProductID"];
            if (string.IsNullOrEmpty(id) || id.Length != 8)
                return 0;
            vendor = Convert.ToUInt16(id.Substring(0, 4), 16);
            product = Convert.ToUInt16(id.Substring(4, 4), 16);
            return 1;
        }

        /// <summary>
        /// Posts a kernel message (each registered message id, wParam = kind, lParam = payload) to
        /// every open top-level window; it is handled by the window's WndProc on the UI thread.
        /// </summary>
        public static void PostKernelMessage(CoreMsgEnum kind, int payload)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
                if (f.TopLevel && f.IsHandleCreated)
                    forms.Add(f);
            foreach (Form f in forms)
                foreach (uint msg in SystemCall.RegisteredMessages)
                {
                    Form form = f;
                    uint id = msg;
                    form.BeginInvoke(new Action(() =>
                    {
                        if (form.IsDisposed)
                            return;
                        Message m = Message.Create(form.Handle, (int)id, new IntPtr((int)kind), new IntPtr(payload));
                        wndProc.Invoke(form, new object[] { m });
                    }));
                }
        }

        /// <summary>The driver's report that a board command has completed.</summary>
        public static void CommandDone(Ep6Cmd cmd)
        {
            PostKernelMessage(CoreMsgEnum.CoreMsgEnum_Dev_Epson_LcdCmd_Done, (int)cmd);
        }
    }
}
