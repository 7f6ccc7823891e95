/*
 * Reads and writes layer flags in the base printer setting. nLayerColorArray is used two ways: as
 * no-print bits (bit 0 color, bit 1 white, bit 2 varnish) or as two 2-bit EnumLayerType fields,
 * bits 0-1 and bits 2-3. GetWhitePrint and GetColorPrint decode that pair only when nWhiteInkLayer
 * is 2, taking the layer order from the reverse-print flag and SupportWhiteFlatCWRev, and
 * SetPropertyPrint encodes the pair back. TemperatureUnit is a named list of temperature values.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace SolteBex
{
    /// <summary>
    /// Names a list of temperatures that starts empty. Temperatures returns the list itself, so
    /// callers can change it as well as AddTemperature.
    /// </summary>
    public class TemperatureUnit
    {
        #region Field(s)
        private String m_Name;
        private List<Single> m_Temperatures;
        #endregion Field(s)

        #region Property(ies)
        public String Name { get { return m_Name; } }
        public List<Single> Temperatures { get { return m_Temperatures; } }
        #endregion Property(ies)

        #region Constructor(s)
        public TemperatureUnit(String Name)
        {
            m_Name = Name;
            m_Temperatures = new List<float>();

        }   
        #endregion Constructor(s)

        #region public method(s)
        public void AddTemperature(Single Temperature)
        {
            m_Temperatures.Add(Temperature);
        }
        #endregion public method(s)
    }
    public class PrinterSettingHelper
    {
        #region public static method(s)
        public static bool GetColorNoPrint(SPrinterSetting ss)
        {
            // These bits share the field with the layer-type pair, so bits 0 and 1 are also the
            // first layer field.
            return (ss.sBaseSetting.nLayerColorArray & 0x1) != 0x0;
        }
        public static bool GetWhiteNoPrint(SPrinterSetting ss)
        {
            return (ss.sBaseSetting.nLayerColorArray & 0x2) != 0x0;
        }

        public static bool GetVarnishNoPrint(SPrinterSetting ss)
        {
            return (ss.sBaseSetting.nLayerColorArray & 0x4) != 0x0;
        }

        public static bool GetWhitePrint(SPrinterSetting ss)
        {
            EnumLayerType whiteLayerType1 = EnumLayerType.Color;
            EnumLayerType whiteLayerType2 = EnumLayerType.Color;
            // Only a two-layer white setup can report white printing. Any other nWhiteInkLayer
            // returns false.
            if (ss.sBaseSetting.nWhiteInkLayer == 2)
            {
                // The low field is the first layer when bReversePrint and SupportWhiteFlatCWRev
                // are both true or both false. Otherwise bits 2-3 come first.
                if (ss.sBaseSetting.bReversePrint == true)
                {
                    if (Misc.SupportWhiteFlatCWRev)
                    {
                        whiteLayerType1 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray) & 0x3);
                        whiteLayerType2 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray >> 2) & 0x3);
                    }
                    else
                    {
                        whiteLayerType1 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray >> 2) & 0x3);
                        whiteLayerType2 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray) & 0x3);
                    }
                }
                else
                {
                    if (Misc.SupportWhiteFlatCWRev)
                    {
                        whiteLayerType1 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray >> 2) & 0x3);
                        whiteLayerType2 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray) & 0x3);

                    }
                    else
                    {
                        whiteLayerType1 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray) & 0x3);
                        whiteLayerType2 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray >> 2) & 0x3);
                    }
                }
                // White first with Fill or Color second counts as white printing. For example,
                // White in bits 0-1 and Fill in bits 2-3 with both flags false gives true.
                if (whiteLayerType1 == EnumLayerType.White && whiteLayerType2 == EnumLayerType.Fill)
                {
                    return true;
                }
                else if (whiteLayerType1 == EnumLayerType.White && whiteLayerType2 == EnumLayerType.Color)
                {
                    return true;
                }

            }
            return false;
        }

        public static bool GetColorPrint(SPrinterSetting ss)
        {
            EnumLayerType whiteLayerType1 = EnumLayerType.Color;
            EnumLayerType whiteLayerType2 = EnumLayerType.Color;

            // This check reads the layer order as GetWhitePrint does, with SupportWhiteFlatCWRev
            // swapping it again.
            if (ss.sBaseSetting.nWhiteInkLayer == 2)
            {
                if (ss.sBaseSetting.bReversePrint != Misc.SupportWhiteFlatCWRev)
                {
                    whiteLayerType1 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray >> 2) & 0x3);
                    whiteLayerType2 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray) & 0x3);
                }
                else
                {
                    whiteLayerType1 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray) & 0x3);
                    whiteLayerType2 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray >> 2) & 0x3);
                }
                // White then Fill means white only, so color is false. White then Color gives
                // true, and any other pair gives false.
                if (whiteLayerType1 == EnumLayerType.White && whiteLayerType2 == EnumLayerType.Fill)
                {
                    return false;
                }
                else if (whiteLayerType1 == EnumLayerType.White && whiteLayerType2 == EnumLayerType.Color)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (ss.sBaseSetting.nWhiteInkLayer <= 1)
            {
                // With zero or one layer only the low field matters, and Color there means color
                // prints.
                whiteLayerType1 = (EnumLayerType)((ss.sBaseSetting.nLayerColorArray) & 0x3);
                if (whiteLayerType1 == EnumLayerType.Color)
                    return true;
            }

            return false;
        }

        public static void SetPropertyNoPrint(ref SPrinterSetting ss, bool ColorNoPrint, bool WhiteNoPrint, bool VarnishNoPrint)
        {
            // The bits are built from zero and then overwrite the whole field, which also clears
            // any layer-type pair stored there.
            UInt32 uValue = 0;
            if (ColorNoPrint == true)
            {
                uValue |= 0x1;
            }
            if (WhiteNoPrint == true)
            {
                uValue |= 0x2;
            }
            if (VarnishNoPrint == true)
            {
                uValue |= 0x4;
            }
            ss.sBaseSetting.nLayerColorArray = uValue;
        }
        public static void SetPropertyPrint(ref SPrinterSetting ss, bool ColorPrint, bool WhitePrint, bool isReverse)
        {
            int uValue = 0;
            // White only writes White and Fill. isReverse alone sets the order: reversed puts Fill
            // in bits 0-1 and White in bits 2-3.
            if (WhitePrint == true && ColorPrint == false)
            {
                ss.sBaseSetting.nWhiteInkLayer = 0x2;
                if (isReverse == true)
                {
                    uValue |= ((int)EnumLayerType.Fill);
                    uValue |= ((int)EnumLayerType.White << 2);
                }
                else
                {
                    uValue |= ((int)EnumLayerType.White);
                    uValue |= ((int)EnumLayerType.Fill << 2);
                }
            }
            else if (WhitePrint == true && ColorPrint == true)
            {
                ss.sBaseSetting.nWhiteInkLayer = 0x2;
                if (isReverse == true)
                {
                    uValue |= ((int)EnumLayerType.Color);
                    uValue |= ((int)EnumLayerType.White << 2);
                }
                else
                {
                    uValue |= ((int)EnumLayerType.White);
                    uValue |= ((int)EnumLayerType.Color << 2);
                }
            }
            else if ((WhitePrint == false && ColorPrint == true) || (WhitePrint == false && ColorPrint == false))
            {
                ss.sBaseSetting.nWhiteInkLayer = 0x1;
                uValue |= ((int)EnumLayerType.Color);
            }

            // The whole field is replaced, so any earlier no-print bits are lost.
            ss.sBaseSetting.nLayerColorArray = (UInt32)(uValue);
        }
        public static void SetMultipleInk(ref SPrinterSetting ss, MultipleInkEnum Color, MultipleInkEnum White, MultipleInkEnum Varnish)
        {
            ss.sBaseSetting.multipleInk = (byte)(Color);
            ss.sBaseSetting.multipleWhiteInk = (byte)White;
            ss.sBaseSetting.multipleVarnishInk = (byte)Varnish;
        }

        public static float ZOriginMax
        {
            get
            {
                float origin = 0;
                // The bool result is not used. origin starts at 0 and the getter returns whatever
                // the call leaves in it.
                bool bRet = EpsonLCD.GetOriginZMax(ref origin);
                return origin;
            }
            set
            {
                EpsonLCD.SetOriginZMax(value);
            }
        }


        public static void SetPropertyWhiteInkLayer(ref SPrinterSetting ss, byte bReversePrint, byte whiteInkLayer, UInt32 layerColorArray)
        {
            // A zero whiteInkLayer leaves the setting untouched. Otherwise all three fields are
            // replaced, and any bReversePrint other than 1 is stored as false.
            if (whiteInkLayer != 0)
            {
                if (bReversePrint == 1)
                    ss.sBaseSetting.bReversePrint = true;
                else
                    ss.sBaseSetting.bReversePrint = false;

                ss.sBaseSetting.nWhiteInkLayer = whiteInkLayer;
                ss.sBaseSetting.nLayerColorArray = layerColorArray;
            }
        }
        #endregion public static method(s)
    }
}
