namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The time zone the file's local times were written in, in hours (TimeZoneAllMin in
        /// whole hours): the file is written where it is downloaded, so the client's own.
        /// </summary>
        public int TimeZonee
        {
            get { return ValueValidate.GetCurrTimeZone(); }
        }
    }
}
