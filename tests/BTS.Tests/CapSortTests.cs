using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class CapSortTests
    {
        private static SortData Cell(int chl, double cap, double openVolt)
        {
            return new SortData(new Channel { ChlID = chl }) { DchgCap = cap, OpenVolt = openVolt };
        }

        private static SortRangeItem Range(CapSort.type t, int grade, string text)
        {
            double min = 0;
            double max = 0;
            Assert.True(SortRangeItem.TryParse(text, ref min, ref max));
            return new SortRangeItem { SortType = t, SortGrade = grade, Min = min, Max = max };
        }

        /// <summary>
        /// The sort's rule (ViewSort.SortCapData): a cell goes to the first grade all of whose
        /// ranges [min, max) hold it; the cells no grade takes go to the last result.
        /// </summary>
        [Fact]
        public void CellsGoToTheFirstGradeWhoseRangesAllHoldThem()
        {
            SortResult a = new SortResult { Grade = 0, ListSortRange = new List<SortRangeItem>
            {
                Range(CapSort.type.DcapAh, 0, "10-20"),
                Range(CapSort.type.VOpen, 0, "-1-5"),
            } };
            SortResult b = new SortResult { Grade = 1, ListSortRange = new List<SortRangeItem> { Range(CapSort.type.DcapAh, 1, "5-30") } };
            SortResult rest = new SortResult();
            List<SortResult> results = new List<SortResult> { a, b, rest };
            List<SortData> cells = new List<SortData>
            {
                Cell(1, 10, 0),   // A: both ranges hold it (min included)
                Cell(2, 20, 0),   // B: 20 is A's max, not included
                Cell(3, 15, 6),   // B: open volt out of A's range
                Cell(4, 40, 0),   // rest
            };

            ViewSort view = (ViewSort)FormatterServices.GetUninitializedObject(typeof(ViewSort));
            typeof(ViewSort).GetMethod("SortCapData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { results, cells });

            Assert.Equal(new[] { 1 }, a.ListSortData.ConvertAll(d => d.ChlID));
            Assert.Equal(new[] { 2, 3 }, b.ListSortData.ConvertAll(d => d.ChlID));
            Assert.Equal(new[] { 4 }, rest.ListSortData.ConvertAll(d => d.ChlID));
            Assert.Equal("A", a.ToString());
        }
    }
}
