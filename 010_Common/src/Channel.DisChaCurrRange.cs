namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// The discharge current range under the name the auto line's export reads: DchgCurrRange.
        /// </summary>
        public float DisChaCurrRange
        {
            get { return DchgCurrRange; }
            set { DchgCurrRange = value; }
        }
    }
}
