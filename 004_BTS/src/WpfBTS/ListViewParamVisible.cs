namespace WpfBTS
{
    /// <summary>
    /// Which optional columns the channel list shows (the channel panel's ListShow* switches),
    /// handed to each row's RefreshData so a row fills only the values shown.
    /// </summary>
    public class ListViewParamVisible
    {
        public bool ListShowStepFileName { get; set; }
        public bool ListShowTime { get; set; }
        public bool ListShowTotalTime { get; set; }
        public bool ListShowCCap { get; set; }
        public bool ListShowDCap { get; set; }
        public bool ListShowCap { get; set; }
        public bool ListShowCapRate { get; set; }
        public bool ListShowCEng { get; set; }
        public bool ListShowDEng { get; set; }
        public bool ListShowEng { get; set; }
        public bool ListShowPow { get; set; }
        public bool ListShowOpenVolt { get; set; }
        public bool ListShowAuxVolt { get; set; }
        public bool ListShowAuxTemp { get; set; }
        public bool ListShowStartTime { get; set; }
        public bool ListShowEndTime { get; set; }
        public bool ListShowFreeTime { get; set; }
        public bool ListShowBatteryMass { get; set; }
        public bool ListShowChlRemark { get; set; }
        public bool ListShowCurrStepRange { get; set; }
        public bool ListShowTestName { get; set; }
        public bool ListShowBarcode { get; set; }
    }
}
