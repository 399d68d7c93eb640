// Stands in for KafkaNet.Model.ConsumerOptions of the kafka-net client library (not served by any registry):
// the topic a consumer reads and the router that reaches its brokers.
namespace KafkaNet.Model
{
    public class ConsumerOptions
    {
        public ConsumerOptions(string topic, IBrokerRouter router)
        {
            Topic = topic;
            Router = router;
        }

        public string Topic { get; set; }

        public IBrokerRouter Router { get; set; }
    }
}
