namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// A MELVOFEN 112 cell: barcode, position, product number, whether its data is complete, its steps and all its records.
        /// </summary>
        public class MELVOFEN112CellData
        {
            public string Barcode { get; set; }

            public int CellIndex { get; set; }

            public string ProductNum { get; set; }

            public string OverFlag { get; set; }

            public List<MELVOFEN112StepData> StepDatas { get; set; }

            public List<MELVOFEN112AllStepData> AllStepDatas { get; set; }
        }
    }
}
