namespace WpfBTSDALib.View.DataView
{
    /// <summary>
    /// TreeGridViewWpf's event when a row is drawn (the caller paints its cells).
    /// </summary>
    public delegate void RowRenderEventHandler(object sender, RowRenderEventArgs e);
}
