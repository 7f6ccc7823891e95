using System.Runtime.InteropServices;

namespace SolteBex
{
    /// <summary>Head, colour and data channel of one nozzle line.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NozzleLineData
    {
        public int HeadID;
        public int ColorID;
        public int DataChannel;
    }
}
