using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A row of the RS485 bin editor's frame list (a DBCMessage sent as raw bytes): its name,
    /// request bytes (hex text), how it is sent (0 a number of times, 1 over and over), the count
    /// and the interval, the reply's head and tail bytes and length, and its data-increment rows.
    /// </summary>
    public class Rs485BinMsgView
    {
        public bool Select { get; set; }
        public string Name { get; set; } = "";
        public string strReqData { get; set; } = "";
        public int SendType { get; set; }
        public string SendNum { get; set; } = "";
        public string Interval { get; set; } = "";
        public string strResHead { get; set; } = "";
        public string strResTail { get; set; } = "";
        public string strResLen { get; set; } = "";
        public List<DataAddView> ListDataAdd { get; set; } = new List<DataAddView>();

        /// <summary>
        /// bDefault: a new row as the editor adds it (sent once, 100 ms, no reply).
        /// </summary>
        public Rs485BinMsgView(bool bDefault)
        {
            if (bDefault)
            {
                SendNum = "1";
                Interval = "100";
                strResLen = "0";
            }
        }

        private static string ToHex(List<byte> list)
        {
            return StrChg.BufToStr16(list);
        }

        public Rs485BinMsgView(DBCMessage msg)
        {
            Name = msg.Name;
            strReqData = ToHex(msg.ListBinData);
            SendType = (int)msg.SendType;
            SendNum = msg.SendNum.ToString();
            Interval = msg.Interval.ToString();
            strResHead = ToHex(msg.ListResHead);
            strResTail = ToHex(msg.ListResTail);
            strResLen = msg.ResLen.ToString();
            ListDataAdd = msg.ListDataAdd.ConvertAll(p => new DataAddView(p));
        }

        /// <summary>
        /// The message the row stands for.
        /// </summary>
        public DBCMessage ToMessage()
        {
            DBCMessage msg = new DBCMessage();
            msg.Name = Name;
            msg.ListBinData = DBCMessage.GetListData(strReqData);
            msg.bSize = (byte)Math.Min(msg.ListBinData.Count, 255);
            msg.SendType = (DBC.SendMode)SendType;
            uint nValue;
            uint.TryParse(SendNum, out nValue);
            msg.SendNum = nValue;
            uint.TryParse(Interval, out nValue);
            msg.Interval = nValue;
            msg.ListResHead = DBCMessage.GetListData(strResHead);
            msg.ListResTail = DBCMessage.GetListData(strResTail);
            uint.TryParse(strResLen, out nValue);
            msg.ResLen = nValue;
            msg.ListDataAdd = ListDataAdd.ConvertAll(p => p.ToDataAdd());
            return msg;
        }

        /// <summary>
        /// Takes a cell of the frame grid (bytes as hex, the send kind by its text).
        /// </summary>
        public void SetValue(DbcView.ColType colType, object value)
        {
            string strValue = null == value ? string.Empty : value.ToString().Trim();
            switch (colType)
            {
                case DbcView.ColType.信息名称:
                    Name = strValue;
                    break;
                case DbcView.ColType.Data:
                    strReqData = DBCMessage.GetHexEmptyHexStr(strValue);
                    break;
                case DbcView.ColType.SendType:
                    SendType = strValue == Resource.Resource.CycleSend ? 1 : 0;
                    break;
                case DbcView.ColType.SendNum:
                    SendNum = strValue;
                    break;
                case DbcView.ColType.FrameInterval:
                    Interval = strValue;
                    break;
                case DbcView.ColType.ResHead:
                    strResHead = DBCMessage.GetHexEmptyHexStr(strValue);
                    break;
                case DbcView.ColType.ResTail:
                    strResTail = DBCMessage.GetHexEmptyHexStr(strValue);
                    break;
                case DbcView.ColType.ResLen:
                    strResLen = strValue;
                    break;
            }
        }

        /// <summary>
        /// A message is this row's when it has its name and request bytes; anything else compares
        /// as the same object.
        /// </summary>
        public override bool Equals(object obj)
        {
            DBCMessage msg = obj as DBCMessage;
            if (null != msg)
            {
                return msg.Name == Name && ToHex(msg.ListBinData) == strReqData;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public Rs485BinMsgView Clone()
        {
            Rs485BinMsgView copy = (Rs485BinMsgView)MemberwiseClone();
            copy.ListDataAdd = ListDataAdd.ConvertAll(p => p.Clone());
            return copy;
        }
    }
}
