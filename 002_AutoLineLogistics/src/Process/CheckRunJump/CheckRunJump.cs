/*
 * Decides, for one fixture after a start command, whether its channels may move on to the next
 * process state. RuningIsJump polls the channels configured for the fixture and sorts each into
 * faulted, running, protected or stopped. It records devices seen active in fix.HsDevIsRuned, then
 * applies a chain of blocking checks in order. The fix.RunErrorOnlyOnceAgain flag is shared across
 * calls: a blocking tip clears it so that tip is sent once, and a running channel or a full pass
 * re-arms it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;
using Common.Resource;

namespace AutoLineLogistics.Process.CheckRunJump
{
    public static class CheckRunJump
    {
        /// <summary>
        /// 启动时，免除系统压力，检查是否可以切换到下个工序
        /// true：运行超时
        /// false：禁止运行
        /// </summary>
        /// <returns></returns>
        public static bool RuningIsJump(FixStatusPlus fix)
        {
            // No decision is made within the first 10 seconds after the device came online.
            if ((DateTime.Now - fix.DevStartOnlineTime).TotalSeconds < 10)
            {
                
                // Logs only on whole seconds 0, 3, 6 and 9 to limit log volume; several calls
                // within the same second each log.
                if((int)(DateTime.Now - fix.DevStartOnlineTime).TotalSeconds % 3 == 0)
                {
                    LogFile.LogHit($"夹具{fix.FixtureID}，离设备刚上线间隔时间{(int)(DateTime.Now - fix.DevStartOnlineTime).TotalSeconds}秒，因不足10秒，暂不进行切换到下一状态判断");
                }
                return false;/*设备刚上线时不判断，避免甘特图闪现当前通道为123状态，实际却已死124状态*/
            }
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            /*连接失败个数*/
            int FaultChlCount = 0;
            /*保护状态通道数量*/
            int ProtectionCount = 0;
            /*停止状态通道数量*/
            int StopingCount = 0;
            /*运行状态通道数量*/
            int RuningCount = 0;

            // FixtureID is 1-based, while the channel configuration list is indexed from 0.
            List<FixtureConfig> listChl = config.GetChlConfig(fix.FixtureID - 1);

            foreach (FixtureConfig item in listChl)
            {
                Channel chl = GetChannel.LookForChl(fix, item, true);
                // A channel that can't be found and one that is offline both count as faulted.
                if (chl == null)
                {
                    FaultChlCount++;
                    continue;
                }
                if (!chl.IsOnline)
                {
                    FaultChlCount++;
                    continue;
                }
                // Order matters: a running channel counts only as running, whatever its work type.
                // Channels in any other state add to no counter. HsDevIsRuned is only ever added
                // to here, so it keeps devices seen in earlier calls.
                if (chl.IsRunning)
                {
                    RuningCount++;
                    fix.HsDevIsRuned.Add(chl.DevID);
                    continue;
                }
                if (chl.WorkTypee == WorkType.type.Protection || chl.WorkTypee == WorkType.type.Caping)
                {
                    fix.HsDevIsRuned.Add(chl.DevID);
                    ProtectionCount++;
                    continue;
                }
                if (chl.WorkTypee == WorkType.type.Stop)
                {
                    fix.HsDevIsRuned.Add(chl.DevID);
                    StopingCount++;
                    continue;
                }
            }
            /*此检查原因为在群发启动时，当第一个设备进入运行状态，其他设备还在依次启动；在第一个设备进入运行状态的时候，会执行此方法，导致通道的启动被强制切换为下一状态*/
            if (RuningCount != 0)
            {
                // Re-arm the one-time tips, since the fixture is still starting normally.
                fix.RunErrorOnlyOnceAgain = true;
                return false;
            }

            foreach (int DevNumber in fix.listRuningDev)
            {
                // A device expected to run but not yet seen active blocks the switch only during
                // the first 30 seconds after the test began; after that the loop falls through.
                if (!fix.HsDevIsRuned.Contains(DevNumber))
                {
                    /*此检查原因为在群发启动时，当第一个设备进入运行状态，其他设备还在依次启动；在第一个设备进入运行状态的时候，会执行此方法，导致通道的启动被强制切换为下一状态*/
                    if ((DateTime.Now - fix.TestBenginTime).TotalSeconds < 30)
                    {
                        return false;
                    }
                }
            }
            
            /*拥有的通道号个数，和 点击启动时没有启动的通道列表数 一致时， 即当前夹具所有通道都没有启动*/
            if (listChl.Count == fix.listNoStartingChlindex.Count)
            {
                if(fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service, "没有需要启动的通道");
                }
                return false;
            }

            /*不满足以上两条件，则进行是否超时检查*/

            if (FaultChlCount + ProtectionCount + StopingCount + fix.listNoStartingChlindex.Count >= config.FixChlCount)
            {
                // Example: with FixChlCount 8, two offline, one protected, one stopped and four
                // never-started channels give 8 >= 8, so the fixture is held.
                if(fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service, Resource.Thread0Send42);
                }
                return false;
            }
            // Protected and stopped channels are combined for the MaxProtectChlCount limit; each
            // of the three limits below applies only when its Is… switch is on.
            int AllStopChlCount = ProtectionCount + StopingCount;
            if (AllStopChlCount >= config.MaxProtectChlCount && config.IsMaxProtectChlCount)
            {
                if (fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service, 
                        string.Format(ResourceN.ClipHasAChannelProtectionStatusPassageIntoStoppedTotalNumberOfStatesExceedsAPresetValueDoesNotSwitchToTheNextState, 
                        ProtectionCount, StopingCount, AllStopChlCount, config.MaxProtectChlCount));
                }
                return false;
            }
            if (ProtectionCount >= config.protectionChlCount && config.IsProtectionChlCount)
            {
                if(fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service, $"夹具有{ProtectionCount}个通道进入保护状态，超过预设值：{config.protectionChlCount}，不切换到下一状态");
                }
                return false;
            }
            if (StopingCount >= config.stopChlCount && config.IsStopChlCount)
            {
                if(fix.RunErrorOnlyOnceAgain)
                {
                    fix.RunErrorOnlyOnceAgain = false;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Service, $"夹具有{StopingCount}个通道进入停止状态，超过预设值：{config.stopChlCount}，不切换到下一状态");
                }
                return false;
            }
            // Every check passed: re-arm the tips and allow the switch.
            fix.RunErrorOnlyOnceAgain = true;
            return true;
        }
    }
}
