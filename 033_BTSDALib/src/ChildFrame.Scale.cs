/*
 * Adds a scale entry to the curve's context menu with one item per axis, opens the curve library's
 * ScaleSetWnd filled with that axis's current range, and writes the confirmed range back.
 * AxisScale maps the names X, Y1 and Y2 to an axis scale, and ApplyScale parses the two bounds and
 * redraws. FillCurve calls InitScaleMenu each time it builds a new curve.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Curve;

namespace BTSDALib
{
    /// <summary>
    /// The curve's right-click menu gets the scale setting of each axis (X: total time, Y1:
    /// voltage, Y2: current), set in the curve library's ScaleSetWnd.
    /// </summary>
    public partial class ChildFrame
    {
        private void InitScaleMenu()
        {
            _curve.BTSGraphControl.ContextMenuBuilder += new ValmeDex.BTSGraphControl.ContextMenuBuilderEventHandler(this.Curve_ContextMenuBuilder);
        }

        /// <summary>
        /// Runs each time the menu is built, adding the submenu to that menu's items.
        /// </summary>
        private void Curve_ContextMenuBuilder(ValmeDex.BTSGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ValmeDex.BTSGraphControl.ContextMenuObjectState objState)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Resource.ScaleSet);
            item.DropDownItems.Add(new ToolStripMenuItem("X", null, (s, e) => OpenScaleSet("X")));
            item.DropDownItems.Add(new ToolStripMenuItem("Y1", null, (s, e) => OpenScaleSet("Y1")));
            item.DropDownItems.Add(new ToolStripMenuItem("Y2", null, (s, e) => OpenScaleSet("Y2")));
            menuStrip.Items.Add(item);
        }

        private ZedGraph.Scale AxisScale(string axisName)
        {
            ZedGraph.GraphPane pane = _curve.GraphPane;
            switch (axisName)
            {
                case "X":
                    return pane.XAxis.Scale;
                case "Y1":
                    // Only the first Y axis and the first Y2 axis are reached. A missing axis or
                    // an unknown name gives null, and the caller then does nothing.
                    return pane.YAxisList.Count > 0 ? pane.YAxisList[0].Scale : null;
                case "Y2":
                    return pane.Y2AxisList.Count > 0 ? pane.Y2AxisList[0].Scale : null;
                default:
                    return null;
            }
        }

        private void OpenScaleSet(string axisName)
        {
            ZedGraph.Scale scale = AxisScale(axisName);
            if (scale == null)
            {
                return;
            }
            using (ScaleSetWnd wnd = new ScaleSetWnd())
            {
                wnd.AxisStr = axisName;
                wnd.UnitIndex = axisName == "X" ? Unit.UnitIndex.S : axisName == "Y1" ? Unit.UnitIndex.V : Unit.UnitIndex.A;
                // The bounds go out in the invariant culture, so ApplyScale parses them back under
                // the same rules.
                wnd.MinValue = scale.Min.ToString(CultureInfo.InvariantCulture);
                wnd.MaxValue = scale.Max.ToString(CultureInfo.InvariantCulture);
                // Cancel leaves the axis alone. An OK with bounds that ApplyScale rejects shows
                // those bounds in a message, and the axis keeps its range.
                if (wnd.ShowDialog(this) == DialogResult.OK && !ApplyScale(axisName, wnd.MinValue, wnd.MaxValue))
                {
                    MessageBox.Show(this, Resource.ScaleSet + ": " + wnd.MinValue + " - " + wnd.MaxValue, Resource.tip);
                }
            }
        }

        /// <summary>
        /// Sets an axis (X, Y1, Y2) of the curve to the range min..max; false, leaving the axis as
        /// it was, when a value is not a number or min is not below max.
        /// </summary>
        public bool ApplyScale(string axisName, string min, string max)
        {
            ZedGraph.Scale scale = AxisScale(axisName);
            double dMin, dMax;
            // Example: "0" and "3600" pass, while "5" and "5", or "a" and "9", return false.
            // Nothing is written until every check passes.
            if (scale == null
                || !double.TryParse(min, NumberStyles.Float, CultureInfo.InvariantCulture, out dMin)
                || !double.TryParse(max, NumberStyles.Float, CultureInfo.InvariantCulture, out dMax)
                || dMin >= dMax)
            {
                return false;
            }
            scale.Min = dMin;
            scale.Max = dMax;
            // AxisChange recomputes the axes from the new bounds before Refresh redraws.
            _curve.BTSGraphControl.AxisChange();
            _curve.BTSGraphControl.Refresh();
            return true;
        }
    }
}
