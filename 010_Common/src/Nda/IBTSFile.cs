using System.Collections.Generic;
using Common.Ndc;

namespace Common.Nda
{
    /// <summary>
    /// A test's data file as the analysis windows take it, whatever its kind (NdaFile, NdcFile):
    /// the cycles of its records.
    /// </summary>
    public partial interface IBTSFile
    {
        /// <summary>
        /// The steps grouped into cycles as cnd says.
        /// </summary>
        List<Curve.CycleParam> CycleStatisticsEx(NdcFile.CycleStatisticsCnd cnd);

        /// <summary>
        /// The kind (data flag) of the aux channel with this aux ID, aux type and type ID; None
        /// when the file has no such channel.
        /// </summary>
        DataFlag.type AuxDataFlag(int auxID, int auxType, int typeID);

        /// <summary>
        /// The 16-bit custom values the file's aux channels record.
        /// </summary>
        List<DataFlag.CustomItem> GetAllCustom();

        /// <summary>
        /// The float custom values the file's aux channels record.
        /// </summary>
        List<DataFlag.CustomDItem> GetAllCustomD();
    }
}
