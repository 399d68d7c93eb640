namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// The channel's name as ToString(bWithDevType) gives it, followed by its barcode and its
        /// remark when asked for and set (the history view passes a test's start or move time in
        /// the remark, so its messages name the test by channel and time).
        /// </summary>
        public string ToString(bool bWithDevType, bool bWithBarcode, bool bWithRemark)
        {
            string text = ToString(bWithDevType);
            if (bWithBarcode && !string.IsNullOrEmpty(Barcode))
            {
                text += " " + Barcode;
            }
            if (bWithRemark && !string.IsNullOrEmpty(Remark))
            {
                text += " " + Remark;
            }
            return text;
        }
    }
}
