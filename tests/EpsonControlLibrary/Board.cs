using System.Reflection;
using CyUSB;
using EpsonControlLibrary;

namespace Tests.EpsonControlLibrary
{
    internal static class Board
    {
        /// <summary>
        /// Plays the fitted head board (its answer to request 0x5E carries the type code in byte
        /// 6) and starts PubFunc afresh, as a restart of the program would.
        /// </summary>
        public static void Fit(byte code)
        {
            PubFunc.CtrlEndPt = new CyControlEndPoint();
            Answer(code);
            typeof(PubFunc).GetField("cur_HB_type", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, eheadBoardType.HB_TYPE_NONE);
        }

        public static void Answer(byte code)
        {
            byte[] reply = new byte[10];
            reply[6] = code;
            BoardMemory.Write(0x5E, 0x0001, 0x0000, reply, reply.Length);
        }
    }
}
