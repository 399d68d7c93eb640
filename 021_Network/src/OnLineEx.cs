/*
 * Buffers the byte stream from one server connection and cuts it into packets. A packet starts
 * with eight 0xFF bytes, carries its total length as a 16-bit value at offset 10 and ends with
 * 0x5A. Each packet goes to the abstract OnResp or OnRespEx, chosen by its command byte.
 * CheckPacket is the one validator: OnReceive calls it before every dispatch and after every
 * discard, and _recBufList is the state they share, which OnDisconnet empties. The class also
 * exposes the server version fields, the AllowUndefinedDev rule derived from them, and a SendCmd
 * that encodes a Packet and writes it out.
 */
using Common;
using NetworkBase;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Network
{
    public abstract class OnLineEx : OnLine, OnLineInterface
    {
        // 执行实例对应的服务器版本信息
        Common.Version.ServerVersion _svrVersion;
        public Common.Version.ServerVersion SvrVersion
        {
            get { return _svrVersion; }
            set { _svrVersion = value; }
        }

        // 服务器版本信息（原始字符串）
        internal string _svrVerStr = String.Empty;
        public string SvrVerStr
        {
            get { return _svrVerStr; }
            set { _svrVerStr = value; }
        }
        // 是否支持不定义子设备
        // 固件版本的时间时间大于等于2020-9-16时才支持，不管硬件版本
        public bool AllowUndefinedDev
        {
            get
            {
                // Only a version equal to ServerVersion_MC3476_NEW reaches the string check below.
                // Any enum value ordered above it is accepted and any value below it is refused,
                // whatever SvrVerStr holds.
                if (_svrVersion > Common.Version.ServerVersion.ServerVersion_MC3476_NEW)
                {
                    return true;
                }
                else if( _svrVersion < Common.Version.ServerVersion.ServerVersion_MC3476_NEW)
                {
                    return false;
                }

                // 版本码为3的设备时间从固件版本的括号中得到判断
                int n0 = this.SvrVerStr.IndexOf('(');
                int n1 = this.SvrVerStr.IndexOf(')');
                if( n0 < 0 || n1 < 0 || n1 <= n0)
                {
                    return false;
                }

                // The bracket text is split on '.' and read as year, month and day in that order.
                // Parts after the third are ignored, and fewer than three parts, or any part
                // int.TryParse rejects, gives false.
                var ay = this.SvrVerStr.Substring(n0+1, n1-n0-1).Split(new char[]{'.'}).ToList();
                if (ay.Count() < 3)
                {
                    return false;
                }
                int nYear = 0;
                int nMouth = 0;
                int nDay = 0;

                if (!int.TryParse(ay[0], out nYear) || !int.TryParse(ay[1], out nMouth) || !int.TryParse(ay[2], out nDay))
                {
                    return false;
                }

                DateTime date = new DateTime(nYear, nMouth, nDay);
                DateTime dateBase = new DateTime(2020, 9, 16);
                // Both dates are at midnight, so ts.Days is zero or more exactly when the parsed
                // date is the cutoff day or later; a date one day earlier gives -1 and false.
                TimeSpan ts = date - dateBase;
                if (ts.Days >= 0)
                {
                    return true;
                }

                return false;
            }
        }

        // 接收数据缓存
        private List<byte> _recBufList = new List<byte>();

        public OnLineEx(string strIP, DevType.type clientType, object parent, ushort version, bool bStart = true) : base(strIP, clientType, parent, version, bStart)
        {
        }

        /// <summary>
        /// Each read is appended to _recBufList, so one packet may span several reads and one read
        /// may hold several packets. Parsing starts only once 15 bytes, the smallest packet
        /// CheckPacket accepts, are buffered.
        /// </summary>
        protected override void OnReceive(byte[] data, int nLen)
        {
            try
            {
                // A zero or negative length means nothing was read, and the buffer is left
                // untouched.
                if (nLen <= 0)
                {
                    return;
                }
                try
                {
                    // 取得新数据字节
                    byte[] newData = new byte[nLen];
                    // Only the first nLen bytes are taken, because the receive buffer can be
                    // longer than what this read filled.
                    Array.Copy(data, newData, nLen);
                    _recBufList.AddRange(newData);

                    // 长度不到最小包长度，不解包
                    if (_recBufList.Count < 15)
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    LogErr(string.Format("解包异常5:{0}", ex.ToString()));
                    // A failure while appending discards all buffered bytes, so parsing restarts
                    // with the next read.
                    _recBufList = new List<byte>();
                    return;
                }

                // 解包并清除已解包的数据
                int nPacketdOut = CheckPacket(_recBufList);
                if (nPacketdOut == 0)
                {
                    // OnResp and OnRespEx get the live buffer, not a copy. The loop ends only when
                    // CheckPacket stops returning 0, so each handler must remove the packet it
                    // consumed from the front of listRecBuf, or the same packet is dispatched
                    // again.
                    do
                    {
                        // 解包 
                        byte nCmdIn = Packet.GetCmdFromData(_recBufList.ToArray());
                        try
                        {
                            // Command byte 254 or 255 marks an extended packet whose 16-bit
                            // command is read by GetCmdExFromData, and 127 uses
                            // GetCmdPlusExFromData instead. Every other value is a plain command
                            // passed to OnResp as is.
                            if (nCmdIn == 254 || nCmdIn == 255)
                            {
                                // 执行扩展命令
                                UInt16 cmdEx = Packet.GetCmdExFromData(_recBufList.ToArray());
                                using (new FuncTime(string.Format("OnRespEx1 命令:{0:X}, IP:{1}", cmdEx, this.SvrIP), 1000d, true))
                                {
                                    OnRespEx(cmdEx, _recBufList);
                                }
                            }
                            else if (nCmdIn == 127)
                            {
                                UInt16 cmdEx = Packet.GetCmdPlusExFromData(_recBufList.ToArray());
                                using (new FuncTime(string.Format("OnRespEx2 命令:{0:X}, IP:{1}", cmdEx, this.SvrIP), 1000d, true))
                                {
                                    OnRespEx(cmdEx, _recBufList);
                                }
                            }
                            else
                            {
                                using (new FuncTime(string.Format("OnResp3 命令:{0:X}, IP:{1}", nCmdIn, this.SvrIP), 1000d, true))
                                {
                                    OnResp(nCmdIn, _recBufList);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A handler exception is logged but the buffer is kept, so the next
                            // CheckPacket decides whether parsing goes on.
                            LogErr(string.Format("解包异常1:{0}", ex.ToString()));
                        }
                        // 尝试下一次解包
                        nPacketdOut = CheckPacket(_recBufList);
                    } while (nPacketdOut == 0);
                    // 命令解包完成
                }
                else
                {
                    // 分析数据是否能纠错正确
                    Int16 curLen = System.BitConverter.ToInt16(_recBufList.ToArray(), 10);
                    if (curLen >= 4096 || curLen < 15)
                    {
                        if (_recBufList.Count > 26) // 至少需要超过2个包头长度,否则就放着等下一个数据合并
                        {
                            LogErr(string.Format("1封包无效，收到数据长度:{0},数据总长度:{1},buf:{2},错误码:{3}",
                                nLen, _recBufList.Count, StrChg.BufToStr16(_recBufList), nPacketdOut));

                            // Dropping stops at 13 remaining bytes, or as soon as eight 0xFF bytes
                            // lead the buffer; one stray byte before a real header costs one
                            // iteration.
                            while (_recBufList.Count > 13) // 逐字节丢弃，直到找到包头
                            {
                                _recBufList.RemoveRange(0, 1);
                                if (CheckIsPacketStart(_recBufList))
                                {
                                    break;
                                }
                            }

                        }
                    }

                    // 不是完整数据，循环查只正确的数据
                    int nPacketdOut2 = CheckPacket(_recBufList);
                    if (nPacketdOut2 <= 0)
                    {
                        // 标记此包无效
                        LogErr(string.Format("3封包无效，收到数据长度:{0},数据总长度:{1},buf:{2},错误码:{3}",
                        nLen, _recBufList.Count, StrChg.BufToStr16(_recBufList), nPacketdOut2));
                        // The loop alternates between dispatching valid packets and dropping one
                        // leading byte per negative code. It exits only when CheckPacket returns 1
                        // or 2, meaning what remains is an incomplete packet or fewer than 15
                        // bytes.
                        while (nPacketdOut2 <= 0)
                        {
                            // 再次根据正确数据解析包
                            if (nPacketdOut2 == 0)
                            {
                                // 解包 
                                byte nCmdIn = Packet.GetCmdFromData(_recBufList.ToArray());

                                try
                                {
                                    if (nCmdIn == 254 || nCmdIn == 255)
                                    {
                                        // 执行扩展命令
                                        UInt16 cmdEx = Packet.GetCmdExFromData(_recBufList.ToArray());
                                        using (new FuncTime(string.Format("OnRespEx4 命令:{0:X}, IP:{1}", cmdEx, this.SvrIP), 1000d, true))
                                        {
                                            OnRespEx(cmdEx, _recBufList);
                                        }
                                    }
                                    else if (nCmdIn == 127)
                                    {
                                        // 执行扩展命令
                                        UInt16 cmdEx = Packet.GetCmdPlusExFromData(_recBufList.ToArray());
                                        using (new FuncTime(string.Format("OnRespEx5 命令:{0:X}, IP:{1}", cmdEx, this.SvrIP), 1000d, true))
                                        {
                                            OnRespEx(cmdEx, _recBufList);
                                        }
                                    }
                                    else
                                    {
                                        using (new FuncTime(string.Format("OnResp6 命令:{0:X}, IP:{1}", nCmdIn, this.SvrIP), 1000d, true))
                                        {
                                            OnResp(nCmdIn, _recBufList);
                                        }
                                    }

                                }
                                catch (System.Exception ex)
                                {
                                    LogErr(string.Format("解包异常2:{0}", ex.ToString()));
                                }

                                nPacketdOut2 = CheckPacket(_recBufList);
                                continue;
                            }

                            // 自动剔除异常数据
                            if (nPacketdOut2 < 0)
                            {
                                // For example, a buffer with one garbage byte before a valid
                                // packet gives -1, loses that byte, then yields 0 and is
                                // dispatched on the next pass.
                                _recBufList.RemoveRange(0, 1);
                                nPacketdOut2 = CheckPacket(_recBufList);
                                continue;
                            }

                        }
                    }
                    // 解包完成
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("解包异常3:{0}", ex.ToString()));
                try
                {
                    // An unexpected failure anywhere drops every buffered byte, so the next read
                    // starts from an empty buffer.
                    _recBufList = new List<byte>();
                }
                catch (Exception ex2)
                {
                    LogErr(string.Format("解包异常4:{0}", ex2.ToString()));
                }
            }
        }

        /// <summary>
        /// 检验包是否正确, 如果不能通过最小长度和FF个数验证，返回值不为0
        /// </summary>
        /// <param name="data"></param>
        /// <returns>0 正确 
        /// 1不能通过基本数据长度验证
        /// 2不能通过len验证
        /// -1没有8个FF包头标记
        /// -2长度字段为错误值，小于minSize
        /// -3长度字段为正确数值，但整个包末尾字节不等于0x5A
        /// </returns>
        private int CheckPacket(List<byte> listBuf)
        {
            // The order of checks matters. A short buffer is reported as 1 before the header is
            // looked at, and Count < len is tested before len < 15, so a negative Int16 length
            // falls through to -2 instead of waiting for more data.
            try
            {
                if (listBuf.Count < 15)
                {
                    return 1;
                }
                if (!CheckIsPacketStart(listBuf))
                {
                    return -1;
                }
                Int16 len = System.BitConverter.ToInt16(listBuf.ToArray(), 10);
                if (listBuf.Count < len)
                {
                    return 2;
                }
                if (len < 15)
                {
                    return -2;
                }
                // len counts the whole packet from its first 0xFF byte, so its last byte sits at
                // index len - 1; for example, len 20 needs listBuf[19] to be 0x5A.
                if (listBuf[len - 1] != 0x5A)
                {
                    return -3;
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("检查数据包异常:[0}", ex.ToString()));
            }

            return 0;
        }
        /// <summary>
        /// 检查当前buf是否以FF FF FF FF FF FF FF FF开头
        /// </summary>
        /// <param name="listBuf"></param>
        /// <returns></returns>
        private bool CheckIsPacketStart(List<byte> listBuf)
        {
            // Fewer than eight bytes can never be a header, and this check also keeps the loop
            // below within range.
            if (listBuf.Count < 8)
            {
                return false;
            }
            for (int i = 0; i < 8; i++)
            {
                if (listBuf[i] != 0xff)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        // 发送命令包
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public bool SendCmd(Packet packet)
        {
            // The packet is encoded into a fresh list and passed to the inherited SendData. The
            // method returns true whatever SendData does.
            using (new FuncTime(string.Format("OnLineEx.SendCmd:0x{0}", packet.GetRealCmdStr()), 1000d, true))
            {
                // 发送命令
                List<byte> listBuf = new List<byte>();
                packet.Encode(listBuf);
                SendData(listBuf.ToArray());
            }
            return true;
        }

        protected override void OnDisconnet()
        {
            try
            {
                // Clearing on disconnect keeps a partial packet from the old connection from being
                // joined to the first bytes of the next one.
                this._recBufList.Clear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnLineEx.OnDisconnet 断开连接异常:{0}", ex.ToString()));
            }
        }

        #region 服务器事件处理
        // 接收到数据命令包
        protected abstract void OnResp(byte btCmd, List<byte> listRecBuf);
        // 接收到数据扩展命令包
        protected abstract void OnRespEx(UInt16 sCmd, List<byte> listRecBuf);
        // 发送停止命令
        public virtual void SendStop(List<Channel> listChl, bool bAllowStopWhenPause)
        {

        }
        // 更新控制卡的状态
        public virtual void UpdateDevice(byte btDevType, ushort sDevID)
        {

        }

        // 发送温控板批量映射
        public virtual void SendTempMap(byte btDevType, ushort sDevID, List<Common.TempBoxMapItem> listMap, Common.TempBoxMap.Action action)
        {

        }
        #endregion
    }
}
