/*
 * Decides whether a fixture may start now, so that Mode_hekun fixtures waiting in 6Starting are
 * released one at a time. Devices are visited in rising order, wrapping around at the end. Within
 * a device, the lowest fixture ID goes first. A device is not started again within 2 seconds, and
 * the last-started fixture is given up to 10 seconds to leave 6Starting. Callers ask through
 * fixStaringScreening, call UpdateLastStaringFix when a start begins, and call ResetLastStaringFix
 * on status updates.
 */
using Common;
using Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoLineProject
{
    /// <summary>
    /// 控制治具启动的类
    /// </summary>
    public class FixStaringScreeing
    {
        /// <summary>
        /// A value of 0 means no start is pending. It is set by UpdateLastStaringFix and cleared by
        /// ResetLastStaringFix, or once the 10-second hold has passed.
        /// </summary>
        private int _lastFixID = 0;
        /// <summary>
        /// This is never reset, so the rotation always continues after the device started last.
        /// </summary>
        private int _lastDevID = 0;
        private Dictionary<int, DateTime> _dicDevStaringDateTime = new Dictionary<int, DateTime>();
        /// <summary>
        /// Only fixStaringScreening assigns this, so GetFix and GetNextStaringFix need a prior
        /// call. GetFix indexes it by FixtureID-1, which assumes the list holds fixtures in ID
        /// order starting at 1.
        /// </summary>
        private List<FixStatusPlus> _listFistureStatusPlus = null;

        /// <summary>
        /// 控制顺序启动治具,提供给外部方法，外部提供一个fix,用于判断执行治具在执行器中的位置
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listFixStatusPlus"></param>
        /// <returns></returns>
        public bool fixStaringScreening(FixStatusPlus fix, List<FixStatusPlus> listFixStatusPlus)
        {

            // Mode_yuanmo fixtures bypass all gating and do not refresh the stored list.
            if (fix.Modee == FixMode.Mode.Mode_yuanmo)
            {
                return true;
            }
            _listFistureStatusPlus = listFixStatusPlus;
            //如果最后一次启动的治具卡在了等待启动状态下，不允许其他
            if (_lastFixID != 0)
            {
                FixStatusPlus lastFix = GetFix(_lastFixID);
                if (lastFix.Modee == FixMode.Mode.Mode_hekun)
                {
                    if (lastFix.Progres == LineStatusProgress.alStatusProgress.alStatusProgress_6Starting)
                    {
                        // Example: if the stored 6Starting timestamp is 4 seconds old, every
                        // caller is refused. After 10 seconds the hold lapses and _lastFixID is
                        // cleared.
                        DateTime DtStart = lastFix.dicExecutionTime[lastFix.Progres];
                        if ((DateTime.Now - DtStart).TotalSeconds < 10)
                        {
                            return false;
                        }
                    }
                }
            }
            _lastFixID = 0;
            //只能启动下一个可启动的治具（未在执行中且入模且条码有且不是遗模启动），而且必须是设备顺序中的启动，还得等待前一个设备正式启动后2秒启动
            //找到第1个设备中未可启动的治具，
            int nDev = 0;
            // With no Mode_hekun fixture in 6Starting, GetNextStaringFix returns 0, which matches
            // no fixture ID, so the start is refused.
            int nextFixID = GetNextStaringFix(out nDev);
            if (fix.FixtureID != nextFixID)
            {
                return false;
            }
            // Example: if device 2 was last started at time t, a request at t+1.5 seconds is
            // refused and one at t+2 seconds passes.
            if (_dicDevStaringDateTime.ContainsKey(nDev))
            {
                DateTime DtStart = _dicDevStaringDateTime[nDev];
                if ((DateTime.Now - DtStart).TotalSeconds < 2)
                {
                    return false;
                }
            }
            return true;
        }

        private FixStatusPlus GetFix(int fixID)
        {
            if (fixID < 1)
            {
                return null;
            }
            if (fixID > _listFistureStatusPlus.Count)
            {
                return null;
            }
            return _listFistureStatusPlus[fixID - 1];
        }

        /// <summary>
        /// 获取下一个启动的治具ID
        /// </summary>
        /// <param name="nNextDevID"></param>
        /// <returns></returns>
        private int GetNextStaringFix(out int nNextDevID)
        {
            nNextDevID = 0;
            //找到符合条件的治具
            var fixs = _listFistureStatusPlus.Where(f => f.Progres == LineStatusProgress.alStatusProgress.alStatusProgress_6Starting && 
            f.Modee == FixMode.Mode.Mode_hekun);

            Dictionary<int, HashSet<int>> dicFixs = new Dictionary<int, HashSet<int>>();
            foreach (var it in fixs)
            {
                //由于要枚举不了多个设备，所以下面访问ListDevID[0]
                int devID = it.ListDevID[0];
                if (!dicFixs.ContainsKey(devID))
                {
                    dicFixs[devID] = new HashSet<int>();
                }
                dicFixs[devID].Add(it.FixtureID);
            }
            //先找设备备中比上一个治具的设备大的设备
            var query = dicFixs.Where(f => f.Key > _lastDevID).Select(f => f.Key);

            if (query.Count() > 0)
            {
                nNextDevID = query.Min();
            }
            else
            {
                if (dicFixs.Count == 0)
                {
                    return 0;
                }
                //治具较少，重复启动的情况
                nNextDevID = dicFixs.Min(f => f.Key);
            }
            if (dicFixs[nNextDevID].Count > 0)
            {
                return dicFixs[nNextDevID].ToList().Min();
            }
            return 0;
        }

        /// <summary>
        /// 开始启动时记下治具
        /// </summary>
        /// <param name="fix"></param>
        public void UpdateLastStaringFix(FixStatusPlus fix)
        {
            _lastFixID = fix.FixtureID;
            _lastDevID = fix.ListDevID[0];
            _dicDevStaringDateTime[fix.ListDevID[0]] = DateTime.Now;
        }

        /// <summary>
        /// 在更新状态时，重置最后启动治具
        /// </summary>
        /// <param name="fix"></param>
        public void ResetLastStaringFix(FixStatusPlus fix)
        {
            if (fix.FixtureID == _lastFixID)
            {
                if (fix.Progres != LineStatusProgress.alStatusProgress.alStatusProgress_6Starting)
                {
                    _lastFixID = 0;
                }
            }
        }
    }
}
