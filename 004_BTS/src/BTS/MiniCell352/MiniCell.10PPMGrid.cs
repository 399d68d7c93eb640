/*
 * Supplies cell values and styles for the virtual-mode fixture grids of the MiniCell form, using
 * PLC bit flags, channel readings and line configuration. dataGridViewFixtureView_10PPMValueNeeded
 * sends each row either to a cooling-press row (rows after TotalFixCount) or to a fixture row,
 * then dispatches on the column's PlcStatus type to one handler per column. Most handlers follow
 * one pattern: start with the offline style, read one bit from the device's ListHotStatus entry
 * for the fixture, pick a text and a normal or warning style, and finally force the offline style
 * when the line reports the fixture as not online. The floor-temperature grid reads auxiliary
 * channel temperatures. The temperature-detection handler also latches a one-time warning log per
 * channel in the fixture's DicOutPut dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using Network;
using AutoLine;
using Common;
using static Common.Device;
using Common.AutoLinePlusConfig;

using System.Net.NetworkInformation;
using System.Windows.Forms.DataVisualization.Charting;
using Bramedor.BTS.Service;

using Common.Resource;


using System.Windows;
using Keyence.AutoID.SDK;
using PlcStatus = Common.Device.PlcStatus;



namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Shows the transfer state for one of four positions of a fixture row. Index 0 to 2 picks
        /// out_pres_1 plus index, so index 2 reads the enum value two past out_pres_1, and index 3
        /// reads rolling_press1. Any other index leaves plcType at the enum's zero value. The bit
        /// is read with the row converted by MiniCellRowIndexToFixIndexInPlc, while the online
        /// check uses RowIndexToFixIndex, so both conversions must match the grid's row layout.
        /// </summary>
        private void OnPriralorDcr256chFixMove2(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            // Offline is the default, so with no PLC the cell only gets the offline style and
            // e.Value is left unset.
            var style = _styleOffline;
            PlcMiniCell.type plcType = 0;
            if (index < 3)
                plcType = (PlcMiniCell.type) ((int) PlcMiniCell.type.out_pres_1 + index);
            else if (3 == index) plcType = PlcMiniCell.type.rolling_press1;

            if (null != plc)
            {
                // A set bit is shown as a transfer in progress with the warning style; a clear bit
                // is shown as normal.
                if (plc.GetPlcStatus(plcType, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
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

            // The online check runs last, so an offline fixture overrides the PLC-derived style
            // even when the bit was read.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex))) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Same layout as the transfer handler but for the press state: index 0 to 2 map to
        /// press_state1_1 plus index, and index 3 maps to rolling_press2. For example, index 1
        /// reads the value one after press_state1_1.
        /// </summary>
        private void OnPriralorDcr256chFixPress(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            var style = _styleOffline;
            PlcMiniCell.type plcType = 0;
            if (index < 3)
                plcType = (PlcMiniCell.type)((int)PlcMiniCell.type.press_state1_1 + index);
            else if (3 == index) plcType = PlcMiniCell.type.rolling_press2;

            if (null != plc)
            {
                // A set bit means pressure is present and is coloured as a warning; a clear bit is
                // normal.
                if (plc.GetPlcStatus(plcType, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.Have;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Nix;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex))) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Finish handler with the same index mapping: finish_1 plus index for 0 to 2, and
        /// rolling_finish for 3.
        /// </summary>
        private void OnPriralorDcr256chFixFinish(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            var style = _styleOffline;
            PlcMiniCell.type plcType = 0;
            if (index < 3)
                plcType = (PlcMiniCell.type) ((int) PlcMiniCell.type.finish_1 + index);
            else if (3 == index) plcType = PlcMiniCell.type.rolling_finish;

            if (null != plc)
            {
                if (plc.GetPlcStatus(plcType, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.finish;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Unfinished;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex))) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Shows a temperature for the fixture row by scanning the devices that belong to the row's
        /// group. The first device whose channel nIndex is online supplies the reading.
        /// </summary>
        private void OnPriralorDcr256chTempDetection(DataGridViewCell cell, DataGridViewCellValueEventArgs e, FixtureStatus fix, int nIndex)
        {
            
            var style = _styleOffline;
            // DevCountEachFixture devices form one group. With 4 per group, row 6 gives (6 / 4) *
            // 4 + 1 = 5, so devices 5 to 8 are tried in order.
            var FirstFixtureID = (e.RowIndex / _autoLine.Config.DevCountEachFixture) * _autoLine.Config.DevCountEachFixture + 1;
            // Counts devices with no online channel. If every device in the group is missing, the
            // method returns before touching the cell style.
            var devNotExistsCount = 0;
            for (var loop = FirstFixtureID; loop < FirstFixtureID + _autoLine.Config.DevCountEachFixture; loop++)
            {
                var devID = (ushort)loop;
                var unitID = (byte)1;                       // minicell 都普陀是1单元
                var chlID = nIndex;

                // Unit 1 and channel nIndex are looked up on each device; a null or offline
                // channel counts as missing and the scan moves on.
                var chl = _autoLine.Client.LookForChl(DeviceType, devID, unitID, chlID);
                if (chl is null || chl.IsOnline == false)
                {
                    devNotExistsCount++;
                    continue;
                }
                
                var tempStyle = _styleNormal;
                // Zero-temperature checks apply only in this one StartModee value. In other modes
                // the reading is shown with the normal style.
                if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.三井比亚迪双层夹具插腔治具)
                {
                    if(chl.Temp == 0)
                    {
                        tempStyle = _styleWarning;
                        // DicOutPut is created lazily on the fixture and keyed by channel index. A
                        // true entry means the warning for that channel may still be logged.
                        if (fix.DicOutPut == null)
                            fix.DicOutPut = new Dictionary<int, bool>();

                        if (!fix.DicOutPut.ContainsKey(nIndex))
                            fix.DicOutPut[nIndex] = true;
                        
                        // The log line is written once and the flag is then cleared, so repeated
                        // repaints of the same cell do not flood the log. The else branch below
                        // re-arms it when the channel reports a non-zero temperature again.
                        if(fix.DicOutPut[nIndex])
                        {
                            // The channel name comes from the PlcStatus text counted from io0_o:
                            // channel 1 uses io0_o itself, channel 2 the next value, and so on.
                            OutPut(fix.FixtureID,
                                $"{PlcStatus.Text((PlcStatus.type)((int)PlcStatus.type.io0_o + nIndex - 1))}异常,温度为0!", Common.Log.Leaver.Warn);
                            fix.DicOutPut[nIndex] = false;
                            
                        }
                        
                    }
                    else
                    {
                        // Re-arms the one-shot warning only for channels that already have an
                        // entry.
                        if (fix.DicOutPut != null && fix.DicOutPut.ContainsKey(nIndex))
                            fix.DicOutPut[nIndex] = true;
                    }
                }
                // Only the first online device's reading is displayed, because the break ends the
                // scan.
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.Temp.ToString());
                style = tempStyle;
                break;
            }
            if (_autoLine.Config.DevCountEachFixture == devNotExistsCount) return;

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex))) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// The PxQa fixture grid reuses the 6_1 layout handler unchanged.
        /// </summary>
        private void dataGridViewFixtureView_PxQaValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            dataGridViewFixtureView_6_1ValueNeeded(cell, col, e);
        }

        /// <summary>
        /// Fills the floor-temperature grid. Each column after the floor ID column is one fixture
        /// and each row is a floor. Nothing is filled unless OneZwjSomeFix is set and the client is
        /// connected.
        /// </summary>
        private void dataGridViewFloorTemp_PxQaValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix) return;

            if (null == Client || !Client.Connected) return;

            if (e.ColumnIndex == colFloorID.Index)
            {
                // Floor IDs are 1-based, so row 0 shows 1.
                e.Value = e.RowIndex + 1;
                return;
            }

            var colIndex = e.ColumnIndex;
            // Column N maps to fixture index N-1. Columns beyond the configured fixture count stay
            // empty.
            if (colIndex > _autoLine.Config.TotalFixCount) return;

            var listFixtureCfg = _autoLine.Config.GetChlConfig(colIndex - 1);
            // The device ID is 1-based and comes from the zero-based fixture index. With
            // FixCountEachDev 4, column 6 is fixture index 5, so the device is 5 / 4 + 1 = 2.
            var devID = (ushort)((colIndex - 1) / _autoLine.Config.FixCountEachDev + 1);
            // Rows below FloorCountEachFix read every second entry of the fixture's channel list:
            // row 0 uses entry 0, row 1 entry 2, row 2 entry 4. A row whose entry would pass the
            // end of the list is left empty.
            if (e.RowIndex < _autoLine.Config.FloorCountEachFix)
            {
                var nWorkPositionIndex_1_Based = e.RowIndex * 2;
                if (nWorkPositionIndex_1_Based < 0 || nWorkPositionIndex_1_Based >= listFixtureCfg.Count) return;

                var chl = _autoLine.Client.LookForChl(DeviceType, devID,
                    listFixtureCfg[nWorkPositionIndex_1_Based].UnitID, listFixtureCfg[nWorkPositionIndex_1_Based].ChlID);
                if (chl is null || chl.IsOnline == false) return;

                // The temperature comes from the first auxiliary channel, so a channel with an
                // empty auxiliary list shows nothing.
                if (chl.ListAuxChl.Count <= 0) return;

                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString());
                return;
            }

            {
                // Only the row right after the floor rows (RowIndex equal to FloorCountEachFix)
                // reaches the block below; later rows are empty.
                if (e.RowIndex > _autoLine.Config.FloorCountEachFix) return;
            }
            {
                // An empty channel list gives -1 here and leaves the cell empty.
                var nWorkPositionIndex_1_Based = listFixtureCfg.Count - 1;
                if (nWorkPositionIndex_1_Based < 0) return;
                // That extra row reads the last entry of the channel list; with six channels it
                // uses entry 5.
                var chl = _autoLine.Client.LookForChl(DeviceType, devID,
                    listFixtureCfg[nWorkPositionIndex_1_Based].UnitID, listFixtureCfg[nWorkPositionIndex_1_Based].ChlID);
                if (chl is null || chl.IsOnline == false) return;

                if (chl.ListAuxChl.Count <= 0) return;

                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString());
            }
        }

        /// <summary>
        /// Provides values for the 10PPM fixture grid. Rows 0 to TotalFixCount-1 are fixtures, the
        /// next CoolFixCount rows are cooling-press rows, and rows beyond those are empty. Each
        /// branch dispatches on col.ColType, and column types with no case leave the cell
        /// untouched.
        /// </summary>
        private void dataGridViewFixtureView_10PPMValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Nothing is filled unless OneZwjSomeFix is set.
            if (!_autoLine.Config.OneZwjSomeFix) return;

            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount) return;

            var fixRowIndex = e.RowIndex;
            // Cooling rows: with TotalFixCount 8 and CoolFixCount 2, rows 8 and 9 get coolFixIndex
            // 0 and 1 and are labelled ColdPress followed by 1 and 2.
            if (fixRowIndex >= _autoLine.Config.TotalFixCount)
            {
                Device dev = null;
                Device.Plc10PPM plc = null;
                // Every device from 1 to TotalDevCount is looked up, and plc ends as the
                // Plc10PPMStatus of the last online one. If none is online, plc stays null and the
                // cooling handlers receive null.
                for (var i = 0; i < _autoLine.Config.TotalDevCount; ++i)
                {
                    dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                    if (dev is null || dev.IsOnline == false) continue;
                    plc = dev.Plc10PPMStatus;
                }
                var coolFixIndex = e.RowIndex - _autoLine.Config.TotalFixCount;
                switch (col.ColType)
                {
                    case PlcStatus.type.index:
                        {
                            e.Value = Resource.ColdPress + (coolFixIndex + 1);
                            break;
                        }
                    case PlcStatus.type.dev:
                        {
                            // Cooling rows are not tied to a single device here, so the device
                            // column is blank.
                            e.Value = "";
                            break;
                        }
                    case PlcStatus.type.online_sts:
                        {
                            // Cooling handlers get the shared plc and the cooling index instead of
                            // a fixture status.
                            On10PPMCoolConnectStatus(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.form_mode:
                        {
                            On10PPMCoolLineMode(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.form_sts:
                        {
                            On10PPMCoolLineStatus(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.out_stuSt:
                        {
                            On10PPMCoolOpenOrClose(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.out_finished:    // 有无料
                        {
                            On10PPMCoolHaveMaterial(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.out_request:
                        {
                            On10PPMCoolReq(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.out_pres:
                        {
                            On10PPMCoolMove1(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.form_auto:
                        {
                            On10PPMCoolAuto(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.form_guard:
                        {
                            On10PPMCoolShield(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.form_tempSt:
                        {
                            On10PPMCoolFixTemp(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.mesurStu:
                        {
                            On10PPMCoolFormStatus(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.mater_pres:
                        {
                            On10PPMCoolMove2(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.press_state1:
                        {
                            On10PPMCoolPress(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.finish:
                        {
                            On10PPMCoolFinish(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.ng:
                        {
                            On10PPMCoolAllNG(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.press_set:
                        {
                            On10PPMCoolSetPress(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.press_resi:
                        {
                            On10PPMCoolTestPress(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.blow:
                        {
                            On10PPMCoolSmoke(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.position:
                        {
                            On10PPMCoolLoction(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.in_temp:
                        {
                            On10PPMCoolTempIn(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.expel_temp1:
                        {
                            On10PPMCoolTempOut1(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.expel_temp2:
                        {
                            On10PPMCoolTempOut2(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.pressing:
                        {
                            On10PPMCoolComeFrom(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.put_tray:
                        {
                            On10PPMPutTrayStatus(plc, cell, coolFixIndex, e);
                            break;
                        }
                    case PlcStatus.type.show_pallet_code:
                        {
                            On10PPMShowTrayCode(plc, cell, coolFixIndex, e);
                            break;
                        }
                    default: break;
                }
                // Cooling rows never fall through to the fixture logic below.
                return;
            }

            // ListFixStatus is indexed by the zero-based row, so it must hold at least
            // TotalFixCount entries.
            var fix = ListFixStatus[fixRowIndex];
            Device developer = null;
            Device.Plc10PPM plc10PPM = null;
            // The device for the row: with FixCountEachDev 4, row 5 belongs to device 5 / 4 + 1 =
            // 2.
            var devID = (ushort)(fixRowIndex / _autoLine.Config.FixCountEachDev + 1);
            // Without a connected client, or when the device is not found, plc10PPM stays null and
            // the bit handlers keep the offline style.
            if (null != Client && Client.Connected)
                developer = Client.LookForDev(DeviceType, devID);
            if (null != developer)
            {
                plc10PPM = (developer as Device).Plc10PPMStatus;
            }

            switch (col.ColType)
            {
                case PlcStatus.type.dev:
                    {
                        e.Value = devID;
                        break;
                    }
                case PlcStatus.type.index:
                    {
                        // Fixture numbers shown in the grid are 1-based.
                        e.Value = fixRowIndex + 1;
                        break;
                    }
                case PlcStatus.type.online_sts:
                    {
                        OnConnectStatus(cell, e);
                        break;
                    }
                case PlcStatus.type.form_mode:
                    {
                        OnLineMode(cell, fix, e);
                        break;
                    }
                case PlcStatus.type.form_sts:
                    {
                        OnLineStatus(cell, fix, e);
                        break;
                    }
                case PlcStatus.type.out_stuSt:
                    {
                        On10PPMOpenOrClose(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.out_finished:    // 有无料
                    {
                        On10PPMHaveMaterial(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.out_request:
                    {
                        On10PPMReq(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.out_pres:
                    {
                        On10PPMMove1(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.form_auto:
                    {
                        On10PPMAuto(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.form_guard:
                    {
                        On10PPMShield(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.form_tempSt:
                    {
                        On10PPMFixTemp(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.mesurStu:
                    {
                        On10PPMFormStatus(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.mater_pres:
                    {
                        On10PPMMove2(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.press_state1:
                    {
                        On10PPMPress(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.finish:
                    {
                        On10PPMFinish(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.ng:
                    {
                        On10PPMAllNG(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.press_set:
                    {
                        On10PPMSetPress(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.press_resi:
                    {
                        On10PPMTestPress(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.blow:
                    {
                        On10PPMSmoke(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.position:
                    {
                        On10PPMLoction(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.in_temp:
                    {
                        On10PPMTempIn(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.expel_temp1:
                    {
                        On10PPMTempOut1(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.expel_temp2:
                    {
                        On10PPMTempOut2(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.pressing:
                    {
                        // The pressing column calls the overload of On10PPMCoolComeFrom that takes
                        // the fixture status rather than a cooling index.
                        On10PPMCoolComeFrom(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.put_tray:
                    {
                        On10PPMPutTrayStatus(plc10PPM, cell, fix, e);
                        break;
                    }
                case PlcStatus.type.show_pallet_code:
                    {
                        On10PPMShowTrayCode(plc10PPM, cell, fix, e);
                        break;
                    }
                default: break;
            }
            return;
        }
        
        /// <summary>
        /// Shows clamp or release for the fixture's position. The position in the device's
        /// ListHotStatus is (FixtureID - 1) % FixCountEachDev, so with 4 fixtures per device,
        /// fixture 6 reads entry 1. If the list is shorter than that, the method returns early and
        /// sets neither the value nor the style.
        /// </summary>
        private void On10PPMOpenOrClose(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.out_stuSt))
                {
                    // A set out_stuSt bit means clamped and is shown as normal; a clear bit means
                    // released and is shown as a warning.
                    e.Value = Resource.Clamp;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.FRelease;
                    style = _styleWarning;
                }
            }

            // Here the row index is passed straight to IsFixOnLine, while the Priralor handlers
            // first convert it with RowIndexToFixIndex. The offline style overrides the PLC state
            // in both cases.
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Material presence comes from the out_finished bit: present is normal, absent is a
        /// warning. The same hot index and early return as the clamp handler apply.
        /// </summary>
        private void On10PPMHaveMaterial(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;

                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.out_finished))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// A pending request (out_request set) is highlighted as a warning; no request is normal.
        /// </summary>
        private void On10PPMReq(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.out_request))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Transfer state comes from the out_pres bit; a set bit is shown as a warning.
        /// </summary>
        private void On10PPMMove1(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.out_pres))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Automatic mode (form_auto set) is shown as normal, and manual as a warning.
        /// </summary>
        private void On10PPMAuto(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.form_auto))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }


        /// <summary>
        /// A set form_guard bit means shielded and is shown as a warning.
        /// </summary>
        private void On10PPMShield(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.form_guard))
                {
                    e.Value = Resource.Shield;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Unshielded;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }


        private void On10PPMFixTemp(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                // The status word is read once and used by both polarity branches.
                var nPlcStatus = plc.ListHotStatus[hotNeedIndex];
                // The meaning of the flag depends on this setting. When IsTempOutofRangeSet1 is
                // false, a set bit is shown as out of range with a warning. When it is true, a set
                // bit is shown as within range, and a clear bit as out of range with a warning.
                if (!_autoLine.Config.IsTempOutofRangeSet1)
                {
                    if (Plc10PPM.GetPlcStatus(nPlcStatus, Plc10PPM.type.form_tempSt))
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
                    if (Plc10PPM.GetPlcStatus(nPlcStatus, Plc10PPM.type.form_tempSt))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Serves the mesurStu column but reads the form_mode bit. A set bit shows Testing as a
        /// warning; a clear bit shows finish as normal.
        /// </summary>
        private void On10PPMFormStatus(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.form_mode))
                {
                    e.Value = Resource.Testing;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.finish;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Second transfer signal, from mater_pres; a set bit is shown as a warning.
        /// </summary>
        private void On10PPMMove2(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.mater_pres))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Pressure presence comes from press_state1. A set bit shows Have as a warning, and a
        /// clear bit shows HaveNot as normal.
        /// </summary>
        private void On10PPMPress(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.press_state1))
                {
                    e.Value = Resource.Have;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.HaveNot;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void On10PPMFinish(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.finish))
                {
                    // Finished is coloured as a warning and unfinished as normal, which is the
                    // same mapping the Priralor finish handler uses.
                    e.Value = Resource.finish;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Unfinished;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// NG signal: a set ng bit is shown as HaveSignal with the warning style.
        /// </summary>
        private void On10PPMAllNG(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.ng))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Formats a pressure value in kgf/cm² through the system unit converter and appends the
        /// unit string. Both the set-pressure and test-pressure columns use it.
        /// </summary>
        private string GetDisplayPressStr(double dValue)
        {
            return _sysConfig.SysUnit.ToDisplayValueStr(dValue, Unit.type.kgf_cm2, 1000, true, 0) +
            _sysConfig.SysUnit.GetUnitStr(Unit.type.kgf_cm2);
        }

        /// <summary>
        /// Shows the set pressure read from the first channel of the fixture's channel config; the
        /// plc argument is not used. The style is normal unless the fixture is offline, so no bit
        /// state affects it.
        /// </summary>
        private void On10PPMSetPress(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var dPress = (double) (0.0);
            {
                // The device ID is 1-based: FixtureID 6 with 4 fixtures per device gives (5 / 4) +
                // 1 = 2.
                var devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                var listFixCfg = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
                // With no channel config, or no channel or auxiliary channel found, the pressure
                // stays 0 and 0 is displayed.
                if(listFixCfg.Count>0)
                {
                    var chl = _autoLine.Client.LookForChl(DeviceType, devID, listFixCfg[0].UnitID, listFixCfg[0].ChlID);
                    // The set pressure is the upper 32 bits of the first auxiliary channel's CEng
                    // value, so a CEng of 0x0000000500000000 gives 5.
                    if (null != chl && chl.ListAuxChl.Count > 0)
                        dPress = (int)((chl.ListAuxChl[0].CEng >> 32) & 0xffffffff);
                }
                
            }

            e.Value = GetDisplayPressStr(dPress);

            var style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// The test pressure comes from the auto line for each fixture and is multiplied by 10
        /// before formatting, so a stored 2.5 is formatted as 25. The style depends only on the
        /// online state.
        /// </summary>
        private void On10PPMTestPress(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var dPress = _autoLine.Get10PPMTestPress(fix.FixtureID);
            e.Value = GetDisplayPressStr(dPress * 10);

            var style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Blow signal from the blow bit: a set bit is shown as HaveSignal with the warning style,
        /// and a clear bit as NoSignal with the normal style.
        /// </summary>
        private void On10PPMSmoke(Device.Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (null != plc)
            {
                var hotNeedIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (hotNeedIndex >= plc.ListHotStatus.Count) return;
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[hotNeedIndex],
                        Plc10PPM.type.blow))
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

            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }
    }
}
