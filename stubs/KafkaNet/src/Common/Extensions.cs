// Stands in for KafkaNet.Common.Extensions of the kafka-net client library (not served by any registry): the
// byte helpers the library's callers use.
using System.Text;

namespace KafkaNet.Common
{
    public static class Extensions
    {
        public static string ToUtf8String(this byte[] value)
        {
            return value == null ? string.Empty : Encoding.UTF8.GetString(value);
        }
    }
}
