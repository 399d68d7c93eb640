/*
 * Resolves the device server channels behind a formation fixture's channel configs, and caches
 * each one in the fixture's DicChls by config index. It also pairs the usable channels with their
 * test IDs.
 */
using AutoLineLogistics.Process.CheckBarcodeFinish;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Offer.GetDevFixID
{
    public static class GetChannel
    {
        /// <summary>
        /// 取fix对应的设备通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="bUpdateDicChls">强制更新</param>
        /// <returns></returns>
        public static Channel LookForChl(FixStatusPlus fix, FixtureConfig item, bool bUpdateDicChls = false)
        {
            var Client = ConfigVariable.Instance.Client;
            var cp = ConfigVariable.Instance.ConfigPlus;
            var devType = ConfigVariable.Instance.devType;
            // The connection check comes before the cache, so even a cached channel is not
            // returned while the client is disconnected.
            if (Client == null || !Client.Connected)
                return null;

            if (fix.DicChls.ContainsKey(item.Index) && !bUpdateDicChls)
                return fix.DicChls[item.Index];

            // The config's DevID is passed as the extension key when finding the device.
            var devID = DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
            var c = Client.LookForChl(devType, devID, item.UnitID, item.ChlID);
            // A failed lookup leaves any earlier cache entry in place, including on a forced
            // update.
            if (c != null)
                fix.DicChls[item.Index] = c;

            return c;
        }

        /// <summary>
        /// 取一个fix所以的，可用的通道
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static List<Tuple<Channel, uint, FixtureConfig>> GetFixAll_Chl_nTestID(FixStatusPlus fix)
        {
            List<Tuple<Channel, uint, FixtureConfig>> list = new List<Tuple<Channel, uint, FixtureConfig>>();
            var cp = ConfigVariable.Instance.ConfigPlus;
            var log = ConfigVariable.Instance.logInfo;
            foreach (FixtureConfig item in cp.GetChlConfig(fix.FixtureID - 1))
            {
                // Channels filtered out by EliminationNoStartChl are skipped silently; the others
                // are dropped with a level-three tip when no channel or test ID is found.
                if (CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    var chl = LookForChl(fix, item);
                    if (chl == null)
                    {
                        log.SendTip(fix.FixtureID, Log.Leaver.Three, string.Format(Resource1.Export1Send6, item.Remark));
                        continue;
                    }

                    // GetTestID resolves the channel again through LookForChl, which hits the
                    // cache filled just above.
                    uint nTestID = GetTestIDClass.GetTestID(fix, item);
                    if (nTestID == 0)
                    {
                        log.SendTip(fix.FixtureID, Log.Leaver.Three, string.Format(Resource1.Export1Send7, item.Remark));
                        continue;
                    }
                    var tuple = new Tuple<Channel, uint, FixtureConfig>(chl, nTestID, item);
                    list.Add(tuple);
                }
            }
            return list;
        }
    }
}
