namespace Common.Ndc
{
    public static partial class NdcDefine
    {
        /// <summary>
        /// The custom values an aux record holds, by slot: twelve 16-bit values from 1, then the
        /// float values from 13 (the callers count FLOAT1 + i and i + 1 + 12).
        /// </summary>
        public enum NDC_DATA_TYPE
        {
            NDC_CUSTOM_FLOAT1 = 1,
            NDC_CUSTOM_DFLOAT1 = 13,
        }
    }
}
