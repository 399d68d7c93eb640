using System;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The wall-clock time of the record Seek went to (its ATime fields).
        /// </summary>
        public DateTime ATime()
        {
            return new DateTime(ATimeYear(), ATimeMonth(), ATimeDay(), ATimeHour(), ATimeMin(), ATimeSec());
        }
    }
}
