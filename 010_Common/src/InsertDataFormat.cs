using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Common
{
    /// <summary>
    /// How a value is put into a message: its data type and byte order when written as binary, or
    /// its integer and decimal widths when written as ASCII digits.
    /// </summary>
    public class InsertDataFormat
    {
        public InsertDataFormat()
        {
        }

        public InsertDataFormat(AdapterEnum.DataContentTypes contentType)
        {
            DataContentType = contentType;
        }

        public AdapterEnum.DataContentTypes DataContentType { get; set; }

        public AdapterEnum.DataTypes DataType { get; set; } = AdapterEnum.DataTypes.UInt16;

        public AdapterEnum.EndianTypes EndianType { get; set; }

        public AdapterEnum.SpecialEndianTypes SpecifyParseType { get; set; }

        public bool IsContainNegativeSign { get; set; }

        public string IntegerLen { get; set; } = "";

        public string DecimalLen { get; set; } = "";

        /// <summary>
        /// A data type must be chosen, and the widths, where given, must be whole numbers not below 0.
        /// </summary>
        public bool CheckDataType(out string strError)
        {
            strError = string.Empty;
            if (DataType == AdapterEnum.DataTypes.None)
            {
                strError = Resource.Resource.paramError;
                return false;
            }
            int n;
            if ((!string.IsNullOrWhiteSpace(IntegerLen) && (!int.TryParse(IntegerLen, out n) || n < 0))
                || (!string.IsNullOrWhiteSpace(DecimalLen) && (!int.TryParse(DecimalLen, out n) || n < 0)))
            {
                strError = Resource.Resource.paramError;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The bytes a value is written as. ASCII content gives the digits (the integer part padded
        /// with zeros to IntegerLen, DecimalLen places for a fraction type; with IsContainNegativeSign
        /// the minus sign counts in IntegerLen). Other content gives the value in its data type,
        /// high byte first for BigEndian and low byte first for the other orders. False when the
        /// value does not fit the type or the format is wrong.
        /// </summary>
        public bool GetCalcValue(double value, AdapterEnum.ProtocolTypes protocolType, AdapterEnum.DataContentTypes contentType, out List<byte> listByte)
        {
            listByte = new List<byte>();
            string strError;
            if (!CheckDataType(out strError))
                return false;

            if (contentType == AdapterEnum.DataContentTypes.ASCII)
            {
                int intLen = string.IsNullOrWhiteSpace(IntegerLen) ? 0 : int.Parse(IntegerLen);
                int decLen = string.IsNullOrWhiteSpace(DecimalLen) ? 0 : int.Parse(DecimalLen);
                double abs = Math.Abs(value);
                string digits = AdapterEnum.IsFloat(DataType)
                    ? abs.ToString("F" + decLen, CultureInfo.InvariantCulture)
                    : Math.Round(abs).ToString("F0", CultureInfo.InvariantCulture);
                string intPart = digits.Split('.')[0];
                string rest = digits.Substring(intPart.Length);
                int width = intLen;
                if (value < 0 && IsContainNegativeSign && width > 0)
                    width--;
                intPart = intPart.PadLeft(width, '0');
                string text = (value < 0 ? "-" : "") + intPart + rest;
                listByte.AddRange(Encoding.ASCII.GetBytes(text));
                return true;
            }

            byte[] bytes;
            switch (DataType)
            {
                case AdapterEnum.DataTypes.Int16:
                    if (value < short.MinValue || value > short.MaxValue) return false;
                    bytes = BitConverter.GetBytes((short)Math.Round(value));
                    break;
                case AdapterEnum.DataTypes.UInt16:
                    if (value < ushort.MinValue || value > ushort.MaxValue) return false;
                    bytes = BitConverter.GetBytes((ushort)Math.Round(value));
                    break;
                case AdapterEnum.DataTypes.Int32:
                    if (value < int.MinValue || value > int.MaxValue) return false;
                    bytes = BitConverter.GetBytes((int)Math.Round(value));
                    break;
                case AdapterEnum.DataTypes.UInt32:
                    if (value < uint.MinValue || value > uint.MaxValue) return false;
                    bytes = BitConverter.GetBytes((uint)Math.Round(value));
                    break;
                case AdapterEnum.DataTypes.Int64:
                    if (value < long.MinValue || value > long.MaxValue) return false;
                    bytes = BitConverter.GetBytes((long)Math.Round(value));
                    break;
                case AdapterEnum.DataTypes.UInt64:
                    if (value < ulong.MinValue || value > ulong.MaxValue) return false;
                    bytes = BitConverter.GetBytes((ulong)Math.Round(value));
                    break;
                case AdapterEnum.DataTypes.Float:
                    bytes = BitConverter.GetBytes((float)value);
                    break;
                case AdapterEnum.DataTypes.Double:
                    bytes = BitConverter.GetBytes(value);
                    break;
                default:
                    return false;
            }
            // BitConverter gives the machine's order (low byte first here).
            if (BitConverter.IsLittleEndian != AdapterEnum.IsLowByteFirst(EndianType))
                Array.Reverse(bytes);
            listByte.AddRange(bytes);
            return true;
        }

        public InsertDataFormat Clone()
        {
            return StepXml.FromElement<InsertDataFormat>(StepXml.ToElement("InsertDataFormat", this));
        }

        public override string ToString()
        {
            if (DataContentType == AdapterEnum.DataContentTypes.ASCII)
                return string.Format("{0} {1}.{2}", AdapterEnum.Text(DataType), IntegerLen, DecimalLen);
            return string.Format("{0} {1}", AdapterEnum.Text(DataType), AdapterEnum.Text(EndianType));
        }
    }
}
