// Stands in for OmronFinsTCP.Net.EtherNetPLC of the OmronFinsTCP.Net library (not served by any registry): an
// Omron PLC client speaking FINS over TCP (FINS/TCP header "FINS", node-address handshake, memory area read
// 01 01 and write 01 02 of words). Each call answers 0 on success and -1 on failure, as the library does.
using System;
using System.Net.Sockets;

namespace OmronFinsTCP.Net
{
    /// <summary>
    /// Holds one FINS/TCP connection. Link connects within timeOut, exchanges node addresses and
    /// keeps the client and server nodes. Request puts those nodes and an incremented SID into each
    /// memory-area read or write frame, then reads back a 16-byte header and the body. Words travel
    /// high byte first. Any failure closes the connection and answers -1, so later calls fail until
    /// Link succeeds again.
    /// </summary>
    public class EtherNetPLC
    {
        private TcpClient _client;
        private NetworkStream _stream;
        private byte _clientNode;
        private byte _serverNode;
        private byte _sid;

        /// <summary>True while the TCP connection to the PLC is up.</summary>
        public bool IsTcpConnect
        {
            get { return _client != null && _client.Connected; }
        }

        /// <summary>Connects to the PLC and exchanges FINS node addresses; 0 on success.</summary>
        public short Link(string rIP, short rPort, short timeOut = 3000)
        {
            try
            {
                Close();
                _client = new TcpClient();
                IAsyncResult ar = _client.BeginConnect(rIP, (ushort)rPort, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(timeOut))
                {
                    Close();
                    return -1;
                }
                _client.EndConnect(ar);
                _stream = _client.GetStream();
                _stream.ReadTimeout = Math.Max((int)timeOut, 1000);
                _stream.WriteTimeout = Math.Max((int)timeOut, 1000);
                byte[] handshake = new byte[20];
                WriteHeader(handshake, 12, 0);
                _stream.Write(handshake, 0, handshake.Length);
                byte[] reply = ReadExact(24);
                if (reply[0] != 'F' || reply[1] != 'I' || reply[2] != 'N' || reply[3] != 'S' || reply[11] != 1 || reply[15] != 0)
                {
                    Close();
                    return -1;
                }
                _clientNode = reply[19];
                _serverNode = reply[23];
                return 0;
            }
            catch (Exception)
            {
                Close();
                return -1;
            }
        }

        public short Close()
        {
            if (_client != null)
            {
                _client.Close();
                _client = null;
                _stream = null;
            }
            return 0;
        }

        /// <summary>Reads cnt words from area mr starting at word ch; 0 on success.</summary>
        public short ReadWords(PlcMemory mr, short ch, short cnt, out short[] reData)
        {
            reData = new short[cnt];
            byte[] data = Request(0x01, AreaCode(mr), ch, cnt, null);
            if (data == null || data.Length < cnt * 2) return -1;
            for (int i = 0; i < cnt; i++)
            {
                reData[i] = (short)((data[i * 2] << 8) | data[i * 2 + 1]);
            }
            return 0;
        }

        /// <summary>Writes one word to area mr at word ch; 0 on success.</summary>
        public short WriteWord(PlcMemory mr, short ch, short inData)
        {
            return WriteWords(mr, ch, 1, new short[] { inData });
        }

        /// <summary>Writes cnt words to area mr starting at word ch; 0 on success.</summary>
        public short WriteWords(PlcMemory mr, short ch, short cnt, short[] inData)
        {
            byte[] words = new byte[cnt * 2];
            for (int i = 0; i < cnt; i++)
            {
                words[i * 2] = (byte)(inData[i] >> 8);
                words[i * 2 + 1] = (byte)(inData[i] & 0xFF);
            }
            return Request(0x02, AreaCode(mr), ch, cnt, words) != null ? (short)0 : (short)-1;
        }

        /// <summary>Sends a memory area read (0x01) or write (0x02); returns the reply data, or null on failure.</summary>
        private byte[] Request(byte subCommand, byte area, short address, short count, byte[] words)
        {
            if (!IsTcpConnect) return null;
            try
            {
                int finsLength = 10 + 2 + 6 + (words == null ? 0 : words.Length);
                byte[] frame = new byte[16 + finsLength];
                WriteHeader(frame, 8 + finsLength, 2);
                int p = 16;
                frame[p++] = 0x80;
                frame[p++] = 0x00;
                frame[p++] = 0x02;
                frame[p++] = 0x00;
                frame[p++] = _serverNode;
                frame[p++] = 0x00;
                frame[p++] = 0x00;
                frame[p++] = _clientNode;
                frame[p++] = 0x00;
                frame[p++] = ++_sid;
                frame[p++] = 0x01;
                frame[p++] = subCommand;
                frame[p++] = area;
                frame[p++] = (byte)((ushort)address >> 8);
                frame[p++] = (byte)(address & 0xFF);
                frame[p++] = 0x00;
                frame[p++] = (byte)((ushort)count >> 8);
                frame[p++] = (byte)(count & 0xFF);
                if (words != null) Array.Copy(words, 0, frame, p, words.Length);
                _stream.Write(frame, 0, frame.Length);

                byte[] head = ReadExact(16);
                int length = (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7];
                if (head[0] != 'F' || head[15] != 0 || length < 8 + 14) return null;
                byte[] body = ReadExact(length - 8);
                if (body[10] != 0x01 || body[11] != subCommand || body[12] != 0 || body[13] != 0) return null;
                byte[] data = new byte[body.Length - 14];
                Array.Copy(body, 14, data, 0, data.Length);
                return data;
            }
            catch (Exception)
            {
                Close();
                return null;
            }
        }

        private byte[] ReadExact(int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = _stream.Read(buffer, got, count - got);
                if (n <= 0) throw new SocketException((int)SocketError.ConnectionReset);
                got += n;
            }
            return buffer;
        }

        private static void WriteHeader(byte[] frame, int length, int command)
        {
            frame[0] = (byte)'F';
            frame[1] = (byte)'I';
            frame[2] = (byte)'N';
            frame[3] = (byte)'S';
            frame[4] = (byte)(length >> 24);
            frame[5] = (byte)(length >> 16);
            frame[6] = (byte)(length >> 8);
            frame[7] = (byte)length;
            frame[11] = (byte)command;
        }

        private static byte AreaCode(PlcMemory mr)
        {
            switch (mr)
            {
                case PlcMemory.CIO: return 0xB0;
                case PlcMemory.WR: return 0xB1;
                case PlcMemory.HR: return 0xB2;
                case PlcMemory.AR: return 0xB3;
                default: return 0x82;
            }
        }
    }
}
