namespace WpfBTS.Properties
{
    /// <summary>
    /// The WPF client's pictures (Resources.resx): the channel map's drag cursors for a main and
    /// an aux channel, allowed and not allowed. Blank placeholders.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("WpfBTS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap icon_battery_M_S
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_battery_M_S"); }
        }

        internal static System.Drawing.Bitmap icon_battery_M_F
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_battery_M_F"); }
        }

        internal static System.Drawing.Bitmap icon_battery_TU_S
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_battery_TU_S"); }
        }

        internal static System.Drawing.Bitmap icon_battery_TU_F
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_battery_TU_F"); }
        }
    }
}
