namespace Common.Cail
{
    /// <summary>
    /// Settings looked up by calibration type.
    /// </summary>
    public static class CaliCallMethod
    {
        /// <summary>
        /// Fixed part of the type's accuracy limit, per mille of the range.
        /// </summary>
        public static double GetCaliTypePrecisRange(CaliSystemConfig config, byte byCaliType)
        {
            return CaliType.IsVoltType(byCaliType) ? config.voltagePrecisRange : config.currentPrecisRange;
        }

        /// <summary>
        /// Proportional part of the type's accuracy limit, per mille of the reading.
        /// </summary>
        public static double GetCaliTypePrecisSegRange(CaliSystemConfig config, byte byCaliType)
        {
            return CaliType.IsVoltType(byCaliType) ? config.voltagePrecisSegRange : config.currentPrecisSegRange;
        }
    }
}
