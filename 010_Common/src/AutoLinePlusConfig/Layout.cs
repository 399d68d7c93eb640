namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The texts of what a Plus auto line's window lays out (its output panes, its bottom-right
    /// buttons) and of the customer variants it is set up for, as the configuration lists show them.
    /// </summary>
    public static class Layout
    {
        public static string MainOutShowItemText(MainOutShowItem t) { return PlusEnumText.Text(t); }

        public static MainOutShowItem TextToMainOutShowItem(string s) { return PlusEnumText.FromText<MainOutShowItem>(s); }

        public static string BottomRightButtonItemText(BottomRightButtonItem t) { return PlusEnumText.Text(t); }

        public static BottomRightButtonItem TextToBottomRightButtonItem(string s) { return PlusEnumText.FromText<BottomRightButtonItem>(s); }

        public static string eCustomCodesText(eCustomCodes t) { return PlusEnumText.Text(t); }

        public static eCustomCodes TexteCustomCodes(string s) { return PlusEnumText.FromText<eCustomCodes>(s); }
    }
}
