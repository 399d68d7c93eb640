/*
 * Draws a pie of the positive entries in Values in two passes over the same slice geometry. The
 * first pass paints each slice's band by filling it again one pixel lower each time. The second
 * paints the top faces, edges and labels over the bands. GetPieBounds sizes the top face so the
 * band and the pulled-out slices fit inside the margins. HitSlice repeats the angle walk of
 * OnPaint to find the slice under the mouse, and OnMouseMove shows that slice's ToolTips entry.
 * Values repaints when set; the other properties are plain and take effect at the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Pie chart with a height band (a flat 3D look): one slice per value, sized by its share of
    /// the total, in Colors, pulled out by SliceRelativeDisplacements, with Texts drawn in the
    /// slices and ToolTips shown for the slice under the mouse.
    /// </summary>
    public class PieChartControl : Panel
    {
        /// <summary>
        /// Never null, because the setter replaces null with an empty array.
        /// </summary>
        private decimal[] _values = new decimal[0];
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// -1 means no slice. Comparing against it lets OnMouseMove act only when the slice under
        /// the pointer changes.
        /// </summary>
        private int _toolTipIndex = -1;

        public PieChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public decimal[] Values
        {
            get { return _values; }
            set
            {
                _values = value ?? new decimal[0];
                Invalidate();
            }
        }

        /// <summary>
        /// Cycled by index: with 3 colours, slice 3 reuses Colors[0].
        /// </summary>
        public Color[] Colors { get; set; }

        public string[] Texts { get; set; }

        public string[] ToolTips { get; set; }

        /// <summary>
        /// How far each slice is pulled out of the pie, as a share of the radius.
        /// </summary>
        public float[] SliceRelativeDisplacements { get; set; }

        /// <summary>
        /// Height of the band under the pie, as a share of the pie's height.
        /// </summary>
        public float SliceRelativeHeight { get; set; }

        /// <summary>
        /// Angle in degrees where the first slice starts (0 = three o'clock, clockwise).
        /// </summary>
        public float InitialAngle { get; set; }

        public int LeftMargin { get; set; }

        public int RightMargin { get; set; }

        public int TopMargin { get; set; }

        public int BottomMargin { get; set; }

        /// <summary>
        /// The pie fills the area inside the margins; when false it keeps its width twice its
        /// height and is centred.
        /// </summary>
        public bool FitChart { get; set; }

        public ShadowStyle ShadowStyle { get; set; }

        public EdgeColorType EdgeColorType { get; set; }

        public float EdgeLineWidth { get; set; } = 1f;

        /// <summary>
        /// Zero and negative values add nothing. OnPaint and HitSlice skip them, so they get no
        /// slice.
        /// </summary>
        private decimal Total()
        {
            decimal total = 0;
            foreach (decimal v in _values)
            {
                if (v > 0)
                {
                    total += v;
                }
            }
            return total;
        }

        /// <summary>
        /// Rectangle of the pie's top face and the height of its band.
        /// </summary>
        private RectangleF GetPieBounds(out float bandHeight, out float maxDisplacement)
        {
            // Starting at 0 means negative displacements never enlarge the pie.
            maxDisplacement = 0;
            if (SliceRelativeDisplacements != null)
            {
                foreach (float d in SliceRelativeDisplacements)
                {
                    maxDisplacement = Math.Max(maxDisplacement, d);
                }
            }
            float w = Math.Max(1, Width - LeftMargin - RightMargin);
            float h = Math.Max(1, Height - TopMargin - BottomMargin);
            if (!FitChart)
            {
                // For example, an inner area of 400 × 100 becomes 200 × 100, and 100 × 400 becomes
                // 100 × 50.
                float ratio = 2f;
                if (w > h * ratio)
                {
                    w = h * ratio;
                }
                else
                {
                    h = w / ratio;
                }
            }
            // The band and the pulled-out slices must fit inside the area too.
            float scale = 1f / (1f + maxDisplacement);
            // For example, w 200, h 100, SliceRelativeHeight 0.25 and a largest displacement of
            // 0.1 give a scale of 1/1.1. That makes pieH = 100 / 1.25 / 1.1 ≈ 72.7, pieW ≈ 181.8
            // and a band of ≈ 18.2.
            float pieH = h / (1f + SliceRelativeHeight) * scale;
            float pieW = w * scale;
            bandHeight = pieH * SliceRelativeHeight;
            // Centred in the full inner area, so a width cut by the 2:1 ratio leaves equal space
            // on both sides.
            float x = LeftMargin + (Width - LeftMargin - RightMargin - pieW) / 2f;
            float y = TopMargin + (Height - TopMargin - BottomMargin - pieH - bandHeight) / 2f;
            return new RectangleF(x, y, pieW, pieH);
        }

        private Color SliceColor(int i)
        {
            if (Colors != null && Colors.Length > 0)
            {
                return Colors[i % Colors.Length];
            }
            // Without Colors, each index gets a colour computed from it, so the same index always
            // gets the same colour.
            return Color.FromArgb(255, (i * 67) % 256, (i * 131 + 80) % 256, (i * 197 + 160) % 256);
        }

        private float Displacement(int i)
        {
            // A null array or a missing entry means the slice is not pulled out.
            return SliceRelativeDisplacements != null && i < SliceRelativeDisplacements.Length ? SliceRelativeDisplacements[i] : 0f;
        }

        private static Color Darker(Color c, float f)
        {
            // Alpha is kept. A factor below 1 scales red, green and blue toward black.
            return Color.FromArgb(c.A, (int)(c.R * f), (int)(c.G * f), (int)(c.B * f));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            decimal total = Total();
            // With no positive total only the base background is painted.
            if (total <= 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float band;
            float maxDisp;
            RectangleF pie = GetPieBounds(out band, out maxDisp);
            float start = InitialAngle;
            // The bands all go down before any top face, so a later slice's band cannot cover an
            // earlier slice's top.
            for (int pass = 0; pass < 2; pass++)
            {
                float angle = start;
                for (int i = 0; i < _values.Length; i++)
                {
                    // A skipped value does not advance the angle, but i still indexes Colors,
                    // Texts and displacements, so they stay matched to Values.
                    if (_values[i] <= 0)
                    {
                        continue;
                    }
                    // For example, values 1 and 3 give sweeps of 90 and 270 degrees. The share is
                    // worked out in decimal before converting to float.
                    float sweep = (float)(_values[i] / total * 360m);
                    double mid = (angle + sweep / 2f) * Math.PI / 180.0;
                    float d = Displacement(i);
                    RectangleF r = pie;
                    // Moves the slice along its middle direction by d times the half-width and
                    // half-height, so 0.2 shifts it a fifth of the way to the rim.
                    r.Offset((float)(Math.Cos(mid) * d * pie.Width / 2f), (float)(Math.Sin(mid) * d * pie.Height / 2f));
                    Color color = SliceColor(i);
                    if (pass == 0)
                    {
                        // The band: the slice drawn again at each pixel down to its height.
                        for (int y = (int)band; y > 0; y--)
                        {
                            RectangleF side = r;
                            side.Offset(0, y);
                            // FadedBottom runs from about 0.8 near the top to 0.4 at the bottom;
                            // any other style uses a flat 0.75.
                            float shade = ShadowStyle == ShadowStyle.FadedBottom ? 0.8f - 0.4f * y / Math.Max(1f, band) : 0.75f;
                            using (Brush b = new SolidBrush(Darker(color, shade)))
                            {
                                g.FillPie(b, side.X, side.Y, side.Width, side.Height, angle, sweep);
                            }
                        }
                    }
                    else
                    {
                        using (Brush b = new SolidBrush(color))
                        {
                            g.FillPie(b, r.X, r.Y, r.Width, r.Height, angle, sweep);
                        }
                        // Every EdgeColorType except NoEdge draws the same edge, in the slice
                        // colour at 0.6 brightness.
                        if (EdgeColorType != EdgeColorType.NoEdge)
                        {
                            using (Pen p = new Pen(Darker(color, 0.6f), EdgeLineWidth))
                            {
                                g.DrawPie(p, r.X, r.Y, r.Width, r.Height, angle, sweep);
                            }
                        }
                        if (Texts != null && i < Texts.Length && !string.IsNullOrEmpty(Texts[i]))
                        {
                            // The label is centred a third of the way from the centre toward the
                            // rim, along the slice's middle direction.
                            PointF c = new PointF(r.X + r.Width / 2f + (float)(Math.Cos(mid) * r.Width / 3f),
                                r.Y + r.Height / 2f + (float)(Math.Sin(mid) * r.Height / 3f));
                            SizeF size = g.MeasureString(Texts[i], Font);
                            using (Brush fb = new SolidBrush(ForeColor))
                            {
                                g.DrawString(Texts[i], Font, fb, c.X - size.Width / 2f, c.Y - size.Height / 2f);
                            }
                        }
                    }
                    // The angle advances only for drawn slices, so each slice starts where the
                    // previous one ended.
                    angle += sweep;
                }
            }
        }

        /// <summary>
        /// Index of the slice whose top face holds the point, or -1.
        /// </summary>
        private int HitSlice(Point pt)
        {
            decimal total = Total();
            if (total <= 0)
            {
                return -1;
            }
            float band;
            float maxDisp;
            RectangleF pie = GetPieBounds(out band, out maxDisp);
            float angle = InitialAngle;
            for (int i = 0; i < _values.Length; i++)
            {
                if (_values[i] <= 0)
                {
                    continue;
                }
                float sweep = (float)(_values[i] / total * 360m);
                double mid = (angle + sweep / 2f) * Math.PI / 180.0;
                float d = Displacement(i);
                RectangleF r = pie;
                r.Offset((float)(Math.Cos(mid) * d * pie.Width / 2f), (float)(Math.Sin(mid) * d * pie.Height / 2f));
                // The offsets are scaled by the half-axes, so the point lies inside the ellipse
                // exactly when dx² + dy² ≤ 1.
                double dx = (pt.X - (r.X + r.Width / 2f)) / (r.Width / 2f);
                double dy = (pt.Y - (r.Y + r.Height / 2f)) / (r.Height / 2f);
                if (dx * dx + dy * dy <= 1.0)
                {
                    // Multiplying back by the full axes gives twice the pixel offsets. Atan2 then
                    // returns the on-screen angle in degrees, from -180 to 180.
                    double a = Math.Atan2(dy * r.Height, dx * r.Width) * 180.0 / Math.PI;
                    // The angle is made relative to the slice start and kept in 0 to 360. For
                    // example, a slice starting at 350 and a point at 10 give 20.
                    double rel = ((a - angle) % 360.0 + 360.0) % 360.0;
                    if (rel <= sweep)
                    {
                        return i;
                    }
                }
                angle += sweep;
            }
            return -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = HitSlice(e.Location);
            // The same slice as before leaves the tool tip alone, so moving inside one slice does
            // not reset it.
            if (index == _toolTipIndex)
            {
                return;
            }
            _toolTipIndex = index;
            if (index >= 0 && ToolTips != null && index < ToolTips.Length && !string.IsNullOrEmpty(ToolTips[index]))
            {
                _toolTip.SetToolTip(this, ToolTips[index]);
            }
            else
            {
                // null removes the tool tip outside every slice, or when the slice has no text.
                _toolTip.SetToolTip(this, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
