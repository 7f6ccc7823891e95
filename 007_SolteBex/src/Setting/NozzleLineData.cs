using System.Runtime.InteropServices;

namespace SolteBex
{
    /// <summary>Smallest NozzleLineData for the temperature dialog: head, colour and data channel of a nozzle line.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NozzleLineData
    {
        public int HeadID;
        public int ColorID;
        public int DataChannel;
    }
}
