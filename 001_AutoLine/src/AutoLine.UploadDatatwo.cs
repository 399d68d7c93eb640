namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's test result kept for the KB upload.
        /// </summary>
        public class UploadDatatwo
        {
        }
    }
}
