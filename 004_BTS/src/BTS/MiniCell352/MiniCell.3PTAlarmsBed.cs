/*
 * Fills the status grid cells for 3PT fixtures and builds and acts on the context menu that opens
 * or closes the bed cover and vacuum valves. Most cell handlers take the device's PlcLY3PT
 * snapshot, the FixtureStatus for the row and the cell-value event args. Each one sets e.Value
 * from one status bit or code and picks one of the shared styles _styleNormal, _styleWarning or
 * _styleOffline. Each then applies the offline style last whenever the fixture is not online in
 * _autoLine. The menu-opening handler hides every item and then decides which to show in a cascade
 * of fallbacks, and Open3PTBed walks the same selected fixtures to send open commands when the PLC
 * flags allow it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using static Common.Device;
using Common.Resource;
using MySql.Data.MySqlClient;
using Network;
using Newtonsoft.Json;
using BTS.Properties;
using PlcStatus = Common.Device.PlcStatus;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// 3PT的lsc码
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTErrCode(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // Unlike the sibling handlers, this one starts from the normal style, so a null plc
            // gives a normal-styled cell unless the fixture turns out to be offline.
            DataGridViewCellStyle style = _styleNormal;
            //获取一个夹具的状态
            if (null != plc)
            {
                // The tray index comes from the fixture ID and the 1-based grid row, and it
                // addresses this fixture's entry in plc.ListStatus.
                int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);

                // When the index lies past the PLC list, the method returns before any value or
                // style is written, so the cell keeps whatever it showed before.
                if (trayIndex >= plc.ListStatus.Count)
                {
                    return;
                }

                // An error code of zero means no error, and a null value leaves the cell blank.
                if (0 == plc.ListStatus[trayIndex].ErrCode)
                {
                    e.Value = null;
                }
                else
                {
                    // 显示plc的lsc码
                    LoadPlcLogCode();
                    // The code is cast to int to key _dic3PTPlcLogCode, so a code that is in the
                    // dictionary is shown as its mapped text.
                    if (_dic3PTPlcLogCode.ContainsKey((int)plc.ListStatus[trayIndex].ErrCode))
                    {
                        e.Value = _dic3PTPlcLogCode[(int)plc.ListStatus[trayIndex].ErrCode];
                    }
                    else
                    {
                        // Codes missing from the dictionary go through the Resource1.undefine
                        // format with the raw code as its argument. For example, code 37 with no
                        // entry shows that template filled with 37.
                        e.Value = String.Format(Resource1.undefine, plc.ListStatus[trayIndex].ErrCode);
                    }

                    // Every nonzero code is styled as a warning, whether it was found in the
                    // dictionary or not.
                    style = _styleWarning;
                }
            }

            // This check runs after every other branch, so an offline fixture always wins over the
            // PLC state. FixtureID is 1-based and IsFixOnLine takes a 0-based index, so fixture 3
            // is checked as index 2.
            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            // The style is written straight onto the cell object rather than through the event
            // args.
            cell.Style = style;
        }

        /// <summary>
        /// 3PT的控制柜有无火警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTOtherFireAlarm(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // Defaulting to the offline style means that with no PLC snapshot the cell looks
            // offline and its value is left as it was.
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // This reads the FIRE_DOOR_ALARM bit of the PLC's general status. A set bit shows
                // Alarm in warning style, and a clear bit shows Normal.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.FIRE_DOOR_ALARM))
                {
                    e.Value = Resource.Alarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 检测机构的气缸异常报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTBedErrAlarm(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // This follows the same pattern as the fire alarm handler: offline by default, with
            // the PLC bit choosing between warning and normal.
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // The XLBAR_WARNING general-status bit shows Abnormal in warning style when it is
                // set.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.XLBAR_WARNING))
                {
                    e.Value = Resource.Abnormal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的cook free door 有柜门
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTCookDoor(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // A set DRAWER_SIGNAL bit shows Open with the warning style, and a clear bit shows
                // close with the normal style.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.DRAWER_SIGNAL))
                {
                    e.Value = Resource.Open;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.close;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的plc status
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTPlcHeartBeat(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // The ALIVE_SIGNAL bit is shown as a raw "1" or "0". Both branches use the normal
                // style, so only a null plc or an offline fixture changes the color.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.ALIVE_SIGNAL))
                {
                    e.Value = "1";
                    style = _styleNormal;
                }
                else
                {
                    e.Value = "0";
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的plc status
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTPlcAuto(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // The AUTO_BUTTON bit is shown as a raw "1" or "0" in the same way, with the
                // normal style for either value.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.AUTO_BUTTON))
                {
                    e.Value = "1";
                    style = _styleNormal;
                }
                else
                {
                    e.Value = "0";
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的机柜保护状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTAllProtected(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // From here on, the handlers read the PLC's whole-status group through
                // WholeStatusEnable instead of the general-status group. A set ALL_PROT_STATUS bit
                // shows protect in warning style.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.ALL_PROT_STATUS))
                {
                    e.Value = Resource.protect;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NotProtect;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的系统启动 关机状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTSysStartStop(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // A set MC_ON_OFF_STATUS bit shows start with the warning style, and a clear bit
                // shows stop with the normal style.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.MC_ON_OFF_STATUS))
                {
                    e.Value = Resource.start;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.stop;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的模式切换
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTModeChg(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // MC_MODE_STATUS picks calibration mode when set and production mode when clear.
                // Both are styled normal.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.MC_MODE_STATUS))
                {
                    e.Value = Resource.CalibrationMode;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.ProductionMode;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的报警复位
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTAlarmReset(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // RESET_ALARM_INTERLOCK maps to effective or invalid, and both are styled normal.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.RESET_ALARM_INTERLOCK))
                {
                    e.Value = Resource.effective;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.invalid;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的上下线支持
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTConnectTest(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // MC_ON_LINE_STATUS is the PLC's own reported state. It is independent of the
                // IsFixOnLine check below, which can still turn the cell offline.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.MC_ON_LINE_STATUS))
                {
                    e.Value = Resource.online;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.offline2;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的显示托盘卡片码
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTShowTrayCode(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // The value comes only from fix.TrayCode, so this cell is filled even when plc is
            // null.
            DataGridViewCellStyle style = _styleOffline;

            string trayCode = fix.TrayCode;
            // A null or empty tray code is shown as "--".
            if (string.IsNullOrEmpty(trayCode))
            {
                e.Value = "--";
                style = _styleNormal;
            }
            else
            {
                e.Value = trayCode;
                style = _styleNormal;
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// This is the right-side counterpart of On3PTShowTrayCode and reads fix.TrayCodeRight with
        /// the same "--" placeholder.
        /// </summary>
        private void On3PTShowTrayCodeRight(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            string trayCodeRight = fix.TrayCodeRight;
            if (string.IsNullOrEmpty(trayCodeRight))
            {
                e.Value = "--";
                style = _styleNormal;
            }
            else
            {
                e.Value = trayCodeRight;
                style = _styleNormal;
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Any storage lock status other than Normal gets the warning style. The displayed text
        /// comes from AutoLine.LockText for the same status.
        /// </summary>
        private void On3PTLockStatus(FixtureStatus fix,DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (fix.StorageLockStatus == AutoLine.AutoLine.eLockStatus.Normal)
            {
                style = _styleNormal;
            }
            else
            {
                style = _styleWarning;
            }

            e.Value = AutoLine.AutoLine.LockText( fix.StorageLockStatus);

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
            // The tooltip carries the lock reason and is set even when the fixture is offline.
            cell.ToolTipText = fix.StorageLockReason;
        }

        /// <summary>
        /// This handler only sets a value and never touches the cell style. DateTime.MinValue in
        /// TrayBeginTime marks that no tray timing has started.
        /// </summary>
        private void On3PTTrayRuntime(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if(_autoLine.IsFixOnLine((fix.FixtureID - 1)) && fix.TrayBeginTime != DateTime.MinValue)
            {
                TimeSpan span = DateTime.Now - fix.TrayBeginTime;
                // The backslashes escape the literal separators that custom TimeSpan formats
                // require. For example, 1 day 2 h 3 min 4 s elapsed is shown as 01.02:03:04.
                e.Value = span.ToString("dd\\.hh\\:mm\\:ss");
            }
            else
            {
                // An offline fixture or an unset start time gives an empty cell rather than a
                // stale duration.
                e.Value = "";
            }
        }


        /// <summary>
        /// 3PT的炉内托盘有無
        /// </summary>
        /// <param name="plc">炉内的托盘状态</param>
        /// <param name="cell">左边的</param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTTray3(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            //获取一个夹具的状态
            if (null != plc)
            {
                // The tray index is found the same way as in On3PTErrCode, from the fixture ID and
                // the 1-based row.
                int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);

                // An out-of-range index returns early and leaves the cell's value and style
                // untouched.
                if (trayIndex >= plc.ListStatus.Count)
                {
                    return;
                }

                // A set TRAY_3 bit on this tray's item shows the concatenated Have and Tray texts
                // in normal style. A clear bit shows NoTray as a warning.
                if (plc.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.TRAY_3))
                {
                    e.Value = (Resource.Have + Resource.Tray);
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NoTray;
                    style = _styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 3PT的炉内托盘有無
        /// </summary>
        /// <param name="plc">炉内的托盘状态</param>
        /// <param name="cell">左边的</param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTTray4(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            //获取一个夹具的状态
            if (null != plc)
            {
                int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);

                if (trayIndex >= plc.ListStatus.Count)
                {
                    return;
                }

                // This is the same rule as On3PTTray3, but it reads the TRAY_4 bit.
                if (plc.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.TRAY_4))
                {
                    e.Value = (Resource.Have + Resource.Tray);
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NoTray;
                    style = _styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }


        /// <summary>
        /// 3PT的光栅状态
        /// </summary>
        /// <param name="plc">光栅状态</param>
        /// <param name="cell">左边的</param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PTGratingStatus(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            //获取一个夹具的状态
            if (null != plc)
            {
                int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);

                if (trayIndex >= plc.ListStatus.Count)
                {
                    return;
                }

                // The logic here is inverted: a set GRATING_STATUS bit means not triggered and is
                // styled normal, while a clear bit means triggered and is styled as a warning.
                if (plc.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.GRATING_STATUS))
                {
                    e.Value = Resource.notTrigger;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.trigger;
                    style = _styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 温箱电机运行状态 兼容autoline
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void OnFixBlowerState_autoline(
            DataGridViewCell cell, DataGridViewCellValueEventArgs e,
            int nWholeStatusIndex)
        {
            // This handler looks up its own device through Client instead of receiving a PLC
            // snapshot. Any missing link in that chain leaves plcWholeStatus null.
            PLCWholeStatus plcWholeStatus = null;

            Device dev = null;
            byte zwjDevID = 0;

            // The grid row is mapped to an index into ListFixStatus.
            int rowIndex = RowIndexToFixIndex(e.RowIndex);

            FixtureStatus fix = ListFixStatus[rowIndex];
            // The device position within the fixture is the row modulo DevCountEachFixture. For
            // example, with 2 devices per fixture, row 5 gives 1, which is passed as 2 after the
            // +1.
            int devIndex = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            // The (byte) cast keeps only the low 8 bits of the 1-based position before it is
            // widened to ushort.
            zwjDevID = _autoLine.GetZwjDevID(fix.FixtureID, (ushort)(byte)(devIndex + 1));

            // The device is only looked up while the client exists and is connected. Otherwise dev
            // stays null and the cell remains offline-styled.
            if ((null != Client) && (Client.Connected))
            {
                dev = Client.LookForDev(DeviceType, (ushort)zwjDevID);
            }

            if (null != dev)
            {
                plcWholeStatus = dev.PlcWholeStatus;
            }

            DataGridViewCellStyle style = _styleOffline;
            if (null != plcWholeStatus)
            {
              
                // GetPlcStatus is called once per branch for the same slot. A value of 0 shows
                // undefine as a warning, 1 shows good as normal and 2 shows bad as a warning. Any
                // other value leaves e.Value unset and the style offline.
                if (0 == plcWholeStatus.GetPlcStatus(PLCWholeStatus.type.BLOWER_STATUS, nWholeStatusIndex))
                {
                    e.Value = Resource.undefine;
                    style = _styleWarning;
                }
                else if (1 == plcWholeStatus.GetPlcStatus(PLCWholeStatus.type.BLOWER_STATUS, nWholeStatusIndex))
                {
                    e.Value = Resource.good;
                    style = _styleNormal;
                }
                else if (2 == plcWholeStatus.GetPlcStatus(PLCWholeStatus.type.BLOWER_STATUS, nWholeStatusIndex))
                {
                    e.Value = Resource.bad;
                    style = _styleWarning;
                }
            }

            // The online check here uses the row-to-fixture mapping instead of FixtureID - 1.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 按照3PT的Plc设置闭合门的使能状态
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="plc"></param>
        private void Set3PTCloseBedEnable(ToolStripMenuItem menuItem, PlcLY3PTItem plc)
        {
            // In LY3PT projects, closing requires both tray-position bits first and then both
            // arrival bits. The first failed check disables the item, sets a tooltip that explains
            // why and returns.
            if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
            {
                //该项目的规则是，盘子到位，气缸到位
                if (!plc.Enable(PlcLY3PTItem.type.TRAY_POS_CYLINDER) || !plc.Enable(PlcLY3PTItem.type.TRAY_POS_DETECTION))
                {
                    menuItem.Enabled = false;
                    menuItem.ToolTipText = Resource.TrayNoPress;
                    return;
                }
                else if (!plc.Enable(PlcLY3PTItem.type.ARRIVE_RIGHT) || !plc.Enable(PlcLY3PTItem.type.ARRIVE_LEFT))
                {
                    menuItem.Enabled = false;
                    menuItem.ToolTipText = Resource.Tray + Resource.NoArrLocation;
                    return;
                }
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ShouYe ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.ShouYe2 ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.Foster_LY ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.Foster_LY2 ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.Foster_LY3 ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.Foster_LY4 ||
                     SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee) ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.SY3PT ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.VEK ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.VEK2)
            {
                // For the listed start modes, the four tray checks are skipped entirely when
                // IsBTSClientDebug reports debug mode.
                if (!TestSimuIni.IsBTSClientDebug())
                {
                    // All of TRAY_POS_CYLINDER, TRAY_POS_DETECTION, TRAY_3 and TRAY_4 must be set
                    // for the close item to stay enabled.
                    if (!plc.Enable(PlcLY3PTItem.type.TRAY_POS_CYLINDER) || !plc.Enable(PlcLY3PTItem.type.TRAY_POS_DETECTION) || !plc.Enable(PlcLY3PTItem.type.TRAY_3) || !plc.Enable(PlcLY3PTItem.type.TRAY_4))
                    {
                        menuItem.Enabled = false;
                        menuItem.ToolTipText = Resource.TrayNoPress;
                        return;
                    }
                }
            }

            // 3PT默认缸关可以开
            menuItem.Enabled = true;
            // Reaching this point re-enables the item and clears its tooltip. This matters because
            // an earlier call may have left the same menu item disabled.
            menuItem.ToolTipText = "";
        }

        private void contextMenuStrip3PTBed_Opening(object sender, CancelEventArgs e)
        {
            // Every item is hidden first, so each opening rebuilds visibility from scratch instead
            // of inheriting the last state.
            MenuItemOpenBed.Visible = false;
            MenuItemCloseBed.Visible = false;
            MenuItemOpenHighVacuumLeft.Visible = false;
            MenuItemCloseHighVacuumLeft.Visible = false;
            MenuItemOpenHighVacuum.Visible = false;
            MenuItemCloseHighVacuum.Visible = false;
            MenuItemOpenLowVacuumLeft.Visible = false;
            MenuItemCloseLowVacuumLeft.Visible = false;
            MenuItemOpenLowVacuum.Visible = false;
            MenuItemCloseLowVacuum.Visible = false;
            MenuItemOpenSlightLeft.Visible = false;
            MenuItemCloseSlightLeft.Visible = false;
            MenuItemOpenSlight.Visible = false;
            MenuItemCloseSlight.Visible = false;
            MenuItemOpenHighVacuumRight.Visible = false;
            MenuItemCloseHighVacuumRight.Visible = false;
            MenuItemOpenLowVacuumRight.Visible = false;
            MenuItemCloseLowVacuumRight.Visible = false;
            MenuItemOpenSlightRight.Visible = false;
            MenuItemCloseSlightRight.Visible = false;

            // The selected fixtures drive both the single-cell stage and the whole-row stage
            // below.
            var fixList = LookForSelectedFixs();

            // bOK records whether an earlier stage has already decided the menu contents. Each
            // later stage runs only while it is still false.
            bool bOK = false;

            // 先判断具体的单元格
            if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
            {
                
                // Stage one uses the first selected fixture for the single selected cell.
                FixtureStatus fix = fixList[0];

                // The 1-based device number is derived from the fixture ID. For example, with
                // FixCountEachDev 4, fixture 6 gives (5 / 4) + 1 = 2.
                ushort devIndex =
                    (ushort)(((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);

                // This lookup goes through _autoLine.Client, unlike OnFixBlowerState_autoline,
                // which uses Client.
                var dev = _autoLine.Client.LookForDev(DeviceType, devIndex);

                // A device that cannot be found cancels the menu entirely.
                if (null == dev)
                {
                    e.Cancel = true;
                    return;//设备断开
                }

                // Here the device number, not a grid row, is passed as the second argument when
                // finding the tray index.
                int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, devIndex);

                // An index past the PLC list also cancels the menu.
                if (trayIndex >= dev.Plc3PT.ListStatus.Count)
                {
                    e.Cancel = true;
                    return;
                }

                // The cast yields null for columns that are not FixDataGridViewCol, and in that
                // case stage one leaves bOK false.
                FixDataGridViewCol col =
                    dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex] as FixDataGridViewCol;

                if (null != col)
                {
                    // For the cover column, only the opposite action is offered: open when opening
                    // is allowed and the cover is not opened, and close when opening is not
                    // allowed and the cover is opened. Any other combination cancels the menu.
                    if (col.ColType == PlcStatus.type.COVER_STATUS)
                    {
                        bOK = true;

                        // 闭合的只能闭合
                        if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.ALLOW_COVER_AIR_OPEN) &&
                            !dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.COVER_AIR_OPENED))
                        {
                            MenuItemOpenBed.Visible = true;
                        }
                        else if (!dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.ALLOW_COVER_AIR_OPEN) &&
                                 dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.COVER_AIR_OPENED))
                        {
                            MenuItemCloseBed.Visible = true;
                            // Showing the close item also runs the project-specific interlocks,
                            // which may leave it visible but disabled.
                            Set3PTCloseBedEnable(MenuItemCloseBed, dev.Plc3PT.ListStatus[trayIndex]);
                        }
                        else
                        {
                            // 炉盖不可进行操作
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (col.ColType == PlcStatus.type.HIGH_VACUUM_STATUS)
                    {
                        // Each vacuum column offers the action opposite to the valve's current
                        // state. For example, a set HIGH_VACUUM_OPEN bit shows only the close
                        // item.
                        bOK = true;

                        if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.HIGH_VACUUM_OPEN))
                        {
                            MenuItemCloseHighVacuum.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenHighVacuum.Visible = true;
                        }
                    }
                    else if (col.ColType == PlcStatus.type.LOW_VACUUM_STATUS)
                    {
                        bOK = true;

                        if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.LOW_VACUUM_OPEN))
                        {
                            MenuItemCloseLowVacuum.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenLowVacuum.Visible = true;
                        }
                    }
                    else if (col.ColType == PlcStatus.type.SLIGHT_VACUUM_STATUS)
                    {
                        bOK = true;

                        if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN))
                        {
                            MenuItemCloseSlight.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenSlight.Visible = true;
                        }
                    }
                }
            }

            // Stage two handles a single selected fixture row. It is also reached when one cell is
            // selected in a column that stage one does not handle.
            if (!bOK)
            {
                //选中整行
                if (fixList.Count == 1)
                {
                    FixtureStatus fix = fixList[0];

                    ushort devIndex =
                        (ushort)(((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);

                    var dev = _autoLine.Client.LookForDev(DeviceType, devIndex);

                    if (null == dev)
                    {
                        e.Cancel = true;
                        return;//设备断开
                    }

                    int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, devIndex);

                    if (trayIndex >= dev.Plc3PT.ListStatus.Count)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Past the device and index guards, this stage always counts as decided, even
                    // if no cover item is shown.
                    bOK = true;

                    // Unlike stage one, a cover state that matches neither rule does not cancel
                    // the menu here. The cover items simply stay hidden while the vacuum items are
                    // still shown.
                    if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.ALLOW_COVER_AIR_OPEN) &&
                        !dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.COVER_AIR_OPENED))
                    {
                        MenuItemOpenBed.Visible = true;
                    }
                    else if (!dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.ALLOW_COVER_AIR_OPEN) &&
                             dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.COVER_AIR_OPENED))
                    {
                        MenuItemCloseBed.Visible = true;
                        Set3PTCloseBedEnable(MenuItemCloseBed, dev.Plc3PT.ListStatus[trayIndex]);
                    }

                    // Each vacuum group again shows the opposite of its current state.
                    if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.HIGH_VACUUM_OPEN))
                    {
                        MenuItemCloseHighVacuum.Visible = true;
                    }
                    else
                    {
                        MenuItemOpenHighVacuum.Visible = true;
                    }

                    if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.LOW_VACUUM_OPEN))
                    {
                        MenuItemCloseLowVacuum.Visible = true;
                    }
                    else
                    {
                        MenuItemOpenLowVacuum.Visible = true;
                    }

                    if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.SLIGHT_VACUUM_OPEN))
                    {
                        MenuItemCloseSlight.Visible = true;
                    }
                    else
                    {
                        MenuItemOpenSlight.Visible = true;
                    }
                }
            }

            // 选中的设置菜单都无法显示的情况下
            if (!bOK)
            {
                // Stage three checks whether all selected cells share one column. nCol starts at
                // -1 as a "none seen yet" sentinel, and the loop stops at the first cell in a
                // different column.
                bool bSameType = true;
                int nCol = -1;

                foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
                {
                    if (-1 == nCol)
                    {
                        nCol = cell.ColumnIndex;
                    }
                    else
                    {
                        if (nCol != cell.ColumnIndex)
                        {
                            bSameType = false;
                            break;
                        }
                    }
                }

                // With zero selected cells, bSameType stays true but the count test fails, so the
                // final fallback is used.
                if ((bSameType) && (dataGridViewFixtureStatus.SelectedCells.Count >= 1))
                {
                    FixDataGridViewCol col =
                        dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex] as FixDataGridViewCol;

                    if (null != col)
                    {
                        // Across several fixtures the states can differ, so both the open and
                        // close items of the column's group are shown without per-fixture checks.
                        if (col.ColType == PlcStatus.type.COVER_STATUS)
                        {
                            bOK = true;

                            MenuItemOpenBed.Visible = true;
                            MenuItemCloseBed.Visible = true;
                        }
                        else if (col.ColType == PlcStatus.type.HIGH_VACUUM_STATUS)
                        {
                            bOK = true;

                            MenuItemOpenHighVacuum.Visible = true;
                            MenuItemCloseHighVacuum.Visible = true;
                        }
                        else if (col.ColType == PlcStatus.type.LOW_VACUUM_STATUS)
                        {
                            bOK = true;

                            MenuItemOpenLowVacuum.Visible = true;
                            MenuItemCloseLowVacuum.Visible = true;
                        }
                        else if (col.ColType == PlcStatus.type.SLIGHT_VACUUM_STATUS)
                        {
                            bOK = true;

                            MenuItemOpenSlight.Visible = true;
                            MenuItemCloseSlight.Visible = true;
                        }
                    }
                }
            }

            // 都没有找到
            if (!bOK)
            {
                // The last fallback shows every item, including the left and right variants. It
                // re-enables and clears the close item, which an earlier opening may have
                // disabled.
                MenuItemOpenBed.Visible = true;
                MenuItemCloseBed.Visible = true;
                MenuItemCloseBed.Enabled = true;
                MenuItemCloseBed.ToolTipText = "";

                MenuItemOpenHighVacuumLeft.Visible = true;
                MenuItemCloseHighVacuumLeft.Visible = true;

                MenuItemOpenLowVacuumLeft.Visible = true;
                MenuItemCloseLowVacuumLeft.Visible = true;

                MenuItemOpenSlightLeft.Visible = true;
                MenuItemCloseSlightLeft.Visible = true;

                MenuItemOpenHighVacuumRight.Visible = true;
                MenuItemCloseHighVacuumRight.Visible = true;

                MenuItemOpenLowVacuumRight.Visible = true;
                MenuItemCloseLowVacuumRight.Visible = true;

                MenuItemOpenSlightRight.Visible = true;
                MenuItemCloseSlightRight.Visible = true;
            }
        }

        private void Open3PTBed()
        {
            // Each selected fixture is handled on its own, and failures are reported through
            // OutPut per fixture.
            var fixList = LookForSelectedFixs();
            foreach (FixtureStatus fix in fixList)
            {
                // Offline fixtures are logged as failed and skipped without sending anything.
                if (!_autoLine.IsFixOnLine((fix.FixtureID - 1)))
                {
                    OutPut(fix.FixtureID, String.Format(Common.Resource.Resource.OpenPressFailed), Common.Log.Leaver.BusinessLayer);
                    continue;
                }

                // The device number is computed as in the menu handler, but it is cast through
                // byte first, so only its low 8 bits are kept.
                ushort devIndex =
                    (byte)(((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);

                var dev = _autoLine.Client.LookForDev(DeviceType, devIndex);

                // A device that cannot be found, or a tray index past the PLC list, is skipped
                // without any log entry.
                if (null != dev)
                {
                    int trayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, devIndex);

                    if (trayIndex < dev.Plc3PT.ListStatus.Count)
                    {
                        //该项目门开按钮 压力值压力大于10mpa，则不允许开门
                        if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                        {
                            // In LY3PT projects the reported pressure is divided by 10 and
                            // compared against FPress in both directions. For example, with FPress
                            // 10 a raw reading of 120 gives 12, which exceeds the limit.
                            double limit = _autoLine.Config.FPress;
                            double press = dev.Plc3PT.ListStatus[trayIndex].AirPressure;
                            //下位机是缩小10倍传的值,浮点数转换为整数会存在丢失,先除以10,再和limit比较
                            press = press / 10;

                            if (press > limit || press < -limit)
                            {
                                OutPut(fix.FixtureID, $"夹具{fix.FixtureID}负压值{press}过高，请泄压后继续操作", Common.Log.Leaver.BusinessLayer);
                                // This return ends the whole loop, so fixtures later in the
                                // selection are not processed after a pressure refusal.
                                return;
                            }
                        }
                        // The open command is sent only when opening is allowed and the cover is
                        // not already opened, the same rule the menu uses to show the open item.
                        if (dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.ALLOW_COVER_AIR_OPEN) &&
                            !dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.COVER_AIR_OPENED))
                        {
                            // The logged number is trayIndex / 2 + 1, so tray indexes 2 and 3 both
                            // log as 2. The command itself uses the 1-based trayIndex + 1.
                            OutPut(fix.FixtureID, String.Format(Resource1.SdOpPressCom, trayIndex / 2 + 1), Common.Log.Leaver.SafeVerify);
                            _autoLine.Client.SendBedOpenClose(DeviceType, devIndex, (byte)(trayIndex + 1), true);
                        }
                        else if (!dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.ALLOW_COVER_AIR_OPEN) &&
                            dev.Plc3PT.ListStatus[trayIndex].Enable(PlcLY3PTItem.type.COVER_AIR_OPENED))
                        {
                            // A cover that is already opened only produces a log entry, and no
                            // command is sent.
                            OutPut(fix.FixtureID, String.Format(Common.Resource.Resource.OpenNoSendOpCommand), Common.Log.Leaver.BusinessLayer);
                        }
                        else
                        {
                            // Any other flag combination is logged as not sent.
                            OutPut(fix.FixtureID, String.Format(Common.Resource.Resource.StartNoSendOpCommand), Common.Log.Leaver.BusinessLayer);
                        }
                    }
                }
            }
        }
    }
}
