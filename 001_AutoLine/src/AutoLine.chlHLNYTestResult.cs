namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's finished-test result kept for the HLNY upload.
        /// </summary>
        public class chlHLNYTestResult
        {
        }
    }
}
