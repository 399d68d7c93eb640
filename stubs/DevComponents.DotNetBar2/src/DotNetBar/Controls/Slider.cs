// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A slider (a track bar) with a label beside it.</summary>
    [ToolboxItem(true)]
    public class Slider : TrackBar
    {
        public Slider()
        {
            TickStyle = TickStyle.None;
            AutoSize = false;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public eDotNetBarStyle Style { get; set; }

        public eSliderLabelPosition LabelPosition { get; set; }

        public int LabelWidth { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
    }
}
