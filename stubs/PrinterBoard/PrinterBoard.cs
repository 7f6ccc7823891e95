// Stand-in for the printer board as its driver DLL sees it (outside device, not available here):
// the board's memory, its status and the kernel messages the driver posts to the program's windows.
// EP0 commands go to CyUSB.BoardMemory, the memory CyUSB transfers also use; records (structs)
// and data blocks are kept here. What is written is what a later read returns. The board is
// described by Board.xml in the program folder, read at start; each write goes back to it, so the
// board keeps it over a restart. What neither the file nor a write has set reads as zeros.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SolteBex
{
    public static class PrinterBoard
    {
        private static readonly Dictionary<string, byte[]> m_Blocks = new Dictionary<string, byte[]>();
        /// <summary>Records of the board file by field name, until the program first reads them as their type.</summary>
        private static readonly Dictionary<string, XElement> m_Records = new Dictionary<string, XElement>();
        private static readonly Dictionary<string, Type> m_Types = new Dictionary<string, Type>();
        private static readonly Dictionary<Type, XmlSerializer> m_Serializers = new Dictionary<Type, XmlSerializer>();
        private static string m_File;
        private static JetStatusEnum m_Status = JetStatusEnum.READY;

        static PrinterBoard()
        {
            Read(Path.Combine(Application.StartupPath, "Board.xml"));
        }

        /// <summary>Reads the record of type T (zeros before one was set).</summary>
        public static int Get<T>(ref T record) where T : struct
        {
            return Get(typeof(T).FullName, ref record);
        }

        /// <summary>Reads the record kept under name (zeros before one was set).</summary>
        public static int Get<T>(string name, ref T record) where T : struct
        {
            lock (m_Blocks)
            {
                m_Types[name] = typeof(T);
                if (m_Records.TryGetValue(name, out XElement xml))
                {
                    m_Blocks[name] = EpsonLCD.StructToBytes(Serializer(typeof(T)).Deserialize(new StringReader(xml.ToString())));
                    m_Records.Remove(name);
                }
                record = (T)EpsonLCD.BytesToStruct(GetBlock(name), typeof(T));
            }
            return 1;
        }

        /// <summary>Stores the record of type T.</summary>
        public static int Set<T>(T record) where T : struct
        {
            return Set(typeof(T).FullName, record);
        }

        public static int Set<T>(string name, T record) where T : struct
        {
            lock (m_Blocks)
            {
                m_Types[name] = typeof(T);
                m_Records.Remove(name);
                SetBlock(name, EpsonLCD.StructToBytes(record));
            }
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
            lock (m_Blocks)
            {
                m_Blocks[name] = (byte[])data.Clone();
                Save();
            }
            return data.Length;
        }

        #region the board file
        /// <summary>
        /// Reads a board file, in place of all the board holds: Record elements (a struct by
        /// field name, under the name the board keeps it), Block elements (hex bytes) and Ep0
        /// elements (the EP0 register of command, value and index, hex bytes). Later writes go
        /// back to that file; with no file the board is empty and kept in memory only.
        /// </summary>
        public static void Load(string file)
        {
            lock (m_Blocks)
            {
                m_Blocks.Clear();
                m_Records.Clear();
                CyUSB.BoardMemory.Clear();
                m_Status = JetStatusEnum.READY;
                Read(file);
            }
        }

        /// <summary>Adds what the board file holds to the board (over what is there).</summary>
        private static void Read(string file)
        {
            lock (m_Blocks)
            {
                m_File = File.Exists(file) ? file : null;
                Dictionary<(int, ushort, ushort), byte[]> ep0 = new Dictionary<(int, ushort, ushort), byte[]>();
                if (m_File != null)
                    foreach (XElement e in XDocument.Load(m_File).Root.Elements())
                    {
                        if (e.Name == "Record")
                            m_Records[(string)e.Attribute("Name")] = e.Elements().First();
                        else if (e.Name == "Block")
                            m_Blocks[(string)e.Attribute("Name")] = Hex(e.Value);
                        else if (e.Name == "Ep0")
                            ep0[(Number(e, "Command"), (ushort)Number(e, "Value"), (ushort)Number(e, "Index"))] = Hex(e.Value);
                    }
                CyUSB.BoardMemory.Load(ep0);
                CyUSB.BoardMemory.Written = Save;
            }
        }

        /// <summary>Writes all the board holds back to its file (none when it has no file).</summary>
        public static void Save()
        {
            lock (m_Blocks)
            {
                if (m_File == null)
                    return;
                SortedDictionary<string, XElement> entries = new SortedDictionary<string, XElement>(StringComparer.Ordinal);
                foreach (KeyValuePair<string, XElement> r in m_Records)
                    entries[r.Key] = new XElement("Record", new XAttribute("Name", r.Key), r.Value);
                foreach (KeyValuePair<string, byte[]> b in m_Blocks)
                {
                    XElement record = m_Types.TryGetValue(b.Key, out Type type) ? Record(type, b.Value) : null;
                    entries[b.Key] = record != null ? new XElement("Record", new XAttribute("Name", b.Key), record)
                        : new XElement("Block", new XAttribute("Name", b.Key), Hex(b.Value));
                }
                XElement board = new XElement("Board", entries.Values);
                foreach (KeyValuePair<(int, ushort, ushort), byte[]> e in CyUSB.BoardMemory.All().OrderBy(e => e.Key))
                    board.Add(new XElement("Ep0", new XAttribute("Command", e.Key.Item1.ToString("X2")), new XAttribute("Value", e.Key.Item2.ToString("X4")),
                        new XAttribute("Index", e.Key.Item3.ToString("X4")), Hex(e.Value)));
                new XDocument(new XComment(" The printer-board stand-in's board (stubs/PrinterBoard): read at start, written back on each write. "), board).Save(m_File);
            }
        }

        /// <summary>A record by field name; null for a type the serializer can't write (not public), kept as hex bytes.</summary>
        private static XElement Record(Type type, byte[] data)
        {
            try
            {
                XDocument record = new XDocument();
                using (System.Xml.XmlWriter w = record.CreateWriter())
                    Serializer(type).Serialize(w, EpsonLCD.BytesToStruct(data, type), new XmlSerializerNamespaces(new[] { System.Xml.XmlQualifiedName.Empty }));
                return record.Root;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>The serializer of a record type, its byte arrays written as hex, other arrays as a list in one attribute.</summary>
        private static XmlSerializer Serializer(Type type)
        {
            if (!m_Serializers.TryGetValue(type, out XmlSerializer s))
            {
                XmlAttributeOverrides hex = new XmlAttributeOverrides();
                HexArrays(type, hex);
                m_Serializers[type] = s = new XmlSerializer(type, hex);
            }
            return s;
        }

        private static void HexArrays(Type type, XmlAttributeOverrides hex)
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType == typeof(byte[]))
                    hex.Add(type, f.Name, new XmlAttributes { XmlElements = { new XmlElementAttribute { DataType = "hexBinary" } } });
                else if (f.FieldType.IsArray && f.FieldType.GetElementType().IsPrimitive)
                    hex.Add(type, f.Name, new XmlAttributes { XmlAttribute = new XmlAttributeAttribute() });
                else if (f.FieldType.IsValueType && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum)
                    HexArrays(f.FieldType, hex);
        }

        private static byte[] Hex(string text)
        {
            string[] bytes = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            return Array.ConvertAll(bytes, b => byte.Parse(b, NumberStyles.HexNumber));
        }

        /// <summary>Hex bytes, 32 a line.</summary>
        private static string Hex(byte[] data)
        {
            return string.Concat(data.Select((b, i) => (i == 0 ? "" : i % 32 == 0 ? "\n" : " ") + b.ToString("X2")));
        }

        private static int Number(XElement e, string attribute)
        {
            return int.Parse((string)e.Attribute(attribute), NumberStyles.HexNumber);
        }
        #endregion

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

        /// <summary>The board status: ready at start, printing while a print runs.</summary>
        public static JetStatusEnum Status
        {
            get { return m_Status; }
        }

        /// <summary>Changes the status, as MSG_STATUSCHANGE tells the program.</summary>
        public static void SetStatus(JetStatusEnum status)
        {
            m_Status = status;
            PostKernelMessage(CoreMsgEnum.MSG_STATUSCHANGE, (int)status);
        }

        /// <summary>
        /// Posts a kernel message (each registered message id, wParam = kind, lParam = payload) to
        /// every open top-level window; it is handled by the window's WndProc on the UI thread.
        /// Posting may come from any thread, while the UI thread opens and closes windows: a window
        /// gone meanwhile gets nothing, as a message posted to a destroyed window.
        /// </summary>
        public static void PostKernelMessage(CoreMsgEnum kind, int payload)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            List<Form> forms = null;
            while (forms == null)
            {
                try
                {
                    forms = Application.OpenForms.Cast<Form>().Where(f => f.TopLevel && f.IsHandleCreated).ToList();
                }
                catch (InvalidOperationException)
                {
                    // a window opened or closed while the list was read
                }
            }
            foreach (Form f in forms)
                foreach (uint msg in SystemCall.RegisteredMessages)
                {
                    Form form = f;
                    uint id = msg;
                    try
                    {
                        form.BeginInvoke(new Action(() =>
                        {
                            if (form.IsDisposed)
                                return;
                            Message m = Message.Create(form.Handle, (int)id, new IntPtr((int)kind), new IntPtr(payload));
                            wndProc.Invoke(form, new object[] { m });
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                        // the window's handle is gone
                    }
                }
        }

        /// <summary>The driver's report that a board command has completed.</summary>
        public static void CommandDone(Ep6Cmd cmd)
        {
            PostKernelMessage(CoreMsgEnum.CoreMsgEnum_Dev_Epson_LcdCmd_Done, (int)cmd);
        }
    }
}
