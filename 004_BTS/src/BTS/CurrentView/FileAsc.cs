namespace BTS.CurrentView
{
    /// <summary>
    /// The direction of FileSort and DirectorySort.
    /// </summary>
    public enum FileAsc
    {
        Ascending,
        Descending,
    }
}
