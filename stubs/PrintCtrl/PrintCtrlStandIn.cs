// Stand-in for the print-board ActiveX control (the OCX behind PrintCtrlLib._DPrintCtrl) and for
// COM creating it inside AxPrintCtrl, neither of which exists here: a managed control whose
// answers come from the board state it holds, which the host sets.
using System;
using System.Reflection;
using AxPrintCtrlLib;
using PrintCtrlLib;

namespace Stubs
{
    public class PrintCtrlStandIn : _DPrintCtrl
    {
        public int TestResult;
        public byte BoardStatus;

        public void AboutBox()
        {
            Console.WriteLine("PrintCtrl stand-in");
        }

        public int HelloWord()
        {
            return TestResult;
        }

        public byte GetBoardStatus()
        {
            return BoardStatus;
        }

        // Puts this control where COM would: the wrapper's ocx field, which AttachInterfaces fills
        // from GetOcx() once the real control is created.
        public void AttachTo(AxPrintCtrl host)
        {
            typeof(AxPrintCtrl).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, this);
        }
    }
}
