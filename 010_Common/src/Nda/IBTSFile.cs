using System.Collections.Generic;
using Common.Ndc;

namespace Common.Nda
{
    /// <summary>
    /// A test's data file as the analysis windows take it, whatever its kind (NdaFile, NdcFile):
    /// the cycles of its records.
    /// </summary>
    public interface IBTSFile
    {
        /// <summary>
        /// The steps grouped into cycles as cnd says.
        /// </summary>
        List<Curve.CycleParam> CycleStatisticsEx(NdcFile.CycleStatisticsCnd cnd);
    }
}
