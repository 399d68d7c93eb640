using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Common
{
    /// <summary>
    /// The set values of a 9S step: its type, its values by kind (voltage, current, rate, time
    /// ..., or one Object value holding detailed settings), and for a loop where it starts and
    /// how often it runs.
    /// </summary>
    public class StepValue
    {
        public StepType.type StepType { get; set; }

        public List<StepValueItem> ListStepValue { get; set; } = new List<StepValueItem>();

        /// <summary>A loop's first step (0: none).</summary>
        public int CycleStartID { get; set; }

        /// <summary>How often a loop runs (0: not set).</summary>
        public int CycleCount { get; set; }

        /// <summary>
        /// Sets a value: one of the same kind is replaced, else the value is added.
        /// </summary>
        public void SetValue(StepValueItem item)
        {
            if (item == null)
                return;
            int n = ListStepValue.FindIndex(x => x.T == item.T);
            if (n >= 0)
                ListStepValue[n] = item;
            else
                ListStepValue.Add(item);
        }

        /// <summary>
        /// The value that holds the step's detailed settings (pulse, DCR, simulation ...); a
        /// step without one gets an empty one, kept in its list, for the settings to go into.
        /// </summary>
        public StepValueItem GetObjectValue()
        {
            StepValueItem item = ListStepValue.FirstOrDefault(x => x.T == StepValueItem.Type.Object);
            if (item == null)
            {
                item = new StepValueItem(StepValueItem.Type.Object);
                ListStepValue.Add(item);
            }
            return item;
        }

        /// <summary>
        /// The values one a line ("Volt: 4.2V"), with sysUnit's units; "" when there are none.
        /// </summary>
        public string ToolTip(SystemUnit sysUnit)
        {
            List<string> lines = new List<string>();
            foreach (StepValueItem item in ListStepValue)
            {
                if (item.Value == null)
                    continue;
                SystemUnit old = item.SysUnit;
                if (sysUnit != null)
                    item.SysUnit = sysUnit;
                string s = item.ToString();
                item.SysUnit = old;
                if (item.T == StepValueItem.Type.Object)
                    lines.Add(s);
                else
                    lines.Add(string.Format("{0}: {1}", StepValueItem.Text(item.T), s));
            }
            return string.Join("\n", lines);
        }

        /// <summary>
        /// The values as a grid cell shows them: a single value alone, several as "kind:value"
        /// parts.
        /// </summary>
        public override string ToString()
        {
            List<StepValueItem> list = ListStepValue.Where(x => x.Value != null).ToList();
            if (list.Count == 1)
                return list[0].ToString();
            return string.Join(" ", list.Select(x => string.Format("{0}:{1}", StepValueItem.Text(x.T), x)));
        }

        public StepValue Clone()
        {
            StepValue v = (StepValue)MemberwiseClone();
            v.ListStepValue = ListStepValue.Select(x => x.Clone()).ToList();
            return v;
        }

        /// <summary>
        /// The same values: type, loop settings and each value equal.
        /// </summary>
        public bool Equal(StepValue other)
        {
            if (other == null)
                return false;
            return XNode.DeepEquals(StepXml.ToElement("StepValue", this), StepXml.ToElement("StepValue", other));
        }
    }
}
