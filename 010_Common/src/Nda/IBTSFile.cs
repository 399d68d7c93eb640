using System.Collections.Generic;
using Common.Ndc;

namespace Common.Nda
{
    /// <summary>
    /// A test's data file as the analysis windows take it, whatever its kind: its path and the
    /// step runs and cycles of its records.
    /// </summary>
    public interface IBTSFile
    {
        string FilePath { get; set; }

        /// <summary>
        /// The step runs of the main records, in file order.
        /// </summary>
        List<Curve.StepParam> StepStatistics();

        /// <summary>
        /// The steps grouped into cycles as cnd says.
        /// </summary>
        List<Curve.CycleParam> CycleStatisticsEx(NdcFile.CycleStatisticsCnd cnd);
    }
}
