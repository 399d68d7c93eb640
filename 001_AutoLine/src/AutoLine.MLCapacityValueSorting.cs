namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// What a channel is graded from in the ML sorting: its measured values per step, its last
        /// step, the sorting rules and the steps the recipe has.
        /// </summary>
        public class MLCapacityValueSorting
        {
            public Dictionary<int, sotringValue> dicStepAndValue { get; set; }

            public int RealTimeMaxStepNumbel { get; set; }

            public List<SortingInfo> ListSorting { get; set; }

            public int nStepCnt { get; set; }
        }
    }
}
