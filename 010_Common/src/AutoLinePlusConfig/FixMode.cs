namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The mode a Plus auto-line fixture runs in (kept per fixture in the line's ini as ModeN;
    /// 0 is normal production), with its text.
    /// </summary>
    public static class FixMode
    {
        public enum Mode
        {
            Normal = 0,
            Production,
            ProductionMode,
            Debug,
            Mode_Debug,
            ONLYPLCTEST,
            WaitingComplete,
            TestChamber,
            Mixed,
            Merge,
            Series,
            Hand,
            Mode_hekun,
            Mode_yuanmo,
            None
        }

        public static string Text(Mode m) { return PlusEnumText.Text(m); }

        public static Mode TextToMode(string s) { return PlusEnumText.FromText<Mode>(s); }
    }
}
