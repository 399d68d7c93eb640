// Part of the stand-in for the Kel IFactory MQTT client SDK (Kel.IFactory.Mqtt.Client, not served by any
// registry): a plain MQTT 3.1.1 client over TCP (CONNECT, SUBSCRIBE, PUBLISH at QoS 0, PINGREQ, DISCONNECT),
// enough for the SDK's request/reply calls.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Kel.IFactory.Mqtt.Client
{
    internal class MqttConnection
    {
        private const ushort KeepAliveSeconds = 60;

        private readonly object _writeLock = new object();
        private TcpClient _tcp;
        private NetworkStream _stream;
        private Thread _reader;
        private Timer _pingTimer;
        private ushort _packetId;
        private volatile bool _open;

        /// <summary>Raised with the topic and payload of each message the broker delivers.</summary>
        public event Action<string, byte[]> MessageReceived;

        public bool IsOpen
        {
            get { return _open; }
        }

        /// <summary>Connects to the broker; throws a SocketException or IOException as a network client does.</summary>
        public void Open(string host, int port, string clientId, string userName, string password, int timeoutMs)
        {
            _tcp = new TcpClient();
            IAsyncResult ar = _tcp.BeginConnect(host, port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(timeoutMs))
            {
                _tcp.Close();
                throw new SocketException((int)SocketError.TimedOut);
            }
            _tcp.EndConnect(ar);
            _stream = _tcp.GetStream();
            _stream.ReadTimeout = timeoutMs;

            MemoryStream body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);
            byte flags = 0x02;
            if (!string.IsNullOrEmpty(userName)) flags |= 0x80;
            if (!string.IsNullOrEmpty(password)) flags |= 0x40;
            body.WriteByte(flags);
            body.WriteByte(KeepAliveSeconds >> 8);
            body.WriteByte(KeepAliveSeconds & 0xFF);
            WriteString(body, clientId);
            if (!string.IsNullOrEmpty(userName)) WriteString(body, userName);
            if (!string.IsNullOrEmpty(password)) WriteString(body, password);
            Send(0x10, body.ToArray());

            byte header;
            byte[] ack = ReadPacket(out header);
            if ((header & 0xF0) != 0x20 || ack.Length < 2)
            {
                Close();
                throw new IOException("The broker did not answer CONNECT with CONNACK.");
            }
            if (ack[1] != 0)
            {
                Close();
                throw new IOException("The broker refused the connection, return code " + ack[1] + ".");
            }
            _stream.ReadTimeout = Timeout.Infinite;
            _open = true;
            _reader = new Thread(ReadLoop) { IsBackground = true, Name = "IFactoryMqttReader" };
            _reader.Start();
            _pingTimer = new Timer(_ => Ping(), null, KeepAliveSeconds * 500, KeepAliveSeconds * 500);
        }

        public void Subscribe(string topic)
        {
            MemoryStream body = new MemoryStream();
            ushort id = NextPacketId();
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)(id & 0xFF));
            WriteString(body, topic);
            body.WriteByte(0);
            Send(0x82, body.ToArray());
        }

        public void Publish(string topic, string payload)
        {
            MemoryStream body = new MemoryStream();
            WriteString(body, topic);
            byte[] data = Encoding.UTF8.GetBytes(payload ?? "");
            body.Write(data, 0, data.Length);
            Send(0x30, body.ToArray());
        }

        public void Close()
        {
            bool wasOpen = _open;
            _open = false;
            if (_pingTimer != null)
            {
                _pingTimer.Dispose();
                _pingTimer = null;
            }
            try
            {
                if (wasOpen) Send(0xE0, new byte[0]);
            }
            catch (Exception)
            {
            }
            if (_tcp != null) _tcp.Close();
        }

        private void Ping()
        {
            try
            {
                if (_open) Send(0xC0, new byte[0]);
            }
            catch (Exception)
            {
                Close();
            }
        }

        private ushort NextPacketId()
        {
            lock (_writeLock)
            {
                _packetId++;
                if (_packetId == 0) _packetId = 1;
                return _packetId;
            }
        }

        private void ReadLoop()
        {
            try
            {
                while (_open)
                {
                    byte header;
                    byte[] body = ReadPacket(out header);
                    if ((header & 0xF0) != 0x30) continue;
                    int qos = (header >> 1) & 0x03;
                    int topicLen = (body[0] << 8) | body[1];
                    string topic = Encoding.UTF8.GetString(body, 2, topicLen);
                    int pos = 2 + topicLen;
                    if (qos > 0)
                    {
                        byte[] id = new byte[] { body[pos], body[pos + 1] };
                        pos += 2;
                        if (qos == 1) Send(0x40, id);
                    }
                    byte[] payload = new byte[body.Length - pos];
                    Array.Copy(body, pos, payload, 0, payload.Length);
                    Action<string, byte[]> handler = MessageReceived;
                    if (handler != null) handler(topic, payload);
                }
            }
            catch (Exception)
            {
                _open = false;
            }
        }

        private void Send(byte header, byte[] body)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte(header);
            int len = body.Length;
            do
            {
                byte b = (byte)(len % 128);
                len /= 128;
                if (len > 0) b |= 0x80;
                packet.WriteByte(b);
            } while (len > 0);
            packet.Write(body, 0, body.Length);
            byte[] bytes = packet.ToArray();
            lock (_writeLock)
            {
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
            }
        }

        private byte[] ReadPacket(out byte header)
        {
            header = ReadByte();
            int len = 0;
            int mul = 1;
            byte b;
            do
            {
                b = ReadByte();
                len += (b & 0x7F) * mul;
                mul *= 128;
            } while ((b & 0x80) != 0);
            byte[] body = new byte[len];
            int got = 0;
            while (got < len)
            {
                int n = _stream.Read(body, got, len - got);
                if (n <= 0) throw new IOException("The broker closed the connection.");
                got += n;
            }
            return body;
        }

        private byte ReadByte()
        {
            int b = _stream.ReadByte();
            if (b < 0) throw new IOException("The broker closed the connection.");
            return (byte)b;
        }

        private static void WriteString(Stream s, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            s.WriteByte((byte)(data.Length >> 8));
            s.WriteByte((byte)(data.Length & 0xFF));
            s.Write(data, 0, data.Length);
        }
    }
}
