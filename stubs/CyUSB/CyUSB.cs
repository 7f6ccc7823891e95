// Stand-in for the CyUSB library (outside USB library, not served): only the members that
// EpsonControlLibrary calls. The "device" behind the endpoint is BoardMemory, the same memory
// that the printer-board stand-in (stubs/PrinterBoard) reads and writes, so that what is written
// through a command is what a later read of the same register returns (zeros before).
// The printer-board stand-in keeps this memory in its board file and writes it back after each write.
using System;
using System.Collections.Generic;

namespace CyUSB
{
    public static class CyConst
    {
        public const byte TGT_DEVICE = 0x00;
        public const byte DIR_TO_DEVICE = 0x00;
        public const byte DIR_FROM_DEVICE = 0x80;
    }

    public class CyControlEndPoint
    {
        public byte Target;
        public byte ReqType;
        public byte Direction;
        public byte ReqCode;
        public ushort Value;
        public ushort Index;

        public bool XferData(ref byte[] buf, ref int len)
        {
            if (Direction == CyConst.DIR_FROM_DEVICE)
                len = BoardMemory.Read(ReqCode, Value, Index, buf, len);
            else
            {
                BoardMemory.Write(ReqCode, Value, Index, buf, len);
                BoardMemory.Written?.Invoke();
            }
            return true;
        }
    }

    /// <summary>The board's memory: one register block per (command, value, index).</summary>
    public static class BoardMemory
    {
        private static readonly Dictionary<(int, ushort, ushort), byte[]> blocks = new Dictionary<(int, ushort, ushort), byte[]>();

        /// <summary>
        /// Registers that the programs write under another key than they read them with, or read
        /// with a reply header before the data: a write to (command, value, index) lands in the
        /// block read with value ReadValue, after Header bytes. -1 matches any value or index;
        /// ReadValue -1 keeps the written value. The first row that matches is taken.
        /// </summary>
        private static readonly (int Cmd, int Value, int Index, int ReadValue, int Header)[] registers =
        {
            (0x7F, -1, 0x21, 0, 0),     // channel values, their count in the value (first: any count)
            (0x7F, 2, -1, 3, 0),        // clean mode parameters, mode << 8 in the index
            (0x7F, 3, 0, 0x15, 0),      // a pattern print command (0x15 ...), kept apart from clean mode 0
            (0x7F, 36, -1, 28, 0),      // parameter block at an address (origin offset, speeds)
            (0x7F, 87, 0, 74, 2),       // XY distance
            (0x7F, 0x46, 0, 0x38, 2),   // printing spray
            (0x7F, 79, 0, 68, 0),       // closed nozzles of each group
            (122, 1, -1, 1, 2),         // double Y axis
            (0x5C, -1, -1, -1, 2),      // temperatures (targets, sub ink boxes)
            (0x92, -1, -1, -1, 2),      // media control, margin white X, negative pressure
        };

        /// <summary>The read key a write lands in (value changed in place) and the reply header before it.</summary>
        private static int Register(int cmd, ref ushort value, ushort index)
        {
            foreach (var r in registers)
                if (r.Cmd == cmd && (r.Value == -1 || r.Value == value) && (r.Index == -1 || r.Index == index))
                {
                    if (r.ReadValue != -1)
                        value = (ushort)r.ReadValue;
                    return r.Header;
                }
            return 0;
        }

        public static void Write(int cmd, ushort value, ushort index, byte[] buf, int len)
        {
            int header = Register(cmd, ref value, index);
            len = Math.Min(len, buf.Length);
            var data = new byte[header + len];
            Array.Copy(buf, 0, data, header, len);
            lock (blocks) blocks[(cmd, value, index)] = data;
        }

        /// <summary>What the block read with (command, value, index) holds (empty before a write).</summary>
        public static byte[] Get(int cmd, ushort value, ushort index)
        {
            lock (blocks)
                return blocks.TryGetValue((cmd, value, index), out byte[] data) ? (byte[])data.Clone() : new byte[0];
        }

        /// <summary>Fills buf with what was last written to the same command (zeros before); returns len.</summary>
        public static int Read(int cmd, ushort value, ushort index, byte[] buf, int len)
        {
            len = Math.Min(len, buf.Length);
            Array.Clear(buf, 0, len);
            lock (blocks)
                if (blocks.TryGetValue((cmd, value, index), out byte[] data))
                    Array.Copy(data, buf, Math.Min(len, data.Length));
            return len;
        }

        /// <summary>Called after a write through the endpoint: the printer-board stand-in keeps the memory in its board file.</summary>
        public static Action Written;

        /// <summary>Every register block, for the board file.</summary>
        public static Dictionary<(int, ushort, ushort), byte[]> All()
        {
            lock (blocks) return new Dictionary<(int, ushort, ushort), byte[]>(blocks);
        }

        /// <summary>The registers the board file holds, over what is there.</summary>
        public static void Load(Dictionary<(int, ushort, ushort), byte[]> memory)
        {
            lock (blocks)
                foreach (var b in memory)
                    blocks[b.Key] = b.Value;
        }

        public static void Clear()
        {
            lock (blocks) blocks.Clear();
        }
    }
}
