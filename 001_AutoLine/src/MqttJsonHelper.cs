/*
 * Builds request JSON strings and reads fields out of replies. Two builders serialize small
 * objects. Two readers serialize a BaseResult back to JSON text, parse it, and pull out named
 * fields. The readers log the full reply text and let any parse, cast or missing-field exception
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Kel.IFactory.Mqtt.Client;
using Common;

namespace AutoLine
{
	public class MqttJsonHelper
	{
		/// <summary>
		/// 根据条码信息生成json，使用stf读pressItra的时候使用
		/// </summary>
		/// <param name="listBarcode"></param>
		/// <returns></returns>
		public static string MqttGetJsonParameterByBarcode(List<string> listBarcode, string sFlowType = "")
		{
			TSCgetresult_v2Data mqttJsonData = new TSCgetresult_v2Data();
			mqttJsonData.BatteryBarCodes = listBarcode;
			mqttJsonData.Type = sFlowType;

			// For ["A1","A2"] and the default type this yields
			// {"BatteryBarCodes":["A1","A2"],"Type":""}; a null list is written as null.
			return JsonConvert.SerializeObject(mqttJsonData);
		}

		/// <summary>
		/// 根据DBF名称生成json
		/// </summary>
		/// <param name="sDBFFileName"></param>
		/// <returns></returns>
		public static string MqttGetJsonParameterByDbfFileName(string sDBFFileName)
		{
			Dictionary<string, string> dicIFactoryJson = new Dictionary<string, string>();
			dicIFactoryJson.Add("DBF_Name", sDBFFileName);

			// A one-key object: "T1.dbf" gives {"DBF_Name":"T1.dbf"}.
			return JsonConvert.SerializeObject(dicIFactoryJson);
		}
		/// <summary>
		/// 获取数据库返回结果的字段内容
		/// </summary>
		/// <param name="baseresult"></param>
		/// <param name="sFieldCellNameText"></param>
		/// <param name="sFieldText"></param>
		/// <returns></returns>
		public static Dictionary<string, string> MqttGetDataFieldContents(BaseResult baseresult, string sFieldCellNameText = "CellName", string sFieldText = "Result")
		{
			Dictionary<string, string> cells = new Dictionary<string, string>();

			string sJsonText = JsonConvert.SerializeObject(baseresult);
			LogFile.LogHit("<==MqttGetDataFieldContents() sJsonText:"+sJsonText);
			try
			{
				// data is parsed again from its text form, which works whether it holds a JSON
				// array or a string containing one; anything else fails the JArray cast and
				// throws.
				JArray jData = (JArray)JsonConvert.DeserializeObject(((Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(sJsonText))["data"].ToString());
				for (int i = 0; i < jData.Count; i++)
				{
					string sCellNameText = jData[i][sFieldCellNameText].ToString();
					// The first entry per cell name wins: rows B1/OK then B1/NG give {B1:OK} and
					// log B1 as repeated. A row missing either field throws.
					if (!cells.ContainsKey(sCellNameText))
					{
						cells.Add(sCellNameText, jData[i][sFieldText].ToString());
					}
					else
					{
						LogFile.LogHit("<==MqttGetDataFieldContents() 重复条码:"+sCellNameText);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			return cells;
		}

		/// <summary>
		/// 获取返回结果的指定字段内容
		/// </summary>
		/// <param name="baseresult"></param>
		/// <param name="sFirstFieldText"></param>
		/// <param name="sSecondFieldText"></param>
		/// <returns></returns>
		public static string MqttGetFieldContent(BaseResult baseresult, string sFirstFieldText, string sSecondFieldText = "Result")
		{
			string sResult = string.Empty;

			string sJsonText = JsonConvert.SerializeObject(baseresult);
			LogFile.LogHit("MqttGetFieldContent() sJsonText:"+sJsonText);
			try
			{
				JObject jData = (JObject)JsonConvert.DeserializeObject(sJsonText);
				// Only the pair data and Result reads a nested field. Any other call returns the
				// top-level sFirstFieldText value and ignores sSecondFieldText, so
				// ("data","Other") returns the whole data text.
				if (sFirstFieldText == "data" && sSecondFieldText == "Result")
				{
					jData = (JObject)JsonConvert.DeserializeObject(jData[sFirstFieldText].ToString());
					sResult = jData[sSecondFieldText].ToString();
					LogFile.LogHit(string.Format("从IFactory返回的结果为:{0}-{1}", sSecondFieldText, sResult));
				}
				else
				{
					sResult = jData[sFirstFieldText].ToString();
					LogFile.LogHit(string.Format("从IFactory返回的结果为:{0}-{1}", sFirstFieldText, sResult));
				}
			}
			catch (Exception)
			{
				throw;
			}
			return sResult;
		}
	}
}
