/*
 * Runs the per-fixture hooks of a line executor. The constructor subscribes three handlers to
 * base-class events. The timer hook tracks whether the local database has a resultTable and logs
 * only when that changes. The pre-analysis hook keeps each fixture's progress in step with the
 * PLC: it sets and clears the testing, result and finish flags, and it stops and resumes channels
 * when PLC signals change. It keeps the halfway-stopped channel names in fix.halfwayStopChl and
 * mirrors them to the ini file. GetProcessMethod gives the base class one StandardProcessApproach
 * handler per progress stage. That object's save callbacks are routed back through this executor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Way;
using AutoLineLogistics.Static;
using AutoLineLogistics.Offer.Plc;
using AutoLineLogistics.Offer.GetDevFixID;
using Common;
using Common.Log;
using Network;

namespace AutoLineProject.CG
{
    /// <summary>
    /// cg线的执行器
    /// </summary>
    public class AutoLineCg : AutoExecution
    {
        /// <summary>
        /// This is compared with the integer value of config.devPlcType. A match selects the
        /// branches that build ASCII command strings and send them over
        /// ConfigVariable.Instance.TcpClient.
        /// </summary>
        private const int DevPlcTypeGbxx = 1000;
        /// <summary>
        /// A match selects the branches that check resultTable and read or write PLC state through
        /// GetPlcStatus and PlcState.plcGZgyy_WritePlcState.
        /// </summary>
        private const int DevPlcTypeDpl2 = 1001;

        public  AutoLineCg()
        {
            //在auto基类中定义的事件，只在此类中订阅
            LineStatePre_AnalysisEvent += AutoLineCg_LineStatePre_AnalysisEvent;
            SaveProgressEvent += AutoLineCg_SaveProgressEvent;
            OnTimerBeforeEvent += AutoLineCg_OnTimerBeforeEvent;
        }

        private void AutoLineCg_OnTimerBeforeEvent()
        {
            SetSysLive();
        }

        /// <summary>
        /// Returns without doing anything when listDatabaseType is empty or the current type is
        /// DatabaseType_waibu, so IsDplConnected keeps its old value. For any other type except the
        /// local database with a Dpl2 PLC, IsDplConnect stays false, and the state falls to
        /// disconnected.
        /// </summary>
        private void SetSysLive()
        {
            if(ConfigVariable.Instance.ConfigPlus.listDatabaseType.Count > 0)
            {
                if(ConfigVariable.Instance.ConfigPlus.currDatabaseType != MethodOfObta.DatabaseType.DatabaseType_waibu)
                {
                    bool IsDplConnect = false;
                    AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
                    //开线使用
                    if (config.currDatabaseType == MethodOfObta.DatabaseType.DatabaseType_local && (int)config.devPlcType == DevPlcTypeDpl2)
                    {
                        // The query asks SQL Server's sysobjects for an object named resultTable.
                        // Any returned row counts as connected, and an empty result counts as
                        // disconnected.
                        string sql = string.Format(@"select *  from  sysobjects where name = 'resultTable';");
                        var v = SqlServerHelper.Execute(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword,
                            config.Database_port, sql);
                        if (v.Count > 0)
                        {
                            IsDplConnect = true;
                        }
                        else
                        {
                            IsDplConnect = false;
                        }
                    }

                    if (IsDplConnect != IsDplConnected)
                    {
                        if (IsDplConnect)
                        {
                            ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Info, "外部数据库连接成功");
                        }
                        else
                        {
                            ConfigVariable.Instance.logInfo.SendTip(0, Leaver.Warning, "外部数据库连接失败");
                        }
                    }
                    IsDplConnected = IsDplConnect;
                }
            }
            
        }

        /// <summary>
        /// Acts only for a Gbxx PLC and only for two stages: 8CheckBarcodeFinish sends the command
        /// ending in 01, and 13TestFinish sends the one ending in 03. When the TCP client is not
        /// connected, the message is dropped and not queued.
        /// </summary>
        private void AutoLineCg_SaveProgressEvent(FixStatusPlus fix)
        {
            if (fix.Progres == LineStatusProgress.alStatusProgress.alStatusProgress_8CheckBarcodeFinish)
            {
                if ((int)ConfigVariable.Instance.ConfigPlus.devPlcType == DevPlcTypeGbxx)
                {
                    // The fixture number is mapped to 2*FixtureID-1. For example, FixtureID 2
                    // gives 3, so the message is "WR MR30301 1" followed by a carriage return.
                    string mes = string.Format(@"WR MR30{0}01 1" + "\r", fix.FixtureID * 2 - 1);
                    byte[] bytes = Encoding.ASCII.GetBytes(mes);
                    if (ConfigVariable.Instance.TcpClient.IsTcpConnect == true)
                    {
                        ConfigVariable.Instance.TcpClient.Send(bytes);
                    }
                }

            }
            else if (fix.Progres == LineStatusProgress.alStatusProgress.alStatusProgress_13TestFinish)
            {
                if ((int)ConfigVariable.Instance.ConfigPlus.devPlcType == DevPlcTypeGbxx)
                {
                    string mes = string.Format(@"WR MR30{0}03 1" + "\r", fix.FixtureID * 2 - 1);
                    byte[] bytes = Encoding.ASCII.GetBytes(mes);
                    if (ConfigVariable.Instance.TcpClient.IsTcpConnect == true)
                    {
                        ConfigVariable.Instance.TcpClient.Send(bytes);
                    }
                }
            }
        }

        /// <summary>
        /// The steps run in order on each call. A free fixture is moved to 1PutIn. Any fixture
        /// without material is forced back to 1PutIn. The PLC flags are then written for the
        /// resulting stage.
        /// </summary>
        private bool AutoLineCg_LineStatePre_AnalysisEvent(FixStatusPlus fix)
        {
            if (fix.Progres == LineStatusProgress.alStatusProgress.alStatusProgress_0Free)
            {
                SaveProgress(fix, LineStatusProgress.alStatusProgress.alStatusProgress_1PutIn);
            }
            //如果产品取走，状态自动重置
            if (!GetPlcStatus.bHaveMaterial(fix))
            {
                if (fix.Progres != LineStatusProgress.alStatusProgress.alStatusProgress_1PutIn)
                {
                    SaveProgress(fix, LineStatusProgress.alStatusProgress.alStatusProgress_1PutIn);
                }
            }
            #region 干燥仪连线
            // Only 7Runing counts as running here. Every other stage, including 20Runing on the
            // _yu path, takes the else branch, which clears the testing and result flags.
            if (fix.Progres == LineStatusProgress.alStatusProgress.alStatusProgress_7Runing)
            {
                // The flag is written only when the PLC does not already show it, so repeated
                // passes do not resend it.
                if (!GetPlcStatus.bTesting(fix))
                {
                    UpdataPLcTesting(fix, true);
                }
                if ((int)ConfigVariable.Instance.ConfigPlus.devPlcType == DevPlcTypeDpl2)
                {
                    // The request is answered by writing 0 to 702 on every pass in which bReq
                    // holds.
                    if (GetPlcStatus.bReq(fix))
                    {
                        PlcState.plcGZgyy_WritePlcState(fix, 702, 0);//向干燥仪写应答信号
                    }
                    // Force finish: stop the running channels, wait 1 s so the stop can take
                    // effect before the reset, then clear their marks so they complete directly.
                    // The request is answered whether or not a channel was running.
                    if (GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_198,1))
                    {
                        List<Channel> chls = GetRuningChl(fix);
                        if (chls.Count > 0)
                        {
                            ((OnLineEx)ConfigVariable.Instance.Client).SendStop(chls, false);
                            System.Threading.Thread.Sleep(1000);
                            ConfigVariable.Instance.Client.SendResetChlStatus(chls, true);
                            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Software, $"停止以下通道,并清除标记,使其直接完成:{string.Join(",", chls)}");
                        }
                        PlcState.plcGZgyy_WritePlcState(fix, 704, 0);//向干燥仪写应答信号
                    }
                    // This runs after the Type_198 handling. Channels that were reset there are no
                    // longer running, so they are not collected again as halfway-stopped.
                    chlStopAndContinue(fix);

                    // Type_199 at 1 selects writing 2 to 708, and any other reading selects 1.
                    // Each write is skipped when Type_200 already reads the target value, so the
                    // PLC is written only on a change.
                    if (GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_199,1))
                    {
                        if (!GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_200,2))
                        {
                            PlcState.plcGZgyy_WritePlcState(fix, 708, 2);//向干燥仪写测试结果信号 OK
                        }
                    }
                    else
                    {
                        if (!GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_200,1))
                        {
                            PlcState.plcGZgyy_WritePlcState(fix, 708, 1);//向干燥仪写测试结果信号 NG
                        }
                    }
                }
            }
            else
            {
                // For Dpl2, leaving the running stage clears the result value at 708 and empties
                // the halfway-stopped list. The empty list is also saved to the ini file, so
                // channels paused during the earlier run are never resumed after it ends.
                if (GetPlcStatus.bTesting(fix))
                {
                    UpdataPLcTesting(fix, false);
                }
                if ((int)ConfigVariable.Instance.ConfigPlus.devPlcType == DevPlcTypeDpl2)
                {
                    if (!GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_200,0))
                    {
                        PlcState.plcGZgyy_WritePlcState(fix, 708, 0);//向干燥仪写测试结果信号
                    }
                    fix.halfwayStopChl.Clear();
                    ConfigVariable.Instance.WriteIni("halfwayStopChl" + fix.FixtureID, string.Join(",", fix.halfwayStopChl));
                }
            }


            //PLC暂停时停止设备
            if (GetPlcStatus.bSuspension(fix))
            {
                List<Channel> chls = GetRuningChl(fix);
                if (chls.Count > 0)
                {
                    ConfigVariable.Instance.Client.SendStopAll(ConfigVariable.Instance.devType,((ChlBase)chls[0]).DevID, false);
                }
            }
            #endregion
            // This keeps the PLC finish flag at 710 equal to whether the fixture is in
            // 13TestFinish. It writes 1 on entering that stage and 0 after leaving it, and only
            // when bFormFinish differs. No PLC type check is made here.
            if (fix.Progres == LineStatusProgress.alStatusProgress.alStatusProgress_13TestFinish)
            {
                if (!GetPlcStatus.bFormFinish(fix))
                {
                    PlcState.plcGZgyy_WritePlcState(fix, 710, 1);
                }
            }
            else
            {
                if (GetPlcStatus.bFormFinish(fix))
                {
                    PlcState.plcGZgyy_WritePlcState(fix, 710, 0);
                }
            }

            // The handler returns true on every path, so it never vetoes the base class's
            // analysis.
            return true;
        }
        /// <summary>
        /// 暂停或继续通道//因不知道PLC是否存储数据，所以指存储于电脑中
        /// </summary>
        /// <param name="fix"></param>
        private void chlStopAndContinue(FixStatusPlus fix)
        {
            if ((int)ConfigVariable.Instance.ConfigPlus.devPlcType == DevPlcTypeDpl2)
            {
                if (GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_199, 1))
                {
                    chlStop(fix, PlcStatus.type.Type_199);
                }
                else if (GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_93, 1))
                {
                    chlStop(fix, PlcStatus.type.Type_93);
                }
                else if (GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.Type_15,0))
                {
                    chlStop(fix, PlcStatus.type.Type_15);
                }
                else
                {
                    // The list is cleared even when some stored names no longer match a configured
                    // channel. Those channels are dropped without being continued.
                    if(fix.halfwayStopChl.Count > 0)
                    {
                        List<Channel> chls = GetlistHalfwayStopChl(fix);
                        ConfigVariable.Instance.Client.SendContinue(chls);
                        fix.halfwayStopChl.Clear();
                        ConfigVariable.Instance.WriteIni("halfwayStopChl" + fix.FixtureID, string.Join(",", fix.halfwayStopChl));
                    }
                }
            }
        }
        /// <summary>
        /// 获取需要继续运行的通道
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private List<Channel> GetlistHalfwayStopChl(FixStatusPlus fix)
        {
            List<Channel> lists = new List<Channel>();
            List<FixtureConfig> chlConfigs = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
            foreach (var fc in chlConfigs)
            {
                Channel chl = GetChannel.LookForChl(fix, fc, true);
                if (chl == null)
                {
                    continue;
                }
                if (fix.halfwayStopChl.Contains(chl.ToString()))
                {
                    lists.Add(chl);
                }
            }
            return lists;
        }

        /// <summary>
        /// 停止通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="t"></param>
        private void chlStop(FixStatusPlus fix, PlcStatus.type t)
        {
            List<Channel> chls = GetRuningChl(fix);
            if (chls.Count > 0)
            {
                ((OnLineEx)ConfigVariable.Instance.Client).SendStop(chls, false);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Software, $"{PlcStatus.Text(t)},停止以下通道:{string.Join(",", chls)}");
                foreach (var chl in chls)
                {
                    fix.halfwayStopChl.Add(chl.ToString());
                }

                ConfigVariable.Instance.WriteIni("halfwayStopChl" + fix.FixtureID, string.Join(",", fix.halfwayStopChl));
            }
        }

        /// <summary>
        /// Returns an empty list when the fixture has no configured channel or none is running.
        /// Callers use that to skip stop commands.
        /// </summary>
        private List<Channel> GetRuningChl(FixStatusPlus fix)
        {
            List<FixtureConfig> chlConfigs = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
            List<Channel> chls = new List<Channel>();
            foreach (var fc in chlConfigs)
            {
                Channel chl = GetChannel.LookForChl(fix, fc, true);
                if (chl == null)
                {
                    continue;
                }
                if (chl.IsRunning)
                {
                    chls.Add(chl);
                }
            }
            return chls;
        }

        /// <summary>
        /// PLC开始写入测试状态
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="IsTesting"></param>
        private void UpdataPLcTesting(FixStatusPlus fix, bool IsTesting)
        {
            if ((int)ConfigVariable.Instance.ConfigPlus.devPlcType == DevPlcTypeGbxx)
            {
                string mes = string.Format(@"WR MR30{0}00 {1}" + "\r", fix.FixtureID * 2 - 1, IsTesting ? 1 : 0);
                byte[] bytes = Encoding.ASCII.GetBytes(mes);
                if (ConfigVariable.Instance.TcpClient.IsTcpConnect == true)
                {
                    ConfigVariable.Instance.TcpClient.Send(bytes);
                }
            }
        }

        /// <summary>
        /// 把枚举与函数对的字典返回给基类，由基类管理
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<LineStatusProgress.alStatusProgress, Action<FixStatusPlus>> GetProcessMethod()
        {
            var v = new StandardProcessApproach();
            v.actSaveProgress += actSaveProgressEvent;
            v.actSaveProgress_AutoSwitch += actSaveProgressEvent_AutoSwitch;
            return new Dictionary<LineStatusProgress.alStatusProgress, Action<FixStatusPlus>>()
            {
                { LineStatusProgress.alStatusProgress.alStatusProgress_1PutIn, v.RunFree },
                { LineStatusProgress.alStatusProgress.alStatusProgress_2WaitStart, v.RunWaitStart },
                { LineStatusProgress.alStatusProgress.alStatusProgress_3GetBarcode, v.RunGetBarcode },
                { LineStatusProgress.alStatusProgress.alStatusProgress_4GetStep, v.RunGetStep },
                { LineStatusProgress.alStatusProgress.alStatusProgress_5CheckCanStart, v.RunCheckCanStart },
                { LineStatusProgress.alStatusProgress.alStatusProgress_6Starting, v.RunStarting },
                { LineStatusProgress.alStatusProgress.alStatusProgress_7Runing,

            v.CheckRuning},
                { LineStatusProgress.alStatusProgress.alStatusProgress_8CheckBarcodeFinish, v.RunCheckBarcodeFinish },
                { LineStatusProgress.alStatusProgress.alStatusProgress_9Export, v.RunExport },
                { LineStatusProgress.alStatusProgress.alStatusProgress_10AnalyticThrow, v.RunAnalyticThrow },
                { LineStatusProgress.alStatusProgress.alStatusProgress_11GetResult, v.RunGetResult },
                { LineStatusProgress.alStatusProgress.alStatusProgress_12SendResult, v.RunSendResult },
                { LineStatusProgress.alStatusProgress.alStatusProgress_13TestFinish, v.RunTestFinish },
                { LineStatusProgress.alStatusProgress.alStatusProgress_14LeakRate, v.RunLeakRate },
                { LineStatusProgress.alStatusProgress.alStatusProgress_15TempCheck, v.RunTempCheck },

                { LineStatusProgress.alStatusProgress.alStatusProgress_25BlockUp, v.RunBlockUp },
                { LineStatusProgress.alStatusProgress.alStatusProgress_26OpenPress, v.RunOpenPress },
                //遗模启动
                { LineStatusProgress.alStatusProgress.alStatusProgress_16GetBarcode_yu, v.RunGetBarcode_yu },
                { LineStatusProgress.alStatusProgress.alStatusProgress_17GetStep_yu, v.RunGetStep_yu },
                { LineStatusProgress.alStatusProgress.alStatusProgress_18CheckCanStart, v.RunCheckCanStart },
                { LineStatusProgress.alStatusProgress.alStatusProgress_19Starting, v.RunStarting },
                { LineStatusProgress.alStatusProgress.alStatusProgress_20Runing, v.CheckRuning },
                { LineStatusProgress.alStatusProgress.alStatusProgress_21CheckBarcodeFinish_yu, v.RunCheckBarcodeFinish },
                { LineStatusProgress.alStatusProgress.alStatusProgress_22GetResult_yu, v.RunGetResult },
                { LineStatusProgress.alStatusProgress.alStatusProgress_23VerifyResult_yu, v.RunVerifyResult_yu },
                { LineStatusProgress.alStatusProgress.alStatusProgress_24TestFinish_xunjian, v.RunTestFinish_xun },
            };
        }

        //保存进度的处理，以便让target指导如何处理这些事
        private void actSaveProgressEvent(FixStatusPlus fix, LineStatusProgress.alStatusProgress newalStatusProgress)
        {
            SaveProgress(fix, newalStatusProgress);
        }
        private void actSaveProgressEvent_AutoSwitch(FixStatusPlus fix)
        {
            SaveProgress_AutoSwitch(fix);
        }

    }
}
