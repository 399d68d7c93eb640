/*
 * Checks BitRegister bit indexing. With Order 0 a field runs down from StartBit and then goes on
 * from bit 15, the top of the next byte; with Order 1 it runs straight up.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonModelBitOrderTests
    {
        [Fact]
        public void MotorolaFieldRunsDownThenToTheNextByteIntelRunsUp()
        {
            BitRegister motorola = new BitRegister { StartBit = 2, Length = 5, Order = 0 };
            BitRegister intel = new BitRegister { StartBit = 6, Length = 4, Order = 1 };

            Assert.Equal(new uint[] { 2, 1, 0, 15, 14 }, motorola.GetBitIndex());
            Assert.Equal(new uint[] { 6, 7, 8, 9 }, intel.GetBitIndex());
        }
    }
}
