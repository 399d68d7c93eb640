// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// The edge of a form where bars dock: dock windows laid out as its DocumentDockContainer says (side by side or one
    /// above the other), tool bars one after the other.
    /// </summary>
    [ToolboxItem(false)]
    public class DockSite : Control
    {
        /// <summary>
        /// Lays out its visible Bar children in a row or a column. With dock windows, the
        /// DocumentDockContainer's Orientation sets the direction, each bar takes its container's
        /// LayoutWidth or LayoutHeight, and the last bar fills what remains. Otherwise bars keep
        /// their own size and stand side by side when docked left or right.
        /// </summary>
        private DocumentDockContainer _document;

        public DockSite()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BackColor2 { get; set; }

        public DocumentDockContainer DocumentDockContainer
        {
            get { return _document; }
            set { _document = value; PerformLayout(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            List<Bar> bars = new List<Bar>();
            Dictionary<Bar, DocumentBarContainer> places = new Dictionary<Bar, DocumentBarContainer>();
            if (_document != null)
            {
                foreach (DocumentBaseContainer part in _document.Documents)
                {
                    DocumentBarContainer place = part as DocumentBarContainer;
                    if (place != null && place.Bar != null)
                    {
                        places[place.Bar] = place;
                    }
                }
            }
            foreach (Control control in Controls)
            {
                Bar bar = control as Bar;
                if (bar != null && bar.Visible)
                {
                    bars.Add(bar);
                }
            }
            if (bars.Count == 0)
            {
                base.OnLayout(levent);
                return;
            }
            Rectangle area = ClientRectangle;
            bool dockWindows = _document != null && places.Count > 0;
            bool across = dockWindows ? _document.Orientation == eOrientation.Horizontal : (Dock == DockStyle.Left || Dock == DockStyle.Right);
            int offset = 0;
            for (int i = 0; i < bars.Count; i++)
            {
                Bar bar = bars[i];
                bar.Dock = DockStyle.None;
                bool last = i == bars.Count - 1;
                DocumentBarContainer place;
                places.TryGetValue(bar, out place);
                if (across)
                {
                    int width = last && dockWindows ? area.Width - offset : (place != null ? place.LayoutWidth : bar.Width);
                    bar.Bounds = new Rectangle(area.X + offset, area.Y, Math.Max(0, width), area.Height);
                    offset += width;
                }
                else
                {
                    int height = last && dockWindows ? area.Height - offset : (place != null ? place.LayoutHeight : bar.Height);
                    bar.Bounds = new Rectangle(area.X, area.Y + offset, area.Width, Math.Max(0, height));
                    offset += height;
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                pevent.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
