namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of the table the data type is read
        /// from (the main channel's records or the first aux channel's).
        /// </summary>
        internal void Seek(DataType type, long nSeq, int a)
        {
            Seek((int)type, nSeq < 0 ? 0u : (uint)nSeq, a, 0);
        }
    }
}
