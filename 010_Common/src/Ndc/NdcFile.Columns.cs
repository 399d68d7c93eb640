namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The columns of a test's row (h_test) that hold its start and end time.
        /// </summary>
        public const string DBF_ST = "start_time";

        public const string DBF_END_TIME = "end_time";
    }
}
