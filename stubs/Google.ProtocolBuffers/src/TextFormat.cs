// Stand-in for Google.ProtocolBuffers.TextFormat of the protobuf-csharp-port runtime: prints a message in the
// protocol buffer text format ("name: value" per set field, sub-messages in braces).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public static class TextFormat
    {
        public static string PrintToString(IMessage message)
        {
            StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
            Print(message, text);
            return text.ToString();
        }

        public static void Print(IMessage message, TextWriter output)
        {
            Print(message, output, "");
        }

        private static void Print(IMessage message, TextWriter output, string indent)
        {
            // In this stub, a message that does not implement IFieldSource prints nothing, and
            // unknown fields are never printed. The runtime's TextFormat prints any IMessage
            // through its AllFields and then prints its unknown fields.
            IFieldSource source = message as IFieldSource;
            if (source == null)
            {
                return;
            }
            foreach (KeyValuePair<FieldDescriptor, object> field in source.SetFields())
            {
                IEnumerable list = field.Key.IsRepeated ? (IEnumerable)field.Value : new object[] { field.Value };
                foreach (object value in list)
                {
                    PrintValue(field.Key.Name, value, output, indent);
                }
            }
        }

        private static void PrintValue(string name, object value, TextWriter output, string indent)
        {
            IMessage sub = value as IMessage;
            if (sub != null)
            {
                output.WriteLine(indent + name + " {");
                Print(sub, output, indent + "  ");
                output.WriteLine(indent + "}");
                return;
            }
            string text;
            if (value is string)
            {
                text = "\"" + Escape(Encoding.UTF8.GetBytes((string)value)) + "\"";
            }
            else if (value is ByteString)
            {
                text = "\"" + Escape(((ByteString)value).ToByteArray()) + "\"";
            }
            else if (value is bool)
            {
                text = (bool)value ? "true" : "false";
            }
            else if (value is float)
            {
                text = ((float)value).ToString("r", CultureInfo.InvariantCulture);
            }
            else if (value is double)
            {
                text = ((double)value).ToString("r", CultureInfo.InvariantCulture);
            }
            else
            {
                text = System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            output.WriteLine(indent + name + ": " + text);
        }

        private static string Escape(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder(bytes.Length);
            foreach (byte b in bytes)
            {
                switch (b)
                {
                    case (byte)'\n': builder.Append("\\n"); break;
                    case (byte)'\r': builder.Append("\\r"); break;
                    case (byte)'\t': builder.Append("\\t"); break;
                    case (byte)'"': builder.Append("\\\""); break;
                    case (byte)'\'': builder.Append("\\\'"); break;
                    case (byte)'\\': builder.Append("\\\\"); break;
                    // Bytes 0x07, 0x08, 0x0B and 0x0C take the octal branch in this stub and print
                    // as \007, \010, \013 and \014. The runtime's TextFormat writes them as \a,
                    // \b, \v and \f.
                    default:
                        if (b >= 0x20 && b < 0x7F)
                        {
                            builder.Append((char)b);
                        }
                        else
                        {
                            builder.Append('\\');
                            builder.Append((char)('0' + ((b >> 6) & 3)));
                            builder.Append((char)('0' + ((b >> 3) & 7)));
                            builder.Append((char)('0' + (b & 7)));
                        }
                        break;
                }
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// The set fields of a generated message, read through its accessor table.
    /// </summary>
    internal interface IFieldSource
    {
        IEnumerable<KeyValuePair<FieldDescriptor, object>> SetFields();
    }
}
