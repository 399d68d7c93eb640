namespace WpfBTSDALib.View.DataView
{
    /// <summary>
    /// TreeGridViewWpf's event when a row is pressed or double-clicked.
    /// </summary>
    public delegate void RowMouseDownEventHandler(object sender, RowMouseDownEventAgrs e);
}
