namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell's WIP test upload: cell, user, device, error code, values and result.
        /// </summary>
        public class WipTestValue
        {
            public string productSn { get; set; }

            public string userCode { get; set; }

            public string deviceCode { get; set; }

            public int errorCodeAllData { get; set; }

            public string itemValue { get; set; }

            public string result { get; set; }
        }
    }
}
