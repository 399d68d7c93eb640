using Common;
using ValmeDex;

namespace Curve
{
    public partial class MultiYDemo
    {
        private readonly CurverItem _curverItemm;
        private bool _isShowAxisScaleSetWnd = true;

        /// <summary>
        /// The curve description the chart was made from (its axes, lines and line type).
        /// </summary>
        public CurverItem CurverItemm
        {
            get { return _curverItemm; }
        }

        /// <summary>
        /// Whether the chart opens its own axis scale dialog; a window that offers its own
        /// settings (the DCIR view) turns it off.
        /// </summary>
        public bool IsShowAxisScaleSetWnd
        {
            get { return _isShowAxisScaleSetWnd; }
            set { _isShowAxisScaleSetWnd = value; }
        }

        /// <summary>
        /// The factor an axis's values are multiplied by for display ("X", "Y1" ... "Y4"); 1 for
        /// an axis the chart does not have.
        /// </summary>
        public double GetUnitMag(string strAxisName)
        {
            Axis axis = GetAxis(strAxisName);
            if (axis == null || axis.Scale.UnitMag == 0)
            {
                return 1;
            }
            return axis.Scale.UnitMag;
        }

        /// <summary>
        /// Applies the axis scale settings: per axis its range, steps (in base units; blank is
        /// automatic), title and colour (the X axis line, a Y axis's scale font), then whether the
        /// Y titles are drawn in the scales, the chart's back colour and the axis width and tic
        /// length (blank keeps them).
        /// </summary>
        public void SetAxisParam(ScaleSetWnd.AxisParam axisParam)
        {
            if (axisParam == null)
            {
                return;
            }
            foreach (var item in axisParam.DicScaleParams)
            {
                Axis axis = GetAxis(item.Key);
                ScaleSetWnd.ScaleParam p = item.Value;
                if (axis == null || p == null)
                {
                    continue;
                }
                double mag = GetUnitMag(item.Key);
                double value;
                axis.Scale.MinAuto = !TryDisplay(p.MinValue, p.UnitIndex, mag, out value);
                if (!axis.Scale.MinAuto)
                {
                    axis.Scale.Min = value;
                }
                axis.Scale.MaxAuto = !TryDisplay(p.MaxValue, p.UnitIndex, mag, out value);
                if (!axis.Scale.MaxAuto)
                {
                    axis.Scale.Max = value;
                }
                axis.Scale.MajorStepAuto = !TryDisplay(p.MajorSize, p.UnitIndex, mag, out value) || value <= 0;
                if (!axis.Scale.MajorStepAuto)
                {
                    axis.Scale.MajorStep = value;
                }
                axis.Scale.MinorStepAuto = !TryDisplay(p.MinorSize, p.UnitIndex, mag, out value) || value <= 0;
                if (!axis.Scale.MinorStepAuto)
                {
                    axis.Scale.MinorStep = value;
                }
                if (!string.IsNullOrWhiteSpace(p.CurveTitle))
                {
                    axis.Title.TextCustom = p.CurveTitle;
                }
                if (item.Key == "X")
                {
                    axis.Color = p.CurveColor;
                }
                else
                {
                    axis.Scale.FontSpec.FontColor = p.CurveColor;
                }
            }
            BTSGraphControl.IsDrawYTitleInScale = axisParam.TitleInAxis;
            GraphPane.Chart.Fill = new Fill(axisParam.BackupColor);
            float f;
            if (float.TryParse(axisParam.AxisWidth, out f))
            {
                GraphPane.AxisWidth = f;
            }
            if (float.TryParse(axisParam.MajorAxisLength, out f))
            {
                GraphPane.AxisLength = f;
            }
            BTSGraphControl.AxisChange();
            BTSGraphControl.Refresh();
        }

        /// <summary>
        /// The axis of a name: X, Y1 (the first Y axis), Y2 (the first right one), Y3 and Y4 (the
        /// second of each); null when the chart has none.
        /// </summary>
        private Axis GetAxis(string strAxisName)
        {
            switch (strAxisName)
            {
                case "X":
                    return GraphPane.XAxis;
                case "Y1":
                    return GraphPane.YAxisList.Count > 0 ? GraphPane.YAxisList[0] : null;
                case "Y2":
                    return GraphPane.Y2AxisList.Count > 0 ? GraphPane.Y2AxisList[0] : null;
                case "Y3":
                    return GraphPane.YAxisList.Count > 1 ? GraphPane.YAxisList[1] : null;
                case "Y4":
                    return GraphPane.Y2AxisList.Count > 1 ? GraphPane.Y2AxisList[1] : null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A value in base units as the axis shows it: in the unit, times the axis's factor;
        /// false for a blank or unreadable text.
        /// </summary>
        private static bool TryDisplay(string text, Unit.UnitIndex unit, double mag, out double value)
        {
            value = 0;
            double d;
            if (string.IsNullOrWhiteSpace(text) || !double.TryParse(text, out d))
            {
                return false;
            }
            value = SystemUnit.ToDisplayValue(d, unit) * mag;
            return true;
        }
    }
}
