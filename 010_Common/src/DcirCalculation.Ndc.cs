using Common.Nda;
using Common.Ndc;

namespace Common
{
    public static partial class DcirCalculation
    {
        /// <summary>
        /// The DCIR of step1 to step2 read from a server data file (.ndc): its records are those
        /// of the data file it is kept as.
        /// </summary>
        public static DcirParam MackSingleDcir(NdcFile file, Curve.StepParam step1, Curve.StepParam step2,
            SysSet.DcrCndParam dcr1, SysSet.DcrCndParam dcr2, Step step)
        {
            return MackSingleDcir(file == null ? null : file.DataFile, step1, step2, dcr1, dcr2, step);
        }
    }
}
