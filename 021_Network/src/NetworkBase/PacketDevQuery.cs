/*
 * Serves both the device query and its reply. A request is the command alone. A reply adds Code,
 * SwjVer, ZwjNums and a UInt16 count of boards, each with its type, address, protocol, main
 * channel, four-byte version and the lower-machine versions listed under it in XwjVerAll.
 * DecodeBody stops after the command when no Code follows, leaving the fields at their defaults.
 */
using System.Collections.Generic;
using System.Text;
using Network;

namespace NetworkBase
{
    /// <summary>
    /// Asks for the devices (command 0x0801); the reply carries the client's version, the transfer
    /// boards online and, per board, the versions of its lower machines (32 characters a channel).
    /// Code is 0 when at least one board is listed.
    /// </summary>
    public class PacketDevQuery : PacketFC
    {
        public const ushort CMD = 0x0801;

        /// <summary>
        /// Starts at -1, so a packet decoded from a bare request keeps -1.
        /// </summary>
        public int Code { get; set; } = -1;
        public int ZwjNums { get; set; }
        public byte[] SwjVer { get; set; } = new byte[4];
        public List<ZWJinfoStruct> ListzwjInfo { get; set; } = new List<ZWJinfoStruct>();
        public Dictionary<ZWJinfoStruct, List<char[]>> XwjVerAll { get; set; } = new Dictionary<ZWJinfoStruct, List<char[]>>();

        public PacketDevQuery()
        {
            Cmd = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeCmd(data);
            Packet.EncodeValue(data, Code, false);
            Packet.EncodeValue(data, Packet.Fixed(SwjVer, 4), false);
            // ZwjNums is written as its own field, apart from the list count that follows. The two
            // are not tied together here.
            Packet.EncodeValue(data, ZwjNums, false);
            Packet.EncodeValue(data, (ushort)ListzwjInfo.Count, false);
            foreach (ZWJinfoStruct zwj in ListzwjInfo)
            {
                Packet.EncodeValue(data, zwj.DevType, false);
                Packet.EncodeValue(data, zwj.IpAddr, false);
                Packet.EncodeValue(data, zwj.Protocol, false);
                Packet.EncodeValue(data, zwj.MainChnl, false);
                Packet.EncodeValue(data, Packet.Fixed(zwj.ZwjVer, 4), false);
                List<char[]> vers;
                // A board with no entry in XwjVerAll goes out with a version count of 0.
                if (!XwjVerAll.TryGetValue(zwj, out vers))
                {
                    vers = new List<char[]>();
                }
                Packet.EncodeValue(data, (ushort)vers.Count, false);
                foreach (char[] ver in vers)
                {
                    // Each version is sent as ASCII bytes with the true flag, which DecodeBody
                    // also uses when reading it back.
                    Packet.EncodeValue(data, Encoding.ASCII.GetBytes(ver), true);
                }
            }
        }

        protected override int DecodeBody(byte[] data, int iPos)
        {
            int code = 0, nums = 0;
            int iRead = Packet.DecodeValue(data, iPos, ref code, false);
            if (iRead == 0)
            {
                // A request is the command alone.
                return iPos;
            }
            iPos += iRead;
            Code = code;
            byte[] swj = new byte[4];
            iPos += Packet.DecodeValue(data, iPos, ref swj, false);
            SwjVer = swj;
            iPos += Packet.DecodeValue(data, iPos, ref nums, false);
            ZwjNums = nums;
            ushort count = 0;
            iPos += Packet.DecodeValue(data, iPos, ref count, false);
            ListzwjInfo.Clear();
            // Both collections are cleared, so a reused packet holds only the boards just read.
            XwjVerAll.Clear();
            for (int i = 0; i < count; i++)
            {
                ZWJinfoStruct zwj = new ZWJinfoStruct();
                iPos += Packet.DecodeValue(data, iPos, ref zwj.DevType, false);
                iPos += Packet.DecodeValue(data, iPos, ref zwj.IpAddr, false);
                iPos += Packet.DecodeValue(data, iPos, ref zwj.Protocol, false);
                iPos += Packet.DecodeValue(data, iPos, ref zwj.MainChnl, false);
                zwj.ZwjVer = new byte[4];
                iPos += Packet.DecodeValue(data, iPos, ref zwj.ZwjVer, false);
                ushort nVers = 0;
                iPos += Packet.DecodeValue(data, iPos, ref nVers, false);
                List<char[]> vers = new List<char[]>();
                for (int j = 0; j < nVers; j++)
                {
                    byte[] ver = null;
                    iPos += Packet.DecodeValue(data, iPos, ref ver, true);
                    // A null version read back becomes an empty char array.
                    vers.Add(Encoding.ASCII.GetChars(ver ?? new byte[0]));
                }
                ListzwjInfo.Add(zwj);
                // The indexer overwrites instead of throwing. If two boards compare equal as keys,
                // the later one's versions replace the earlier's, while both stay in ListzwjInfo.
                XwjVerAll[zwj] = vers;
            }
            return iPos;
        }
    }
}
