/*
 * Builds small JSON request strings with Newtonsoft.Json and parses a JSON result reply into a
 * dictionary from barcode to result text.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Common;

namespace AutoLine
{
    public class JsonHelper
    {
        public static string GetJsonParameterByBarcode(List<string> listBarcode)
        {
            // A list holding A and B becomes ["A","B"].
            return JsonConvert.SerializeObject(listBarcode);
        }
        public static string JsonParameterByDBFFileName(string sDBFFileName)
        {
            // Produces a one-property object, e.g. {"DBF_Name":"x"}.
            return JsonConvert.SerializeObject(new Dictionary<string, string> { { "DBF_Name", sDBFFileName} });
        }

       

        

        /// <summary>
        /// 由json文本解析Resule
        /// </summary>
        public static Dictionary<string, string> AnalysisResultData(string sBaseResult, ref bool bGroup, string sFieldCellNameText = "CellName", string sFieldText = "Result")
        {
            Dictionary<string, string> dictionaryCellResult = new Dictionary<string, string>();
            LogFile.LogHit("<==AnalysisResultData() 解析获取结果的返回值sJsonText:" + sBaseResult);

            try
            {
                // The Data value is turned back into text and parsed again, so this works whether
                // Data holds an array or a JSON string containing one.
                string sJsonText = ((JObject)JsonConvert.DeserializeObject(sBaseResult))["Data"].ToString();

                JArray arry = (JArray)JsonConvert.DeserializeObject(sJsonText);
                // The group flag comes from the first element only; an empty array throws here,
                // and the exception is rethrown unchanged to the caller.
                bGroup = Convert.ToBoolean( arry[0]["IsGroup"].ToString());
                for (int i = 0; i < arry.Count; i++)
                {
                    string sKey = arry[i][sFieldCellNameText].ToString();
                    // Duplicate barcodes keep the first result and are logged, e.g. A with 0 then
                    // A with 1 leaves A mapped to 0.
                    if (!dictionaryCellResult.ContainsKey(sKey))
                    {
                        dictionaryCellResult.Add(sKey, arry[i][sFieldText].ToString());
                    }
                    else
                    {
                        LogFile.LogHit("<==AnalysisResultData() 重复条码:" + sKey);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return dictionaryCellResult;
        }
    }
}
