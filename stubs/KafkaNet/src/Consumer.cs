// Stands in for KafkaNet.Consumer of the kafka-net client library (not served by any registry): the topic is
// read from its start through the served Confluent.Kafka client, without committing offsets (kafka-net's
// consumer keeps its offsets itself); Consume yields the messages as they come, without end.
using System;
using System.Collections.Generic;
using System.Threading;
using Confluent.Kafka;
using KafkaNet.Model;

namespace KafkaNet
{
    public class Consumer : IDisposable
    {
        private readonly ConsumerOptions _options;
        private readonly IConsumer<byte[], byte[]> _consumer;

        public Consumer(ConsumerOptions options)
        {
            _options = options;
            NativeLibrary.Load();
            ConsumerConfig config = new ConsumerConfig
            {
                BootstrapServers = options.Router.Options.BootstrapServers,
                GroupId = "kafka-net-" + Guid.NewGuid().ToString("N"),
                AutoOffsetReset = AutoOffsetReset.Earliest,
                EnableAutoCommit = false
            };
            _consumer = new ConsumerBuilder<byte[], byte[]>(config).Build();
            _consumer.Subscribe(options.Topic);
        }

        public IEnumerable<Protocol.Message> Consume(CancellationToken? cancellationToken = null)
        {
            CancellationToken token = cancellationToken ?? CancellationToken.None;
            while (!token.IsCancellationRequested)
            {
                ConsumeResult<byte[], byte[]> result = _consumer.Consume(token);
                if (result == null || result.Message == null) continue;
                yield return new Protocol.Message
                {
                    Key = result.Message.Key,
                    Value = result.Message.Value,
                    Offset = result.Offset.Value,
                    PartitionId = result.Partition.Value
                };
            }
        }

        public void Dispose()
        {
            _consumer.Close();
            _consumer.Dispose();
        }
    }
}
