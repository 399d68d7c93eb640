// Stands in for Kel.IFactory.Mqtt.Client.BaseResult of the Kel IFactory MQTT client SDK (not served by any
// registry): the reply of the IFactory server to one request, code 0 meaning success.
using Newtonsoft.Json;

namespace Kel.IFactory.Mqtt.Client
{
    public class BaseResult
    {
        /// <summary>Reply code of the server; 0 is success, anything else an error.</summary>
        public int code { get; set; }

        /// <summary>Message of the server (or of the client when no reply came).</summary>
        public string msg { get; set; }

        /// <summary>Reply data: the JSON the server sent (an object or array), or a text set by the caller.</summary>
        public object data { get; set; }

        /// <summary>True when the server answered success (code 0).</summary>
        [JsonIgnore]
        public bool IsSuccess
        {
            get { return code == 0; }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
