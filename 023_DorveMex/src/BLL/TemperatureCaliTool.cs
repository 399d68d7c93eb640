/*
 * Sends a temperature value to a device over TCP. Connect opens or reuses a TcpNega on port 8080;
 * SetTempValue builds a frame from the value, the configured probe type and the compensation flag;
 * Close stops the receive thread. Send and Close do nothing if Connect was never called.
 */
using Common.Cail;
using System;
using System.Collections.Generic;
using Common.Resource;
using System.Threading;

namespace DorveMex.BLL
{
    public class TemperatureCaliTool
    {
        private CaliSystemConfig _configCali;
        private Common.ITipLog _logInfo;

        private Common.TcpNega _TcpNega;

        public TemperatureCaliTool(CaliSystemConfig configCali, Common.ITipLog logInfo)
        {
            _configCali = configCali;
            _logInfo = logInfo;
        }
        /// <summary>
        /// 开启温度矫正 ip
        /// </summary>
        /// <param name="ip"></param>
        public bool Connect(string ip)
        {
            if (_TcpNega == null || !_TcpNega.IsTcpConnect)
            {
                _TcpNega = new Common.TcpNega(ip, 8080);
                _TcpNega.StartRecv();
            }
            // Polls up to 60 times at 50 ms (about 3 seconds). On failure it throws rather than
            // returning false, so callers see failure only as an exception.
            for (int i = 0; i < 60; i++)
            {
                if (_TcpNega != null && _TcpNega.IsTcpConnect)
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            throw new Exception(string.Format(Resource1.IPTcpCantConnect, ip));
        }

        public void SetTempValue(double value)
        {
            List<byte> data = new List<byte>();
            data.Add(0x01);
            data.Add(0x03);
            // Scaled to hundredths and rounded with Math.Round's default banker's rounding: 25.374
            // becomes 2537.
            value = Math.Round(value * 100);
            data.Add(0x00);

            byte tempCaliProbeData = 3;
            if (_configCali.tempCaliProbetype == CailEnum.TempCaliProbetype.In)
            {
                tempCaliProbeData = 3;
            }
            else
            {
                tempCaliProbeData = 4;
            }
            if (_configCali.OpenTemperatureCompensation)
            {
                byte tempCaliProbeType = (byte)(tempCaliProbeData + 32);
                data.Add(tempCaliProbeType);
            }
            else
            {
                data.Add(tempCaliProbeData);
            }

            //SetValue
            if (value < 0)
            {
                // Negative values go out as a magnitude with bit 31 set. For example, -1.5 becomes
                // -150, then 150 + 2147483648, which the unchecked int cast wraps to the bit
                // pattern 0x80000096.
                value = (int)((int)Math.Abs(value) + 2147483648L);
            }
            Common.EncodeDecodeBase.EncodeValue(data, (int)value, true);

            // Zero-pads the frame to 10 bytes when the header plus the encoded value is shorter.
            while (data.Count < 10)
            {
                data.Add(0);
            }
            _TcpNega?.Send(data.ToArray());
        }

        public void Close()
        {
            _TcpNega?.StopRecvThread();
        }
    }
}
