// Stands in for the BtsServer service: its settings (BtsServer.ini TCPPORT=8001 and the one
// device it serves, the folder of its data files), taken from the command line.
using System;
using System.Globalization;
using System.Net;

namespace BtsServer
{
    public partial class ServerOptions
    {
        public string IP = "127.0.0.1";
        /// <summary>
        /// The device's own address, as the device list gives it (null: the server's address).
        /// </summary>
        public string DevIP;
        public int Port = 8001;
        public ushort DevID = 1;
        /// <summary>
        /// The device's type, by name or number: BTSEIS8, the cabinet the client starts with
        /// CmdStart85 (the Plus start in stages), unless given.
        /// </summary>
        public byte DevType = (byte)Common.DevType.type.BTSEIS8;
        /// <summary>
        /// Lower machines (units) of 8 channels each.
        /// </summary>
        public int Units = 2;
        /// <summary>
        /// Simulated seconds per real second.
        /// </summary>
        public double Speed = 1;
        /// <summary>
        /// Period of the real-time data push.
        /// </summary>
        public int RtPeriodMs = 1000;
        /// <summary>
        /// Folder of the tests' data files (.ndc), one a channel's test.
        /// </summary>
        public string DataDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BtsServer");

        /// <summary>
        /// The administrator the server starts with (its group has the same name).
        /// </summary>
        public string AdminUser = "admin";
        public string AdminPwd = "admin";

        /// <summary>
        /// The layers (from 1) of the line PLC holding a tray when the server starts.
        /// </summary>
        public System.Collections.Generic.List<int> PlcTrays = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Temperature points of the device's aux lower machine (0: none).
        /// </summary>
        public int AuxTemps;

        /// <summary>
        /// Whether the device's lower machines speak English (else Chinese).
        /// </summary>
        public bool EnglishXwj;

        public static ServerOptions Parse(string[] args)
        {
            ServerOptions o = new ServerOptions();
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                if (i + 1 >= args.Length)
                {
                    throw new ArgumentException("missing value for " + name);
                }
                string value = args[++i];
                switch (name)
                {
                    case "--ip":
                        IPAddress.Parse(value);
                        o.IP = value;
                        break;
                    case "--port": o.Port = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--devid": o.DevID = ushort.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--devtype": o.DevType = ParseDevType(value); break;
                    case "--units": o.Units = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--speed": o.Speed = double.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--rt": o.RtPeriodMs = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--data": o.DataDir = value; break;
                    case "--admin": o.AdminUser = value; break;
                    case "--admin-pwd": o.AdminPwd = value; break;
                    case "--mysql": o.MySqlConnection = value; break;
                    case "--upgraded-devtype": o.UpgradedDevType = ParseDevType(value); break;
                    case "--plc-type": o.PlcType = ParsePlcType(value); break;
                    case "--aux-temps": o.AuxTemps = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--english-xwj": o.EnglishXwj = bool.Parse(value); break;
                    case "--plc-trays":
                        foreach (string layer in value.Split(','))
                        {
                            o.PlcTrays.Add(int.Parse(layer, CultureInfo.InvariantCulture));
                        }
                        break;
                    default: throw new ArgumentException("unknown option " + name);
                }
            }
            if (o.Units < 1 || o.Units > 32)
            {
                throw new ArgumentException("--units must be 1..32");
            }
            return o;
        }

        private static byte ParseDevType(string value)
        {
            byte number;
            if (byte.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            Common.DevType.type named;
            if (Enum.TryParse(value, false, out named) && (int)named >= 0 && (int)named <= byte.MaxValue)
            {
                return (byte)named;
            }
            throw new ArgumentException("unknown device type " + value);
        }
    }
}
