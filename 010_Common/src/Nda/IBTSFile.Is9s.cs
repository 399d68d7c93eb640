namespace Common.Nda
{
    public partial interface IBTSFile
    {
        /// <summary>
        /// Whether the test ran on a 9S device (its log codes are the 9 series').
        /// </summary>
        bool Is9s();
    }
}
