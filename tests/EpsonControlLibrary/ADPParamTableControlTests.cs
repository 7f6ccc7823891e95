using System;
using System.Windows.Forms;
using EpsonControlLibrary;
using Xunit;

namespace Tests.EpsonControlLibrary
{
    [Collection("SolteBex")]
    public class ADPParamTableControlTests
    {
        [Fact]
        public void TableOfTheFittedBoardGoesToXmlAndBack()
        {
            Board.Fit(0x16);
            var table = new ADParamTable { adcSharedResistance = 1000, adcRefV = 2.5f, adcVDDA = 3.3f, DefaultRes = 1200, ResThresNewVSD4 = 900, SubHeadInkType = 4, SubHeadType = 1 };
            var saved = new ADPParamTableControl();
            saved.setAdParamT_Epson2HeadV1(table);
            string xml = saved.ToXML();
            var loaded = new ADPParamTableControl();
            loaded.FromXML(xml);
            Assert.StartsWith("<ADParamTable>", xml);
            Assert.Equal(table, loaded.getAdParamT_Epson2HeadV1());
            // Malformed XML is not caught.
            Assert.Throws<InvalidOperationException>(() => loaded.FromXML("<ADParamTable>"));

            // After the refit the XML root switches table type, so ToXML writes the table of the
            // board that is fitted when it is called.
            Board.Fit(0x1C);
            var ricoh = new ADParamTable_ricoh_gen4_8H { adcSharedResistance = 470, adcRefV = 1.25f, adcVDDA = 5f, DefaultRes = 300, SubHeadInkType = 2, SubHeadType = 1 };
            saved.setAdParamT_ricoh_gen4_8H(ricoh);
            xml = saved.ToXML();
            loaded.FromXML(xml);
            Assert.StartsWith("<ADParamTable_ricoh_gen4_8H>", xml);
            Assert.Equal(ricoh, loaded.getAdParamT_ricoh_gen4_8H());
        }

        [Fact]
        public void ValueTypedAboveTheShortRangeIsKeptInRange()
        {
            Board.Fit(0x16);
            var control = new ADPParamTableControl();
            control.setAdParamT_Epson2HeadV1(new ADParamTable());
            // Controls[1] of a NumericUpDown is its text box. Typing 40000 there gets clamped to
            // 32767, the largest short.
            Ui.Get<NumericUpDown>(control, "numericUpDownDefaultRes").Controls[1].Text = "40000";
            Assert.Equal(short.MaxValue, control.getAdParamT_Epson2HeadV1().DefaultRes);
            Assert.Contains("<DefaultRes>32767</DefaultRes>", control.ToXML());
        }
    }
}
