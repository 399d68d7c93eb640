namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A location's instrument (device) state as the FTS is told it.
        /// </summary>
        public enum eLocatInstruStatus
        {
            eOffline,
            eNormal,
            eWorking,
            eError,
            eFixing,
        }
    }
}
