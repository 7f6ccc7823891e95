using System;
using System.Runtime.InteropServices;
using CyUSB;
using EpsonControlLibrary;
using Xunit;

namespace Tests.EpsonControlLibrary
{
    [Collection("SolteBex")]
    public class PubFuncTests
    {
        private static readonly ADParamTable Table = new ADParamTable { adcSharedResistance = 1000, adcRefV = 2.5f, adcVDDA = 3.3f, DefaultRes = 1200, ResThresNewVSD4 = 900, SubHeadInkType = 4, SubHeadType = 1 };

        [Fact]
        public void StructGoesToBytesAndBack()
        {
            byte[] bytes = PubFunc.StructToBytes(Table);

            Assert.Equal(Marshal.SizeOf(typeof(ADParamTable)), bytes.Length);
            Assert.Equal(Table, (ADParamTable)PubFunc.BytesToStruct(bytes, typeof(ADParamTable)));
            // A buffer one byte short of the struct size gives null, not a partly filled struct.
            Assert.Null(PubFunc.BytesToStruct(new byte[bytes.Length - 1], typeof(ADParamTable)));
        }

        [Fact]
        public void CommandWithoutAnEndpointFails()
        {
            // With no control endpoint, SendCommand reports failure instead of throwing.
            PubFunc.CtrlEndPt = null;
            byte[] buf = new byte[8];
            Assert.False(PubFunc.SendCommand(ref buf, 0x21, 7, 0x12, 0x40, CyConst.DIR_FROM_DEVICE));
        }

        [Fact]
        public void HeadBoardIsAskedUntilItAnswersAKnownType()
        {
            // The unknown code 0x99 falls back to the Epson 2H type.
            Board.Fit(0x99);
            Assert.Equal(eheadBoardType.HB_TYPE_EPSON_2H, PubFunc.HB_type);

            Board.Answer(0x1C);
            Assert.Equal(eheadBoardType.HB_TYPE_RIOCH_G4_8H, PubFunc.HB_type);

            // Once a known type has been answered it is kept, so the later 0x24 is not taken.
            Board.Answer(0x24);
            Assert.Equal(eheadBoardType.HB_TYPE_RIOCH_G4_8H, PubFunc.HB_type);
        }
    }
}
