using Common;
using WpfBTSDALib.Models;
using Xunit;

namespace WpfBTSDALib.Tests
{
    /// <summary>
    /// The DCIR grid shows each result as two rows: the first point, then the second point with the pair number and
    /// the resistance (no WPF type is touched).
    /// </summary>
    public class DcirRowTests
    {
        private static DcirParam Pair()
        {
            return new DcirParam
            {
                SeqID1 = 10, StepID1 = 3, Time1 = 60, Volt1 = 3.6, Curr1 = 0,
                SeqID2 = 11, StepID2 = 4, Time2 = 70, Volt2 = 3.5, Curr2 = -2,
                DCIR = 0.05
            };
        }

        [Fact]
        public void FirstPointRow_ShowsItsPoint_WithoutNumberOrResistance()
        {
            var row = new DCIRParamModel(Pair()) { Index = 2, nValueIndex = 0 };

            row.RefreshData(new SystemUnit());

            Assert.Equal(10u, row.SeqID);
            Assert.StartsWith("3", row.StepID);
            Assert.Null(row.DisplayIndex);
            Assert.Null(row.DCIR);
        }

        [Fact]
        public void SecondPointRow_ShowsPairNumberAndResistance()
        {
            var row = new DCIRParamModel(Pair()) { Index = 3, nValueIndex = 1 };

            row.RefreshData(new SystemUnit());

            Assert.Equal(11u, row.SeqID);
            Assert.StartsWith("4", row.StepID);
            Assert.Equal("2", row.DisplayIndex);
            Assert.False(string.IsNullOrEmpty(row.DCIR));
        }
    }
}
