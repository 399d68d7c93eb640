namespace WpfBTSDALib.View.DataView
{
    /// <summary>
    /// TreeGridViewWpf's event when the row double-clicked last changed.
    /// </summary>
    public delegate void RowEventHandler(object sender, RowEventAgrs e);
}
