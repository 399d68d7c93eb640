using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// Asks for users and groups for the window that asked (ParentWnd); the reply comes in parts,
    /// gathered in ListRespBuf until the part flagged totallyEnd.
    /// </summary>
    public class CmdGetPopedom : CmdSingle
    {
        private PacketGetPopedom _cmd = new PacketGetPopedom();
        public PacketGetPopedom Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        private object _parentWnd;
        public object ParentWnd
        {
            get { return _parentWnd; }
            set { _parentWnd = value; }
        }

        private PacketGetPopedomResp.endFlag _respEndFlag = PacketGetPopedomResp.endFlag.partEnd;
        /// <summary>
        /// The flag of the last part received.
        /// </summary>
        public PacketGetPopedomResp.endFlag RespEndFlag
        {
            get { return _respEndFlag; }
            set { _respEndFlag = value; }
        }

        private List<byte> _listRespBuf = new List<byte>();
        /// <summary>
        /// The parts received so far, joined.
        /// </summary>
        public List<byte> ListRespBuf
        {
            get { return _listRespBuf; }
        }

        public CmdGetPopedom(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetPopedom;
        }

        /// <summary>
        /// A resend asks again from the start, so the parts gathered are dropped.
        /// </summary>
        protected override void SendCurrCmd()
        {
            _listRespBuf.Clear();
            _respEndFlag = PacketGetPopedomResp.endFlag.partEnd;
            SendNetWork.SendCmd(_cmd);
        }
    }
}
