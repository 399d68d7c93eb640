// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    /// <summary>Draws a blue frame around the controls given the highlight colour Blue (on their parent, around their bounds).</summary>
    public class Highlighter : Component
    {
        private readonly Dictionary<Control, eHighlightColor> _colors = new Dictionary<Control, eHighlightColor>();
        private readonly HashSet<Control> _hookedParents = new HashSet<Control>();

        /// <summary>
        /// Not read here. Frames are drawn by hooking the Paint event of each highlighted control's
        /// parent instead.
        /// </summary>
        public Control ContainerControl { get; set; }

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
                // Every colour but None draws this same blue frame, while DotNetBar's Highlighter
                // paints each eHighlightColor in its own colour.
                using (Pen pen = new Pen(Color.DodgerBlue, 2))
                {
                    Rectangle frame = Rectangle.Inflate(pair.Key.Bounds, 2, 2);
                    e.Graphics.DrawRectangle(pen, frame);
                }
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
