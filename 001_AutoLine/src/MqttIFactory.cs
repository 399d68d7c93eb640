/*
 * Wraps one SDK MQTT client and turns each named production operation into a request that pairs a
 * region text with a function name and carries a JSON string built by the caller. The constructor
 * fetches the client from the SDK, connects it if it is not open yet, and counts the instance; the
 * finalizer closes the client only when that count falls to zero. Every public request method goes
 * through one of two private helpers. One only sends and returns a BaseResult; the other also
 * passes a waiting flag through and hands the reply back in an out parameter. TscGetSchedultPath,
 * TscUploadStart, TscUpload, TscGetResult and TscPressTemp send to the settable ResourceRegionText
 * instead of a fixed region, so set that property before calling them if the default region is not
 * wanted.
 */
using Kel.IFactory.Mqtt.Client;
using Common;

namespace AutoLine
{
	public class MqttIFactory
	{
		/// <summary>
		/// Set once in the constructor from the SDK and never reassigned; every request and
		/// Connect() go through this one client.
		/// </summary>
		private IIFactoryMqttClient _ifactoryClient;

		/// <summary>
		/// Region used by the Tsc methods that have no fixed region; it keeps this default until
		/// ResourceRegionText replaces it.
		/// </summary>
		private string _resourceRegionText = "produce.data.m8";

		/// <summary>
		/// Reused by Connect(). It is assigned only when the constructor receives something other
		/// than the empty string, so after new MqttIFactory("") it stays null.
		/// </summary>
		private string _sConnectText;

		/// <summary>
		/// Number of live wrapper instances sharing the SDK client.
		/// </summary>
		private static int _instanceCount;

		/// <summary>
		/// Write-only: callers can redirect later Tsc calls but cannot read the region back; those
		/// calls log the value they use.
		/// </summary>
		public string ResourceRegionText
		{
			set
			{
				_resourceRegionText = value;
			}
		}

		/// <summary>
		/// Returns the same client the request methods use, so anything done through it shares
		/// their connection state.
		/// </summary>
		public IIFactoryMqttClient IfactoryClient
		{
			get
			{
				return _ifactoryClient;
			}
		}

		/// <summary>
		/// Reports false while no client exists and otherwise the current IsOpen value; it never
		/// tries to connect.
		/// </summary>
		public bool IsConnect
		{
			get
			{
				if (_ifactoryClient == null)
				{
					return false;
				}
				return _ifactoryClient.IsOpen;
			}
		}

		/// <summary>
		/// 创建MqttIFactory类的实例
		/// </summary>
		/// <param name="sConnectText">参数格式：name=XXXX;password=XXXXXXXX</param>
		public MqttIFactory(string sConnectText)
		{
			// Counted before any connect attempt, so each constructed instance, connected or not,
			// is balanced by one decrement in the finalizer.
			System.Threading.Interlocked.Increment(ref _instanceCount);
			if (sConnectText != "")
			{
				_sConnectText = sConnectText;
			}
			// If the client returned here is already open, the connect step below is skipped and
			// sConnectText is not used.
			_ifactoryClient = IFactoryMqttClient.GetSdkObject();
			if (!_ifactoryClient.IsOpen)
			{
				// The outcome is only logged, not thrown or returned, so callers learn whether the
				// client is usable from IsConnect or Connect().
				_ifactoryClient.Connect(sConnectText);
				if (_ifactoryClient.IsOpen)
				{
					LogFile.LogHit("MqttIFactory():Connect ifactory server success.");
				}
				else
				{
					LogFile.LogHit("MqttIFactory():Connect ifactory server failure.");
				}
			}
		}

		/// <summary>
		/// 析构函数，关闭MqttIFactory实例
		/// </summary>
		~MqttIFactory()
		{
			// The client may be shared through GetSdkObject, so it is closed only when the last
			// live instance is collected.
			if (System.Threading.Interlocked.Decrement(ref _instanceCount) == 0 && _ifactoryClient != null && _ifactoryClient.IsOpen)
			{
				_ifactoryClient.Close();
				LogFile.LogHit("~MqttIFactory():Close ifactory.");
			}
		}

		/// <summary>
		/// Returns true at once if the client is already open. Otherwise it connects with the
		/// stored text and returns IsOpen as it stands after the attempt, so false means the client
		/// is still closed.
		/// </summary>
		public bool Connect()
		{
			bool bResult = false;
			if (_ifactoryClient.IsOpen)
			{
				return true;
			}
			_ifactoryClient.Connect(_sConnectText);
			if (_ifactoryClient.IsOpen)
			{
				bResult = true;
			}
			else
			{
				bResult = false;
			}
			return bResult;
		}

		/// <summary>
		/// 自定义方法的调用
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		private BaseResult CallByFunctionRegionAndNameWithResult(string sRegionText, string sFunctionName, string sJsonData, bool waiting, out RequestResultPair result)
		{
			// Forwards all five arguments unchanged. Region text and function name together select
			// the remote operation, and the client's RequstWithResult decides what waiting
			// changes.
			return _ifactoryClient.RequstWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// 自定义方法的调用
		/// </summary>
		/// <returns></returns>
		private BaseResult CallByFunctionRegionAndName(string sRegionText, string sFunctionName, string sJsonData)
		{
			// On this path only the client's BaseResult comes back; no reply payload is handed to
			// the caller.
			return _ifactoryClient.RequstWithNoResult(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用GetSchedultPath
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryGetSchedultPath(string sJsonData)
		{
			// Uses the same region and function as MqttIFactoryStfGetSchedultPath, but sends
			// without returning a reply.
			string sRegionText = "produce.act.schedultpath";
			string sFunctionName = "get";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用DbfUploadStart
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryUploadStartWithDBF(string sJsonData)
		{
			// Each of these non-Stf operations has a counterpart under the produce.act.stf prefix
			// with the same function name. For example, this region and produce.act.stf.start both
			// use UploadStart.
			string sRegionText = "produce.act.start";
			string sFunctionName = "UploadStart";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用DbfUpload
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryUploadWithDBF(string sJsonData)
		{
			// Upload operations use the function name upload. Here and in the stf.dbf variant only
			// the region text differs.
			string sRegionText = "produce.act.dbf";
			string sFunctionName = "upload";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用GetICResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryGetICResultWithDBF(string sJsonData)
		{
			// The ic and ag regions, and their Stf counterparts, all share getResult, so only the
			// region text tells them apart.
			string sRegionText = "produce.act.ic";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用GetAGResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryGetAGResultWithDBF(string sJsonData)
		{
			string sRegionText = "produce.act.ag";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfDbfUploadStart
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfUploadStartWithDBF(string sJsonData)
		{
			string sRegionText = "produce.act.stf.start";
			string sFunctionName = "UploadStart";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfDbfUpload
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfUploadWithDBF(string sJsonData)
		{
			string sRegionText = "produce.act.stf.dbf";
			string sFunctionName = "upload";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfGetICResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfGetICResultWithDBF(string sJsonData)
		{
			string sRegionText = "produce.act.stf.ic";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfGetAGResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfGetAGResultWithDBF(string sJsonData)
		{
			string sRegionText = "produce.act.stf.ag";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfUpload
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfUpload(string sJsonData)
		{
			// TransfData and GetResult under the Stf prefix have no non-Stf counterpart among
			// these methods.
			string sRegionText = "produce.act.stf.TransfData";
			string sFunctionName = "upload";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfGetResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfGetResult(string sJsonData)
		{
			string sRegionText = "produce.act.stf.GetResult";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndName(sRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// Mqtt向IFactory调用GetSchedultPath
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfGetSchedultPath(string sJsonData, bool waiting, out RequestResultPair result)
		{
			// Despite the Stf name, this uses the same produce.act.schedultpath region as
			// MqttIFactoryGetSchedultPath, not a produce.act.stf region.
			string sRegionText = "produce.act.schedultpath";
			string sFunctionName = "get";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用DbfUploadStart
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryUploadStartWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			// From here on, the region and function pairs above repeat, but through the
			// result-returning helper, so result is filled from the reply.
			string sRegionText = "produce.act.start";
			string sFunctionName = "UploadStart";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用DbfUpload
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryUploadWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.dbf";
			string sFunctionName = "upload";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用GetICResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryGetICResultWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.ic";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用GetAGResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryGetAGResultWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.ag";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfDbfUploadStart
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfUploadStartWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.stf.start";
			string sFunctionName = "UploadStart";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfDbfUpload
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfUploadWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.stf.dbf";
			string sFunctionName = "upload";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfGetICResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfGetICResultWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.stf.ic";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfGetAGResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfGetAGResultWithDBF(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.stf.ag";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfUpload
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfUpload(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.stf.TransfData";
			string sFunctionName = "upload";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用StfGetResult
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryStfGetResult(string sJsonData, bool waiting, out RequestResultPair result)
		{
			string sRegionText = "produce.act.stf.GetResult";
			string sFunctionName = "getResult";
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用GetSchedultPath
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="sFunctionName"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryTscGetSchedultPath(string sJsonData, string sFunctionName, bool waiting, out RequestResultPair result)
		{
			// Unlike the other Tsc methods, the function name comes from the caller, so any
			// function under the current resource region can be requested. The region and function
			// are logged at debug level before sending.
			LogFile.LogDebug(string.Format("<==MqttIFactoryTscGetSchedultPath() ResourceRegionText:{0} FunctionName:{1}", _resourceRegionText, sFunctionName));
			return CallByFunctionRegionAndNameWithResult(_resourceRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用TSC上传开始
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryTscUploadStart(string sJsonData, bool waiting, out RequestResultPair result)
		{
			// Lowercase uploadStart, unlike UploadStart in the fixed-region start methods; the
			// string is sent exactly as written.
			string sFunctionName = "uploadStart";
			LogFile.LogDebug(string.Format("<==MqttIFactoryTscUploadStart() ResourceRegionText:{0} FunctionName:{1}", _resourceRegionText, sFunctionName));
			return CallByFunctionRegionAndNameWithResult(_resourceRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用DbfUpload
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryTscUpload(string sJsonData, bool waiting, out RequestResultPair result)
		{
			// With no ResourceRegionText set, this sends upload to the default produce.data.m8
			// region.
			string sFunctionName = "upload";
			LogFile.LogDebug(string.Format("<==MqttIFactoryTscUpload() ResourceRegionText:{0} FunctionName:{1}", _resourceRegionText, sFunctionName));
			return CallByFunctionRegionAndNameWithResult(_resourceRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// Mqtt向IFactory调用 TSC取回bganal
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryTscGetResult(string sJsonData, bool waiting, out RequestResultPair result)
		{
			// Calls getResult_v2 rather than getResult. The barcode payload from
			// MqttJsonHelper.MqttGetJsonParameterByBarcode has the TSCgetresult_v2Data shape.
			string sFunctionName = "getResult_v2";
			LogFile.LogDebug(string.Format("<==MqttIFactoryTscGetResult() ResourceRegionText:{0} FunctionName:{1}", _resourceRegionText, sFunctionName));
			return CallByFunctionRegionAndNameWithResult(_resourceRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// 压力探测结果传递接口
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryTscPressTemp(string sJsonData)
		{
			// The only Tsc method without a reply: the add request goes to the resource region and
			// only its BaseResult returns.
			string sFunctionName = "add";
			LogFile.LogDebug(string.Format("<==MqttIFactoryTscPressTemp() ResourceRegionText:{0} FunctionName:{1}", _resourceRegionText, sFunctionName));
			return CallByFunctionRegionAndName(_resourceRegionText, sFunctionName, sJsonData);
		}

		/// <summary>
		/// 查询是否压差调用的函数
		/// </summary>
		/// <param name="sJsonData"></param>
		/// <param name="waiting"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public BaseResult MqttIFactoryIsGroupByILV(string sJsonData, bool waiting, out RequestResultPair result)
		{
			// Uses a fixed common region, so changing ResourceRegionText has no effect on this
			// query.
			string sRegionText = "produce.common.ilvGroup";
			string sFunctionName = "get";
			LogFile.LogDebug(string.Format("<==MqttIFactoryIsGroupByILV() sRegionText:{0} FunctionName:{1}", sRegionText, sFunctionName));
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}

		/// <summary>
		/// 获取TSC基本信息
		/// </summary>
		public BaseResult MqttIFactoryTscGet(string sJsonData, bool waiting, out RequestResultPair result)
		{
			// Also uses a fixed region independent of ResourceRegionText; its log line labels the
			// same two values differently.
			string sRegionText = "produce.device.startup";
			string sFunctionName = "get";
			LogFile.LogDebug(string.Format("<==MqttIFactoryTscGet() 接口资源标识:{0} 请求操作:{1}", sRegionText, sFunctionName));
			return CallByFunctionRegionAndNameWithResult(sRegionText, sFunctionName, sJsonData, waiting, out result);
		}
	}
}
