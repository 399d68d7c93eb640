using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An SMBUS as the chip and register editors show it: a row (ChipView, RegisterView,
    /// BitRegView) per chip, register and bit field, its cells as text, and which column of each
    /// grid shows what.
    /// </summary>
    public class ViewSMBUS
    {
        /// <summary>
        /// What a grid column shows. Index/HChipIndex/HRegIndex are row numbers, Select/HSelect the
        /// tick of a row, Fill the empty column that fills the grid's width.
        /// </summary>
        public enum ColType
        {
            Index,
            Select,
            HChipIndex,
            HRegIndex,
            HSelect,
            ChipName,
            ChipType,
            ChipAddress,
            AddressLength,
            CommFrequency,
            Producer,
            ChipComment,
            RegName,
            RegAddress,
            RegAddressLength,
            ReadWrite,
            WriteType,
            WriteNum,
            Interval,
            WriteContent,
            BitName,
            StartBit,
            BitLength,
            Order,
            Factor,
            Offset,
            BitMin,
            BitMax,
            BitUnit,
            BitFormat,
            CustomVar,
            BitComment,
            Fill,
        }

        /// <summary>The columns of the chip, register and bit grids of the register editor.</summary>
        public static readonly ColType[] ChipCol =
        {
            ColType.Index, ColType.ChipName, ColType.ChipType, ColType.ChipAddress, ColType.AddressLength,
            ColType.CommFrequency, ColType.Producer, ColType.ChipComment, ColType.Fill,
        };

        public static readonly ColType[] RegisterCol =
        {
            ColType.Index, ColType.Select, ColType.RegName, ColType.RegAddress, ColType.RegAddressLength,
            ColType.ReadWrite, ColType.Fill,
        };

        public static readonly ColType[] BitRegisterCol =
        {
            ColType.Index, ColType.Select, ColType.BitName, ColType.StartBit, ColType.BitLength, ColType.Order,
            ColType.Factor, ColType.Offset, ColType.BitMin, ColType.BitMax, ColType.BitUnit, ColType.BitFormat,
            ColType.CustomVar, ColType.BitComment, ColType.Fill,
        };

        /// <summary>The columns of the chip and register grids of the bin (written data) editor.</summary>
        public static readonly ColType[] BinChipCol =
        {
            ColType.HChipIndex, ColType.ChipName, ColType.ChipAddress, ColType.AddressLength, ColType.CommFrequency,
            ColType.Fill,
        };

        public static readonly ColType[] BinRegisterCol =
        {
            ColType.HRegIndex, ColType.HSelect, ColType.RegName, ColType.RegAddress, ColType.RegAddressLength,
            ColType.WriteType, ColType.WriteNum, ColType.Interval, ColType.WriteContent, ColType.Fill,
        };

        /// <summary>The rows the editor shows, one per chip.</summary>
        public List<ChipView> ListChipView { get; set; } = new List<ChipView>();

        /// <summary>
        /// The rows of an SMBUS's chips (with their registers and bit fields).
        /// </summary>
        public List<ChipView> GetListChipView(SMBUS smbus)
        {
            List<ChipView> list = new List<ChipView>();
            if (null == smbus)
            {
                return list;
            }
            foreach (Chip chip in smbus.listChip)
            {
                list.Add(new ChipView(chip));
            }
            return list;
        }

        /// <summary>
        /// Puts the rows back into smbus as its chips; bOnlySelect: only the ticked registers (and
        /// only the chips that keep one).
        /// </summary>
        public void ChipViewSetSmbus(SMBUS smbus, bool bOnlySelect)
        {
            smbus.listChip.Clear();
            foreach (ChipView view in ListChipView)
            {
                Chip chip = view.ToChip(bOnlySelect);
                if (bOnlySelect && chip.listReg.Count == 0)
                {
                    continue;
                }
                smbus.listChip.Add(chip);
            }
        }

        /// <summary>
        /// The text a chip row shows in a column (null for the columns a chip row has none in).
        /// </summary>
        public static object GetValue(ColType t, ChipView chip)
        {
            switch (t)
            {
                case ColType.ChipName:
                    return chip.Name;
                case ColType.ChipType:
                    return chip.Type;
                case ColType.ChipAddress:
                    return chip.Add;
                case ColType.AddressLength:
                    return chip.AddLen;
                case ColType.CommFrequency:
                    return chip.CommFrequency;
                case ColType.Producer:
                    return chip.Producer;
                case ColType.ChipComment:
                    return chip.Comment;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The text (or tick) a register row shows in a column.
        /// </summary>
        public static object GetValue(ColType t, RegisterView reg)
        {
            switch (t)
            {
                case ColType.Select:
                case ColType.HSelect:
                    return reg.Select;
                case ColType.RegName:
                    return reg.Name;
                case ColType.RegAddress:
                    return reg.Add;
                case ColType.RegAddressLength:
                    return reg.AddLen;
                case ColType.ReadWrite:
                    return ((SMBUS.RwType)reg.bReadWrite).ToString();
                case ColType.WriteType:
                    return RegisterView.WriteTypeText(reg.WriteInfo.WriteType);
                case ColType.WriteNum:
                    return reg.WriteInfo.WriteNum;
                case ColType.Interval:
                    return reg.WriteInfo.Interval;
                case ColType.WriteContent:
                    return reg.WriteInfo.Content;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The text (or tick) a bit field row shows in a column.
        /// </summary>
        public static object GetValue(ColType t, BitRegView bit)
        {
            switch (t)
            {
                case ColType.Select:
                    return bit.Select;
                case ColType.BitName:
                    return bit.Name;
                case ColType.StartBit:
                    return bit.Start;
                case ColType.BitLength:
                    return bit.Len;
                case ColType.Order:
                    return bit.BitOrder;
                case ColType.Factor:
                    return bit.Factor;
                case ColType.Offset:
                    return bit.Offset;
                case ColType.BitMin:
                    return bit.Min;
                case ColType.BitMax:
                    return bit.Max;
                case ColType.BitUnit:
                    return bit.Unit;
                case ColType.BitFormat:
                    return BitRegister.FormatToStr((BitRegister.FormatType)bit.BitFormat);
                case ColType.CustomVar:
                    return string.Join(",", bit.ListCustomVar);
                case ColType.BitComment:
                    return bit.Comment;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A cell's value as text (a blank cell as an empty text).
        /// </summary>
        internal static string CellText(object value)
        {
            return null == value ? string.Empty : Convert.ToString(value).Trim();
        }

        /// <summary>
        /// Hex text (with or without "0x") as a number; 0 for blank or bad text.
        /// </summary>
        internal static uint HexToUInt(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return 0;
            }
            string s = text.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring(2);
            }
            uint value;
            return uint.TryParse(s, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        internal static uint ToUInt(string text)
        {
            uint value;
            return uint.TryParse(CellText(text), out value) ? value : 0;
        }

        internal static double ToDouble(string text)
        {
            double value;
            return double.TryParse(CellText(text), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        internal static string ToText(double value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
