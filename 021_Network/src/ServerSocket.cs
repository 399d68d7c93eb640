/*
 * Frames outgoing byte payloads and parses incoming byte streams back into payloads, one TCP
 * connection at a time, on top of SocketBase's listener and per-connection threads. A frame is
 * eight 0xEF bytes, a 0x00 byte, a sequence byte, a two-byte length L, a piece count and a piece
 * number, then L − 8 payload bytes and two 0xEE bytes, so it spans L + 8 bytes. OnRevData adds
 * each receive to the connection's pending bytes, cuts out every whole frame and passes the
 * payloads to DealRevData, joining multi-piece frames first. SendCmd echoes the sequence byte last
 * received on that connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using Common;

namespace Network
{
    public class ServerSocket : SocketBase
    {
        /// <summary>
        /// Its length sets how many leading bytes CheckMesHeadTag checks, and SendCmd writes it as
        /// the head of each frame.
        /// </summary>
        public static readonly byte[] hear = { 239, 239, 239, 239, 239, 239, 239, 239 };
        /// <summary>
        /// Gets each complete payload with its connection; the list passed is cleared right after
        /// the call returns, so a handler that keeps the data must copy it.
        /// </summary>
        public Action<List<byte>, Socket> DealRevData;

        // 每个连接最近收到的消息序号, 回复时带回
        private Dictionary<Socket, byte> _CurIndexDic = new Dictionary<Socket, byte>();

        // 每个连接各自的分包拼接缓存及已收到的分包个数
        private Dictionary<Socket, List<byte>> _PassBufDic = new Dictionary<Socket, List<byte>>();
        /// <summary>
        /// Counts the pieces added so far to the matching _PassBufDic entry; it goes back to 0
        /// after a single-piece frame, a finished series or a format error.
        /// </summary>
        private Dictionary<Socket, int> _PassPcsDic = new Dictionary<Socket, int>();
        // 每个连接各自尚未成帧的字节, 一帧分几次收到时留到下次接收
        private Dictionary<Socket, List<byte>> _RevBufDic = new Dictionary<Socket, List<byte>>();
        public ServerSocket(string port) : base(port)
        {
            this._port = port;
        }


        /// <summary>
        /// Runs on the connection's receive thread; only the first nLen bytes of dataBuffer are
        /// valid, and the caller reuses that buffer, hence the copy.
        /// </summary>
        protected override void OnRevData(byte[] dataBuffer, Socket so, int nLen)
        {
            byte[] newDataBuffer = new byte[nLen];

            Array.Copy(dataBuffer, newDataBuffer, nLen);
            List<byte> passBufList = GetPassBufList(so);
            List<byte> listBuf = GetRevBufList(so);
            listBuf.AddRange(newDataBuffer);
            ushort curLen = 0;
            while (true)
            {
                // 16 bytes is the smallest frame (L = 8, no payload), and CheckMesFormat reads up
                // to index 13, so shorter data waits for the next receive.
                if (listBuf.Count < 16)
                {
                    return;
                }
                int nresult = CheckMesFormat(listBuf, so, out curLen);
                if (nresult == -2)
                {
                    return;
                }
                // A malformed frame gives no way to find the next frame start, so all pending
                // bytes and any half-joined series for this connection are dropped.
                if (nresult == -1)
                {
                    listBuf.Clear();
                    passBufList.Clear();
                    SetPassPcs(so, 0);
                    return;
                }
                else if (nresult == 0)
                {
                    passBufList.Clear();
                    SetPassPcs(so, 0);
                    // The payload starts after the 14-byte head and is L − 8 long; e.g. L = 208
                    // gives 200 bytes at indexes 14..213.
                    List<byte> packetBuf = listBuf.GetRange(14, curLen - 8);

                    DealRevData?.Invoke(packetBuf, so);
                    packetBuf.Clear();

                }
                else if (nresult == 1)
                {
                    int nPcs = GetPassPcs(so);
                    // listBuf[12] is the piece count; if nPcs already equals count − 1, an earlier
                    // series never got its last piece, so it is discarded and this piece starts a
                    // new one. E.g. count 3, nPcs 2: buffer cleared, nPcs becomes 1.
                    if (nPcs >= listBuf[12] - 1)
                    {
                        passBufList.Clear();
                        nPcs = 0;
                    }
                    passBufList.AddRange(listBuf.GetRange(14, curLen - 8));
                    SetPassPcs(so, nPcs + 1);
                }
                else if (nresult == 2)
                {
                    passBufList.AddRange(listBuf.GetRange(14, curLen - 8));
                    DealRevData?.Invoke(passBufList, so);
                    passBufList.Clear();
                    SetPassPcs(so, 0);

                }

                // When nothing follows this L + 8 byte frame the buffer is emptied and the loop
                // ends; otherwise the frame is removed and the next one is parsed.
                if (listBuf.Count <= curLen + 8)
                {
                    listBuf.Clear();
                    break;
                }
                else
                {
                    listBuf.RemoveRange(0, curLen + 8);
                }


            }

        }


        /// <summary>
        /// Returns -1 for a bad head, type byte, length or tail; -2 while the frame is not fully
        /// buffered; 0 for a single-piece frame; 1 for a non-final piece; 2 for the final piece,
        /// whose number equals the piece count. len receives L.
        /// </summary>
        private int CheckMesFormat(List<byte> dataBuffer, Socket so, out ushort len)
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
            lock (_PassBufDic)
            {
                // The sequence byte is stored before the length and tail checks, so a frame
                // rejected later still changes what SendCmd echoes.
                _CurIndexDic[so] = dataBuffer[9];
            }
            // BitConverter uses the machine's byte order, the same order SendCmd writes the length
            // in.
            len = BitConverter.ToUInt16(dataBuffer.ToArray(), 10);
            if (len < 8)
            {
                return -1;
            }
            if (dataBuffer.Count < len + 8)
            {
                return -2;  // 帧未收全
            }
            // The tail bytes are the last two of the L + 8 byte frame, at L + 6 and L + 7.
            if (dataBuffer[len + 6] != 0xEE || dataBuffer[len + 7] != 0xEE)
            {
                return -1;
            }
            // A piece count of 0 or 1 is handled as a single-piece frame.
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

        /// <summary>
        /// Creates the connection's reassembly entries on first use, and at that point removes the
        /// entries of other sockets that are no longer connected from all four dictionaries.
        /// </summary>
        private List<byte> GetPassBufList(Socket so)
        {
            lock (_PassBufDic)
            {
                List<byte> passBufList;
                if (!_PassBufDic.TryGetValue(so, out passBufList))
                {
                    foreach (Socket closed in _PassBufDic.Keys.Where(s => s != so && !s.Connected).ToList())
                    {
                        _PassBufDic.Remove(closed);
                        _PassPcsDic.Remove(closed);
                        _RevBufDic.Remove(closed);
                        _CurIndexDic.Remove(closed);
                    }
                    passBufList = new List<byte>();
                    _PassBufDic[so] = passBufList;
                    _PassPcsDic[so] = 0;
                }
                return passBufList;
            }
        }

        private List<byte> GetRevBufList(Socket so)
        {
            lock (_PassBufDic)
            {
                List<byte> revBufList;
                if (!_RevBufDic.TryGetValue(so, out revBufList))
                {
                    revBufList = new List<byte>();
                    _RevBufDic[so] = revBufList;
                }
                return revBufList;
            }
        }

        /// <summary>
        /// Returns 0 for a socket with no entry.
        /// </summary>
        private int GetPassPcs(Socket so)
        {
            lock (_PassBufDic)
            {
                int nPcs;
                _PassPcsDic.TryGetValue(so, out nPcs);
                return nPcs;
            }
        }

        private void SetPassPcs(Socket so, int nPcs)
        {
            lock (_PassBufDic)
            {
                _PassPcsDic[so] = nPcs;
            }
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

        /// <summary>
        /// Cuts data into 1400-byte pieces, each sent as its own frame with the same sequence byte,
        /// which is 0 if nothing has been received on the socket yet. E.g. 3000 bytes give 3 frames
        /// with L = 1408, 1408 and 208, numbered 1..3 of 3.
        /// </summary>
        public override void SendCmd(List<byte> data, Socket so)
        {
            #region 设置最大包个数，只需要修改一处
            int nPackPcs = data.Count / 1400 + 1;
            ushort tempLen = 0;
            byte curIndex;
            lock (_PassBufDic)
            {
                _CurIndexDic.TryGetValue(so, out curIndex);
            }
            for (int i = 0; i < nPackPcs; i++)
            {
                List<byte> temp = new List<byte>();
                temp.AddRange(hear);
                temp.Add(0x00);
                temp.Add(curIndex);
                if (i != nPackPcs - 1)
                {
                    tempLen = 1408;
                }
                else
                {
                    // The last piece's L is the remaining byte count plus the 8 bytes L counts
                    // beyond the payload.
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
                base.SendCmd(temp, so);
            }
            #endregion
        }
    }
}
