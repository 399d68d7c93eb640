/*
 * Checks ViewBatteryMatch.DataGrouping's split into qualified and rejected cells by discharge
 * capacity. The test sets the private group size, calls the method and reads the two private
 * result lists, all through reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class BatteryMatchTests
    {
        static SortData Cell(int chlID, double dchgCap)
        {
            return new SortData(new Channel { ChlID = chlID }) { DchgCap = dchgCap };
        }

        [Fact]
        public void CellsOutOfRangeOrTooFarApartFromTheirGroupAreRejected()
        {
            using (ViewBatteryMatch view = new ViewBatteryMatch())
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // A group size of 2: of the cells that pass the range check, the test expects only
                // one pair to qualify.
                typeof(ViewBatteryMatch).GetField("_groupNumber", flags).SetValue(view, 2);
                List<MatchingDataRangeItem> range = new List<MatchingDataRangeItem>
                {
                    new MatchingDataRangeItem { IsEnable = true, SortType = CapSort.type.DchgCap, Min = 1.0, Max = 2.0 },
                };
                List<MatchingDataRangeItem> group = new List<MatchingDataRangeItem>
                {
                    new MatchingDataRangeItem { IsEnable = true, SortType = CapSort.type.DchgCap, MaxDifference = 0.1 },
                };
                // Tracing the expected split: 2.5 is outside 1.0 to 2.0. 1.9 is in range but more
                // than 0.1 from the others. Of 1.50, 1.52 and 1.55, the pair 1.50 and 1.52
                // qualifies and 1.55 is left over.
                List<SortData> cells = new List<SortData> { Cell(0, 1.50), Cell(1, 1.55), Cell(2, 1.52), Cell(3, 2.5), Cell(4, 1.9) };

                typeof(ViewBatteryMatch).GetMethod("DataGrouping", flags).Invoke(view, new object[] { range, group, cells });

                List<SortData> qualified = (List<SortData>)typeof(ViewBatteryMatch).GetField("_listQualifiedData", flags).GetValue(view);
                List<SortData> lost = (List<SortData>)typeof(ViewBatteryMatch).GetField("_listLoseData", flags).GetValue(view);
                Assert.Equal(new[] { 0, 2 }, qualified.Select(c => c.ChlID).ToArray());
                // The rejected IDs are sorted before comparing, so their order is not asserted;
                // the order of the qualified IDs is.
                Assert.Equal(new[] { 1, 3, 4 }, lost.Select(c => c.ChlID).OrderBy(i => i).ToArray());
            }
        }
    }
}
