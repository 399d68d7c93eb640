// Stands in for KafkaNet.Protocol.ProduceResponse of the kafka-net client library (not served by any
// registry): where the broker stored a produced message.
namespace KafkaNet.Protocol
{
    public class ProduceResponse
    {
        public string Topic { get; set; }

        public int PartitionId { get; set; }

        public short Error { get; set; }

        public long Offset { get; set; }
    }
}
