// Stands in for the Omron PLC of the DCR line (a device, not in this repository). It speaks FINS over TCP: each
// frame starts with "FINS", a 4-byte big-endian length and a 4-byte command. Command 0 (node address from the
// client) is answered with command 1, the client's node (a free one when the client sends 0) and this PLC's node;
// command 2 carries a FINS frame (10-byte header, 2-byte command code). Memory area read (01 01) and write
// (01 02) of words are served from the PLC's memory (CIO B0, WR B1, HR B2, AR B3, DM 82; 32768 words each);
// another command code or area answers end code 04 01 (not supported), an address past the area 11 03.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace OmronPlc
{
    public class FinsServer
    {
        private const int AreaWords = 32768;

        private readonly TcpListener _listener;
        private readonly byte _node;
        private readonly Dictionary<byte, ushort[]> _areas = new Dictionary<byte, ushort[]>();
        private readonly object _memoryLock = new object();
        private int _nextClientNode = 0x20;

        public FinsServer(IPAddress ip, int port, byte node)
        {
            _listener = new TcpListener(ip, port);
            _node = node;
            foreach (byte area in new byte[] { 0xB0, 0xB1, 0xB2, 0xB3, 0x82 })
            {
                _areas[area] = new ushort[AreaWords];
            }
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        /// <summary>A word of the memory (area code 0x82 is DM).</summary>
        public ushort Read(byte area, int address)
        {
            lock (_memoryLock)
            {
                return _areas[area][address];
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte clientNode = 0;
                while (true)
                {
                    byte[] head = ReadExact(stream, 16);
                    if (head[0] != 'F' || head[1] != 'I' || head[2] != 'N' || head[3] != 'S') return;
                    int length = (head[4] << 24) | (head[5] << 16) | (head[6] << 8) | head[7];
                    int command = (head[8] << 24) | (head[9] << 16) | (head[10] << 8) | head[11];
                    byte[] body = ReadExact(stream, length - 8);
                    if (command == 0)
                    {
                        clientNode = body.Length >= 4 ? body[3] : (byte)0;
                        if (clientNode == 0) clientNode = (byte)Interlocked.Increment(ref _nextClientNode);
                        byte[] reply = Frame(1, new byte[] { 0, 0, 0, clientNode, 0, 0, 0, _node });
                        stream.Write(reply, 0, reply.Length);
                    }
                    else if (command == 2 && body.Length >= 12)
                    {
                        byte[] fins = Answer(body);
                        byte[] reply = Frame(2, fins);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>The FINS response to one FINS command frame.</summary>
        private byte[] Answer(byte[] request)
        {
            MemoryStream response = new MemoryStream();
            // Response header: ICF with the response bit, the destination and source swapped, the same SID.
            response.Write(new byte[] { 0xC0, 0x00, 0x02, request[6], request[7], request[8], request[3], request[4], request[5], request[9] }, 0, 10);
            response.WriteByte(request[10]);
            response.WriteByte(request[11]);
            if (request[10] != 0x01 || (request[11] != 0x01 && request[11] != 0x02) || request.Length < 18)
            {
                response.Write(new byte[] { 0x04, 0x01 }, 0, 2);
                return response.ToArray();
            }
            byte area = request[12];
            int address = (request[13] << 8) | request[14];
            int count = (request[16] << 8) | request[17];
            ushort[] words;
            if (!_areas.TryGetValue(area, out words))
            {
                response.Write(new byte[] { 0x11, 0x01 }, 0, 2);
                return response.ToArray();
            }
            if (address + count > words.Length || (request[11] == 0x02 && request.Length < 18 + count * 2))
            {
                response.Write(new byte[] { 0x11, 0x03 }, 0, 2);
                return response.ToArray();
            }
            response.Write(new byte[] { 0x00, 0x00 }, 0, 2);
            lock (_memoryLock)
            {
                for (int i = 0; i < count; i++)
                {
                    if (request[11] == 0x01)
                    {
                        response.WriteByte((byte)(words[address + i] >> 8));
                        response.WriteByte((byte)words[address + i]);
                    }
                    else
                    {
                        words[address + i] = (ushort)((request[18 + i * 2] << 8) | request[19 + i * 2]);
                    }
                }
            }
            return response.ToArray();
        }

        private static byte[] Frame(int command, byte[] data)
        {
            int length = 8 + data.Length;
            byte[] frame = new byte[16 + data.Length];
            frame[0] = (byte)'F';
            frame[1] = (byte)'I';
            frame[2] = (byte)'N';
            frame[3] = (byte)'S';
            frame[4] = (byte)(length >> 24);
            frame[5] = (byte)(length >> 16);
            frame[6] = (byte)(length >> 8);
            frame[7] = (byte)length;
            frame[11] = (byte)command;
            data.CopyTo(frame, 16);
            return frame;
        }

        private static byte[] ReadExact(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0) throw new IOException("closed");
                got += n;
            }
            return buffer;
        }
    }
}
