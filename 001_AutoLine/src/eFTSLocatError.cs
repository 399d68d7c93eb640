namespace AutoLine
{
    /// <summary>
    /// What is wrong with a fixture's location as the FTS (logistics) reports it; the number is
    /// the error code sent with FTSLocationError, eNoErr clears it.
    /// </summary>
    public enum eFTSLocatError
    {
        eNoErr = 0,
        eTrayErr = 1,
        eDiffEmptyTray = 2,
        eDiffProcessType = 3,
        eBedNotOpen = 4,
        eFiredoorNotClose = 5
    }
}
