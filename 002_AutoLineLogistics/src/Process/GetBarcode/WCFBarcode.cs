/*
 * Fills a fixture's barcode list and tray code from the R7 WCF service. Run accepts only the R7
 * service type and returns false for any other. R7WCFGetBarcode maps the fixture to its configured
 * line alias and gets tray info, either from the service or from generated placeholder values in
 * simulated mode. It then builds one barcode per configured channel. On success, the tray code is
 * stored on the fixture and persisted to the INI settings.
 */
using System;
using System.Collections.Generic;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Newtonsoft.Json;
using WCFManager;
using Bramedor.BTS.Service;

namespace AutoLineLogistics.Process.GetBarcode
{
    /// <summary>
    /// 通过WCF获得条码
    /// </summary>
    public class WCFBarcode
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currWCFType == MethodOfObta.WCFType.R7)
                {
                    if (!R7WCFGetBarcode(fix)) return false;
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.系统日志, "WCFBarcode当前选择的WCF类型没有实现功能");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the service call or the config lookups are logged to both the
                // error log and the fixture tip log, then reported as failure.
                LogFile.LogErr("WCFBarcode Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, "从WCF获取条码失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// R7WCF
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool R7WCFGetBarcode(FixStatusPlus fix)
        {
            var config = ConfigVariable.Instance.ConfigPlus;
            // Reset before any check, so every failure path leaves an empty barcode list.
            fix.ListBarcode = new List<BarcodeDefine>();
            TrayInfo trayInfo = new TrayInfo();
            // Fixtures without an alias in dicFixIDRename cannot be looked up and fail
            // immediately.
            if (!config.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, $"该夹具对应的产线配置别名不存在");
                return false;
            }

            string fixtureName = config.dicFixIDRename[fix.FixtureID];
            IWCSInterface.WcfReturnResult wcfResult = new IWCSInterface.WcfReturnResult();
            IWCSInterface ws = new IWCSInterface(config.ProvideServiceAddress_R7WCF);
            using (new FuncTime("R7WCFGetBarcode", 10))
            {
                // Simulated mode skips the service and builds a tray code and one barcode per
                // channel from the current time. Keys are Index + 1, the same keys read below;
                // channel index 4 gets the suffix 005.
                if (config.WCFAnalogDocking)
                {
                    wcfResult.resultCode = IWCSInterface.ResultCodeType.Success;
                    trayInfo.TrayCode = $"VirTrayCode{DateTime.Now:yyyyMMddHHmmss}";
                    trayInfo.Batteries = new Dictionary<int, string>();
                    foreach (var chl in config.GetChlConfig(fix.FixtureID - 1))
                    {
                        trayInfo.Batteries[chl.Index + 1] = $"VirBarcode{DateTime.Now:yyyyMMddHHmmss}{chl.Index + 1:D3}";
                    }
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.界面日志, "WCF模拟对接,生成假条码");
                }
                else
                {
                    // trayInfo is passed by ref and filled by the service. The result code is
                    // checked only after the optional logging below.
                    wcfResult = ws.TrayInfoResult(fixtureName, ref trayInfo,
                                          config.DispatchServiceAddress_R7WCF,
                                          config.TransferMode);
                }
            }
            // Logged before the result check, so when enabled, failed calls are printed too.
            if (config.IsPrintInterfaInfo)
            {
                string printLog = $"调用TrayBatteriesWithBatmesResult接口返回的dicTrayBatteries为{JsonConvert.SerializeObject(trayInfo)}";
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.界面日志, printLog);
            }
            if (wcfResult.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.错误日志, $"错误代码:{wcfResult.resultCode},错误消息:{wcfResult.resultMessage}");
                return false;
            }
            // A missing battery map is treated as empty, so every channel gets an empty barcode.
            if (trayInfo.Batteries == null)
            {
                trayInfo.Batteries = new Dictionary<int, string>();
            }
            // Barcodes follow channel config order, one entry per channel, looked up by the
            // 1-based key Index + 1. Channels absent from the map get an empty string.
            foreach (var chl in config.GetChlConfig(fix.FixtureID - 1))
            {
                Common.BarcodeDefine barcode = new Common.BarcodeDefine();
                if (trayInfo.Batteries.ContainsKey(chl.Index + 1))
                {
                    barcode.Barcode = trayInfo.Batteries[chl.Index + 1];
                }
                else
                {
                    barcode.Barcode = "";
                }
                fix.ListBarcode.Add(barcode);
            }
            fix.TrayCode = trayInfo.TrayCode;
            // Persisted under a per-fixture key, for example TrayCode3 for fixture 3.
            ConfigVariable.Instance.WriteIni($"TrayCode{fix.FixtureID}", fix.TrayCode);
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.系统日志, $"托盘号:{fix.TrayCode}");
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.系统日志, "从WCF获取条码成功");
            return true;
        }
    }
}
