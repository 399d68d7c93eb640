// Stands in for KafkaNet.Protocol.Message of the kafka-net client library (not served by any registry): one
// Kafka message (key and value as bytes, UTF-8 when made from text).
using System.Text;

namespace KafkaNet.Protocol
{
    public class Message
    {
        public Message()
        {
        }

        public Message(string value, string key = null)
        {
            Key = key == null ? null : Encoding.UTF8.GetBytes(key);
            Value = value == null ? null : Encoding.UTF8.GetBytes(value);
        }

        public byte[] Key { get; set; }

        public byte[] Value { get; set; }

        /// <summary>Offset and partition of a message read from the broker.</summary>
        public long Offset { get; set; }

        public int PartitionId { get; set; }
    }
}
