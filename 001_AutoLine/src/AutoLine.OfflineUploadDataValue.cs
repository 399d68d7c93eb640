namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell's offline upload: cell, user, device, group, error code, values and result.
        /// </summary>
        public class OfflineUploadDataValue
        {
            public string productSn { get; set; }

            public string userCode { get; set; }

            public string deviceCode { get; set; }

            public string groupCode { get; set; }

            public string errorCode { get; set; }

            public int errorCodeAllData { get; set; }

            public string itemValue { get; set; }

            public string result { get; set; }
        }
    }
}
