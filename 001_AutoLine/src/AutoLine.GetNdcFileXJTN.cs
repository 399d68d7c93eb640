using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Reads one channel's data file for the XJ_T (XJTN) line into NDCDATA.TestNdcData, the
        /// records of every step with the accumulated capacity, as XWDGetdatandcfile reads it for
        /// the XwdDcr and DFDburnin lines: the record layout is the same, so it hands on to the
        /// same reader (XWDGetNDCValue). Its result is what XWDGetNDCValue returns (false: a record
        /// could not be read; the records read before it are kept).
        /// </summary>
        private bool GetNdcFileXJTN(Common.Ndc.NdcFile ndc, FixtureConfig chlItem, FixtureStatus fix, Channel chl)
        {
            return XWDGetNDCValue(ndc, chlItem, fix, chl);
        }
    }
}
