// Stands in for the BtsServer service: where each aux channel's voltage wire is, by board and channel
// (from 0) as "board-channel" (the aux channel) to "board-channel" (the channel or tool channel it is
// on); the voltage there is the tool's output on that point, else the voltage step of the channel.
using System.Collections.Generic;

namespace BtsServer
{
    public partial class SimDevice
    {
        public Dictionary<string, string> AuxWires = new Dictionary<string, string>();

        /// <summary>
        /// The voltage (V) the aux channel's wire sees (not wired: 0).
        /// </summary>
        public double AuxVolt(string key)
        {
            string point;
            lock (AuxWires)
            {
                if (!AuxWires.TryGetValue(key, out point))
                {
                    return 0;
                }
            }
            uint toolVolt;
            if (ToolVoltages.TryGetValue(point, out toolVolt))
            {
                return Common.SystemUnit.ToBaseValue(toolVolt, Common.Unit.UnitIndex.V);
            }
            CaliStep step;
            if (CaliSteps.TryGetValue(point, out step)
                && (step.Cmd == (byte)Common.Cail.CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepCVReq || step.Cmd == (byte)Common.Cail.CailEnum.CaliXWJPacketType.CALI_XWJ_SetStepDVReq))
            {
                return step.Value * (double)XwjService.VoltRange / 65535;
            }
            return 0;
        }
    }
}
