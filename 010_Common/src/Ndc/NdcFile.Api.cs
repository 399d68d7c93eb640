namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The data file the server's file is kept as (null while closed).
        /// </summary>
        internal Nda.NdaFile DataFile
        {
            get { return _file; }
        }

        /// <summary>
        /// Opens the file; bExtract allows a packed file to be unpacked first (the files read
        /// here are never packed, so it is opened as it is).
        /// </summary>
        public bool OpenFile(bool bReadOnly, bool bExtract)
        {
            return OpenFile(bReadOnly);
        }

        /// <summary>
        /// Records of the main channel (auxID 0) or of an aux channel.
        /// </summary>
        public uint DataCount(int auxID, int a)
        {
            return DataCount(auxID, a, 0, 0);
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of the main channel (auxID 0) or an aux
        /// channel.
        /// </summary>
        public void Seek(int auxID, uint nSeq)
        {
            Seek(auxID, nSeq, 0, 0);
        }

        /// <summary>
        /// The step number of the record as shown (the records here hold no sub steps).
        /// </summary>
        public string StepIDStr()
        {
            return StepID().ToString();
        }

        /// <summary>
        /// Capacity of the record: charge and discharge, as Channel.Cap.
        /// </summary>
        public double Cap(Unit.UnitIndex u)
        {
            return CCap(u) + DCap(u);
        }

        /// <summary>
        /// Energy of the record: charge and discharge, as Channel.Eng.
        /// </summary>
        public double Eng(Unit.UnitIndex u)
        {
            return CEng(u) + DEng(u);
        }

        /// <summary>
        /// Records of the main channel.
        /// </summary>
        public uint DataCount()
        {
            return DataCount(0, 0, 0, 0);
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of the main channel (auxID 0) or an aux
        /// channel, for callers that count records in ulong and pass the reserved words unsigned.
        /// </summary>
        public void Seek(int auxID, ulong nSeq, uint a, uint b)
        {
            Seek(auxID, (uint)nSeq, (int)a, (int)b);
        }
    }
}
