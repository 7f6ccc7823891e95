using System;
using System.Runtime.InteropServices;

namespace SolteBex
{
    // RPT_020
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct FW_HeadBoard
    {
        // 使用的名称         32Bytes
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Name;

        // bit0-7   最大MAP板数量    0[0-255]
        // bit8-11  每块MAP板上的喷头数量            0[0-15]
        // bit12-14 加热通道数(聚墨机)                0[0-7]
        // bit15-18 量测通道数(日光灯)                0[0-7]
        // bit19-21 高压电源通道数(未定义)            0[0-7]
        // bit22-23 HSD Active Width                 1[0-3] (4bit,8bit,10 bit,12bit)
        // bit24-25 HSD Phase Configuration          2[0-3] (1,2,8,4) a,b,c,d 
        // bit26    HSD Signalling Configuration     0[0-1] (0:single_end, 1:differential)
        // bit27    DPI Split HSD                    0[0-1] (0:NO, 1:YES)
        // bit28    Hardware Firing Pulses  0[0-1] (0:NO,1:YES) “Hardware Firing Pulses” option is enabled
        // bit29    Decreasing  0[0-1] (0:Increasing, 1:Decreasing) HSD Logical Line Index 
        // bit30    Heater Software PWM 0[0-1] (0:NO,1:YES) HSD has heater software PWM
        // bit31    保留
        public uint BitFlag;

        /// <summary>
        /// Bits 0-7. Example: 0x1234 gives 0x34. The setter keeps every other bit of BitFlag.
        /// </summary>
        public uint MaxMapBoard
        {
            get { return this.BitFlag & 0x000000ff; }
            set
            {
                this.BitFlag &= 0xffffff00;
                this.BitFlag |= (value & 0x000000ff);
            }
        }

        /// <summary>
        /// Masks bits 8-11 in place without shifting. Example: BitFlag 0x0300 reads as 0x300, not
        /// 3, and the setter expects the value already shifted to bit 8.
        /// </summary>
        public uint MaxHeadNum
        {
            get { return this.BitFlag & 0x00000F00; }
            set
            {
                this.BitFlag &= 0xfffff0ff;
                this.BitFlag |= (value & 0x00000F00);
            }
        }

        /// <summary>
        /// Bits 12-14, read and written in place without a shift, like MaxHeadNum.
        /// </summary>
        public uint HeatChannelNum
        {
            get { return this.BitFlag & 0x00007000; }
            set
            {
                this.BitFlag &= 0xffff8fff;
                this.BitFlag |= (value & 0x00007000);
            }
        }
 
        /// <summary>
        /// Bits 15-17, read and written in place without a shift.
        /// </summary>
        public uint TemperatureChannelNum
        {
            get { return this.BitFlag & 0x00038000; }
            set
            {
                this.BitFlag &= 0xfffc7fff;
                this.BitFlag |= (value & 0x00038000);
            }
        }

        /// <summary>
        /// Bits 18-20, read and written in place without a shift.
        /// </summary>
        public uint VoltageChannelNum
        {
            get { return this.BitFlag & 0x001c0000; }
            set
            {
                this.BitFlag &= 0xffe3ffff;
                this.BitFlag |= (value & 0x001c0000);
            }
        }
    }
}
