using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A CAN package (DBC) as the CAN editor's grid shows it: one row a signal, each row with
    /// its selection and the values the user gives it before they go back into the package.
    /// </summary>
    public class DBCview
    {
        /// <summary>
        /// The columns of the grid, in the grid's column order.
        /// </summary>
        public enum Type
        {
            Index,
            Check,
            MessageList,
            MesID,
            SigName,
            FrameType,
            FrameFormat,
            RawValue,
            Value,
            Step,
            CycleTime,
            Unit,
            Factor,
            Offset,
            StartBit,
            BitWidth,
            Min,
            Max,
            Signed,
            Order,
            Groups,
            ReadWrite,
            Comment,
            Fill,
        }

        /// <summary>
        /// Column i of the grid shows Default[i].
        /// </summary>
        public static readonly Type[] Default = new Type[]
        {
            Type.Index, Type.Check, Type.MessageList, Type.MesID, Type.SigName, Type.FrameType,
            Type.FrameFormat, Type.RawValue, Type.Value, Type.Step, Type.CycleTime, Type.Unit,
            Type.Factor, Type.Offset, Type.StartBit, Type.BitWidth, Type.Min, Type.Max, Type.Signed,
            Type.Order, Type.Groups, Type.ReadWrite, Type.Comment, Type.Fill,
        };

        /// <summary>
        /// One row: a signal of a message, as text, with what the user set for it.
        /// </summary>
        public class Info
        {
            public bool Select { get; set; }
            public string MessageList { get; set; } = "";
            public uint MessageID { get; set; }
            public string FrameType { get; set; } = "";
            public string FrameFormat { get; set; } = "";
            public string SignalName { get; set; } = "";
            public string RawValue { get; set; } = "";
            public string strValue { get; set; } = "";
            public string StepLength { get; set; } = "";
            public string CycleTime { get; set; } = "";
            public string Unit { get; set; } = "";
            public string Factor { get; set; } = "";
            public string Offset { get; set; } = "";
            public string StartBit { get; set; } = "";
            public string BitWidth { get; set; } = "";
            public string Min { get; set; } = "";
            public string Max { get; set; } = "";
            public string Signed { get; set; } = "";
            public string Order { get; set; } = "";
            public string strGroup { get; set; } = "";
            public string ReadWrite { get; set; } = "";
            public string Comment { get; set; } = "";

            /// <summary>
            /// Two rows are the same row when they name the same signal of the same message.
            /// </summary>
            public override bool Equals(object obj)
            {
                Info other = obj as Info;
                if (null == other)
                {
                    return false;
                }
                return MessageID == other.MessageID && MessageList == other.MessageList
                    && SignalName == other.SignalName && StartBit == other.StartBit;
            }

            public override int GetHashCode()
            {
                return (MessageList + "|" + SignalName + "|" + StartBit).GetHashCode() ^ (int)MessageID;
            }
        }

        /// <summary>
        /// The package the rows come from.
        /// </summary>
        public DBC dbcData = new DBC();

        /// <summary>
        /// The rows shown now (sorted or filtered).
        /// </summary>
        public List<Info> listDBCViewInfo = new List<Info>();

        /// <summary>
        /// The row of a signal.
        /// </summary>
        public static Info GetInfo(DBCMessage msg, DBCSignal sig)
        {
            Info info = new Info();
            info.MessageList = msg.Name;
            info.MessageID = msg.nMessage_Id;
            info.FrameType = msg.GetFrameTypeStr();
            info.FrameFormat = msg.GetFrameFormatStr();
            info.SignalName = sig.strName;
            info.RawValue = sig.GetRawValue();
            info.strValue = sig.GetValue();
            info.StepLength = sig.StepLength.ToString();
            info.CycleTime = sig.CycleTime.ToString();
            info.Unit = sig.Unit;
            info.Factor = sig.dFactor.ToString();
            info.Offset = sig.dOffset.ToString();
            info.StartBit = sig.iStartBit.ToString();
            info.BitWidth = sig.iLength.ToString();
            info.Min = sig.dMininum.ToString();
            info.Max = sig.dMaxinum.ToString();
            info.Signed = sig.IsSigned ? "Signed" : "Unsigned";
            info.Order = sig.Order == 1 ? "Intel" : "Motorola";
            info.strGroup = sig.GetCustomVarStr();
            info.ReadWrite = sig.ReadWrite.ToString();
            info.Comment = sig.strComment;
            return info;
        }

        /// <summary>
        /// One row per signal of the package, in message order; nothing selected.
        /// </summary>
        public List<Info> GetAllDBCViewInfo(DBC dbc)
        {
            List<Info> list = new List<Info>();
            if (null == dbc)
            {
                return list;
            }
            foreach (DBCMessage msg in dbc.messages)
            {
                foreach (DBCSignal sig in msg.vSignals)
                {
                    list.Add(GetInfo(msg, sig));
                }
            }
            return list;
        }

        /// <summary>
        /// Loads a package file and shows all its signals.
        /// </summary>
        public void LoadViewInfo(string strPath)
        {
            DBC dbc = XmlDBC.LoadFile(strPath);
            if (null == dbc)
            {
                dbc = new DBC();
            }
            dbc.DBCFilePath = strPath;
            dbcData = dbc;
            listDBCViewInfo = GetAllDBCViewInfo(dbcData);
        }

        /// <summary>
        /// Saves the package (all its messages and signals) to a file.
        /// </summary>
        public void SaveDBC(string strPath)
        {
            dbcData.DBCFilePath = strPath;
            XmlDBC.SaveFile(dbcData, "", 0);
        }

        /// <summary>
        /// The rows whose cells contain every searched text (key: column index, value: text; case
        /// is ignored), in row order.
        /// </summary>
        public List<int> FindIndex(Dictionary<int, string> dicFind)
        {
            List<int> list = new List<int>();
            for (int i = 0; i < listDBCViewInfo.Count; i++)
            {
                bool bMatch = true;
                foreach (KeyValuePair<int, string> item in dicFind)
                {
                    if (item.Key < 0 || item.Key >= Default.Length)
                    {
                        bMatch = false;
                        break;
                    }
                    object value = GetValue(Default[item.Key], listDBCViewInfo[i]);
                    string strCell = null == value ? "" : value.ToString();
                    if (strCell.IndexOf(item.Value, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        bMatch = false;
                        break;
                    }
                }
                if (bMatch)
                {
                    list.Add(i);
                }
            }
            return list;
        }

        /// <summary>
        /// The text of a row in a column (the index and check columns are the grid's own).
        /// </summary>
        public static object GetValue(Type colType, Info info)
        {
            if (null == info)
            {
                return null;
            }
            switch (colType)
            {
                case Type.Check: return info.Select;
                case Type.MessageList: return info.MessageList;
                case Type.MesID: return info.MessageID.ToString("X");
                case Type.SigName: return info.SignalName;
                case Type.FrameType: return info.FrameType;
                case Type.FrameFormat: return info.FrameFormat;
                case Type.RawValue: return info.RawValue;
                case Type.Value: return info.strValue;
                case Type.Step: return info.StepLength;
                case Type.CycleTime: return info.CycleTime;
                case Type.Unit: return info.Unit;
                case Type.Factor: return info.Factor;
                case Type.Offset: return info.Offset;
                case Type.StartBit: return info.StartBit;
                case Type.BitWidth: return info.BitWidth;
                case Type.Min: return info.Min;
                case Type.Max: return info.Max;
                case Type.Signed: return info.Signed;
                case Type.Order: return info.Order;
                case Type.Groups: return info.strGroup;
                case Type.ReadWrite: return info.ReadWrite;
                case Type.Comment: return info.Comment;
                default: return null;
            }
        }
    }
}
