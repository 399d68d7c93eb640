using System;
using System.Globalization;

namespace Common
{
    public partial class SystemUnit
    {
        /// <summary>
        /// A point in time (a start or end time read from the database) in the same form as the
        /// times given in seconds since 1970.
        /// </summary>
        public string ToAbsTimeStr(DateTime time, Unit.type t = Unit.type.Time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
