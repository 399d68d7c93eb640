/*
 * Sends the log tip that marks the start of formation, and resets the status of a formation
 * fixture's channels on the device server.
 */
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoLineLogistics.Offer.Fix
{
    /// <summary>
    /// Fix发送的关键命令
    /// </summary>
    public static class WayCom{

        /// <summary>
        /// 启动化成命令
        /// </summary>
        /// <param name="fix">当前化成架</param>
        public static void StartLog(FixStatusPlus fix) 
        {
            var logInfo = ConfigVariable.Instance.logInfo;
            // A history run adds the formation name to the tip.
            if (fix.IsHistory)
            {
                logInfo.SendTip(fix.FixtureID, Log.Leaver.One, string.Format("【{0} {1}(历史)】 化成名:{2}",
                    Resource.begin,
                    LineStatusProgress.Text(fix.Progres),
                    fix.FormationName));
            }
            else
                logInfo.SendTip(fix.FixtureID, Log.Leaver.One, string.Format("【{0} {1}】", Resource.begin, LineStatusProgress.Text(fix.Progres)));
        }

        /// <summary>
        /// 清除标示位
        /// </summary>
        public static void ClearAwayMark(FixStatusPlus fix)
        {
            var Client = ConfigVariable.Instance.Client;
            var logInfo = ConfigVariable.Instance.logInfo;
            List<Channel> needClearAwayChl = new List<Channel>();
            // Channel configs come from the zero-based fixture position; channels that cannot be
            // resolved, for example while the client is disconnected, are left out of both the
            // reset and the logged count.
            foreach (var item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                Channel chl = GetDevFixID.GetChannel.LookForChl(fix, item);
                if (chl != null)
                    needClearAwayChl.Add(chl);
            }
            logInfo.SendTip(fix.FixtureID, Log.Leaver.One, string.Format(Resource1.AfterReceivingTheStartRequestTheJigAutomaticallyClearTheFlagAnAmountOf, needClearAwayChl.Count));
            // All resolved channels go out in one reset request, and the list is passed even when
            // it is empty.
            Client.SendResetChlStatus(needClearAwayChl, false);
        }
    }
}
