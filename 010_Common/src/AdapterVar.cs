using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A statistic variable the adapter's data export gives: its name and unit, the axis it is
    /// (X, Y or Z), how it is calculated, the read elements it is made of and the layers (cycle,
    /// step) it is reported on.
    /// </summary>
    public class AdapterVar
    {
        public string Name { get; set; } = "";

        public string Unit { get; set; } = "";

        public AdapterEnum.VarTypes VarType { get; set; }

        public AdapterEnum.CalcTypes CalcType { get; set; }

        public List<AdapterReadElement> ListReadItem { get; set; } = new List<AdapterReadElement>();

        public List<AdapterEnum.StatLayerTypes> ListStatLayerType { get; set; } = new List<AdapterEnum.StatLayerTypes>();

        public bool HasCycle()
        {
            return ListStatLayerType != null && ListStatLayerType.Contains(AdapterEnum.StatLayerTypes.Cycle);
        }

        public bool HasStep()
        {
            return ListStatLayerType != null && ListStatLayerType.Contains(AdapterEnum.StatLayerTypes.Step);
        }

        /// <summary>
        /// The layers as the grid shows them: their texts joined with ",".
        /// </summary>
        public string GetStatLayerTypeText()
        {
            List<string> list = new List<string>();
            if (ListStatLayerType != null)
            {
                foreach (AdapterEnum.StatLayerTypes t in ListStatLayerType)
                {
                    list.Add(AdapterEnum.Text(t));
                }
            }
            return string.Join(",", list);
        }
    }
}
