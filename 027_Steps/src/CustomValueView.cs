namespace Steps
{
    /// <summary>
    /// One row of the custom variable editor's signal list: a signal's interface string and whether
    /// it is ticked for the group being edited.
    /// </summary>
    public class CustomValueView
    {
        public bool bSelect { get; set; }

        public string SignalStr { get; set; }

        public CustomValueView(bool bSelect, string strSignal)
        {
            this.bSelect = bSelect;
            this.SignalStr = strSignal;
        }
    }
}
