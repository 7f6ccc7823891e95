using EpsonControlLibrary;
using Xunit;

namespace Tests.EpsonControlLibrary
{
    [Collection("SolteBex")]
    public class EPSONHBParameterTests
    {
        [Theory]
        [InlineData(0x24)] // Epson 4H
        [InlineData(0x1C)] // Ricoh Gen4 8H
        public void TablesFollowEachOtherAndFillTheBlock(byte code)
        {
            Board.Fit(code);

            // For both boards, tables 0 to 8 run from address 0 with no gaps, and the last one
            // ends at TotalSize.
            AdrANDLen prev = EPSONHBParameter.calcAddressAndLen(0);
            Assert.Equal(0, prev.adr);
            for (int i = 1; i <= 8; i++)
            {
                AdrANDLen cur = EPSONHBParameter.calcAddressAndLen(i);
                Assert.True(cur.len > 0);
                Assert.Equal(prev.adr + prev.len, cur.adr);
                prev = cur;
            }
            Assert.Equal(EPSONHBParameter.TotalSize, prev.adr + prev.len);
        }
    }
}
