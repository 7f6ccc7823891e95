// Stand-in for the USB dongle and its library (BYHXSoftLock, DongleKeyAlarm): no dongle can be
// plugged in here, so every call answers "no dongle" and no check passes.
using System;

namespace SolteBex
{
    public enum BYHX_SL_RetValue
    {
        BYHX_SL_RETURN_VALUE_SUCCESS = 0,
        BYHX_SL_RETURN_VALUE_NOFOUNDDOG = 1,
    }

    public static class BYHXSoftLock
    {
        public const int FIRST_S4_INDEX = 0;
        public static DongleKeyAlarm m_DongleKeyAlarm;

        public static BYHX_SL_RetValue GetFunctionWords(ref int functions)
        {
            functions = 0;
            return BYHX_SL_RetValue.BYHX_SL_RETURN_VALUE_NOFOUNDDOG;
        }

        public static BYHX_SL_RetValue GetDongleInfo(ref byte[] info, int index)
        {
            return BYHX_SL_RetValue.BYHX_SL_RETURN_VALUE_NOFOUNDDOG;
        }

        public static BYHX_SL_RetValue CheckValidDate(ref int minutes)
        {
            minutes = 0;
            return BYHX_SL_RetValue.BYHX_SL_RETURN_VALUE_NOFOUNDDOG;
        }

        public static void OnDeviceChange(IntPtr wParam, IntPtr lParam)
        {
        }
    }

    public class DongleKeyAlarm
    {
        public event EventHandler EncryptDogExpired;
        public event EventHandler EncryptDogLast100H;
        public event EventHandler LoadAndCheckDongleKeyFinished;

        // No dongle is found, so the alarm never starts and raises none of its events.
        public bool Start(IntPtr handle, bool b1, bool b2)
        {
            return false;
        }
    }
}
