namespace AutoLine
{
    using System;
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// A channel's row in the ML export: its number, the test's serial number and start time,
        /// the cycle data's name, the cell's barcode and result, and its cycles and steps.
        /// </summary>
        public class ExportDataMLIrem
        {
            public ExportDataMLIrem()
            {
                listExportDataMLCycle = new List<ExportDataMLCycle>();
                listExportDataMLStep = new List<ExportDataMLStep>();
            }

            public int Item { get; set; }

            public string SN { get; set; }

            public DateTime startTime { get; set; }

            public string strCycleChannel { get; set; }

            public string strCode { get; set; }

            public bool bResult { get; set; }

            public List<ExportDataMLCycle> listExportDataMLCycle { get; set; }

            public List<ExportDataMLStep> listExportDataMLStep { get; set; }

            /// <summary>
            /// Cycle number nCycle (from 1), or null when the channel has not that many.
            /// </summary>
            public ExportDataMLCycle GetExportDataMLCycle(int nCycle)
            {
                if (listExportDataMLCycle == null || nCycle < 1 || nCycle > listExportDataMLCycle.Count)
                {
                    return null;
                }

                return listExportDataMLCycle[nCycle - 1];
            }

            /// <summary>
            /// Step number nStep (from 1, counted over all cycles), or null when the channel has
            /// not that many.
            /// </summary>
            public ExportDataMLStep GetExportDataMLStep(int nStep)
            {
                if (listExportDataMLStep == null || nStep < 1 || nStep > listExportDataMLStep.Count)
                {
                    return null;
                }

                return listExportDataMLStep[nStep - 1];
            }
        }
    }
}
