// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A text on a bar (a status bar field ...); a click on a text with a link raises MarkupLinkClick.</summary>
    public class LabelItem : BaseItem
    {
        private Color _backColor = Color.Empty;

        public LabelItem()
        {
        }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; OnChanged(); }
        }

        public eBorderSide BorderSide { get; set; }

        public eBorderType BorderType { get; set; }

        public Color SingleLineColor { get; set; }

        public int PaddingTop { get; set; }

        public int PaddingBottom { get; set; }

        public int PaddingLeft { get; set; }

        public int PaddingRight { get; set; }

        internal void OnLinkClicked()
        {
            if (Markup.FirstHref(Text) != null)
            {
                MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs());
            }
        }
    }
}
