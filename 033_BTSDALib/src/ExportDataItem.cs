using System.Collections.Generic;

namespace BTSDALib
{
    /// <summary>
    /// One channel of a cycle export: its cycles (from the data file's statistics) and the test
    /// info written beside them.
    /// </summary>
    public class ExportDataItem
    {
        public List<Common.Nda.Curve.CycleParam> ListCycle { get; set; } = new List<Common.Nda.Curve.CycleParam>();

        public ExportDataTestInfo TestInfo { get; set; }
    }
}
