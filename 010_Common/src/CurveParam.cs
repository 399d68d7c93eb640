using System;
using System.Collections.Generic;
using System.Drawing;
using Common.Nda;

namespace Common
{
    /// <summary>
    /// One curve a chart draws: its name, the X axis, the Y lines drawn over it, whether it is
    /// shown and its back colour. The curve settings of data analysis and curve compare are lists
    /// of these (also sent between the programs as JSON).
    /// </summary>
    [Serializable]
    public class CurveParam
    {
        public string LabelName { get; set; } = string.Empty;

        public Curve.AxisType XType { get; set; }

        public List<CurveLineParam> ListYLine { get; set; } = new List<CurveLineParam>();

        public bool IsShow { get; set; } = true;

        public Color BackColor { get; set; }

        /// <summary>
        /// A copy with its own list of Y lines, so editing the copy leaves this curve as it is.
        /// </summary>
        public CurveParam Clone()
        {
            CurveParam copy = (CurveParam)MemberwiseClone();
            copy.ListYLine = new List<CurveLineParam>();
            foreach (CurveLineParam line in ListYLine)
            {
                copy.ListYLine.Add(line.Clone());
            }
            return copy;
        }

        /// <summary>
        /// A curve is listed by its name.
        /// </summary>
        public override string ToString()
        {
            return LabelName;
        }
    }
}
