namespace WpfControl.Global
{
    /// <summary>
    /// The kind of a message box, shown by its icon.
    /// </summary>
    public enum MessageBoxType
    {
        Information,
        Question,
        Warning,
        Critical
    }
}
