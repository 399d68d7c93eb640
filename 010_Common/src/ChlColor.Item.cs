using System.Drawing;

namespace Common
{
    public partial class ChlColor
    {
        public partial class ChlColorItem
        {
            public ChlColorItem()
            {
            }

            /// <summary>
            /// The colours of state t as the settings page saves them, and whether the legend shows it.
            /// </summary>
            public ChlColorItem(type t, Color foreColor, Color blackColor, bool show)
            {
                ForeColor = foreColor;
                BlackColor = blackColor;
                Show = show;
            }

            /// <summary>
            /// Whether the colour legend shows the state.
            /// </summary>
            public bool Show { get; set; } = true;
        }
    }
}
