using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A bit field of a read SMBus register and how its raw value becomes a physical one.
    /// </summary>
    public partial class BitRegister
    {
        public string Name { get; set; } = "";
        public double dFactor { get; set; } = 1;
        public double dOffset { get; set; }
        public uint StartBit { get; set; }
        public uint Length { get; set; } = 1;
        public double dMax { get; set; }
        public double dMin { get; set; }
        public bool IsSigned { get; set; }
        public uint Order { get; set; }
        public uint nFormat { get; set; }
        public string Unit { get; set; } = "";
        public string Comment { get; set; } = "";
        public uint GlobalVariable { get; set; }
        public uint AuxID { get; set; }
        public uint DataPos { get; set; }
        public List<string> ListCustomVar { get; set; } = new List<string>();
        /// <summary>
        /// How a bit field's value is shown (nFormat). A string field holds text, not a number.
        /// </summary>
        public enum FormatType
        {
            Decimal = 0,
            Hex = 1,
            Binary = 2,
            Float = 3,
            STRING = 10,
        }

        /// <summary>
        /// The formats the editors offer, in their order.
        /// </summary>
        public static readonly List<FormatType> BitFormatType = new List<FormatType>
        {
            FormatType.Decimal, FormatType.Hex, FormatType.Binary, FormatType.Float, FormatType.STRING,
        };

        public static string FormatToStr(FormatType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The format a text names: a format name, or its number.
        /// </summary>
        public static bool StrToFormat(string strFormat, ref int nFormat)
        {
            FormatType t;
            if (System.Enum.TryParse(strFormat, out t))
            {
                nFormat = (int)t;
                return true;
            }
            return int.TryParse(strFormat, out nFormat);
        }
    }
}
