/*
 * With SvrPort set to 8100, this client turns each received text into state that callers poll.
 * OnReceive drops texts containing TestConnect, stores every other text and raises a fresh-data
 * flag, then tests keywords in a fixed order. The first keyword that matches sets startsign and
 * returns; an Inf: text also fills the serial, channel count, mode and per-channel start array.
 * Only the setters of Startsignset, BTcpinfo and ClError clear them again. SendCmdkb writes raw
 * strings, and a disconnect is reported to the parent as svrOffline.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    public class KbClient : OnLine
    {
        private int InfCount;
        private int TestCount;
        private string SNcl;
        private int countcl;
        private string Modecl;
        /// <summary>
        /// Only the latest command is kept; each recognised text overwrites it.
        /// </summary>
        private Scommand startsign;
        public enum Scommand
        {
            nostatus,
            connect,
            start,//表示清除上次下发信息，开始进行当前通道号已存在数据，重新下发至PLC
            TestOver,
            Request,
            Reset,
            stop
        }
        public enum Scommanderror
        {
            nostatus,
            Inferror,
            TestStarterror
        }
        public KbClient(string strIP, Common.DevType.type clientType, object parent, ushort version = 0)
            : base(strIP, clientType, parent, version, true)
        {
            SvrPort = "8100";
            startsign = Scommand.nostatus;
            InfCount = 0;
            TestCount = 0;
        }
        protected override void ResendCmd()
        {

        }
        protected override void SendCmdHeartBeat()
        {

        }
        public void SendCmdkb(string StrsendDa)
        {
            SendData(Encoding.Default.GetBytes(StrsendDa));
        }
        protected override void OnReceive(byte[] data, int nLen)
        {
            string e = string.Empty;
            e = Encoding.UTF8.GetString(data, 0, nLen);
            // TestConnect texts return before the stored text or BTcpinfo change.
            if (e.IndexOf("TestConnect") != -1)
            {
                return;
            }
            // Every other text, even one that matches none of the keywords below, replaces the
            // stored text and raises BTcpinfo.
            _gettcpinfo = e;
            _bTcpinfo = true;
            // A text that holds both Inf: and TestStart is handled only as Inf:, because the first
            // match returns.
            if (_gettcpinfo.IndexOf("Inf:") != -1)
            {
                // The check runs before the increment. After three Inf: texts InfCount is 3, so
                // the fourth zeroes it, sets Inferror and leaves it at 1. Apart from this, only
                // TestStart zeroes it.
                if (InfCount == 3)
                {
                    InfCount = 0;
                    _clerror = Scommanderror.Inferror;
                }
                InfCount++;
                int m = 0, n = 0;
                // SN
                m = (_gettcpinfo.IndexOf("=")) + 1;
                n = _gettcpinfo.IndexOf(",");
                SNcl = _gettcpinfo.Substring(m, n - m);
                // 通道数
                m = (_gettcpinfo.IndexOf("=", m)) + 1;
                n = _gettcpinfo.IndexOf(",", n + 1);
                string Chlcounttemp = _gettcpinfo.Substring(m, n - m);
                // A blank count keeps the previous countcl; text that is not an integer makes
                // int.Parse throw.
                if (!string.IsNullOrWhiteSpace(Chlcounttemp)) { countcl = int.Parse(Chlcounttemp); }
                // 模式
                m = (_gettcpinfo.IndexOf("=", m)) + 1;
                n = _gettcpinfo.IndexOf(",", n + 1);
                Modecl = _gettcpinfo.Substring(m, n - m);
                // 通道信息
                m = (_gettcpinfo.LastIndexOf("(")) + 1;
                n = _gettcpinfo.LastIndexOf(")");
                string chlStates = _gettcpinfo.Substring(m, n - m);
                // Copies no more states than countcl, the state text or the 240-entry array allow.
                // With countcl 2 and "123", only slots 0 and 1 change, and later slots keep their
                // older values.
                int chlNum = Math.Max(0, Math.Min(countcl, Math.Min(chlStates.Length, _istartchl.Length)));
                char[] ss = chlStates.ToCharArray(0, chlNum);
                for (int i = 0; i < chlNum; i++)
                {
                    // 48 is the character code of '0', so '1' becomes 1.
                    _istartchl[i] = Convert.ToInt32(ss[i]) - 48;
                }
                startsign = Scommand.connect;
                return;
            }
            if (_gettcpinfo.IndexOf("TestStart") != -1)
            {
                // Uses the same count-then-error scheme with TestCount and TestStarterror;
                // TestOver:IsOver is what zeroes TestCount.
                InfCount = 0;
                if (TestCount == 3)
                {
                    TestCount = 0;
                    _clerror = Scommanderror.TestStarterror;
                }
                TestCount++;
                startsign = Scommand.start;
                return;
            }
            if (_gettcpinfo.IndexOf("Fixture:Reset") != -1)
            {
                startsign = Scommand.Reset;
                return;
            }
            if (_gettcpinfo.IndexOf("Fixture:EMG") != -1)
            {
                startsign = Scommand.stop;
                return;
            }
            if (_gettcpinfo.IndexOf("TestOver:IsOver") != -1)
            {
                TestCount = 0;
                startsign = Scommand.TestOver;
                return;
            }
            if (_gettcpinfo.IndexOf("TestData:Require") != -1)
            {
                startsign = Scommand.Request;
                return;
            }
        }
        protected override void OnConnectSuccess()
        {

        }
        protected override void OnDisconnet()
        {
            SendMsgToParent(this, NetEvent.type.svrOffline, 0, 0, 0, this, null, null);
        }
        /// <summary>
        /// IStartChl returns this same array, not a copy, so callers see and can change the live
        /// channel states.
        /// </summary>
        int[] _istartchl = new int[240];
        public string GetSNcl
        {
            get { return SNcl; }
        }
        public int Getcountcl
        {
            get { return countcl; }
        }
        public string GetModecl
        {
            get { return Modecl; }
        }
        public int[] IStartChl
        {
            get { return _istartchl; }
        }
        string _gettcpinfo = string.Empty;
        public string GetTcpinfo
        {
            get { return _gettcpinfo; }
        }
        private bool _bTcpinfo
            = false;
        public bool BTcpinfo
        {
            get { return _bTcpinfo; }
            set { _bTcpinfo = value; }
        }
        private Scommanderror _clerror
            = Scommanderror.nostatus;
        public Scommanderror ClError
        {
            get { return _clerror; }
            set { _clerror = value; }
        }
        public Scommand Startsignset
        {
            get { return startsign; }
            set { startsign = value; }
        }
    }
}
