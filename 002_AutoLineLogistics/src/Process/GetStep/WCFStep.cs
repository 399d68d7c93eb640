/*
 * Gets a step program through a WCF dispatch service and loads it via LocalStep. Run dispatches on
 * the configured WCF type and handles only R7WCF. R7WCFGetStep looks up the fixture's alias and
 * asks the service for a file setting, timed by FuncTime; in analog docking mode it builds a local
 * setting from LocalStep.GetLocalStepFilePath instead. A URL setting is first downloaded under the
 * working directory. The resulting path goes into fix.strStepilePath and is loaded with
 * LocalStep.GetLocalStepToFile.
 */
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using WCFManager;

namespace AutoLineLogistics.Process.GetStep
{
    public class WCFStep
    {
        public Step Run(FixStatusPlus fix)
        {
            try
            {
                if(ConfigVariable.Instance.ConfigPlus.currWCFType == MethodOfObta.WCFType.R7WCF)
                {
                    return this.R7WCFGetStep(fix);
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Debug, "WCFStep当前选择的wcf类型没有实现功能");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("WCFStep Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, "从WCF获取工步失败：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Needs an entry for the fixture in dicFixIDRename, whose value is the device name sent to
        /// the service; without it the method returns null. Exceptions other than download failures
        /// are not caught here and reach Run's handler.
        /// </summary>
        private Step R7WCFGetStep(FixStatusPlus fix)
        {
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            if (!config.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format("该夹具对应的产线配置别名不存在"));
                return null;
            }
            string DeviceName = config.dicFixIDRename[fix.FixtureID];
            FileSetting fileSetting = new FileSetting();
            IWCSInterface.WcfReturnResult wcfReturnResult = new IWCSInterface.WcfReturnResult();
            IWCSInterface iWCSInterface = new IWCSInterface(config.ProvideServiceAddress_R7WCF);
            using (FuncTime FTime = new FuncTime("R7WCFGetStep", 10, true))
            {
                if (config.WCFAnalogDocking)
                {
                    wcfReturnResult.resultCode = IWCSInterface.ResultCodeType.Success;
                    fileSetting.FilePathType = FilePathType.Local;
                    fileSetting.FilePath = LocalStep.GetLocalStepFilePath(fix);
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ConfigInfo, string.Format("WCF模拟对接,生成工步文件路径来自本地"));
                }
                else
                {
                    // The service fills fileSetting through the ref parameter; the dispatch
                    // address and transfer mode come from configuration.
                    wcfReturnResult = iWCSInterface.TestFileWithBatmesResult(DeviceName, ref fileSetting, config.DispatchServiceAddress_R7WCF, config.TransferMode);
                }
            }
            // With IsPrintInterfaInfo set, fileSetting is logged as JSON even when the result code
            // is a failure.
            if (config.IsPrintInterfaInfo)
            {
                string strL = "调用TestFileWithBatmesResult接口返回的fileSetting为" + JsonConvert.SerializeObject(fileSetting);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ConfigInfo, strL);
            }
            if (wcfReturnResult.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                return null;
            }
            string xmlPath = "";
            if (fileSetting.FilePathType == FilePathType.Url)
            {
                using (WebClient client = new WebClient())
                {
                    string url = fileSetting.FilePath;
                    try
                    {
                        // Example: fixture 3 with a URL ending in a.xml saves to the current
                        // directory's fileUrl\3\a.xml. Create does nothing when the folder exists,
                        // and DownloadFile overwrites an existing file.
                        string Dir = string.Format("{0}\\fileUrl\\{1}", Environment.CurrentDirectory, fix.FixtureID);
                        DirectoryInfo di = new DirectoryInfo(Dir);
                        di.Create();
                        xmlPath = Dir + "\\" + Path.GetFileName(url);
                        client.DownloadFile(url, xmlPath);
                    }
                    catch
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format("下载从调度获取的fileUrl:{0}文件,保存到:{1}失败", url, xmlPath));
                        return null;
                    }
                }
            }
            else
            {
                // Any type other than Url is used as a file path directly.
                xmlPath = fileSetting.FilePath;
            }
            fix.strStepilePath = xmlPath;
            return LocalStep.GetLocalStepToFile(fix, xmlPath);
        }
    }
}
