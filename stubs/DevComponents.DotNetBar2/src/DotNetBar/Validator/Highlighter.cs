// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    /// <summary>Draws a coloured frame around the controls given a highlight colour (on their parent, around their bounds).</summary>
    public class Highlighter : Component
    {
        private readonly Dictionary<Control, eHighlightColor> _colors = new Dictionary<Control, eHighlightColor>();
        private readonly HashSet<Control> _hookedParents = new HashSet<Control>();

        public Highlighter()
        {
        }

        public Highlighter(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control ContainerControl { get; set; }

        public Color CustomHighlightColor { get; set; } = Color.Purple;

        public eHighlightColor GetHighlightColor(Control control)
        {
            eHighlightColor color;
            return control != null && _colors.TryGetValue(control, out color) ? color : eHighlightColor.None;
        }

        public void SetHighlightColor(Control control, eHighlightColor color)
        {
            if (control == null)
            {
                return;
            }
            if (color == eHighlightColor.None)
            {
                _colors.Remove(control);
            }
            else
            {
                _colors[control] = color;
            }
            Control parent = control.Parent;
            if (parent != null)
            {
                if (_hookedParents.Add(parent))
                {
                    parent.Paint += ParentPaint;
                }
                Rectangle frame = Rectangle.Inflate(control.Bounds, 3, 3);
                parent.Invalidate(frame);
            }
        }

        private void ParentPaint(object sender, PaintEventArgs e)
        {
            Control parent = (Control)sender;
            foreach (KeyValuePair<Control, eHighlightColor> pair in _colors)
            {
                if (pair.Key.Parent != parent || !pair.Key.Visible)
                {
                    continue;
                }
                using (Pen pen = new Pen(ToColor(pair.Value), 2))
                {
                    Rectangle frame = Rectangle.Inflate(pair.Key.Bounds, 2, 2);
                    e.Graphics.DrawRectangle(pen, frame);
                }
            }
        }

        private Color ToColor(eHighlightColor color)
        {
            switch (color)
            {
                case eHighlightColor.Red:
                    return Color.Red;
                case eHighlightColor.Blue:
                    return Color.DodgerBlue;
                case eHighlightColor.Green:
                    return Color.Green;
                case eHighlightColor.Orange:
                    return Color.Orange;
                default:
                    return CustomHighlightColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control parent in _hookedParents)
                {
                    parent.Paint -= ParentPaint;
                }
                _hookedParents.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
