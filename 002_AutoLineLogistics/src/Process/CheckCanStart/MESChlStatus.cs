/*
 * Fetches a fixture's channel statuses from MES and converts them into the third-party status map
 * that culling reads. Run selects the implementation by the configured MES type. Only R7MES is
 * handled; any other type sends a tip and fails. With MESAnalogDocking on, a fixed simulated
 * result is used instead of calling the service.
 */
using BatMes.Enums;
using BatMes.Service.Model;
using BatMes.Utils.NetworkProtocolAbout;
using Common;
using Common.AutoLinePlusConfig;
using Common.FunctionalFormula;
using Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Offer;
using BatMes.Service.SDK.Fc;
using static Common.AutoLinePlusConfig.MethodOfObta;
using static Common.AutoLineConfigEnum;

namespace AutoLineLogistics.Process.CheckCanStart
{
    public class MESChlStatus
    {
        public bool Run(FixStatusPlus fix)
        {
            // Exceptions from the service call are logged and shown as a tip, and the method
            // returns false so the fixture does not start.
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currMesType == MESType.R7MES)
                {
                    if (!GetFixMesChannelStatus_R7MES(fix))
                        return false;
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Tip, "MESChlStatus 当前选择的MES类型没有实现功能");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MESChlStatus Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, "从MES获取通道状态失败：" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 从MES获取夹具的通道状态，并转换为第三方通道状态
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool GetFixMesChannelStatus_R7MES(FixStatusPlus fix)
        {
            IFc mesdao = new FcRestful();
            ServiceResult<Dictionary<int, ChannelStatus>> result = new ServiceResult<Dictionary<int, ChannelStatus>>();
            // The simulation blocks channels 2, 5 and 10 with three different statuses, so each
            // mapping below can be exercised without MES.
            if (ConfigVariable.Instance.ConfigPlus.MESAnalogDocking)
            {
                result.Code = ServiceResultCode.Success;
                result.Data = new Dictionary<int, ChannelStatus>();
                result.Data[2] = ChannelStatus.InUse;  //这三个模拟不启动的通道
                result.Data[5] = ChannelStatus.Repairing;
                result.Data[10] = ChannelStatus.Scrapped;
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Warn, "MES模拟对接,夹具mes的通道状态");
            }
            else
            {
                // The service is queried by the fixture's configured name, not by its numeric ID.
                result = mesdao.ChannelStatus(Other.GetFixNameRename_Pure(fix.FixtureID));
            }


            if (result.Code != ServiceResultCode.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format("获取夹具的Mes通道状态失败,返回错误代码:{0},错误信息:{1}", result.Code, result.Message));
                return false;
            }
            // Entries are added to the map that GetFixChannelStatus just cleared, and keys pass
            // through unchanged. InUse maps to 占用, Repairing to 修复中, Scrapped to 停用, and any other
            // status to 可启动.
            foreach (KeyValuePair<int, ChannelStatus> keyValuePair in result.Data)
            {
                ChannelStatus_ThirdParty chlstus = ChannelStatus_ThirdParty.可启动;
                if (keyValuePair.Value == ChannelStatus.InUse)
                {
                    chlstus = ChannelStatus_ThirdParty.占用;
                }
                else if (keyValuePair.Value == ChannelStatus.Repairing)
                {
                    chlstus = ChannelStatus_ThirdParty.修复中;
                }
                else if (keyValuePair.Value == ChannelStatus.Scrapped)
                {
                    chlstus = ChannelStatus_ThirdParty.停用;
                }
                fix.dicChlIDandChannelStatusThirdParty[keyValuePair.Key] = chlstus;
            }
                
            return true;
          
        }

        
    }
}
