/*
 * Fills cells of a virtual-mode fixture grid on demand, turning fixture progress, line state and
 * PLC status into display text and a cell style. The two ValueNeeded dispatchers map a grid row to
 * an index in ListFixStatus and derive a 1-based device number from it. When Client is connected
 * they fetch that device's PLC status object, then route by column type to one renderer per
 * column. Most renderers set e.Value from a status bit or field, choose a normal or warning style,
 * then force the offline style when the fixture is not on line. One family reads
 * PlcStatusshortingM bits, the other PlcTFE fields, and the first two methods read PlcMiniCell
 * bits.
 */
using AutoLine;
using Common;
using static Common.Device;
using Common.Resource;
using Network;
using System;
using System.Linq;
using System.Windows.Forms;
using Common.AutoLinePlusConfig;
using static AutoLine.AutoLine;
using System.Net.NetworkInformation;
using PlcStatus = Common.Device.PlcStatus;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        #region MACID/OS/AG/N2/TFE冷媒状态


        /// <summary>
        /// 显示MACID/OS/AG冷媒状态
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="e">点击项目</param>
        private void OnDALRONO_256FixIcOrAg(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // Starts from the normal style and only the offline check at the end changes it, so
            // the progress and PLC branches below affect the text alone.
            DataGridViewCellStyle State = _styleNormal;
            // Converts the grid row into an index into ListFixStatus, while the PLC bit lookup
            // below uses a separate row conversion, MiniCellRowIndexToFixIndexInPlc.
            int index = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[index];
            // In these five progress states the cell shows Resource.Nix without consulting the
            // PLC; any other state shows whether the start bit for this fixture is set.
            if (fix.Progres == FixtureStatus.Progress.Nothing ||
                fix.Progres == FixtureStatus.Progress.IdEnd ||
                fix.Progres == FixtureStatus.Progress.OPEnd ||
                fix.Progres == FixtureStatus.Progress.BarcodeScanNg ||
                fix.Progres == FixtureStatus.Progress.CheckVolEnd)
            {
                e.Value = Resource.Nix;
            }
            else
            {
                // With no PLC status object and a progress state outside the list above, e.Value
                // is left unassigned.
                if (plc != null)
                {
                    if (plc.GetPlcStatus(PlcMiniCell.type.start, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                    {
                        //冷媒全集中（主机端起动信号）
                        e.Value = Resource.cap;
                    }
                    else
                    {
                        //冷媒无集中
                        e.Value = Resource.formation; //冷媒无集中
                    }
                }
            }
            // Offline overrides every other style, so a fixture that is not on line is drawn with
            // _styleOffline whatever its PLC state.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;

        }

        /// <summary>
        /// 显示MACID/OS/AG Form状态
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="e">状态参数</param>
        /// <param name="index">要显示的编号</param>
        private void OnDALRONO_256FixFormStatus(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            // Defaults to the offline style, so a missing PLC object gives an offline-looking cell
            // even when the fixture is on line.
            DataGridViewCellStyle State = _styleOffline;
            if (plc != null)
            {
                // index selects one of consecutive status types starting at formK; index 2 reads
                // the type two positions after formK. A set bit shows in-progress text with the
                // warning style, a clear bit shows finished text with the normal style.
                if (plc.GetPlcStatus(PlcMiniCell.type.formK + index, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    //充填中
                    e.Value = Resource.Testing;
                    State = _styleWarning;
                }
                else
                {
                    //充填完成
                    e.Value = Resource.finish;
                    State = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;

        }

        #endregion
        #region 短500AUT plc状态

        /// <summary>
        /// 有内容需求时显示短500AUTst
        /// </summary>
        /// <param name="cell">cell</param>
        /// <param name="col">显示的列</param>
        /// <param name="e">点击项目</param>
        private void dataGridViewFixtureView_ShortingAUTOValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // The handler does nothing unless the configuration enables OneZwjSomeFix.
            if (_autoLine.Config.OneZwjSomeFix == false)
            {
                return;
            }
            // Rows are offset by the fixtures of devices before StartDevID, and rows past the
            // remaining fixture count are ignored. Example: TotalFixCount 12, StartDevID 2 and
            // FixCountEachDev 3 leave 9, so row 10 is skipped.
            if (e.RowIndex > _autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev)
            {
                return;
            }
            // Example: StartDevID 2 and FixCountEachDev 3 shift row 4 to list index 4 + 3 = 7.
            int index = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            // Guards against ListFixStatus being shorter than the configured fixture count
            // implies.
            if (index >= ListFixStatus.Count)
            {
                return;
            }
            FixtureStatus fix = ListFixStatus[index];

            Device dev = null;
            PlcStatusshortingM plc = null;
            // Device numbers start at 1, and each covers FixCountEachDev consecutive list entries;
            // list index 7 with 3 per device gives 7 / 3 + 1 = 3.
            ushort sDevID = (ushort)(index / _autoLine.Config.FixCountEachDev + 1);
            // Without a connected client, dev and plc stay null, so the PLC-based renderers leave
            // e.Value unset and keep their initial style, or the offline style when the fixture is
            // off line.
            if (Client != null && Client.Connected == true)
            {// 防止 Fix 索引(Index)变化
                dev = Client.LookForDev(DeviceType, sDevID);
            }
            if (dev != null)
            {
                plc = dev.PlcStatus_shortingM;
            }
            // Columns not listed here fall to default and get neither a value nor a style from
            // this handler. The four tray columns share one renderer and differ only in the tray
            // index 0 to 3.
            switch (col.ColType)
            {
                case PlcStatus.type.DevID: OnShortingMDevID(sDevID, e); break;
                case PlcStatus.type.FixID: OnShortingMFixID(fix, e); break;
                case PlcStatus.type.floor: OnShortingMFloor(fix, e); break;
                // Connection, line mode and line status are drawn by shared renderers that take no
                // PLC object.
                case PlcStatus.type.connectStatus: OnConnectStatus(cell, e); break;
                case PlcStatus.type.lineMode: OnLineMode(cell, fix, e); break;
                case PlcStatus.type.lineStatus: OnLineStatus(cell, fix, e); break;
                case PlcStatus.type.processRequest: OnShortingMReq(cell, fix, e); break;
                case PlcStatus.type.Auto: OnShortingMAuto(plc, cell, fix, e); break;
                case PlcStatus.type.safeDoor: OnShortingMSafeDoor(plc, cell, fix, e); break;
                case PlcStatus.type.Smoke: OnShortingMSmoke(plc, cell, fix, e); break;
                case PlcStatus.type.presControl: OnShortingMPressControl(plc, cell, fix, e); break;
                case PlcStatus.type.bedStatus: OnShortingMBedStatus(plc, cell, fix, e); break;
                case PlcStatus.type.ch1Status: OnShortingMTray(plc, cell, fix, e, 0); break;
                case PlcStatus.type.ch2Status: OnShortingMTray(plc, cell, fix, e, 1); break;
                case PlcStatus.type.ch3Status: OnShortingMTray(plc, cell, fix, e, 2); break;
                case PlcStatus.type.ch4Status: OnShortingMTray(plc, cell, fix, e, 3); break;
                case PlcStatus.type.fireAlarm: OnShortingMFireAlarm(plc, cell, fix, e); break;
                // This column is drawn from the single device-wide smoke alarm bit, unlike the
                // Smoke column, which reads one bit per fixture position.
                case PlcStatus.type.SmogOrValKeepEmpty: OnShortingMSmog(plc, cell, fix, e); break;
                // The GasCylinder column is drawn from the per-position CO alarm bits.
                case PlcStatus.type.GasCylinder: OnShortingMCOAlarm(plc, cell, fix, e); break;
                case PlcStatus.type.CylinderValue: OnShortingCylinderValue(cell, fix, e); break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows the device number, replaced by the text GetResource_AB_DevIdToDevID writes into
        /// finaldevid when that call returns true; without _autoLine the plain number is used.
        /// </summary>
        private void OnShortingMDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            string strdevid = string.Empty;
            string finaldevid = string.Empty;
            if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(sDevID, ref finaldevid))
            {
                strdevid += finaldevid;
            }
            else
            {
                strdevid += sDevID.ToString();
            }
            e.Value = strdevid;
        }
        /// <summary>
        /// Position of a fixture within its device, from its 1-based FixtureID. Example: FixtureID
        /// 8 with FixCountEachDev 4 gives 7 % 4 = 3. When Is100HZ is set the modulus is 3 instead,
        /// so the same fixture gives 7 % 3 = 1.
        /// </summary>
        int FixIndexInDev(FixtureStatus fix)
        {
            int index1 = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (_autoLine.Config.Is100HZ)
            {
                index1 = (fix.FixtureID - 1) % 3;
            }
            return index1;
        }
        /// <summary>
        /// Maps the fixture's position in its device to the upper, middle or lower layer text;
        /// positions 3 and above return without a value.
        /// </summary>
        private void OnShortingMFloor(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            string floor = string.Empty;
            int nFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (_autoLine.Config.Is100HZ)
            {
                nFixIndex = (fix.FixtureID - 1) % 3;
                if (nFixIndex >= 3)
                {
                    return;
                }
            }
            else if (nFixIndex >= 3)
            {

                return;
            }
            switch (nFixIndex)
            {
                case 0: floor = Resource.upperLayer; break;
                case 1: floor = Resource.middleFloor; break;
                case 2: floor = Resource.LowerLayer; break;
            }
            e.Value = floor;
        }
        private void OnShortingMFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = fix.FixtureID;
        }

        /// <summary>
        /// 显示MACID/OS/AG增压控制
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="fix">治具状态</param>
        /// <param name="e">点击项目</param>
        private void OnShortingMPressControl(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
             
            // Starts normal, so a missing PLC object leaves this cell in the normal style unless
            // the fixture is off line.
            DataGridViewCellStyle State = _styleNormal; 
            if (plc != null)
            {
                // Positions 3 and above have no status bit and return early, leaving the cell
                // without a value or style from this call.
                int nFixIndex = FixIndexInDev(fix);
                if (nFixIndex >= 3)
                {
                    return;
                }
                // The press-control bits are consecutive status types, so fixture position 2 reads
                // PressControl1 + 2.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.PressControl1 + nFixIndex))
                {
                    e.Value = Resource.Testing;
                    State = _styleWarning;
                }
                else
                {
                    e.Value = Resource.finish;
                    State = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;

        }

        /// <summary>
        /// 显示MACID/OS/AG有无内容需求
        /// </summary>
        /// <param name="cell">cell</param>
        /// <param name="fix">治具状态</param>
        /// <param name="e">点击项目</param>
        private void OnShortingMReq(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleNormal;
            // The request flag comes from the fixture status rather than the PLC, so this renderer
            // works without a connected device and is also reused by the TFE dispatcher; no
            // request is the warning case.
            if (fix.ProcessRequest == true)
            {
                e.Value = Resource.HaveRequest;
                State = _styleNormal;
            }
            else
            {
                e.Value = Resource.NoRequest;
                State = _styleWarning;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }


        /// <summary>
        /// 显示MACID/OS/AG Bed
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="fix">治具状态</param>
        /// <param name="e">点击项目</param>
        private void OnShortingMBedStatus(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                int nFixIndex = FixIndexInDev(fix);
                if (nFixIndex >= 3)
                {
                    return;
                }
                // Bed bits are consecutive per fixture position starting at BedStatus1. A set bit
                // shows closed with the normal style, and a clear bit shows open with the warning
                // style.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.BedStatus1 + nFixIndex))
                {
                    //装置上有治具
                    e.Value = Resource.close;
                    State = _styleNormal;
                }
                else
                {
                    //装置上没有治具
                    e.Value = Resource.Open;
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }

        /// <summary>
        /// 显示MACID/OS/AG各Tray上有无内容
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="fix">治具状态</param>
        /// <param name="e">点击项目</param>
        /// <param name="nTrayIndex">要判断的Tray的index</param>
        private void OnShortingMTray(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nTrayIndex)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                // Only tray indexes 0 to 3 exist, and the dispatcher passes exactly these.
                if (nTrayIndex >= 4)
                {
                    return;
                }
                int nFixIndex = FixIndexInDev(fix);
                if (nFixIndex >= 3)
                {
                    return;
                }
                // Tray bits are laid out four per fixture position after MaxSingleWellStatus.
                // Position 1 and tray 2 read MaxSingleWellStatus + 2 + 1 * 4, the sixth status
                // type after it.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.MaxSingleWellStatus + nTrayIndex + nFixIndex * 4))
                {
                    e.Value = Resource.Have + Resource.Tray;
                    State = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NoTray;
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;

        }

        /// <summary>
        /// 显示MACID/OS/AG自动/手动
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="fix">治具状态</param>
        /// <param name="e">点击项目</param>
        private void OnShortingMAuto(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Starts offline, unlike the tray and bed renderers, so a missing PLC object gives the
            // offline style even for a fixture on line.
            DataGridViewCellStyle State = _styleOffline;
            if (plc != null)
            {
                // Automatic is one device-wide bit, so every fixture row of the device shows the
                // same mode.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.Automatic))
                {
                    e.Value = Resource.Automatic;
                    State = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Manual;
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }

        /// <summary>
        /// 显示MACID/OS/AG安全门是否Close
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="fix">治具状态</param>
        /// <param name="e">点击项目</param>
        private void OnShortingMSafeDoor(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleOffline;
            if (plc != null)
            {
                // Device-wide door bit: set means closed and normal, clear means open and warning.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.SafeDoor))
                {
                    e.Value = Resource.close;
                    State = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Open;
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }


        /// <summary>
        /// 火警报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnShortingMFireAlarm(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleOffline;
            if (plc != null)
            {
                int nFixIndex = FixIndexInDev(fix);
                if (nFixIndex >= 3)
                {
                    return;
                }
                // Fire alarm bits are per fixture position starting at FireAlarm1. Unlike the door
                // and bed bits, a set bit is the warning case.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.FireAlarm1 + nFixIndex))
                {
                    e.Value = Resource.HaveFireAlarm;
                    State = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoFireAlarm;
                    State = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }


        /// <summary>
        /// 烟雾报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnShortingMSmog(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleOffline;
            if (plc != null)
            {
                // SmokeAlarm is a single device-wide bit, whereas OnShortingMSmoke reads one bit
                // per fixture position.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.SmokeAlarm))
                {
                    e.Value = Resource.HaveAlarm;
                    State = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    State = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }

        /// <summary>
        /// 显示MACID/OS/AG烟雾探测
        /// </summary>
        /// <param name="plc">PLC状态</param>
        /// <param name="cell">cell</param>
        /// <param name="fix">治具状态</param>
        /// <param name="e">点击项目</param>
        private void OnShortingMSmoke(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleOffline;
            if (plc != null)
            {
                int nFixIndex = FixIndexInDev(fix);
                if (nFixIndex >= 3)
                {
                    return;
                }
                // Per-position smoke bits start at Smoke1; a set bit shows an alarm with the
                // warning style.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.Smoke1 + nFixIndex))
                {
                    e.Value = Resource.HaveAlarm;
                    State = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    State = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }

        /// <summary>
        /// Shows all fire-alarm cylinder pressures held by _autoLine as one comma-separated text;
        /// the result depends only on the list and configuration, not on the row's fixture or PLC.
        /// </summary>
        private void OnShortingCylinderValue(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleOffline;
            string text = "";
            // An empty list shows the fixed text for empty with the warning style, and no range
            // check runs.
            if (_autoLine.ListFireAlarmCylinderPressure.Count == 0)
            {
                e.Value = "空";
                State = _styleWarning;
            }
            else
            {
                bool bCylinderIsNormal = true;
                int index = 0;
                foreach (int iCylinderPressure in _autoLine.ListFireAlarmCylinderPressure)
                {
                    // The comma goes before every value except the first, so the values 5 and 12
                    // become "5,12".
                    if (index != 0)
                    {
                        text += ",";
                    }
                    ++index;
                    // Both bounds count as abnormal, so a value is normal only when strictly
                    // between CylinderAbnormalityLower and CylinderAbnormalityUpper. Example: with
                    // bounds 3 and 10, the values 5 and 12 fail on 12, and a value of exactly 10
                    // would fail too.
                    if (_autoLine.Config.CylinderAbnormalityUpper <= iCylinderPressure)
                    {
                        bCylinderIsNormal = false;
                    }
                    if (_autoLine.Config.CylinderAbnormalityLower >= iCylinderPressure)
                    {
                        bCylinderIsNormal = false;
                    }
                    text += iCylinderPressure;
                }
                if (bCylinderIsNormal)
                {
                    e.Value = text;
                    State = _styleNormal;
                }
                else
                {
                    e.Value = text;
                    State = _styleWarning;
                    string msg = string.Format("气瓶值:{0},不在设定的范围[{1},{2}]内", text, _autoLine.Config.CylinderAbnormalityLower, _autoLine.Config.CylinderAbnormalityUpper);
                    // Called from inside value rendering, so it runs on every value request for
                    // this cell while any pressure is out of range. The message lists the pressure
                    // text and both bounds.
                    CylinderAbnormalDisplayWndShow(msg);
                }
            }
            // Besides the off-line case, the offline style is forced whenever
            // FireAlarmIsUseHeartBeat is off, which hides the normal or warning colouring.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) || !_autoLine.Config.FireAlarmIsUseHeartBeat)
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }

        /// <summary>
        /// 一氧化碳报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void OnShortingMCOAlarm(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleOffline;
            if (plc != null)
            {
                int nFixIndex = FixIndexInDev(fix);
                if (nFixIndex >= 3)
                {
                    return;
                }
                // Per-position CO alarm bits start at COAlarm1; a set bit is the warning case.
                if (plc.GetStatus(PlcStatusshortingM.StatusType.COAlarm1 + nFixIndex))
                {
                    e.Value = Resource.HaveAlarm;
                    State = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    State = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }

        #endregion
        #region TFE冷媒状态

        /// <summary>
        /// 有内容需求时显示TFE状态
        /// </summary>
        /// <param name="cell">cell</param>
        /// <param name="col">显示的列</param>
        /// <param name="e">点击项目</param>
        private void dataGridViewFixtureView_ShortingTFEValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Uses the same gating, row-to-index mapping and device numbering as the shorting
            // handler above, but the status object is the device's PlcTFE.
            if (_autoLine.Config.OneZwjSomeFix == false)
                return;
            if (e.RowIndex > _autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev)
                return;
            int index = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            if (index >= ListFixStatus.Count)
                return;
            FixtureStatus fix = ListFixStatus[index];

            Device dev = null;
            PlcTFE plc = null;
            ushort sDevID = (ushort)(index / _autoLine.Config.FixCountEachDev + 1);
            if (Client != null && Client.Connected == true)
            {
                dev = Client.LookForDev(DeviceType, sDevID);
            }
            if (dev != null)
            {
                plc = dev.PlcStatusTFE;
            }
            // FixID is written inline here, and columns not listed leave the cell unchanged.
            // Process request reuses the shorting renderer because it reads only the fixture
            // status.
            switch (col.ColType)
            {
                case PlcStatus.type.DevID: OnN2DevID(sDevID, e); break;
                // Receives the list index, not the FixtureID, so the layer is derived from the
                // position in ListFixStatus.
                case PlcStatus.type.floor: OnFloorIDTFE(index, e); break;
                case PlcStatus.type.FixID: e.Value = fix.FixtureID; break;
                case PlcStatus.type.connectStatus: OnConnectStatus(cell, e); break;
                case PlcStatus.type.lineMode: OnLineMode(cell, fix, e); break;
                case PlcStatus.type.lineStatus: OnLineStatus(cell, fix, e); break;
                case PlcStatus.type.processRequest: OnShortingMReq(cell, fix, e); break;
                case PlcStatus.type.bedStatus: OnBedStatusTFE(plc, cell, fix, e); break;
                case PlcStatus.type.ch1Status: OnTrayTFE(plc, cell, fix, e, 0); break;
                case PlcStatus.type.ch2Status: OnTrayTFE(plc, cell, fix, e, 1); break;
                case PlcStatus.type.ch3Status: OnTrayTFE(plc, cell, fix, e, 2); break;
                case PlcStatus.type.ch4Status: OnTrayTFE(plc, cell, fix, e, 3); break;
                case PlcStatus.type.AirPressCh1: OnAirPressureTFE(plc, cell, fix, e, 0); break;
                case PlcStatus.type.AirPressCh2: OnAirPressureTFE(plc, cell, fix, e, 1); break;
                case PlcStatus.type.AirPressCh3: OnAirPressureTFE(plc, cell, fix, e, 2); break;
                case PlcStatus.type.AirPressCh4: OnAirPressureTFE(plc, cell, fix, e, 3); break;
                case PlcStatus.type.SmogOrValKeepEmpty: OnSmogTFE(plc, cell, fix, e); break;
                case PlcStatus.type.Auto: OnAutoTFE(plc, cell, fix, e); break;
                case PlcStatus.type.safeDoor: OnSafeDoor(plc, cell, fix, e); break;
                case PlcStatus.type.CylinderValue: OnShortingCylinderValue(cell, fix, e); break;
                default:
                    break;
            }
        }
        private void OnFloorIDTFE(int nFixIndex, DataGridViewCellValueEventArgs e)
        {
            
            // Position within the device, made 1-based. Example: list index 7 with 3 per device
            // gives 7 % 3 + 1 = 2, which is passed to GetFloorStr; with any other per-device count
            // the number itself is shown.
            int index = nFixIndex % _autoLine.Config.FixCountEachDev + 1;
            if (_autoLine.Config.FixCountEachDev == 3)
            {
                e.Value = PlcTFE.GetFloorStr(index);
            }
            else  //没上下层概念
            {
                e.Value = index;
            }
        }
        private void OnBedStatusTFE(PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                // Unlike FixIndexInDev, this ignores Is100HZ and always uses FixCountEachDev as
                // the modulus; positions 3 and above leave the cell untouched.
                int nFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;

                if (nFixIndex >= 3)
                {
                    return;
                }
                // BedSttus is indexed by fixture position and its text comes from PlcTFE.Text. The
                // style stays normal whatever the bed state.
                e.Value = PlcTFE.Text(plc.BedSttus[nFixIndex]);
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }
        private void OnTrayTFE(PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nTrayIndex)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                if (nTrayIndex >= 4)
                {
                    return;
                }
                int nFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nFixIndex >= 3)
                {
                    return;
                }
                // TrayStatus is a two-dimensional array indexed by fixture position, then tray.
                // Only the Lack state turns the cell to the warning style.
                e.Value = PlcTFE.Text(plc.TrayStatus[nFixIndex, nTrayIndex]);
                if (plc.TrayStatus[nFixIndex, nTrayIndex] == PlcTFE.TrayStatusType.Lack)
                {
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;

        }
        private void OnAirPressureTFE(PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nTrayIndex)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                if (nTrayIndex >= 4)
                {
                    return;
                }
                int nFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nFixIndex >= 3)
                {
                    return;
                }
                // Casting through ushort to short reinterprets the 16-bit pattern as signed, so
                // 65535 becomes -1 and 32768 becomes -32768. The value is then formatted for kPa
                // with the factor 1000f passed to ToDisplayValueStr, and the kPa unit text is
                // appended; pressure never changes the style.
                short nValue = (short)(ushort)plc.Pressure[nFixIndex, nTrayIndex];
                e.Value = Common.SystemUnit.ToDisplayValueStr(nValue, Unit.UnitIndex.kpa, 1000f, false) + Unit.GetUnit(Unit.UnitIndex.kpa);
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }
        private void OnSmogTFE(PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                int nFixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nFixIndex >= 3)
                {
                    return;
                }
                // Smoke is indexed by fixture position; only the Alarm state gives the warning
                // style.
                e.Value = PlcTFE.Text(plc.Smoke[nFixIndex]);
                if (plc.Smoke[nFixIndex] == PlcTFE.SmokeType.Alarm)
                {
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;

        }
        private void OnAutoTFE(PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                // Auto is device-wide; any state other than Automatic is shown with the warning
                // style.
                e.Value = PlcTFE.Text(plc.Auto);
                if (plc.Auto != PlcTFE.AutoType.Automatic)
                {
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }
        private void OnSafeDoor(PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle State = _styleNormal;
            if (plc != null)
            {
                // Device-wide door state: only Open gives the warning style, and every other state
                // keeps the normal style.
                e.Value = PlcTFE.Text(plc.SafeDoor);
                if (plc.SafeDoor == PlcTFE.SafeDoorType.Open)
                {
                    State = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                State = _styleOffline;
            }
            cell.Style = State;
        }
        #endregion
    }
}
