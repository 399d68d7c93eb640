using Common.Nda;
using Common.Ndc;

namespace Common
{
    public static partial class DcirCalculation
    {
        /// <summary>
        /// The DCIR of step1 to step2 read from an opened test file, whichever kind it is: a
        /// server data file (.ndc) through the data file it is kept as, else the data file itself.
        /// </summary>
        public static DcirParam MackSingleDcir(IBTSFile file, Curve.StepParam step1, Curve.StepParam step2,
            SysSet.DcrCndParam dcr1, SysSet.DcrCndParam dcr2, Step step)
        {
            NdcFile ndc = file as NdcFile;
            if (ndc != null)
            {
                return MackSingleDcir(ndc, step1, step2, dcr1, dcr2, step);
            }
            return MackSingleDcir(file as NdaFile, step1, step2, dcr1, dcr2, step);
        }
    }
}
