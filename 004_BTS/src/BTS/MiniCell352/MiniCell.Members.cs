using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// The members the other MiniCell files call and no file of the class declares: the grid-row to
    /// fixture mapping, the selected fixtures, the upgrade tip and the members MainFrame calls.
    /// </summary>
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Converts a grid row to a zero-based fixture index (an index into ListFixStatus). With one
        /// controller feeding several fixtures, each row is a fixture and the rows start at the first
        /// fixture of device StartDevID; otherwise each row is a device and DevCountEachFixture
        /// devices make one fixture.
        /// </summary>
        private int RowIndexToFixIndex(int nRowIndex)
        {
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return nRowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            }
            return nRowIndex / _autoLine.Config.DevCountEachFixture;
        }

        /// <summary>
        /// The fixture slot of a grid row inside its PLC (the device whose PlcMiniCell holds the
        /// row's status bits). For example, with 4 fixtures per device, row 9 is slot 1.
        /// </summary>
        private int MiniCellRowIndexToFixIndexInPlc(int nRowIndex)
        {
            return nRowIndex % _autoLine.Config.FixCountEachDev;
        }

        /// <summary>
        /// The fixtures of the selected cells of the fixture grid, each once, in fixture order.
        /// </summary>
        private List<FixtureStatus> LookForSelectedFixs()
        {
            List<FixtureStatus> listFix = new List<FixtureStatus>();
            foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
            {
                if (cell.RowIndex < 0)
                {
                    continue;
                }
                int nIndex = RowIndexToFixIndex(cell.RowIndex);
                if (nIndex < 0 || nIndex >= ListFixStatus.Count)
                {
                    continue;
                }
                FixtureStatus fix = ListFixStatus[nIndex];
                if (!listFix.Contains(fix))
                {
                    listFix.Add(fix);
                }
            }
            listFix.Sort((a, b) => a.FixtureID.CompareTo(b.FixtureID));
            return listFix;
        }

        /// <summary>
        /// The text appended to a fixture's line status while one of its devices is in an upgrade
        /// window (reserved, upgrading, finished or failed); empty when none is.
        /// </summary>
        private string GetUpgradeTip(FixtureStatus fix)
        {
            if (_autoLine == null || fix == null)
            {
                return string.Empty;
            }
            bool isReserve = false;
            bool isRun = false;
            bool isFinish = false;
            bool isFailed = false;
            foreach (Form wnd in _autoLine.ListUpgrade)
            {
                if (wnd is Upgrade.ZwjUpdateAll)
                {
                    Upgrade.ZwjUpdateAll zwjWnd = (Upgrade.ZwjUpdateAll)wnd;
                    if (!zwjWnd.ListUpgradeZwj.Any(d => fix.ListDevID.Contains(d.DevID)))
                    {
                        continue;
                    }
                    isReserve |= zwjWnd.Typee == Upgrade.ZwjUpdateAll.Type.reserveWait;
                    isRun |= zwjWnd.Typee == Upgrade.ZwjUpdateAll.Type.reserveRunning;
                    isFinish |= zwjWnd.Typee == Upgrade.ZwjUpdateAll.Type.reserveFinish;
                    isFailed |= zwjWnd.IsFailed;
                }
                else if (wnd is Upgrade.XwjUpdateAll)
                {
                    Upgrade.XwjUpdateAll xwjWnd = (Upgrade.XwjUpdateAll)wnd;
                    if (!xwjWnd.SelectedDevIDs.Any(id => fix.ListDevID.Contains(id)))
                    {
                        continue;
                    }
                    isReserve |= xwjWnd.Typee == Upgrade.XwjUpdateAll.Type.reserveWait;
                    isRun |= xwjWnd.Typee == Upgrade.XwjUpdateAll.Type.reserveRunning;
                    isFinish |= xwjWnd.Typee == Upgrade.XwjUpdateAll.Type.reserveFinish;
                    isFailed |= xwjWnd.IsFailed;
                }
            }
            // The same order as the upgrade icon: running, reserved, failed, finished.
            if (isRun)
            {
                return "(正在升级)";
            }
            if (isReserve)
            {
                return "(预约升级)";
            }
            if (isFailed)
            {
                return "(升级失败)";
            }
            if (isFinish)
            {
                return "(升级完成)";
            }
            return string.Empty;
        }

        /// <summary>
        /// The MTW fixture label: its device and its 1-based place in the device ("2_3").
        /// </summary>
        public string GetMTWFixIDStr(int nFixID)
        {
            int devID = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
            int fixInDev = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;
            return string.Format("{0}_{1}", devID, fixInDev);
        }

        /// <summary>
        /// Keeps the clamp state a fixture cell last showed (read by JudgeFixtureClampStatusByChlInfo).
        /// </summary>
        private void UpdateDictFixtureClampStatus(int nFixID, bool bClamp)
        {
            lock (_dictFixtureClampStatus)
            {
                _dictFixtureClampStatus[nFixID] = bClamp;
            }
        }

        /// <summary>
        /// Whether the fixture of a channel was last seen clamped.
        /// </summary>
        public bool JudgeFixtureClampStatusByChlInfo(Common.Channel chl)
        {
            if (chl == null || _autoLine == null)
            {
                return false;
            }
            int nFixID = 0;
            if (_autoLine.Config.OneZwjSomeFix || SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee))
            {
                FixtureConfig fixCfg = _autoLine.Config.ListFixtureConfig.FirstOrDefault(f => f.DevID == chl.DevID && f.UnitID == chl.UnitID && f.ChlID == chl.ChlID);
                if (fixCfg == null)
                {
                    fixCfg = _autoLine.Config.ListFixtureConfig.FirstOrDefault(f => f.DevID == chl.DevID);
                }
                if (fixCfg == null)
                {
                    return false;
                }
                nFixID = fixCfg.FixID;
            }
            else
            {
                nFixID = _autoLine.Config.GetFixID(chl.DevID) + 1;
            }
            bool bClamp;
            lock (_dictFixtureClampStatus)
            {
                if (!_dictFixtureClampStatus.TryGetValue(nFixID, out bClamp))
                {
                    return false;
                }
            }
            return bClamp;
        }

        /// <summary>
        /// The upgrade windows of the line: the engine's, or the plus line's.
        /// </summary>
        private List<Form> ListUpgradeWnd
        {
            get
            {
                if (_isAutoLinePlus)
                {
                    return _autoLinePlus._listUpgrade;
                }
                return _autoLine.ListUpgrade;
            }
        }

        /// <summary>
        /// Closes the upgrade windows still open (before the start mode changes).
        /// </summary>
        public void ClearUpgrade()
        {
            List<Form> listWnd = ListUpgradeWnd;
            foreach (Form wnd in listWnd.ToList())
            {
                try
                {
                    if (!wnd.IsDisposed)
                    {
                        wnd.Close();
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("ClearUpgrade: " + ex.ToString());
                }
            }
            listWnd.Clear();
        }

        /// <summary>
        /// Whether the window may go: not while a device of the line is being upgraded.
        /// </summary>
        public bool AllowDispose()
        {
            foreach (Form wnd in ListUpgradeWnd)
            {
                bool isRunning = (wnd is Upgrade.ZwjUpdateAll && ((Upgrade.ZwjUpdateAll)wnd).Typee == Upgrade.ZwjUpdateAll.Type.reserveRunning)
                    || (wnd is Upgrade.XwjUpdateAll && ((Upgrade.XwjUpdateAll)wnd).Typee == Upgrade.XwjUpdateAll.Type.reserveRunning);
                if (isRunning)
                {
                    MessageBox.Show(Common.Resource.Resource.UpgradExitprompt, Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }
    }
}
