/*
 * Reads a fixture's formation results from the MES when the MES type is Restful; any other type is
 * reported and fails. Barcodes come from the backup source CSV located by
 * Other.GetBackupSourceBarcodePath. Their non-blank values are sent to the MES with the configured
 * process code, and the returned barcode-to-result map is written back onto the list. Each barcode
 * row then becomes one FormationResult numbered by its position, and the results are printed
 * through CustomizeResult.PrintResult. In analog-docking mode no MES call is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Log;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;
using Common.Resource;
using System.IO;
using BatMes.Service.SDK;

namespace AutoLineLogistics.Process.GetResult
{
    public class MESResult
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // Cleared before anything else, so a run that fails before the final loop leaves
                // the fixture with no results rather than stale ones.
                fix.listFormationResult.Clear();

                if(ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.Restful)
                {
                    if(!R7MESResult(fix))
                    {
                        return false;
                    }
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MID, "MESResult当前选择的mes类型没有实现功能");
                    return false;
                }

                return true;
            }
            catch(Exception ex)
            {
                LogFile.LogErr("MESResult Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, "从mes获取结果失败：" + ex.Message);
                return false;
            }
        }

        private bool R7MESResult(FixStatusPlus fix)
        {
            string strFileSourcePath = Offer.Other.Other.GetBackupSourceBarcodePath(fix);

            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

            if(File.Exists(strFileSourcePath))
            {
                BarcodeFile.LoadCsvBarcode(strFileSourcePath, (int)ConfigVariable.Instance.SysConfig.sysSet.BarcodeCountEachUnit, listBarcode);
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format("条码备份源文件{0}不存在", strFileSourcePath));
                return false;
            }

            // Blank barcodes are left out of the MES request but stay in listBarcode, so they
            // still get a result row.
            IEnumerable<string> curBarArr = listBarcode.Where(f => !string.IsNullOrWhiteSpace(f.Barcode)).Select(f => f.Barcode);

            BatMes.Service.SDK.Fc.IFc fc = new BatMes.Service.SDK.Fc.FcRestful();
            int processCode = ConfigVariable.Instance.ConfigPlus.nOperationID_R7MES;
            BatMes.Service.Model.ServiceResult<Dictionary<string, string>> curResult = new BatMes.Service.Model.ServiceResult<Dictionary<string, string>>();
            if (ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
            {
                curResult.Code = BatMes.Service.Model.ServiceResultCode.OK;
                curResult.Data = new Dictionary<string, string>();
                foreach (BarcodeDefine curBarcodeDefine in listBarcode)
                {
                    // Keys come from every row, blanks included, and every one gets result "0"; a
                    // repeated barcode just overwrites the same key.
                    curResult.Data[curBarcodeDefine.Barcode] = "0";
                }
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.INF, "MES模拟对接,mes结果");
            }
            else
            {
                curResult = fc.Result(processCode, curBarArr.ToArray());
            }

            if (curResult.Code != BatMes.Service.Model.ServiceResultCode.OK)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format("从mes获取结果失败,返回错误代码:{0},错误信息:{1}", curResult.Code, curResult.Message));
                return false;
            }
            

            // Every row starts at "-2", which remains as the result for any barcode the returned
            // map does not contain.
            for (int i = 0; i < listBarcode.Count; i++)
            {
                listBarcode[i].FormResult = "-2";
            }

            for (int i = 0; i < listBarcode.Count; i++)
            {
                if (curResult.Data.ContainsKey(listBarcode[i].Barcode))
                {
                    listBarcode[i].FormResult = curResult.Data[listBarcode[i].Barcode];
                }
            }

            for (int i = 0; i < listBarcode.Count; i++)
            {
                FormationResult testResult = new FormationResult();
                // Channel numbers are 1-based row positions in the backup file. int.Parse throws
                // on a non-numeric result, and the catch in Run reports it as a failure.
                testResult.ChlID = i + 1;
                testResult.strBarcode = listBarcode[i].Barcode;
                testResult.TestResult = int.Parse(listBarcode[i].FormResult);

                fix.listFormationResult.Add(testResult);
            }

            CustomizeResult.PrintResult(fix);

            return true;
        }
    }
}
