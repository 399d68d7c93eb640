// Stands in for the BtsServer service's relay to the calibration boards: what a board tells of itself
// as the calibration brings it online besides its base information: its configuration (read back as
// asked: a main box, its 8 channels from the first), its special functions (none: it measures the
// battery voltage and the discharge current itself, with 16-bit converters) and the calibration
// segments of each range and type (one).
using Common.Cail;

namespace BtsServer
{
    public static partial class XwjService
    {
        private static CaliXWJPacket HandleOnline(SimDevice dev, CaliXWJPacket head, byte[] msg, string key)
        {
            switch ((CailEnum.CaliXWJPacketType)head.XwjCmdID)
            {
                case CailEnum.CaliXWJPacketType.CALI_XWJ_SetDevConfig:
                    {
                        CaliXWJSetDevConfig config = new CaliXWJSetDevConfig();
                        if (config.Decode(msg) < 0)
                        {
                            return null;
                        }
                        return new CaliXWJSetDevConfigResp
                        {
                            readOrSet = config.readOrSet,
                            Type = config.Type,
                            LogicChlNum = SimDevice.ChannelsPerUnit,
                            DesignChlNum = SimDevice.ChannelsPerUnit,
                        };
                    }
                case CailEnum.CaliXWJPacketType.CALI_XWJ_PECULIAR_FUNCTION:
                    return new CaliXWJPeculiarFunctionResp();
                case CailEnum.CaliXWJPacketType.CALI_XWJ_GetCaliSegment:
                    {
                        CaliXWJGetCaliSegment segment = new CaliXWJGetCaliSegment();
                        if (segment.Decode(msg) < 0)
                        {
                            return null;
                        }
                        return new CaliXWJGetCaliSegmentResp { CaliSegment = 1 };
                    }
                default:
                    return HandleAuxTemp(dev, head, key);
            }
        }
    }
}
