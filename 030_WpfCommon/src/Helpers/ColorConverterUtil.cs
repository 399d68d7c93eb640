namespace WpfCommon.Helpers
{
    /// <summary>
    /// Turns the colours the settings keep (System.Drawing, as the WinForms charts use them) into
    /// WPF colours and back, alpha included.
    /// </summary>
    public static class ColorConverterUtil
    {
        public static System.Windows.Media.Color GetWpfColor(System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static System.Drawing.Color GetWfColor(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
