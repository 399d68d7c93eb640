namespace Common
{
    /// <summary>
    /// A row of the custom variable editor's signal list: a signal's interface string and whether
    /// it is ticked for the variable edited.
    /// </summary>
    public class CustomValueView
    {
        public bool bSelect { get; set; }

        public string SignalStr { get; set; } = "";

        public CustomValueView(bool bSelect, string signalStr)
        {
            this.bSelect = bSelect;
            SignalStr = signalStr ?? "";
        }
    }
}
