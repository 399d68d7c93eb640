using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A grade of the capacity sort: its ranges and the cells that fall into all of them. A
    /// result without ranges (Grade -1) takes the cells no grade took.
    /// </summary>
    public class SortResult
    {
        public int Grade { get; set; } = -1;
        public List<SortRangeItem> ListSortRange { get; set; } = new List<SortRangeItem>();
        public List<SortData> ListSortData { get; set; } = new List<SortData>();

        public override string ToString()
        {
            if (Grade >= 0 && Grade < CapSort.GradeTable.Length)
            {
                return CapSort.GradeTable[Grade];
            }
            return CapSort.RestGrade;
        }
    }
}
