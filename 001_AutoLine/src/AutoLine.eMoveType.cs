namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// How a tray is taken out of a fixture (FTSNoticeTakeOut): normally or as abnormal.
        /// </summary>
        public enum eMoveType
        {
            normal,
            abnormal,
        }
    }
}
