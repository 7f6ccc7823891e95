// Stand-in for the CyUSB library (outside USB library, not served): only the members that
// EpsonControlLibrary calls. The "device" behind the endpoint is BoardMemory, the same memory
// that the printer-board stand-in (stubs/PrinterBoard) reads and writes, so that what is written
// through a command is what a later read of the same command returns (zeros before).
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

        public static void Write(int cmd, ushort value, ushort index, byte[] buf, int len)
        {
            len = Math.Min(len, buf.Length);
            var data = new byte[len];
            Array.Copy(buf, data, len);
            lock (blocks) blocks[(cmd, value, index)] = data;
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

        /// <summary>The memory as the board file holds it, in place of what was there.</summary>
        public static void Load(Dictionary<(int, ushort, ushort), byte[]> memory)
        {
            lock (blocks)
            {
                blocks.Clear();
                foreach (var b in memory)
                    blocks[b.Key] = b.Value;
            }
        }
    }
}
