// Stands in for Kel.IFactory.Mqtt.Client.IFactoryMqttClient of the Kel IFactory MQTT client SDK (not served by
// any registry). The SDK's own wire format is not known here; this one is chosen and kept plain:
// - broker: "Host" and "Port" of Kel.IFactory.Mqtt.Client.ini beside the program (lines key=value),
//   else 127.0.0.1:1883; "TimeoutMs" (default 30000) bounds the wait for a reply;
// - a request is published to "<region>/<function>" as {"requestId", "replyTo", "data"} (data: the caller's JSON);
// - the server answers on replyTo ("<clientId>/reply") with {"requestId", "code", "msg", "data"}.
// Without a broker, Connect leaves the client closed and each request answers code -1 with the network error.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Kel.IFactory.Mqtt.Client
{
    public class IFactoryMqttClient : IIFactoryMqttClient
    {
        private static readonly object _sdkLock = new object();
        private static IFactoryMqttClient _sdkObject;

        private readonly ConcurrentDictionary<string, RequestResultPair> _pending = new ConcurrentDictionary<string, RequestResultPair>();
        private readonly string _clientId;
        private MqttConnection _connection;
        private string _lastError = "not connected";

        public event ReceiveResultEventHandler OnReceiveResult;

        private IFactoryMqttClient()
        {
            _clientId = "bts-" + Environment.MachineName + "-" + Process.GetCurrentProcess().Id;
        }

        /// <summary>The one client of the process (the SDK hands out a shared object).</summary>
        public static IIFactoryMqttClient GetSdkObject()
        {
            lock (_sdkLock)
            {
                if (_sdkObject == null)
                {
                    _sdkObject = new IFactoryMqttClient();
                }
                return _sdkObject;
            }
        }

        public bool IsOpen
        {
            get { return _connection != null && _connection.IsOpen; }
        }

        private string ReplyTopic
        {
            get { return _clientId + "/reply"; }
        }

        public void Connect(string sConnectText)
        {
            if (IsOpen) return;
            string name = null;
            string password = null;
            foreach (string part in (sConnectText ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string key = part.Substring(0, eq).Trim().ToLowerInvariant();
                string value = part.Substring(eq + 1).Trim();
                if (key == "name") name = value;
                else if (key == "password") password = value;
            }
            // A text without name=/password= pairs (the line passes its device group ID) is the user name.
            if (name == null && password == null && !string.IsNullOrWhiteSpace(sConnectText) && sConnectText.IndexOf('=') < 0)
            {
                name = sConnectText.Trim();
            }
            Dictionary<string, string> settings = ReadSettings();
            string host = settings.ContainsKey("host") ? settings["host"] : "127.0.0.1";
            int port;
            if (!settings.ContainsKey("port") || !int.TryParse(settings["port"], out port)) port = 1883;
            MqttConnection connection = new MqttConnection();
            connection.MessageReceived += OnMessage;
            try
            {
                connection.Open(host, port, _clientId, name, password, Timeout(settings));
                connection.Subscribe(ReplyTopic);
                _connection = connection;
            }
            catch (Exception ex)
            {
                _lastError = ex.Message;
                connection.Close();
            }
        }

        public void Close()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection = null;
            }
            _lastError = "not connected";
        }

        public BaseResult RequstWithResult(string sRegionText, string sFunctionName, string sJsonData, bool waiting, out RequestResultPair result)
        {
            result = new RequestResultPair(Guid.NewGuid().ToString("N"), sRegionText, sFunctionName, sJsonData);
            BaseResult sent = Publish(result, true);
            if (sent.code != 0 || !waiting)
            {
                return sent;
            }
            if (!result.Replied.WaitOne(Timeout(ReadSettings())))
            {
                RequestResultPair dropped;
                _pending.TryRemove(result.RequestId, out dropped);
                return new BaseResult { code = -1, msg = "No reply from the IFactory server to " + sRegionText + "/" + sFunctionName + " in time." };
            }
            return result.Result;
        }

        public BaseResult RequstWithNoResult(string sRegionText, string sFunctionName, string sJsonData)
        {
            RequestResultPair pair = new RequestResultPair(Guid.NewGuid().ToString("N"), sRegionText, sFunctionName, sJsonData);
            return Publish(pair, false);
        }

        /// <summary>Sends the request; the answer tells whether it went out (code 0) or why not (code -1).</summary>
        private BaseResult Publish(RequestResultPair pair, bool expectReply)
        {
            if (!IsOpen)
            {
                return new BaseResult { code = -1, msg = _lastError };
            }
            JObject envelope = new JObject();
            envelope["requestId"] = pair.RequestId;
            if (expectReply) envelope["replyTo"] = ReplyTopic;
            envelope["data"] = ParseData(pair.RequestData);
            if (expectReply) _pending[pair.RequestId] = pair;
            try
            {
                _connection.Publish(pair.RegionText + "/" + pair.FunctionName, envelope.ToString(Formatting.None));
            }
            catch (Exception ex)
            {
                RequestResultPair dropped;
                _pending.TryRemove(pair.RequestId, out dropped);
                _lastError = ex.Message;
                _connection.Close();
                return new BaseResult { code = -1, msg = ex.Message };
            }
            return new BaseResult { code = 0, msg = "sent", data = pair.RequestId };
        }

        private void OnMessage(string topic, byte[] payload)
        {
            JObject reply;
            try
            {
                reply = JObject.Parse(Encoding.UTF8.GetString(payload));
            }
            catch (JsonException)
            {
                return;
            }
            string requestId = (string)reply["requestId"];
            RequestResultPair pair;
            if (requestId == null || !_pending.TryRemove(requestId, out pair)) return;
            BaseResult result = new BaseResult();
            JToken code = reply["code"];
            result.code = code != null && code.Type == JTokenType.Integer ? (int)code : -1;
            result.msg = (string)reply["msg"];
            JToken data = reply["data"];
            result.data = data == null || data.Type == JTokenType.Null ? null : (data.Type == JTokenType.String ? (object)(string)data : data);
            pair.Result = result;
            pair.Replied.Set();
            ReceiveResultEventHandler handler = OnReceiveResult;
            if (handler != null) handler(pair);
        }

        private static JToken ParseData(string json)
        {
            if (string.IsNullOrEmpty(json)) return JValue.CreateNull();
            try
            {
                return JToken.Parse(json);
            }
            catch (JsonException)
            {
                return new JValue(json);
            }
        }

        private static int Timeout(Dictionary<string, string> settings)
        {
            int ms;
            if (settings.ContainsKey("timeoutms") && int.TryParse(settings["timeoutms"], out ms) && ms > 0) return ms;
            return 30000;
        }

        private static Dictionary<string, string> ReadSettings()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kel.IFactory.Mqtt.Client.ini");
            if (!File.Exists(path)) return settings;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0 || line.TrimStart().StartsWith(";") || line.TrimStart().StartsWith("[")) continue;
                settings[line.Substring(0, eq).Trim().ToLowerInvariant()] = line.Substring(eq + 1).Trim();
            }
            return settings;
        }
    }
}
