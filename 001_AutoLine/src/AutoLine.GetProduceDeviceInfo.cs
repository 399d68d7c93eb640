using System;
using Common;
using Kel.IFactory.Mqtt.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Before the MQTT data upload: asks the factory system for the production data of the
        /// device group (produce.device.startup, get, by DeviceGroupDID) and takes each Startup
        /// field it returns with a value into the file-data settings (_dictMqttFileDataConfigText)
        /// the upload's file data is built from. Debug mode, no connection or a failed reply keep
        /// the configured values.
        /// </summary>
        private void GetProduceDeviceInfo(FixtureStatus fix, ref MqttIFactory mqtt)
        {
            try
            {
                if (Config.DebugMode)
                {
                    LogFile.LogHit(string.Format("夹具{0} 模拟模式 不获取设备生产信息", fix.FixtureID));
                    return;
                }
                if (mqtt == null)
                {
                    return;
                }
                if (!mqtt.IsConnect)
                {
                    mqtt.Connect();
                }
                DeviceConfigGet request = new DeviceConfigGet();
                request.DeviceGroupDID = _dictMqttFileDataConfigText.ContainsKey("DeviceGroupDID")
                    ? _dictMqttFileDataConfigText["DeviceGroupDID"] : string.Empty;
                RequestResultPair pair = null;
                BaseResult result = mqtt.MqttIFactoryTscGet(JsonConvert.SerializeObject(request), true, out pair);
                if (result == null || !result.IsSuccess || result.data == null)
                {
                    LogFile.LogErr(string.Format("夹具{0} 获取设备生产信息失败:{1}", fix.FixtureID, result == null ? "" : result.msg));
                    return;
                }
                string sData = result.data as string ?? JsonConvert.SerializeObject(result.data);
                JObject jData = JObject.Parse(sData);
                foreach (System.Reflection.PropertyInfo prop in typeof(Startup).GetProperties())
                {
                    JToken token = jData[prop.Name];
                    if (token == null || string.IsNullOrWhiteSpace(token.ToString()))
                    {
                        continue;
                    }
                    _dictMqttFileDataConfigText[prop.Name] = token.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetProduceDeviceInfo:" + ex.ToString());
            }
        }
    }
}
