// Stands in for Kel.IFactory.Mqtt.Client.RequestResultPair of the Kel IFactory MQTT client SDK (not served by
// any registry): one request sent to the IFactory server and the reply that came back for it.
using System.Threading;

namespace Kel.IFactory.Mqtt.Client
{
    public class RequestResultPair
    {
        public RequestResultPair(string requestId, string regionText, string functionName, string requestData)
        {
            RequestId = requestId;
            RegionText = regionText;
            FunctionName = functionName;
            RequestData = requestData;
        }

        public string RequestId { get; private set; }

        public string RegionText { get; private set; }

        public string FunctionName { get; private set; }

        public string RequestData { get; private set; }

        /// <summary>The server's reply; null until it has come.</summary>
        public BaseResult Result { get; internal set; }

        internal ManualResetEvent Replied { get; } = new ManualResetEvent(false);
    }
}
