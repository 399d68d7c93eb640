namespace Common.BramedorCalculation
{
    /// <summary>
    /// Small value helpers shared by the calibration calculations.
    /// </summary>
    public static class PublicDefine
    {
        /// <summary>
        /// The smaller of the two values (a value clamped to an upper limit).
        /// </summary>
        public static float GetFloatMin(float value, float limit)
        {
            return value < limit ? value : limit;
        }

        /// <summary>
        /// The larger of the two values (a value clamped to a lower limit).
        /// </summary>
        public static float GetFloatMax(float value, float limit)
        {
            return value > limit ? value : limit;
        }
    }
}
