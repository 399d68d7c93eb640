using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A row of the bin editors' data-increment list (a DataAdd as text): whether it is on, the
    /// byte order, the start byte, the length in bytes, the step each send and the limit.
    /// </summary>
    public class DataAddView
    {
        /// <summary>The byte orders by DataAdd.Order (1 big endian, 0 little endian).</summary>
        public static readonly string[] OrderText = { "Intel", "Motorola" };

        public bool Enable { get; set; } = true;
        public string Order { get; set; } = OrderText[1];
        public string StartByte { get; set; } = "";
        public string Len { get; set; } = "";
        public string StepLen { get; set; } = "";
        public string Max { get; set; } = "";

        public DataAddView()
        {
        }

        public DataAddView(DataAdd dataAdd)
        {
            Enable = dataAdd.Enable;
            Order = dataAdd.Order < OrderText.Length ? OrderText[dataAdd.Order] : OrderText[1];
            StartByte = dataAdd.StartByte.ToString();
            Len = dataAdd.Len.ToString();
            StepLen = dataAdd.StepLen.ToString();
            Max = dataAdd.Max.ToString();
        }

        /// <summary>
        /// The DataAdd the row stands for (text that is not a number gives 0).
        /// </summary>
        public DataAdd ToDataAdd()
        {
            DataAdd dataAdd = new DataAdd();
            dataAdd.Enable = Enable;
            int nOrder = System.Array.IndexOf(OrderText, Order);
            dataAdd.Order = (byte)(nOrder < 0 ? 1 : nOrder);
            uint nStart;
            uint.TryParse(StartByte, out nStart);
            dataAdd.StartByte = nStart;
            byte nLen;
            byte.TryParse(Len, out nLen);
            dataAdd.Len = nLen;
            long nValue;
            long.TryParse(StepLen, out nValue);
            dataAdd.StepLen = nValue;
            long.TryParse(Max, out nValue);
            dataAdd.Max = nValue;
            return dataAdd;
        }

        /// <summary>
        /// The bytes the increment covers: StartByte up to StartByte + Len - 1.
        /// </summary>
        public List<uint> GetAddIndex()
        {
            List<uint> list = new List<uint>();
            uint nStart;
            uint nLen;
            if (!uint.TryParse(StartByte, out nStart) || !uint.TryParse(Len, out nLen))
            {
                return list;
            }
            for (uint i = 0; i < nLen; i++)
            {
                list.Add(nStart + i);
            }
            return list;
        }

        /// <summary>
        /// Takes a cell of the data-increment grid (on: the yes text).
        /// </summary>
        public void SetValue(DbcView.ColType colType, object value)
        {
            string strValue = null == value ? string.Empty : value.ToString().Trim();
            switch (colType)
            {
                case DbcView.ColType.AddEnable:
                    Enable = strValue == Resource.Resource.yes;
                    break;
                case DbcView.ColType.AddOrder:
                    Order = strValue;
                    break;
                case DbcView.ColType.AddStart:
                    StartByte = strValue;
                    break;
                case DbcView.ColType.AddLen:
                    Len = strValue;
                    break;
                case DbcView.ColType.AddStep:
                    StepLen = strValue;
                    break;
                case DbcView.ColType.AddMax:
                    Max = strValue;
                    break;
            }
        }

        public DataAddView Clone()
        {
            return (DataAddView)MemberwiseClone();
        }
    }
}
