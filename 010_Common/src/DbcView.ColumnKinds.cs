using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What the DBC (CAN DBC / RS485) lists show: the rows of a package (one a signal) and the
    /// text of each column kind. The step editor's package list shows message, signal and comment.
    /// </summary>
    public class DbcView
    {
        /// <summary>
        /// The column kinds of the DBC lists (the names are the columns' captions).
        /// </summary>
        public enum ColType
        {
            Index,
            Check,
            序号,
            信息名称,
            信息ID,
            信息帧类型,
            信息帧格式,
            Dlc,
            信息发送者,
            FrameSend,
            SendNum,
            TrueOrFalse,
            信号名称,
            信号起点,
            信号長度,
            字节顺序,
            数据类型,
            因子1,
            偏移量0,
            最小值,
            最大值,
            讯号单位,
            信号接收者,
            注释,
            // The bin editors' columns: a frame's bytes, send kind and interval, an RS485 reply's
            // head, tail and length, and the data-increment rows' columns.
            Data,
            SendType,
            FrameInterval,
            ResHead,
            ResTail,
            ResLen,
            AddEnable,
            AddOrder,
            AddStart,
            AddLen,
            AddStep,
            AddMax,
        }

        /// <summary>
        /// The columns of the CAN bin editor's frame grid (the last fills the row).
        /// </summary>
        public static readonly ColType[] BinSendMsgCol = new ColType[]
        {
            ColType.Index, ColType.TrueOrFalse, ColType.信息名称, ColType.信息ID, ColType.Data, ColType.信息帧类型,
            ColType.SendType, ColType.FrameSend, ColType.FrameInterval,
        };

        /// <summary>
        /// The columns of the RS485 bin editor's frame grid (the last fills the row).
        /// </summary>
        public static readonly ColType[] Rs485BinSendMsgCol = new ColType[]
        {
            ColType.Index, ColType.Check, ColType.信息名称, ColType.Data, ColType.SendType, ColType.SendNum,
            ColType.FrameInterval, ColType.ResHead, ColType.ResTail, ColType.ResLen,
        };

        /// <summary>
        /// The columns of the bin editors' data-increment grid (the last fills the row).
        /// </summary>
        public static readonly ColType[] BinSendDataAddCol = new ColType[]
        {
            ColType.Index, ColType.AddEnable, ColType.AddOrder, ColType.AddStart, ColType.AddLen, ColType.AddStep,
            ColType.AddMax,
        };

        /// <summary>
        /// The columns of the step editor's current-package list, in its column order.
        /// </summary>
        /// <summary>
        /// The columns of the message grid of the message/signal editor (the last fills the row).
        /// </summary>
        public static readonly ColType[] DbcFileEditMsgColType = new ColType[]
        {
            ColType.序号, ColType.信息名称, ColType.信息ID, ColType.信息帧类型, ColType.信息帧格式, ColType.Dlc,
            ColType.信息发送者, ColType.注释, ColType.Index,
        };

        /// <summary>
        /// The columns of the signal grid of the message/signal editor (the last fills the row).
        /// </summary>
        public static readonly ColType[] DbcFileEditSigColType = new ColType[]
        {
            ColType.序号, ColType.信号名称, ColType.信号起点, ColType.信号長度, ColType.字节顺序, ColType.因子1,
            ColType.偏移量0, ColType.讯号单位, ColType.数据类型, ColType.最小值, ColType.最大值, ColType.信号接收者,
            ColType.注释, ColType.Index,
        };

        public static readonly ColType[] StepEditColType = new ColType[] { ColType.信息名称, ColType.信号名称, ColType.注释 };

        /// <summary>
        /// The rows shown now.
        /// </summary>
        public List<DbcViewInfo> ListInfo { get; set; } = new List<DbcViewInfo>();

        /// <summary>
        /// The rows of a package: each message's signals in order; a message without signals is
        /// one row.
        /// </summary>
        public List<DbcViewInfo> GetDbcShow(DBC dbc)
        {
            List<DbcViewInfo> list = new List<DbcViewInfo>();
            if (null == dbc)
            {
                return list;
            }
            foreach (DBCMessage msg in dbc.messages)
            {
                if (msg.vSignals.Count == 0)
                {
                    list.Add(new DbcViewInfo(msg, null));
                    continue;
                }
                foreach (DBCSignal sig in msg.vSignals)
                {
                    list.Add(new DbcViewInfo(msg, sig));
                }
            }
            return list;
        }

        /// <summary>
        /// The text of a row in a column: message name and ID, signal name, unit and bounds, and the
        /// signal's comment (the message's when the row has no signal).
        /// </summary>
        public static object GetValue(ColType colType, DbcViewInfo info)
        {
            if (null == info)
            {
                return null;
            }
            DBCMessage msg = info.Message;
            DBCSignal sig = info.Signal;
            switch (colType)
            {
                case ColType.信息名称:
                    return null == msg ? null : msg.Name;
                case ColType.信息ID:
                    return null == msg ? null : string.Format("0x{0:X}", msg.nMessage_Id);
                case ColType.信号名称:
                    return null == sig ? null : sig.strName;
                case ColType.信号起点:
                    return null == sig ? null : (object)sig.iStartBit;
                case ColType.信号長度:
                    return null == sig ? null : (object)sig.iLength;
                case ColType.因子1:
                    return null == sig ? null : (object)sig.dFactor;
                case ColType.偏移量0:
                    return null == sig ? null : (object)sig.dOffset;
                case ColType.最小值:
                    return null == sig ? null : (object)sig.dMininum;
                case ColType.最大值:
                    return null == sig ? null : (object)sig.dMaxinum;
                case ColType.讯号单位:
                    return null == sig ? null : sig.Unit;
                case ColType.注释:
                    if (null != sig)
                    {
                        return sig.strComment;
                    }
                    return null == msg ? null : msg.MsgComment;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The frame rows of the CAN bin editor.
        /// </summary>
        public List<BinMsgView> ListBinMsgView { get; set; } = new List<BinMsgView>();

        /// <summary>
        /// The frame rows of the RS485 bin editor.
        /// </summary>
        public List<Rs485BinMsgView> ListRs485BinMsgView { get; set; } = new List<Rs485BinMsgView>();

        /// <summary>
        /// One CAN bin row per message of the package.
        /// </summary>
        public List<BinMsgView> GetBinMsgView(DBC dbc)
        {
            return null == dbc ? new List<BinMsgView>() : dbc.messages.ConvertAll(p => new BinMsgView(p));
        }

        /// <summary>
        /// One RS485 bin row per message of the package.
        /// </summary>
        public List<Rs485BinMsgView> GetRs485BinMsgView(DBC dbc)
        {
            return null == dbc ? new List<Rs485BinMsgView>() : dbc.messages.ConvertAll(p => new Rs485BinMsgView(p));
        }

        /// <summary>
        /// Puts the CAN bin rows into the package as its messages (bOnlySelect: the ticked ones).
        /// </summary>
        public void BinMsgViewSetDbc(DBC dbc, bool bOnlySelect)
        {
            dbc.messages.Clear();
            foreach (BinMsgView view in ListBinMsgView)
            {
                if (!bOnlySelect || view.Select)
                {
                    dbc.messages.Add(view.ToMessage());
                }
            }
        }

        /// <summary>
        /// Puts the RS485 bin rows into the package as its messages (bOnlySelect: the ticked ones).
        /// </summary>
        public void Rs485BinMsgViewSetDbc(DBC dbc, bool bOnlySelect)
        {
            dbc.messages.Clear();
            foreach (Rs485BinMsgView view in ListRs485BinMsgView)
            {
                if (!bOnlySelect || view.Select)
                {
                    dbc.messages.Add(view.ToMessage());
                }
            }
        }

        /// <summary>
        /// The text of a CAN bin row in a column (ID in hex, frame type and send kind as texts).
        /// </summary>
        public static object GetValue(ColType colType, BinMsgView view)
        {
            switch (colType)
            {
                case ColType.信息名称: return view.Name;
                case ColType.信息ID: return view.ID.ToString("X");
                case ColType.Data: return view.strData;
                case ColType.信息帧类型: return view.FrameType == 1 ? Resource.Resource.ExtendFrame : Resource.Resource.StandardFrame;
                case ColType.SendType: return view.SendType == 1 ? Resource.Resource.CycleSend : Resource.Resource.ManySend;
                case ColType.FrameSend: return view.FrameSend;
                case ColType.FrameInterval: return view.FrameInterval;
                default: return null;
            }
        }

        /// <summary>
        /// The text of an RS485 bin row in a column.
        /// </summary>
        public static object GetValue(ColType colType, Rs485BinMsgView view)
        {
            switch (colType)
            {
                case ColType.信息名称: return view.Name;
                case ColType.Data: return view.strReqData;
                case ColType.SendType: return view.SendType == 1 ? Resource.Resource.CycleSend : Resource.Resource.ManySend;
                case ColType.SendNum: return view.SendNum;
                case ColType.FrameInterval: return view.Interval;
                case ColType.ResHead: return view.strResHead;
                case ColType.ResTail: return view.strResTail;
                case ColType.ResLen: return view.strResLen;
                default: return null;
            }
        }

        /// <summary>
        /// The text of a data-increment row in a column (on as the yes/no text).
        /// </summary>
        public static object GetValue(ColType colType, DataAddView view)
        {
            switch (colType)
            {
                case ColType.AddEnable: return view.Enable ? Resource.Resource.yes : Resource.Resource.no;
                case ColType.AddOrder: return view.Order;
                case ColType.AddStart: return view.StartByte;
                case ColType.AddLen: return view.Len;
                case ColType.AddStep: return view.StepLen;
                case ColType.AddMax: return view.Max;
                default: return null;
            }
        }
    }
}
