namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The time zone the file's local times were written in, in whole hours (TimeZoneAllMin
        /// in hours).
        /// </summary>
        public int TimeZonee
        {
            get { return TimeZoneAllMin / 60; }
        }
    }
}
