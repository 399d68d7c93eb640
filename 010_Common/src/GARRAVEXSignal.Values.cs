namespace Common
{
    public partial class GARRAVEXSignal
    {
        /// <summary>
        /// How the signal's value is shown.
        /// </summary>
        public GARRAVEX.DataFormat DataFormat { get; set; } = GARRAVEX.DataFormat.dec;

        /// <summary>
        /// The bits the signal takes in a virtual aux channel's data: 32 for a float, 64 for a
        /// double, else its own length.
        /// </summary>
        public uint GetLength()
        {
            if (DataType == GARRAVEX.DataTypeFloat)
            {
                return 32;
            }
            if (DataType == GARRAVEX.DataTypeDouble)
            {
                return 64;
            }
            return iLength;
        }
    }
}
