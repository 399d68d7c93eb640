namespace BTS.MiniCellPlus.Config
{
    /// <summary>
    /// The line's own information the signal-field page reads: the line number (line 57 shows
    /// ToAgvPos with the feeder's status).
    /// </summary>
    public static class AutoLine_Ch_Info
    {
        public static int _LNO;
    }
}
