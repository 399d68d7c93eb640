/*
 * Returns wait times from the calibration config; LineSequence passes the voltage-output and
 * channel-switch values straight to Thread.Sleep as milliseconds.
 */
using Common;
using Common.Cail;

namespace DorveMex.BLL
{
    public static class ToolWaitTime
    {
        public static int GetToolWaitTime(CaliSystemConfig configCali)
        {
            return configCali.ToolWaitTime;
        }

        public static int GetVoltOutputWait(CaliSystemConfig configCali)
        {
            return configCali.VoltOutputWait;
        }

        public static int GetChlSwitchWaitTime(CaliSystemConfig configCali)
        {
            return configCali.ChlSwitchWaitTime;
        }
    }
}
