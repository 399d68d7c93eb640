// Stand-in for Ivi.Visa.Interop.FormattedIO488 of the VISA COM interop (no registry serves it).
using System;
using System.Globalization;

namespace Ivi.Visa.Interop
{
    /// <summary>
    /// Formatted (IEEE 488.2) reads and writes over a session.
    /// </summary>
    public class FormattedIO488
    {
        public IMessage IO { get; set; }

        /// <summary>Writes the text; with flushAndEND the message is ended with a line feed.</summary>
        public void WriteString(string data, bool flushAndEND = true)
        {
            IO.WriteString(flushAndEND ? data + "\n" : data);
        }

        /// <summary>Reads one ASCII number of the given type.</summary>
        public object ReadNumber(IEEEASCIIType type = IEEEASCIIType.ASCIIType_R8, bool flushToEND = true)
        {
            string text = IO.ReadString(1024).Trim();
            double value = double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            switch (type)
            {
                case IEEEASCIIType.ASCIIType_I2:
                    return (short)value;
                case IEEEASCIIType.ASCIIType_I4:
                    return (int)value;
                case IEEEASCIIType.ASCIIType_R4:
                    return (float)value;
                default:
                    return value;
            }
        }
    }
}
