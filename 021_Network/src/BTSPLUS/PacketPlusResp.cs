using System.Collections.Generic;
using Network;

namespace BTSPLUS
{
    /// <summary>
    /// Reply to a Plus packet: command 0x8000 | the request's, and the result code (0 is success)
    /// after the sub-packet flag.
    /// </summary>
    public class PacketPlusResp : PacketPlus
    {
        private uint _resultEx;
        public uint ResultEx
        {
            get { return _resultEx; }
            set { _resultEx = value; }
        }

        public int Result
        {
            get { return (int)_resultEx; }
        }

        /// <summary>
        /// The result as it is logged: its code and, for the known codes, its name.
        /// </summary>
        public string ResultStr
        {
            get
            {
                if (System.Enum.IsDefined(typeof(TError), (int)_resultEx))
                {
                    return string.Format("{0}({1})", _resultEx, (TError)_resultEx);
                }
                return _resultEx.ToString();
            }
        }

        public PacketPlusResp()
            : this(0, null)
        {
        }

        public PacketPlusResp(ushort sCmdEx)
            : this(sCmdEx, null)
        {
        }

        public PacketPlusResp(ushort sCmdEx, ProtoInterface proto)
            : base(sCmdEx, proto)
        {
        }

        protected override void EncodeHead(List<byte> data)
        {
            base.EncodeHead(data);
            EncodeValue(data, _resultEx, false);
        }

        protected override int DecodeHead(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _resultEx, false);
            return iPos;
        }
    }
}
