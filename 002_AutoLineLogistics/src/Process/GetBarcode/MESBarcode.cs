/*
 * Fills a fixture's barcode list from the MES by its tray code when the configured MES type is
 * Restful or R7MES; any other type is reported and fails. In analog-docking mode no MES call is
 * made, and a generated barcode is built for every configured channel instead. Both paths produce
 * a dictionary keyed by 1-based channel number, which is then mapped onto the fixture's channel
 * configuration in order. Failures are reported through SendTip and returned as false, and
 * exceptions are also written to the error log.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Log;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;
using Common.Resource;
using BatMes.Service.SDK;

namespace AutoLineLogistics.Process.GetBarcode
{
    public class MESBarcode
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // Restful and R7MES both go through the same RESTful SDK client in
                // R7MESGetBarcode.
                if(ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.Restful || ConfigVariable.Instance.ConfigPlus.currMesType == MethodOfObta.MESType.R7MES)
                {
                    if(!R7MESGetBarcode(fix))
                    {
                        return false;
                    }
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MID, "MESBarcode当前选择的mes类型没有实现功能");
                    return false;
                }

                return true;
            }
            catch(Exception ex)
            {
                LogFile.LogErr("MESBarcode Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, "从mes获取条码失败：" + ex.Message);
                return false;
            }
        }

        private bool R7MESGetBarcode(FixStatusPlus fix)
        {
            // The list is replaced before any MES call, so a failed fetch leaves the fixture with
            // an empty list rather than its previous barcodes.
            fix.ListBarcode = new List<BarcodeDefine>();

            BatMes.Service.SDK.Common.ICommon common = new BatMes.Service.SDK.Common.CommonRestful();
            BatMes.Service.Model.ServiceResult<Dictionary<int, string>> curMESResult = new BatMes.Service.Model.ServiceResult<Dictionary<int, string>>();
            if(ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
            {
                curMESResult.Code = BatMes.Service.Model.ServiceResultCode.OK;
                curMESResult.Data = new Dictionary<int, string>();
                foreach (FixtureConfig curFixtureConfig in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
                {
                    // Keys are channel Index+1 to match the MES result format, and the value joins
                    // the current timestamp with a three-digit channel number; channel Index 4
                    // gives a barcode ending in 005.
                    curMESResult.Data[curFixtureConfig.Index+1] = string.Format("VirBarcode{0}{1:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"), curFixtureConfig.Index + 1);
                }
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.INF, "MES模拟对接,生成假条码");
            }
            else
            {
                /*MES将托盘条码所在的载具上所有BATTERYO信息**/
                curMESResult = common.TrayBatteryList(fix.TrayCode);
            }
            // Analog mode always passes this check, because its code was set to OK above.
            if (curMESResult.Code != BatMes.Service.Model.ServiceResultCode.OK)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format("从mes获取条码失败,返回错误代码:{0},错误信息:{1}", curMESResult.Code, curMESResult.Message));
                return false;
            }


            // Builds the list in configuration order, so position i lines up with the i-th
            // configured channel. A channel missing from the MES data gets an empty barcode
            // instead of being skipped, which keeps the count equal to the channel count that
            // BarcodeCntDetect checks and lets its blank check name that channel.
            foreach (FixtureConfig curFixtureConfig in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                BarcodeDefine ba = new BarcodeDefine();
                if (curMESResult.Data.ContainsKey(curFixtureConfig.Index + 1))
                {
                    ba.Barcode = curMESResult.Data[curFixtureConfig.Index + 1];
                }
                else
                {
                    ba.Barcode = "";
                }

                fix.ListBarcode.Add(ba);
            }

            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MID, "从mes获取条码成功");
            return true;
        }
    }
}
