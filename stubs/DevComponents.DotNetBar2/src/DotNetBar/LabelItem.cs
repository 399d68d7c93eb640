// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A text on a bar (a status bar field ...); a text with a link raises MarkupLinkClick.</summary>
    public class LabelItem : BaseItem
    {
        private Color _foreColor = Color.Empty;
        private Color _backColor = Color.Empty;

        public LabelItem()
        {
        }

        public LabelItem(string name, string text) : base(name, text)
        {
        }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public event MouseEventHandler MouseDown;

        public event EventHandler MouseEnter;

        public event EventHandler MouseHover;

        public event EventHandler MouseLeave;

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; OnChanged(); }
        }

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

        public int Width { get; set; }

        public int Height { get; set; }

        public StringAlignment TextAlignment { get; set; }

        public Image Image { get; set; }

        /// <summary>The text shown, without its markup tags.</summary>
        internal string PlainText
        {
            get { return Markup.StripTags(Text); }
        }

        internal void OnLinkClicked()
        {
            string href = Markup.FirstHref(Text);
            if (href != null)
            {
                MarkupLinkClick?.Invoke(this, new MarkupLinkClickEventArgs(Markup.FirstLinkText(Text), href));
            }
        }

        internal void OnMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        internal void OnMouseEnter()
        {
            MouseEnter?.Invoke(this, EventArgs.Empty);
        }

        internal void OnMouseHover()
        {
            MouseHover?.Invoke(this, EventArgs.Empty);
        }

        internal void OnMouseLeave()
        {
            MouseLeave?.Invoke(this, EventArgs.Empty);
        }
    }
}
