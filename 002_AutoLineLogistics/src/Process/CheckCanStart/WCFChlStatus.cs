/*
 * Fetches a fixture's channel statuses over WCF and writes them into the same third-party status
 * map as the MES path. Run only handles the R7WCF type; other types send a tip and fail, and
 * exceptions are logged and fail the start. The fixture must have an alias in dicFixIDRename. With
 * WCFAnalogDocking on, a simulated result replaces the service call.
 */
using BatMes.Utils.NetworkProtocolAbout;
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;
using Common.Resource;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using static Common.AutoLinePlusConfig.MethodOfObta;
using WCFManager;
using Bramedor.BTS.Service;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer;
using BatMes.Service.SDK.Fc;
using BatMes.Service.Model;
using static Common.AutoLineConfigEnum;

namespace AutoLineLogistics.Process.CheckCanStart
{
    public class WCFChlStatus
    {
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currWCFType == WCFType.R7WCF)
                {
                    if (!GetFixChannelStatus_R7WCF(fix))
                        return false;
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, "WCFChlStatus 当前选择的WCF类型没有实现功能");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WCFChlStatus Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, "从WCF获取通道状态失败：" + ex.Message);
                return false;
            }

        }

        private bool GetFixChannelStatus_R7WCF(FixStatusPlus fix)
        {
            AutoLineConfigPlus cs = ConfigVariable.Instance.ConfigPlus;
            Dictionary<int, Bramedor.BTS.Service.ChannelStatus> dicChannelStatus = new Dictionary<int, Bramedor.BTS.Service.ChannelStatus>();
            // Without an alias the service cannot be queried, so the start fails here.
            if (!cs.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, "该夹具对应的产线配置别名不存在");
                return false;
            }
            string FixName = cs.dicFixIDRename[fix.FixtureID];

            // result starts as its default value and is then set either by the simulation or by
            // the service call.
            IWCSInterface.WcfReturnResult result = default(IWCSInterface.WcfReturnResult);
            WCFManager.IWCSInterface b = new IWCSInterface(cs.ProvideServiceAddress_R7WCF);
            using (new FuncTime("GetFixChannelStatus_R7WCF", 10, true))
            {
                if (cs.WCFAnalogDocking) //WCF模拟对接直接返回
                {
                    result.resultCode = IWCSInterface.ResultCodeType.Success;

                    // The simulation marks channels 2, 5 and 10 as InUse, so all three come out as
                    // 停用 below.
                    dicChannelStatus[2] = Bramedor.BTS.Service.ChannelStatus.InUse;  //这三个模拟不启动的通道
                    dicChannelStatus[5] = Bramedor.BTS.Service.ChannelStatus.InUse;
                    dicChannelStatus[10] = Bramedor.BTS.Service.ChannelStatus.InUse;

                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, "WCF模拟对接,夹具wcf的通道状态");
                }
                else
                {
                    // The statuses come back through the ref dictionary, while result carries only
                    // the code and message.
                    result = b.ChannelStatusWithBatmesResult(FixName, ref dicChannelStatus, cs.DispatchServiceAddress_R7WCF, cs.TransferMode);
                }
            }

            // The dictionary is printed before the result code is checked, so it is logged even
            // for a failed call.
            if (cs.IsPrintInterfaInfo) //打印WCF获取通道状态接口返回信息
            {
                string strPrint = string.Format("调用ChannelStatusWithBatmesResult接口返回的dicChannelStatus为{0}", JsonConvert.SerializeObject(dicChannelStatus));
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, strPrint);
            }

            if (result.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource2.Minicell2LogDPT1, result.resultCode, result.resultMessage));
                return false;
            }

            // InUse maps to 停用 and Scrapped to 报废. Every other status stays 可启动 and does not block
            // the channel.
            foreach (KeyValuePair<int, Bramedor.BTS.Service.ChannelStatus> keyValuePair in dicChannelStatus)
            {
                ChannelStatus_ThirdParty chlstus = ChannelStatus_ThirdParty.可启动;
                if (keyValuePair.Value == Bramedor.BTS.Service.ChannelStatus.InUse)
                {
                    chlstus = ChannelStatus_ThirdParty.停用;
                }
                else if (keyValuePair.Value == Bramedor.BTS.Service.ChannelStatus.Scrapped)
                {
                    chlstus = ChannelStatus_ThirdParty.报废;
                }
                fix.dicChlIDandChannelStatusThirdParty[keyValuePair.Key] = chlstus;
            }

            return true;
        }
    }
}
