// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>The colours a bar or tab strip paints with.</summary>
    public class ColorScheme
    {
        /// <summary>
        /// Internal in this stub, where the real class has public constructors, one of them taking
        /// the style whose colours it should hold.
        /// </summary>
        internal ColorScheme()
        {
        }

        /// <summary>
        /// Each colour starts as a plain system colour, not one picked for a style as in DotNetBar.
        /// </summary>
        public Color BarBackground { get; set; } = SystemColors.Control;
        public Color BarBackground2 { get; set; } = SystemColors.Control;
        public Color BarCaptionBackground { get; set; } = SystemColors.ActiveCaption;
        public Color BarCaptionInactiveBackground { get; set; } = SystemColors.InactiveCaption;
        public Color BarStripeColor { get; set; } = SystemColors.ControlDark;
        public Color ItemExpandedBackground { get; set; } = SystemColors.Control;
        public Color MenuSide { get; set; } = SystemColors.Control;
        public Color MenuUnusedSide { get; set; } = SystemColors.Control;
        public Color TabBackground { get; set; } = SystemColors.Control;
        public Color TabBackground2 { get; set; } = SystemColors.Control;
        public Color TabBorder { get; set; } = SystemColors.ControlDark;
        public Color TabItemBackground { get; set; } = SystemColors.Control;
        public Color TabItemBackground2 { get; set; } = SystemColors.Control;
        public Color TabItemSelectedBackground2 { get; set; } = SystemColors.Window;
        public Color TabPanelBackground { get; set; } = SystemColors.Control;
        public BackgroundColorBlendCollection TabItemBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();

        /// <summary>The plain system colour that stands for a part of the scheme.</summary>
        internal static Color Default(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.None:
                    return Color.Empty;
                case eColorSchemePart.PanelText:
                case eColorSchemePart.ItemText:
                case eColorSchemePart.BarDockedText:
                case eColorSchemePart.MenuBarText:
                    return SystemColors.ControlText;
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.BarDockedBorder:
                case eColorSchemePart.ItemBorder:
                case eColorSchemePart.BarStripeColor:
                    return SystemColors.ControlDark;
                default:
                    return SystemColors.Control;
            }
        }
    }
}
