using System;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// The times of the calibration service: milliseconds since 1970-01-01 UTC, shown in local time.
    /// </summary>
    public static class TimeStampConvertHelper
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime TimeStampToDateTime(long timeStamp)
        {
            return Epoch.AddMilliseconds(timeStamp).ToLocalTime();
        }

        public static long DateTimeToTimeStamp(DateTime time)
        {
            return (long)(time.ToUniversalTime() - Epoch).TotalMilliseconds;
        }
    }
}
