// Stands in for KafkaNet.IBrokerRouter of the kafka-net client library (not served by any registry): what
// producers and consumers reach the brokers through.
using KafkaNet.Model;

namespace KafkaNet
{
    public interface IBrokerRouter
    {
        KafkaOptions Options { get; }
    }
}
