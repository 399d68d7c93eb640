/*
 * Supplies cell values and styles for the status grids of a line whose fixtures are reported by
 * Plc10PPM objects. Each On10PPM handler gets a PLC, the target cell, a fixture (or a
 * cooling-fixture index) and the value-needed args. It writes e.Value from one bit of a PLC status
 * word (tested by Plc10PPM.GetPlcStatus) or from a numeric field, then picks one of the shared
 * styles _styleNormal, _styleWarning or _styleOffline. Handlers taking a FixtureStatus read
 * plc.ListHotStatus and judge offline by _autoLine.IsFixOnLine(e.RowIndex). Handlers taking
 * nCoolFixIndex read plc.ListCoolStatus and judge offline by Is10PPMCoolFixOnLine. In every
 * handler the offline test runs last, so an offline fixture shows the offline style whatever its
 * value. dataGridViewFloorTemp_10PPMValueNeeded fills a separate floor-temperature grid from
 * auxiliary channel data fetched through _autoLine.Client.
 */
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using static Common.Device;
using Common.Resource;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Shows whether the hot-side fixture has its ColdIn bit set: BeSegment if set, FroSegment
        /// if clear, with normal style either way. When plc is null, e.Value is left unset and the
        /// cell keeps the offline style unless the row check below changes nothing further.
        /// </summary>
        private void On10PPMLoction(Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                // FixtureID is 1-based and counts across all devices, so subtracting 1 and taking
                // the remainder by FixCountEachDev gives the slot inside this device's list; e.g.
                // FixCountEachDev 8 and FixtureID 11 give 10 % 8 = 2.
                var nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                // A PLC that has reported fewer hot statuses than the slot leaves both the value
                // and the cell style untouched, because this return comes before cell.Style is
                // assigned.
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[nIndex], Plc10PPM.type.ColdIn))
                {
                    e.Value = Resource.BeSegment;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.FroSegment;
                    style = _styleNormal;
                }
            }

            // The online test uses the grid row, not the PLC, so it still applies when plc is null
            // and it overrides any style chosen above.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// The hot-fixture temperature and source columns (TempIn, TempOut1, TempOut2, ComeFrom)
        /// only show the "--" placeholder when a PLC exists; with a null PLC they leave e.Value
        /// unset and never touch the cell style.
        /// </summary>
        private void On10PPMTempIn(Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (plc != null)
            {
                e.Value = "--";
            }
        }
        private void On10PPMTempOut1(Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (plc != null)
            {
                e.Value = "--";
            }
        }
        private void On10PPMTempOut2(Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (plc != null)
            {
                e.Value = "--";
            }
        }
        private void On10PPMCoolComeFrom(Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (plc != null)
            {
                e.Value = "--";
            }
        }
        /// <summary>
        /// Shows the HotOut bit of the hot-side slot as finish or Unfinished, both in normal style.
        /// Unlike On10PPMLoction, the slot index is computed before the null test, so fix must be
        /// non-null even when plc is null.
        /// </summary>
        private void On10PPMPutTrayStatus(Plc10PPM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            var nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (plc != null)
            {
                // Same early return as the location column, so a slot beyond the reported list
                // keeps its previous value and style.
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Plc10PPM.GetPlcStatus(plc.ListHotStatus[nIndex], Plc10PPM.type.HotOut))
                {
                    e.Value = Resource.finish;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Unfinished;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Ignores the PLC and shows the tray code stored on the fixture, with "--" for a null or
        /// empty code. Both branches choose the normal style, so only the row online check can make
        /// the cell look offline.
        /// </summary>
        private void On10PPMShowTrayCode(Plc10PPM plc,
            DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var style = _styleOffline;
            var strTrayCode = fix.TrayCode;
            if (string.IsNullOrEmpty(strTrayCode))
            {
                e.Value = "--";
                style = _styleNormal;
            }
            else
            {
                e.Value = strTrayCode;
                style = _styleNormal;
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Builds the connection column for a cooling fixture, plus a tooltip that explains why it
        /// is shown as disconnected. The checks run in order: server client, then PLC presence,
        /// then PLC online state, then whether the PLC has reported enough cooling statuses. The
        /// first check that fails sets the reason text and stops the chain.
        /// </summary>
        private void On10PPMCoolConnectStatus(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            var strTip = string.Empty;
            var bIsOnline = true;
            if (Client == null || !Client.Connected)
            {
                bIsOnline = false;
                style = _styleWarning;
                e.Value = Resource.disconnect;
                strTip = Resource.DisconServer;
            }

            // Reaching the PLC checks means the client is connected, so strTip is still empty and
            // each += below leaves just one reason.
            if (bIsOnline)
            {
                if (plc == null)
                {
                    bIsOnline = false;
                    strTip += Resource.zwjOffline;
                }
                else if (!plc.IsOnline())
                {
                    bIsOnline = false;
                    // The PLC's own connection text becomes the tooltip, so the operator sees its
                    // reported state rather than a fixed message.
                    strTip += $"{plc.ConnectStatusStr}";
                }
                else if (plc.ListCoolStatus.Count < nCoolFixIndex)
                {
                    bIsOnline = false;
                    strTip += Resource.zwjNotUploadStatus;
                }
            }


            // The final block alone decides the shown text and style from bIsOnline, so any style
            // or value set in the client branch above is replaced here; the tooltip keeps whatever
            // reason was collected.
            if (bIsOnline)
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
            cell.ToolTipText = strTip;
        }
        /// <summary>
        /// The guard here is repeated in every cooling handler: a null PLC or an index at or past
        /// ListCoolStatus.Count returns before e.Value or the cell style is written. After the
        /// guard this column only shows a placeholder.
        /// </summary>
        private void On10PPMCoolLineMode(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = "--";
        }
        /// <summary>
        /// Reads the Clip bit of the cooling fixture's status. Clamped is shown as a warning and
        /// free as normal; the open/close column below reads the same bit with the opposite
        /// styling.
        /// </summary>
        private void On10PPMCoolLineStatus(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.Clip))
            {
                e.Value = Resource.Clamp;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.free;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// Same Clip bit as the line-status column, but here clamped is the normal state and
        /// released is the warning, with release shown by FRelease text.
        /// </summary>
        private void On10PPMCoolOpenOrClose(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.Clip))
            {
                e.Value = Resource.Clamp;
                style = _styleNormal;
            }
            else
            {
                e.Value = Resource.FRelease;
                style = _styleWarning;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// HaveTray bit: a present tray is normal and an empty fixture is the warning case.
        /// </summary>
        private void On10PPMCoolHaveMaterial(Plc10PPM plc
            , DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.HaveTray))
            {
                e.Value = Resource.Materials;
                style = _styleNormal;
            }
            else
            {
                e.Value = Resource.NoMaterial;
                style = _styleWarning;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// ASK bit: a pending request is highlighted as a warning; no request is normal.
        /// </summary>
        private void On10PPMCoolReq(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.ASK))
            {
                e.Value = Resource.HaveRequest;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoRequest;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// BUG1 bit drives the first transfer column; the second transfer column reads BUG2 with
        /// the same texts and styles.
        /// </summary>
        private void On10PPMCoolMove1(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.BUG1))
            {
                e.Value = Resource.HaveTransplan;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoTransplan;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// AM bit: set means automatic mode (normal); clear means manual mode and is flagged as a
        /// warning.
        /// </summary>
        private void On10PPMCoolAuto(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.AM))
            {
                e.Value = Resource.Automatic;
                style = _styleNormal;
            }
            else
            {
                e.Value = Resource.Manual;
                style = _styleWarning;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// PD bit: a shielded fixture is flagged as a warning; unshielded is normal.
        /// </summary>
        private void On10PPMCoolShield(Plc10PPM plc, 
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.PD))
            {
                e.Value = Resource.Shield;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.Unshielded;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture temperature is in range from the TemCon bit, whose meaning
        /// depends on IsTempOutofRangeSet1. With the flag false, a set bit means out of range; with
        /// the flag true the polarity is inverted. For example, a set bit shows OutsideScope with
        /// warning style when the flag is false, and WithinScope with normal style when it is true.
        /// </summary>
        private void On10PPMCoolFixTemp(Plc10PPM plc, 
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;

            var status = plc.ListCoolStatus[nCoolFixIndex].Status;

            if (!_autoLine.Config.IsTempOutofRangeSet1)
            {
                if (Plc10PPM.GetPlcStatus(status, Plc10PPM.type.TemCon))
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
                // 超出温度的值 为 0时是超出
                if (Plc10PPM.GetPlcStatus(status, Plc10PPM.type.TemCon))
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

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// Chop300 bit: set shows Testing as a warning, clear shows finish as normal.
        /// </summary>
        private void On10PPMCoolFormStatus(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.Chop300))
            {
                e.Value = Resource.Testing;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.finish;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// Second transfer column; mirrors On10PPMCoolMove1 but tests the BUG2 bit.
        /// </summary>
        private void On10PPMCoolMove2(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.BUG2))
            {
                e.Value = Resource.HaveTransplan;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoTransplan;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// Ppressure bit: pressure present (Have) is a warning, absent (Nix) is normal.
        /// </summary>
        private void On10PPMCoolPress(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.Ppressure))
            {
                e.Value = Resource.Have;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.Nix;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// TestFinish bit: a finished test is highlighted with the warning style, and an unfinished
        /// one is shown as normal.
        /// </summary>
        private void On10PPMCoolFinish(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.TestFinish))
            {
                e.Value = Resource.finish;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.Unfinished;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Ringing bit: any signal is shown as a warning; the smoke column below uses the same
        /// texts for the Fume bit.
        /// </summary>
        private void On10PPMCoolAllNG(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.Ringing))
            {
                e.Value = Resource.HaveSignal;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoSignal;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Shows the configured pressure (PressSet) formatted by GetDisplayPressStr. The value
        /// column has no warning state, so only the offline test changes its style.
        /// </summary>
        private void On10PPMCoolSetPress(Plc10PPM plc, 
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var fSetPress = plc.ListCoolStatus[nCoolFixIndex].PressSet;

            e.Value = GetDisplayPressStr(fSetPress);
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Same as the set-pressure column but for the measured Press field.
        /// </summary>
        private void On10PPMCoolTestPress(Plc10PPM plc, 
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var fTestPress = plc.ListCoolStatus[nCoolFixIndex].Press;

            e.Value = GetDisplayPressStr(fTestPress);
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// Fume bit: a signal is a warning, no signal is normal.
        /// </summary>
        private void On10PPMCoolSmoke(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.Fume))
            {
                e.Value = Resource.HaveSignal;
                style = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoSignal;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Cooling-side counterpart of On10PPMLoction: the ColdIn bit of the cooling status picks
        /// BeSegment or FroSegment, both in normal style.
        /// </summary>
        private void On10PPMCoolLoction(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var style = _styleOffline;
            if (Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.ColdIn))
            {
                e.Value = Resource.BeSegment;
                style = _styleNormal;
            }
            else
            {
                e.Value = Resource.FroSegment;
                style = _styleNormal;
            }

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Converts the raw TempIn reading through the system unit settings, passing true as the
        /// rounding flag. It then appends the Centigrade unit string, so the text carries the unit
        /// chosen by _sysConfig.SysUnit.
        /// </summary>
        private void On10PPMCoolTempIn(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var fTemp = plc.ListCoolStatus[nCoolFixIndex].TempIn;

            var strTemp = _sysConfig.SysUnit.ToDisplayTempStr(fTemp.ToString(), true);
            strTemp += _sysConfig.SysUnit.GetUnitStr(Unit.type.Centigrade);
            e.Value = strTemp;
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Same formatting as the cooling TempIn column, applied to TempOut1.
        /// </summary>
        private void On10PPMCoolTempOut1(Plc10PPM plc, DataGridViewCell cell
            , int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var fTemp = plc.ListCoolStatus[nCoolFixIndex].TempOut1;

            var strTemp = _sysConfig.SysUnit.ToDisplayTempStr(fTemp.ToString(), true);
            strTemp += _sysConfig.SysUnit.GetUnitStr(Unit.type.Centigrade);
            e.Value = strTemp;
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Same formatting as the cooling TempIn column, applied to TempOut2.
        /// </summary>
        private void On10PPMCoolTempOut2(Plc10PPM plc, 
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            var fTemp = plc.ListCoolStatus[nCoolFixIndex].TempOut2;

            var strTemp = _sysConfig.SysUnit.ToDisplayTempStr(fTemp.ToString(), true);
            strTemp += _sysConfig.SysUnit.GetUnitStr(Unit.type.Centigrade);
            e.Value = strTemp;
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }
        /// <summary>
        /// Puts the ComeFrom field into the cell as is, leaving its formatting to the grid.
        /// </summary>
        private void On10PPMCoolComeFrom(Plc10PPM plc, DataGridViewCell cell, 
            int nCoolFixIndex,DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = plc.ListCoolStatus[nCoolFixIndex].ComeFrom;
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Overload for cooling fixtures. It reads the HotOut bit from ListCoolStatus rather than
        /// ListHotStatus, and it uses the normal style for both results.
        /// </summary>
        private void On10PPMPutTrayStatus(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex,DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Plc10PPM.type.HotOut) ? Resource.finish : Resource.Unfinished;
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;

        }
        /// <summary>
        /// Overload for cooling fixtures. There is no tray code in the cooling status, so it always
        /// shows "--" once the guard passes.
        /// </summary>
        private void On10PPMShowTrayCode(Plc10PPM plc,
            DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = "--";
            var style = _styleNormal;

            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Online test shared by the cooling handlers. It follows the same chain as
        /// On10PPMCoolConnectStatus without building a tooltip. It returns false if the client is
        /// missing or disconnected, the PLC is null or not online, or ListCoolStatus has fewer
        /// entries than nCoolFixIndex.
        /// </summary>
        private bool Is10PPMCoolFixOnLine(Plc10PPM plc, int nCoolFixIndex)
        {
            var res = true;
            if (Client == null || !Client.Connected)
            {
                res = false;
            }

            if (res)
            {
                if (plc == null)
                {
                    res = false;
                }
                else if (!plc.IsOnline())
                {
                    res = false;
                }
                else if (plc.ListCoolStatus.Count < nCoolFixIndex)
                {
                    res = false;
                }
            }

            return res;
        }

        /// <summary>
        /// Fills the floor-temperature grid, where each column after the floor-number column is a
        /// 1-based fixture and each row is a floor. The grid is only filled when OneZwjSomeFix is
        /// enabled. Every failed lookup returns without setting e.Value, so the cell stays blank.
        /// </summary>
        private void dataGridViewFloorTemp_10PPMValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }

            // The floor-number column works without a connection and shows the 1-based row, e.g.
            // row 0 shows 1.
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            if (Client == null || !Client.Connected)
            {
                return;
            }

            var nColumnIndex = e.ColumnIndex;
            // Columns past the configured fixture total have no fixture behind them.
            if (nColumnIndex > _autoLine.Config.TotalFixCount)
            {
                return;
            }

            var fixtureConfigList = _autoLine.Config.GetChlConfig(nColumnIndex - 1);
            // Maps the 1-based fixture column to a 1-based device ID; e.g. FixCountEachDev 8 and
            // column 11 give (10 / 8) + 1 = 2 by integer division.
            var nDevID = (ushort)((nColumnIndex - 1) / _autoLine.Config.FixCountEachDev + 1);

            var iRowIndex = e.RowIndex;
            // The row equal to FloorCountEachFix is one past the last floor. It reuses the last
            // floor's channel config, and further down it shows DCap instead of CCap.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                iRowIndex = e.RowIndex - 1;
            }

            if (iRowIndex < 0 || iRowIndex >= fixtureConfigList.Count)
            {
                return;
            }

            // The channel is found by device type, device ID and the configured unit and channel
            // IDs; a missing or offline channel leaves the cell blank.
            var chl = _autoLine.Client.LookForChl(this.DeviceType, nDevID, fixtureConfigList[iRowIndex].UnitID, fixtureConfigList[iRowIndex].ChlID);
            if (chl == null || !chl.IsOnline)
            {
                return;
            }

            // Only the first auxiliary channel is read, so a channel with no auxiliary entries
            // cannot be shown.
            if (chl.ListAuxChl.Count <= 0)
            {
                return;
            }

            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                // The shifts read four 16-bit slices, lowest first, and the cast to short makes
                // each one signed, so a slice of 0xFFFF becomes -1. For example, a 64-bit value of
                // 0x0004000300020001 gives 1, 2, 3 and 4.
                var v1 = (short)((chl.ListAuxChl[0].DCap) & 0xffff);
                var v2 = (short)((chl.ListAuxChl[0].DCap >> 16) & 0xffff);
                var v3 = (short)((chl.ListAuxChl[0].DCap >> 32) & 0xffff);
                var v4 = (short)((chl.ListAuxChl[0].DCap >> 48) & 0xffff);

                // These temperatures are converted with the rounding flag false, whereas the
                // cooling temperature columns pass true; the four results are joined with hyphens
                // into one cell.
                const bool bRoundHalfUp = false;
                var strTemp1 = _sysConfig.SysUnit.ToDisplayTempStr(v1.ToString(), bRoundHalfUp);
                var strTemp2 = _sysConfig.SysUnit.ToDisplayTempStr(v2.ToString(), bRoundHalfUp);
                var strTemp3 = _sysConfig.SysUnit.ToDisplayTempStr(v3.ToString(), bRoundHalfUp);
                var strTemp4 = _sysConfig.SysUnit.ToDisplayTempStr(v4.ToString(), bRoundHalfUp);

                e.Value = $"{strTemp1}-{strTemp2}-{strTemp3}-{strTemp4}";
            }
            else
            {
                // Floor rows use CCap, unpacked the same way as DCap in the extra row above.
                var v1 = (short)((chl.ListAuxChl[0].CCap) & 0xffff);
                var v2 = (short)((chl.ListAuxChl[0].CCap >> 16) & 0xffff);
                var v3 = (short)((chl.ListAuxChl[0].CCap >> 32) & 0xffff);
                var v4 = (short)((chl.ListAuxChl[0].CCap >> 48) & 0xffff);

                const bool bRoundHalfUp = false;
                var strTemp1 = _sysConfig.SysUnit.ToDisplayTempStr(v1.ToString(), bRoundHalfUp);
                var strTemp2 = _sysConfig.SysUnit.ToDisplayTempStr(v2.ToString(), bRoundHalfUp);
                var strTemp3 = _sysConfig.SysUnit.ToDisplayTempStr(v3.ToString(), bRoundHalfUp);
                var strTemp4 = _sysConfig.SysUnit.ToDisplayTempStr(v4.ToString(), bRoundHalfUp);

                e.Value = $"{strTemp1}-{strTemp2}-{strTemp3}-{strTemp4}";
            }
        }
    }
}
