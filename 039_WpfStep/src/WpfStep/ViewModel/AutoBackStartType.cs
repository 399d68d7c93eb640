namespace WpfStep.ViewModel
{
    /// <summary>
    /// Why the automatic backup dialog is opened: with a test's start (DelayStart), to add a task,
    /// to change one, or to show one for change.
    /// </summary>
    public enum AutoBackStartType
    {
        DelayStart,
        Add,
        Modify,
        ShowModify
    }
}
