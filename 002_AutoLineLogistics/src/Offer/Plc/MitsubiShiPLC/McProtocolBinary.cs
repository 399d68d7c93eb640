/*
 * Builds MC protocol 3E binary frames for batch word reads and writes of PLC devices; McCommand
 * wraps the request body into the frame.
 */
using System;
using System.Collections.Generic;



namespace AutoLineLogistics.Offer.Plc.MitsubiShiPLC
{
    public static class McProtocolBinary
    {
        /// <summary>
        /// 按字节来写
        /// </summary>
        /// <param name="iType">软元件代码</param>
        /// <param name="iAddress">起始软元件</param>
        /// <param name="iSize">软元件点数</param>
        /// <param name="iData">写入数据</param>
        /// <returns></returns>
        public static Byte[] WriteDeviceBlock(PLCDeviceType iType, Int32 iAddress, Int32 iSize, Int32[] iData)
        {
            // Request body: the start address as 3 little-endian bytes, the device code byte, then
            // the point count as 2 little-endian bytes. For example, address 0x012345 gives 45 23
            // 01.
            List<byte> reqData = new List<byte>(6);
            reqData.Add((byte)iAddress);
            reqData.Add((byte)(iAddress >> 8));
            reqData.Add((byte)(iAddress >> 16));
            reqData.Add((byte)iType);
            reqData.Add((byte)iSize);
            reqData.Add((byte)(iSize >> 8));
            // Each value is sent as one 16-bit word, low byte first; the byte casts drop any bits
            // above 16.
            foreach (var item in iData)
            {
                reqData.Add((byte)item);
                reqData.Add((byte)(item >> 8));
            }
            // 0x1401 with subcommand 0 is the MC batch write in word units.
            return _command.SetCommand(0x1401, 0x0, reqData.ToArray());
        }

        /// <summary>
        /// 按字节来读取
        /// </summary>
        /// <param name="iType">软元件代码</param>
        /// <param name="iAddress">起始软元件</param>
        /// <param name="iSize">软元件点数</param>
        /// <returns></returns>
        public static Byte[] ReadDeviceBlock(PLCDeviceType iType, Int32 iAddress, Int32 iSize)
        {
            List<byte> reqData = new List<byte>(6);
            reqData.Add((byte)iAddress);
            reqData.Add((byte)(iAddress >> 8));
            reqData.Add((byte)(iAddress >> 16));
            reqData.Add((byte)iType);
            reqData.Add((byte)iSize);
            reqData.Add((byte)(iSize >> 8));

            // 0x0401 with subcommand 0 is the matching batch read; its body carries only the
            // address, device code and count.
            return _command.SetCommand(0x401, 0x0, reqData.ToArray());
        }

        #region 变量
        /// <summary>
        /// One shared command builder, fixed to the 3E frame, serves every call.
        /// </summary>
        private static McCommand _command{get; set;} = new McCommand(McFrame.MC3E);

        #endregion
    }
}
