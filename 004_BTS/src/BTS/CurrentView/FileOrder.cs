namespace BTS.CurrentView
{
    /// <summary>
    /// What the LG export's file and folder lists are sorted by (FileSort, DirectorySort).
    /// </summary>
    public enum FileOrder
    {
        /// <summary>The creation time.</summary>
        Create,
    }
}
