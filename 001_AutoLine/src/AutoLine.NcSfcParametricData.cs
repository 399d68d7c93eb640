namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell's non-conformance (NC) code posted to the FTS.
        /// </summary>
        public class NcSfcParametricData
        {
            public string ncCode { get; set; }

            public bool isNc { get; set; }
        }
    }
}
