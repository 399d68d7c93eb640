// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A panel with a title bar; its content lies below the title, and it collapses to the title when Expanded is false.</summary>
    [ToolboxItem(true)]
    public class ExpandablePanel : PanelEx
    {
        private string _titleText = "";
        private bool _expanded = true;
        private int _expandedHeight;

        public event EventHandler ExpandedChanged;

        public ItemStyle TitleStyle { get; } = new ItemStyle();

        public int TitleHeight { get; set; } = 26;

        public bool ExpandButtonVisible { get; set; } = true;

        public bool HideControlsWhenCollapsed { get; set; }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value ?? ""; Invalidate(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                _expanded = value;
                if (value)
                {
                    Height = _expandedHeight;
                }
                else
                {
                    _expandedHeight = Height;
                    Height = TitleHeight;
                }
                if (HideControlsWhenCollapsed)
                {
                    foreach (Control control in Controls)
                    {
                        control.Visible = value;
                    }
                }
                ExpandedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                return new Rectangle(rect.X, rect.Y + TitleHeight, rect.Width, Math.Max(0, rect.Height - TitleHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            Color back1 = TitleStyle.BackColor1.GetColor(SystemColors.Control);
            Color back2 = TitleStyle.BackColor2.GetColor(back1);
            using (Brush brush = back1 == back2
                ? (Brush)new SolidBrush(back1)
                : new System.Drawing.Drawing2D.LinearGradientBrush(title, back1, back2, TitleStyle.GradientAngle))
            {
                e.Graphics.FillRectangle(brush, title);
            }
            using (Pen pen = new Pen(TitleStyle.BorderColor.GetColor(SystemColors.ControlDark)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, TitleHeight - 1);
            }
            TextRenderer.DrawText(e.Graphics, Markup.StripTags(_titleText), TitleStyle.Font ?? Font, Rectangle.Inflate(title, -4, 0),
                TitleStyle.ForeColor.GetColor(ForeColor), TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ExpandButtonVisible && e.Y < TitleHeight)
            {
                Expanded = !Expanded;
            }
        }
    }
}
