namespace WpfControl.Utils
{
    /// <summary>
    /// The look of one message box (MessageBoxEx.Show): its least width.
    /// </summary>
    public class MessageBoxExConfigurations
    {
        public double MinWidth { get; set; }
    }
}
