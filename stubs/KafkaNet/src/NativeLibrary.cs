// Part of the stand-in for the kafka-net client library (KafkaNet, not served by any registry): under Mono on
// Linux, Confluent.Kafka is pointed at the librdkafka the build copies beside the program.
using System;
using System.IO;

namespace KafkaNet
{
    internal static class NativeLibrary
    {
        private static readonly object _lock = new object();
        private static bool _loaded;

        public static void Load()
        {
            lock (_lock)
            {
                if (_loaded || Environment.OSVersion.Platform != PlatformID.Unix) return;
                string path = Path.Combine(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "librdkafka"), "linux-x64"), "librdkafka.so");
                if (File.Exists(path) && !Confluent.Kafka.Library.IsLoaded)
                {
                    Confluent.Kafka.Library.Load(path);
                }
                _loaded = true;
            }
        }
    }
}
