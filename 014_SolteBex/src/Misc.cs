using System;

using System.IO;
using System.Windows.Forms;
using System.Xml;
using EpsonControlLibrary;

namespace SolteBex
{
    /// <summary>
    /// The misc class.
    /// </summary>
    public class Misc
    {


        //用来计算Property.bin要传送过去的字节long数，目前在某文件夹读取判断
        /// <summary>
        /// The get propertybin size.
        /// </summary>
        /// <returns>The <see cref="long"/>.</returns>
        public static long GetPropertybinSize()
        {
            long len = 0;
            ushort vendor = 0;
            ushort product = 0;
            CoreInterface.GetProductID(ref vendor, ref product);
            // Builds StartupPath\VVVV\PPPP\Property.bin from the device ID in zero-padded
            // uppercase hex. The result of GetProductID is not checked, so if the call leaves
            // vendor and product at 0 the path used is ...\0000\0000\Property.bin.
            string propertyBinBigFile = Application.StartupPath + Path.DirectorySeparatorChar + vendor.ToString("X4") + Path.DirectorySeparatorChar + product.ToString("X4") + Path.DirectorySeparatorChar + "Property.bin";
            // A missing file yields length 0 rather than an exception.
            if (File.Exists(propertyBinBigFile))
            {
                FileInfo fin = new FileInfo(propertyBinBigFile);
                len = fin.Length;
            }

            return len;
        }

        /// <summary>
        /// The get app speed.
        /// </summary>
        public static void GetAppSpeed()
        {
            // 4 is the fallback used when IsHMLSpeed throws or returns anything other than 1.
            // SystemCall.AppSpeed is always assigned, even after a failure.
            int appSpeed = 4;
            try
            {
                // Only a return value of exactly 1 selects speed 6. Any other value keeps 4.
                if (CoreInterface.IsHMLSpeed() == 1)
                {
                    appSpeed = 6;
                }
                else
                {
                    appSpeed = 4;
                }
            }
            catch { }
            SystemCall.AppSpeed = appSpeed;
        }


        /// <summary>
        /// The read int.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>The <see cref="int"/>.</returns>
        public static int ReadInt(byte[] buffer, int offset)
        {
            // Assembles a little-endian 32-bit value, with the byte at offset as the least
            // significant. For example, bytes 78 56 34 12 give 0x12345678. Byte 3 is shifted into
            // bit 31, so a last byte of 0x80 or more gives a negative int. Using + here gives the
            // same result as | because the shifted bytes never overlap. offset through offset+3
            // must lie inside buffer, otherwise an IndexOutOfRangeException is thrown.
            int i = ((buffer[offset + 0]) +
                     (buffer[offset + 1] << 8) +
                     (buffer[offset + 2] << 16) +
                     (buffer[offset + 3] << 24));
            return i;
        }

        /// <summary>
        /// The write int.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="Value">The value.</param>
        public static void WriteInt(byte[] buffer, int offset, int Value)
        {
            // Writes Value as 4 little-endian bytes, the inverse of ReadInt. For example,
            // 0x12345678 is stored as 78 56 34 12, and -1 is stored as FF FF FF FF. The mask
            // discards the sign bits that the arithmetic shift carries in. Bytes are written one
            // at a time, so a buffer too short for the last byte is already partly overwritten
            // when the exception is thrown.
            buffer[offset + 0] = (byte)(Value & 255);
            buffer[offset + 1] = (byte)((Value >> 8) & 255);
            buffer[offset + 2] = (byte)((Value >> 16) & 255);
            buffer[offset + 3] = (byte)((Value >> 24) & 255);
        }
        /// <summary>
        /// The is inkwin.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsInkwin()
        {
            try
            {
                // The catch covers a VendorProduct that is null or shorter than 4 characters,
                // where Substring throws. Either case counts as not matching.
                return ("001D" == GlobalSetting.Instance.VendorProduct.Substring(0, 4) || "009D" == GlobalSetting.Instance.VendorProduct.Substring(0, 4));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The is small uv.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsSmallUV()
        {
            return (GlobalSetting.Instance.VendorProduct.Length >= 4 &&
                    "00B0" == GlobalSetting.Instance.VendorProduct.Substring(0, 4));
        }

        /// <summary>
        /// The is uranus.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsUranus()
        {
            return ("00480400" == GlobalSetting.Instance.VendorProduct);
        }
        
        /// <summary>
        /// The is aojet.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsAojet()
        {
            return (VendorProductId.AOJET == GlobalSetting.Instance.VendorProduct);
        }


        /// <summary>
        /// The is li yu.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsLiYu()
        {

            // Requires more than 4 characters, so a bare 4-character vendor code does not match
            // even when the prefix is right. A null value short-circuits before Substring is
            // reached.
            return GlobalSetting.Instance.VendorProduct != null &&
                   GlobalSetting.Instance.VendorProduct.Length > 4 &&
                   "0401" == GlobalSetting.Instance.VendorProduct.Substring(0, 4);
        }
        /// <summary>
        /// The is yin ke li.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsYinKeLi()
        {

            return GlobalSetting.Instance.VendorProduct != null &&
                   GlobalSetting.Instance.VendorProduct.Length > 4 &&
                   "0078" == GlobalSetting.Instance.VendorProduct.Substring(0, 4);
        }
        /// <summary>
        /// The is xin jing tai.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsXinJingTai()
        {

            return "03020500" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// Gets a value indicating whether the is support cali dot setting.
        /// </summary>
        public static bool IsSupportCaliDotSetting
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// The is hw setting simple.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsHWSettingSimple()
        {
            return (VendorProductId.AOJET == GlobalSetting.Instance.VendorProduct ||
                "04010500" == GlobalSetting.Instance.VendorProduct);

        }

        /// <summary>
        /// The using new uv.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool UsingNewUV()
        {

            // A Ricoh head qualifies on its own, before the product ID is read.
            SPrinterProperty sp = new SPrinterProperty();
            CoreInterface.GetSPrinterProperty(ref sp);
            if (SPrinterProperty.IsRicoh(sp.ePrinterHead))
                return true;


            ushort product = 0;
            ushort vendor = 0;
            // The listed codes are checked only when GetProductID reports success. A failed read
            // falls through to false.
            int ret = CoreInterface.GetProductID(ref vendor, ref product);
            if (ret != 0)
            {

                string vp = vendor.ToString("X4") + product.ToString("X4");
                if ("00BA0400" == vp || "00980400" == vp || "00850400" == vp || "00550400" == vp)
                {
                    return true;

                }

            }

            return false;
        }
        /// <summary>
        /// Gets a value indicating whether the is g r z q u v.
        /// </summary>
        public static bool IsGRZQUV
        {
            get
            {
                return "04010500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// The only use v sd 2.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool OnlyUseVSD2()
        {
            return false;
        }

        /// <summary>
        /// The support multi layer print.
        /// </summary>
        /// <param name="printerProperty">The printer property.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportMultiLayerPrint(SPrinterProperty printerProperty)
        {
            return true;
        }

        /// <summary>
        /// The support white control on edit job form.
        /// </summary>
        /// <param name="venderProductId">The vender product id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportWhiteControlOnEditJobForm(String venderProductId)
        {
            return IsDYSS_SingleHeadBoard(venderProductId);
        }

        /// <summary>
        /// The support move to rear.
        /// </summary>
        /// <param name="venderProductId">The vender product id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportMoveToRear(String venderProductId)
        {
            return IsDYSS_SingleHeadBoard(venderProductId);
        }


        /// <summary>
        /// The d yss_ common type.
        /// </summary>
        /// <param name="venderProductId">The vender product id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool DYSS_CommonType(String venderProductId)
        {
            return IsDYSS_SingleHeadBoard(venderProductId);
        }

        /// <summary>
        /// The support sub ink.
        /// </summary>
        /// <param name="venderProductId">The vender product id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportSubInk(String venderProductId)
        {
            // The exact inverse of IsDYSS_SingleHeadBoard. The single-head board is the only code
            // that loses sub-ink, and every other code keeps it.
            return !IsDYSS_SingleHeadBoard(venderProductId);
        }

        /// <summary>
        /// The is d yss_ single head board.
        /// </summary>
        /// <param name="venderProductId">The vender product id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsDYSS_SingleHeadBoard(String venderProductId)
        {
            bool bRet = false;
            if ("00B00500" == venderProductId)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// The is d yss 16 h.
        /// </summary>
        /// <param name="vid">The vid.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsDYSS16H(string vid = "")
        {
            bool bRet = false;
            // An empty vid means the global VendorProduct is used instead. vid must not be null,
            // because Length is read before any other check.
            if (vid.Length == 0)
            {
                if ("00BF0500" == GlobalSetting.Instance.VendorProduct)
                {
                    bRet = true;
                }
            }
            else
            {
                if ("00BF0500" == vid)
                {
                    bRet = true;
                }
            }
            return bRet;
        }
        /// <summary>
        /// The is tate.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsTate()
        {
            // When no VendorProduct is stored yet, the device is queried directly. If that query
            // fails, vid stays empty, and IsTate("") returns false through its catch.
            if (GlobalSetting.Instance.VendorProduct == "")
            {
                String vid = "";
                ushort vendor = 0;
                ushort product = 0;
                int ret = CoreInterface.GetProductID(ref vendor, ref product);
                if (ret != 0)
                {
                    vid = vendor.ToString("X4") + product.ToString("X4");
                }
                return IsTate(vid);
            }
            return IsTate(GlobalSetting.Instance.VendorProduct);
        }
        /// <summary>
        /// The is tate.
        /// </summary>
        /// <param name="venderProductId">The vender product id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsTate(string venderProductId)
        {
            try
            {
                // The first two codes match on the 4-character vendor prefix, so any product of
                // those vendors qualifies. The last two must match the full 8-character code. A
                // string shorter than 4 characters throws in Substring and is caught as false.
                String vid = venderProductId.Substring(0, 4);
                return "0098" == vid ||
                    "0018" == vid ||
                    "00470400" == venderProductId ||
                    "00550400" == venderProductId;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The is zensavia_ flat_ uv.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsZensavia_Flat_UV()
        {
            return false;
        }

        /// <summary>
        /// The is support measure paper.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsSupportMeasurePaper()
        {
            // IsCaiRui is one more exact code compare, so this stays a pure check of the stored
            // code.
            if (GlobalSetting.Instance.VendorProduct == "00050400" ||
                GlobalSetting.Instance.VendorProduct == "00850400" ||
                IsCaiRui ||
                GlobalSetting.Instance.VendorProduct == "00530500")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The is support auto flash.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsSupportAutoFlash()
        {
            // Unlike the plain code compares, IsGongZeng_Roll can query the device when no
            // VendorProduct is stored.
            if (GlobalSetting.Instance.VendorProduct == "00390400" ||
                IsGongZeng_Roll ||
                GlobalSetting.Instance.VendorProduct == "02090400" ||
                GlobalSetting.Instance.VendorProduct == "00440400")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gets a value indicating whether the is dgen.
        /// </summary>
        public static bool IsDgen
        {
            get
            {
                return GlobalSetting.Instance.VendorProduct == "00390400";
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is new clean u i.
        /// </summary>
        public static bool IsNewCleanUI
        {
            get { return IsDgen; }
        }

        /// <summary>
        /// The is design mode.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsDesignMode()
        {
            return false;
        }
        /// <summary>
        /// The set y continue.
        /// </summary>
        /// <param name="YContinue">The y continue.</param>
        /// <param name="mEpsonExAll">The m epson ex all.</param>
        /// <param name="ss">The ss.</param>
        public static void SetYContinue(bool YContinue, ref EpsonExAllParam mEpsonExAll, ref SPrinterSetting ss)
        {
            // Only one of the two ref arguments is changed, chosen by FlatMachine. GetYContinue
            // must see the same FlatMachine value, or it reads the field that was not written.
            if (GlobalSetting.Instance.FlatMachine)
            {
                mEpsonExAll.sUSB_RPT_Media_Info.Prt_Y_continue = (byte)(YContinue ? 1 : 0);
            }
            else
            {
                ss.sBaseSetting.bYPrintContinue = YContinue;
            }
        }

        /// <summary>
        /// The get y continue.
        /// </summary>
        /// <param name="mEpsonExAll">The m epson ex all.</param>
        /// <param name="ss">The ss.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool GetYContinue(EpsonExAllParam mEpsonExAll, SPrinterSetting ss)
        {
            if (GlobalSetting.Instance.FlatMachine)
            {
                // Only the exact byte value 1 counts as on. Any other value, including 2 or 255,
                // reads as off.
                if (1 != mEpsonExAll.sUSB_RPT_Media_Info.Prt_Y_continue)
                {
                    return false;
                }
                return true;
            }
            return ss.sBaseSetting.bYPrintContinue;
        }
        /// <summary>
        /// The get formatted time span.
        /// </summary>
        /// <param name="ts">The ts.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetFormattedTimeSpan(TimeSpan ts)
        {
            // TotalHours is floored instead of using Hours, so whole days are folded into the hour
            // count. For example, 1 day 2h 3m 4s formats as "26h:3m:4s". Minutes and seconds are
            // not zero-padded. For a negative span, Floor rounds away from zero while Minutes
            // keeps its own sign, so -30 minutes formats as "-1h:-30m:0s".
            return string.Format("{0}h:{1}m:{2}s", Math.Floor(ts.TotalHours), ts.Minutes, ts.Seconds);
        }

        /// <summary>
        /// 脱墨泵
        /// </summary>
        /// <returns></returns>
        public static bool SupportInkPump(String venderProductId)
        {
            // IsZensavia_Flat_UV always returns false, so only DYSS boards report an ink pump. The
            // venderProductId argument does not change the result.
            if (IsDYSS)
                return true;
            if (IsZensavia_Flat_UV())
                return true;
            return false;
        }


        /// <summary>
        /// Gets a value indicating whether the support check tension before print.
        /// </summary>
        public static bool SupportCheckTensionBeforePrint
        {
            get
            {
                return "01010500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support tension setting.
        /// </summary>
        public static bool SupportTensionSetting
        {
            get
            {
                return "01010500" == GlobalSetting.Instance.VendorProduct ||
                       "05130500" == GlobalSetting.Instance.VendorProduct ||
                       "05590500" == GlobalSetting.Instance.VendorProduct;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the support step agc.
        /// </summary>
        public static bool SupportStepAgc
        {
            get
            {
                return "01010500" == GlobalSetting.Instance.VendorProduct ||
                       "05130500" == GlobalSetting.Instance.VendorProduct ||
                       "05590500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support wait time.
        /// </summary>
        public static bool SupportWaitTime
        {
            get
            {
                return "00180400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is xu cheng 4720.
        /// </summary>
        public static bool IsXuCheng4720
        {
            get
            {

                return ("00180400" == GlobalSetting.Instance.VendorProduct);
            }
        }


        /// <summary>
        /// Gets a value indicating whether the support prt setting.
        /// </summary>
        public static bool SupportPrtSetting //喷头参数设置
        {
            get
            {
                return IsDYSS16H();
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support hor calibration mode.
        /// </summary>
        public static bool SupportHorCalibrationMode
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support misc page.
        /// </summary>
        public static bool SupportMiscPage
        {
            get
            {
                // SupportHorCalibrationMode returns true, so the page is shown for every device.
                // The other terms only matter if that property stops returning true.
                return SupportPrtSetting ||
                    SupportHorCalibrationMode ||
                    SupportFBAlternatePrint() ||
                    IsHongJet ||
                    SupportTensionSetting ||
                    SupportWaitTime ||
                    SupportStepAgc ||
                    SupportX_MarginLocation ||
                    SupportY_S2MovePulse ||
                    SupportHorCalibrationMode ||
                    SupportResetDistance;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support electrical setting.
        /// </summary>
        public static bool SupportElectricalSetting
        {
            get
            {
                return IsJinYi;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is jin yi.
        /// </summary>
        public static bool IsJinYi
        {
            get
            {
                return "03070400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support custom close nozzle.
        /// </summary>
        public static bool SupportCustomCloseNozzle
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the support head spray.
        /// </summary>
        public static bool SupportHeadSpray
        {
            get
            {
                return "006D0400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support close color nozzle.
        /// </summary>
        public static bool SupportCloseColorNozzle
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is longke flat.
        /// </summary>
        public static bool IsLongkeFlat
        {
            get
            {
                return "00B30400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is cai rui.
        /// </summary>
        public static bool IsCaiRui
        {
            get
            {
                return "003F0400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is yue da.
        /// </summary>
        public static bool IsYueDa
        {
            get
            {
                return "00C40500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is oric.
        /// </summary>
        public static bool IsOric
        {
            get
            {
                // The exact-length check keeps Substring from throwing on a short code and rejects
                // anything that is not 4 vendor plus 4 product hex digits.
                if (GlobalSetting.Instance.VendorProduct.Length == 8)
                {
                    string strVendor = GlobalSetting.Instance.VendorProduct.Substring(0, 4);
                    if (strVendor == "00BC" || strVendor == "003E" ||
                        strVendor == "00BE" || strVendor == "004D")
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is oric ricoh.
        /// </summary>
        public static bool IsOricRicoh
        {
            get
            {
                if ("00BC0500" == GlobalSetting.Instance.VendorProduct ||
                    "003E0500" == GlobalSetting.Instance.VendorProduct ||
                    "00BE0500" == GlobalSetting.Instance.VendorProduct ||
                    "004D0500" == GlobalSetting.Instance.VendorProduct ||
                    "00770500" == GlobalSetting.Instance.VendorProduct)
                    return true;
                return false;
            }

        }

        /// <summary>
        /// The support between nozzle.
        /// </summary>
        /// <param name="sp">The sp.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportBetweenNozzle(SPrinterProperty sp)
        {
            bool bRet = false;
            int nHeadNum = GetHeadNum(sp);
            // The count comes from the firmware factory data group number. When that read fails,
            // the fallback of 2 makes this method return true.
            if (nHeadNum > 1)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Gets a value indicating whether the is kin color_ flat.
        /// </summary>
        public static bool IsKinColor_Flat
        {
            get
            {
                return "00840500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is li cai.
        /// </summary>
        public static bool IsLiCai
        {
            get
            {
                // The empty-string guard only returns false early, since an empty code would match
                // none of the listed codes anyway. A null value reaches the string comparisons,
                // which do not throw on null.
                if (GlobalSetting.Instance.VendorProduct == "")
                {
                    return false;
                }
                return ("01100400" == GlobalSetting.Instance.VendorProduct ||
                   "012A0400" == GlobalSetting.Instance.VendorProduct ||
                   "020E0400" == GlobalSetting.Instance.VendorProduct);
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is gong zeng new encrypt.
        /// </summary>
        public static bool IsGongZengNewEncrypt
        {
            get
            {
                return IsGongZeng;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is xuli key i.
        /// </summary>
        public static bool IsXuLiKeyID
        {
            get
            {
                return "00180400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is gong zeng ink count.
        /// </summary>
        public static bool IsGongZengInkCount
        {
            get
            {
                // Adds one code to the IsGongZeng set. Every IsGongZeng device therefore also
                // counts ink.
                return IsGongZeng || "01120400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is gong zeng.
        /// </summary>
        public static bool IsGongZeng
        {
            get
            {
                return "00780500" == GlobalSetting.Instance.VendorProduct ||
                       "000B0400" == GlobalSetting.Instance.VendorProduct ||
                       "018B0400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is gong zeng_ flat.
        /// </summary>
        public static bool IsGongZeng_Flat
        {
            get
            {
                // Falls back to reading the ID from the device while no VendorProduct is stored. A
                // failed read leaves vid empty, which never matches.
                if (GlobalSetting.Instance.VendorProduct == "")
                {
                    String vid = "";
                    ushort vendor = 0;
                    ushort product = 0;
                    int ret = CoreInterface.GetProductID(ref vendor, ref product);
                    if (ret != 0)
                    {
                        vid = vendor.ToString("X4") + product.ToString("X4");
                    }
                    return "008B0400" == vid;
                }
                return "008B0400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is gong zeng_ roll.
        /// </summary>
        public static bool IsGongZeng_Roll
        {
            get
            {
                // Same fallback as IsGongZeng_Flat. Because IsSupportAutoFlash reads this
                // property, that check can also reach the device.
                if (GlobalSetting.Instance.VendorProduct == "")
                {
                    String vid = "";
                    ushort vendor = 0;
                    ushort product = 0;
                    int ret = CoreInterface.GetProductID(ref vendor, ref product);
                    if (ret != 0)
                    {
                        vid = vendor.ToString("X4") + product.ToString("X4");
                    }
                    return "000B0400" == vid;
                }
                return "000B0400" == GlobalSetting.Instance.VendorProduct;
            }
        }


        /// <summary>
        /// The get data table from csv.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="isFirstRowHeader">The is first row header.</param>
        /// <returns>The <see cref="DataTable"/>.</returns>
        public static System.Data.DataTable GetDataTableFromCsv(string path, bool isFirstRowHeader)
        {
            // The first line read always supplies the column names, and every later line becomes a
            // row. Fields are split on every comma, so a quoted field containing a comma is split
            // into separate fields. An empty file returns a table with no columns and no rows.
            System.Data.DataTable dataList = new System.Data.DataTable();
            int nRstIndex = 0;
            using (StreamReader strStreamRead = new StreamReader(path))
            {
                while (!strStreamRead.EndOfStream)
                {
                    string line = strStreamRead.ReadLine();
                    string[] strItemAr = line.Split(',');
                    if (0 == nRstIndex)
                    {
                        for (int i = 0; i < strItemAr.Length; i++)
                        {
                            // A repeated header name makes Columns.Add throw
                            // DuplicateNameException. An empty header name gets a default column
                            // name from DataColumnCollection.
                            dataList.Columns.Add(strItemAr[i], typeof(string));
                        }
                    }
                    else
                    {
                        System.Data.DataRow dr = dataList.NewRow();
                        // A row with fewer fields than there are columns leaves the remaining
                        // cells DBNull. A row with more fields throws when it indexes past the
                        // last column. A blank line yields a single empty field in the first
                        // column.
                        for (int j = 0; j < strItemAr.Length; j++)
                        {
                            dr[j] = strItemAr[j];
                        }

                        dataList.Rows.Add(dr);
                    }
                    nRstIndex++;
                }
            }
            return dataList;
        }


        /// <summary>
        /// Gets a value indicating whether the support history.
        /// </summary>
        public static bool SupportHistory
        {
            get
            {
                return IsDYSS16H();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is show ad file exist.
        /// </summary>
        public static bool IsShowAdFileExist
        {
            get
            {
                // Resolved against the current working directory, not StartupPath like the device
                // settings files. If the working directory changes while the program runs, the
                // result can change with it.
                string file = System.IO.Path.Combine(Environment.CurrentDirectory, "ShowAd.txt");
                return System.IO.File.Exists(file);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is jin gu tian.
        /// </summary>
        public static bool IsJinGuTian
        {
            get
            {
                return "00C10400" == GlobalSetting.Instance.VendorProduct ||
                "00C10500" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is support auto spit.
        /// </summary>
        public static bool IsSupportAutoSpit
        {
            get
            {
                bool bRet = false;
                bool bOn = false;
                // The result reports whether the auto-spit control could be read. The on/off state
                // returned in bOn is not used.
                bRet = EpsonLCD.GetAutoSpitControl(ref bOn);

                return bRet;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is measure before print.
        /// </summary>
        public static bool IsMeasureBeforePrint
        {
            get
            {
                return IsAojet() || "00CC0500" == GlobalSetting.Instance.VendorProduct;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the is support paper sensor.
        /// </summary>
        public static bool IsSupportPaperSensor
        {
            get
            {
                return "04240500" == GlobalSetting.Instance.VendorProduct || "04120500" == GlobalSetting.Instance.VendorProduct ||
                    "80DD0500" == GlobalSetting.Instance.VendorProduct || "80E60500" == GlobalSetting.Instance.VendorProduct ||
                    "04240500" == GlobalSetting.Instance.VendorProduct || "04120500" == GlobalSetting.Instance.VendorProduct ||
                    "00BE0400" == GlobalSetting.Instance.VendorProduct || "04240400" == GlobalSetting.Instance.VendorProduct ||
                    "04050400" == GlobalSetting.Instance.VendorProduct || "88360400" == GlobalSetting.Instance.VendorProduct ||
                    "81AD0400" == GlobalSetting.Instance.VendorProduct || "802D0400" == GlobalSetting.Instance.VendorProduct ||
                    "00750400" == GlobalSetting.Instance.VendorProduct || "00CC0400" == GlobalSetting.Instance.VendorProduct ||
                    "00C60500" == GlobalSetting.Instance.VendorProduct;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the support go z origin.
        /// </summary>
        public static bool SupportGoZOrigin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 返回值是true代表可以随时暂停后放墨
        /// </summary>
        /// <param name="Sundry_Info"></param>
        /// <returns></returns>
        public static bool MoveToRearAnytime(int Sundry_Info)
        {
            bool bRet = false;
            // The bit in Sundry_Info is ignored entirely for boards without move-to-rear.
            if (Misc.SupportMoveToRear(GlobalSetting.Instance.VendorProduct))
            {
                // Only bit 0 of Sundry_Info is tested, and only for boards that pass
                // SupportMoveToRear. For example, Sundry_Info 5 (binary 101) gives true and 4
                // (binary 100) gives false.
                bRet = 1 == (Sundry_Info & 1);
            }
            return bRet;
        }

        /// <summary>
        /// Gets a value indicating whether the is human_ flat.
        /// </summary>
        public static bool IsHuman_Flat
        {
            get
            {
                // Same device fallback as the other *_Flat checks, so a failed ID read reports
                // false.
                if (GlobalSetting.Instance.VendorProduct == "")
                {
                    String vid = "";
                    ushort vendor = 0;
                    ushort product = 0;
                    int ret = CoreInterface.GetProductID(ref vendor, ref product);
                    if (ret != 0)
                    {
                        vid = vendor.ToString("X4") + product.ToString("X4");
                    }
                    return "00850400" == vid;
                }
                return "00850400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is a c i c e i_ flat.
        /// </summary>
        public static bool IsACICEI_Flat
        {
            get
            {
                // Same device fallback. SupportRevertZ goes through this property, so it can also
                // query the device.
                if (GlobalSetting.Instance.VendorProduct == "")
                {
                    String vid = "";
                    ushort vendor = 0;
                    ushort product = 0;
                    int ret = CoreInterface.GetProductID(ref vendor, ref product);
                    if (ret != 0)
                    {
                        vid = vendor.ToString("X4") + product.ToString("X4");
                    }
                    return "00C30400" == vid;
                }
                return "00C30400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is d yss.
        /// </summary>
        public static bool IsDYSS
        {
            get
            {
                // The union of every DYSS board code. IsSupportZ, IsSupportYSpace,
                // IsSupportAutoPrint, IsSupportUVMainUI, SupportInkProtected and SupportPrintCount
                // all follow it. IsJobModeUsedMainUI follows its negation.
                return IsDYSS_SingleHeadBoard(GlobalSetting.Instance.VendorProduct) || IsDYSS16H() || IsDYSS8H || IsDYSS9H || IsDYSS32H;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is back print.
        /// </summary>
        public static bool IsBackPrint
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is d yss 8 h.
        /// </summary>
        public static bool IsDYSS8H
        {
            get
            {
                return "04070500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is d yss 9 h.
        /// </summary>
        public static bool IsDYSS9H
        {
            get
            {
                return "04080500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is d yss 32 h.
        /// </summary>
        public static bool IsDYSS32H
        {
            get
            {
                return "04060500" == GlobalSetting.Instance.VendorProduct;
            }
        }



        /// <summary>
        /// Gets a value indicating whether the support spot color offset.
        /// </summary>
        public static bool SupportSpotColorOffset
        {
            get
            {

                // Only a return value of exactly 1 enables the offset. The core is queried on
                // every read.
                return CoreInterface.IsSpotOffset() == 1;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support max x y distance.
        /// </summary>
        public static bool SupportMaxXYDistance
        {
            get
            {
                return VendorProductId.PRIDEFEN == GlobalSetting.Instance.VendorProduct;
            }
        }
       /// <summary>
       /// Gets a value indicating whether the support change base step.
       /// </summary>
        public static bool SupportChangeBaseStep
        {
            get
            {
                return VendorProductId.Zensavia_Flat == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support revert z.
        /// </summary>
        public static bool SupportRevertZ
        {
            get
            {
                // The ACICEI term can fall back to a device query, while the two literal codes
                // only check the stored value.
                return Misc.IsACICEI_Flat || "00C10400" == GlobalSetting.Instance.VendorProduct ||
                  "00BE0400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the need sync from toolbar.
        /// </summary>
        public static bool NeedSyncFromToolbar
        {
            get
            {
                return VendorProductId.BrideVo == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support z moving set.
        /// </summary>
        public static bool SupportZMovingSet
        {
            get { return VendorProductId.WeltaVex == GlobalSetting.Instance.VendorProduct; }
        }
        /// <summary>
        /// Gets a value indicating whether the support start print by e p 6.
        /// </summary>
        public static bool SupportStartPrintByEP6
        {
            get { return VendorProductId.PRIDANEX_Ricoh == GlobalSetting.Instance.VendorProduct; }
        }

        /// <summary>
        /// Gets a value indicating whether the support single clean button.
        /// </summary>
        public static bool SupportSingleCleanButton
        {
            get
            {
                // Without the LCD-removed flag this is false for every device, including those
                // listed below.
                if (!IsRemoveLCD)
                    return false;

                if (IsDYSS8H || IsDYSS9H || "0C040400" == GlobalSetting.Instance.VendorProduct || SupportSingleClean_A)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the support single clean_ a.
        /// </summary>
        public static bool SupportSingleClean_A
        {
            get
            {
                return IsAsystem;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the show calibration menu.
        /// </summary>
        public static bool ShowCalibrationMenu
        {
            get
            {
                // New calibration shows the menu even when the LCD has not been removed.
                if (Misc.IsNewCalibration)
                    return true;
                return IsRemoveLCD;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the show head parameter.
        /// </summary>
        public static bool ShowHeadParameter
        {
            get
            {
                if (IsAsystem || IsOldSystem)
                {
                    return true;
                }
                return IsRemoveLCD;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is remove l c d.
        /// </summary>
        public static bool IsRemoveLCD
        {
            get
            {
                // Only a return value of exactly 1 counts as removed. The core is queried on every
                // read.
                return 1 == CoreInterface.IsRemoveLCD();
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support ep 6 print.
        /// </summary>
        public static bool IsSupportEp6Print
        {
            get
            {
                // IsSupportAutoPrint is IsDYSS, so all DYSS boards are included alongside the
                // listed codes.
                return "00CB0400" == GlobalSetting.Instance.VendorProduct ||
                    IsSupportAutoPrint ||
                    "04010500" == GlobalSetting.Instance.VendorProduct ||
                    "03060500" == GlobalSetting.Instance.VendorProduct ||
                    "00C40500" == GlobalSetting.Instance.VendorProduct ||
                    "00CE0400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is support ep 6 print counter.
        /// </summary>
        public static bool IsSupportEp6PrintCounter
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support can stop y.
        /// </summary>
        public static bool IsSupportCanStopY
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support vertical calibration.
        /// </summary>
        public static bool IsSupportVerticalCalibration
        {
            //对角线两个端点--垂直校正
            get
            {
                return "03020500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support head horizontal.
        /// </summary>
        public static bool IsSupportHeadHorizontal
        {
            get
            {
                return "00180500" == GlobalSetting.Instance.VendorProduct || "00CC0500" == GlobalSetting.Instance.VendorProduct;
            }

        }
        /// <summary>
        /// Gets a value indicating whether [support start position correct].
        /// </summary>
        public static bool SupportStartPositionCorrect
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is interval pump.
        /// </summary>
        public static bool IsIntervalPump
        {
            get
            {
                SPrinterProperty sp = new SPrinterProperty();
                CoreInterface.GetSPrinterProperty(ref sp);
                // Reads the printer property from the core on every access. Any UV-capable printer
                // qualifies regardless of its code.
                if (sp.bSupportUV)
                    return true;

                if ("00BC0500" == GlobalSetting.Instance.VendorProduct ||
                    "003E0500" == GlobalSetting.Instance.VendorProduct ||
                    "00BE0500" == GlobalSetting.Instance.VendorProduct ||
                    "004D0500" == GlobalSetting.Instance.VendorProduct ||
                    "00770500" == GlobalSetting.Instance.VendorProduct ||
                    "00780500" == GlobalSetting.Instance.VendorProduct ||
                    "04010500" == GlobalSetting.Instance.VendorProduct ||
                    "00C40500" == GlobalSetting.Instance.VendorProduct ||
                    "00680500" == GlobalSetting.Instance.VendorProduct ||
                    "00C20500" == GlobalSetting.Instance.VendorProduct ||
                    "04090500" == GlobalSetting.Instance.VendorProduct ||
                    "004B0500" == GlobalSetting.Instance.VendorProduct ||
                    "00BB0500" == GlobalSetting.Instance.VendorProduct ||
                    "041A0400" == GlobalSetting.Instance.VendorProduct ||
                    "04200500" == GlobalSetting.Instance.VendorProduct ||
                    "04290500" == GlobalSetting.Instance.VendorProduct ||
                    "00750400" == GlobalSetting.Instance.VendorProduct ||
                    "00920500" == GlobalSetting.Instance.VendorProduct ||
                    "00750500" == GlobalSetting.Instance.VendorProduct ||
                    "80F10400" == GlobalSetting.Instance.VendorProduct ||
                    "02090400" == GlobalSetting.Instance.VendorProduct ||
                    "00BE0400" == GlobalSetting.Instance.VendorProduct ||
                    "04240500" == GlobalSetting.Instance.VendorProduct ||
                    "04120500" == GlobalSetting.Instance.VendorProduct ||
                    "80DD0500" == GlobalSetting.Instance.VendorProduct ||
                    "80E60500" == GlobalSetting.Instance.VendorProduct ||
                    "04240500" == GlobalSetting.Instance.VendorProduct ||
                    "04120500" == GlobalSetting.Instance.VendorProduct ||
                    "00C60500" == GlobalSetting.Instance.VendorProduct ||
                    "018B0400" == GlobalSetting.Instance.VendorProduct ||
                    "88620400" == GlobalSetting.Instance.VendorProduct ||
                    "00590400" == GlobalSetting.Instance.VendorProduct ||
                    "87320400" == GlobalSetting.Instance.VendorProduct ||
                    "872E0400" == GlobalSetting.Instance.VendorProduct ||
                    "82670400" == GlobalSetting.Instance.VendorProduct ||
                    "802D0400" == GlobalSetting.Instance.VendorProduct ||
                    "822C0400" == GlobalSetting.Instance.VendorProduct ||
                    "82230400" == GlobalSetting.Instance.VendorProduct ||
                    "81AD0400" == GlobalSetting.Instance.VendorProduct ||
                    "00400400" == GlobalSetting.Instance.VendorProduct)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support off host.
        /// </summary>
        public static bool IsSupportOffHost
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support white ink loop.
        /// </summary>
        public static bool SupportWhiteInkLoop
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support cursor location.
        /// </summary>
        public static bool SupportCursorLocation
        {
            get { return "00CB0400" == GlobalSetting.Instance.VendorProduct; }
        }
        /// <summary>
        /// The support white flat.
        /// </summary>
        /// <param name="sp">The sp.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportWhiteFlat(SPrinterProperty sp)
        {
            bool bSupport = false;
            // Both tests must pass. The vendor prefix must be on the list, and the head type must
            // be Ricoh_Gen5_2C_100Pin. Any code that is not exactly 8 characters is rejected
            // before Substring runs.
            if (GlobalSetting.Instance.VendorProduct.Length == 8)
            {
                String vid = GlobalSetting.Instance.VendorProduct.Substring(0, 4);
                if (vid == "00BC" || vid == "003E" || vid == "00BE" || vid == "004D" ||
                    vid == "018B" || vid == "0401" || vid == "00C4" || vid == "00C2")
                {
                    // The head type is checked only after the vendor prefix matches.
                    if (sp.ePrinterHead == PrinterHeadEnum.Ricoh_Gen5_2C_100Pin)
                        bSupport = true;
                }
            }
            return bSupport;
        }

        /// <summary>
        /// Gets a value indicating whether the hide flat print.
        /// </summary>
        public static bool HideFlatPrint
        {
            get
            {
                //硬板版本要求屏蔽白色正逆打印
                return "04010500" == GlobalSetting.Instance.VendorProduct ||
                       "00C20500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// 只支持白墨顺倒逆的打印方式
        /// </summary>
        public static bool SupportWhiteFlatCWRev
        {
            get
            {
                return "04010500" == GlobalSetting.Instance.VendorProduct ||
                       "00C20500" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// 保存断电墨水量功能
        /// </summary>
        /// <returns></returns>
        public static bool SupportInkProtected
        {
            get
            {
                return IsDYSS;
            }
        }


        /// <summary>
        /// 设置墨水量时，主界面设置的左边位置不正确
        /// </summary>
        /// <returns></returns>
        public static bool SupportMainSetLeft()
        {
            bool ret = false;
            // SupportInkProtected is IsDYSS, so every DYSS board also qualifies here.
            ret = "01010500" == GlobalSetting.Instance.VendorProduct 
                    || SupportInkProtected 
                  || "00C20500" == GlobalSetting.Instance.VendorProduct 
                  || "018B0500" == GlobalSetting.Instance.VendorProduct;

            return ret;
        }

        /// <summary>
        /// Gets the head num.
        /// </summary>
        /// <param name="sp">The sp.</param>
        /// <returns>The <see cref="int"/>.</returns>
        public static int GetHeadNum(SPrinterProperty sp)
        {
            // 2 is the fallback head-group count when the factory data cannot be read. The sp
            // argument does not affect the result.
            int nNum = 2;

            SFWFactoryData fw = new SFWFactoryData();
            int nRet = CoreInterface.GetFWFactoryData(ref fw);
            if (nRet != 0) //以硬件条目为准
            {
                nNum = fw.m_nGroupNum;
            }
            else
            {
                // The message box is modal, so every caller blocks on a failed read. This includes
                // SupportBetweenNozzle, whose result then comes from the fallback of 2.
                MessageBox.Show("GetFactoryData failed!");
            }
            return nNum;
        }

        //Check job before print
        /// <summary>
        /// The support check last job.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportCheckLastJob()
        {
            return "07030500" == GlobalSetting.Instance.VendorProduct ||
                "03070400" == GlobalSetting.Instance.VendorProduct ||
                "0C040400" == GlobalSetting.Instance.VendorProduct ||
                "011C0400" == GlobalSetting.Instance.VendorProduct ||
                "07060400" == GlobalSetting.Instance.VendorProduct ||
                "03060500" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// Gets a value indicating whether the support reset distance.
        /// </summary>
        public static bool SupportResetDistance
        {
            get
            {
                return "03070400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// The is yong du.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsYongDu()
        {
            return "0C020400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// Gets a value indicating whether the support x_ margin location.
        /// </summary>
        public static bool SupportX_MarginLocation
        {
            get
            {
                return "0C020400" == GlobalSetting.Instance.VendorProduct || 
                    "0C040400" == GlobalSetting.Instance.VendorProduct || 
                    "011C0400" == GlobalSetting.Instance.VendorProduct ||
                    "0C030400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support y_ s 2_ move_ pulse.
        /// </summary>
        public static bool SupportY_S2MovePulse
        {
            get
            {
                return "0C020400" == GlobalSetting.Instance.VendorProduct || 
                       "0C030400" == GlobalSetting.Instance.VendorProduct ||
                       "0C040400" == GlobalSetting.Instance.VendorProduct ||  
                       "011C0400" == GlobalSetting.Instance.VendorProduct||
                       IsJinYi;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support continue print power on.
        /// </summary>
        public static bool SupportContinuePrintPowerOn
        {
            get
            {
                return "0C040400" == GlobalSetting.Instance.VendorProduct;
            }

        }
        /// <summary>
        /// Gets a value indicating whether the support merge print.
        /// </summary>
        public static bool SupportMergePrint
        {
            get
            {
                return "0C040400" == GlobalSetting.Instance.VendorProduct ||
                   "03040400" == GlobalSetting.Instance.VendorProduct ||
                   "011C0400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support print count.
        /// </summary>
        public static bool SupportPrintCount
        {
            get
            {
                return "0C020400" == GlobalSetting.Instance.VendorProduct ||
                    "0C040400" == GlobalSetting.Instance.VendorProduct ||
                    IsDYSS ||
                    IsMeshBeltPrint;
            }
        }
        /// <summary>
        /// The is support print length info_ new.
        /// </summary>
        public static bool IsSupportPrintLengthInfo_New //是否已经支持最新的喷绘长度显示方式
        {
            get
            {
                // IsTate() can query the device when no VendorProduct is stored yet.
                return IsTate() ||
                    "01110400" == GlobalSetting.Instance.VendorProduct ||
                    "00680400" == GlobalSetting.Instance.VendorProduct ||
                    "82140400" == GlobalSetting.Instance.VendorProduct ||
                    "823C0400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support combine job.
        /// </summary>
        public static bool SupportCombineJob
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support print mode.
        /// </summary>
        public static bool IsSupportPrintMode
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support gray.
        /// </summary>
        public static bool IsSupportGray
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support over print.
        /// </summary>
        public static bool IsSupportOverPrint //是否支持越界打印
        {
            get
            {
                SPrinterProperty sp = new SPrinterProperty();
                CoreInterface.GetSPrinterProperty(ref sp);  
                // Same rule as IsIntervalPump: UV support alone is enough, and the code list only
                // matters for non-UV printers.
                if (sp.bSupportUV)
                    return true;
            
                return "00CC0500" == GlobalSetting.Instance.VendorProduct
                    || "04200500" == GlobalSetting.Instance.VendorProduct
                    || "04210500" == GlobalSetting.Instance.VendorProduct
                    || "00180500" == GlobalSetting.Instance.VendorProduct
                    || "04090500" == GlobalSetting.Instance.VendorProduct
                    || "09030500" == GlobalSetting.Instance.VendorProduct
                    || "04010500" == GlobalSetting.Instance.VendorProduct 
                    || "04100500" == GlobalSetting.Instance.VendorProduct 
                    || "05590400" == GlobalSetting.Instance.VendorProduct 
                    || "81F00500" == GlobalSetting.Instance.VendorProduct
                    || "05180500" == GlobalSetting.Instance.VendorProduct
                    || "041A0400" == GlobalSetting.Instance.VendorProduct
                    || "07060400" == GlobalSetting.Instance.VendorProduct
                    || "05160500" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is support x margin white.
        /// </summary>
        public static bool IsSupportXMarginWhite //X间距打印
        {
            get
            {
                return "00C80500" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is support job edit misc.
        /// </summary>
        public static bool IsSupportJobEditMisc
        {
            get
            {
                return IsSupportXMarginWhite;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support feather percent.
        /// </summary>
        public static bool IsSupportFeatherPercent   //支持羽化面积百分比
        {
            get
            {
                return "00C80500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [is hai bang da].
        /// </summary>
        public static bool IsHaiBangDa
        {
            get
            {
                return "00C80500" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is bei si bo wei.
        /// </summary>
        public static bool IsBeiSiBoWei
        {
            get
            {
                return "04220500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support z.
        /// </summary>
        public static bool IsSupportZ
        {
            get
            {
                // Z control is withheld from every DYSS variant and offered to all other devices.
                if (IsDYSS) return false;
                return true;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the is support u v main u i.
        /// </summary>
        public static bool IsSupportUVMainUI
        {
            get
            {
                return IsDYSS;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support aging.
        /// </summary>
        public static bool IsSupportAging//老化
        {
            get
            {
                return "04010500" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is support y space.
        /// </summary>
        public static bool IsSupportYSpace
        {
            get { return IsDYSS; }
        }
        /// <summary>
        /// Gets a value indicating whether the is support auto print.
        /// </summary>
        public static bool IsSupportAutoPrint
        {
            get { return IsDYSS; }
        }
        /// <summary>
        /// Gets a value indicating whether the is support u vin mode.
        /// </summary>
        public static bool IsSupportUVinMode
        {
            get { return false; }
        }
        /// <summary>
        /// Gets a value indicating whether the support error message over flow.
        /// </summary>
        public static bool SupportErrorMessageOverFlow
        {
            get
            {
                return "00780500" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// The is support media type.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsSupportMediaType()
        {
            return false;
        }

        /// <summary>
        /// The is support media type main u i.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsSupportMediaTypeMainUI()
        {
            return true;
        }

        /// <summary>
        /// The is support bidir main u i.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsSupportBidirMainUI()
        {
            return true;
        }


        /// <summary>
        /// Gets a value indicating whether the is support y amendment.
        /// </summary>
        public static bool IsSupportYAmendment
        {
            get
            {
                return "00780500" == GlobalSetting.Instance.VendorProduct ||
                    "04090500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support move y print end.
        /// </summary>
        public static bool IsSupportMoveYPrintEnd
        {
            get
            {
                return IsGongZeng;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support dry pass.
        /// </summary>
        public static bool IsSupportDryPass//支持烘干行数
        {
            get
            {
                return "806A0400" == GlobalSetting.Instance.VendorProduct ||
                    "00530400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is job mode used main u i.
        /// </summary>
        public static bool IsJobModeUsedMainUI
        {
            get
            {
                return !IsDYSS;
            }
        }

        /// <summary>
        /// The support f b alternate print.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportFBAlternatePrint()
        {
            bool bSupport = false;
            bSupport = "07060400" == GlobalSetting.Instance.VendorProduct ||
                       "07070400" == GlobalSetting.Instance.VendorProduct ||
                       "02070400" == GlobalSetting.Instance.VendorProduct;
            return bSupport;
        }
        /// <summary>
        /// The support send job index.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportSendJobIndex()
        {
            bool bSupport = false;
            bSupport = "07060400" == GlobalSetting.Instance.VendorProduct ||
                       "07070400" == GlobalSetting.Instance.VendorProduct ||
                       "0C020400" == GlobalSetting.Instance.VendorProduct ||
                       "02070400" == GlobalSetting.Instance.VendorProduct;
            return bSupport;
        }

        /// <summary>
        /// The support spray before print.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportSprayBeforePrint()//喷绘前喷一次，代替以前的喷头填墨
        {
            bool bSupport = false;
            // IsGenDaoLayout returns true, so this returns true for every device.
            bSupport = IsRemoveLCD || IsGenDaoLayout;

            return bSupport;
        }

        /// <summary>
        /// The support auto clean.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportAutoClean()
        {
            bool bRet = false;
            bRet = "03060500" == GlobalSetting.Instance.VendorProduct ||
                    "040A0500" == GlobalSetting.Instance.VendorProduct ||
                    "020C0500" == GlobalSetting.Instance.VendorProduct;

            return bRet;
        }

        /// <summary>
        /// Gets a value indicating whether the is special layout.
        /// </summary>
        public static bool IsSpecialLayout
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The support head password.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportHeadPassword()
        {
            bool bRet = true;
            return bRet;
        }

        /// <summary>
        /// The support tcp control.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportTcpControl()//TCP基本控制功能
        {
            return false;
        }


        /// <summary>
        /// The support measure z update.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportMeasureZUpdate()
        {
            return "00CC0400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support probe offset.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportProbeOffset()
        {
            return "00CC0400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support media thickness.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportMediaThickness()
        {
            return "00CC0500" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support z read only.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportZReadOnly()
        {
            return "00CC0400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support z set control.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportZSetControl()
        {
            return "00CC0400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support pin state view.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportPinStateView()
        {
            return "00CC0500" == GlobalSetting.Instance.VendorProduct ||
                "00180500" == GlobalSetting.Instance.VendorProduct;
        }

        /// <summary>
        /// The can hidden layout view.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool CanHiddenLayoutView()
        {
            return Misc.IsGongZeng;
        }

        /// <summary>
        /// The support t c p i p function.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportTCPIPFunction()
        {
            return "0C060400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support x y distance.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportXYDistance()
        {
            return "04010500" == GlobalSetting.Instance.VendorProduct || "03040400" == GlobalSetting.Instance.VendorProduct ||
                "01100400" == GlobalSetting.Instance.VendorProduct || "00A10400" == GlobalSetting.Instance.VendorProduct ||
                "04220500" == GlobalSetting.Instance.VendorProduct || "051B0500" == GlobalSetting.Instance.VendorProduct ||
                "051D0500" == GlobalSetting.Instance.VendorProduct || "07010500" == GlobalSetting.Instance.VendorProduct ||
                "10100400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support wave mapping.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportWaveMapping()
        {
            // Exact compares against the stored code. No device query is made, so an empty
            // VendorProduct always gives false.
            return "04210500" == GlobalSetting.Instance.VendorProduct || "00C40500" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support layout view.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportLayoutView()
        {
            return true;
        }
        /// <summary>
        /// Gets a value indicating whether the is z over print.
        /// </summary>
        public static bool IsZOverPrint
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is oric flat.
        /// </summary>
        public static bool IsOricFlat
        {
            get
            {
                return "00BE0400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the support other job.
        /// </summary>
        public static bool SupportOtherJob
        {
            get
            {
                return true;
            }
        }    
        /// <summary>
        /// Gets a value indicating whether the is custom feather.
        /// </summary>
        public static bool IsCustomFeather
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// The support feather nozzle.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportFeatherNozzle()
        {
            return true;
        }
        /// <summary>
        /// The support feather close nozzle.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportFeatherCloseNozzle()
        {
            return true;
        }
        /// <summary>
        /// Gets a value indicating whether [is hong jet].
        /// </summary>
        public static bool IsHongJet
        {
            get
            {
                return "05150400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// The support keepwet.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportKeepwet()
        {
            return "00CC0500" == GlobalSetting.Instance.VendorProduct ||
                "00CC0400" == GlobalSetting.Instance.VendorProduct ||
                "00180500" == GlobalSetting.Instance.VendorProduct ||
                "020C0500" == GlobalSetting.Instance.VendorProduct ||
                "01100400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// The support keepwet setting.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportKeepwetSetting()
        {
            return "020C0500" == GlobalSetting.Instance.VendorProduct ||
                   "00CC0400" == GlobalSetting.Instance.VendorProduct;
        }
        /// <summary>
        /// Gets a value indicating whether the support motion tool.
        /// </summary>
        public static bool SupportMotionTool
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the support rubber roller setting.
        /// </summary>
        public static bool SupportRubberRollerSetting
        {
            get
            {

                return "00660500" == GlobalSetting.Instance.VendorProduct || "051B0500" == GlobalSetting.Instance.VendorProduct;

            }
        }

        /// <summary>
        /// Gets a value indicating whether the is ink quantity.
        /// 打印墨水量和连线时间
        /// </summary>
        public static bool IsInkQuantity
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is support history record.
        /// </summary>
        public static bool IsSupportHistoryRecord
        {
            get
            {
                return ("0C040400" == GlobalSetting.Instance.VendorProduct);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is history recordby file.
        /// </summary>
        public static bool IsHistoryRecordbyFile
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is used color bar in cali.
        /// </summary>
        public static bool IsUsedColorBarInCali
        {
            get { return "00510400" == GlobalSetting.Instance.VendorProduct; }
        }
        /// <summary>
        /// Gets a value indicating whether the is mesh belt print.
        /// </summary>
        public static bool IsMeshBeltPrint//网纹带喷绘
        {
            get
            {
                return "03040400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is support spot ex.
        /// </summary>
        public static bool IsSupportSpotEx //是否支持双领墨
        {
            get
            {
                return "04220500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is support move to z origin.
        /// </summary>
        public static bool IsSupportMoveToZOrigin
        {
            get
            {
                return "00920400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is dong cuan g6.
        /// </summary>
        public static bool IsDongCuanG6
        {
            get { return "00920500" == GlobalSetting.Instance.VendorProduct; }
        }
        /// <summary>
        /// Gets a value indicating whether the is jian rui.
        /// </summary>
        public static bool IsJianRui 
        {
            get 
            { 
                return "80E60500" == GlobalSetting.Instance.VendorProduct 
                    || "04240500" == GlobalSetting.Instance.VendorProduct 
                    || "04120500" == GlobalSetting.Instance.VendorProduct; 
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is xun lang auto location.
        /// </summary>
        public static bool IsXunLangAutoLocation
        {
            get
            {
                return "00210500" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support alternating print.
        /// </summary>
        public static bool SupportAlternatingPrint
        {
            get
            {
                return "87690400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// 判断是否在喷绘前卡喷头
        /// </summary>
        /// <returns></returns>
        public static bool SupportCheckPaperAndInkEnable()
        {
            bool bRet = false;
            // IsGenDaoLayout returns true, so this returns true for every device, not only the
            // listed code.
            bRet = "006D0400" == GlobalSetting.Instance.VendorProduct || IsGenDaoLayout;

            return bRet;
        }
        /// <summary>
        /// 判断是否需要将测高和校正的结果写到文件里面去
        /// </summary>
        /// <returns></returns>
        public static bool SupportSaveCaliToHW()
        {
            bool bRet = false;
            // IsTate() matches whole vendor prefixes, so every product under those vendors
            // qualifies here as well.
            bRet = Misc.IsTate() || "003E0400" == GlobalSetting.Instance.VendorProduct;
            return bRet;
        }
        /// <summary>
        /// Gets a value indicating whether the is cali dot.
        /// </summary>
        public static bool IsCaliDot//打点是横向1/36还是整4倍
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is default layout.
        /// </summary>
        public static bool IsDefaultLayout
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is gen dao layout.
        /// </summary>
        public static bool IsGenDaoLayout
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 自动换向
        /// </summary>
        public static bool IsAutoSwitchPass
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is used head switch.
        /// </summary>
        public static bool IsUsedHeadSwitch
        {
            get
            {
                if ((Misc.IsGongZeng || Misc.IsGenDao))
                {
                    // The colour count is taken only for GongZeng or GenDao devices.
                    if (CoreInterface.GetLayoutColorNum() == 4)
                        return !Misc.IsSupportGray;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is gen dao.
        /// </summary>
        public static bool IsGenDao
        {
            get
            {
                return "020D0400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether can set y speed main u i.
        /// </summary>
        public static bool CanSetYSpeedMainUI
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the y speed can be set.
        /// </summary>
        public static bool CanSetYSpeed
        {
            get
            {
                if (IsLiCai)
                    return true;
                // IsLiCai is tested first, so those devices never read the settings file. A
                // missing file or element counts as false.
                bool? canSet = GetConfigValueFromFile("CanSetYSpeed");
                return canSet.HasValue && canSet.Value;
            }
        }

        /// <summary>
        /// The get config values from file.
        /// </summary>
        /// <param name="configName">The config name.</param>
        /// <returns>The <see cref="bool?"/>.</returns>
        private static bool? GetConfigValueFromFile(string configName)
        {
            // Returns null when the settings file or the named element is absent, and callers
            // treat that as "not configured". XmlDocument.Load throws on a malformed file, and
            // nothing here catches that exception.
            string settingPath = GetSettingPath();
            if (!File.Exists(settingPath))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(settingPath);
            XmlElement root = doc.DocumentElement;
            var xElement = PubFunc.GetFirstChildByName(root, configName);
            if (xElement != null)
            {
                bool bVal;
                // bool.TryParse accepts "true" or "false" in any letter case. Any other text
                // leaves bVal false, so an element that is present but unreadable yields false
                // rather than null.
                bool.TryParse(xElement.InnerText, out bVal);
                return bVal;
            }
            return null;
        }


        /// <summary>
        /// The get setting path.
        /// </summary>
        /// <returns>The <see cref="string"/>.</returns>
        private static string GetSettingPath()
        {
            //未取得设备ID时，返回程序启动目录下的文件
            ushort vendor = 0;
            ushort product = 0;
            var ret = CoreInterface.GetProductID(ref vendor, ref product);
            // A zero result from GetProductID is treated as failure here, as everywhere else in
            // this class where a nonzero result is required before vendor and product are used.
            if (ret == 0)
            {
                return Application.StartupPath + Path.DirectorySeparatorChar + "FuncOO.bin";
            }

            // The per-device path is StartupPath\VVVV\PPPP\FuncOO.bin, where VVVV and PPPP are
            // four uppercase hex digits. For example, vendor 0x00B0 with product 0x0500 gives
            // ...\00B0\0500\FuncOO.bin.
            var vendPath = Application.StartupPath + Path.DirectorySeparatorChar + vendor.ToString("X4");
            var prodPath = vendPath + Path.DirectorySeparatorChar + product.ToString("X4");

            string filePath = prodPath + Path.DirectorySeparatorChar + "FuncOO.bin";

            // Creates the vendor and product folders as a side effect, so reading a flag such as
            // CanSetYSpeed can create directories. The file itself is never created here.
            if (!Directory.Exists(vendPath))
            {
                Directory.CreateDirectory(vendPath);
            }
            if (!Directory.Exists(prodPath))
            {
                Directory.CreateDirectory(prodPath);
            }

            return filePath;
        }

        /// <summary>
        /// The get pump ink setting.
        /// </summary>
        /// <param name="configName">The config name.</param>
        /// <returns>The <see cref="string"/>.</returns>
        private static string GetPumpInkSetting(string configName)
        {
            string settingPath = GetSettingPath();
            if (!File.Exists(settingPath))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(settingPath);
            XmlElement root = doc.DocumentElement;
            var xElement = PubFunc.GetFirstChildByName(root, configName);
            if (xElement != null)
            {
                String strTemp = xElement.InnerText.Trim();

            }

            return "";
        }
        /// <summary>
        /// Gets a value indicating whether the support mechanical origin.
        /// </summary>
        public static bool SupportMechanicalOrigin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the support v and o.
        /// </summary>
        public static bool SupportVandO
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持空心打印功能
        /// </summary>
        public static bool SupportHollowSetting()
        {
            return !IsGongZeng;
        }

        /// <summary>
        /// Gets a value indicating whether the is jing hui.
        /// </summary>
        public static bool IsJingHui
        {
            get
            {
                return "806A0400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is ao de li.
        /// </summary>
        public static bool IsAoDeLi
        {
            get
            {
                return "00680400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is b p spray time.
        /// </summary>
        public static bool IsBPSprayTime
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The support move in setting.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool SupportMoveInSetting()
        {
            bool bRet = false;
            if ("80A80400" == GlobalSetting.Instance.VendorProduct)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Gets a value indicating whether the is tile y len.
        /// </summary>
        public static bool IsTileYLen
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is measure height without move.
        /// </summary>
        public static bool IsMeasureHeightWithoutMove
        {
            get
            {
                return "88360400" == GlobalSetting.Instance.VendorProduct
                       || "00750400" == GlobalSetting.Instance.VendorProduct
                       || "81AD0400" == GlobalSetting.Instance.VendorProduct
                       || "802D0400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support auto clean idle.
        /// </summary>
        public static bool SupportAutoCleanIdle
        {
            get
            {
                return "00420400" == GlobalSetting.Instance.VendorProduct ||
                    "00400400" == GlobalSetting.Instance.VendorProduct ||
                    "02090400" == GlobalSetting.Instance.VendorProduct;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the support administrator login.
        /// </summary>
        public static bool SupportAdministratorLogin
        {
            get
            {
                return "02090400" == GlobalSetting.Instance.VendorProduct;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the support prt reverse.
        /// </summary>
        public static bool SupportPrtReverse
        {
            get
            {
                return "87320400" == GlobalSetting.Instance.VendorProduct;
            }
        }



        /// <summary>
        /// Gets a value indicating whether the is old system.
        /// </summary>
        public static bool IsOldSystem
        {
            get
            {
                return CoreInterface.ISSsystem() == 1;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the is new calibration.
        /// </summary>
        public static bool IsNewCalibration
        {
            get
            {
                return CoreInterface.IsCaliInPM() == 1;//pm中校正
            }
        }
        /// <summary>
        /// Gets a value indicating whether the is asystem.
        /// </summary>
        public static bool IsAsystem
        {
            get
            {
                // The exact complement of IsOldSystem. Both call ISSsystem() again, so each read
                // queries the core.
                if (CoreInterface.ISSsystem() == 1)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// The get head num.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        public static int GetHeadNum()
        {
            // Total heads is the sum of GetHeadNumPerRow over every row. For example, 2 rows of 3
            // heads give 6. A row count of 0 or less gives 0.
            int num = 0;
            int rowNum = CoreInterface.GetRowNum();
            for (int i = 0; i < rowNum; i++)
            {
                num += CoreInterface.GetHeadNumPerRow(i);
            }
            return num;
        }

        /// <summary>
        /// The is auto check nozzle.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public static bool IsAutoCheckNozzle()
        {
            return false;
        }

        // Model flags whose product codes the tree does not hold: they answer false, as
        // IsZensavia_Flat_UV does.
        public static bool IsZennoVik { get { return false; } }
        public static bool IsZennoVik_Flat { get { return false; } }
        public static bool IsZennoVik_Roll { get { return false; } }
        public static bool IsNorviLix { get { return false; } }
        public static bool IsObneDex { get { return false; } }
        public static bool IsAKB { get { return false; } }
        // The auto-location page sets the TCP/IP positioning servers; the other pages are tied to
        // no product and answer true, as IsSupportPrintMode does.
        public static bool IsSupportAutoLocation { get { return SupportTCPIPFunction(); } }
        public static bool IsSupportYColorCalibration { get { return true; } }
        public static bool SupportCloseGroupNozzle { get { return true; } }
        public static bool SupportPrintingSpray { get { return true; } }
    }
}
