/*
 * Packs and unpacks a print-quality byte whose high nibble is the feather type and whose low
 * nibble is the feather strength, and maps a strength to a percentage. GetPrintQuality and
 * GetFeatherDetails undo each other while both enum values fit in four bits; for example, type 2
 * with strength 3 packs to 0x23, which unpacks back to 2 and 3.
 */
using System;

namespace SolteBex
{
    public class Feather
    {
        public static void GetFeatherDetails(byte PrintQuality, ref FeatherType Type, ref EpsonFeatherType Strength)
        {
            Type = (FeatherType)(byte)(PrintQuality >> 4);
            Strength = (EpsonFeatherType)(byte)(PrintQuality & 0x0F);
        }

        public static byte GetPrintQuality(FeatherType Type, EpsonFeatherType Strength)
        {
            byte PrintQuality = 0;
            PrintQuality = (byte)((byte)Type << 4);
            PrintQuality |= (byte)Strength;
            return PrintQuality;
        }

        /// <summary>
        /// Custom returns CustomValue unchanged, and any strength outside the switch gives 0.
        /// </summary>
        public static int GetPercentage(EpsonFeatherType Strength, int CustomValue)
        {
            int Percentage = 0;
            switch (Strength)
            {
                case EpsonFeatherType.None: Percentage = 0; break;
                case EpsonFeatherType.Small: Percentage = 25; break;
                case EpsonFeatherType.Medium: Percentage = 50; break;
                case EpsonFeatherType.Large: Percentage = 100; break;
                case EpsonFeatherType.Huge: Percentage = 400; break;
                case EpsonFeatherType.Custom: Percentage = CustomValue; break;
            }
            return Percentage;
        }
    }
}
