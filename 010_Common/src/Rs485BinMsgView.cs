using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A row of the RS485 bin editor's frame list (a GARRAVEXMessage sent as raw bytes): its name,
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

        public Rs485BinMsgView(GARRAVEXMessage msg)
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
        public GARRAVEXMessage ToMessage()
        {
            GARRAVEXMessage msg = new GARRAVEXMessage();
            msg.Name = Name;
            msg.ListBinData = GARRAVEXMessage.GetListData(strReqData);
            msg.bSize = (byte)Math.Min(msg.ListBinData.Count, 255);
            msg.SendType = (GARRAVEX.SendMode)SendType;
            uint nValue;
            uint.TryParse(SendNum, out nValue);
            msg.SendNum = nValue;
            uint.TryParse(Interval, out nValue);
            msg.Interval = nValue;
            msg.ListResHead = GARRAVEXMessage.GetListData(strResHead);
            msg.ListResTail = GARRAVEXMessage.GetListData(strResTail);
            uint.TryParse(strResLen, out nValue);
            msg.ResLen = nValue;
            msg.ListDataAdd = ListDataAdd.ConvertAll(p => p.ToDataAdd());
            return msg;
        }

        /// <summary>
        /// Takes a cell of the frame grid (bytes as hex, the send kind by its text).
        /// </summary>
        public void SetValue(GarravexView.ColType colType, object value)
        {
            string strValue = null == value ? string.Empty : value.ToString().Trim();
            switch (colType)
            {
                case GarravexView.ColType.信息名称:
                    Name = strValue;
                    break;
                case GarravexView.ColType.Data:
                    strReqData = GARRAVEXMessage.GetHexEmptyHexStr(strValue);
                    break;
                case GarravexView.ColType.SendType:
                    SendType = strValue == Resource.Resource.CycleSend ? 1 : 0;
                    break;
                case GarravexView.ColType.SendNum:
                    SendNum = strValue;
                    break;
                case GarravexView.ColType.FrameInterval:
                    Interval = strValue;
                    break;
                case GarravexView.ColType.ResHead:
                    strResHead = GARRAVEXMessage.GetHexEmptyHexStr(strValue);
                    break;
                case GarravexView.ColType.ResTail:
                    strResTail = GARRAVEXMessage.GetHexEmptyHexStr(strValue);
                    break;
                case GarravexView.ColType.ResLen:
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
            GARRAVEXMessage msg = obj as GARRAVEXMessage;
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
