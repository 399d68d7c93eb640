// Stands in for KafkaNet.Producer of the kafka-net client library (not served by any registry): messages are
// produced through the served Confluent.Kafka client to the router's brokers; a broker that cannot be reached
// fails the returned task with Confluent.Kafka's ProduceException.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Confluent.Kafka;
using KafkaNet.Protocol;

namespace KafkaNet
{
    public class Producer : IDisposable
    {
        private readonly IProducer<byte[], byte[]> _producer;

        public Producer(IBrokerRouter brokerRouter)
        {
            BrokerRouter = brokerRouter;
            NativeLibrary.Load();
            ProducerConfig config = new ProducerConfig { BootstrapServers = brokerRouter.Options.BootstrapServers };
            _producer = new ProducerBuilder<byte[], byte[]>(config).Build();
        }

        public IBrokerRouter BrokerRouter { get; private set; }

        public async Task<List<ProduceResponse>> SendMessageAsync(string topic, IEnumerable<Protocol.Message> messages)
        {
            List<ProduceResponse> responses = new List<ProduceResponse>();
            foreach (Protocol.Message message in messages)
            {
                DeliveryResult<byte[], byte[]> result = await _producer.ProduceAsync(topic, new Message<byte[], byte[]> { Key = message.Key, Value = message.Value }).ConfigureAwait(false);
                responses.Add(new ProduceResponse
                {
                    Topic = result.Topic,
                    PartitionId = result.Partition.Value,
                    Offset = result.Offset.Value,
                    Error = 0
                });
            }
            return responses;
        }

        public void Dispose()
        {
            _producer.Dispose();
        }
    }
}
