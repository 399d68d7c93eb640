namespace Common
{
    public static partial class DataFlag
    {
        /// <summary>
        /// The name of a 16-bit custom value by its record slot.
        /// </summary>
        public static string Text(Custom t, int nAuxID, Ndc.NdcDefine.NDC_DATA_TYPE slot)
        {
            return Text(t, nAuxID, (int)slot);
        }

        /// <summary>
        /// The name of a float custom value by its record slot.
        /// </summary>
        public static string Text(CustomDUnit t, int nAuxID, Ndc.NdcDefine.NDC_DATA_TYPE slot)
        {
            return Text(t, nAuxID, (int)slot);
        }
    }
}
