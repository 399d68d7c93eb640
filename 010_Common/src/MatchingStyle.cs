namespace Common
{
    /// <summary>
    /// One row of the battery match view as typed: whether it is ticked, the texts of its range
    /// (StrMin, StrMax) or of its group limits (StrMaxDifference, StrStandardDeviation), and the
    /// sort value it is for. MatchingDataRangeItem is built from it once the texts are checked.
    /// </summary>
    public class MatchingStyle
    {
        public bool Checked { get; set; }

        public string StrMin { get; set; } = "";

        public string StrMax { get; set; } = "";

        public string StrMaxDifference { get; set; } = "";

        public string StrStandardDeviation { get; set; } = "";

        public CapSort.type SortType { get; set; }
    }
}
