using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A bit field of a read register as a row of the register editor: its cells as text, the
    /// byte order by name ("Motorola" 0, "Intel" 1), its format number and custom variables.
    /// </summary>
    public class BitRegView
    {
        /// <summary>The byte orders by BitRegister.Order.</summary>
        public static readonly string[] OrderText = { "Motorola", "Intel" };

        public bool Select { get; set; }

        public string Name { get; set; } = "";

        public string Start { get; set; } = "";

        public string Len { get; set; } = "";

        public string BitOrder { get; set; } = "";

        public string Factor { get; set; } = "";

        public string Offset { get; set; } = "";

        public string Min { get; set; } = "";

        public string Max { get; set; } = "";

        public string Unit { get; set; } = "";

        public int BitFormat { get; set; }

        public string Comment { get; set; } = "";

        public List<string> ListCustomVar { get; set; } = new List<string>();

        /// <summary>
        /// A new row; bDefault: filled with what a new bit field starts with (bit 0, one bit,
        /// Motorola order, factor 1, offset 0).
        /// </summary>
        public BitRegView(bool bDefault)
        {
            if (bDefault)
            {
                Start = "0";
                Len = "1";
                BitOrder = OrderText[0];
                Factor = "1";
                Offset = "0";
                Min = "0";
                Max = "0";
            }
        }

        public BitRegView(BitRegister bit)
        {
            Name = bit.Name;
            Start = bit.StartBit.ToString();
            Len = bit.Length.ToString();
            BitOrder = bit.Order < OrderText.Length ? OrderText[bit.Order] : bit.Order.ToString();
            Factor = ViewSMBUS.ToText(bit.dFactor);
            Offset = ViewSMBUS.ToText(bit.dOffset);
            Min = ViewSMBUS.ToText(bit.dMin);
            Max = ViewSMBUS.ToText(bit.dMax);
            Unit = bit.Unit;
            BitFormat = (int)bit.nFormat;
            Comment = bit.Comment;
            ListCustomVar = new List<string>(bit.ListCustomVar);
        }

        /// <summary>
        /// The row is the bit field's: the same name, start and length; bAll: and the same
        /// order, scaling, limits, unit and format.
        /// </summary>
        public bool Equals(BitRegister bit, bool bAll)
        {
            if (null == bit)
            {
                return false;
            }
            BitRegister mine = new BitRegister();
            SetBitRegister(mine);
            bool same = mine.Name == bit.Name && mine.StartBit == bit.StartBit && mine.Length == bit.Length;
            if (!same || !bAll)
            {
                return same;
            }
            return mine.Order == bit.Order && mine.dFactor == bit.dFactor && mine.dOffset == bit.dOffset
                && mine.dMin == bit.dMin && mine.dMax == bit.dMax && mine.Unit == bit.Unit && mine.nFormat == bit.nFormat;
        }

        /// <summary>
        /// Writes the row into bit (blank or bad numbers as 0).
        /// </summary>
        public void SetBitRegister(BitRegister bit)
        {
            bit.Name = Name;
            bit.StartBit = ViewSMBUS.ToUInt(Start);
            bit.Length = ViewSMBUS.ToUInt(Len);
            int order = System.Array.IndexOf(OrderText, BitOrder);
            bit.Order = order >= 0 ? (uint)order : ViewSMBUS.ToUInt(BitOrder);
            bit.dFactor = ViewSMBUS.ToDouble(Factor);
            bit.dOffset = ViewSMBUS.ToDouble(Offset);
            bit.dMin = ViewSMBUS.ToDouble(Min);
            bit.dMax = ViewSMBUS.ToDouble(Max);
            bit.Unit = Unit;
            bit.nFormat = (uint)BitFormat;
            bit.Comment = Comment;
            bit.ListCustomVar = new List<string>(ListCustomVar);
        }

        /// <summary>
        /// Takes a cell the user typed (or ticked) into the column's field.
        /// </summary>
        public void SetValue(ViewSMBUS.ColType t, object value)
        {
            string text = ViewSMBUS.CellText(value);
            switch (t)
            {
                case ViewSMBUS.ColType.Select:
                    Select = value is bool && (bool)value;
                    break;
                case ViewSMBUS.ColType.BitName:
                    Name = text;
                    break;
                case ViewSMBUS.ColType.StartBit:
                    Start = text;
                    break;
                case ViewSMBUS.ColType.BitLength:
                    Len = text;
                    break;
                case ViewSMBUS.ColType.Order:
                    BitOrder = text;
                    break;
                case ViewSMBUS.ColType.Factor:
                    Factor = text;
                    break;
                case ViewSMBUS.ColType.Offset:
                    Offset = text;
                    break;
                case ViewSMBUS.ColType.BitMin:
                    Min = text;
                    break;
                case ViewSMBUS.ColType.BitMax:
                    Max = text;
                    break;
                case ViewSMBUS.ColType.BitUnit:
                    Unit = text;
                    break;
                case ViewSMBUS.ColType.BitFormat:
                    int format = 0;
                    if (BitRegister.StrToFormat(text, ref format))
                    {
                        BitFormat = format;
                    }
                    break;
                case ViewSMBUS.ColType.BitComment:
                    Comment = text;
                    break;
            }
        }

        /// <summary>
        /// A copy that shares nothing with this row.
        /// </summary>
        public BitRegView Clone()
        {
            BitRegView copy = (BitRegView)MemberwiseClone();
            copy.ListCustomVar = new List<string>(ListCustomVar);
            return copy;
        }
    }
}
