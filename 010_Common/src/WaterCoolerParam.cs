using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: WaterCoolerParam (the water cooler's temperature and flow, kept in base
    /// units, with the unit system they were entered in).
    /// </summary>
    public class WaterCoolerParam
    {
        public double Flow { get; set; }

        public SystemUnit SysUnit { get; set; }

        public double Temp { get; set; }

        /// <summary>
        /// The values as the step lists show them: temperature and flow in the display units of the
        /// unit system they were entered in (base units when there is none).
        /// </summary>
        public string Text()
        {
            if (SysUnit == null)
            {
                return string.Format("{0},{1}", Temp, Flow);
            }
            return string.Format("{0}{1},{2}{3}",
                SysUnit.ToDisplayValueStr(Temp, Unit.type.temperature), SysUnit.GetUnitStr(Unit.type.temperature),
                SysUnit.ToDisplayValueStr(Flow, Unit.type.flow), SysUnit.GetUnitStr(Unit.type.flow));
        }

        public override string ToString()
        {
            return Text();
        }
    }
}
