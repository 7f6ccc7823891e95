using System;
using System.IO;
using System.Reflection;
using PrinterStubC.Common;
using SolteBex;
using Xunit;
using static Tests.Ui;

namespace Tests.SolteBex
{
    [Collection("SolteBex")]
    public class FilesTests
    {
        [Fact]
        public void SettingsFilesSaveThenLoad()
        {
            // Files saved by relative name land in the current directory, so the test works in a
            // fresh folder and restores the old one in finally.
            string old = Environment.CurrentDirectory;
            string dir = NewFolder();
            Environment.CurrentDirectory = dir;
            FieldInfo instance = typeof(SettingEx).GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                // Clearing the private singleton makes the next Instance read from disk, so a save
                // that failed cannot pass by reusing the cached object.
                instance.SetValue(null, null);
                SettingEx.Instance.PrtSetting.MaxLength = 12.5f;
                SettingEx.Instance.PrtSetting.EnableSizeLimit = true;
                SettingEx.Instance.Save();
                instance.SetValue(null, null);
                Assert.Equal(12.5f, SettingEx.Instance.PrtSetting.MaxLength);
                Assert.True(SettingEx.Instance.PrtSetting.EnableSizeLimit);

                new LocalFactoryData { HeadHeight = 1.75f }.Save();
                LocalFactoryData lfd = new LocalFactoryData();
                lfd.Load();
                Assert.Equal(1.75f, lfd.HeadHeight);

                string path = Path.Combine(dir, "DoublePlatform.xml");
                // Loading a missing file returns null rather than throwing.
                Assert.Null(DoublePlatformSetting.Load(path));
                new DoublePlatformSetting { OriginXC = 3f, PassW = 6, BidirectionC = true, PlatformHeight = 10f }.Save(path);
                DoublePlatformSetting dps = DoublePlatformSetting.Load(path);
                Assert.Equal(3f, dps.OriginXC);
                Assert.Equal(6, dps.PassW);
                Assert.True(dps.BidirectionC);
                Assert.Equal(10f, dps.PlatformHeight);
                // PlatformWidth was never set; its default survives the round trip.
                Assert.Equal(19.68504f, dps.PlatformWidth);

                string barcode = Path.Combine(dir, "Barcode.xml");
                // The Block attributes map to NO, BarcodeType and PrintNo, and its text maps to
                // Content. HaveBarcode stays a string.
                File.WriteAllText(barcode, "<Barcode><HaveBarcode>1</HaveBarcode><ProductID>0</ProductID><BlockInfo><Block NO=\"2\" BarcodeType=\"5\" PrintNo=\"3\">AB12</Block></BlockInfo></Barcode>");
                BarcodeInfo bi = BarcodeInfo.GetBarcodeInfo(barcode);
                Assert.Equal("1", bi.HaveBarcode);
                Block block = bi.BlockInfos[0].Blocks[0];
                Assert.Equal(new[] { 2, 5, 3 }, new[] { block.NO, block.BarcodeType, block.PrintNo });
                Assert.Equal("AB12", block.Content);
                Assert.Null(BarcodeInfo.GetBarcodeInfo(Path.Combine(dir, "none.xml")));
            }
            finally
            {
                // Cleared again so later tests do not keep an instance loaded from this temporary
                // folder.
                instance.SetValue(null, null);
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }
    }
}
