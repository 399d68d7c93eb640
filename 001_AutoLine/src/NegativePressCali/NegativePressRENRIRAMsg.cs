/*
 * Holds fixed request frames and decodes pressure readings from reply frames into an array. The
 * two decoders differ only in where the first value starts: byte 4 or byte 8. Each value is a
 * signed 16-bit integer divided by 10 and stored as an absolute value.
 */
using Common;
using System;

namespace AutoLine.NegativePressCali
{
    /// <summary>
    /// 液晶华量程校准，通信报文
    /// </summary>
    public class NegativePressRENRIRAMsg
    {
        /// <summary>
        /// 请求连接报文
        /// </summary>
        public static byte[] MSG_CONN = new byte[] { 0xAA, 0x55, 0x02, 0x01, 0x55, 0xAA };
        public static byte[] MSG_Start = new byte[] { 0xAA, 0x55, 0x02, 0x02, 0x55, 0xAA };
        public static byte[] MSG_GetValue = new byte[] { 0xAA, 0x55, 0x02, 0x03, 0x55, 0xAA };

        /// <summary>
        /// nDataLen minus 2, halved, gives the count of 16-bit values. For example, nDataLen 10
        /// gives 4 values, read from bytes 4, 6, 8 and 10. A raw value of -123 becomes 12.3. The
        /// count is capped at maxSize. If msg is too short, the exception is logged, and values
        /// already written stay in fValue.
        /// </summary>
        public static void GetNegaPressValue(int nDataLen, int maxSize, byte[] msg, ref double[] fValue)
        {
            try
            {
                nDataLen = (nDataLen-2)/2;
                for (int i = 0; i < nDataLen; i++)
                {
                    if (i >= maxSize)
                        break;
                    float floatTemp = System.Convert.ToSingle(BitConverter.ToInt16(msg, 4 + i * 2));
                    double Value = double.Parse(floatTemp.ToString()) / 10;
                    fValue[i] = Math.Abs(Value);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same decoding as GetNegaPressValue, but values start at byte 8. For example, nDataLen 6
        /// gives 2 values, read from bytes 8 and 10.
        /// </summary>
        public static void GetNegaPressValue_QH(int nDataLen, int maxSize, byte[] msg, ref double[] fValue)
        {
            try
            {
                nDataLen = (nDataLen - 2) / 2;
                for (int i = 0; i < nDataLen; i++)
                {
                    if (i >= maxSize)
                        break;
                    float floatTemp = System.Convert.ToSingle(BitConverter.ToInt16(msg, 8 + i * 2));
                    double Value = double.Parse(floatTemp.ToString()) / 10;
                    fValue[i] = Math.Abs(Value);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
