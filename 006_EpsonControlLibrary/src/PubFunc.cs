/*
 * Provides static helpers shared by the control library: a USB control-transfer path built on
 * CyUSB, detection of the attached head board, XML serialization, struct and byte conversion, and
 * WinForms utilities. CtrlEndPt is the state they share. SendCommand rewrites its settings on
 * every call, and HB_type reaches the device through SendCommand, so the endpoint must be assigned
 * first. HB_type sends one read request, matches bytes 6 to 9 of the reply against a fixed table,
 * and caches a match in cur_HB_type. Floats reach the device through SetOutputData and then
 * SendCommand, while whole structures go through the Marshal-based converters and single fields
 * through the reflection-based ones.
 */
using System;
using System.Text;
using System.Configuration;
using CyUSB;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using CyUSB;


namespace EpsonControlLibrary
{
    /// <summary>
    /// Holds only static members, so every caller shares the one endpoint and the one cached board
    /// type.
    /// </summary>
    public class PubFunc
    {

 
        /// <summary>
        /// Reports the head board type, querying the device only while nothing is cached yet.
        /// Nothing shown here sets the cache back to HB_TYPE_NONE, so a detected type holds for the
        /// rest of the process.
        /// </summary>
        public static eheadBoardType HB_type
        {
            get
            {
                // HB_TYPE_NONE is the "not yet detected" marker. Any other value is returned
                // straight from the cache with no USB traffic.
                if (cur_HB_type == eheadBoardType.HB_TYPE_NONE)
                {
                    byte[] readBuf = new byte[10];
                    // Index comes before value in SendCommand's parameter list, so this passes
                    // 0x0000 as index and 0x0001 as value. Each of the 10 bytes is filled only if
                    // the transfer succeeds. Otherwise the buffer stays zero and no branch below
                    // matches.
                    SendCommand(ref readBuf, 0x5E, 0x0000, 0x0001, 0x40, CyConst.DIR_FROM_DEVICE);

                    // Each branch needs byte 6 to hold the listed code and bytes 7 to 9 to be
                    // zero. For example, a reply whose byte 6 is 0x24 followed by three zero bytes
                    // yields HB_TYPE_EPSON_4H and is cached.
                    if (readBuf != null && readBuf[6] == 0x16 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_EPSON_2H;
                        return eheadBoardType.HB_TYPE_EPSON_2H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x24 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_EPSON_4H;
                        return eheadBoardType.HB_TYPE_EPSON_4H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x1C && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_RIOCH_G4_8H;
                        return eheadBoardType.HB_TYPE_RIOCH_G4_8H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x25 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_RIOCH_G4_3H;
                        return eheadBoardType.HB_TYPE_RIOCH_G4_3H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x26 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_RIOCH_G5_3H;
                        return eheadBoardType.HB_TYPE_RIOCH_G5_3H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x27 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_RIOCH_G5_4H;
                        return eheadBoardType.HB_TYPE_RIOCH_G5_4H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x28 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_RIOCH_G4_8H_V2;
                        return eheadBoardType.HB_TYPE_RIOCH_G4_8H_V2;
                    }
                    else if (readBuf != null && readBuf[6] == 0x29 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_EPSON_1H;
                        return eheadBoardType.HB_TYPE_EPSON_1H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x2A && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_PANASONIC_2H;
                        return eheadBoardType.HB_TYPE_PANASONIC_2H;
                    }
                    else if (readBuf != null && readBuf[6] == 0x2B && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HeadNo_Epson_DX6mTFP;
                        return eheadBoardType.HeadNo_Epson_DX6mTFP;
                    }
                    else if (readBuf != null && readBuf[6] == 0x30 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HB_TYPE_RIOCH_G4_8H_GH220;
                        return eheadBoardType.HB_TYPE_RIOCH_G4_8H_GH220;
                    }
                    else if (readBuf != null && readBuf[6] == 0x31 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HeadNo_Epson_Gen5_XP600;
                        return eheadBoardType.HeadNo_Epson_Gen5_XP600;
                    }
                    else if (readBuf != null && readBuf[6] == 0x34 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.HeadNo_Epson_DX6mTFP_3HEAD;
                        return eheadBoardType.HeadNo_Epson_DX6mTFP_3HEAD;
                    }
                    else if (readBuf != null && readBuf[6] == 0x35 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.XAAR_1201_4HEAD;
                        return eheadBoardType.XAAR_1201_4HEAD;
                    }
                    else if (readBuf != null && readBuf[6] == 0x36 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.XAAR_1201_2HEAD;
                        return eheadBoardType.XAAR_1201_2HEAD;
                    }
                    else if (readBuf != null && readBuf[6] == 0x37 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.XAAR_1201_4HEAD_V2;
                        return eheadBoardType.XAAR_1201_4HEAD_V2;
                    }
                    else if (readBuf != null && readBuf[6] == 0x38 && readBuf[7] == 0x00 && readBuf[8] == 0x00 && readBuf[9] == 0x00)
                    {
                        cur_HB_type = eheadBoardType.XAAR_1201_2HEAD_V2;
                        return eheadBoardType.XAAR_1201_2HEAD_V2;
                    }

                    // An unrecognised or failed reply falls back to HB_TYPE_EPSON_2H without
                    // caching it. The next read of HB_type will therefore query the device again.
                    return eheadBoardType.HB_TYPE_EPSON_2H;
                }
                else
                {
                    return cur_HB_type;
                }
            }
        }
        /// <summary>
        /// Cache behind HB_type. It is written only when a reply matches one of the table entries.
        /// </summary>
        private static eheadBoardType cur_HB_type = eheadBoardType.HB_TYPE_NONE;

        /// <summary>
        /// Searches only the direct children of root, in document order, and returns the first
        /// whose Name equals name exactly (case-sensitive). It returns null when none matches.
        /// </summary>
        public static XmlElement GetFirstChildByName(XmlElement root, string name)
        {
            for (XmlNode ThisNode = root.FirstChild; ThisNode != null; ThisNode = ThisNode.NextSibling)
            {
                if (ThisNode.Name == name)
                {
                    // The cast assumes the matching node is an element. A non-element child whose
                    // Name equals the argument would throw InvalidCastException here.
                    return (XmlElement)ThisNode;
                }
            }
            return null;
        }
      
        /// <summary>
        /// Always reports false, so any code gated on it runs as if at run time.
        /// </summary>
        public static bool IsInDesignMode() {
            return false;
        }

        /// <summary>
        /// Widens every NumericUpDown under parent whose range the designer left at its default
        /// (0 to 100) to the uint range of the board values its callers hold (MotionTool's curve);
        /// bNegative also opens it below zero.
        /// </summary>
        public static void SetNumricMaxAndMin(Control parent, bool bNegative)
        {
            SetNumricMaxAndMin(parent, bNegative, uint.MaxValue);
        }

        /// <summary>The same up to maximum (and down to -maximum with bNegative).</summary>
        public static void SetNumricMaxAndMin(Control parent, bool bNegative, decimal maximum)
        {
            // Walks the whole control tree depth first. Only controls still at the exact 0 to 100
            // range are changed, so ranges already set in the designer are left alone.
            foreach (Control ctrl in parent.Controls)
            {
                NumericUpDown num = ctrl as NumericUpDown;
                if (num != null && num.Maximum == 100 && num.Minimum == 0)
                {
                    // Maximum is raised before Minimum is lowered, so the range never inverts part
                    // way through. A current Value inside 0 to 100 stays valid under the wider
                    // range.
                    num.Maximum = maximum;
                    if (bNegative)
                        num.Minimum = -maximum;
                }
                // Recurses into every child, NumericUpDown included, so controls nested in panels
                // or group boxes are reached too.
                SetNumricMaxAndMin(ctrl, bNegative, maximum);
            }
        }

        /// <summary>
        /// A preview file named relative to the program folder gets that folder in front; a full
        /// path is returned as it is.
        /// </summary>
        public static string GetFullPreviewPath(string fileName)
        {
            // Path.Combine returns fileName unchanged when it is rooted. For example, "a.png"
            // becomes StartupPath\a.png, while "D:\img\a.png" stays as it is.
            return Path.Combine(Application.StartupPath, fileName);
        }

        /// <summary>
        /// Role gate for factory pages: true only when the program's .config sets the appSettings
        /// value "FactoryUser" to true.
        /// </summary>
        public static bool IsFactoryUser()
        {
            bool factory;
            // A missing key gives null, and TryParse then fails, so the result is false. TryParse
            // ignores case, so both "True" and "true" enable the role.
            return bool.TryParse(ConfigurationManager.AppSettings["FactoryUser"], out factory) && factory;
        }

        /// <summary>
        /// Must be assigned before any SendCommand call or HB_type read; until then every command
        /// quietly returns false.
        /// </summary>
        public static CyControlEndPoint CtrlEndPt;

        #region XML

        /// <summary>
        /// Deserializes xmlString into a new object of type, which the caller must cast. Malformed
        /// XML, or a root element that does not match the type, makes XmlSerializer throw.
        /// </summary>
        public static object SystemConvertFromXml(string xmlString, Type type)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(type);
            StringReader stringReader = new StringReader(xmlString);
            object Value = xmlSerializer.Deserialize(stringReader);
            stringReader.Close();
            return Value;
        }

        /// <summary>
        /// Serializes o with XmlSerializer, then reparses the text so the root element can be
        /// trimmed before it is returned.
        /// </summary>
        public static string SystemConvertToXml(object o, Type type)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(type);
            StringWriter stringWriter = new StringWriter();
            xmlSerializer.Serialize(stringWriter, o);
            string XmlString = stringWriter.ToString();
            stringWriter.Close();

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(XmlString);
            // The serializer writes an XML declaration before the root element, so the last child
            // of the document is the root. Returning only its OuterXml drops the declaration.
            XmlElement root = (XmlElement)xmldoc.LastChild;
            // Strips every attribute of the root, including the namespace declarations
            // XmlSerializer adds to it, which yields a bare element string.
            root.RemoveAllAttributes();
            return root.OuterXml;
        }
        #endregion

        #region Struct and Byte[] Conversion

        /// <summary>
        /// Copies a marshalable struct into a byte array of exactly Marshal.SizeOf bytes, laid out
        /// as the marshaller lays it out, padding included. The unmanaged block is allocated only
        /// for the copy and is freed before returning.
        /// </summary>
        public static byte[] StructToBytes(object struvtObj)
        {
            int nSize = Marshal.SizeOf(struvtObj);
            byte[] bytes = new byte[nSize];
            IntPtr structPtr = Marshal.AllocHGlobal(nSize);
            // The false argument skips releasing old content of the block; here the block was just
            // allocated and holds none yet.
            Marshal.StructureToPtr(struvtObj, structPtr, false);
            Marshal.Copy(structPtr, bytes, 0, nSize);
            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }

        /// <summary>
        /// Gives the width in bytes of one value of a field's type, or of one element for array
        /// types. Float and int give 4, Int16 and UInt16 give 2, and byte gives 1. Any other type
        /// yields 0.
        /// </summary>
        private static int GetByteArrayLen(FieldInfo fieldinfo)
        {
            int len = 0;
            if (fieldinfo.FieldType == typeof(float) || fieldinfo.FieldType == typeof(int) || fieldinfo.FieldType == typeof(int[]) || fieldinfo.FieldType == typeof(float[]))
            {
                len = sizeof(float);
            }
            else if (fieldinfo.FieldType == typeof(Int16) || fieldinfo.FieldType == typeof(UInt16) || fieldinfo.FieldType == typeof(Int16[]) || fieldinfo.FieldType == typeof(UInt16[]))
            {
                len = sizeof(UInt16);
            }
            else if (fieldinfo.FieldType == typeof(byte) || fieldinfo.FieldType == typeof(byte[]))
            {
                len = 1;
            }
            return len;
        }

        /// <summary>
        /// Converts one field value, scalar or array, to bytes in the machine's byte order using
        /// BitConverter.
        /// </summary>
        private static byte[] GetBytes(FieldInfo fieldinfo, object struvtObj)
        {
            byte[] bytes = null;
            // The branch depends on the runtime value, but the element conversion depends on
            // fieldinfo.FieldType, so both must describe the same type.
            if (struvtObj.GetType().IsArray)
            {
                Array value = (Array)struvtObj;
                int len = GetByteArrayLen(fieldinfo);
                // For example, an Int16[] holding {1, 2} gets 2 × 2 = 4 bytes, written as 01 00 02
                // 00 on a little-endian machine.
                bytes = new byte[value.Length * len];
                int index = 0;
                for (int i = 0; i < value.Length; i++)
                {
                    byte[] tempBytes = null;
                    if (fieldinfo.FieldType == typeof(float[]))
                    {
                        tempBytes = BitConverter.GetBytes((float)value.GetValue(i));
                    }
                    else if (fieldinfo.FieldType == typeof(int[]))
                    {
                        tempBytes = BitConverter.GetBytes((int)value.GetValue(i));
                    }
                    else if (fieldinfo.FieldType == typeof(Int16[]))
                    {
                        tempBytes = BitConverter.GetBytes((Int16)value.GetValue(i));
                    }
                    else if (fieldinfo.FieldType == typeof(UInt16[]))
                    {
                        tempBytes = BitConverter.GetBytes((UInt16)value.GetValue(i));
                    }
                    else if (fieldinfo.FieldType == typeof(byte[]))
                    {
                        byte[] singleByte = new byte[1];
                        singleByte[0] = (byte)value.GetValue(i);
                        tempBytes = singleByte;
                    }
                    // For an array type outside the five handled ones, tempBytes stays null and
                    // this copy throws ArgumentNullException.
                    Buffer.BlockCopy(tempBytes, 0, bytes, index, tempBytes.Length);
                    index = index + tempBytes.Length;
                }
            }
            else
            {
                // A scalar field of any other type leaves bytes null, and that null is what is
                // returned.
                if (fieldinfo.FieldType == typeof(float))
                {
                    bytes = BitConverter.GetBytes((float)struvtObj);
                }
                else if (fieldinfo.FieldType == typeof(int))
                {
                    bytes = BitConverter.GetBytes((int)struvtObj);
                }
                else if (fieldinfo.FieldType == typeof(Int16))
                {
                    bytes = BitConverter.GetBytes((Int16)struvtObj);
                }
                else if (fieldinfo.FieldType == typeof(UInt16))
                {
                    bytes = BitConverter.GetBytes((UInt16)struvtObj);
                }
                else if (fieldinfo.FieldType == typeof(byte))
                {
                    byte[] singleByte = new byte[1];
                    singleByte[0] = (byte)struvtObj;
                    bytes = singleByte;
                }
            }
            return bytes;
        }
        #endregion

        #region control pump Motor

        /// <summary>
        /// Packs SourceValues into a local buffer and sends it. Anything the device writes back
        /// into that buffer is discarded, so only the success flag reaches the caller.
        /// </summary>
        public static bool SendCommand(float[] SourceValues, byte ReqCode, ushort index, ushort value, byte reqType, byte direction)
        {
            byte[] buf = SetOutputData(SourceValues);
            return SendCommand(ref buf, ReqCode, index, value, reqType, direction);
        }

        public static byte[] SetOutputData(float[] values)
        {
            // Each float takes 4 bytes in the machine's byte order. For example, {1.0f} becomes 00
            // 00 80 3F on a little-endian machine, and an empty array gives an empty buffer.
            byte[] output = new byte[values.Length * 4];
            int index = 0;
            for (int i = 0; i < values.Length; i++)
            {
                byte[] buf = BitConverter.GetBytes(values[i]);
                foreach (byte tmp in buf)
                {
                    output[index++] = tmp;
                }
            }
            return output;
        }

        /// <summary>
        /// Performs one control transfer through the shared CtrlEndPt and returns XferData's
        /// result, or false when no endpoint is assigned. For reads, buf is filled in place.
        /// </summary>
        public static bool SendCommand(ref byte[] buf, byte ReqCode, ushort index, ushort value, byte reqType, byte direction)
        {
            bool okRx = false;
            if (CtrlEndPt != null)
            {
                // All six endpoint settings are written on every call because CtrlEndPt is shared.
                // A value skipped here would carry over from whichever command ran last.
                CtrlEndPt.Target = CyConst.TGT_DEVICE;
                CtrlEndPt.ReqType = reqType;

                CtrlEndPt.Direction = direction;
                CtrlEndPt.ReqCode = ReqCode;
                CtrlEndPt.Value = value;
                CtrlEndPt.Index = index;
                // The transfer length is the whole buffer, so callers size buf to the exact
                // payload or reply they expect. The count XferData writes back into len is not
                // returned.
                int len = buf.Length;
                okRx = CtrlEndPt.XferData(ref buf, ref len);
            }
            return okRx;
        }


        /// <summary>
        /// Rebuilds a struct of the given type from the front of bytes, returning a boxed object
        /// for the caller to cast.
        /// </summary>
        public static object BytesToStruct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            // Input that is too short returns null instead of throwing. Extra bytes are ignored:
            // with a 12-byte struct, 10 input bytes give null, while 16 give a struct built from
            // the first 12.
            if (size > bytes.Length)
            {
                return null;
            }
            object structObj = null;
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, 0, structPtr, size);
            structObj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return structObj;
        }

        /// <summary>
        /// Reads one field from bytes at start and advances start past it. Fields are read back to
        /// back, so any padding between them is not skipped.
        /// </summary>
        private static object GetField(FieldInfo fieldinfo, byte[] bytes, ref int start)
        {
            object struvtObj = null;
            int len = GetByteArrayLen(fieldinfo);
            if (fieldinfo.FieldType.IsArray)
            {
                // Array length comes from the SizeConst of the field's first custom attribute. If
                // that attribute is not a MarshalAsAttribute the cast throws, and if the field has
                // no attributes the indexer throws.
                int count = ((MarshalAsAttribute)fieldinfo.GetCustomAttributes(false)[0]).SizeConst;
                if (fieldinfo.FieldType == typeof(float[]))
                {
                    struvtObj = (Array)new float[count];
                }
                else if (fieldinfo.FieldType == typeof(int[]))
                {
                    struvtObj = (Array)new int[count];
                }
                else if (fieldinfo.FieldType == typeof(Int16[]))
                {
                    struvtObj = (Array)new Int16[count];
                }
                else if (fieldinfo.FieldType == typeof(UInt16[]))
                {
                    struvtObj = (Array)new UInt16[count];
                }
                else if (fieldinfo.FieldType == typeof(byte[]))
                {
                    struvtObj = (Array)new byte[count];
                }
                // For example, a UInt16[] with SizeConst 3 read from start 4 takes offsets 4, 6
                // and 8, leaving start at 10. BitConverter throws if bytes runs out first.
                for (int i = 0; i < count; i++)
                {
                    if (fieldinfo.FieldType == typeof(float[]))
                    {
                        ((Array)struvtObj).SetValue(BitConverter.ToSingle(bytes, start), i);
                    }
                    else if (fieldinfo.FieldType == typeof(int[]))
                    {
                        ((Array)struvtObj).SetValue(BitConverter.ToInt32(bytes, start), i);
                    }
                    else if (fieldinfo.FieldType == typeof(Int16[]))
                    {
                        ((Array)struvtObj).SetValue(BitConverter.ToInt16(bytes, start), i);
                    }
                    else if (fieldinfo.FieldType == typeof(UInt16[]))
                    {
                        ((Array)struvtObj).SetValue(BitConverter.ToUInt16(bytes, start), i);
                    }
                    else if (fieldinfo.FieldType == typeof(byte[]))
                    {
                        ((Array)struvtObj).SetValue((byte)bytes[start], i);
                    }
                    // For an array type outside the five handled ones, len is 0 and the array
                    // stays null. The loop then leaves start unchanged and the method returns
                    // null.
                    start = start + len;
                }
            }
            else
            {
                if (fieldinfo.FieldType == typeof(float))
                {
                    struvtObj = BitConverter.ToSingle(bytes, start);
                }
                else if (fieldinfo.FieldType == typeof(int))
                {
                    struvtObj = BitConverter.ToInt32(bytes, start);
                }
                else if (fieldinfo.FieldType == typeof(Int16))
                {
                    struvtObj = BitConverter.ToInt16(bytes, start);
                }
                else if (fieldinfo.FieldType == typeof(UInt16))
                {
                    struvtObj = BitConverter.ToUInt16(bytes, start);
                }
                else if (fieldinfo.FieldType == typeof(byte))
                {
                    struvtObj = (byte)bytes[start];
                }
                // An unhandled scalar type has len 0, so start does not move and null is returned.
                start = start + len;
            }
            return struvtObj;
        }
        #endregion

    }

}
