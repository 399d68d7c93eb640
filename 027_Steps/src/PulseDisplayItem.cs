/*
 * Holds what one pulse step shows: a pulse type label, high and low voltage with units, and a list
 * of value and time pairs. ToString gives a one-line label, and ToolTip builds a multi-line text
 * with a header and one tab-separated row per pulse.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Steps
{
    public class PulseDisplayItem
    {
        public double _value;
        public double _time;
    }

    public class PulseDisplay
    {
        public List<PulseDisplayItem> _listPulse = new List<PulseDisplayItem>();
        public string _pulseType = PulseStep.Text(PulseStep.type.PulseTrain);
        public string _pulseCount = "1";

        public string _voltH = string.Empty;
        public string _voltL = string.Empty;
        public string _valueUnit = "A";
        public string _voltUnit = "V";

        public override string ToString()
        {
            return string.Format("{0}:{1}", Common.Resource.Resource.pulseType, _pulseType);
        }

        public string ToolTip()
        {
            string strToolTip = string.Format("{0}:{1}{2}\n{3}:{4}{5}\n{6}({7})\t{8}\n",
                Common.Resource.Resource.VoltH, _voltH, _voltUnit, Common.Resource.Resource.VoltL, _voltL, _voltUnit,
                Common.Resource.Resource.pulseValue, _valueUnit, Common.Resource.Resource.pulseWidth);

            foreach (var item in _listPulse)
            {
                // Each pulse adds one row of value and time, and the time text comes from
                // SystemUnit.SetTimeDispaly rather than a plain number format.
                strToolTip += string.Format("{0}\t\t{1}\n", item._value, SystemUnit.SetTimeDispaly(item._time, true, true));
            }
                                
            // Trailing newlines are removed so the tooltip does not end on a blank line; with an
            // empty pulse list the header line is the one trimmed.
            return strToolTip.TrimEnd(new char[]{ '\n'});
        }
    }
}
