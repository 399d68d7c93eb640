using System;

namespace Common
{
    /// <summary>
    /// One criterion of the battery match (ViewBatteryMatch): for a sort value, either the range
    /// a cell's value must lie in (Min below Max), or, for the cells of one group, the largest
    /// difference and the standard deviation allowed (Min and Max left 0). Saved to a .match file
    /// with BinaryFormatter.
    /// </summary>
    [Serializable]
    public class MatchingDataRangeItem
    {
        public bool IsEnable { get; set; }

        public CapSort.type SortType { get; set; }

        public double Min { get; set; }

        public double Max { get; set; }

        public double MaxDifference { get; set; }

        public double StandardDeviation { get; set; }
    }
}
