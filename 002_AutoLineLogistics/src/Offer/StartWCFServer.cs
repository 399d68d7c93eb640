/*
 * Hosts the WCF service endpoint and handles start-test and tray-in notifications from the
 * dispatch side for the fixtures in ConfigVariable.Instance.ListFixStatusPlus. Start and Close
 * open and shut the service through MiddleNotify and only log the outcome. A start notification is
 * checked against the fixture-to-Cell map and the fixture's progress, then its tray code and
 * process number are stored in memory and written with WriteIni. A tray-in notification stores the
 * tray code and retest flag the same way. Both paths raise SaveProgress_AutoSwitchEvent with the
 * fixture only when that fixture is in WaitStart.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using WCFManager;
using Bramedor.BTS.Service;
using Common;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;
using Common.Log;

namespace AutoLineLogistics.Offer
{
    public class StartWCFServer
    {
        /// <summary>
        /// Raised with the fixture whose data was accepted; it is invoked with ?. so having no
        /// subscriber is allowed and simply skips the progress switch.
        /// </summary>
        public Action<FixStatusPlus> SaveProgress_AutoSwitchEvent;
        public void Start()
        {
            // The boolean result of StartWcfService only selects an info or an error tip; a failed
            // start is neither retried nor thrown.
            if (MiddleNotify.Instance.StartWcfService(ConfigVariable.Instance.ConfigPlus.LocalBaseStation_R7WCF, ConfigVariable.Instance.ConfigPlus.ProvideServiceAddress_R7WCF, 0))
            {
                ConfigVariable.Instance.logInfo.SendTip(0, (Leaver)1, "WCF服务启动成功");
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(0, (Leaver)3, "WCF服务启动失败");
            }
        }
        public void Close()
        {
            if (MiddleNotify.Instance.ColseWCFService())
            {
                ConfigVariable.Instance.logInfo.SendTip(0, (Leaver)1, "WCF 停止服务");
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(0, (Leaver)3, "WCF 停止服务失败");
            }
        }

        #region 204/0xcc
        /// <summary>
        /// Turns SaveStartTestInfo into the ServiceResult returned to the caller: Code 0 on
        /// success, Code 1 with the validation message on failure. Any exception is logged and
        /// returned as Code 1 instead of propagating.
        /// </summary>
        private ServiceResult GetStartTestInfoEvent(TestSetting info)
        {
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                string strErr = "";
                int fixID = 0;
                if (!SaveStartTestInfo(info, out fixID, out strErr))
                {
                    serviceResult.Code = (ResultCode)1;
                    serviceResult.Message = strErr;
                    ConfigVariable.Instance.logInfo.SendTip(fixID, Leaver.MBTS, strErr);
                }
                else
                {
                    serviceResult.Code = 0;
                    serviceResult.Message = "接收开始信息成功";
                }

                return serviceResult;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetStartTestInfoEvent Exception:" + ex.ToString());
                serviceResult.Code = (ResultCode)1;
                serviceResult.Message = "调度获取启动数据:" + ex.Message;
                return serviceResult;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins: info not null, Cell not blank,
        /// Cell mapped to exactly one fixture, fixture number within ListFixStatusPlus, TrayCode
        /// and Ops not blank, fixture in WaitStart. Nothing is stored until all of them pass. fixID
        /// is set as soon as the Cell resolves, so later failures are reported against that fixture
        /// and earlier ones against 0.
        /// </summary>
        bool SaveStartTestInfo(TestSetting info, out int fixID, out string strErr)
        {
            fixID = 0;
            strErr = "";
            if (info == null)
            {
                strErr = "调度传递的启动数据为空";
                return false;
            }
            if (string.IsNullOrWhiteSpace(info.Cell))
            {
                strErr = "调度传递的库位Cell为空";
                return false;
            }
            // The map goes from fixture number to Cell, so it is searched by value: with entries 1
            // to A01 and 2 to A02, Cell A02 gives one match and fixID 2, while two keys both
            // holding A02 are rejected.
            List<KeyValuePair<int, string>> listTemp = ConfigVariable.Instance.ConfigPlus.dicFixIDRename.Where(f => f.Value == info.Cell).ToList();
            if (listTemp.Count < 1)
            {
                strErr = string.Format("产线配置,没有配置库位对应的夹具信息");
                return false;
            }
            if (listTemp.Count > 1)
            {
                strErr = string.Format("产线配置,配置的库位对应了多个夹具");
                return false;
            }
            fixID = listTemp[0].Key;
            // Fixture numbers are 1-based, so fixID 5 needs at least 5 entries before index fixID
            // - 1 is read below.
            if (ConfigVariable.Instance.ListFixStatusPlus.Count < fixID)
            {
                strErr = string.Format("调度传递的库位对应的夹具,超过客户端设定的夹具范围,当前设定最大夹具数:{0},调度库位对应的夹具:{1}", ConfigVariable.Instance.ListFixStatusPlus.Count, fixID);
                return false;
            }
            if (string.IsNullOrWhiteSpace(info.TrayCode))
            {
                strErr = "调度传递的TrayCode托盘号为空";
                return false;
            }
            if (string.IsNullOrWhiteSpace(info.Ops))
            {
                strErr = "调度传递的Ops工序编号为空";
                return false;
            }
            FixStatusPlus fixStatus = ConfigVariable.Instance.ListFixStatusPlus[fixID - 1];
            if (fixStatus.Progres != LineStatusProgress.alStatusProgress.WaitStart)
            {
                strErr = string.Format("收到流程启动通知时,当前产线状态不处于等待启动,当前状态:{0}", LineStatusProgress.Text(fixStatus.Progres));
                return false;
            }
            // Values are set on the shared FixStatusPlus first and then persisted under keys built
            // from FixtureID, such as TrayCode3 and Ops3 for fixture 3.
            fixStatus.TrayCode = info.TrayCode;
            fixStatus.Ops = info.Ops;
            ConfigVariable.Instance.WriteIni(string.Format("TrayCode{0}", fixStatus.FixtureID), fixStatus.TrayCode);
            ConfigVariable.Instance.WriteIni(string.Format("Ops{0}", fixStatus.FixtureID), fixStatus.Ops);
            ConfigVariable.Instance.logInfo.SendTip(fixStatus.FixtureID, (Leaver)1, string.Format("调度传递的数据,托盘编号:{0},工序编号:{1}", fixStatus.TrayCode, fixStatus.Ops));

            SaveProgress_AutoSwitchEvent?.Invoke(fixStatus);
            return true;
        }
        #endregion


        #region 公用回调
        /// <summary>
        /// A tray-in notification is handled only when at least one MES type is configured and the
        /// current one is R7_MES_WCF; otherwise only a tip is logged.
        /// </summary>
        private void OnTrayInDoneEvent(int FixID, string trayCode, int opsID, int times)
        {
            if (ConfigVariable.Instance.ConfigPlus.listMESType.Count > 0
                && ConfigVariable.Instance.ConfigPlus.currMesType == AutoLinePlusConfig.MethodOfObta.MESType.R7_MES_WCF)   //如果配置了MES且当前为R7
            {
                OnTrayInDoneEvent_R7MES(FixID, trayCode, opsID, times);
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(0, Leaver.MBTS, string.Format("子调度返回入盘信息,没有对应的处理函数"));
            }
        }

        /// <summary>
        /// 入盘完成(MES_R7)
        /// </summary>
        private void OnTrayInDoneEvent_R7MES(int FixID, string trayCode, int opsID, int times)
        {
            // Unlike the start path, the tray code and retest flag are written to memory and via
            // WriteIni before the WaitStart check, so they are kept even when the progress switch
            // is refused.
            try
            {
                //找到对应的夹具
                if (FixID < 1 || FixID > ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    ConfigVariable.Instance.logInfo.SendTip(0, Leaver.MBTS, string.Format("子调度返回入盘信息,夹具号:{0}不在[1,{1}]范围内", FixID, ConfigVariable.Instance.ListFixStatusPlus.Count));
                    return;
                }
                // BTS客户端 mes 配置的工序ID 检测
                int currOpsID = ConfigVariable.Instance.ConfigPlus.nOperationID_R7MES;
                if (opsID != currOpsID)
                {
                    ConfigVariable.Instance.logInfo.SendTip(FixID, Leaver.MBTS, string.Format("子调度返回入盘信息,工序ID:{0}与BTS客户端--mes参数配置工序ID:{1}不一致", opsID, currOpsID));
                    return;
                }

                // Only times equal to 2 marks a retest; the raw times value, not the flag, is what
                // gets persisted under Retest plus the fixture number.
                ConfigVariable.Instance.ListFixStatusPlus[FixID - 1].Retest = (times == 2);       //是否复测
                ConfigVariable.Instance.ListFixStatusPlus[FixID - 1].TrayCode = trayCode;

                ConfigVariable.Instance.WriteIni(string.Format("Retest{0}", FixID), times.ToString());
                ConfigVariable.Instance.WriteIni(string.Format("TrayCode{0}", FixID), trayCode);

                FixStatusPlus fixStatus = ConfigVariable.Instance.ListFixStatusPlus[FixID - 1];
                if (fixStatus.Progres == LineStatusProgress.alStatusProgress.WaitStart)
                {
                    SaveProgress_AutoSwitchEvent?.Invoke(fixStatus);
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fixStatus.FixtureID, Leaver.MBTS, string.Format("收到调度入盘信息,但是当前产线状态不是等待启动"));
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(0, Leaver.MBTS, string.Format("收到调度入盘信息异常:" + ex.Message));
            }
        }

        #endregion
    }
}
