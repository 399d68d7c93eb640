namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// A step of a MELVOFEN 112 cell: step number, status, cycle and its data-table records.
        /// </summary>
        public class MELVOFEN112StepData
        {
            public int Step { get; set; }

            public string Status { get; set; }

            public int CyclicTime { get; set; }

            public List<MELVOFEN112DbfData> DbfDatas { get; set; }
        }
    }
}
