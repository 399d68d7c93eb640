using System;
using System.Drawing;

namespace NWControl
{
    /// <summary>
    /// The skin shared by the NW controls: its colours and font. Controls read it through
    /// GetInstance() and subscribe to actUpdateEvent to recolour when it changes.
    /// </summary>
    public class SkinControl
    {
        private static readonly object _lock = new object();
        private static SkinControl _instance;

        /// <summary>
        /// Raised when the skin changes.
        /// </summary>
        public event Action actUpdateEvent;

        /// <summary>
        /// Background of forms and pages.
        /// </summary>
        public Color background_Deep { get; set; } = Color.FromArgb(47, 54, 64);

        /// <summary>
        /// Background of panels, boxes and strips.
        /// </summary>
        public Color background_Shallow { get; set; } = Color.FromArgb(74, 83, 96);

        public Color fontColor { get; set; } = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// Colour of the checked or hovered item.
        /// </summary>
        public Color selectColor { get; set; } = Color.FromArgb(248, 181, 0);

        /// <summary>
        /// Background of title bars.
        /// </summary>
        public Color titleColor { get; set; } = Color.FromArgb(60, 68, 80);

        public Font TextFont9 { get; set; } = new Font("微软雅黑", 9F);

        private SkinControl()
        {
        }

        public static SkinControl GetInstance()
        {
            if (_instance == null)
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new SkinControl();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The colour as shown: unchanged when enabled, else a grey of the same lightness pulled
        /// half way towards mid grey.
        /// </summary>
        public static Color GetEnabledColor(Color color, bool enabled)
        {
            if (enabled)
            {
                return color;
            }
            int grey = (int)(color.R * 0.30 + color.G * 0.59 + color.B * 0.11);
            int shown = (grey + 128) / 2;
            return Color.FromArgb(color.A, shown, shown, shown);
        }
    }
}
