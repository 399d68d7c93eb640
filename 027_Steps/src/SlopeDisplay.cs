using System.Collections.Generic;

using Common;

namespace Steps
{
    /// <summary>
    /// A slope (ramp) step as one cell of the step list holds it: the slope type text, the repeat
    /// count and the segments, with the unit of the segment values.
    /// </summary>
    public class SlopeDisplay
    {
        public List<SlopeDisplayItem> _listSlope = new List<SlopeDisplayItem>();
        public string _SlopeType = string.Empty;
        public string _slopeCount = "1";

        public string _valueUnit = "V";

        public override string ToString()
        {
            return string.Format("{0}:{1}", Common.Resource.Resource.slopeType, _SlopeType);
        }

        /// <summary>
        /// A header line with the column names and the value unit, then one tab-separated line per
        /// segment (start, end, time); the final newline is trimmed so the tooltip does not end in
        /// a blank line.
        /// </summary>
        public string ToolTip()
        {
            string strToolTip = string.Format("{0}({1})\t{2}({1})\t{3}\n",
                Common.Resource.Resource.StartPoint, _valueUnit, Common.Resource.Resource.EndPoint,
                Common.Resource.Resource.stepTime);

            foreach (var item in _listSlope)
            {
                strToolTip += string.Format("{0}\t\t{1}\t\t{2}\n", item._start, item._end, SystemUnit.SetTimeDispaly(item._time, true, true));
            }

            return strToolTip.TrimEnd(new char[] { '\n' });
        }
    }
}
