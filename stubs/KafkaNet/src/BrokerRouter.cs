// Stands in for KafkaNet.BrokerRouter of the kafka-net client library (not served by any registry): it holds
// the broker addresses; the connections are made by the served Confluent.Kafka client the producer and
// consumer hand on to.
using KafkaNet.Model;

namespace KafkaNet
{
    public class BrokerRouter : IBrokerRouter
    {
        public BrokerRouter(KafkaOptions kafkaOptions)
        {
            Options = kafkaOptions;
        }

        public KafkaOptions Options { get; private set; }
    }
}
