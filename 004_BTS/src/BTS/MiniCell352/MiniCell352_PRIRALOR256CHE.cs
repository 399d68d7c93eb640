/*
 * Supplies values and styles for cells of virtual-mode DataGridViews on the MiniCell form. Each
 * handler answers one cell request by setting e.Value and usually cell.Style. Hot-press fixture
 * handlers read a per-fixture entry from the PLC's ListHotStatus, and cool-plate handlers read a
 * 1-based entry from ListCoolStatus. The PRIRALOR256CH dispatcher finds a device's PlcMiniCell
 * status and routes each column type to its handler, while the floor temperature handler decodes
 * 16-bit temperatures packed into a channel's auxiliary CCap value or asks the auto line for
 * cool-plate temperatures. Most handlers start from the offline style and pick warning or normal
 * from one status flag. They end by forcing the offline style when the fixture or cool plate is
 * not reachable, so an unreachable one shows as offline whatever its flag.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using System.Windows.Forms;
using Common;
using Common.Resource;
using static Common.Device;
using Common.AutoLinePlusConfig;
using AutoLine;
using PlcStatus = Common.Device.PlcStatus;
using FixtureConfig = AutoLine.FixtureConfig;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form,ILogInfo
    {
        /// <summary>
        /// Shows the heatTempCtrlMaodian1bit flag of a hot-press fixture as signal or no signal,
        /// with the warning style when the flag is set. The fixture's slot in its PLC is (FixtureID
        /// - 1) % FixCountEachDev, so with 8 fixtures per device, fixture 11 reads
        /// ListHotStatus[2]. The next four handlers follow the same shape with another flag.
        /// </summary>
        private void OnFTWPress(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)//下位机压力
        {

            // Offline is the starting style and is kept when plc is null; in that case e.Value is
            // left unset.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int indexInPlc = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                // A slot that the PLC has not reported yet ends the handler before any value or
                // style is written, so the cell keeps whatever style it already had.
                if (indexInPlc >= plc.ListHotStatus.Count)
                {
                    return;
                }
                // A set flag is treated as the abnormal state and gets the warning style.
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[indexInPlc], PlcM2AU.type.heatTempCtrlMaodian1bit))
                {
                    e.Value = Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = this._styleNormal;
                }
            }

            // Runs after the flag check so that an offline row replaces warning or normal; this
            // check is given the grid row index, not the fixture ID.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the SoftInterlock flag of the fixture's hot status as the text " 1" (warning
        /// style) or " 0" (normal style). Slot lookup, the early return and the offline override
        /// match OnFTWPress.
        /// </summary>
        private void OnFTWPlcHeartBeat(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {

            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int indexInPlc = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (indexInPlc >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[indexInPlc], PlcM2AU.type.SoftInterlock))
                {
                    e.Value = " 1";
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = " 0";
                    style = this._styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the mistake5V flag as malfunction present (warning style) or absent (normal
        /// style), using the same slot arithmetic as OnFTWPress.
        /// </summary>
        private void OnFTWChl5VErr(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {

            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int indexInPlc = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (indexInPlc >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[indexInPlc], PlcM2AU.type.mistake5V))
                {
                    e.Value = Resource.ExistMal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoMal;
                    style = this._styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows manual or automatic mode. Unlike the flags above, a set flag (automatic) is the
        /// normal state, and a clear flag (manual) gets the warning style.
        /// </summary>
        private void OnFTWAuto(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {

            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int indexInPlc = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (indexInPlc >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[indexInPlc], PlcM2AU.type.manualAutomated1bit))
                {
                    e.Value = Resource.Automatic;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.Manual;
                    style = this._styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the shieldBit flag. As with the mode, a set flag (shielded) is normal and an
        /// unshielded fixture gets the warning style.
        /// </summary>
        private void OnFTWShield(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {

            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int indexInPlc = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (indexInPlc >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[indexInPlc], PlcM2AU.type.shieldBit))
                {
                    e.Value = Resource.Shield;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.Unshielded;
                    style = this._styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the set pressure of a hot fixture, taken from the fixture's first configured
        /// channel on the server connection rather than from a PLC status flag. When no channel
        /// data is found, 0 is formatted and shown.
        /// </summary>
        private void OnFTWSetPress(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Stays 0 when the fixture has no channel configuration, the channel is not found, or
            // the channel has no auxiliary channel.
            double nShow = 0;
            // The device number is 1-based. With 8 fixtures per device, fixture 11 gives 10 / 8 =
            // 1 by integer division, plus 1, which is device 2.
            ushort modeID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            // GetChlConfig takes the zero-based fixture index, and only its first entry is used to
            // find the channel.
            List<FixtureConfig> _listFixconfig = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (_listFixconfig.Count > 0)
            {
                Common.Channel chl = _autoLine.Client.LookForChl(DeviceType, modeID, (ushort)_listFixconfig[0].UnitID, _listFixconfig[0].ChlID);
                if (chl != null && chl.ListAuxChl.Count>0)
                {
                    // Keeps the low 32 bits of CEng as a signed int in an unchecked context, so a
                    // masked value of 0xFFFFFFFF becomes -1 before it is widened to double.
                    nShow = (int)(chl.ListAuxChl[0].CEng & 0xFFFFFFFF);
                }
            }
            
            e.Value = GetDisplayPressStr(nShow);
            // This cell never gets the warning style; only the online check below changes it.
            DataGridViewCellStyle style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the measured test pressure that the auto line reports for this fixture ID,
        /// formatted through GetDisplayPressStr like the set pressure. No PLC flag is read, and the
        /// style is normal unless the row is offline.
        /// </summary>
        private void OnFTWTestPress(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)//测试压力
        {

            double nShow = _autoLine.GetFtwPress(fix.FixtureID);
            e.Value = GetDisplayPressStr(nShow);
            DataGridViewCellStyle style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        #region put cool fixture data into dataGridView, cool info just have one line
        /// <summary>
        /// Leaves the device-number column empty for the cool-plate row.
        /// </summary>
        private void OnFTWCoolDevID(DataGridViewCellValueEventArgs e)
        {
            e.Value = "";
        }
        /// <summary>
        /// Labels the cool plate with the cold-press resource text followed by its number, so plate
        /// 2 gets "2" appended.
        /// </summary>
        private void OnFTWCoolFixID(int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            e.Value = Resource.ColdPress + nCoolFixID.ToString();
        }
        /// <summary>
        /// Shows connected or disconnected for a cool plate and puts the reason into the tooltip.
        /// The checks run in order: server connection, PLC presence, PLC online state, then whether
        /// the PLC has reported at least nCoolFixID cool status entries. Because the checks form a
        /// chain, only the first failure supplies the reason.
        /// </summary>
        private void OnFTWCoolConnectStatus(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string tip = string.Empty;
            bool bOnLine = true;
            // Sets the disconnect text and the server reason; the style and value are set again by
            // the final branch.
            if (Client == null || !Client.Connected)
            {
                bOnLine = false;
                style = _styleWarning;
                e.Value = Resource.disconnect;
                tip = Resource.DisconServer;
            }
            if (bOnLine)
            {
                if (plc == null)
                {
                    bOnLine = false;
                    tip += string.Format(Resource.zwjOffline);
                }
                else if (!plc.IsOnline())
                {
                    bOnLine = false;
                    tip += plc.ConnectStatusStr;
                }
                else if (plc.ListCoolStatus.Count < nCoolFixID)
                {
                    bOnLine = false;
                    tip += string.Format(Resource.zwjNotUploadStatus);
                }
            }
            // Only a plate that passed every check is shown as connected with the normal style.
            if (bOnLine)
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
            // The tooltip is empty when connected, because tip only gains text on a failure.
            cell.ToolTipText = tip;
        }
        /// <summary>
        /// Fills a cool-plate cell that has no status of its own with "--" in the normal style, or
        /// in the offline style when the plate is unreachable.
        /// </summary>
        private void OnInvalidStatus(PlcM2AU plc, System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            e.Value = "--";
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the reqBit flag of the cool plate's status as request present (warning style) or
        /// absent (normal style). Like the other cool handlers, nCoolFixID is 1-based: plate 1
        /// reads ListCoolStatus[0], and the Count check keeps that index inside the list.
        /// </summary>
        private void OnFTWCoolReq(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    
                    if (PlcM2AU.GetPlcStatus((plc.ListCoolStatus[nCoolFixID - 1].Status), PlcM2AU.type.reqBit))
                    {
                        e.Value = Resource.HaveRequest;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.NoRequest;
                        style = this._styleNormal;
                    }
                }
            }

            // IsFTWCoolFixOnLine repeats the checks of OnFTWCoolConnectStatus, so an unreachable
            // plate replaces whatever style the flag picked.
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the DirectPressureSelectTransformWorkingBit flag as working (warning style) or not
        /// working (normal style).
        /// </summary>
        private void OnFTWCoolPowerWorking(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.DirectPressureSelectTransformWorkingBit))
                    {
                        e.Value = Resource.Work;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.Non_work;
                        style = this._styleNormal;
                    }
                }
            }

            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the completeBits flag as finished (warning style) or unfinished (normal style).
        /// </summary>
        private void OnFTWCoolFinish(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.completeBits))
                    {
                        e.Value = Resource.finish;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.Unfinished;
                        style = this._styleNormal;
                    }
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the AllowMoveBit flag as signal (warning style) or no signal (normal style).
        /// </summary>
        private void OnFTWCoolAllowMove(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.AllowMoveBit))
                    {
                        e.Value = Resource.HaveSignal;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.NoSignal;
                        style = this._styleNormal;
                    }
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the unexpected flag as alarm (warning style) or no alarm (normal style).
        /// </summary>
        private void OnFTWCoolSmog(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.unexpected))
                    {
                        e.Value = Resource.HaveAlarm;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.NoAlarm;
                        style = this._styleNormal;
                    }
                }
            }

            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the opening flag: a set flag reads as clamped with the warning style, and a clear
        /// flag reads as released with the normal style.
        /// </summary>
        private void OnFTWCoolOpenOrClose(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.opening))
                    {
                        e.Value = Resource.Clamp;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.FRelease;
                        style = this._styleNormal;
                    }
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the haveMaterialBit flag as material present (warning style) or absent (normal
        /// style).
        /// </summary>
        private void OnFTWCoolHaveMaterial(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.haveMaterialBit))
                    {
                        e.Value = Resource.Materials;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.NoMaterial;
                        style = this._styleNormal;
                    }
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the IfInTemperatureRangeBit flag: a set flag reads within range and gets the
        /// warning style, and a clear flag reads outside range and gets the normal style.
        /// </summary>
        private void OnFTWCoolFixTemp(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.IfInTemperatureRangeBit))
                    {
                        e.Value = Resource.WithinScope;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.OutsideScope;
                        style = this._styleNormal;
                    }
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Cool-plate counterpart of OnFTWPress, reading heatTempCtrlMaodian1bit from the plate's
        /// ListCoolStatus entry instead of a hot status slot.
        /// </summary>
        private void OnFTWCoolPress(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.heatTempCtrlMaodian1bit))
                    {
                        e.Value = Resource.HaveSignal;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.NoSignal;
                        style = this._styleNormal;
                    }
                }
            }

            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Cool-plate counterpart of OnFTWPlcHeartBeat, showing SoftInterlock as " 1" (warning
        /// style) or " 0" (normal style).
        /// </summary>
        private void OnFTWCoolPlcHeartBeat(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.SoftInterlock))
                    {
                        e.Value = " 1";
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = " 0";
                        style = this._styleNormal;
                    }
                }
            }

            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Cool-plate counterpart of OnFTWChl5VErr for the mistake5V flag.
        /// </summary>
        private void OnFTWCoolChl5VErr(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.mistake5V))
                    {
                        e.Value = Resource.ExistMal;
                        style = this._styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.NoMal;
                        style = this._styleNormal;
                    }
                }
            }

            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Cool-plate mode display: automatic (flag set) is normal and manual is warning, as for
        /// hot fixtures.
        /// </summary>
        private void OnFTWCoolAuto(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.manualAutomated1bit))
                    {
                        e.Value = Resource.Automatic;
                        style = this._styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.Manual;
                        style = this._styleWarning;
                    }
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Cool-plate shield display: shielded is normal and unshielded is warning, as for hot
        /// fixtures.
        /// </summary>
        private void OnFTWCoolShield(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.shieldBit))
                    {
                        e.Value = Resource.Shield;
                        style = this._styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.Unshielded;
                        style = this._styleWarning;
                    }
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the cool plate's PressSet value through GetDisplayPressStr. Without a PLC or a
        /// reported entry, the value stays unset in the offline style.
        /// </summary>
        private void OnFTWCoolSetPress(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {

                    double nPress = plc.ListCoolStatus[nCoolFixID - 1].PressSet;
                    e.Value = GetDisplayPressStr(nPress);
                    style = this._styleNormal;
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows where the cool plate's current item came from as the number in ComeFrom. A
        /// non-positive nCoolFixID takes a separate path that shows "--" and checks the row with
        /// IsFixOnLine instead of the cool-plate check.
        /// </summary>
        private void OnFTWCoolSource(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // Checking nCoolFixID > 0 here keeps the index nCoolFixID - 1 from going negative in
            // this handler.
            if ( nCoolFixID > 0)
            {
                if (plc != null)
                {
                    if (plc.ListCoolStatus.Count >= nCoolFixID)
                    {

                        // ComeFrom is cast to int so the grid shows its number; a value of 2 shows
                        // as "2".
                        int nSource = (int)plc.ListCoolStatus[nCoolFixID - 1].ComeFrom;
                        e.Value = nSource.ToString();
                        style = this._styleNormal;
                    }
                }
                if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
                {
                    style = this._styleOffline;
                }
            }
            else
            {
                // Without a plate number, "--" appears only when a PLC exists; otherwise the value
                // stays unset in the offline style.
                if (plc != null)
                {
                    e.Value = "--";
                    style = this._styleNormal;
                }
                if (!_autoLine.IsFixOnLine(e.RowIndex))
                {
                    style = this._styleOffline;
                }
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the measured Press value of the cool plate, formatted like the set pressure.
        /// </summary>
        private void OnFTWCoolTestPress(PlcM2AU plc,
            System.Windows.Forms.DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {

                    double nPress = plc.ListCoolStatus[nCoolFixID - 1].Press;
                    e.Value = GetDisplayPressStr(nPress);
                    style = this._styleNormal;
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Returns true only when the server client is connected, the cool PLC exists and is
        /// online, and it has reported at least nCoolFixID cool entries. It uses the same order as
        /// OnFTWCoolConnectStatus but builds no tooltip.
        /// </summary>
        private bool IsFTWCoolFixOnLine(PlcM2AU plc, int nCoolFixID)
        {
            bool bOnLine = true;
            if (Client == null || !Client.Connected)
            {
                bOnLine = false;
            }
            if (bOnLine)
            {
                if (plc == null)
                {
                    bOnLine = false;
                }
                else if (!plc.IsOnline())
                {
                    bOnLine = false;
                }
                else if (plc.ListCoolStatus.Count < nCoolFixID)
                {
                    bOnLine = false;
                }
            }
            return bOnLine;
        }
        #endregion

        #region 温度检测字符串

        /// <summary>
        /// Fills the floor-temperature grid used when one station serves several fixtures. Rows are
        /// floors and columns are fixtures: the column index is taken directly as the 1-based
        /// fixture ID, and columns beyond RealTotalFixCount are cool plates. Each early return
        /// leaves e.Value unset.
        /// </summary>
        private void dataGridViewFloorTemp_FTWValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix) return;//单个工装实现多路温度需求

            // The floor column shows the 1-based floor number, so row 0 shows 1.
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }
            else if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                // Columns past every hot fixture and cool plate carry no data.
                return;
            }
            // Without a server connection, no temperature is shown.
            if (Client == null || !Client.Connected) return;

            int nFixID = e.ColumnIndex;

            if (nFixID > _autoLine.Config.RealTotalFixCount)//冷板
            {
                // Cool-plate numbers count from the first column after the hot fixtures: with
                // RealTotalFixCount 10, column 12 is cool plate 2.
                int nCoolFixID = nFixID - _autoLine.Config.RealTotalFixCount;
                PlcM2AU plcCool = (PlcM2AU)_autoLine.LookForPlc(PlcType.CoolPlc);
                if (!IsFTWCoolFixOnLine(plcCool, nCoolFixID))
                {
                    return;
                }
                // The row index is passed as the floor, so each row of a cool-plate column gets
                // its own temperature from the auto line.
                int oneTempFTW = _autoLine.GetCoolTempFTW(plcCool, e.RowIndex, nCoolFixID);
                // The temperature goes to the unit converter as its decimal string for display.
                string orgStr = _sysConfig.SysUnit.ToDisplayTempStr(oneTempFTW.ToString(), false);
                e.Value = string.Format("{0}", orgStr);
                return;
            }

            // One configuration entry per floor is expected, and the zero-based fixture index
            // selects the list.
            List<FixtureConfig> _listFixconfig = _autoLine.Config.GetChlConfig(nFixID - 1);
            // Same 1-based device number formula as OnFTWSetPress.
            ushort modeID = (ushort)((nFixID - 1) / _autoLine.Config.FixCountEachDev + 1);

            int nFloorIDFinalFLoor = e.RowIndex;
            // The row just after the last floor (row index equal to FloorCountEachFix) reuses the
            // previous floor's channel. With 5 floors, row 5 reads configuration entry 4 and later
            // takes that channel's second temperature word.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)//hide final floor temp
            {
                nFloorIDFinalFLoor = e.RowIndex - 1;
            }
            // A negative index or a row without a configuration entry leaves the cell without a
            // value.
            if (nFloorIDFinalFLoor < 0 || nFloorIDFinalFLoor >= _listFixconfig.Count) return;

            Common.Channel chl = _autoLine.Client.LookForChl(DeviceType, modeID, (ushort)_listFixconfig[nFloorIDFinalFLoor].UnitID, _listFixconfig[nFloorIDFinalFLoor].ChlID);
            // A missing or offline channel leaves e.Value unset.
            if (chl == null || !chl.IsOnline)
            {
                return;
            }

            // The temperatures sit in the first auxiliary channel, so a channel without one shows
            // nothing.
            if (chl.ListAuxChl.Count <= 0) return;
            //last floor temp index == _autoLine.Config.FloorCountEachFix
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                // Bits 32 to 47 of CCap hold this extra temperature. The cast to short reads it as
                // signed, so 0xFFFE becomes -2.
                double orgTempFinalFloor = (short)((chl.ListAuxChl[0].CCap >> 32) & 0xFFFF);
                string orgStrFinalFloor = _sysConfig.SysUnit.ToDisplayTempStr(orgTempFinalFloor.ToString(), false);
                e.Value = string.Format("{0}", orgStrFinalFloor);
            }
            else
            {
                // Other rows read bits 0 to 15 of CCap, read as a signed 16-bit value the same
                // way.
                double orgTemp = (short)((chl.ListAuxChl[0].CCap) & 0xFFFF);
                string orgStr = _sysConfig.SysUnit.ToDisplayTempStr(orgTemp.ToString(), false);
                e.Value = string.Format("{0}", orgStr);
            }


        }
        #endregion


        #region PRIRALOR256CH
       
        /// <summary>
        /// Routes each cell request of the fixture grid, used when OneZwjSomeFix is off, to the
        /// handler for the column's type. It maps the row to a fixture through RowIndexToFixIndex
        /// and takes the row's position within its fixture as the half index. It also looks up the
        /// fixture's PlcMiniCell status from its first device ID. Column types without a case leave
        /// the cell untouched.
        /// </summary>
        void dataGridViewFixtureView_PRIRALOR256ChValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.Config.OneZwjSomeFix) return;

            // Rows beyond the configured device count have nothing to show.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount) return;

            int plcIndex = RowIndexToFixIndex(e.RowIndex);

            FixtureStatus fix = ListFixStatus[plcIndex];
            // The row's position inside its fixture: with DevCountEachFixture 6, row 8 gives 2.
            int plcHalfIndex = e.RowIndex % _autoLine.Config.DevCountEachFixture;//0~5 PRIRALOR256CH上半边｜下半边

            int iTemperatureID = 0;
            // Turns a detection-temperature column type into a 1-based sensor number by its
            // distance from DetectionTemperature1, which itself gives 1. Other types keep 0, and
            // the value is used only by the temperature cases.
            if ((int)col.ColType >= (int)PlcStatus.type.DetectionTemperature1)
            {
                iTemperatureID = (int)col.ColType - (int)PlcStatus.type.DetectionTemperature1 + 1;
            }

            PlcMiniCell plc = null;
            Device dev = null;
            // The device lookup needs a connected client, and the byte cast takes the fixture's
            // first device ID.
            if (Client != null && Client.Connected)
            {
                dev = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
            }
            // plc stays null without a connected client or a found device, and handlers receive
            // that null.
            if (dev != null)
            {
                plc = dev.PlcMiniCellStatus;
            }
            switch (col.ColType)
            {
                case PlcStatus.type.DevId:
                    OnPriralorDcr256chDevID(e);
                    break;
                case PlcStatus.type.FixID:
                    OnPriralorDcr256chFixID(fix, e);
                    break;
                case PlcStatus.type.Online:
                    OnMiniCellFixOnlineCellValueNeed(cell, e);
                    break;
                case PlcStatus.type.LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.NTC_IC_AG:
                    OnMiniCellFixIcOrAg(plc, cell, e);
                    break;
                case PlcStatus.type.OpenCylinder:
                    OnMiniCellFixOpenOrClose(plc, cell, e);
                    break;
                case PlcStatus.type.MaterialExist:
                    OnMiniCellFixHaveMaterial(plc, cell, e);
                    break;
                case PlcStatus.type.ReqWorkAdapterPlate:
                    OnMiniCellFixReq(plc, cell, e);
                    break;
                case PlcStatus.type.InAdapterPlateStatus:
                    // The half index decides which PLC flag the form-status handler reads for this
                    // row.
                    OnPriralorDcr256chFixFormStatus(plc, cell, e, plcHalfIndex);
                    break;
                case PlcStatus.type.FromPlateMoveSignal:
                    OnMiniCellFixMove1(plc, cell, e);
                    break;
                case PlcStatus.type.ToFixMoveSignal:
                    OnPriralorDcr256chFixMove2(plc, cell, e, plcHalfIndex);
                    break;
                case PlcStatus.type.ResetExpMode:
                    OnMiniCellFixAuto(plc, cell, e);
                    break;
                case PlcStatus.type.PressShield:
                    OnMiniCellFixShield(plc, cell, e);
                    break;
                case PlcStatus.type.TemperatureRange:
                    OnMiniCellFixTemp(plc, cell, e);
                    break;
                case PlcStatus.type.RealPress:
                    OnPriralorDcr256chFixPress(plc, cell, e, plcHalfIndex);
                    break;
                case PlcStatus.type.CompleteBit:
                    OnPriralorDcr256chFixFinish(plc, cell, e, plcHalfIndex);
                    break;
                case PlcStatus.type.DetectionTemperature1:
                case PlcStatus.type.DetectionTemperature2:
                case PlcStatus.type.DetectionTemperature3:
                case PlcStatus.type.DetectionTemperature4:
                case PlcStatus.type.DetectionTemperature5:
                case PlcStatus.type.DetectionTemperature6:
                case PlcStatus.type.DetectionTemperature7:
                case PlcStatus.type.DetectionTemperature8:
                case PlcStatus.type.DetectionTemperature9:
                    // All nine temperature columns share one handler, which learns the sensor from
                    // iTemperatureID.
                    OnPriralorDcr256chTempDetection(cell, e, fix, iTemperatureID);
                    break;
            }
        }
        /// <summary>
        /// The device number is the 1-based row number.
        /// </summary>
        private void OnPriralorDcr256chDevID(DataGridViewCellValueEventArgs e)
        {
            e.Value = (int)(e.RowIndex + 1);
        }
        /// <summary>
        /// Shows the FixtureID of the fixture that RowIndexToFixIndex mapped this row to.
        /// </summary>
        private void OnPriralorDcr256chFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e) //fix id
        {
            e.Value = fix.FixtureID;
        }
        
        /// <summary>
        /// Shows testing or finished for a PRIRALOR256CH row from a PLC flag chosen by the row's
        /// position in its fixture. Positions 0 to 2 read NTCClampingStatus1 offset by the
        /// position, position 3 reads ReqClampStatus, and any other position reads PushCylinder. A
        /// set flag shows testing with the warning style, and a clear flag shows finished with the
        /// normal style.
        /// </summary>
        private void OnPriralorDcr256chFixFormStatus(PlcMiniCell plc,
            System.Windows.Forms.DataGridViewCell cell, DataGridViewCellValueEventArgs e,int index)
        {
            DataGridViewCellStyle style = _styleOffline;


            int fixIndex = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[fixIndex];

            PlcMiniCell.type itype = PlcMiniCell.type.PushCylinder;
            if(index<3)
            {
                // Enum arithmetic: position 2 selects the member two past NTCClampingStatus1.
                itype = PlcMiniCell.type.NTCClampingStatus1 + index;
            }
            else if(3 ==index)
            {
                itype= PlcMiniCell.type.ReqClampStatus;
            }
            if (plc != null)
            {
                // The flag is read for this row's fixture slot within the PLC, as given by
                // MiniCellRowIndexToFixIndexInPlc.
                if (plc.GetPlcStatus((PlcMiniCell.type)itype,MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.Testing;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.finish;
                    style = this._styleNormal;
                }
            }
            // The online check uses the fixture index derived from the row, and an offline fixture
            // replaces the flag's style.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        #endregion


    }

}
