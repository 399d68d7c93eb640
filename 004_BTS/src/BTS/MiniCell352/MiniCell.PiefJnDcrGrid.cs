/*
 * Fills grid cells on request for a form that shows PLC and fixture status in several start modes;
 * each handler writes the cell's display value into e.Value and picks one of the shared styles
 * (_styleNormal, _styleWarning or _styleOffline) for the cell. The PIEF_2_6_MES handlers turn
 * either a cooling ID or the grid row into a fixture index, read one flag from the PLC, and then
 * force the offline style whenever IsPIEF_2_6_MESFixOnline reports the row's fixture offline. The
 * JN dispatcher maps a row to a fixture, looks up that fixture's device and its PlcJNDcr, and
 * routes each column type to a per-item handler; most of those handlers end in OnJNDCRFixStatus,
 * which turns one flag from the first status entry into text and a style. The DALRONO_256
 * dispatcher does the same for controllers with one fixture each, taking the PLC from the
 * fixture's first device. Cells for which a required object is missing are left unfilled or styled
 * offline.
 */
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using static Common.Device;
using Common.Resource;
using static Common.SystemSet;
using CommonCtrl;
using FireWall;
using Merry_BurninIn;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WCFManager;
using Keyence.AutoID.SDK;
using System.Web;
using System.Data.Common;
using Enum = System.Enum;
using static Common.Device;
using PlcStatus = Common.Device.PlcStatus;
using FixtureConfig = AutoLine.FixtureConfig;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Shows whether the PLC has a shield request for the fixture. A true flag gives the "have
        /// request" text in warning style, and false gives "no request" in normal style. The
        /// fixture-index rule and the offline override are the same in every OnPIEF_2_6_MES handler
        /// below.
        /// </summary>
        private void OnPIEF_2_6_MESShield(PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // The style starts as offline, so a null PLC leaves e.Value untouched and the cell
            // offline-styled.
            DataGridViewCellStyle styleNormal = _styleOffline;
            if (plc != null)
            {
                // A positive cooling ID addresses a cooling position placed after all regular
                // fixtures, counting from zero. For example, with TotalFixCount 8 and nCoolID 1
                // the index is 8 + 1 - 1 = 8, the first slot past fixtures 0 to 7.
                int currFix = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    // Rows that are not cooling rows (nCoolID 0 or less) take their fixture index
                    // from the row and the PLC instead.
                    currFix = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetFixtureShield(currFix))
                {
                    e.Value = Resource.HaveRequest;
                    styleNormal = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    styleNormal = _styleNormal;
                }
            }
            // This check runs after the PLC read and even when plc is null, so an offline fixture
            // always ends offline-styled, while the text read from the PLC is kept.
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
            {
                styleNormal = _styleOffline;
            }
            cell.Style = styleNormal;
        }

        /// <summary>
        /// Shows the PLC polarity flag for the fixture. True displays cathode in warning style and
        /// false displays anode in normal style.
        /// </summary>
        private void OnPIEF_2_6_MESPolarity(PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle styleNormal = _styleOffline;
            if (plc != null)
            {
                int currFix = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    currFix = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetPolarity(currFix))
                {
                    e.Value = Resource.Cathode;
                    styleNormal = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Anode;
                    styleNormal = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
            {
                styleNormal = _styleOffline;
            }
            cell.Style = styleNormal;
        }

        /// <summary>
        /// Shows whether the fixture is in automatic or manual mode. Automatic is drawn in warning
        /// style and manual in normal style.
        /// </summary>
        private void OnPIEF_2_6_MESAuto(PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle styleNormal = _styleOffline;
            if (plc != null)
            {
                bool isAuto = false;
                int currFix = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    currFix = GetFixinDev(e.RowIndex, plc);
                }
                // A MiniCell-type PLC outside PIEF_2_6_MES start mode reports auto status per
                // fixture. In every other case one PLC-wide auto flag is read, and the computed
                // fixture index is not used.
                if (plc.PlcTypee == PlcType.MiniCell && _sysConfig.sysSet.StartModee != StartMode.PIEF_2_6_MES)
                {
                    isAuto = plc.AutoStatus(currFix);
                }
                else
                {
                    isAuto = plc.GetAuto();
                }
                if (isAuto)
                {
                    e.Value = Resource.Automatic;
                    styleNormal = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Manual;
                    styleNormal = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
            {
                styleNormal = _styleOffline;
            }
            cell.Style = styleNormal;
        }

        /// <summary>
        /// Shows whether the PLC raises the check-start signal for the fixture. A present signal is
        /// warning-styled.
        /// </summary>
        private void OnPIEF_2_6_MESCheckStart(PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle styleNormal = _styleOffline;
            if (plc != null)
            {
                int currFix = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    currFix = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetCheckStart(currFix))
                {
                    e.Value = Resource.HaveSignal;
                    styleNormal = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    styleNormal = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
            {
                styleNormal = _styleOffline;
            }
            cell.Style = styleNormal;
        }

        /// <summary>
        /// Shows whether a check is still running (warning style) or has finished (normal style)
        /// for the fixture.
        /// </summary>
        private void OnPIEF_2_6_MESCheckRuning(PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle styleNormal = _styleOffline;
            if (plc != null)
            {
                int currFix = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    currFix = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetCheckRuning(currFix))
                {
                    e.Value = Resource.checkRuning;
                    styleNormal = _styleWarning;
                }
                else
                {
                    e.Value = Resource.checkFinish;
                    styleNormal = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
            {
                styleNormal = _styleOffline;
            }
            cell.Style = styleNormal;
        }

        /// <summary>
        /// Shows the fixture's check result as the literal text "NG" when the PLC flag is true
        /// (warning style) or "OK" when it is false (normal style).
        /// </summary>
        private void OnPIEF_2_6_MESCheckResult(PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle styleNormal = _styleOffline;
            if (plc != null)
            {
                int currFix = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    currFix = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetCheckResult(currFix))
                {
                    e.Value = "NG";
                    styleNormal = _styleWarning;
                }
                else
                {
                    e.Value = "OK";
                    styleNormal = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
            {
                styleNormal = _styleOffline;
            }
            cell.Style = styleNormal;
        }

        /// <summary>
        /// Shows the connection state for the cooling PLC cell, with a tooltip that says which link
        /// is down. The server link is checked first, and the PLC is only examined while the server
        /// is connected.
        /// </summary>
        private void OnCoolPLC112ConnectStatus(PlcStatus plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            bool isConnected = true;
            string toolTipText = string.Empty;
            DataGridViewCellStyle style;
            // A missing or disconnected client stops the checks here. The tooltip then names only
            // the server disconnect.
            if (Client == null || !Client.Connected)
            {
                isConnected = false;
                style = _styleWarning;
                e.Value = Resource.disconnect;
                toolTipText = Resource.DisconServer;
            }
            if (isConnected)
            {
                // Both PLC failure texts are appended to an empty tooltip, because this block runs
                // only when the client check passed.
                if (plc == null)
                {
                    isConnected = false;
                    toolTipText += string.Format(Resource.zwjOffline);
                }
                else if (!plc.IsOnline())
                {
                    isConnected = false;
                    toolTipText += $"{Resource.NetWorkMsg0Send5}";
                }
            }
            // The final style and value are decided here from isConnected, so the assignments made
            // in the client branch above are overwritten. A connected cell gets an empty tooltip,
            // which clears any earlier warning text.
            if (isConnected)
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
            cell.ToolTipText = toolTipText;
        }

        /// <summary>
        /// Shows which source the cooling position comes from. Only cooling rows (nCoolID &gt; 0)
        /// read it from the PLC; other rows show "--". The cell is normal-styled when a PLC is
        /// present, unless the fixture is offline.
        /// </summary>
        private void OnPIEF112CoolSource(PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle styleNormal = _styleOffline;
            if (plc != null)
            {
                styleNormal = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = plc.GetCoolComeFrom().ToString();
                }
                else
                {
                    e.Value = "--";
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
            {
                styleNormal = _styleOffline;
            }
            cell.Style = styleNormal;
        }

        /// <summary>
        /// Fills the floor-temperature grid, only when one controller serves several fixtures.
        /// Column colFloorID holds the 1-based floor number. The fixture columns 1 to
        /// RealTotalFixCount show a channel's auxiliary temperature, and the columns after them, up
        /// to RealTotalFixCount + CoolFixCount, show the cooling temperature.
        /// </summary>
        private void dataGridViewFloorTemp_PIEF_2_6_MESValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
            }
            else
            {
                // Columns past every fixture and cooling column are left empty, and so is every
                // data cell while the client is disconnected.
                if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
                {
                    return;
                }
                if (Client == null || !Client.Connected)
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                if (colIndex <= _autoLine.Config.RealTotalFixCount)
                {
                    // The row is the floor index. Rows past FloorCountEachFix stop here, and the
                    // channel-config bound check below catches rows beyond the configured
                    // channels.
                    if (e.RowIndex > _autoLine.Config.FloorCountEachFix)
                    {
                        return;
                    }
                    // Fixture columns between TotalFixCount and RealTotalFixCount have no channel
                    // config and stay empty.
                    if (colIndex > _autoLine.Config.TotalFixCount)
                    {
                        return;
                    }
                    // Columns are 1-based while channel configs and device groups are 0-based,
                    // hence colIndex - 1.
                    List<FixtureConfig> chlConfig = _autoLine.Config.GetChlConfig(colIndex - 1);
                    // Device numbers start at 1 and each device holds FixCountEachDev fixtures.
                    // For example, with 4 fixtures per device, column 6 gives (6 - 1) / 4 + 1 = 2.
                    ushort devno = (ushort)((colIndex - 1) / _autoLine.Config.FixCountEachDev + 1);
                    int index = e.RowIndex;
                    if (index < 0 || index >= chlConfig.Count)
                    {
                        return;
                    }
                    // The channel is found by device number plus the unit and channel IDs
                    // configured for this floor. An unknown or offline channel leaves the cell
                    // empty.
                    Common.Channel channel = _autoLine.Client.LookForChl(DeviceType, devno, chlConfig[index].UnitID, chlConfig[index].ChlID);
                    if (channel == null || !channel.IsOnline)
                    {
                        return;
                    }
                    if (channel.ListAuxChl.Count <= 0)
                    {
                        return;
                    }
                    // Only the first auxiliary channel's temperature is shown, converted to the
                    // configured display unit.
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(channel.ListAuxChl[0].Temp.ToString());
                }
                else
                {
                    // Every cooling column shows the same current cooling temperature, whichever
                    // cooling column it is.
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(_autoLine.GetCurrCoolTemp6_1().ToString());
                }
            }
        }

        /// <summary>
        /// Fills the JN fixture grid. Each row maps to a fixture and to the device whose number is
        /// the fixture index plus 1, and each column type is routed to a handler. If the client,
        /// the device or its PlcJNDcr is missing, the cell stays unfilled, and this includes the
        /// plain ID columns.
        /// </summary>
        private void dataGridViewFixtureView_JNValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= _autoLine.Config.TotalDevCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }
            // Row 0 maps to the first fixture and every later row to the second, so this grid
            // covers at most two fixtures. For example, rows 1 and 2 both read fixture index 1 and
            // device 2.
            int fixIndex = ((e.RowIndex == 0) ? 0 : 1);
            if (fixIndex >= ListFixStatus.Count)
            {
                return;
            }
            FixtureStatus fix = ListFixStatus[fixIndex];
            if (Client == null)
            {
                return;
            }
            Common.Device device = Client.LookForDev(DeviceType, (byte)(fixIndex + 1));
            if (device == null)
            {
                return;
            }
            PlcJNDcr plcJN = device.PlcJN;
            if (plcJN == null)
            {
                return;
            }
            switch (col.ColType)
            {
                // The device ID column shows the 1-based row number, not the device number used
                // for the lookup.
                case PlcStatus.type.DevID:
                    e.Value = e.RowIndex + 1;
                    break;
                case PlcStatus.type.FixID:
                    e.Value = fix.FixtureID;
                    break;
                case PlcStatus.type.ConnectStatus:
                    OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.TestOnline:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.TestOnline2:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.TrayCode:
                    OnJNDCRTraycode(fix, cell, e);
                    break;
                case PlcStatus.type.Barcode:
                    OnJNDCRBracode(cell, e, fix);
                    break;
                case PlcStatus.type.Auto:
                    OnJNDCRAutoStatus(cell, e, plcJN);
                    break;
                case PlcStatus.type.TrayStatus:
                    OnJNDCRTrayStatus(cell, e, plcJN);
                    break;
                case PlcStatus.type.Location:
                    OnJNDCRLocation(cell, e, plcJN);
                    break;
                case PlcStatus.type.RolLineStatus:
                    OnJNDCRRolLineStatus(cell, e, plcJN);
                    break;
                case PlcStatus.type.ProcessStatus:
                    OnJNDCRProcessStatus(fix, cell, e, plcJN);
                    break;
                // Several generic column types carry JN meanings here: InCellReq shows the rack
                // exception, SecondPlaceException shows the second-place flag, and Move2_1 shows
                // port clamping.
                case PlcStatus.type.InCellReq:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.RackException, plcJN);
                    break;
                case PlcStatus.type.SecondPlaceException:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.SecondPlace, plcJN);
                    break;
                case PlcStatus.type.Move2_1:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.PortClamping, plcJN);
                    break;
                case PlcStatus.type.FixStatus0TransplantCylinderLocation:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.TransplantCylinderLocation, plcJN);
                    break;
                case PlcStatus.type.FixStatus0TransplantIDPlate:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.TransplantIDPlate, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder0:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder0, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder1:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder1, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder2:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder2, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder3:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder3, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder4:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder4, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder5:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder5, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder6:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder6, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder7:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder7, plcJN);
                    break;
                case PlcStatus.type.BdStatus0Cylinder8:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BdStatus0Cylinder8, plcJN);
                    break;
                case PlcStatus.type.BdStatus0ClampOpenAbnormal:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.ClampOpenAbnormal, plcJN);
                    break;
                case PlcStatus.type.BdStatus0ClampAbnormalClosure:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.ClampAbnormalClosure, plcJN);
                    break;
                case PlcStatus.type.BdStatus0BarcodeReadingException:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.BarcodeReadingException, plcJN);
                    break;
                case PlcStatus.type.BdStatus0ServoWarning:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.ServoWarning, plcJN);
                    break;
                case PlcStatus.type.BdStatus0EmergencyStop:
                    OnJNDCRFixStatus(cell, e, JNDcrItem.type.EmergencyStop, plcJN);
                    break;
                // The FixStatus1 columns go through fixNoShow, so the fixture with ID 1 shows "--"
                // for them. FixStatus1SecondPlace reads the fork-back status.
                case PlcStatus.type.FixStatus1STDClampPosition:
                    fixNoShow(fix, cell, e, JNDcrItem.type.STDClampPosition, plcJN);
                    break;
                case PlcStatus.type.FixStatus1SecondPlace:
                    fixNoShow(fix, cell, e, JNDcrItem.type.ForkBackStatus, plcJN);
                    break;
                case PlcStatus.type.FixStatus1ContactPosition:
                    fixNoShow(fix, cell, e, JNDcrItem.type.ContactPosition, plcJN);
                    break;
                case PlcStatus.type.FixStatus1FixedPlate:
                    fixNoShow(fix, cell, e, JNDcrItem.type.FixedPlate, plcJN);
                    break;
                case PlcStatus.type.FixStatus1TransferClamping:
                    fixNoShow(fix, cell, e, JNDcrItem.type.TransferClamping, plcJN);
                    break;
                case PlcStatus.type.FixStatus1TransplantCylinderUP:
                    fixNoShow(fix, cell, e, JNDcrItem.type.TransplantCylinderUP, plcJN);
                    break;
                case PlcStatus.type.FixStatus1FixedClampingBack:
                    fixNoShow(fix, cell, e, JNDcrItem.type.FixedClampingBack, plcJN);
                    break;
                case PlcStatus.type.FixStatus1ForkUPAndDown:
                    fixNoShow(fix, cell, e, JNDcrItem.type.ForkUPAndDown, plcJN);
                    break;
                case PlcStatus.type.FixStatus1ForkIDPlate:
                    fixNoShow(fix, cell, e, JNDcrItem.type.ForkIDPlate, plcJN);
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// For fixture ID 1, marked as the charging cabinet, the item is blanked to "--" in normal
        /// style. Every other fixture gets the regular flag display from OnJNDCRFixStatus.
        /// </summary>
        private void fixNoShow(FixtureStatus fix, DataGridViewCell cell, DataGridViewCellValueEventArgs e, JNDcrItem.type type, PlcJNDcr plc)
        {
            if (fix.FixtureID == 1)//充电柜
            {
                e.Value = "--";
                cell.Style = _styleNormal;
            }
            else
                OnJNDCRFixStatus(cell, e, type, plc);
        }
        /// <summary>
        /// Shows the fixture's tray code. A null, empty or whitespace code is shown as an empty,
        /// warning-styled cell. The tooltip mirrors the displayed value.
        /// </summary>
        private void OnJNDCRTraycode(FixtureStatus status, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            if (!string.IsNullOrWhiteSpace(status.TrayCode))
            {
                style = _styleNormal;
                e.Value = status.TrayCode;
            }
            else
            {
                style = _styleWarning;
                e.Value = "";
            }
            cell.ToolTipText = e.Value.ToString();
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the fixture holds barcodes. The tooltip lists them, comma-separated. In
        /// start modes other than JN_Picker and JN_DCR the value is untouched, the style is a fresh
        /// default style, and the tooltip is cleared.
        /// </summary>
        private void OnJNDCRBracode(DataGridViewCell cell, DataGridViewCellValueEventArgs e, FixtureStatus status)
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            string toolTipText = string.Empty;
            if (_sysConfig.sysSet.StartModee == StartMode.JN_Picker)
            {
                e.Value = "--";
            }
            else if (_sysConfig.sysSet.StartModee == StartMode.JN_DCR)
            {
                int barcodeCount = 0;
                string barcode_infos = "";
                // A line break follows every eighth barcode. For example, 10 barcodes give eight
                // "code," entries, then a CRLF, then two more entries.
                foreach (BarcodeDefine bd in status.ListBarcode)
                {
                    barcodeCount++;
                    barcode_infos += $"{bd.Barcode},";
                    if (barcodeCount % 8 == 0)
                    {
                        barcode_infos += "\r\n";
                    }
                }
                // The text only counts as empty when there are no barcodes at all. A single
                // barcode with empty text still adds a comma and is shown as present.
                if (string.IsNullOrWhiteSpace(barcode_infos))
                {
                    style = _styleWarning;
                    e.Value = "空";
                }
                else
                {
                    style = _styleNormal;
                    e.Value = "有";
                }
                toolTipText = barcode_infos;
            }

            cell.Style = style;
            cell.ToolTipText = toolTipText;
        }

        /// <summary>
        /// Shows the auto type from the first JN status entry. Code 0 is warning-styled. With no
        /// status entries the cell is left untouched; the location, tray-status, roller-line and
        /// process handlers follow the same pattern.
        /// </summary>
        private void OnJNDCRAutoStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1)
                return;
            if (plc.ListStatus[0].nAutoType == 0)
            {
                cell.Style = _styleWarning;
            }
            else
            {
                cell.Style = _styleNormal;
            }
            e.Value = plc.ListStatus[0].GetAutoType();
        }
        /// <summary>
        /// Shows the current test channel position as a number. Position 0 is warning-styled.
        /// </summary>
        private void OnJNDCRLocation(DataGridViewCell cell, DataGridViewCellValueEventArgs e, PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1)
                return;
            if (plc.ListStatus[0].CurrTestChlPosition == 0)
            {
                cell.Style = _styleWarning;
            }
            else
            {
                cell.Style = _styleNormal;
            }
            e.Value = plc.ListStatus[0].CurrTestChlPosition;


        }

        /// <summary>
        /// Shows the tray status text. Status code 0 is warning-styled.
        /// </summary>
        private void OnJNDCRTrayStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1)
                return;
            if (plc.ListStatus[0].nTrayStatuType == 0)
            {
                cell.Style = _styleWarning;
            }
            else
            {
                cell.Style = _styleNormal;
            }
            e.Value = plc.ListStatus[0].GetTrayStatuType();
        }
        /// <summary>
        /// Shows the roller line status text. Status code 0 is warning-styled.
        /// </summary>
        private void OnJNDCRRolLineStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1)
                return;
            if (plc.ListStatus[0].nRollerLineStatus == 0)
            {
                cell.Style = _styleWarning;
            }
            else
            {
                cell.Style = _styleNormal;
            }
            e.Value = plc.ListStatus[0].GetRollerLineStatus();
        }
        /// <summary>
        /// Shows the process status, with the style set from the raw code first (0 gives warning).
        /// Fixture ID 1, marked as the charging cabinet, uses the charge wording, and all other
        /// fixtures use the discharge wording.
        /// </summary>
        private void OnJNDCRProcessStatus(FixtureStatus status, DataGridViewCell cell, DataGridViewCellValueEventArgs e, PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1)
                return;
            if (plc.ListStatus[0].nProcessStatus == 0)
            {
                cell.Style = _styleWarning;
            }
            else
            {
                cell.Style = _styleNormal;
            }
            if (status.FixtureID == 1)//充电柜
            {
                e.Value = plc.ListStatus[0].GetProcessStatus_Charge();
            }
            else
            {
                e.Value = plc.ListStatus[0].GetProcessStatus_Discharge();
            }
        }
        /// <summary>
        /// Turns one flag of the first JN status entry into a text and a style. Depending on the
        /// item, a true flag means finished, present, abnormal, still testing, extended or
        /// alarming. Items not listed leave the cell untouched.
        /// </summary>
        private void OnJNDCRFixStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, JNDcrItem.type type, PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1)
                return;
            bool b = plc.ListStatus[0].Enable(type);
            switch (type)
            {
                // For the rack-exception item, a request (true) is normal-styled and no request is
                // warning-styled.
                case JNDcrItem.type.RackException:
                    e.Value = b ? Resource.HaveRequest : Resource.NoRequest;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                // For the completion-type items, a true flag means finished (normal style) and
                // false means still testing (warning style).
                case JNDcrItem.type.SecondPlace:
                    e.Value = b ? Resource.finish : Resource.Testing;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                case JNDcrItem.type.STDClampPosition:
                    e.Value = b ? Resource.finish : Resource.Testing;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                case JNDcrItem.type.ForkBackStatus:
                    e.Value = b ? Resource.finish : Resource.Testing;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                case JNDcrItem.type.ContactPosition:
                    e.Value = b ? Resource.finish : Resource.Testing;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                // For the transplant-type items, true means present (normal style) and false means
                // absent (warning style).
                case JNDcrItem.type.PortClamping:
                    e.Value = b ? Resource.HaveTransplan : Resource.NoTransplan;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                case JNDcrItem.type.FixedPlate:
                    e.Value = b ? Resource.HaveTransplan : Resource.NoTransplan;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                case JNDcrItem.type.TransferClamping:
                    e.Value = b ? Resource.HaveTransplan : Resource.NoTransplan;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                case JNDcrItem.type.TransplantCylinderUP:
                    e.Value = b ? Resource.HaveTransplan : Resource.NoTransplan;
                    cell.Style = b ? _styleNormal : _styleWarning;
                    break;
                // For the cylinder location item, a true flag is abnormal and warning-styled.
                case JNDcrItem.type.TransplantCylinderLocation:
                    e.Value = b ? Resource.Abnormal : Resource.Normal;
                    cell.Style = b ? _styleWarning : _styleNormal;
                    break;
                // For these items the text is inverted, with true meaning still testing, and the
                // cell is always normal-styled.
                case JNDcrItem.type.TransplantIDPlate:
                    e.Value = b ? Resource.Testing : Resource.finish;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.FixedClampingBack:
                    e.Value = b ? Resource.Testing : Resource.finish;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.ForkUPAndDown:
                    e.Value = b ? Resource.Testing : Resource.finish;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.ForkIDPlate:
                    e.Value = b ? Resource.Testing : Resource.finish;
                    cell.Style = _styleNormal;
                    break;
                // For each cylinder item, true means extended and false means retracted; neither
                // state is warning-styled.
                case JNDcrItem.type.BdStatus0Cylinder0:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder1:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder2:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder3:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder4:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder5:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder6:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder7:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                case JNDcrItem.type.BdStatus0Cylinder8:
                    e.Value = b ? Resource.CylinderExtension : Resource.CylinderRetractedState;
                    cell.Style = _styleNormal;
                    break;
                // For the alarm items, a true flag shows that item's alarm text in warning style,
                // and false shows "no alarm" (or for barcode reading, its own normal text) in
                // normal style.
                case JNDcrItem.type.ClampOpenAbnormal:
                    e.Value = b ? Resource.CylinderIsFaulty : Resource.NoAlarm;
                    cell.Style = b ? _styleWarning : _styleNormal;
                    break;
                case JNDcrItem.type.ClampAbnormalClosure:
                    e.Value = b ? Resource.ServoFaulty : Resource.NoAlarm;
                    cell.Style = b ? _styleWarning : _styleNormal;
                    break;
                case JNDcrItem.type.BarcodeReadingException:
                    e.Value = b ? Resource.NetWorkMsg0Send55 : Resource.NetWorkMsg0Send56;
                    cell.Style = b ? _styleWarning : _styleNormal;
                    break;
                case JNDcrItem.type.ServoWarning:
                    e.Value = b ? Resource.ActionTimeoutAlarm : Resource.NoAlarm;
                    cell.Style = b ? _styleWarning : _styleNormal;
                    break;
                case JNDcrItem.type.EmergencyStop:
                    e.Value = b ? Resource.Emergstopalarm : Resource.NoAlarm;
                    cell.Style = b ? _styleWarning : _styleNormal;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Fixture view for DALRONO_256 when each controller serves a single fixture. The PLC is taken
        /// from the fixture's first device and stays null when the client is disconnected, so the
        /// handlers receive a possible null.
        /// </summary>
        private void dataGridViewFixtureView_DALRONO_256_ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // This grid only applies when each controller serves a single fixture, which is the
            // opposite condition to the floor-temperature grid.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }
            // Several consecutive rows share a fixture. devIndex is the row's position inside that
            // fixture's group; for example, with DevCountEachFixture 2, row 5 gives devIndex 1.
            int fixIndex = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[fixIndex];
            int devIndex = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            PlcMiniCell plc = null;
            Common.Device device = null;
            if (Client != null && Client.Connected)
            {
                // The PLC always comes from the fixture's first device, whichever row within the
                // group is shown. Per-device items are told apart only through devIndex.
                device = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
            }
            if (device != null)
            {
                plc = device.PlcMiniCellStatus;
            }
            switch (col.ColType)
            {
                case PlcStatus.type.FixID:
                    OnDALRONO_256FixID(fix, e);
                    break;
                case PlcStatus.type.DevID:
                    OnDALRONO_256DevID(e);
                    break;
                case PlcStatus.type.FixOnline:
                    OnMiniCellFixOnlineCellValueNeed(cell, e);
                    break;
                case PlcStatus.type.TestOnline:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.TestOnline2:
                    OnLineStatus(cell, fix, e);
                    break;

                case PlcStatus.type.FixStatus:
                    OnDALRONO_256FixIcOrAg(plc, cell, e);
                    break;
                case PlcStatus.type.IsOpen:
                    OnMiniCellFixOpenOrClose(plc, cell, e);
                    break;
                case PlcStatus.type.HaveMaterial:
                    OnMiniCellFixHaveMaterial(plc, cell, e);
                    break;
                case PlcStatus.type.InCellReq:
                    OnMiniCellFixReq(plc, cell, e);
                    break;
                case PlcStatus.type.Move2_1:
                    OnMiniCellFixMove2_1(plc, cell, e, devIndex);
                    break;
                case PlcStatus.type.FixStatus0:
                    OnDALRONO_256FixFormStatus(plc, cell, e, devIndex);
                    break;
                case PlcStatus.type.Auto:
                    OnMiniCellFixAuto(plc, cell, e);
                    break;
                case PlcStatus.type.Shield:
                    OnMiniCellFixShield(plc, cell, e);
                    break;
                case PlcStatus.type.Temp0:
                    OnMiniCellFixTemp(plc, cell, e);
                    break;
                case PlcStatus.type.FixPress1:
                    OnMiniCellFixPress1(plc, cell, e, devIndex);
                    break;
                case PlcStatus.type.FixFinish1:
                    OnMiniCellFixFinish1(plc, cell, e, devIndex);
                    break;
                case PlcStatus.type.FixPressure://压力
                    // Pressure values are indexed with slot 0 reserved for the FixPressure2
                    // column, so rows read 1 + devIndex. For example, row 4 with two devices per
                    // fixture gives devIndex 0 and reads slot 1.
                    OnMiniCellFixPressure(plc, cell, e, 1 + devIndex);
                    break;
                case PlcStatus.type.FixPressure2:
                    OnMiniCellFixPressure(plc, cell, e, 0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the ID of the fixture the row belongs to, so every row of one fixture's device
        /// group shows the same ID.
        /// </summary>
        private void OnDALRONO_256FixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = fix.FixtureID;
        }

        /// <summary>
        /// Shows the 1-based row number as the device ID.
        /// </summary>
        private void OnDALRONO_256DevID(DataGridViewCellValueEventArgs e)
        {
            e.Value = e.RowIndex + 1;
        }
    }
}
