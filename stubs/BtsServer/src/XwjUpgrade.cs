// Stands in for the BtsServer service's upgrade of lower machines (what CmdUpdateXwjPlus sends a Plus device):
// the program image comes in TPacketPutFile blocks of file type 2 (TProtoXwjUpgradeInfo: a piece of the image,
// the lower machines named, the whole image's size and CRC32). When the last block is in, the image is checked
// against its size and CRC32 and given to each lower machine named, which then report their progress
// (TPlusCmdUpdateXwjProgress: how many, the one in work, its percent).
using System.Collections.Generic;
using BTSPLUS;

namespace BtsServer
{
    public class XwjUpgrade
    {
        /// <summary>The file type of a lower machines' program image.</summary>
        public const uint FileTypeXwj = 2;

        private readonly List<byte> _image = new List<byte>();
        private uint _nextBlock = 1;

        /// <summary>
        /// The lower machines the finished image went to, in order (empty until then).
        /// </summary>
        public List<uint> Upgraded { get; private set; } = new List<uint>();

        /// <summary>
        /// The image the lower machines were given last (null: none yet).
        /// </summary>
        public byte[] Image { get; private set; }

        /// <summary>
        /// Takes a block; false when it is out of order or the finished image fails its size or CRC
        /// check (the upgrade starts over).
        /// </summary>
        public bool PutBlock(TPacketPutFile put)
        {
            if (put.BlockIndex == 1)
            {
                _image.Clear();
                _nextBlock = 1;
            }
            if (put.BlockIndex != _nextBlock)
            {
                _nextBlock = 1;
                _image.Clear();
                return false;
            }
            TProtoXwjUpgradeInfo info = put.XwjUpgrade;
            _image.AddRange(info.Buf.ToByteArray());
            _nextBlock++;
            if (put.BlockIndex < put.BlockCount)
            {
                return true;
            }
            byte[] image = _image.ToArray();
            _image.Clear();
            _nextBlock = 1;
            Common.Crc32 crc = new Common.Crc32();
            crc.CalcCrc32(image, 0);
            if (image.Length != info.TotalSize || crc.Get() != info.Crc32)
            {
                return false;
            }
            Image = image;
            Upgraded = new List<uint>(info.XwjIDList);
            return true;
        }

        /// <summary>
        /// The progress reports of the lower machines given the image: each at half, then done.
        /// </summary>
        public List<TPacketXwjUpdateState> Progress()
        {
            List<TPacketXwjUpdateState> states = new List<TPacketXwjUpdateState>();
            for (int i = 0; i < Upgraded.Count; i++)
            {
                foreach (uint percent in new uint[] { 50, 100 })
                {
                    states.Add(TPacketXwjUpdateState.CreateBuilder().SetXwjCount((uint)Upgraded.Count)
                        .SetCurrXwjIndex((uint)i).SetProcessPercent(percent).Build());
                }
            }
            return states;
        }
    }
}
