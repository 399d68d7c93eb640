namespace Common
{
    public partial class BackupParam
    {
        /// <summary>
        /// The task's place in the backup window's list (its order when the list was loaded).
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Minutes the channel must stay idle before an idle backup runs.
        /// </summary>
        public int FreeTime { get; set; }

        /// <summary>
        /// The unit number as shown (from 1).
        /// </summary>
        public int UnitIDDisplay
        {
            get { return UnitID + 1; }
        }

        /// <summary>
        /// The channel number as shown (from 1).
        /// </summary>
        public int ChlIDDisplay
        {
            get { return ChlID + 1; }
        }
    }
}
