/*
 * Two wrappers, with the same logic, drive the blockage check and the leak-rate check for one
 * fixture through window objects stored on the fixture. Each Run is meant to be called repeatedly.
 * At progress 0 it resolves the fixture's channels, hands them with the formation name and server
 * client to the window, calls Start and returns false. It returns true once progress reaches 100.
 * Any error code reported by the window is copied into fix.Errorr.
 */
using Common;
using Interface.LeakRate;
using System.Collections.Generic;
using Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Process.RunLeakRate
{
    /// <summary>
    /// 启动堵塞检测线程封装类
    /// </summary>
    public class RunBlockUp
    {
        /// <summary>
        /// 启动堵塞检测线程
        /// </summary>
        /// <param name="fix">夹具状态</param>
        /// <returns>true:线程结束;fasle:线程未结束</returns>
        public static bool Run(AutoLinePlusConfig.FixStatusPlus fix)
        {
            // The result is null when no window is attached or it is not a BlockUp, and then the
            // check reports not finished.
            BlockUp wnd = (fix.BlockUpWnd) as BlockUp;
            if (wnd == null)
            {
                return false;
            }
            // The error is copied on every call, but fix.Errorr is never cleared here.
            if (!string.IsNullOrWhiteSpace(wnd.errCode))
            {
                fix.Errorr = wnd.errCode;
            }
            // Configured channels that cannot be resolved are left out of the list without any
            // message.
            if (wnd.currProgress == LeakRateProgress.Progress._0)
            {
                //展开

                List<FixtureConfig> listItem = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
                List<Channel> listChl = new List<Channel>();
                foreach (var item in listItem)
                {
                    Channel chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                    if (chl != null)
                    {
                        listChl.Add(chl);
                    }
                }

                wnd.FormationName = fix.FormationName;
                wnd.listChl = listChl;
                wnd.curClient = AutoLineLogistics.Static.ConfigVariable.Instance.Client;
                // Start is followed by false; later calls read currProgress to see whether the
                // check has finished.
                wnd.Start();
                return false;
            }
            if (wnd.currProgress == LeakRateProgress.Progress._100)
            {
                return true;
            }
            // Any progress other than 0 or 100 means the check is still running.
            return false;
        }
    }

    /// <summary>
    /// 启动漏率检测线程封装类
    /// </summary>
    public class RunLeakRate
    {
        /// <summary>
        /// 启动漏率检测线程
        /// </summary>
        /// <param name="fix">夹具状态</param>
        /// <returns>true:线程结束;fasle:线程未结束</returns>
        public static bool Run(AutoLinePlusConfig.FixStatusPlus fix)
        {
            // Works the same way as RunBlockUp.Run but uses the window stored in fix.LeakRateWnd.
            Interface.LeakRate.LeakRate wnd = (fix.LeakRateWnd) as Interface.LeakRate.LeakRate;
            if (wnd == null)
            {
                return false;
            }
            if (!string.IsNullOrWhiteSpace(wnd.errCode))
            {
                fix.Errorr = wnd.errCode;
            }
            // Configuration entries use a 0-based index, so the 1-based fixture ID is reduced by
            // one.
            if (wnd.currProgress == LeakRateProgress.Progress._0)
            {
                //展开

                List<FixtureConfig> listItem = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
                List<Channel> listChl = new List<Channel>();
                foreach (var item in listItem)
                {
                    Channel chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                    if (chl != null)
                    {
                        listChl.Add(chl);
                    }
                }

                wnd.FormationName = fix.FormationName;
                wnd.listChl = listChl;
                wnd.curClient = AutoLineLogistics.Static.ConfigVariable.Instance.Client;
                wnd.Start();
                return false;
            }
            // Only progress 100 counts as finished; a set error code alone does not end the check.
            if (wnd.currProgress == LeakRateProgress.Progress._100)
            {
                return true;
            }
            return false;
        }
    }
}
