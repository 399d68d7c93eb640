namespace WpfControl.Global
{
    /// <summary>
    /// The kind of a short tip (MsgTip), shown by its colour.
    /// </summary>
    public enum MessageTipType
    {
        Success
    }
}
