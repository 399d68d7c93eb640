/*
 * Supplies cell values and colours for a virtual-mode fixture grid in two layouts. Each row-level
 * entry point maps a grid row to a fixture in ListFixStatus and, when Client is connected, looks
 * up that fixture's first device. It then takes the device's PlcStatusMTWs block and dispatches on
 * the column type to a per-column handler. Most handlers start from _styleOffline and read one PLC
 * bit or value for the fixture's slot, computed by GetFixIndexinDev. They set e.Value with
 * _styleNormal or _styleWarning, then force _styleOffline again when _autoLine reports the fixture
 * offline. Two handlers also write clamp state through UpdateDictFixtureClampStatus, so filling
 * the grid feeds that shared record.
 */
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Shows the DCR PLC heartbeat stored in the fixture's DicPlcStatus as "0" or "1" with
        /// normal style. A missing key or any other stored value leaves e.Value untouched and the
        /// cell offline-styled.
        /// </summary>
        private void OnHX4_DCRPlcHeartBeat(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.DCR_PlcHeartBeat))
            {
                if (fix.DicPlcStatus[PlcStatus.type.DCR_PlcHeartBeat] == 0)
                {
                    e.Value = "0";
                    style = _styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.DCR_PlcHeartBeat])
                {
                    e.Value = "1";
                    style = _styleNormal;
                }
            }

            // The PLCOnline check runs last, so a fixture whose PLC is offline is shown
            // offline-styled even when a valid heartbeat value is stored.
            if (false == fix.PLCOnline)
                style = _styleOffline;

            cell.Style = style;
        }


        /// <summary>
        /// Dispatcher for the JMYW layout. Only the ID, fixture number and three DJ_ columns are
        /// filled; any other column type falls to default and leaves the cell as it was.
        /// </summary>
        private void dataGridViewFixtureView_JMYW_ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Rows at or beyond TotalDevCount get no value and keep their style; the check comes
            // before RowIndexToFixIndex and ListFixStatus are touched.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }

            int fixtureIndex = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[fixtureIndex];
            Device devEntity = null;
            if (Client != null && Client.Connected)
            {
                // The device is found by the fixture's first entry in ListDevID, narrowed to a
                // byte; with a null or disconnected client, devEntity stays null.
                devEntity = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
            }

            Device.PlcStatusMTW plc = null;
            if (devEntity != null)
            {
                plc = devEntity.PlcStatusMTWs;
            }

            switch (col.ColType)
            {
                case PlcStatus.type.ID:
                    // ID shows the 1-based row number, so row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                    break;

                case PlcStatus.type.FixNo:
                    // This layout shows the fixture's own FixtureID, not a number derived from the
                    // row.
                    e.Value = fix.FixtureID;
                    break;

                
                case PlcStatus.type.DJ_FixOnline:
                    OnJQDcirFixOnlineCellValueNeed(cell, e);
                    break;
                case PlcStatus.type.DJ_LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.DJ_TestStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Dispatcher for the MTW_5 layout. It derives three numbers from the row: the fixture
        /// index, fixIndexInCelldev and the 1-based devID. It passes plc to the column handler, and
        /// plc is null whenever the client is down or the device is not found; each handler decides
        /// how to render that. Column types the switch does not match leave the cell untouched.
        /// </summary>
        private void dataGridViewFixtureView_MTW_5ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // When one ZWJ controls several fixtures, every cell of this grid is left without a
            // value and keeps its style.
            if (_autoLine.Config.OneZwjSomeFix)
            {//一个ZWJ控制好几个治具
                return;
            }

            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }

            int fixtureIndex = RowIndexToFixIndex(e.RowIndex);

            FixtureStatus fix = ListFixStatus[fixtureIndex];

            // Position of the row within its group of DevCountEachFixture rows. With 2 per group,
            // row 5 gives 5 % 2 = 1. Handlers that select a per-position status key receive it as
            // their index argument.
            int fixIndexInCelldev = e.RowIndex % _autoLine.Config.DevCountEachFixture;//%在同一个ZWJ下的index


            Device devEntity = null;
            Device.PlcStatusMTW plc = null;
            // 1-based device number by integer division. With FixCountEachDev = 4, fixture index 9
            // gives 9 / 4 + 1 = 3. The result passes through a byte cast before widening to
            // UInt16.
            UInt16 devID = (byte)(fixtureIndex / _autoLine.Config.FixCountEachDev + 1);
            
            if (Client != null && Client.Connected)
            {
                // As in the JMYW dispatcher, the device is looked up by the fixture's first device
                // ID, not by devID computed above.
                devEntity = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
            }
            if (devEntity != null)
            {
                plc = devEntity.PlcStatusMTWs;
            }

            switch (col.ColType)
            {
                case PlcStatus.type.ID:
                    // The ID column here may be formatted from devID by OnMTW_5DevNo rather than
                    // being a plain row number.
                    OnMTW_5DevNo(devID, e);
                    break;
                case PlcStatus.type.FixNo:
                    // Fixture number is the 1-based fixture index, not fix.FixtureID as in the
                    // JMYW layout.
                    e.Value = fixtureIndex + 1;
                    break;
                case PlcStatus.type.MTW_5Connect:
                    OnMTW_5ConnectStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.DJ_LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.DJ_TestStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.MTW_5HaveMaterial:
                    OnMTW_5HaveMaterial(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5OpenOrClose:
                    OnMTW_5OpenOrClose(plc, cell, fix, e, devID);
                    break;
                // The CX_DCIRReq column shows the PLC request bit.
                case PlcStatus.type.CX_DCIRReq:
                    OnMTW_5Req(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5AG_IC:
                    OnMTW_5AgOrIc(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5FormStatus:
                    // Handlers that pick a per-position status key get fixIndexInCelldev in
                    // addition to devID; the others need only devID and the slot from
                    // GetFixIndexinDev.
                    OnMTW_5FormStatus(plc, cell, fix, e, devID, fixIndexInCelldev);
                    break;
                case PlcStatus.type.MTW_5Auto:
                    OnMTW_5Auto(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5Shield:
                    OnMTW_5Shield(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5Press:
                    OnMTW_5Press(plc, cell, fix, e, devID, fixIndexInCelldev);
                    break;
                case PlcStatus.type.MTW_5TestPress:
                    OnMTW_5TestPress(plc, cell, fix, e, devID);
                    break;
                // The DJ_TestTime column is filled with the test-pressure alarm bit.
                case PlcStatus.type.DJ_TestTime:
                    OnMTW_5PressAlarm(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5CalibrationStart:
                    OnMTW_5CalibrationStart(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5CalibrationFinish:
                    OnMTW_5CalibrationFinish(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5Smog:
                    OnMTW_5Smog(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5FixTemp:
                    OnMTW_5FixTemp(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_FormCabinetStatus:
                    OnMTW_5FormCabinetStatus(plc, cell, fix, e, devID, fixIndexInCelldev);
                    break;
                case PlcStatus.type.MTW_5HaveMove:
                    OnMoveStatus(plc, cell, fix, e, devID, fixIndexInCelldev);
                    break;
                case PlcStatus.type.MTW_5FanState:
                    OnFanStateStatus(plc, cell, fix, e, devID, fixIndexInCelldev);
                    break;
                case PlcStatus.type.MTW_5TempHeatingSwitch:
                    OnMTW_5TempHeatingSwitch(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5FixPretestStatus:
                    OnMTW_5FixPretestStatus(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5FixCheckStart:
                    OnMTW_5FixCheckStart(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5FixCheckResult:
                    OnMTW_5FixCheckResult(plc, cell, fix, e, devID);
                    break;
                case PlcStatus.type.MTW_5FixCheckStatus:
                    OnMTW_5FixCheckStatus(plc, cell, fix, e, devID);
                    break;
                    
                case PlcStatus.type.MTW_5Polarity:
                    OnMTW_5Polarity(plc, cell, fix, e, devID);
                    break;

                case PlcStatus.type.MTW_5ChlLineCkeck:
                    OnMTW_5ChlLineCkeck(plc, cell, fix, e, devID);
                    break;
            }
        }

        /// <summary>
        /// In NoConveyor mode, the device number is shown as "group-position" with FixCountEachPlc
        /// devices per group. With FixCountEachPlc = 4, sDevID 6 gives 5 / 4 + 1 = 2 and 5 % 4 + 1
        /// = 2, so "2-2". FixCountEachPlc must be nonzero in that mode or the division throws.
        /// Other modes show the 1-based row number.
        /// </summary>
        private void OnMTW_5DevNo(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            if (SystemSet.StartMode.NoConveyor == _sysConfig.sysSet.StartModee)
            {
                e.Value = ((sDevID - 1) / _autoLine.Config.FixCountEachPlc + 1).ToString() + "-" + ((sDevID - 1) % _autoLine.Config.FixCountEachPlc + 1).ToString();
            }
            else
            {
                e.Value = e.RowIndex + 1;
            }
        }
        /// <summary>
        /// Converts a 1-based fixture ID into its zero-based slot inside device sDevId; every PLC
        /// status read here uses it as the index argument. In NoConveyor, NoTrayDoor and NoDoor
        /// start modes, every fixture maps to slot 0. Otherwise, with FixCountEachDev = 4, fixture
        /// 10 on device 3 gives 10 - 4 * 2 - 1 = 1.
        /// </summary>
        private int GetFixIndexinDev(int nFixID, ushort sDevId)
        {
            int nIndex = 0;
            if (SystemSet.StartMode.NoConveyor == _sysConfig.sysSet.StartModee ||
                SystemSet.StartMode.NoTrayDoor == _sysConfig.sysSet.StartModee ||
                SystemSet.StartMode.NoDoor == _sysConfig.sysSet.StartModee)
            {
                nIndex = 0;
            }
            else
            {
                nIndex = nFixID - _autoLine.Config.FixCountEachDev * (sDevId - 1) - 1;
            }
            return nIndex;
        }
        

        /// <summary>
        /// Shows whether the PLC behind the row's device is reachable and puts the reason into the
        /// tooltip. It does not read the plc argument. Checks run in order: client connection, row
        /// within TotalDevCount, device found and online, PLC type MTW_5, then
        /// PlcStatusMTWs.IsOnline. Only when every check passes is the cell shown as connected,
        /// with an empty tooltip.
        /// </summary>
        private void OnMTW_5ConnectStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;


            string message = string.Empty;
            // isConnect starts true and each failed check clears it. The style and value set
            // inside the early branches are overwritten by the final if/else, so only the message
            // they set survives.
            bool isConnect = true;
            if (Client == null || !Client.Connected)
            {
                isConnect = false;
                style = _styleWarning;
                e.Value = Resource.disconnect;
                message = Resource.DisconServer;
            }
            else if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                isConnect = false;
                style = _styleWarning;
                e.Value = Resource.disconnect;
                message = Resource.FixNotConfig;
            }

            if (isConnect)
            {
                // The device number comes from the 1-based row, not from the fixture's ListDevID
                // entry used by the dispatcher.
                int nDevId = e.RowIndex + 1;
                Device devEntity = Client.LookForDev(DeviceType, (UInt16)nDevId);
                if (null == devEntity || false == devEntity.IsOnline)
                {
                    isConnect = false;
                    // Device checks append to message; the first failing check in the else-if
                    // chain decides the text.
                    message += string.Format(Resource.zwjOffline);
                }
                else if(devEntity.PlcTypee != Device.PlcType.MTW_5)
                {
                    isConnect = false;
                    // The tooltip names the reported PLC type both as its number and as its enum
                    // name.
                    message += string.Format(Resource2.PLCTypeError,(int)devEntity.PlcTypee,devEntity.PlcTypee);
                }
                else if(false == devEntity.PlcStatusMTWs.IsOnline())
                {
                    isConnect = false;
                    // The reason text for an offline PLC is read from PlcMiniCellStatus, although
                    // the check above tested PlcStatusMTWs.
                    message += string.Format("{0}",devEntity.PlcMiniCellStatus.ConnectStatusStr);
                }
            }

            if (isConnect)
            {
                style = _styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Resource.disconnect;
            }
            cell.Style = style;
            // Setting the tooltip on every request also clears an older reason once the connection
            // recovers.
            cell.ToolTipText = message;

        }

        /// <summary>
        /// Shows material presence: present is normal, absent is a warning. Unlike the other bit
        /// handlers here, the second argument to GetPlcStatus is the 1-based fixture number rather
        /// than sDevID. The slot index still comes from GetFixIndexinDev with sDevID.
        /// </summary>
        private void OnMTW_5HaveMaterial(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                byte fixId = (byte)(RowIndexToFixIndex(e.RowIndex) + 1);
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MaterialExists, fixId, index))
                {
                    e.Value = Resource.Materials;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NoMaterial;
                    style = _styleWarning;
                }
            }

            // This override follows the same pattern as the handlers below. The offline state of
            // the fixture replaces whatever style the PLC bit chose. With a null plc, e.Value is
            // not set and the cell stays offline-styled.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }


        /// <summary>
        /// 表格里面的内容
        /// 卡具开闭状况
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5OpenOrClose(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // Clamped reads as normal and released as a warning.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.ClampStatus, sDevID, index))
                {
                    e.Value = Resource.Clamp;
                    style = _styleNormal;
                    // Each value request for this cell also refreshes the fixture's clamp entry,
                    // true here and false below. With a null plc the entry is left as it was.
                    UpdateDictFixtureClampStatus(fix.FixtureID, true);
                }
                else
                {
                    e.Value = Resource.FRelease;
                    style = _styleWarning;
                    UpdateDictFixtureClampStatus(fix.FixtureID, false);
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTW_5Req(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // A pending request is drawn as a warning and no request as normal, the reverse of
                // the material and clamp colouring.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.Request, sDevID, index))
                {
                    e.Value = Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    style = _styleNormal;
                }

            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }


        /// <summary>
        /// Shows whether the fixture is set for capacity or formation. The value comes from
        /// fix.FormOrCap, not the PLC, so plc and sDevID are not read. 2 means capacity, 1
        /// formation, and any other value is shown as a warning.
        /// </summary>
        private void OnMTW_5AgOrIc(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            // FormOrCap is read under the fixture's m_locker, so this read is serialized with any
            // other code holding the same lock.
            lock (fix.m_locker)
            {
                if (2 == fix.FormOrCap)
                {
                    e.Value = Resource.cap;
                    style = _styleNormal;
                }
                else if (1 == fix.FormOrCap)
                {
                    e.Value = Resource.formation;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Nix;
                    style = _styleWarning;
                }

            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        //指定哪几个通道进行检测
        private void OnMTW_5ChlLineCkeck(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            // With a null plc the method returns before setting a style or value, so the cell
            // keeps whatever it had. This handler has no offline override.
            if (plc == null) return;

            // In serial-port channel mode the column shows "--" with normal style.
            if (ParamAutoline.ChlType.SerialPortChl== ParamAutoline.ChlNo)
            {
                e.Value = "--";
                style = _styleNormal;
                cell.Style = style;
                return;
            }

            int index = GetFixIndexinDev(fix.FixtureID, sDevID);
            List<int> chls = plc.GetAimChlStatusMTW();
            // Only devID 1 (or 0) lists the channels, normal-styled; other devices get an empty
            // string while their style stays offline.
            if (1 >= sDevID)
            {
                string str = String.Empty;
                foreach (var chl in chls)
                {
                    //第一个治具才进行显示，其它治具只是整齐
                    if (chl < 0 || chl > 20) continue;
                    // Channel numbers outside 0..20 are skipped and the rest are shown 1-based
                    // with a "#," suffix. The list {0, 3, 25} gives "1#,4#,".
                    str += string.Format("{0}#,", chl + 1);
                }

                e.Value = str;
                style = _styleNormal;
            }
            else
            {
                e.Value = "";
            }
            cell.Style = style;
        }


        /// <summary>
        /// 指定治具 测试哪些通道 的状态
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID">本质仍然是治具号</param>
        /// <param name="index"></param>
        private void OnMTW_5FormStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // Two indices are used. index, the row's position within DevCountEachFixture, selects
            // the finish-status key through GetFinishStatus. nIndexInDev selects the fixture slot
            // in the device.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndexInDev = GetFixIndexinDev(fix.FixtureID, sDevID);
                // Values 0 to 4 map to unfinished, finished, export finished, fixture result
                // finished and software result finished. Only 0 and the fallback are warnings.
                if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, nIndexInDev) == 0)
                {
                    e.Value = Resource.Unfinished;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, nIndexInDev) == 1)
                {
                    e.Value = Resource.finish;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, nIndexInDev) == 2)
                {
                    e.Value = Resource.exportData+Resource.finish;
                    style = _styleNormal;
                }
                else if(plc.GetStatus(plc.GetFinishStatus(index), sDevID, nIndexInDev) == 3)
                {
                    e.Value = Resource.fixture+Resource.GetResults + Resource.finish;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, nIndexInDev) == 4)
                {
                    e.Value = Resource.SoftGetResultFinish;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Unfinished;
                    style = _styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTW_5Auto(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // Automatic mode is normal and manual mode is a warning, so manual fixtures stand
                // out.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.Automatic, sDevID, index))
                {
                    e.Value = Resource.Automatic;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Manual;
                    style = _styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTW_5Shield(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set shield bit is drawn as a warning, a clear one as normal.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.Shield, sDevID, index))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTW_5Press(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int fixIndexInCelldev = GetFixIndexinDev(fix.FixtureID, sDevID);
                // GetPress(index) picks which press key to read for the row's position within its
                // group. A set bit is a warning.
                if (plc.GetPlcStatus(plc.GetPress(index), sDevID, fixIndexInCelldev))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;

        }

        private void OnMTW_5PressAlarm(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // Reads the test-pressure alarm bit for this slot. An alarm is a warning and no
                // alarm is normal.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.TestPressAlarm, sDevID, index))
                {
                    e.Value = Resource.HaveAlarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;

        }

        /// <summary>
        /// IC请求
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        /// <param name="sDevID"></param>
        private void OnMTW_5CalibrationStart(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set calibration-start bit is drawn as a warning.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.CalibrationStart, sDevID, index))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }


        private void OnMTW_5CalibrationFinish(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set calibration-finish bit is drawn as a warning, like the start bit.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.CalibrationFinish, sDevID, index))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;

        }

        /// <summary>
        /// Shows the test pressure value instead of a bit. The style starts as normal, not offline,
        /// so with a null plc the cell is normal-styled with no value unless the fixture is
        /// offline.
        /// </summary>
        private void OnMTW_5TestPress(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleNormal;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // In NoConveyor and NoDoor modes the raw reading is multiplied by 10 before
                // formatting, so a raw 35 reaches GetDisplayPressStr as 350. Other modes pass the
                // raw reading unchanged.
                if (SystemSet.StartMode.NoConveyor == _sysConfig.sysSet.StartModee
                    || SystemSet.StartMode.NoDoor == _sysConfig.sysSet.StartModee)
                {
                    short nTestPress = plc.GetPressure(Device.PlcStatusMTW.type.Pressure, sDevID, index);
                    e.Value = GetDisplayPressStr(nTestPress * 10);
                }
                else
                {
                    short nTestPress = plc.GetPressure(Device.PlcStatusMTW.type.Pressure, sDevID, index);
                    e.Value = GetDisplayPressStr(nTestPress);
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTW_5Smog(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndexInDev = GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set smog bit is a warning and a clear one is normal.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.Smog, sDevID, nIndexInDev))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }
        private void OnMTW_5FixTemp(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndexInDev = GetFixIndexinDev(fix.FixtureID, sDevID);
                // IsTempOutofRangeSet1 decides what the Temp bit means. When it is false, a set
                // bit means out of range; when it is true, a set bit means within range. Out of
                // range is a warning in both cases.
                if (false == _autoLine.Config.IsTempOutofRangeSet1)
                {                    
                    if (plc.GetPlcStatus(Device.PlcStatusMTW.type.Temp, sDevID, nIndexInDev))
                    {
                        e.Value = Resource.OutsideScope;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.WithinScope;
                        style = _styleNormal;
                    }
                }
                else
                {
                    if (plc.GetPlcStatus(Device.PlcStatusMTW.type.Temp, sDevID, nIndexInDev))
                    {
                        e.Value = Resource.WithinScope;
                        style = _styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.OutsideScope;
                        style = _styleWarning;
                    }
                }

            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }


        private void OnMTW_5FormCabinetStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndexInDev = GetFixIndexinDev(fix.FixtureID, sDevID);
                // 0 (standby) and 1 (forming) are normal. 2 (alarm) and 3 (the Mal text) are
                // warnings. Any other value leaves e.Value unset and the style offline.
                if (plc.GetStatus(plc.GetFormStatus(index), sDevID, nIndexInDev) == 0)
                {
                    e.Value = Resource.Standby;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFormStatus(index), sDevID, nIndexInDev) == 1)
                {
                    e.Value = Resource.BeingFormation;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFormStatus(index), sDevID, nIndexInDev) == 2)
                {
                    e.Value = Resource.Alarm;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(plc.GetFormStatus(index), sDevID, nIndexInDev) == 3)
                {
                    e.Value = Resource.Mal;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// 显示迁移状态
        /// </summary>
        private void OnMoveStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndexInDev = GetFixIndexinDev(fix.FixtureID, sDevID);
                // GetMoveStatus turns the row's position within its group into a status key, which
                // GetPlcStatus reads for this fixture's slot. A set bit shows a transplant as a
                // warning.
                int moveStatus = plc.GetMoveStatus(index);
                if (plc.GetPlcStatus(moveStatus, sDevID, nIndexInDev))
                {
                    e.Value = Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }


        /// <summary>
        /// 显示风机状态
        /// </summary>
        private void OnFanStateStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndexInDev = GetFixIndexinDev(fix.FixtureID, sDevID);
                // GetFanStateStatus picks the fan key for the row's position. A set bit is shown
                // as an alarm warning.
                if (plc.GetPlcStatus(plc.GetFanStateStatus(index), sDevID, nIndexInDev))
                {
                    e.Value = Resource.HaveAlarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;
        }


        private void OnMTW_5FixPretestStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // Reads the HaveClamp bit. When it is set, the cell shows a warning and the clamp
                // record is set to true. This handler never clears the record; in this file only
                // OnMTW_5OpenOrClose writes false.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.HaveClamp, sDevID, index))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                    UpdateDictFixtureClampStatus(fix.FixtureID, true);
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;

        }

        private void OnMTW_5FixCheckStart(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // A set check-start bit is a warning and a clear one is normal.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.CheckStart, sDevID, index))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;

        }

        private void OnMTW_5FixCheckResult(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                int index = GetFixIndexinDev(fix.FixtureID, sDevID);
                // Whatever GetCheckResult returns is shown as is, always normal-styled when plc
                // exists; the offline check below can still override the style.
                e.Value = plc.GetCheckResult(Device.PlcStatusMTW.type.CheckResult, sDevID, index);
                style = _styleNormal;
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                style = _styleOffline;
            cell.Style = style;

        }

    }
}
