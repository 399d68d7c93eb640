// Stands in for KafkaNet.Model.KafkaOptions of the kafka-net client library (not served by any registry): the
// brokers a client starts from.
using System;
using System.Collections.Generic;
using System.Linq;

namespace KafkaNet.Model
{
    public class KafkaOptions
    {
        public KafkaOptions(params Uri[] kafkaServerUri)
        {
            KafkaServerUri = kafkaServerUri.ToList();
        }

        public List<Uri> KafkaServerUri { get; set; }

        /// <summary>The brokers as "host:port,host:port" (port 9092 when the address has none).</summary>
        internal string BootstrapServers
        {
            get { return string.Join(",", KafkaServerUri.Select(u => u.Host + ":" + (u.IsDefaultPort || u.Port <= 0 ? 9092 : u.Port))); }
        }
    }
}
