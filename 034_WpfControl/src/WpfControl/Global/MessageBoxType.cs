namespace WpfControl.Global
{
    /// <summary>
    /// The kind of a message box, shown by its icon (Confirm asks as a question, ErrorYN asks
    /// yes or no over an error; Info and Promt inform, Error is a critical one).
    /// </summary>
    public enum MessageBoxType
    {
        Information,
        Question,
        Warning,
        Critical,
        Confirm,
        ErrorYN,
        Info,
        Promt,
        Error
    }
}
