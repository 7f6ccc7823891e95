/*
 * A struct marshaled with fixed-length arrays of 10 and 1080 ints. The object-taking constructor
 * allocates both arrays, which would be null in a default struct.
 */
using System;

namespace PrinterStubC.CInterface
{
    [Serializable]
    public struct MediaTypeSetting
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
        public int[] nStepPerHead;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1080)]
        public int[] nPassStepArray;

        public MediaTypeSetting(object o)
        {
            nStepPerHead = new int[10];
            nPassStepArray = new int[1080];
            for (int i = 0; i < 10; i++)
            {
                // All ten per-head values start at 16600, or at 24590 when Misc.IsZennoVik_Roll is
                // set; nPassStepArray stays all zeros.
                nStepPerHead[i] = 16600;
                if (SolteBex.Misc.IsZennoVik_Roll)
                {
                    nStepPerHead[i] = 24590;
                }
            }
        }
    }
}
