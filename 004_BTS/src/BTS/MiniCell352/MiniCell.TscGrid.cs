/*
 * Supplies cell values and colours for the fixture and floor-temperature grids in virtual mode, in
 * two layouts: TSC132 and TSC432. Each fixture-grid ValueNeeded handler maps a grid row to an
 * entry of ListFixStatus and derives a device ID from it. It then looks up that device's PLC
 * status block through Client and switches on the column type to one per-column handler. The
 * per-column handlers follow one pattern: choose a text and a normal, warning or offline style,
 * then force the offline style last if the fixture is not on line. Fixture IDs are 1-based, while
 * PLC bit indexes, IsFixOnLine and GetChlConfig take 0-based indexes. The floor-temperature
 * handler and the double-click handler share one mapping from column to fixture and from row to
 * channel config.
 */
using System;
using AutoLine;
using Common;
using static Common.DevType;
using Common.Resource;

namespace BTS.MiniCell352
{
    public partial class MiniCell : System.Windows.Forms.Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// TSC132 dispatcher: the row index is used directly as the index into ListFixStatus, so
        /// row 0 is the first fixture. When Client is null or disconnected, or the device is not
        /// found, plc stays null. Most handlers then leave e.Value unset and keep the offline
        /// style.
        /// </summary>
        private void dataGridViewFixtureView_TSC132ValueNeeded(System.Windows.Forms.DataGridViewCell cell, FixDataGridViewCol col, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Nothing is shown unless this configuration flag is set; the TSC432 and floor
            // handlers check the same flag.
            if (!_autoLine.Config.OneZwjSomeFix)
                return;

            // Rows at or past the configured fixture total get no value, which keeps the
            // ListFixStatus lookup below in range as long as the list holds TotalFixCount entries.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
                return;

            var nIndex = e.RowIndex;
            var fix = this.ListFixStatus[nIndex];

            Device dev = null;
            Device.PlcStatus plc = null;

            // 1-based device ID from the 0-based fixture index. For example, with FixCountEachDev
            // = 8, row 17 gives 17 / 8 + 1 = 3. The value passes through a byte cast before
            // widening to ushort.
            ushort devID = (byte)(nIndex / _autoLine.Config.FixCountEachDev + 1);
            if (null != (Client) && Client.Connected)
            {
                dev = Client.LookForDev(DeviceType, devID);
            }
            if (null != dev) plc = dev.PlcStatuss;

            // Every case hands the same plc, cell, fix and e to one handler; column types with no
            // case, including Move and FloorTemp, leave the cell untouched.
            switch (col.ColType)
            {
                case PlcStatus.type.Dev:
                    this.OnTsc132DevID(devID, e);
                    break;
                case PlcStatus.type.Fix:
                    this.OnTsc132FixID(fix.FixtureID, e);
                    break;
                case PlcStatus.type.Connect:
                    this.OnTsc132ConnectStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Mode:
                    this.OnTsc132LineMode(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Status:
                    this.OnTsc132LineStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Part:
                    this.OnTsc132HaveMaterial(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Off:
                    this.OnTsc132OpenOrClose(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Requ:
                    this.OnTsc132Req(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Test:
                    this.OnTsc132FormStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Move1:
                    this.OnTsc132Move1(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Move2:
                    this.OnTsc132Move2(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Auto:
                    this.OnTsc132Auto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Shie:
                    this.OnTsc132Shield(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Temp:
                    this.OnTsc132FixTemp(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Pres:
                    this.OnTsc132Press(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Fini:
                    this.OnTsc132Finish(plc, cell, fix, e);
                    break;
                case PlcStatus.type.ALLNGBtn:
                    this.OnTsc132AllNG(plc, cell, fix, e);
                    break;
                case PlcStatus.type.SetP:
                    this.OnTsc132SetPress(plc, cell, fix, e);
                    break;
                case PlcStatus.type.TP:
                    this.OnTsc132TestPress(plc, cell, fix, e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取tsc132机器里指定fixid相对机器里的index, 从0开始
        /// </summary>
        private int GetTSC132FixIndexInUnit(int nFixID)
        {
            // Uses FixCountEachPlc, not FixCountEachDev as the dispatcher does. For example, with
            // FixCountEachPlc = 4, fixture 7 gives (7 - 1) % 4 = 2. A zero count throws
            // DivideByZeroException.
            return (nFixID - 1) % _autoLine.Config.FixCountEachPlc;
        }

        /// <summary>
        /// Builds "unit_slot" text, both parts 1-based. For example, with FixCountEachPlc = 4,
        /// fixture 7 gives (6 / 4) + 1 = 2 and 2 + 1 = 3, so "2_3".
        /// </summary>
        public string GetTSC132FixIDStr(int nFixID)
        {
            var devid = (nFixID - 1) / (_autoLine.Config.FixCountEachPlc) + 1;
            var plcfixid = GetTSC132FixIndexInUnit(nFixID) + 1;
            var strFixID = string.Format("{0}_{1}", devid, plcfixid);

            return strFixID;
        }
        private void OnTsc132DevID(ushort sDevID,
            System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // The raw number is stored, not a string, unlike the TSC432 device column, which
            // formats text.
            e.Value = sDevID;
        }
        private void OnTsc132FixID(int nFixID, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            e.Value = GetTSC132FixIDStr(nFixID);
        }

        /// <summary>
        /// Connection column: the only per-column handler here that ignores plc; state comes from
        /// IsFixOnLine alone.
        /// </summary>
        private void OnTsc132ConnectStatus(Device.PlcStatus plc,
            System.Windows.Forms.DataGridViewCell cell,
            FixtureStatus fix,
            System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            System.Windows.Forms.DataGridViewCellStyle style = null;
            string connInfo = string.Empty;
            // IsFixOnLine fills connInfo, which becomes the tooltip in both branches, so a
            // disconnected fixture still shows its detail text.
            if (_autoLine.IsFixOnLine(fix.FixtureID - 1, ref connInfo))
            {
                style = this._styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }
            cell.Style = style;
            cell.ToolTipText = connInfo;
        }
        /// <summary>
        /// Debug mode is marked as a warning. The offline check comes after it, so it overrides the
        /// debug colour.
        /// </summary>
        private void OnTsc132LineMode(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleNormal;
            if (FixtureStatus.type.FIX_MODE_DEBUG == fix.Modee)
                style = this._styleWarning;

            e.Value = FixtureStatus.Text(fix.Modee);

            // Here e.RowIndex equals the ListFixStatus index, so it serves as the 0-based fixture
            // index for IsFixOnLine.
            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }

        private void OnTsc132LineStatus(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleNormal;

            // Progress text with any upgrade tip from GetUpgradeTip appended.
            string strValue = FixtureStatus.Text(fix.Progres);
            strValue += GetUpgradeTip(fix);
            e.Value = strValue;

            var toolTipText = string.Empty;
            // Style precedence: offline first, then PROGRESS_NORMAL as a warning, then a non-blank
            // error as a warning with the error text as tooltip. Otherwise the style stays normal.
            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;
            else if (FixtureStatus.type.PROGRESS_NORMAL == fix.Progres)
                style = this._styleWarning;
            else if (true != string.IsNullOrWhiteSpace(fix.Errorr))
            {
                style = this._styleWarning;
                toolTipText = fix.Errorr;
            }

            // The tooltip is written on every call, so an error tooltip left from a previous
            // refresh is cleared once the error text is blank.
            cell.ToolTipText = toolTipText;
            cell.Style = style;
        }

        /// <summary>
        /// Material present shows normal and absent shows warning. With no plc, the cell keeps the
        /// offline style and gets no value.
        /// </summary>
        private void OnTsc132HaveMaterial(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                // The PLC status bits are indexed by the fixture's 0-based slot within its unit,
                // not by the global fixture ID.
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcStatus.type.Have_Material, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.Materials;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    style = this._styleWarning;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// Clamped shows normal and released shows warning; with no plc the cell stays offline with
        /// no value.
        /// </summary>
        private void OnTsc132OpenOrClose(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcStatus.type.Open_Or_Close, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.Clamp;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.FRelease;
                    style = this._styleWarning;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// The colours run opposite to the material column: a pending request shows warning and no
        /// request shows normal.
        /// </summary>
        private void OnTsc132Req(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcStatus.type.Request, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// While the PLC reports a test under way the cell shows warning; otherwise it shows
        /// normal.
        /// </summary>
        private void OnTsc132FormStatus(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcStatus.type.Form_Status, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.Testing;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NotTest;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// Move1 and Move2 read different PLC bits but show the same texts and colours: a transfer
        /// signal shows warning.
        /// </summary>
        private void OnTsc132Move1(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if ((plc.GetPlcStatus(Device.PlcStatus.type.Move1, nPlcFixID)))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        private void OnTsc132Move2(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcStatus.type.Move2, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// Automatic versus manual comes from GetAuto, which takes no fixture index. Every fixture
        /// of the same device therefore shows the same value.
        /// </summary>
        private void OnTsc132Auto(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                if (plc.GetAuto())
                {
                    e.Value = Common.Resource.Resource.Automatic;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Manual;
                    style = this._styleWarning;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// Shield signal from GetFixtureShield for the fixture's slot: signal shows warning and no
        /// signal shows normal.
        /// </summary>
        private void OnTsc132Shield(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetFixtureShield(nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }

        /// <summary>
        /// The meaning of the PLC temperature bit flips with IsTempOutofRangeSet1. Bit set with
        /// flag set shows within scope (normal), and bit set with flag clear shows outside scope
        /// (warning). Bit clear gives the reverse of each.
        /// </summary>
        private void OnTsc132FixTemp(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetFixtureTemp(nPlcFixID))
                {
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Common.Resource.Resource.WithinScope;
                        style = this._styleNormal;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.OutsideScope;
                        style = this._styleWarning;
                    }
                }
                else
                {
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Common.Resource.Resource.OutsideScope;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.WithinScope;
                        style = this._styleNormal;
                    }
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// Pressure change signal from GetPressureChange: signal shows warning and no signal shows
        /// normal.
        /// </summary>
        private void OnTsc132Press(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPressureChange(nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// Opposite to most signal columns: a finished-step signal shows normal and its absence
        /// shows warning.
        /// </summary>
        private void OnTsc132Finish(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetStepFinish(nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleWarning;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }

        /// <summary>
        /// All-NG signal from GetAllNg: signal shows warning and no signal shows normal.
        /// </summary>
        private void OnTsc132AllNG(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetAllNg(nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }

        /// <summary>
        /// Set pressure is read from the first auxiliary channel of the fixture's first configured
        /// channel, not from plc. It falls back to 0 when the fixture has no channel config, the
        /// channel is not found, or the channel has no auxiliary entries.
        /// </summary>
        private void OnTsc132SetPress(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            double dSetPress = 0;
            // Device ID is recomputed from FixtureID rather than taken from the dispatcher; for a
            // 1-based fixture ID it gives the same result.
            ushort sDevID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);

            var listFixCfg = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listFixCfg.Count > 0)
            {
                // Uses _autoLine.Client, not this.Client, and does not check the connection before
                // the lookup.
                var chl = this._autoLine.Client.LookForChl(DeviceType, sDevID, (int)listFixCfg[0].UnitID, listFixCfg[0].ChlID);
                if ((null != chl) && (chl.ListAuxChl.Count > 0))
                {
                    // Takes the upper 32 bits of CEng and reads them as a signed 32-bit integer.
                    // For example, upper bits 0x000000FA give 250.
                    dSetPress = (int)((chl.ListAuxChl[0].CEng >> 32) & 0xFFFFFFFF);
                }
            }

            // The number is converted to display text by GetDisplayPressStr; the style is normal
            // unless the fixture is offline.
            e.Value = GetDisplayPressStr(dSetPress);
            var style = this._styleNormal;
            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }

        private void OnTsc132TestPress(Device.PlcStatus plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // The test pressure comes from _autoLine, keyed by the 1-based fixture ID, and is
            // shown whether or not a PLC status is available.
            double dTestPress = this._autoLine.GetTsc132TestPress(fix.FixtureID);
            e.Value = GetDisplayPressStr(dTestPress);
            var style = this._styleNormal;
            if (_autoLine.IsFixOnLine(e.RowIndex) == false)
                style = this._styleOffline;

            cell.Style = style;
        }

        /// <summary>
        /// Floor grid: the colFloorID column shows the row number, and each other column's index is
        /// taken directly as the 1-based fixture ID. Each row up to FloorCountEachFix - 1 maps to
        /// one entry of that fixture's channel config. The extra row at FloorCountEachFix reuses
        /// the last entry and reads DCap instead of CCap.
        /// </summary>
        private void dataGridViewFloorTemp_Tsc132ValueNeeded(System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
                return;

            if (e.ColumnIndex == this.colFloorID.Index)
            {
                //启动位置
                e.Value = e.RowIndex + 1;
            }
            else
            {
                // Only the floor-number column is filled while Client is null or disconnected;
                // every other cell stays empty.
                if ((null == Client) || (!Client.Connected)) return;
                var fixID = e.ColumnIndex;
                if (fixID > _autoLine.Config.TotalFixCount)
                    return;
                var channelConfig = _autoLine.Config.GetChlConfig(fixID - 1);
                // Same device-ID formula as the fixture grid, based on the 1-based fixture ID
                // taken from the column.
                ushort nUintID = (byte)((fixID - 1) / _autoLine.Config.FixCountEachDev + 1);
                var index = e.RowIndex;
                // Extra last row: with FloorCountEachFix = 6, row 6 reads channel config entry 5,
                // the same channel as row 5.
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                {
                    index = e.RowIndex - 1;
                }
                // Rows with no matching channel config entry are left empty, for example a fixture
                // configured with fewer channels than floors.
                if (index < 0 || index >= channelConfig.Count)
                { return; }
                var chl = this._autoLine.Client.LookForChl(DeviceType, nUintID, (int)channelConfig[index].UnitID, channelConfig[index].ChlID);
                // An offline channel shows nothing rather than a stale reading.
                if ((null == chl) || (chl.IsOnline == false))
                { return; }
                if (chl.ListAuxChl.Count <= 0)
                { return; }
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                {
                    // 最后一个是 内环境箱散热装置
                    var humiStatus1 = (Int16)((chl.ListAuxChl[0].DCap & 0xFFFF));//最后一个是内环境箱散热装置
                    var humiMsgSuggest = _sysConfig.SysUnit.ToDisplayTempStr(humiStatus1.ToString(), false);
                    e.Value = string.Format("{0}", humiMsgSuggest);
                }
                else
                {
                    // The same signed 16-bit read of CCap gives the floor temperature, converted
                    // to display text under the system unit settings.
                    var tempStatus1 = (Int16)((chl.ListAuxChl[0].CCap & 0xFFFF));
                    var tempMsgSuggest = _sysConfig.SysUnit.ToDisplayTempStr(tempStatus1.ToString(), false);
                    //设定温度的量纲
                    e.Value = string.Format("{0}", tempMsgSuggest);
                }
            }
        }


        /// <summary>
        /// Opens the channel detail dialog for the double-clicked floor cell. Here fixture ID is
        /// ColumnIndex itself, the same as in the value handler.
        /// </summary>
        private void dataGridViewFloorTemp_Tsc132CellMouseDoubleClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Uses IsOneKindFix as its guard, not the OneZwjSomeFix flag the value handler checks.
            if (this._autoLine.Config.IsOneKindFix)
                return;

            if (e.ColumnIndex == this.colFloorID.Index)
                return;
            var fixID = e.ColumnIndex;
            var listFixConfig = this._autoLine.Config.GetChlConfig(fixID - 1);
            ushort nDevID = (byte)((fixID - 1) / this._autoLine.Config.FixCountEachDev + 1);
            var index = e.RowIndex;
            // Same row-to-config mapping as the value handler, so the extra last row opens the
            // last floor's channel.
            if (e.RowIndex == this._autoLine.Config.FloorCountEachFix)
            {
                index = e.RowIndex - 1;
            }
            if (index < 0 || index >= listFixConfig.Count)
            { return; }
            var fixConfig = listFixConfig[index];
            // The fixture-total check comes after GetChlConfig has already been called with this
            // ID.
            if (fixID > this._autoLine.Config.TotalFixCount)
            {
                return;
            }
            var ctrlStatus = BizBTSCtrlStatus.GetInstance(this._autoLine.Client, this.DeviceType);

            BaseDlg dlg;
            // Simplified and traditional Chinese both get ChannelInfoDlg; every other language
            // gets ChannelInfoENDlg, with identical arguments.
            if ((UiLanguage.ZH_CN == this._sysConfig.SysUnit.Language)
                || (UiLanguage.ZH_TW == this._sysConfig.SysUnit.Language))
            {
                dlg = ChannelInfoDlg.Ins(this._autoLine.Client, this.DeviceType,
                    nDevID, fixConfig.UnitID, fixConfig.ChlID,
                    false);
            }
            else
            {
                dlg = ChannelInfoENDlg.Ins(this._autoLine.Client, this.DeviceType,
                    nDevID, fixConfig.UnitID, fixConfig.ChlID,
                    false);
            }
            // Shown modeless with Show, so the grid stays usable while the dialog is open.
            dlg.Show();
            return;
        }

        #region TSC432
        /// <summary>
        /// TSC432 dispatcher: grid rows start at the first fixture of StartDevID instead of fixture
        /// 0, and the device's PlcTSC432 block is used instead of PlcStatuss.
        /// </summary>
        private void dataGridViewFixtureView_TSC432ValueNeeded(System.Windows.Forms.DataGridViewCell cell, FixDataGridViewCol col, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
                return;
            // A coarse bound on the row count left after skipping the earlier devices; the Count
            // check below catches rows this lets through.
            if (e.RowIndex > _autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev)
                return;

            // Offset to the global fixture index. For example, with StartDevID = 3 and
            // FixCountEachDev = 40, row 0 maps to index 80.
            var nIndex = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            // Guards the list access directly, because the check above compares with > and can
            // pass one row too many.
            if (nIndex >= ListFixStatus.Count)
                return;

            var fix = this.ListFixStatus[nIndex];

            Device dev = null;
            Device.PlcTSC42Status plc = null;

            // Computed from the global index, so the device ID counts from StartDevID's device,
            // not from 1.
            ushort devID = (byte)(nIndex / _autoLine.Config.FixCountEachDev + 1);
            if ((null != this.Client) && (this.Client.Connected))
            {
                dev = this.Client.LookForDev(DeviceType, devID);
            }
            if (null != dev) plc = dev.PlcTSC432;

            switch (col.ColType)
            {
                case PlcStatus.type.Dev:
                    this.OnTsc432DevID(devID, e);
                    break;
                case PlcStatus.type.Fix:
                    this.OnTsc432FixID(fix.FixtureID, e);
                    break;
                case PlcStatus.type.Connect:
                    this.OnTsc432ConnectStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Mode:
                    this.OnTsc432LineMode(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Status:
                    this.OnTsc432LineStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Part:
                    this.OnTsc432HaveMaterial(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Off:
                    this.OnTsc432OpenOrClose(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Requ:
                    this.OnTsc432Req(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Test:
                    this.OnTsc432FormStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Move:
                    this.OnTsc432Move(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Shie:
                    this.OnTsc432Shield(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Temp:
                    this.OnTsc432FixTemp(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Chl5VErr:
                    this.OnTsc432Chl5VErr(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Auto:
                    this.OnTsc432Auto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Fini:
                    this.OnTsc432Finish(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FloorTemp:
                    this.OnTsc432FloorTemp(plc, cell, fix, e);
                    break;
                default:
                    break;
            }
        }
        public string GetTSC432DevIDStr(ushort sDevID)
        {
            // Groups device IDs in fives as "group_position", both 1-based. For example, device 7
            // gives 6 / 5 + 1 = 2 and 6 % 5 + 1 = 2, so "2_2"; device 5 gives "1_5".
            return string.Format("{0}_{1}", (sDevID - 1) / 5 + 1, (sDevID - 1) % 5 + 1);
        }
        /// <summary>
        /// 获取tsc432机器里指定fixid相对机器里的index, 从0开始
        /// </summary>
        private int GetTSC432FixIndexInUnit(int nFixID)
        {
            // Unlike the TSC132 version, the slot index wraps at FixCountEachDev rather than
            // FixCountEachPlc.
            return (nFixID - 1) % _autoLine.Config.FixCountEachDev;
        }


        public string GetTSC432FixIDStr(int nFixID)
        {
            // Subtracts 4 positions for each full block of 40 IDs before this one, then splits the
            // 0-based position into column, row and layer of 72, 12 and 1. For example, fixture 1
            // gives "1_1_1". Fixture 85 gives nPos = 85 - 8 - 1 = 76, so "2_1_5".
            var nPos = nFixID - (nFixID - 1) / 40 * 4 - 1;
            var ncolumn = nPos / 72 + 1;
            var nrow = nPos % 72 / 12 + 1;
            var nlayer = nPos % 12 + 1;
            return string.Format("{0}_{1}_{2}", ncolumn, nrow, nlayer);
        }

        private void OnTsc432DevID(ushort sDevID,
            System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // The display combines the grouped form and the raw ID, for example "2_2(7)" for
            // device 7.
            e.Value = string.Format("{0}({1})", GetTSC432DevIDStr(sDevID), sDevID);
        }
        private void OnTsc432FixID(int nFixID, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            e.Value = GetTSC432FixIDStr(nFixID);
        }
        /// <summary>
        /// Same as the TSC132 connection column: plc is ignored and IsFixOnLine's connInfo becomes
        /// the tooltip.
        /// </summary>
        private void OnTsc432ConnectStatus(Device.PlcTSC42Status plc,
            System.Windows.Forms.DataGridViewCell cell,
            FixtureStatus fix,
            System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            System.Windows.Forms.DataGridViewCellStyle style = null;
            string connInfo = string.Empty;
            if (_autoLine.IsFixOnLine(fix.FixtureID - 1, ref connInfo))
            {
                style = this._styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }
            cell.Style = style;
            cell.ToolTipText = connInfo;
        }

        private void OnTsc432LineMode(Device.PlcTSC42Status plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleNormal;
            if (FixtureStatus.type.FIX_MODE_DEBUG == fix.Modee)
                style = this._styleWarning;

            e.Value = FixtureStatus.Text(fix.Modee);
            // TSC432 handlers pass FixtureID - 1 to IsFixOnLine rather than e.RowIndex, because
            // rows here are offset by StartDevID and do not equal the fixture index.
            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;

            cell.Style = style;
        }


        /// <summary>
        /// Same style precedence as the TSC132 status column: offline, then PROGRESS_NORMAL as a
        /// warning, then an error text as a warning with that text as tooltip.
        /// </summary>
        private void OnTsc432LineStatus(Device.PlcTSC42Status plc,
            System.Windows.Forms.DataGridViewCell cell,
            FixtureStatus fix,
            System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleNormal;
            string strValue = FixtureStatus.Text(fix.Progres);
            strValue += GetUpgradeTip(fix);
            e.Value = strValue;

            var toolTipText = string.Empty;
            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;
            else if (FixtureStatus.type.PROGRESS_NORMAL == fix.Progres)
                style = this._styleWarning;
            else if (true != string.IsNullOrWhiteSpace(fix.Errorr))
            {
                style = this._styleWarning;
                toolTipText = fix.Errorr;
            }

            cell.ToolTipText = toolTipText;
            cell.Style = style;
        }

        /// <summary>
        /// Reads the TSC432 status block's own bit type; with no plc the cell stays offline with no
        /// value.
        /// </summary>
        private void OnTsc432HaveMaterial(Device.PlcTSC42Status plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcTSC42Status.type.Have_Material, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.Materials;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    style = this._styleWarning;
                }
            }

            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;

            cell.Style = style;
        }

        /// <summary>
        /// Clamped shows normal and released shows warning, as in the TSC132 layout.
        /// </summary>
        private void OnTsc432OpenOrClose(Device.PlcTSC42Status plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcTSC42Status.type.Open_Or_Close, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.Clamp;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.FRelease;
                    style = this._styleWarning;
                }
            }

            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// A pending request shows warning and no request shows normal.
        /// </summary>
        private void OnTsc432Req(Device.PlcTSC42Status plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcTSC42Status.type.Request, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// While a test is under way the cell shows warning; otherwise it shows normal.
        /// </summary>
        private void OnTsc432FormStatus(Device.PlcTSC42Status plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcTSC42Status.type.Form_Status, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.Testing;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NotTest;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// One MoveState bit per fixture, in place of the TSC132 layout's two transfer columns.
        /// </summary>
        private void OnTsc432Move(Device.PlcTSC42Status plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC432FixIndexInUnit(fix.FixtureID);
                if ((plc.GetPlcStatus(Device.PlcTSC42Status.type.MoveState, nPlcFixID)))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        /// <summary>
        /// Shield reads the Have_Signal status bit through GetPlcStatus rather than a dedicated
        /// getter.
        /// </summary>
        private void OnTsc432Shield(Device.PlcTSC42Status plc, System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            var style = this._styleOffline;
            if (null != plc)
            {
                int nPlcFixID = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcTSC42Status.type.Have_Signal, nPlcFixID))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }

            if (_autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
                style = this._styleOffline;

            cell.Style = style;
        }
        #endregion
    }
}
