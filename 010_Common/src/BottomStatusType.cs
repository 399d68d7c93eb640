namespace Common
{
    /// <summary>
    /// The items of the main window's bottom status bar (tips, fan, export, backup, download,
    /// beep, display, zoom, notices, cloud disk); the bar's button handler and the status-bar
    /// settings grid pick them by these names.
    /// </summary>
    public enum BottomStatusType
    {
        Tip,
        Pan,
        Export,
        Backup,
        Dowload,
        Beep,
        Display,
        Zoom,
        Notice,
        Fan,
        Download,
        BeepStatus,
        CloudStatus
    }
}
