// Stands in for Kel.IFactory.Mqtt.Client.IIFactoryMqttClient of the Kel IFactory MQTT client SDK (not served
// by any registry): the client the auto line calls the IFactory server through.
namespace Kel.IFactory.Mqtt.Client
{
    public delegate void ReceiveResultEventHandler(RequestResultPair args);

    public interface IIFactoryMqttClient
    {
        /// <summary>True while the connection to the broker is up.</summary>
        bool IsOpen { get; }

        /// <summary>Raised for each reply of the server that answers a request of this client.</summary>
        event ReceiveResultEventHandler OnReceiveResult;

        /// <summary>Connects; sConnectText is "name=XXXX;password=XXXXXXXX", or just a name (the line passes its device group ID).</summary>
        void Connect(string sConnectText);

        void Close();

        /// <summary>Sends a request and, when waiting, blocks until the server's reply (or the timeout).</summary>
        BaseResult RequstWithResult(string sRegionText, string sFunctionName, string sJsonData, bool waiting, out RequestResultPair result);

        /// <summary>Sends a request whose reply is not waited for.</summary>
        BaseResult RequstWithNoResult(string sRegionText, string sFunctionName, string sJsonData);
    }
}
