using System.Collections.Generic;
using System.Drawing;
using Common;

namespace Curve
{
    public partial class ScaleSetWnd
    {
        /// <summary>
        /// The scale of one axis of a chart as the scale windows edit it: its range and its major
        /// and minor steps as text in base units (empty for automatic), the steps the chart chose
        /// itself (…Auto), the unit it is shown in, its title and its colour.
        /// </summary>
        public class ScaleParam
        {
            /// <summary>
            /// The axis the scale belongs to ("X", "Y1" ...).
            /// </summary>
            public string AxisStr = string.Empty;

            public string MaxValue = string.Empty;

            public string MinValue = string.Empty;

            public string MajorSize = string.Empty;

            public string MinorSize = string.Empty;

            public double MajorSizeAuto;

            public double MinorSizeAuto;

            public Unit.UnitIndex UnitIndex = Unit.UnitIndex.None;

            public string CurveTitle = string.Empty;

            public Color CurveColor = Color.Black;
        }

        /// <summary>
        /// The axes of a chart by name ("X", "Y1" ...) with their scales, and what the whole chart
        /// shares: the axis width and major axis length as text (empty for automatic, with the
        /// chart's own values in …Auto), whether the titles stand in the axes, and the back colour.
        /// </summary>
        public class AxisParam
        {
            public Dictionary<string, ScaleParam> DicScaleParams = new Dictionary<string, ScaleParam>();

            public bool TitleInAxis;

            public Color BackupColor = Color.White;

            public string AxisWidth = string.Empty;

            public string AxisWidthAuto = string.Empty;

            public string MajorAxisLength = string.Empty;

            public string MajorAxisLengthAuto = string.Empty;
        }
    }
}
