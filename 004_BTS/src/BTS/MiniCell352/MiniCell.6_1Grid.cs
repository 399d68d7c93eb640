/*
 * Fills the cells of the fixture status grid when the OneZwjSomeFix setting is on, turning PLC
 * bits and fixture state into display text and a cell style. The dispatcher splits rows into two
 * kinds. Fixture rows are tied to a device by row index. Trailing cold-press rows read their
 * status from the first online device it finds. Each column type is routed to a handler that gets
 * either the fixture status with a cold-press ID of zero, or a null fixture with a one-based
 * cold-press ID. Each handler picks a value and a normal, warning or offline style, then asks
 * Is6_1FixOnLine, and a negative answer forces the offline style on top of whatever value was set.
 */
using Common;
using Common.AutoLinePlusConfig;
using Common.Data;
using Common.Resource;
using Network;
using Regedit;
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
    #region 成员

        /// <summary>
        /// Supplies e.Value and the style for one cell, chosen by the row index and the column's
        /// ColType. Rows 0 to TotalFixCount-1 are fixture rows. The next CoolFixCount rows are
        /// cold-press rows. Any other row, any column type not listed, or a disabled setting leaves
        /// e.Value and the style untouched.
        /// </summary>
        private void dataGridViewFixtureView_6_1ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Without this setting the grid gets no value from this method at all, so another fill
            // path must serve it.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }

            // Rows past the fixture rows and the cold-press rows have no data source here. With 24
            // fixtures and 2 cold presses, rows 26 and up return at once.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }

            // Cold-press rows have no fixture entry in ListFixStatus, so they are served from a
            // device's PLC status instead.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                Device coolDev = null;
                Device.PlcStatus coolPlc = null;
                // Devices are numbered from 1, so the loop asks for IDs 1 to TotalDevCount and
                // stops at the first online one. If none is online, coolPlc stays null and most
                // handlers show only the offline style. This scan runs again for every cold-press
                // cell that is drawn.
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    coolDev = _autoLine.Client.LookForDev(DeviceType, (ushort)(i + 1));
                    if (coolDev != null && coolDev.IsOnline)
                    {
                        coolPlc = coolDev.PlcStatuss;
                        break;
                    }
                }
                // Turns the row index into a one-based cold-press number. With TotalFixCount 24,
                // row 24 gives 1 and row 25 gives 2. Handlers treat any value above zero as "this
                // is a cold-press row".
                int nCoolID = e.RowIndex - _autoLine.Config.TotalFixCount + 1;

                switch (col.ColType)
                {
                    case PlcStatus.type.DeviceID:
                        // A cold press has no device number of its own, so the column is left
                        // blank.
                        e.Value = "";
                        break;
                    case PlcStatus.type.Location:
                        // Shows the localized cold-press label followed by the number, such as
                        // label + "1" for the first cold-press row.
                        e.Value = Common.Resource.Resource.ColdPress + nCoolID.ToString();
                        break;
                    case PlcStatus.type.ConnectStatus:
                        // Connection state for cold presses is worked out across all devices, not
                        // from coolPlc.
                        On6_1ConnectStatusCool(cell, e);
                        break;
                    case PlcStatus.type.LineMode:
                        // A null fixture is passed for every cold-press row. Each handler must
                        // therefore test nCoolID > 0 before it touches fix.
                        On6_1LineMode(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.LineStatus:
                        On6_1LineStatus(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.OpenOrClose:
                        On6_1OpenOrClose(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.HaveMaterial:
                        On6_1HaveMaterial(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Req:
                        On6_1Req(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Move1:
                        On6_1Move1(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Move2:
                        On6_1Move2(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.FormStatus:
                        On6_1FormStatus(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Auto:
                        On6_1Auto(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.CoolComeFrom:
                        On6_1coolComeFrom(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.BarcodeComeFrom:
                        On6_1BarcodeComeFrom(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Shield:
                        On6_1Shield(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.FixTemp:
                        On6_1FixTemp(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Press:
                        On6_1Press(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Finish:
                        On6_1Finish(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.HaveMaterial2:
                        On6_1HaveMaterial2(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Move1_2:
                        On6_1Move1_2(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.FormOrCap:
                        On6_1FormOrCap(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.Move2_2:
                        On6_1Move2_2(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.AllNG:
                        On6_1AllNG(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.BarcodeInavlid:
                        On6_1BarcodeInavlid(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.PerFinish:
                        On6_1PerFinish(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.TestPress:
                        On6_1TestPress(coolPlc, cell, null, e, nCoolID);
                        break;
                    case PlcStatus.type.TrayCode:
                        On6_1TrayCode(coolPlc, cell, null, e, nCoolID);
                        break;
                }
                // The return keeps cold-press rows out of the fixture branch below, which would
                // index ListFixStatus past its fixture entries.
                return;
            }

            // ListFixStatus is indexed straight by row, so it must hold at least TotalFixCount
            // entries in row order.
            AutoLine.FixtureStatus fix = ListFixStatus[e.RowIndex];
            Device dev = null;
            Device.PlcStatus plc = null;
            // Maps a row to a one-based device number. With FixCountEachDev 8, rows 0–7 map to
            // device 1 and row 10 maps to device 2 (10 / 8 = 1, plus 1). FixCountEachDev must be
            // nonzero, since integer division by zero throws.
            ushort devIndex = (ushort)(e.RowIndex / _autoLine.Config.FixCountEachDev + 1);
            // When the client is missing or disconnected, dev and plc stay null, so the handlers
            // fall back to the offline style.
            if (Client != null && Client.Connected)
            {
                dev = Client.LookForDev(DeviceType, devIndex);
            }
            if (dev != null)
            {
                plc = dev.PlcStatuss;
            }

            switch (col.ColType)
            {
                case PlcStatus.type.DeviceID:
                    // Fixture rows show the device number computed above, as a ushort.
                    e.Value = devIndex;
                    break;
                case PlcStatus.type.Location:
                    // Locations are one-based, so row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                    break;
                case PlcStatus.type.ConnectStatus:
                    // Fixture rows use the shared connection handler rather than the cold-press
                    // one.
                    OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.LineMode:
                    // A cold-press ID of 0 marks a fixture row. Handlers then read the fixture
                    // status and use FixtureID - 1 as the PLC index.
                    On6_1LineMode(plc, cell, fix, e,0);
                    break;
                case PlcStatus.type.LineStatus:
                    On6_1LineStatus(plc, cell, fix, e,0);
                    break;
                case PlcStatus.type.OpenOrClose:
                    On6_1OpenOrClose(plc, cell, fix, e,0);
                    break;
                case PlcStatus.type.HaveMaterial:
                    On6_1HaveMaterial(plc, cell, fix, e,0);
                    break;
                case PlcStatus.type.Req:
                    On6_1Req(plc, cell, fix, e,0);
                    break;
                case PlcStatus.type.Move1:
                    On6_1Move1(plc, cell, fix, e,0);
                    break;
                case PlcStatus.type.Move2:
                    On6_1Move2(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.FormStatus:
                    On6_1FormStatus(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.Auto:
                    On6_1Auto(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.CoolComeFrom:
                    On6_1coolComeFrom(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.BarcodeComeFrom:
                    On6_1BarcodeComeFrom(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.Shield:
                    On6_1Shield(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.FixTemp:
                    On6_1FixTemp(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.Press:
                    On6_1Press(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.Finish:
                    On6_1Finish(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.HaveMaterial2:
                    On6_1HaveMaterial2(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.Move1_2:
                    On6_1Move1_2(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.FormOrCap:
                    On6_1FormOrCap(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.Move2_2:
                    On6_1Move2_2(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.AllNG:
                    On6_1AllNG(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.BarcodeInavlid:
                    On6_1BarcodeInavlid(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.PerFinish:
                    On6_1PerFinish(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.TestPress:
                    On6_1TestPress(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.TrayCode:
                    On6_1TrayCode(plc, cell, fix, e, 0);
                    break;
            }
        }


        /// <summary>
        /// Sets the connected or disconnected text for a cold-press row. The result depends on
        /// devices whose PLC type is one of TYPE3, TYPE5, TYPE7 or TYPE8 and whose PLC status
        /// reports online.
        /// </summary>
        private void On6_1ConnectStatusCool(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            bool isOnlineAll = false;

            // isOnlineAll is overwritten for each online device, so only the last online device in
            // ID order decides the result. If no device is online it stays false.
            for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
            {
                var dev = Client.LookForDev(DeviceType, (ushort)(i + 1));
                if (dev != null && dev.IsOnline)
                {
                    // Any other PLC type counts as not connected for cold presses, whatever its
                    // own online flag says.
                    if (dev.PlcTypee != Device.PlcType.TYPE3 && dev.PlcTypee != Device.PlcType.TYPE5 && dev.PlcTypee != Device.PlcType.TYPE7 && dev.PlcTypee != Device.PlcType.TYPE8)
                    {
                        //旧版本
                        isOnlineAll = false;
                    }
                    else
                    {
                        isOnlineAll = dev.PlcStatuss.IsOnline();
                    }
                }
            }

            // There is no third state: a cell is either connected with the normal style or
            // disconnected with the warning style.
            if (isOnlineAll)
            {
                style = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Decides whether a row's cell should be shown as offline. nFixIndex is the grid row
        /// index. A positive nCoolID selects the cold-press rule; zero or less selects the fixture
        /// rule.
        /// </summary>
        private bool Is6_1FixOnLine(int nFixIndex, int nCoolID) 
        {
            // With no connected client, every row, fixture or cold press, counts as offline.
            if (Client == null || !Client.Connected)
            {
                return false;
            }


            // For cold presses only the first online device in ID order is checked. This differs
            // from On6_1ConnectStatusCool, where the last online device decides.
            if (nCoolID > 0)
            {
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    var dev = Client.LookForDev(DeviceType, (ushort)(i + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        // The first online device decides alone: an unsupported PLC type returns
                        // false without trying later devices.
                        if (dev.PlcTypee != Device.PlcType.TYPE3 && dev.PlcTypee != Device.PlcType.TYPE5 && dev.PlcTypee != Device.PlcType.TYPE7 && dev.PlcTypee != Device.PlcType.TYPE8)
                        {
                            //旧版本
                            return false;
                        }
                        else
                        {
                            return dev.PlcStatuss.IsOnline();
                        }
                    }
                }
                // Reached only when no device from 1 to TotalDevCount is online.
                return false;
            }
            // Fixture rows pass the row index through to the line's own online test.
            return _autoLine.IsFixOnLine(nFixIndex);
        }

        /// <summary>
        /// Shows the fixture's line mode text. Cold-press rows get "--". The PLC status is not read
        /// here.
        /// </summary>
        private void On6_1LineMode(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleNormal;
            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                // Any mode other than idle is shown with the warning style. The text itself comes
                // from the fixture status.
                if (fix.Modee != AutoLine.FixtureStatus.Mode_Idle)
                {
                    style = _styleWarning;
                }
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    e.Value = AutoLine.FixtureStatus.Text(fix.Modee);
                }
            }
            // The offline test runs after the value is set, so an offline row keeps its text but
            // loses the normal or warning style.
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the fixture's progress text plus the upgrade tip from GetUpgradeTip. The cell is
        /// flagged with the warning style when the fixture is idle or carries an error message.
        /// </summary>
        private void On6_1LineStatus(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleNormal;
            // The tooltip starts empty on each call, so a cell whose error has cleared loses its
            // old tooltip when it is redrawn.
            string toolTips = string.Empty;
            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                string strStatus = AutoLine.FixtureStatus.Text(fix.Progres); //线体状态
                //如果该通道正在升级，视觉效果要有所区分
                strStatus = strStatus + GetUpgradeTip(fix);
                e.Value = strStatus;

                // Idle is checked first, so an idle fixture never shows its error text as a
                // tooltip, even if one is set.
                if (fix.Progres == AutoLine.FixtureStatus.PROGRESS_IDLE)
                {
                    style = _styleWarning;
                }
                else if (!String.IsNullOrWhiteSpace(fix.Errorr) && nCoolID <= 0)
                {
                    style = _styleWarning;
                    toolTips = fix.Errorr;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            // The tooltip is written even for offline rows, which keeps the error visible while
            // the style shows offline.
            cell.ToolTipText = toolTips;
            cell.Style = style;
        }

        /// <summary>
        /// Shows clamped or released for the row from the OpenOrClose PLC bit. Clamped is normal
        /// and released is a warning. With no PLC status the value is left unset and the style is
        /// offline.
        /// </summary>
        private void On6_1OpenOrClose(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                // Cold presses take PLC indexes right after the fixtures. With TotalFixCount 24,
                // cold press 1 reads index 24 and cold press 2 reads index 25, which equals their
                // row index.
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    // Fixture rows use the zero-based fixture ID rather than the row index, so a
                    // fixture with FixtureID 5 reads index 4.
                    index = fix.FixtureID - 1;
                }
                if (plc.GetPlcStatus(Device.PlcStatus.type.OpenOrClose, index)) //夹紧
                {
                    e.Value = Common.Resource.Resource.Clamp;
                    style = _styleNormal;
                }
                else //松开
                {
                    e.Value = Common.Resource.Resource.FRelease;
                    style = _styleWarning;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows material present or absent from the HaveMaterial PLC bit. The index follows the
        /// same cold-press rule as On6_1OpenOrClose.
        /// </summary>
        private void On6_1HaveMaterial(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }
                // Here a loaded station is the normal state and an empty one is a warning.
                // On6_1HaveMaterial2 uses the opposite colours.
                if (plc.GetPlcStatus(Device.PlcStatus.type.HaveMaterial, index)) //有料
                {
                    e.Value = Common.Resource.Resource.Materials;
                    style = _styleNormal;
                }
                else //无料
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    style = _styleWarning;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture has a pending request from the Req PLC bit. Cold-press rows
        /// get "--" and do not read the PLC.
        /// </summary>
        private void On6_1Req(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // An active request is shown with the warning style so it stands out. No
                    // request is shown as normal.
                    if (plc.GetPlcStatus(Device.PlcStatus.type.Req, fix.FixtureID - 1)) //请求
                    {
                        e.Value = Common.Resource.Resource.HaveRequest;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.NoRequest;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Move1 PLC bit using the request or no-request texts. Set means warning, clear
        /// means normal. Cold presses read the index after the fixtures.
        /// </summary>
        private void On6_1Move1(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }
                // The bit is read at the combined index, so cold presses get a real value here
                // rather than "--".
                if (plc.GetPlcStatus(Device.PlcStatus.type.Move1, index)) //请求
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Same as On6_1Move1 but reads the Move2 PLC bit, with the same index rule and colours.
        /// </summary>
        private void On6_1Move2(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }
                if (plc.GetPlcStatus(Device.PlcStatus.type.Move2, index)) //请求
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture is in formation from the FormStatus PLC bit. In formation is a
        /// warning and not in formation is normal. Cold-press rows get "--".
        /// </summary>
        private void On6_1FormStatus(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetPlcStatus(Device.PlcStatus.type.FormStatus, fix.FixtureID - 1)) //化成中
                    {
                        e.Value = Common.Resource.Resource.BeingFormation;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.NoFormation;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows automatic or manual from a single PLC-wide flag, so every row served by the same
        /// PLC status shows the same value. Manual is a warning. nCoolID matters here only for the
        /// offline test.
        /// </summary>
        private void On6_1Auto(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                // GetAuto takes no index, so fixture and cold-press rows are treated the same way.
                if (plc.GetAuto()) //自动
                {
                    e.Value = Common.Resource.Resource.Automatic;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Manual;
                    style = _styleWarning;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows where the cooled item came from. Only cold-press rows get a real value; fixture
        /// rows show "--".
        /// </summary>
        private void On6_1coolComeFrom(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Unlike the other handlers, a missing PLC status returns before any style is set. The
            // cell keeps whatever style and value it had before.
            if (plc == null)
            {
                return;
            }

            var style = _styleNormal;
            // GetCoolComeFrom takes no index, so every cold-press row shows the same value.
            if (nCoolID > 0)
            {
                e.Value = plc.GetCoolComeFrom();
            }
            else
            {
                e.Value = "--";
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the barcode index for the fixture as text. Cold-press rows get "--".
        /// </summary>
        private void On6_1BarcodeComeFrom(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                // With a PLC status the style starts as normal, since this column has no warning
                // state.
                style = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // string.Format turns the returned index into text for the cell, read at
                    // FixtureID - 1.
                    e.Value = string.Format("{0}", plc.GetBarcodeIndex(fix.FixtureID - 1));
                }
                
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture shield bit is set. Set is a warning and clear is normal.
        /// Cold-press rows get "--".
        /// </summary>
        private void On6_1Shield(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetFixtureShield(fix.FixtureID - 1)) //有信号
                    {
                        e.Value = Common.Resource.Resource.HaveSignal;
                        style = _styleWarning;
                    }
                    else //无信号
                    {
                        e.Value = Common.Resource.Resource.NoSignal;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture temperature is within range from a single PLC bit.
        /// IsTempOutofRangeSet1 decides which bit value means out of range. Cold-press rows get
        /// "--".
        /// </summary>
        private void On6_1FixTemp(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // With the setting off, a set bit means out of range, shown as a warning, and
                    // a clear bit means within range.
                    if (!_autoLine.Config.IsTempOutofRangeSet1) //正常0
                    {
                        if (plc.GetFixtureTemp(fix.FixtureID - 1)) //越范围
                        {
                            e.Value = Common.Resource.Resource.OutsideScope;
                            style = _styleWarning;
                        }
                        else //范围内
                        {
                            e.Value = Common.Resource.Resource.WithinScope;
                            style = _styleNormal;
                        }
                    }
                    else //反向1
                    {
                        // With the setting on, the meaning flips: a set bit means within range and
                        // is normal, and a clear bit means out of range and is a warning.
                        if (plc.GetFixtureTemp(fix.FixtureID - 1)) //越范围
                        {
                            e.Value = Common.Resource.Resource.WithinScope;
                            style = _styleNormal;
                        }
                        else //范围内
                        {
                            e.Value = Common.Resource.Resource.OutsideScope;
                            style = _styleWarning;
                        }
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the pressure-change signal. Set is a warning and clear is normal. Cold-press rows
        /// get "--".
        /// </summary>
        private void On6_1Press(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // The PLC index comes from GetFixinDev using the row index and the PLC status,
                    // not from FixtureID - 1 as in most other handlers.
                    if (plc.GetPressureChange(GetFixinDev(e.RowIndex, plc))) //有信号
                    {
                        e.Value = Common.Resource.Resource.HaveSignal;
                        style = _styleWarning;
                    }
                    else //无信号
                    {
                        e.Value = Common.Resource.Resource.NoSignal;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the step-finish signal for the fixture at FixtureID - 1. Set is a warning and
        /// clear is normal. Cold-press rows get "--".
        /// </summary>
        private void On6_1Finish(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetStepFinish(fix.FixtureID - 1)) //有信号
                    {
                        e.Value = Common.Resource.Resource.HaveSignal;
                        style = _styleWarning;
                    }
                    else //无信号
                    {
                        e.Value = Common.Resource.Resource.NoSignal;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the second material sensor. Cold presses read the index after the fixtures, using
        /// the same rule as On6_1HaveMaterial.
        /// </summary>
        private void On6_1HaveMaterial2(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }
                // The colours are the reverse of On6_1HaveMaterial: material present is a warning
                // and absent is normal.
                if (plc.GetMaterial2(index)) //有料
                {
                    e.Value = Common.Resource.Resource.Materials;
                    style = _styleWarning;
                }
                else //无料
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    style = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the Move1_2 transfer bit is set, with the transfer texts. Set is a warning
        /// and clear is normal. Cold presses read the index after the fixtures.
        /// </summary>
        private void On6_1Move1_2(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }
                if (plc.GetMove1_2(index))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture is set for capacity or formation. Cold-press rows get "--".
        /// </summary>
        private void On6_1FormOrCap(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                // Both outcomes are plain states, so the style stays normal unless the row is
                // offline.
                style = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // A true result from GetIcOrAg shows the capacity text and false shows the
                    // formation text, read at FixtureID - 1.
                    if (plc.GetIcOrAg(fix.FixtureID - 1))
                    {
                        e.Value = Common.Resource.Resource.cap;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.formation;
                    }
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Same as On6_1Move1_2 but reads the Move2_2 bit, with the same index rule and colours.
        /// </summary>
        private void On6_1Move2_2(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }
                if (plc.GetMove2_2(index))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the all-NG signal for the fixture at FixtureID - 1. Set is a warning and clear is
        /// normal. Cold-press rows get "--".
        /// </summary>
        private void On6_1AllNG(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetAllNg(fix.FixtureID - 1)) //有信号
                    {
                        e.Value = Common.Resource.Resource.HaveSignal;
                        style = _styleWarning;
                    }
                    else //无信号
                    {
                        e.Value = Common.Resource.Resource.NoSignal;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture's barcode is flagged invalid. A set bit shows the illegal text
        /// with the warning style, and a clear bit shows the legitimate text as normal. Cold-press
        /// rows get "--".
        /// </summary>
        private void On6_1BarcodeInavlid(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetBarcodeInvalid(fix.FixtureID - 1)) //有信号
                    {
                        e.Value = Common.Resource.Resource.Illegal;
                        style = _styleWarning;
                    }
                    else //无信号
                    {
                        e.Value = Common.Resource.Resource.Legitimate;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the pre-finish signal. Set is a warning and clear is normal. Cold-press rows get
        /// "--".
        /// </summary>
        private void On6_1PerFinish(Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // Like On6_1Press, the PLC index comes from GetFixinDev with the row index
                    // rather than from the fixture ID.
                    if (plc.GetPreFinish(GetFixinDev(e.RowIndex, plc))) //有信号
                    {
                        e.Value = Common.Resource.Resource.HaveSignal;
                        style = _styleWarning;
                    }
                    else //无信号
                    {
                        e.Value = Common.Resource.Resource.NoSignal;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
#endregion
    }
}
