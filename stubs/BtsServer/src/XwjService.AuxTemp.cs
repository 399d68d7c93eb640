// Stands in for the BtsServer service's relay to the calibration boards: the aux channels' readings.
// The board's temperature range is -200 to 260 degrees C (16-bit converter), and an aux channel reads
// the temperature its probe is at (SimDevice.AuxTemps), as the code the client turns back into degrees
// over the whole span of the range; and the voltage on the point its voltage wire is on
// (SimDevice.AuxVolt), as the code of the board's 5 V range.
using System;
using Common.Cail;

namespace BtsServer
{
    public static partial class XwjService
    {
        public const int TempRangeMax = 260;

        public const int TempRangeMin = -200;

        private static CaliXWJPacket HandleAuxTemp(SimDevice dev, CaliXWJPacket head, string key)
        {
            switch ((CailEnum.CaliXWJPacketType)head.XwjCmdID)
            {
                case CailEnum.CaliXWJPacketType.CAL_XWJ_GET_TEMP_VALUE:
                    return new CaliXWJGetTemperatureValueResp { MaxTemperatureLimit = TempRangeMax, MinTemperatureLimit = TempRangeMin };
                case CailEnum.CaliXWJPacketType.CAL_XWJ_GET_AUC_CHANNEL_VALUE:
                    {
                        double temp = dev.AuxTemp(key);
                        int code = (int)Math.Round(temp / (Math.Abs(TempRangeMax) + Math.Abs(TempRangeMin)) * 65535);
                        int volt = (int)Math.Round(dev.AuxVolt(key) / VoltRange * 65535);
                        return new CaliXWJGetAucChannelValueResp { TempValue = code, VolValue = volt };
                    }
                default:
                    return null;
            }
        }
    }
}
