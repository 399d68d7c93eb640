using Common.Resource;

namespace BTSDALib
{
    /// <summary>
    /// The channel information view: what the history and sequence-number lists read of a test's
    /// info text.
    /// </summary>
    public partial class ViewChlInfo
    {
        /// <summary>
        /// The barcode source a test's info (its start remark) records: the auto line appends
        /// "#BarCodeSrcN#" to the remark at start, which gives Resource.BarSource followed by N.
        /// Info without the tag is returned as it is.
        /// </summary>
        public static string SplitInfoGetBarCodeSrc(string strInfo)
        {
            if (string.IsNullOrEmpty(strInfo))
            {
                return strInfo;
            }
            const string Tag = "#BarCodeSrc";
            int nBegIndex = strInfo.IndexOf(Tag);
            if (-1 == nBegIndex)
            {
                return strInfo;
            }
            int nEndPos = strInfo.IndexOf('#', nBegIndex + Tag.Length);
            if (-1 == nEndPos)
            {
                return strInfo;
            }
            string strSrc = strInfo.Substring(nBegIndex + Tag.Length, nEndPos - nBegIndex - Tag.Length);
            return Resource.BarSource + strSrc;
        }
    }
}
