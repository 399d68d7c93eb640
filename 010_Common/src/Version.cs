namespace Common
{
    /// <summary>
    /// Version numbers of the BTS server (its database's db_ver holds them as hexadecimal text,
    /// 0x150 for 1.50 ...), of the clients and of the middle-controller upgrade.
    /// </summary>
    public class Version
    {
        /// <summary>
        /// Server versions, in order; a name carries its number in hexadecimal digits.
        /// </summary>
        public enum ServerVersion
        {
            Undefine = 0,
            XNDSFQ_130 = 0x130,
            XNDSFQ_150 = 0x150,
            SupportUTF8 = 0x150,
            Version200 = 0x200,
            ServerVersion_300 = 0x300,
            Version3_0_0_0 = 0x300,
            V651 = 0x651,
            Version_800_beta_2_20190910 = 0x7FF,
            Ver8_0_0 = 0x800,
            SVR_VERSION_LIGHT_HALF = 0x800,
            SN = 0x800,
            SN在位 = 0x800,
            v1_2_0_0 = 0x1200,
            Ver_1_888 = 0x1888,
            sv2013 = 0x2013,
            V2048 = 0x2048,
            版本2048 = 0x2048,
            ServerVersion_MC3476_NEW = 0x3476,
            V5_1_0_1888_Yang_JALRITRA = 0x5101888,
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
        /// Server system generations.
        /// </summary>
        public enum SvrVersion
        {
            三代SVR系统_主系统 = 3,
            SV_VERSION_BTS_8_0_0 = 8,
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
    }
}
