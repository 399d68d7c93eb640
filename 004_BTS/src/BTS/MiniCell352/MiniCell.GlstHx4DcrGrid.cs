/*
 * Fills the text and colour of each cell in a fixture status grid for two kinds of line, GLST_DCIR
 * and HX4_DCR, with one handler for each. A handler checks the layout guards and takes the row's
 * FixtureStatus from ListFixStatus. It works out the ZWJ device number from the row, then
 * dispatches on the column type to a small method. Each method reads one entry of
 * fix.DicPlcStatus, writes a label to e.Value and picks _styleNormal, _styleWarning or
 * _styleOffline, starting from offline. Each method's last step forces the offline style:
 * GLST_DCIR methods ask _autoLine.IsFixOnLine, HX4_DCR methods read fix.PLCOnline.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using Resource = global::Common.Resource.Resource;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// 治具DataGridView表格的单元格的数值需要时
        /// </summary>
        /// <param name="cell">改变的单元格</param>
        /// <param name="col">该单元格对应的列定义</param>
        /// <param name="e">事件句柄</param>
        private void dataGridViewFixtureView_GLST_DCIRValueNeeded(DataGridViewCell cell,
            FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // This grid handler only fills rows when one ZWJ device serves several fixtures; with
            // the flag off, every cell is left unset.
            if (!_autoLine.Config.OneZwjSomeFix)
                return;

            //防止序号超过界限
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
                return;

            int index = e.RowIndex;
            // fix is the row's FixtureStatus. The per-column methods work from its FixtureID
            // rather than from e.RowIndex, so ListFixStatus must hold the fixtures in row order.
            FixtureStatus fix = ListFixStatus[index];

            //对应的设备号(ZWJ)
            ushort devID = (ushort) (index/_autoLine.Config.FixCountEachDev + 1);

            // devID comes from integer division of the 0-based row. With FixCountEachDev of 4,
            // rows 0 to 3 give device 1 and row 5 gives 5/4+1 = 2. FixCountEachDev must be
            // nonzero. A column type that matches no case leaves e.Value unset.
            switch (col.ColType)
            {
                // The FixtureID column shows the device number devID, not a per-fixture number, so
                // every fixture of one device shows the same value.
                case PlcStatus.type.FixtureID:
                    e.Value = devID;
                    break;
                // The fixture number counts from one, so row 0 shows 1 and row 7 shows 8.
                case PlcStatus.type.FixtureNO:
                    e.Value = e.RowIndex + 1;
                    break;
                // Only this line type's connection cell also checks the server client and the ZWJ
                // device before it looks at the PLC flag.
                case PlcStatus.type.PLCconnectStatus:
                    OnGLST_DCIRPlcConnectStatus(cell, fix, e);
                    break;
                // Mode and LineStatus cells use OnLineMode and OnLineStatus, the same calls the
                // HX4_DCR handler makes for those columns.
                case PlcStatus.type.Mode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                // Each status case below passes to a method that reads the DicPlcStatus entry
                // keyed by the same PlcStatus.type value as the column type.
                case PlcStatus.type.GLST_DCIRAutoStatus:
                    OnGLST_DCIRAuto(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIRMaterialStatus:
                    OnGLST_DCIRHaveMaterial(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIREnterStatus:
                    OnGLST_DCIRReq(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIRExitStatus:
                    OnGLST_DCIRReqStop(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIREnterFinishedStatus:
                    OnGLST_DCIRFinish(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIRSmoke:
                    OnGLST_DCIRSmog(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIRFixtureTemperature:
                    OnGLST_DCIRFixTemp(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIRReqPause:
                    OnGLST_DCIRReqPause(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIRFormStatus:
                    OnGLST_DCIRFormStatus(cell, fix, e);
                    break;
                case PlcStatus.type.GLST_DCIRAbnormalTest:
                    OnGLST_DCIRAbnormalTest(cell, fix, e);
                    break;
            }
        }

        /// <summary>
        /// Sets the connection cell to Resource.connect with the normal style or
        /// Resource.disconnect with the warning style. It never uses the offline style, unlike the
        /// other GLST_DCIR methods.
        /// </summary>
        private void OnGLST_DCIRPlcConnectStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            #region 新增计算机及ZWJ在线的判断
            // Left unassigned here because both branches at the end assign it before it is used.
            DataGridViewCellStyle style;
            string toolTip = string.Empty;
            // flag starts true and any failed check clears it. No later step sets it back, so one
            // failure is enough to show the cell as disconnected.
            bool flag = true;
            // The checks run in order and stop at the first failure: no server connection, then a
            // row whose device is beyond the configured device count, and only then the per-device and per-PLC
            // checks. The tooltip names that first failure.
            if (this.Client == null || !this.Client.Connected)    //新增客户端是否在线判断
            {
                flag = false;
                // With no server connection nothing else is checked, so the tooltip holds only
                // this message.
                toolTip = Resource.DisconServer;
            }
            else if (e.RowIndex / this._autoLine.Config.FixCountEachDev >= this._autoLine.Config.TotalDevCount) //还未配置到设备
            {
                // With FixCountEachDev 4 and TotalDevCount 2, row 8 gives 8/4 = 2, which is not
                // below 2, so the row counts as not configured and no device lookup happens.
                flag = false;
                toolTip = Resource.FixNotConfig;
            }
            else //服务端登录成功，设备已经配置
            {
                // Device number from the 1-based fixture ID: with 4 fixtures per device, fixture 5
                // gives (5-1)/4+1 = 2. This must match devID in the ValueNeeded handler, which
                // uses the 0-based row index for the same result.
                ushort zwjid = (ushort)((fix.FixtureID - 1) / this._autoLine.Config.FixCountEachDev + 1);
                // The lookup is keyed on DeviceType and the computed device number. A null result
                // is handled the same as an offline device.
                global::Common.Device device = this.Client.LookForDev(this.DeviceType, zwjid);  
                // Short-circuit order matters here: the cast to Channel and the IsOnline read run
                // only when device is not null.
                if (device == null || !((global::Common.Channel)device).IsOnline)
                {
                    // Device-offline and PLC-offline messages are appended, not replaced, so both
                    // can appear in one tooltip.
                    toolTip += Resource.zwjOffline;
                    flag = false;
                }
                // This check runs even after the device check has failed. The device message then
                // comes first in the combined tooltip.
                if (!fix.PLCOnline)
                {
                    toolTip += Resource.PLCConnectionFailed;
                    flag = false;
                }
            }
            #endregion

            // If flag is still true no check added text, so the tooltip written below is empty.
            if (flag)
            {
                style = _styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Resource.disconnect;
            }
            // Style and tooltip are written on every call, so a cell that reconnects loses its
            // earlier warning style and tooltip text.
            cell.Style = style;
            cell.ToolTipText = toolTip;
        }

        /// <summary>
        /// Auto/manual column for a GLST_DCIR fixture. It tells only zero from nonzero in the
        /// GLST_DCIRAutoStatus entry.
        /// </summary>
        private void OnGLST_DCIRAuto(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // With no entry in DicPlcStatus, e.Value is never set, so the cell shows nothing and
            // keeps the offline style.
            DataGridViewCellStyle style = _styleOffline;
            // The indexer reads below run only after ContainsKey has found the entry.
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRAutoStatus))
            {
                // Status 0 means manual and gets the warning style; any nonzero value counts as
                // automatic.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRAutoStatus] == 0)
                {
                    e.Value = Resource.Manual; //"手动";
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Automatic; //"自动";
                    style = _styleNormal;
                }
            }
            // The offline check comes last, so an offline fixture always gets the offline style
            // even when a status value was read; e.Value still shows that last value. IsFixOnLine
            // takes a 0-based index, hence FixtureID - 1.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            // The style is assigned on every call, even when no value was set, so the cell never
            // keeps a style from an earlier state.
            cell.Style = style;
        }

        /// <summary>
        /// Material column. It follows the same order as OnGLST_DCIRAuto: default offline, compare
        /// with zero, then the online override.
        /// </summary>
        private void OnGLST_DCIRHaveMaterial(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRMaterialStatus))
            {
                // Zero means no material and gets the warning style; any nonzero value means
                // material is present.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRMaterialStatus] == 0)
                {
                    e.Value = Resource.NoMaterial;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Materials;
                    style = _styleNormal;
                }
            }
            // IsFixOnLine gets a 0-based position, so the fixture with ID 1 is checked as index 0.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Entry request column. It shows Resource.NetWorkMsg0Send3 for zero and
        /// Resource.NetWorkMsg0Send2 for any nonzero value.
        /// </summary>
        private void OnGLST_DCIRReq(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIREnterStatus))
            {
                // For the entry request, zero gets the warning style and nonzero the normal style.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIREnterStatus] == 0)
                {
                    e.Value = Resource.NetWorkMsg0Send3;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NetWorkMsg0Send2;
                    style = _styleNormal;
                }
            }
            // As in the other GLST_DCIR methods, an offline fixture ends with the offline style
            // whatever the entry held.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Exit status column. It shows Resource.NetWorkMsg0Send22 for zero and
        /// Resource.NetWorkMsg0Send21 for anything else.
        /// </summary>
        private void OnGLST_DCIRReqStop(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRExitStatus))
            {
                // The exit status is coloured the other way round from the entry request: zero is
                // normal, nonzero is warning.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRExitStatus] == 0)
                {
                    e.Value = Resource.NetWorkMsg0Send22;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NetWorkMsg0Send21;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Pause request column reading GLST_DCIRReqPause. Any value other than zero, for example 1
        /// or 2, shows as paused.
        /// </summary>
        private void OnGLST_DCIRReqPause(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRReqPause))
            {
                // Zero means no pause and is normal; any nonzero value is shown as paused and gets
                // the warning style.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRReqPause] == 0)
                {
                    e.Value = Resource.NoSuspension;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.HavePause;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Formation column reading GLST_DCIRFormStatus. Only the zero/nonzero split matters, and
        /// the exact nonzero code is never shown.
        /// </summary>
        private void OnGLST_DCIRFormStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRFormStatus))
            {
                // Zero is normal; any nonzero value is shown as in formation and gets the warning
                // style.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRFormStatus] == 0)
                {
                    e.Value = Resource.NotInTheFormation;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.BeingFormation;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Finish column. Its dictionary key is GLST_DCIREnterFinishedStatus, the same enum value
        /// as the column type that routes here.
        /// </summary>
        private void OnGLST_DCIRFinish(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIREnterFinishedStatus))
            {
                // Zero means unfinished and gets the warning style; any nonzero value counts as
                // finished.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIREnterFinishedStatus] == 0)
                {
                    e.Value = Resource.Unfinished;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.finish;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Abnormal-test column reading GLST_DCIRAbnormalTest. Its two labels are Resource.Normal
        /// and Resource.Abnormal.
        /// </summary>
        private void OnGLST_DCIRAbnormalTest(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRAbnormalTest))
            {
                // Zero is normal; any nonzero value is shown as abnormal.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRAbnormalTest] == 0)
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Abnormal;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Smoke column. It shows Resource.NetWorkMsg0Send24 for zero and
        /// Resource.NetWorkMsg0Send23 for nonzero, and it reads the GLST_DCIRSmoke key.
        /// </summary>
        private void OnGLST_DCIRSmog(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRSmoke))
            {
                // A zero smoke flag is normal; any nonzero value gets the warning style.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRSmoke] == 0)
                {
                    e.Value = Resource.NetWorkMsg0Send24;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NetWorkMsg0Send23;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Fixture temperature column. It tells only zero from nonzero, and the stored number
        /// itself is never displayed.
        /// </summary>
        private void OnGLST_DCIRFixTemp(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.GLST_DCIRFixtureTemperature))
            {
                // For temperature, zero means out of range and gets the warning style; nonzero
                // means in range.
                if (fix.DicPlcStatus[PlcStatus.type.GLST_DCIRFixtureTemperature] == 0)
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
            // When IsFixOnLine reports the fixture offline, the in-range or out-of-range label can
            // still show, but in the offline style.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Handler for the HX4_DCR grid. It maps rows to fixtures and devices the same way as the
        /// GLST_DCIR handler. Its per-column methods use literal Chinese labels instead of Resource
        /// strings, and fix.PLCOnline for the offline override.
        /// </summary>
        private void dataGridViewFixtureView_HX4_DCRValueNeeded(DataGridViewCell cell,
           FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // The same guards as the other line type apply: only the one-device-many-fixtures
            // layout, and only rows inside TotalFixCount.
            if (!_autoLine.Config.OneZwjSomeFix)
                return;

            //防止序号超过界限
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
                return;

            int index = e.RowIndex;
            // ListFixStatus is indexed by the 0-based row, so it must hold at least TotalFixCount
            // entries in row order.
            FixtureStatus fix = ListFixStatus[index];

            //对应的设备号(ZWJ)
            ushort devID = (ushort)(index / _autoLine.Config.FixCountEachDev + 1);

            // The FixtureID column again holds devID. With FixCountEachDev 3, row 7 gives 7/3+1 =
            // 3.
            switch (col.ColType)
            {
                case PlcStatus.type.FixtureID:
                    e.Value = devID;
                    break;
                case PlcStatus.type.FixtureNO:
                    // The fixture number is 1-based, one more than the row index.
                    e.Value = e.RowIndex + 1;
                    break;
                case PlcStatus.type.PLCconnectStatus:
                    // This line type uses only the PLC flag for connection state, with no server
                    // or device check. The tooltip is always cleared.
                    OnPLCConnectStatus(cell, fix, e);
                    break;
                case PlcStatus.type.Mode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                // The scan-code request and the scan result are separate PLC entries with separate
                // columns. The result has three known codes.
                case PlcStatus.type.HX4_DCRScanCodeReq:
                    OnHX4_DCRScanCodeReq(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRScanCodeResult:
                    OnHX4_DCRScanCodeResult(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCREnterStatus:
                    OnHX4_DCRReq(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRAutoStatus:
                    OnHX4_DCRAuto(cell, fix, e);
                    break;
                // Tray type and tray status are different entries: one names the tray model, the
                // other where the tray sits.
                case PlcStatus.type.HX4_DCRTrayType:
                    OnHX4_DCRTrayType(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRTrayStatus:
                    OnHX4_DCRTrayStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRRolLineStatus:
                    OnHX4_DCRRolLineStatus(cell, fix, e);
                    break;
                // Process status maps codes 0 to 6 to stages from tray entry through discharge
                // test to tray exit.
                case PlcStatus.type.HX4_DCRProcessStatus:
                    OnHX4_DCRProcessStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCREnterFinishedStatus:
                    OnHX4_DCRFinish(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRAlarmStatus:
                    OnHX4_DCRAlarmStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRRetestReq:
                    OnHX4_DCRRetestReq(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRLocation:
                    OnHX4_DCRLoction(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRPlcHeartBeat:
                    OnHX4_DCRPlcHeartBeat(cell, fix, e);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo1:
                    // The four barcode columns share one handler, and the column type picks which
                    // status entry it reads.
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo1);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo2:
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo2);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo3:
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo3);
                    break;
                case PlcStatus.type.HX4_DCRChBarNo4:
                    OnHX4_DCRChBarNo(cell, fix, e, PlcStatus.type.HX4_DCRChBarNo4);
                    break;
                // Column types not listed here leave the cell value unset.
                default: break;
            }
        }
        /// <summary>
        /// A connection cell based only on the PLC: normal style with Resource.connect when
        /// fix.PLCOnline is true, warning style with Resource.disconnect otherwise. The offline
        /// style is never used.
        /// </summary>
        private void OnPLCConnectStatus(DataGridViewCell cell, FixtureStatus fix,
          DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            // An empty tooltip is written every time, which clears any text left on the cell from
            // earlier.
            string toolTip = string.Empty;
            if (fix.PLCOnline)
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
            cell.ToolTipText = toolTip;
        }
        /// <summary>
        /// Scan-code request column. Zero shows "无" (none) in the normal style, and any nonzero
        /// value shows a scan request in the warning style.
        /// </summary>
        private void OnHX4_DCRScanCodeReq(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            // As in the GLST_DCIR methods, the cell starts in the offline style, and e.Value stays
            // unset when the entry is missing, so the cell shows nothing.
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRScanCodeReq))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeReq] == 0)
                {
                    e.Value = "无";
                    style = _styleNormal;
                }
                else
                {
                    e.Value = "请求扫码";
                    style = _styleWarning;
                }
            }
            // For this line type, PLC online state forces the offline style, not IsFixOnLine as on
            // the other line.
            if (!fix.PLCOnline) style = _styleOffline;
            // The style is written unconditionally, so a cell leaves the offline style as soon as
            // the PLC is back online and the entry exists.
            cell.Style = style;
        }
        /// <summary>
        /// Scan result column with three known codes: 0 none, 1 scan OK, 2 repeated scan NG. Only
        /// code 2 is a warning.
        /// </summary>
        private void OnHX4_DCRScanCodeResult(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRScanCodeResult))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeResult] == 0)
                {
                    e.Value = "无";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeResult])
                {
                    e.Value = "扫码OK";
                    style = _styleNormal;
                }
                else if ((byte)2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRScanCodeResult])
                {
                    e.Value = "多次扫码NG";
                    style = _styleWarning;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Entry request column. Zero means no request (normal) and any nonzero value means a
        /// request (warning), the reverse colouring of the GLST_DCIR entry request.
        /// </summary>
        private void OnHX4_DCRReq(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCREnterStatus))
            {
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCREnterStatus] == 0)
                {
                    e.Value = "无请求";
                    style = _styleNormal;
                }
                else
                {
                    e.Value = "有请求";
                    style = _styleWarning;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Device state column. Each branch reads the entry again and compares it with the next
        /// code until one matches.
        /// </summary>
        private void OnHX4_DCRAuto(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRAutoStatus))
            {
                // Only code 0 is normal. Every code from 1 to 5 gets the warning style, including
                // the automatic state (3). Codes above 5 set no value and stay offline-styled.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRAutoStatus] == 0)
                {
                    e.Value = "无";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAutoStatus])
                {
                    e.Value = "手动状态";
                    style = _styleWarning;
                }
                else if ((byte)2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAutoStatus])
                {
                    e.Value = "回零中";
                    style = _styleWarning;
                }
                else if ((byte)3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAutoStatus])
                {
                    e.Value = "自动状态";
                    style = _styleWarning;
                }
                else if ((byte)4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAutoStatus])
                {
                    e.Value = "报警状态";
                    style = _styleWarning;
                }
                else if ((byte)5 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAutoStatus])
                {
                    e.Value = "待料状态";
                    style = _styleWarning;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Tray type column with codes 0 to 4: none, or tray types A to D.
        /// </summary>
        private void OnHX4_DCRTrayType(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRTrayType))
            {
                // Every known tray type is normal. The label gives the tray layout as rows by
                // columns, for example 3*8 for type A. Unknown codes set no value.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType] == 0)
                {
                    e.Value = "无";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    // 3*8 gives 24 positions for type A. B, C and D give 16, 20 and 24, so A and D
                    // hold the same count in different layouts.
                    e.Value = "A款托盘（3*8）";
                    style = _styleNormal;
                }
                else if ((byte)2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    e.Value = "B款托盘（2*8）";
                    style = _styleNormal;
                }
                else if ((byte)3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    e.Value = "C款托盘（2*10）";
                    style = _styleNormal;
                }
                else if ((byte)4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayType])
                {
                    e.Value = "D款托盘（2*12）";
                    style = _styleNormal;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Tray position column. A code beyond 2 leaves the cell blank and in the offline style
        /// even while the PLC is online.
        /// </summary>
        private void OnHX4_DCRTrayStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRTrayStatus))
            {
                // Zero means no tray and is normal; a tray on the roller (1) or in position (2)
                // gets the warning style.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayStatus] == 0)
                {
                    e.Value = "无托盘";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayStatus])
                {
                    e.Value = "滚筒有托盘";
                    style = _styleWarning;
                }
                else if ((byte)2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRTrayStatus])
                {
                    e.Value = "托盘定位到位";
                    style = _styleWarning;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Roller-line column. A label is set only for codes 0, 1 and 2.
        /// </summary>
        private void OnHX4_DCRRolLineStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRRolLineStatus))
            {
                // A stopped roller line is normal; forward (1) and reverse (2) running get the
                // warning style.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRRolLineStatus] == 0)
                {
                    e.Value = "停止";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRolLineStatus])
                {
                    e.Value = "正转";
                    style = _styleWarning;
                }
                else if ((byte)2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRolLineStatus])
                {
                    e.Value = "反转";
                    style = _styleWarning;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Process stage column. These comparisons use plain int literals instead of (byte) casts,
        /// which matches the same small codes.
        /// </summary>
        private void OnHX4_DCRProcessStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRProcessStatus))
            {
                // All process steps 0 to 6 are shown in the normal style. Codes past 6 set no
                // value.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus] == 0)
                {
                    e.Value = "停止";
                    style = _styleNormal;
                }
                else if (1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = "托盘进库";
                    style = _styleNormal;
                }
                else if (2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = "托盘就绪";
                    style = _styleNormal;
                }
                else if (3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = "托盘扫码";
                    style = _styleNormal;
                }
                else if (4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = "托盘定位";
                    style = _styleNormal;
                }
                else if (5 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    // Code 5 is the discharge test stage, between tray positioning (4) and tray
                    // exit (6).
                    e.Value = "放电测试";
                    style = _styleNormal;
                }
                else if (6 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRProcessStatus])
                {
                    e.Value = "托盘出库";
                    style = _styleNormal;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Finish column with only codes 0 and 1. Any other code leaves the value unset and the
        /// style offline.
        /// </summary>
        private void OnHX4_DCRFinish(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCREnterFinishedStatus))
            {
                // Both unfinished (0) and finished (1) are normal here, unlike the other line
                // type, where unfinished is a warning.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCREnterFinishedStatus] == 0)
                {
                    e.Value = "未完成";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCREnterFinishedStatus])
                {
                    e.Value = "测试完成";
                    style = _styleNormal;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Alarm source column reading HX4_DCRAlarmStatus. Zero means no alarm and is the only
        /// normal state.
        /// </summary>
        private void OnHX4_DCRAlarmStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRAlarmStatus))
            {
                // Codes 1 to 5 name the alarm source and all get the warning style. Unknown codes
                // set no value.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus] == 0)
                {
                    e.Value = "无";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    // The codes name the alarm source: 1 cylinder sensor, 2 servo axis, 3 safety
                    // door, 4 action sequence, 5 emergency stop.
                    e.Value = "气缸感应器报警";
                    style = _styleWarning;
                }
                else if ((byte)2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = "伺服轴报警";
                    style = _styleWarning;
                }
                else if ((byte)3 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = "安全门报警";
                    style = _styleWarning;
                }
                else if ((byte)4 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = "动作流程报警";
                    style = _styleWarning;
                }
                else if ((byte)5 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRAlarmStatus])
                {
                    e.Value = "急停报警";
                    style = _styleWarning;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Retest column: 0 none, 1 retest requested, 2 test OK with no retest needed. Other codes
        /// set no value.
        /// </summary>
        private void OnHX4_DCRRetestReq(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRRetestReq))
            {
                // Only a retest request (1) gets the warning style; "OK, no retest needed" (2) is
                // normal.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRRetestReq] == 0)
                {
                    e.Value = "无";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRetestReq])
                {
                    e.Value = "请求复测";
                    style = _styleWarning;
                }
                else if ((byte)2 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRRetestReq])
                {
                    e.Value = "测试OK，无需复测";
                    style = _styleNormal;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Location column. The method name is spelled Loction but it reads the HX4_DCRLocation
        /// key.
        /// </summary>
        private void OnHX4_DCRLoction(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.HX4_DCRLocation))
            {
                // Code 1 marks that the current test is on the last column. Any other nonzero code
                // sets no value.
                if (fix.DicPlcStatus[PlcStatus.type.HX4_DCRLocation] == 0)
                {
                    e.Value = "无";
                    style = _styleNormal;
                }
                else if ((byte)1 == fix.DicPlcStatus[PlcStatus.type.HX4_DCRLocation])
                {
                    e.Value = "当前测试是最后一列";
                    style = _styleNormal;
                }
            }
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
        //通道条码号
        private void OnHX4_DCRChBarNo(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e, PlcStatus.type type)
        {
            // Shared by the four barcode columns. The type argument is the dictionary key, so the
            // HX4_DCRChBarNo3 column reads the HX4_DCRChBarNo3 entry.
            DataGridViewCellStyle style = _styleOffline;
            if (fix.DicPlcStatus.ContainsKey(type))
            {
                // The barcode column shows the raw stored status value as text, not a decoded
                // barcode. Any stored value counts as normal.
                e.Value = fix.DicPlcStatus[type].ToString();
                style = _styleNormal;
            }
            // A missing entry leaves the cell empty, and an offline PLC shows even a stored value
            // in the offline style.
            if (!fix.PLCOnline) style = _styleOffline;
            cell.Style = style;
        }
    }
}
