namespace BTS
{
    /// <summary>
    /// Helpers of the start windows, written from their callers.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The start step mask a step file records (which start options it was made for), from the
        /// client's power type and the step file's layout version. No start options are known to
        /// this build for any power type or layout, so the mask holds none (0).
        /// </summary>
        public static uint GetStartStepMask(int nPowerType, int nStepFileVersion)
        {
            return 0;
        }
    }
}
