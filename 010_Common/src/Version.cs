using System;

namespace Common
{
    /// <summary>
    /// Version numbers of the BTS server (its database's db_ver holds them as hexadecimal text,
    /// 0x150 for 1.50 ...), of the clients and of the middle-controller upgrade.
    /// </summary>
    public class Version
    {
        /// <summary>
        /// A server version: the number the server sends at login (PacketGetSvrVer) or its database
        /// holds as hexadecimal text in db_ver. The number is its version's digits read as hexadecimal
        /// (0x800 = 2048 for 8.0.0, 0x760 = 1888 for 7.6.0), so newer versions are greater. The code
        /// compares it with named versions and with plain numbers (SvrVersion &lt; 2048), so it
        /// converts to int.
        /// </summary>
        public struct ServerVersion : IComparable<ServerVersion>, IEquatable<ServerVersion>
        {
            public static readonly ServerVersion Undefine = new ServerVersion(0);
            public static readonly ServerVersion XNDSFQ_130 = new ServerVersion(0x130);
            public static readonly ServerVersion XNDSFQ_150 = new ServerVersion(0x150);
            public static readonly ServerVersion SupportUTF8 = new ServerVersion(0x150);
            public static readonly ServerVersion Version200 = new ServerVersion(0x200);
            public static readonly ServerVersion ServerVersion_300 = new ServerVersion(0x300);
            public static readonly ServerVersion Version3_0_0_0 = new ServerVersion(0x300);
            public static readonly ServerVersion V651 = new ServerVersion(0x651);
            public static readonly ServerVersion Ver_1_888 = new ServerVersion(1888);
            public static readonly ServerVersion Version_800_beta_2_20190910 = new ServerVersion(0x7FF);
            public static readonly ServerVersion Ver8_0_0 = new ServerVersion(0x800);
            public static readonly ServerVersion SVR_VERSION_LIGHT_HALF = new ServerVersion(0x800);
            public static readonly ServerVersion SN = new ServerVersion(0x800);
            public static readonly ServerVersion SN在位 = new ServerVersion(0x800);
            public static readonly ServerVersion V2048 = new ServerVersion(2048);
            public static readonly ServerVersion 版本2048 = new ServerVersion(2048);
            public static readonly ServerVersion v1_2_0_0 = new ServerVersion(0x1200);
            public static readonly ServerVersion sv2013 = new ServerVersion(0x2013);
            public static readonly ServerVersion ServerVersion_MC3476_NEW = new ServerVersion(0x3476);
            public static readonly ServerVersion V5_1_0_1888_Yang_JALRITRA = new ServerVersion(0x5101888);

            private readonly int _value;

            public ServerVersion(int value)
            {
                _value = value;
            }

            public static implicit operator int(ServerVersion ver)
            {
                return ver._value;
            }

            public static explicit operator ServerVersion(int value)
            {
                return new ServerVersion(value);
            }

            public int CompareTo(ServerVersion other)
            {
                return _value.CompareTo(other._value);
            }

            public bool Equals(ServerVersion other)
            {
                return _value == other._value;
            }

            public override bool Equals(object obj)
            {
                return obj is ServerVersion && Equals((ServerVersion)obj);
            }

            public override int GetHashCode()
            {
                return _value;
            }

            public override string ToString()
            {
                return _value.ToString();
            }
        }

        /// <summary>
        /// The kinds of client a server connection is opened for.
        /// </summary>
        public enum ClientVersion
        {
            ClientV1 = 1,
            ClientV2 = 2,
            ClientV3 = 3,
            BTSPLUS = 4,
            Telnet = 5,
            CLIENT_VERSION_SONAR = 6,
            VersionYS = 7,
            VerGuaDanFlgNormal = 8,
            eSourceVersion = 9,
            版本除JL除Ctrl六通道除夹具夹爪和多合一 = 10,
            VERSION_513 = 0x513,
        }

        /// <summary>
        /// Server system generations, as the server versions they begin with: the main frame
        /// compares a server node's version (a ServerVersion) with them.
        /// </summary>
        public static class SvrVersion
        {
            public static readonly ServerVersion 三代SVR系统_主系统 = ServerVersion.ServerVersion_300;
            public static readonly ServerVersion SV_VERSION_BTS_8_0_0 = ServerVersion.Ver8_0_0;
        }

        /// <summary>
        /// How a middle controller is upgraded.
        /// </summary>
        public enum UpdateZwjVersion
        {
            SmoothUpgrade = 0,
            Recovery = 1,
            Upgrade_ZWJ_4S_2X = 2,
        }

        /// <summary>
        /// Client versions that behave apart. A connection opened as NoworkVer (a plain Telnet
        /// session) runs no tests, so its device status changes are not logged.
        /// </summary>
        public static class SpecVer
        {
            public const ClientVersion NoworkVer = ClientVersion.Telnet;
        }
    }
}
