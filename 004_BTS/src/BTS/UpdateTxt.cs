namespace BTS
{
    /// <summary>
    /// Hands a text to the main window's timer handler (MainFrame.OnTimer) on the window's thread.
    /// </summary>
    public delegate void UpdateTxt(string msg);
}
