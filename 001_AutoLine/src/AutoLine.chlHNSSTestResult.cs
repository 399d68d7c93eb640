namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's finished-test result kept for the HNSS upload.
        /// </summary>
        public class chlHNSSTestResult
        {
        }
    }
}
