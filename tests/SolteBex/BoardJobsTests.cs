using System;
using SolteBex;
using Xunit;
using static Tests.Ui;

namespace Tests.SolteBex
{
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
            // A positive result means the read succeeded. No Save is called, so the setters write
            // straight to the board.
            Assert.True(CoreInterface.GetFWFactoryData(ref onBoard) > 0);
            // Both values are floats in m_nReserve: MediaSensorHeight at byte 4, OriginXOffset at
            // byte 0.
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
            // 0x01020304 has four distinct bytes, so a swapped or truncated byte would fail the
            // round trip.
            PrintSpeed ps = new PrintSpeed { VSD1_LOW_SPEED = 7, VSD2_HIGH_SPEED = 0x01020304 };
            ps.Save();
            // Written with value 0x24 and read with 0x1C at the same address.
            PrintSpeed back = new PrintSpeed();
            back.Load();
            Assert.Equal(7u, back.VSD1_LOW_SPEED);
            Assert.Equal(0x01020304u, back.VSD2_HIGH_SPEED);

            new MoveSpeed { X_MOVE_SPEED = 500, Z_MOVE_SPEED = 60 }.Save();
            MoveSpeed ms = new MoveSpeed();
            ms.Load();
            Assert.Equal(500u, ms.X_MOVE_SPEED);
            Assert.Equal(60u, ms.Z_MOVE_SPEED);

            StartPositionCorrect sp = new StartPositionCorrect(0) { X = 2.5f, Y = -1f };
            sp.Save();
            // Reads 8 bytes back: X as a float at offset 0, Y at offset 4.
            byte[] pos = Read(0x7f, 0x23, 0, 8);
            Assert.Equal(2.5f, BitConverter.ToSingle(pos, 0));
            Assert.Equal(-1f, BitConverter.ToSingle(pos, 4));
        }

        [Fact]
        public void PrinterSettingLayers()
        {
            SPrinterSetting ss = new SPrinterSetting();
            PrinterSettingHelper.SetPropertyPrint(ref ss, true, true, false);
            // White and colour both on gives two white ink layers.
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
            // 6 is binary 110: bits 1 and 2 set, bit 0 clear.
            Assert.Equal(6u, ss.sBaseSetting.nLayerColorArray);
        }

        [Fact]
        public void UVLampPowerAndSwitchGoToTheBoard()
        {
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
            // Byte 2 carries the back lamp's power as a plain percentage, so "60%" becomes 60.
            // Byte 0 carries the front lamp switch.
            Assert.Equal(0x10, b[0]);
        }
    }
}
