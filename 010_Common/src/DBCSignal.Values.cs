namespace Common
{
    public partial class DBCSignal
    {
        /// <summary>
        /// How the signal's value is shown.
        /// </summary>
        public DBC.DataFormat DataFormat { get; set; } = DBC.DataFormat.dec;

        /// <summary>
        /// The bits the signal takes in a virtual aux channel's data: 32 for a float, 64 for a
        /// double, else its own length.
        /// </summary>
        public uint GetLength()
        {
            if (DataType == DBC.DataTypeFloat)
            {
                return 32;
            }
            if (DataType == DBC.DataTypeDouble)
            {
                return 64;
            }
            return iLength;
        }
    }
}
