// Stands in for the BtsServer service's relay to the calibration boards: the calibration tool's own
// commands. Setting the tool's mode (the calibration type it switches the meter and shunt to, and
// its range) and its output voltage are kept for the tool's channel and answered at once; its shunt
// (Shunt) is answered as the board sends it, a float in hundred-thousandths of an ohm.
using Common.Cail;

namespace BtsServer
{
    public static partial class XwjService
    {
        /// <summary>
        /// The tool's shunt (ohm): the meter reads a current as its voltage.
        /// </summary>
        public const double Shunt = 0.001;

        /// <summary>
        /// The board's answer to a command the main switch does not serve (null: not served).
        /// </summary>
        private static CaliXWJPacket HandleMore(SimDevice dev, CaliXWJPacket head, byte[] msg, string key)
        {
            switch ((CailEnum.CaliXWJPacketType)head.XwjCmdID)
            {
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolMode:
                    {
                        CaliXWJSetToolMode mode = new CaliXWJSetToolMode();
                        if (mode.Decode(msg) < 0)
                        {
                            return null;
                        }
                        dev.ToolModes[key] = mode.CalMode;
                        return new CaliXWJSetToolModeResp();
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetToolOutPutVoltage:
                    {
                        CaliXWJSetToolOutPutVoltage volt = new CaliXWJSetToolOutPutVoltage();
                        if (volt.Decode(msg) < 0)
                        {
                            return null;
                        }
                        dev.ToolVoltages[key] = volt.Voltage;
                        return new CaliXWJSetToolOutPutVoltageResp();
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetResisValue:
                    return new CaliXWJGetResisValueResp { ResisValue = System.BitConverter.ToUInt32(System.BitConverter.GetBytes((float)(Shunt * 100000)), 0) };
                default:
                    return HandleOnline(dev, head, msg, key);
            }
        }
    }
}
