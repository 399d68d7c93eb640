using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One message (frame) of a DBC package with its signals and send settings.
    /// </summary>
    public partial class DBCMessage
    {
        public uint nMessage_Id { get; set; }
        public string Name { get; set; } = "";
        public string MsgComment { get; set; } = "";
        /// <summary>Frame type (standard/extended, or for RS485 whether a reply is expected).</summary>
        public byte nFrame { get; set; }
        public List<DBCSignal> vSignals = new List<DBCSignal>();
        /// <summary>Bytes of a binary frame.</summary>
        public List<byte> ListBinData { get; set; } = new List<byte>();
        public List<byte> ListResHead { get; set; } = new List<byte>();
        public List<byte> ListResTail { get; set; } = new List<byte>();
        /// <summary>Expected reply length (RS485); 0 when the frame gets no reply.</summary>
        public uint ResLen { get; set; }
        /// <summary>Interval between two frames.</summary>
        public uint Interval { get; set; }
        public uint SendNum { get; set; }
        public DBC.SendMode SendType { get; set; } = DBC.SendMode.order;
        public List<DataAdd> ListDataAdd { get; set; } = new List<DataAdd>();
        /// <summary>Data length (DLC) in bytes.</summary>
        public byte bSize { get; set; } = 8;
        /// <summary>The node that sends the message.</summary>
        public string Transmitter { get; set; } = DBC.DefVector;
        /// <summary>Which signals of the source message were chosen: bit i for signal i.</summary>
        public ulong DataSigIndex { get; set; }
        /// <summary>
        /// Bit 0 of nFrame: standard (0) or extended (1) frame.
        /// </summary>
        public string GetFrameTypeStr()
        {
            return (nFrame & 0x01) == 0 ? Resource.Resource.StandardFrame : Resource.Resource.ExtendFrame;
        }

        /// <summary>
        /// Bit 1 of nFrame: data (0) or remote (1) frame.
        /// </summary>
        public string GetFrameFormatStr()
        {
            return ((nFrame >> 1) & 0x01) == 0 ? Resource.Resource.DataFrame : Resource.Resource.RemoteFrame;
        }

        /// <summary>
        /// The index of the signal a grid row names in this message.
        /// </summary>
        public bool GetSignalIndex(DBCview.Info info, ref int nIndex)
        {
            int index = vSignals.FindIndex(p => p.Equals(info));
            if (index < 0)
            {
                return false;
            }
            nIndex = index;
            return true;
        }

        /// <summary>
        /// A grid row (DBCview.Info) names this message when it gives its name and ID; anything
        /// else compares as the same object.
        /// </summary>
        public override bool Equals(object obj)
        {
            DBCview.Info info = obj as DBCview.Info;
            if (null != info)
            {
                return Name == info.MessageList && nMessage_Id == info.MessageID;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Sets the frame type (bit 0) or format (bit 1) of nFrame from the text a grid shows.
        /// </summary>
        public void SetFrame(string strFrame)
        {
            if (strFrame == Resource.Resource.StandardFrame)
            {
                nFrame = (byte)(nFrame & ~0x01);
            }
            else if (strFrame == Resource.Resource.ExtendFrame)
            {
                nFrame = (byte)(nFrame | 0x01);
            }
            else if (strFrame == Resource.Resource.DataFrame)
            {
                nFrame = (byte)(nFrame & ~0x02);
            }
            else if (strFrame == Resource.Resource.RemoteFrame)
            {
                nFrame = (byte)(nFrame | 0x02);
            }
        }

        /// <summary>
        /// Hex text as the byte boxes show it: the hex digits in pairs, one space between pairs
        /// ("1A2b3" gives "1A 2B 3"); anything else is dropped.
        /// </summary>
        public static string GetHexEmptyHexStr(string strText)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int nDigits = 0;
            foreach (char c in (strText ?? string.Empty).ToUpper())
            {
                if (!Uri.IsHexDigit(c))
                {
                    continue;
                }
                if (nDigits > 0 && nDigits % 2 == 0)
                {
                    sb.Append(' ');
                }
                sb.Append(c);
                nDigits++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// The bytes of hex text (pairs of digits; anything else is dropped, and so is a last single
        /// digit).
        /// </summary>
        public static List<byte> GetListData(string strText)
        {
            return StrChg.Str16ToBuf(GetHexEmptyHexStr(strText));
        }
    }
}
