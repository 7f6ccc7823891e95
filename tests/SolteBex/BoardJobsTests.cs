using System;
using CyUSB;
using SolteBex;
using Xunit;

namespace Tests.SolteBex
{
    [CollectionDefinition("SolteBex", DisableParallelization = true)]
    public class SolteBexCollection { }

    [Collection("SolteBex")]
    public class BoardJobsTests
    {
        [Fact]
        public void FactoryDataGoesToTheBoardAndSharedBytesFollow()
        {
            FactoryDataHelper fd = FactoryDataHelper.Instance;
            fd.MediaSensorHeight = 3.5f;
            fd.OriginXOffset = 1.25f;

            SFWFactoryData onBoard = new SFWFactoryData();
            Assert.True(CoreInterface.GetFWFactoryData(ref onBoard) > 0);
            Assert.Equal(3.5f, BitConverter.ToSingle(onBoard.m_nReserve, 4));
            Assert.Equal(1.25f, BitConverter.ToSingle(onBoard.m_nReserve, 0));
            // Offsets share bytes: 0 is also the head height, 4 also the Y origin offset.
            Assert.Equal(1.25f, fd.HeadHeight);
            Assert.Equal(3.5f, fd.OriginYOffset);
            // SpotColorOffset changes only the copy until the next Save.
            fd.SpotColorOffset = 9f;
            CoreInterface.GetFWFactoryData(ref onBoard);
            Assert.Equal(1.25f, BitConverter.ToSingle(onBoard.m_nReserve, 0));
        }

        [Fact]
        public void SpeedsAndStartPositionLandInBoardCommands()
        {
            PrintSpeed ps = new PrintSpeed { VSD1_LOW_SPEED = 7, VSD2_HIGH_SPEED = 0x01020304 };
            ps.Save();
            byte[] data = new byte[64];
            BoardMemory.Read(0x7f, 0x24, 0x40, data, data.Length);
            Assert.Equal(7u, BitConverter.ToUInt32(data, 1));
            Assert.Equal(0x01020304u, BitConverter.ToUInt32(data, 21));

            byte[] move = new byte[21];
            BitConverter.GetBytes(500u).CopyTo(move, 9);
            BitConverter.GetBytes(60u).CopyTo(move, 17);
            BoardMemory.Write(0x7f, 0x1C, 0x60, move, move.Length);
            MoveSpeed ms = new MoveSpeed();
            ms.Load();
            Assert.Equal(500u, ms.X_MOVE_SPEED);
            Assert.Equal(60u, ms.Z_MOVE_SPEED);

            StartPositionCorrect sp = new StartPositionCorrect(0) { X = 2.5f, Y = -1f };
            sp.Save();
            byte[] pos = new byte[8];
            BoardMemory.Read(0x7f, 0x23, 0, pos, pos.Length);
            Assert.Equal(2.5f, BitConverter.ToSingle(pos, 0));
            Assert.Equal(-1f, BitConverter.ToSingle(pos, 4));
        }

        [Fact]
        public void PrinterSettingLayersAndZOriginMax()
        {
            PrinterSettingHelper.ZOriginMax = 4.75f;
            Assert.Equal(4.75f, PrinterSettingHelper.ZOriginMax);

            SPrinterSetting ss = new SPrinterSetting();
            PrinterSettingHelper.SetPropertyPrint(ref ss, true, true, false);
            Assert.Equal(2, ss.sBaseSetting.nWhiteInkLayer);
            Assert.True(PrinterSettingHelper.GetWhitePrint(ss));
            Assert.True(PrinterSettingHelper.GetColorPrint(ss));

            PrinterSettingHelper.SetPropertyPrint(ref ss, false, true, true);
            ss.sBaseSetting.bReversePrint = true;
            Assert.True(PrinterSettingHelper.GetWhitePrint(ss));
            Assert.False(PrinterSettingHelper.GetColorPrint(ss));

            PrinterSettingHelper.SetPropertyNoPrint(ref ss, false, true, true);
            Assert.False(PrinterSettingHelper.GetColorNoPrint(ss));
            Assert.True(PrinterSettingHelper.GetWhiteNoPrint(ss) && PrinterSettingHelper.GetVarnishNoPrint(ss));

            PrinterSettingHelper.SetPropertyWhiteInkLayer(ref ss, 1, 0, 0xFF);
            Assert.Equal(6u, ss.sBaseSetting.nLayerColorArray);
            PrinterSettingHelper.SetMultipleInk(ref ss, MultipleInkEnum.Double, MultipleInkEnum.Default, MultipleInkEnum.Triple);
            Assert.Equal(new byte[] { 1, 0, 2 }, new[] { ss.sBaseSetting.multipleInk, ss.sBaseSetting.multipleWhiteInk, ss.sBaseSetting.multipleVarnishInk });
        }

        [Fact]
        public void UVSettingSavesToTheBoardAndLoadsAgain()
        {
            EPR_UVSetting rec = new EPR_UVSetting { Power = new byte[13] };
            rec.Power[0] = 0x05;   // 1% and 3%
            rec.Power[12] = 0x08;  // 100%
            PrinterBoard.Set(rec);

            UVSetting uv = new UVSetting();
            uv.Load();
            Assert.Equal("1%;3%;100%", uv.AvailablePowers);
            uv.Front_Light_Head0_Length = 2.5f;
            Assert.True(uv.Save());

            uv.Load();
            Assert.Equal("1%;3%;100%", uv.AvailablePowers);
            Assert.Equal(2.5f, uv.Front_Light_Head0_Length);

            UVData data = new UVData();
            data.Load();
            data.LeftLightPower = "60%";
            data.RightLightOpen = true;
            data.Save();
            int status = 0;
            CoreInterface.GetUVStatus(ref status);
            byte[] b = BitConverter.GetBytes(status);
            // Head on the left (bit 0 of the factory flags clear): left is the back lamp, right the front.
            Assert.Equal(60, b[2]);
            Assert.Equal(0x10, b[0]);
        }
    }
}
