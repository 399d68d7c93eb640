using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A row of the CAN bin editor's frame list (a DBCMessage sent as raw bytes): its name,
    /// ID, bytes (hex text), frame type, how it is sent (0 a number of times, 1 over and over), the
    /// count and the interval, and its data-increment rows.
    /// </summary>
    public class BinMsgView
    {
        public bool Select { get; set; }
        public string Name { get; set; } = "";
        public uint ID { get; set; }
        public string strData { get; set; } = "";
        /// <summary>0 standard, 1 extended frame.</summary>
        public byte FrameType { get; set; }
        public int SendType { get; set; }
        public string FrameSend { get; set; } = "";
        public string FrameInterval { get; set; } = "";
        public List<DataAddView> ListDataAdd { get; set; } = new List<DataAddView>();

        /// <summary>
        /// bDefault: a new row as the editor adds it (8 zero bytes, sent once, 100 ms).
        /// </summary>
        public BinMsgView(bool bDefault)
        {
            if (bDefault)
            {
                strData = "00 00 00 00 00 00 00 00";
                FrameSend = "1";
                FrameInterval = "100";
            }
        }

        public BinMsgView(DBCMessage msg)
        {
            Name = msg.Name;
            ID = msg.nMessage_Id;
            strData = StrChg.BufToStr16(msg.ListBinData);
            FrameType = (byte)(msg.nFrame & 0x01);
            SendType = (int)msg.SendType;
            FrameSend = msg.SendNum.ToString();
            FrameInterval = msg.Interval.ToString();
            ListDataAdd = msg.ListDataAdd.ConvertAll(p => new DataAddView(p));
        }

        /// <summary>
        /// The message the row stands for.
        /// </summary>
        public DBCMessage ToMessage()
        {
            DBCMessage msg = new DBCMessage();
            msg.Name = Name;
            msg.nMessage_Id = ID;
            msg.ListBinData = DBCMessage.GetListData(strData);
            msg.bSize = (byte)msg.ListBinData.Count;
            msg.nFrame = FrameType;
            msg.SendType = (DBC.SendMode)SendType;
            uint nValue;
            uint.TryParse(FrameSend, out nValue);
            msg.SendNum = nValue;
            uint.TryParse(FrameInterval, out nValue);
            msg.Interval = nValue;
            msg.ListDataAdd = ListDataAdd.ConvertAll(p => p.ToDataAdd());
            return msg;
        }

        /// <summary>
        /// Takes a cell of the frame grid (ID as hex, frame type and send kind by their texts).
        /// </summary>
        public void SetValue(DbcView.ColType colType, object value)
        {
            string strValue = null == value ? string.Empty : value.ToString().Trim();
            switch (colType)
            {
                case DbcView.ColType.信息名称:
                    Name = strValue;
                    break;
                case DbcView.ColType.信息ID:
                    ID = StrChg.HexStrToUInt(strValue);
                    break;
                case DbcView.ColType.Data:
                    strData = DBCMessage.GetHexEmptyHexStr(strValue);
                    break;
                case DbcView.ColType.信息帧类型:
                    FrameType = (byte)(strValue == Resource.Resource.ExtendFrame ? 1 : 0);
                    break;
                case DbcView.ColType.SendType:
                    SendType = strValue == Resource.Resource.CycleSend ? 1 : 0;
                    break;
                case DbcView.ColType.FrameSend:
                    FrameSend = strValue;
                    break;
                case DbcView.ColType.FrameInterval:
                    FrameInterval = strValue;
                    break;
            }
        }

        /// <summary>
        /// A message is this row's when it has its name and ID; anything else compares as the same
        /// object.
        /// </summary>
        public override bool Equals(object obj)
        {
            DBCMessage msg = obj as DBCMessage;
            if (null != msg)
            {
                return msg.Name == Name && msg.nMessage_Id == ID;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public BinMsgView Clone()
        {
            BinMsgView copy = (BinMsgView)MemberwiseClone();
            copy.ListDataAdd = ListDataAdd.ConvertAll(p => p.Clone());
            return copy;
        }
    }
}
