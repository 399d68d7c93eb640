// Stands in for the Mitsubishi PLC (MC protocol, 3E frame, binary code) that the Plus auto line
// reaches over TCP. It keeps the device memory the line reads and writes and answers batch read
// (0x0401) and batch write (0x1401) in word and bit units.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PlcServer
{
    public class McServer
    {
        /// <summary>End code of a command the stand-in does not know.</summary>
        public const int EndCodeCommandError = 0xC059;

        /// <summary>End code of a device code the stand-in does not keep.</summary>
        public const int EndCodeDeviceError = 0xC056;

        // Device codes of the bit devices (the others are word devices).
        private static readonly HashSet<int> BitDevices = new HashSet<int>
        {
            0x90, 0x91, 0x92, 0x93, 0x94, 0x98, 0x9C, 0x9D, 0xA0, 0xA1, 0xA2, 0xA3,
            0xC0, 0xC1, 0xC3, 0xC4, 0xC6, 0xC7
        };

        // Device codes of the word devices.
        private static readonly HashSet<int> WordDevices = new HashSet<int>
        {
            0xA8, 0xA9, 0xAF, 0xB0, 0xB4, 0xB5, 0xC2, 0xC5, 0xC8, 0xCC
        };

        private const int AreaSize = 0x10000;

        private readonly object _lock = new object();
        private readonly Dictionary<int, ushort[]> _words = new Dictionary<int, ushort[]>();
        private readonly Dictionary<int, bool[]> _bits = new Dictionary<int, bool[]>();
        private TcpListener _listener;
        private Thread _acceptThread;
        private volatile bool _run;

        public int Port { get; private set; }

        /// <summary>The address it listens on (127.0.0.1 unless set before Start).</summary>
        public IPAddress Address { get; set; } = IPAddress.Loopback;

        public McServer(int port)
        {
            Port = port;
        }

        public void Start()
        {
            _listener = new TcpListener(Address, Port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _run = true;
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true };
            _acceptThread.Start();
        }

        public void Stop()
        {
            _run = false;
            if (_listener != null)
            {
                _listener.Stop();
            }
        }

        /// <summary>Reads a word of a word device (D = 0xA8 ...).</summary>
        public ushort GetWord(int deviceCode, int address)
        {
            lock (_lock)
            {
                return WordArea(deviceCode)[address];
            }
        }

        public void SetWord(int deviceCode, int address, ushort value)
        {
            lock (_lock)
            {
                WordArea(deviceCode)[address] = value;
            }
        }

        /// <summary>Reads a bit of a bit device (M = 0x90 ...).</summary>
        public bool GetBit(int deviceCode, int address)
        {
            lock (_lock)
            {
                return BitArea(deviceCode)[address];
            }
        }

        public void SetBit(int deviceCode, int address, bool value)
        {
            lock (_lock)
            {
                BitArea(deviceCode)[address] = value;
            }
        }

        private ushort[] WordArea(int code)
        {
            ushort[] area;
            if (!_words.TryGetValue(code, out area))
            {
                area = new ushort[AreaSize];
                _words[code] = area;
            }
            return area;
        }

        private bool[] BitArea(int code)
        {
            bool[] area;
            if (!_bits.TryGetValue(code, out area))
            {
                area = new bool[AreaSize];
                _bits[code] = area;
            }
            return area;
        }

        private void AcceptLoop()
        {
            while (_run)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    break;
                }
                Thread t = new Thread(() => Serve(client)) { IsBackground = true };
                t.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                List<byte> pending = new List<byte>();
                byte[] buffer = new byte[4096];
                try
                {
                    while (_run)
                    {
                        int n = stream.Read(buffer, 0, buffer.Length);
                        if (n <= 0)
                        {
                            break;
                        }
                        for (int i = 0; i < n; i++)
                        {
                            pending.Add(buffer[i]);
                        }
                        byte[] request;
                        while ((request = TakeFrame(pending)) != null)
                        {
                            byte[] reply = Handle(request);
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception e)
                {
                    if (_run)
                    {
                        Console.WriteLine("PLC connection closed: " + e.Message);
                    }
                }
            }
        }

        /// <summary>Takes one whole 3E request frame off the front of the buffer.</summary>
        private static byte[] TakeFrame(List<byte> pending)
        {
            while (pending.Count >= 2 && !(pending[0] == 0x50 && pending[1] == 0x00))
            {
                pending.RemoveAt(0);
            }
            if (pending.Count < 9)
            {
                return null;
            }
            int length = pending[7] | (pending[8] << 8);
            if (pending.Count < 9 + length)
            {
                return null;
            }
            byte[] frame = pending.GetRange(0, 9 + length).ToArray();
            pending.RemoveRange(0, 9 + length);
            return frame;
        }

        /// <summary>Answers one 3E request frame with a 3E reply frame.</summary>
        public byte[] Handle(byte[] request)
        {
            int endCode = 0;
            byte[] data = new byte[0];
            if (request.Length < 15)
            {
                endCode = EndCodeCommandError;
            }
            else
            {
                int command = request[11] | (request[12] << 8);
                int subCommand = request[13] | (request[14] << 8);
                byte[] body = new byte[request.Length - 15];
                Array.Copy(request, 15, body, 0, body.Length);
                lock (_lock)
                {
                    endCode = Execute(command, subCommand, body, out data);
                }
            }
            // On an error this reply carries only the end code after the length. A real 3E error
            // reply also carries error information after the end code: the access route and the
            // failing command and subcommand.
            List<byte> reply = new List<byte>();
            reply.Add(0xD0);
            reply.Add(0x00);
            // Access route as asked: network, PC, module I/O, station.
            for (int i = 2; i < 7; i++)
            {
                reply.Add(request.Length > i ? request[i] : (byte)0);
            }
            int length = 2 + data.Length;
            reply.Add((byte)length);
            reply.Add((byte)(length >> 8));
            reply.Add((byte)endCode);
            reply.Add((byte)(endCode >> 8));
            reply.AddRange(data);
            return reply.ToArray();
        }

        private int Execute(int command, int subCommand, byte[] body, out byte[] data)
        {
            data = new byte[0];
            // Only batch read and batch write are served. Any other command, such as random read
            // (0x0403), gets 0xC059 here, while a real PLC carries it out.
            if ((command != 0x0401 && command != 0x1401) || (subCommand != 0 && subCommand != 1) || body.Length < 6)
            {
                return EndCodeCommandError;
            }
            int address = body[0] | (body[1] << 8) | (body[2] << 16);
            int code = body[3];
            int points = body[4] | (body[5] << 8);
            bool isBitDevice = BitDevices.Contains(code);
            if (!isBitDevice && !WordDevices.Contains(code))
            {
                return EndCodeDeviceError;
            }
            if (address + points > AreaSize)
            {
                return EndCodeDeviceError;
            }
            bool read = command == 0x0401;
            if (subCommand == 1)
            {
                // Bit units: one device a nibble, two a byte, the first in the high nibble.
                if (!isBitDevice)
                {
                    return EndCodeDeviceError;
                }
                bool[] bits = BitArea(code);
                if (read)
                {
                    data = new byte[(points + 1) / 2];
                    for (int i = 0; i < points; i++)
                    {
                        if (bits[address + i])
                        {
                            data[i / 2] |= (byte)((i % 2 == 0) ? 0x10 : 0x01);
                        }
                    }
                }
                else
                {
                    if (body.Length < 6 + (points + 1) / 2)
                    {
                        return EndCodeCommandError;
                    }
                    for (int i = 0; i < points; i++)
                    {
                        byte b = body[6 + i / 2];
                        bits[address + i] = ((i % 2 == 0) ? (b >> 4) : b & 0x0F) != 0;
                    }
                }
                return 0;
            }
            // Word units: a word device gives one word a point, a bit device sixteen bits a
            // point, the lowest device in the lowest bit.
            if (read)
            {
                data = new byte[points * 2];
                for (int i = 0; i < points; i++)
                {
                    ushort w = isBitDevice ? BitsToWord(BitArea(code), address + i * 16) : WordArea(code)[address + i];
                    data[i * 2] = (byte)w;
                    data[i * 2 + 1] = (byte)(w >> 8);
                }
            }
            else
            {
                if (body.Length < 6 + points * 2)
                {
                    return EndCodeCommandError;
                }
                for (int i = 0; i < points; i++)
                {
                    ushort w = (ushort)(body[6 + i * 2] | (body[7 + i * 2] << 8));
                    if (isBitDevice)
                    {
                        WordToBits(BitArea(code), address + i * 16, w);
                    }
                    else
                    {
                        WordArea(code)[address + i] = w;
                    }
                }
            }
            return 0;
        }

        private static ushort BitsToWord(bool[] bits, int start)
        {
            int w = 0;
            for (int b = 0; b < 16 && start + b < bits.Length; b++)
            {
                if (bits[start + b])
                {
                    w |= 1 << b;
                }
            }
            return (ushort)w;
        }

        private static void WordToBits(bool[] bits, int start, ushort w)
        {
            for (int b = 0; b < 16 && start + b < bits.Length; b++)
            {
                bits[start + b] = (w & (1 << b)) != 0;
            }
        }
    }
}
