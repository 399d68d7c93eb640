/*
 * Frames outgoing UDP data and reassembles incoming datagrams, using the same layout as the TCP
 * server. A frame is eight header bytes, a zero byte, an index byte, a 16-bit length, the piece
 * total, the piece number, the payload and two 0xEE bytes. RecvData walks the frames in one
 * datagram and keeps a single reassembly buffer and piece count, since one instance talks to one
 * remote endpoint. Finished payloads go to DealRevData, and SendMes splits data into pieces of at
 * most 1400 bytes before handing each to SocketUdpBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;

namespace Network
{
    public class SocketUdp : SocketUdpBase
    {
        public static readonly byte[] hear = { 239, 239, 239, 239, 239, 239, 239, 239 };

        public Action<List<byte>> DealRevData;
        private List<byte> _PassBufList = new List<byte>();
        private int _PassPcs = 0;  // 已收到的分包个数
        byte _SendCurIndex = 0;  // 包ID

        public SocketUdp(string ip, string strPort)
            : base(ip, strPort)
        {
            // StartConnect builds the UdpClient and the remote endpoint, so the object can send as
            // soon as it is constructed.
            this.StartConnect();
        }

        public override void RecvData(byte[] dataBuffer, int nLen)
        {
            // 获取新值
            byte[] newData = new byte[nLen];
            Array.Copy(dataBuffer, newData, nLen);
            List<byte> listBuf = new List<byte>();
            listBuf.AddRange(newData);
            ushort curLen = 0;
            while (true)
            {
                if (listBuf.Count < 16)
                {
                    return;
                }
                int nresult = CheckMesFormat(listBuf, out curLen);
                if (nresult == -1)
                {
                    _PassBufList.Clear();
                    _PassPcs = 0;
                    return;
                }
                else if (nresult == 0)
                {
                    // A single-piece frame replaces the reassembly buffer with its payload. The
                    // list is cleared after DealRevData returns, so handlers must copy what they
                    // keep.
                    _PassBufList = listBuf.GetRange(14, curLen - 8);
                    _PassPcs = 0;

                    DealRevData?.Invoke(_PassBufList);
                    _PassBufList.Clear();

                }
                else if (nresult == 1)
                {
                    // Same recovery as the TCP server: a set that already holds all but its last
                    // piece and then gets another middle piece is discarded and restarted.
                    if (_PassPcs >= listBuf[12] - 1)
                    {
                        _PassBufList.Clear();
                        _PassPcs = 0;
                    }
                    _PassBufList.AddRange(listBuf.GetRange(14, curLen - 8));
                    _PassPcs++;
                }
                else if (nresult == 2)
                {
                    _PassBufList.AddRange(listBuf.GetRange(14, curLen - 8));
                    DealRevData?.Invoke(_PassBufList);
                    _PassBufList.Clear();
                    _PassPcs = 0;

                }

                if (listBuf.Count <= curLen + 8)
                {
                    break;
                }
                else
                {
                    listBuf.RemoveRange(0, curLen + 8);
                }

            }
        }


        private int CheckMesFormat(List<byte> dataBuffer, out ushort len)
        {
            len = 0;
            if (!CheckMesHeadTag(dataBuffer))
            {
                return -1;
            }
            if (dataBuffer[8] != 0x00)
            {
                return -1;
            }
            // Every frame that passes the header and zero-byte checks advances the index sent in
            // byte 9 of outgoing frames, wrapping from 255 to 0. Byte 9 of the incoming frame is
            // not read.
            _SendCurIndex++;
            len = BitConverter.ToUInt16(dataBuffer.ToArray(), 10);
            if (len < 8 || dataBuffer.Count < len + 8)
            {
                return -1;
            }
            if (dataBuffer[len + 6] != 0xEE || dataBuffer[len + 7] != 0xEE)
            {
                return -1;
            }
            if (dataBuffer[12] > 1)
            {
                if (dataBuffer[12] == dataBuffer[13])
                {
                    return 2;  // 最后一个包
                }
                return 1;
            }

            return 0;
        }

        //校验帧头
        private bool CheckMesHeadTag(List<byte> data)
        {
            for (int i = 0; i < hear.Length; i++)
            {
                if (data[i] != 0xEF)
                {
                    return false;
                }
            }
            return true;
        }


        public override void SendMes(List<byte> data)
        {
            #region 设置最大包个数，只需要修改一处
            // Same split as ServerSocket.SendCmd; for example, 1500 bytes become a 1400-byte piece
            // with length 1408 and a 100-byte piece with length 108.
            int nPackPcs = data.Count / 1400 + 1;
            ushort tempLen = 0;
            for (int i = 0; i < nPackPcs; i++)
            {
                List<byte> temp = new List<byte>();
                temp.AddRange(hear);
                temp.Add(0x00);
                temp.Add(_SendCurIndex);
                if (i != nPackPcs - 1)
                {
                    tempLen = 1408;
                }
                else
                {
                    tempLen = (ushort)(data.Count - 1400 * i + 8);
                }
                byte[] tempLenGet = BitConverter.GetBytes(tempLen);
                temp.Add(tempLenGet[0]);
                temp.Add(tempLenGet[1]);

                temp.Add((byte)nPackPcs);
                temp.Add((byte)(i + 1));
                if (i != nPackPcs - 1)
                {
                    temp.AddRange(data.GetRange(i * 1400, 1400));
                }
                else
                {
                    temp.AddRange(data.GetRange(i * 1400, data.Count - 1400 * i));
                }
                temp.Add(0xEE);
                temp.Add(0xEE);
                base.SendMes(temp);
            }
            #endregion
        }
    }
}
