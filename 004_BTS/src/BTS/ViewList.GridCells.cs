/*
 * Fills and decorates a channel list grid whose cell values are supplied on demand.
 * dataGridView_CellValueNeeded turns each row's ListChlItem from _listChl into formatted text for
 * the requested column, and also sets colors and tooltips. dataGridView_RowPostPaint then draws a
 * status icon over the state column. The click handlers open context menus, select rows, or
 * explain a channel's state in a message box. All of them share _listChl (indexed by grid row),
 * _dicListCol (column type to grid column), _listParamOrder, _runningImageIndex, _imageList and
 * _sysConfig, and they treat grid rows beyond _listChl.Count as having no channel.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Resource;
using BTSDALib;
using Regedit;
using System.Drawing;
using CommonCtrl;
using ValmeDex;
using Bramedor.BTS.Service;
using StepType = Common.StepType;
using Proto;

namespace BTS
{
    public partial class ViewList : System.Windows.Forms.Form
    {
        /// <summary>
        /// A right click on a cell picks one of three context menus from the column types of all
        /// selected cells. A left click on the leftmost 18 pixels of a state cell shows a message
        /// box explaining the channel's error or protection code, its reserved pause target, its
        /// reserved pause timeout, or the preset timed pause of the current step.
        /// </summary>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                // Both flags start true, and any selected cell whose column is not of the matching
                // type clears them. A barcode menu therefore appears only when every selected cell
                // is in that column type. Example: one barcode cell plus one code cell clears
                // enableBarcode, and the general menu opens. With no selected cells both flags
                // stay true, so the barcode menu is the one shown.
                bool enableBarcode = true;
                bool scanBarcode = true;
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    // A column that is not a ListParamCol comes back null from the as-cast, and
                    // the else branch clears both flags for it.
                    ListParamCol col = dataGridView.Columns[cell.ColumnIndex] as ListParamCol;
                    if (col != null)
                    {
                        if (col.ColType != ListParam.type.barcode)
                        {
                            enableBarcode = false;
                        }

                        if (col.ColType != ListParam.type.barcodeScanning)
                        {
                            scanBarcode = false;
                        }
                    }
                    else
                    {
                        enableBarcode = false;
                        scanBarcode = false;
                    }
                }
                // Barcode is checked before barcodeScanning. A single column has one ColType, so
                // with any cell selected at most one flag can survive the loop.
                if (enableBarcode)
                {
                    // MousePosition is in screen coordinates, which is what this Show overload
                    // expects, so the menu opens at the pointer.
                    contextMenuStripBarcode.Show(MousePosition.X, MousePosition.Y);
                }
                else if (scanBarcode)
                {
                    contextMenuStripScanBarcode.Show(MousePosition.X, MousePosition.Y);
                }
                else
                {
                    _contextMenuStripChlView.Show(MousePosition.X, MousePosition.Y);
                }
            }
            else if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Left)
            {
                // The grid can hold more rows than _listChl has items. A click on a row with no
                // channel item is ignored.
                if (e.RowIndex >= _listChl.Count)
                {
                    return;
                }
                Channel chl = _listChl[e.RowIndex].Chl;
                // Only the state column reacts to a left click. The _dicListCol indexer would
                // throw if the state entry were missing.
                if (e.ColumnIndex == _dicListCol[ListParam.type.state].Index)
                {
                    // The hit area is the leftmost 18 pixels of the visible cell rectangle.
                    // RowPostPaint draws its 16-pixel icon 2 pixels in from the column's left
                    // edge, so 2 + 16 = 18 covers the icon.
                    Rectangle cellRect = dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    Rectangle displayHLCellRect = new Rectangle(cellRect.X, cellRect.Y, 18, cellRect.Height);
                    // MousePosition is converted to grid client coordinates, the same space
                    // GetCellDisplayRectangle uses, so Contains compares points in one coordinate
                    // system.
                    Point absPoint = MousePosition;
                    Point relPoint = dataGridView.PointToClient(absPoint);

                    if (displayHLCellRect.Contains(relPoint))
                    {
                        // Error and protection states both explain PrtCode. Device types at or
                        // above BTS_900_6_8 in enum order use DicLogsPlus and PrtValue. Older
                        // types use DicLogs with the channel's energies, voltage and scaled
                        // current. An unknown code falls back to the undefined-log text: decimal
                        // for the newer types, 8-digit hex for the older ones.
                        if (chl.WorkTypee == WorkType.type.WRK_ERR || chl.WorkTypee == WorkType.type.WRK_PROT)
                        {
                            string msg = string.Empty;
                            uint code = chl.PrtCode;
                            if (chl.DevType >= DevType.type.BTS_900_6_8)
                            {
                                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(code))
                                {
                                    msg = DevLog.GetInstance().DicLogsPlus[code].Text(code, _sysConfig.Language, chl.PrtValue);
                                }
                                else
                                {
                                    msg = string.Format("{0}：{1}", Resource.undefineLog, code);
                                }
                            }
                            else
                            {
                                if (DevLog.GetInstance().DicLogs.ContainsKey(code))
                                {
                                    DevLogItem item = DevLog.GetInstance().DicLogs[code];
                                    // Raw current is divided by the scale for the channel's step
                                    // range and device type before formatting. The last argument
                                    // is true here, while the tooltip built in CellValueNeeded
                                    // passes false.
                                    msg = string.Format("0x{0:X8} {1} {2}", item.LogCode, item.LogDescribe, item.Text(code, _sysConfig.Language, chl.CEng, chl.DEng, chl.Volt, chl.Curr / Unit.GetCurrScale(chl.CurrStepRange, chl.DevType), true));
                                }
                                else
                                {
                                    msg = string.Format("{0}:0x{1:X8}", Resource.undefineLog, code);
                                }
                            }

                            MessageBox.Show(msg);
                        }
                        else if (chl.HaveReservePause)
                        {
                            // This object only formats the stored step and cycle for display
                            // through StepIDStr and CycleIDDisplay.
                            ReservePause.ReservePauseStepOrCycle step = new ReservePause.ReservePauseStepOrCycle();
                            step.StepID = chl.ReservePauseStep;
                            step.CycleID = chl.ReservePauseCycle;
                            if (chl.ReservePauseStep != 0 && chl.ReservePauseStep != 0xFFFF)
                            {
                                MessageBox.Show(string.Format("{0}:{1}", Resource.ReservePauseStepID, step.StepIDStr));
                            }
                            else if (chl.ReservePauseCycle >= 0 && chl.ReservePauseCycle != 0xFFFFFFFF)
                            {
                                MessageBox.Show(string.Format("{0}:{1}", Resource.ReservePauseCycleID, step.CycleIDDisplay));
                            }
                        }
                        else if (chl.IsReservePauseTimeOut)
                        {
                            // With EnableFreeTime on the device, ReservePauseTime is read as
                            // seconds from the Unix epoch, shifted back by GetCurrTimeZone hours,
                            // and the elapsed time is measured against now. Otherwise
                            // ReservePauseTime is read as milliseconds already spent paused, and
                            // the pause start is found by subtracting it from now. A null Dev
                            // takes the second branch.
                            if (chl.Dev != null && chl.Dev.EnableFreeTime)
                            {
                                DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                                DateTime pauseTime = startTime.AddSeconds(chl.ReservePauseTime);
                                pauseTime = pauseTime.AddHours(-ValueValidate.GetCurrTimeZone());
                                // Elapsed pause time is in milliseconds, the same unit the other
                                // branch passes straight from ReservePauseTime. Example: a pause
                                // that began 90 seconds ago gives 90000.
                                double endExistTime = (DateTime.Now - pauseTime).TotalMilliseconds;
                                MessageBox.Show(string.Format("{0}:{1},{2}:{3},{4}:{5}", Resource.pauseTime, pauseTime.ToString("yyyy:MM:dd HH:mm:ss"), Resource.reservePauseTimeOut, SystemUnit.SetTimeDispaly(chl.ReservePauseTimeOut, false, true), Resource.pauseTimeExist, SystemUnit.SetTimeDispaly(endExistTime, false, true)));
                            }
                            else
                            {
                                DateTime pauseTime = DateTime.Now.AddMilliseconds(-chl.ReservePauseTime);
                                MessageBox.Show(string.Format("{0}:{1},{2}:{3},{4}:{5}", Resource.pauseTime, pauseTime.ToString("yyyy:MM:dd HH:mm:ss"), Resource.reservePauseTimeOut, SystemUnit.SetTimeDispaly(chl.ReservePauseTimeOut, false, true), Resource.pauseTimeExist, SystemUnit.SetTimeDispaly(chl.ReservePauseTime, false, true)));
                            }
                        }
                        else if (chl.HaveReservePausePreTime)
                        {
                            List<SqlStep> listSqlStep = Common.MySql.GetStepInfo(chl);
                            Step step = new Step();
                            ProtoStep.StepFromProto(listSqlStep, chl.ChgCurrRange, chl.DevType, step, _sysConfig.sysSet.HideCtrlStepID);
                            // StepID is 1-based, so StepID 3 maps to ListStep[2]. A StepID of 0
                            // (index -1), or one beyond the plan's length, returns without a
                            // message.
                            int stepIndex = (int)chl.StepID - 1;
                            if (stepIndex < 0 || stepIndex >= step.ListStep.Count)
                            {
                                return;
                            }
                            StepItem tmp = step.ListStep[stepIndex];
                            // A step with an empty or whitespace preset value shows nothing.
                            if (string.IsNullOrWhiteSpace(tmp.Prt.PresetReserveTimePause))
                            {
                                return;
                            }
                            MessageBox.Show(string.Format(ResourceN.PresetReserveTimePauseTip, tmp.StepID, StepType.Text(tmp.StepTypee), SystemUnit.ToDisplayValueStr(tmp.Prt.PresetReserveTimePause, Unit.UnitIndex.Time_s, 1000)));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Covers right clicks the cell handler never sees, such as clicks when the grid has no
        /// current cell. The general channel menu still opens in that case.
        /// </summary>
        private void dataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && dataGridView.CurrentCell == null)
            {
                _contextMenuStripChlView.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// Clicking a row header selects every cell in that row. Other cells stay selected only
        /// when Ctrl alone is held, which allows selecting several rows. Ctrl+Shift does not equal
        /// Keys.Control, so it clears the other cells like a plain click.
        /// </summary>
        private void dataGridView_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Visits every cell of every row, so the cost grows with rows times columns on each
            // header click.
            foreach(DataGridViewRow row in dataGridView.Rows)
            { 
                foreach(DataGridViewCell cell in row.Cells)
                {
                    if (cell.RowIndex == e.RowIndex)
                    {
                        cell.Selected = true;
                    }
                    else
                    {
                        if (Control.ModifierKeys != Keys.Control)
                        {
                            cell.Selected = false;
                        }
                    }  
                }
            }
        }

        /// <summary>
        /// Called by the grid for each cell it needs to show. The handler finds the row's
        /// ListChlItem and the column's ListParamCol and sets e.Value to formatted text. It also
        /// keeps the cell's back color, fore color and tooltip in step with the channel state.
        /// Exceptions are logged and swallowed, so one faulty channel does not break the grid's
        /// painting.
        /// </summary>
        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listChl.Count)
                {
                    return;
                }
                ListParamCol col = dataGridView.Columns[e.ColumnIndex] as ListParamCol;
                if (col == null)
                {
                    return;
                }
                ListChlItem listChl = _listChl[e.RowIndex];
                // currRange is the step current range, or the charge range when the step range is
                // 0 (see GetCurrRange). currScale converts raw current, capacity and energy for
                // that range and device type. Every value column below reuses both.
                float currRange = GetCurrRange(listChl.Chl);
                double currScale = Unit.GetCurrScale(currRange, listChl.Chl.DevType);
                ChlColor.type chlColor = ChlColor.GetType(listChl.Chl);
                DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // When the setting is on, the background follows the channel's state color;
                // otherwise it is reset to the grid default. The comparison skips the assignment
                // when the color already matches, so repeated value requests do not re-set the
                // style.
                if (_sysConfig.sysSet.EnableBackColorInListView)
                {
                    Color realBackColor = _sysConfig.sysSet.ChlColorInfo.GetColor(chlColor, true);
                    if (cell.Style.BackColor != realBackColor)
                    {
                        cell.Style.BackColor = realBackColor;
                    }
                }
                else
                {
                    if (cell.Style.BackColor != dataGridView.DefaultCellStyle.BackColor)
                    {
                        cell.Style.BackColor = dataGridView.DefaultCellStyle.BackColor;
                    }
                }

                if (col.ColType == ListParam.type.rowNumber)
                {
                    // Row numbers are shown 1-based: row index 0 displays 1.
                    e.Value = e.RowIndex + 1;
                }
                else if (col.ColType == ListParam.type.code)
                {
                    string strCode = string.Empty;
                    // Under a device or fixture node, the device ID is left out of the code. Other
                    // nodes add DevID as a prefix. Multi-unit devices show combined unit and
                    // channel IDs and never list parallel channels. Example: at a non-device node,
                    // unit 1 channel 3 on device 2 with a parallel channel 1-4 shows "2-1-3
                    // 2-1-4".
                    if (_currNode.NodeType == NodeEx.type.device || _currNode.NodeType == NodeEx.type.fixture)
                    {
                        if (_currNode.DeviceType == DevType.type.BTS_MUTIUNIT)
                        {
                            strCode = string.Format("{0}-{1}", listChl.Chl.CombUnitID, listChl.Chl.CombChlID);
                        }
                        else
                        {
                            strCode = string.Format("{0}-{1}", listChl.Chl.UnitIDDisplay, listChl.Chl.ChlIDDisplay);
                            if (listChl.Chl.ParallChls.Count > 0)
                            {
                                foreach(Channel parChl in listChl.Chl.ParallChls)
                                {
                                    strCode += (" " + string.Format("{0}-{1}", parChl.UnitIDDisplay, parChl.ChlIDDisplay));
                                }
                            }
                        }
                    }
                    else
                    {
                        strCode = string.Format("{0}-{1}-{2}", listChl.Chl.DevID, listChl.Chl.UnitIDDisplay, listChl.Chl.ChlIDDisplay);
                        if (listChl.Chl.ParallChls.Count > 0)
                        {
                            foreach (Channel parChl in listChl.Chl.ParallChls)
                            {
                                strCode += (" " + string.Format("{0}-{1}-{2}", parChl.DevID, parChl.UnitIDDisplay, parChl.ChlIDDisplay));
                            }
                        }
                    }
                    e.Value = strCode;
                }
                else if (col.ColType == ListParam.type.barcodeScanning)
                {
                    // The scanning column reads the Barcode on the Channel, while the barcode
                    // column below reads the Barcode on the list item.
                    e.Value = listChl.Chl.Barcode;
                }
                else if (col.ColType == ListParam.type.barcode)
                {
                    e.Value = listChl.Barcode;
                }
                else if (col.ColType == ListParam.type.stepID)
                {
                    // Idle channels show 0 for both step and cycle. The stored cycle is 0-based
                    // and is displayed plus one, so Cycle 0 shows 1.
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = 0;
                    }
                    else
                    {
                        e.Value = listChl.Chl.StepID;
                    }
                }
                else if (col.ColType == ListParam.type.cycID)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = 0;
                    }
                    else
                    {
                        e.Value = listChl.Chl.Cycle + 1;
                    }
                    
                }
                else if (col.ColType == ListParam.type.state)
                {
                    // Running channels show their step type and all others show their work type.
                    // The text is prefixed with spaces so it starts to the right of the icon
                    // RowPostPaint draws at the left of this cell.
                    string strStateTxt = string.Empty;
                    if (!listChl.Chl.IsRunning)
                    {
                        strStateTxt = WorkType.Text(listChl.Chl.WorkTypee);
                    }
                    else
                    {
                        strStateTxt = StepType.Text(listChl.Chl.StepType);
                    }

                    e.Value = "    " + strStateTxt;
                    Color color;
                    // Both fore color and selection fore color are set, so the state color stays
                    // visible when the cell is selected. The comparison avoids re-setting an
                    // unchanged style.
                    color = _sysConfig.sysSet.ChlColorInfo.GetColor(chlColor, false);
                    if (cell.Style.ForeColor != color)
                    {
                        cell.Style.ForeColor = color;
                        cell.Style.SelectionForeColor = color;
                    }

                    // Only WRK_ERR gets a tooltip; protection does not, although the click handler
                    // explains both. The tooltip is cleared otherwise, so text from an earlier
                    // error does not remain.
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_ERR)
                    {
                        string msg = string.Empty;
                        uint code = listChl.Chl.PrtCode;
                        if (listChl.Chl.DevType >= DevType.type.BTS_900_6_8)
                        {
                            if (DevLog.GetInstance().DicLogsPlus.ContainsKey(code))
                            {
                                msg = DevLog.GetInstance().DicLogsPlus[code].Text(code, _sysConfig.Language, listChl.Chl.PrtValue);
                            }
                            else
                            {
                                msg = string.Format("{0}：{1}", Resource.undefineLog, code);
                            }
                        }
                        else
                        {
                            if (DevLog.GetInstance().DicLogs.ContainsKey(code))
                            {
                                DevLogItem item = DevLog.GetInstance().DicLogs[code];
                                msg = string.Format("0x{0:X8} {1} {2}", item.LogCode, item.LogDescribe, item.Text(code, _sysConfig.Language, listChl.Chl.CEng, listChl.Chl.DEng, listChl.Chl.Volt, listChl.Chl.Curr / Unit.GetCurrScale(listChl.Chl.CurrStepRange, listChl.Chl.DevType), false));
                            }
                            else
                            {
                                msg = string.Format("{0}:0x{1:X8}", Resource.undefineLog, code);
                            }
                        }
                        cell.ToolTipText = msg;
                    }
                    else
                    {
                        cell.ToolTipText = string.Empty;
                    }
                }
                else if (col.ColType == ListParam.type.volt)
                {
                    // Voltage is formatted as stored. Current is divided by currScale first, like
                    // the capacity and energy columns.
                    e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(listChl.Chl.Volt.ToString(), false);
                }
                else if (col.ColType == ListParam.type.curr)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayCurrStr((listChl.Chl.Curr / currScale).ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.currRange)
                {
                    // Shows the range derived from CurrStepRange. This is the only current column
                    // passing true as the last argument.
                    e.Value = _sysConfig.SysUnit.ToDisplayCurrStr(Unit.GetCurrRange(listChl.Chl.CurrStepRange).ToString(), currRange, true);
                }
                else if (col.ColType == ListParam.type.testTime)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time_ms, 0, true);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr(listChl.Chl.TestTime, Unit.type.Time_ms, 0, true);
                    }
                }
                else if (col.ColType == ListParam.type.totalTime)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time_ms, 0, true);
                    }
                    else if (listChl.Chl.TotalTime > 1099511627775)//(2^40)-1，仪器最大支持的时间为40位
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time_ms, 0, true);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr(listChl.Chl.TotalTime, Unit.type.Time_ms, 0, true);
                    }
                }
                else if (col.ColType == ListParam.type.cCap)
                {
                    // The capacity and energy columns all show zero while idle. Otherwise each raw
                    // value is divided by currScale and formatted with currRange.
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr((listChl.Chl.CCap / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.DCap)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr((listChl.Chl.DCap / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.capacity)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr((listChl.Chl.Cap / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.cEnergy)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr((listChl.Chl.CEng / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.DEnergy)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr((listChl.Chl.DEng / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.specificCapacity)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayCapRateStr(0, currRange, false);
                    }
                    else
                    {
                        // Specific capacity is scaled capacity divided by BatteryMass. Example: a
                        // scaled capacity of 2.0 with a mass of 0.5 passes 4.0 to
                        // ToDisplayCapRateStr.
                        e.Value = _sysConfig.SysUnit.ToDisplayCapRateStr(listChl.Chl.Cap / currScale / listChl.BatteryMass, currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.eng)
                {
                    if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr("0", currRange, false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayEngStr((listChl.Chl.Eng / currScale).ToString(), currRange, false);
                    }
                }
                else if (col.ColType == ListParam.type.ambientVolt)
                {
                    // Device types at or above BTS_900_6_8 search the aux channels for the first
                    // STEPCHLTYPE_SUB_VOLT entry and use 0 if none matches. Older types take the
                    // Volt of the first aux channel. A channel with no aux channels shows "0".
                    if (listChl.Chl.ListAuxChl.Count > 0)
                    {
                        if (listChl.Chl.DevType >= DevType.type.BTS_900_6_8)
                        {
                            double v = 0;
                            foreach (AuxChl chl in listChl.Chl.ListAuxChl)
                            {
                                if (chl.ChlType == ChlType.type.STEPCHLTYPE_SUB_VOLT)
                                {
                                    v = chl.Value;
                                    break;
                                }
                            }

                            // The found value is converted from the Volt_v unit index to a base
                            // value before display formatting.
                            e.Value = _sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(v, Unit.UnitIndex.Volt_v), Unit.type.Volt, 1000, false, 0);

                        }
                        else
                        {
                            e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(listChl.Chl.ListAuxChl[0].Volt.ToString(), false);
                        }
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayVoltStr("0", false);
                    }
                }
                else if (col.ColType == ListParam.type.ambientTemp)
                {
                    // Temperature uses the first STEPCHLTYPE_SUB_TEMP aux channel for every device
                    // type, defaulting to 0 when none matches.
                    if (listChl.Chl.ListAuxChl.Count > 0)
                    {
                        double v = 0;
                        foreach (AuxChl chl in listChl.Chl.ListAuxChl)
                        {
                            if (chl.ChlType == ChlType.type.STEPCHLTYPE_SUB_TEMP)
                            {
                                v = chl.Value;
                                break;
                            }
                        }

                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(v, Unit.UnitIndex.Temp_degC), Unit.type.Temp, 1000, false, 0);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr("0", false);
                    }
                }
                else if (col.ColType == ListParam.type.startTime)
                {
                    e.Value = listChl.StartTime;
                }
                else if (col.ColType == ListParam.type.freeTime)
                {
                    // Free time is blank while the channel is running and shown only when it is
                    // not.
                    if (listChl.Chl.IsRunning)
                    {
                        e.Value = string.Empty;
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr(listChl.FreeTime, Unit.type.Time_ms, 0, true);
                    }
                }
                else if (col.ColType == ListParam.type.projectFile)
                {
                    e.Value = Path.GetFileName(listChl.StepName);
                }
                else if (col.ColType == ListParam.type.batchNoSN)
                {
                    e.Value = listChl.SN;
                }
                else if (col.ColType == ListParam.type.creator)
                {
                    e.Value = listChl.Creator;
                }
                else if (col.ColType == ListParam.type.batchNameTestName)
                {
                    e.Value = listChl.TestName;
                }
                else if (col.ColType == ListParam.type.openVolt)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(listChl.OpenVolt.ToString(), false);
                }
                else if (col.ColType == ListParam.type.platTime1)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayValueStr(listChl.PlatTime1, Unit.type.Time_ms, 1000, false, 0);
                }
                else if (col.ColType == ListParam.type.platCap1)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayCapStr(listChl.PlatCap1.ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.platTime2)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayValueStr(listChl.PlatTime2, Unit.type.Time_ms, 1000, false, 0);
                }
                else if (col.ColType == ListParam.type.platCap2)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayCapStr(listChl.PlatCap2.ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.platTime3)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayValueStr(listChl.PlatTime3, Unit.type.Time_ms, 1000, false, 0);
                }
                else if (col.ColType == ListParam.type.platCap3)
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayCapStr(listChl.PlatCap3.ToString(), currRange, false);
                }
                else if (col.ColType == ListParam.type.endCap)
                {
                    if (!listChl.Chl.IsRunning)
                    {
                        // End capacity, end voltage and end time are shown only when the channel
                        // is not running. End capacity and voltage are blank while running.
                        e.Value = _sysConfig.SysUnit.ToDisplayCapStr(listChl.EndCap.ToString(), currRange, false);
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (col.ColType == ListParam.type.endVolt)
                {
                    if (!listChl.Chl.IsRunning)
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayVoltStr(listChl.EndVolt.ToString(), false);
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
                else if (col.ColType == ListParam.type.endTime)
                {
                    if (!listChl.Chl.IsRunning)
                    {
                        e.Value = listChl.EndTime;
                    }
                    else
                    {
                        // For a running channel the end time column shows the current clock time,
                        // re-read on every value request.
                        e.Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                else if (col.ColType == ListParam.type.dispSpeMass)
                {
                    if (listChl.BatteryMassValid)
                    {
                        // Mass is formatted only when BatteryMassValid is set; otherwise the
                        // column shows "0".
                        e.Value = _sysConfig.SysUnit.ToDisplayValueStr(listChl.BatteryMass, Unit.type.waite, currRange, false, 0);
                    }
                    else
                    {
                        e.Value = "0";
                    }
                }
                else if (col.ColType == ListParam.type.mesLot)
                {
                    e.Value = listChl.MesMappingLOT;
                }
                else if(col.ColType == ListParam.type.mesBatchID)
                {
                    e.Value = listChl.MesBatchID;
                }
                else if (col.ColType == ListParam.type.mesCellID)
                {
                    e.Value = listChl.MesCellID;
                }
                else if(col.ColType == ListParam.type.mesSamplNo)
                {
                    e.Value = listChl.MesSamplNo;
                }
                else if(col.ColType == ListParam.type.mesLastCycleNo)
                {
                    e.Value = listChl.MesLastCycleNo;
                }
                else if(col.ColType == ListParam.type.mesLastStepNo)
                {
                    e.Value = listChl.MesLastStepNo;
                }
                else if (col.ColType == ListParam.type.quavilorMesBindInfoState)
                {
                    // A value of 2 shows Used, 1 shows Unused, and anything else shows blank.
                    e.Value = listChl.QuavilorMesBindInfoIsUer == 2 ? Resource.Used : (listChl.QuavilorMesBindInfoIsUer == 1 ? Resource.Unused : "");
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the log and the cell keeps whatever e.Value held, so the
                // grid keeps painting.
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// A nonzero step current range takes priority, and zero falls back to the charge range.
        /// Example: CurrStepRange 0 and ChgCurrRange 5 returns 5.
        /// </summary>
        private float GetCurrRange(Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            else
            {
                return chl.ChgCurrRange;
            }
        }
        /// <summary>
        /// Runs after the grid paints a row and draws a 16×16 status icon over the left edge of the
        /// state cell. The icon is chosen from the channel state and _runningImageIndex. Nothing is
        /// drawn when the state column is hidden, the row has no channel, no key is chosen, or the
        /// key is missing from _imageList.
        /// </summary>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= _listChl.Count)
                {
                    return;
                }
                if (!_dicListCol[ListParam.type.state].Visible)
                {
                    return;
                }
                ListChlItem listChl = _listChl[e.RowIndex];
                string imageKey = string.Empty;
                Image image;
                // Precedence order: an offline channel or offline aux draws no icon, then MES
                // lock, then channel lock, then the work state.
                if (!listChl.Chl.IsOnline || !listChl.Chl.IsAuxOnline)
                {
                    imageKey = string.Empty;
                }
                else if (listChl.Chl.mesLocked)
                {
                    imageKey = "mesLock";
                }
                else if (listChl.Chl.Locked)
                {
                    imageKey = "chlLock";
                }
                else if (listChl.Chl.WorkTypee == WorkType.type.WRK_IDLE)
                {
                    imageKey = "Finish";
                }
                else if (listChl.Chl.WorkTypee == WorkType.type.WRK_RUN)
                {
                    // For running channels, reserved pause markers come first, and an end or
                    // invalid step draws nothing. Otherwise charge versus discharge comes from the
                    // step type, falling back to the sign of the current, where zero counts as
                    // charge. _runningImageIndex picks the frame, so index 2 gives key Chg2 or
                    // DChg2.
                    if (listChl.Chl.HaveReservePausePreTime)
                    {
                        imageKey = "reservePausePreTime";
                    }
                    else if (listChl.Chl.HaveReservePause)//预约暂停中
                    {
                        imageKey = "reservePause";
                    }
                    else if (listChl.Chl.StepType == StepType.type.STEP_END || listChl.Chl.StepType == StepType.type.STEP_INVALID)
                    {
                        return;
                    }
                    else
                    {                    
                        bool bChg = false;
                        if (StepType.IsCharge(listChl.Chl.StepType))
                        {
                            bChg = true;
                        }
                        else if (StepType.IsDisCharge(listChl.Chl.StepType))
                        {
                            bChg = false;
                        }
                        else if (listChl.Chl.Curr >= 0)
                        {
                            bChg = true;
                        }
                        else
                        {
                            bChg = false;
                        }
                        if (bChg)
                        {
                            imageKey = string.Format("Chg{0}", _runningImageIndex);
                        }
                        else
                        {
                            imageKey = string.Format("DChg{0}", _runningImageIndex);
                        }
                    }
                }        
                else if (listChl.Chl.WorkTypee == WorkType.type.WRK_BARRIER)
                {
                    // A barrier state with no reserved pause leaves the key empty, so no icon is
                    // drawn.
                    if (listChl.Chl.HaveReservePausePreTime)
                    {
                        imageKey = "reservePausePreTime";
                    }
                    else if (listChl.Chl.HaveReservePause)//预约暂停中
                    {
                        imageKey = "reservePause";
                    }
                }
                else if (listChl.Chl.WorkTypee == WorkType.type.WRK_STOP)
                {
                    imageKey = "Stop";
                }
                else if (listChl.Chl.WorkTypee == WorkType.type.WRK_ERR)
                {
                    imageKey = "Protect";
                }
                else if (listChl.Chl.WorkTypee == WorkType.type.WRK_PROT)
                {
                    // The protection icon is drawn only when _runningImageIndex is even, so it
                    // blinks as that index changes between repaints.
                    if (_runningImageIndex % 2 == 0)
                    {
                        imageKey = "Protect";
                    }
                }
                else if (listChl.Chl.WorkTypee == WorkType.type.WRK_PAUSE ||
                         listChl.Chl.WorkTypee == WorkType.type.WRK_PAUSE_REAL)
                {
                    // A paused channel with a positive timeout blinks the reserve icon on even
                    // frames. Otherwise it shows the reserved pause markers or the plain Pause
                    // icon.
                    if (listChl.Chl.ReservePauseTimeOut > 0)
                    {
                        if (_runningImageIndex % 2 == 0)
                        {
                            imageKey = "reserve";
                        }
                    }
                    else if (listChl.Chl.HaveReservePausePreTime)
                    {
                        imageKey = "reservePausePreTime";
                    }
                    else if (listChl.Chl.HaveReservePause)//预约暂停中
                    {
                        imageKey = "reservePause";
                    }
                    else
                    {
                        imageKey = "Pause";
                    }
                }           
                // An empty key covers offline channels, barrier without a reserved pause, and odd
                // blink frames.
                if (string.IsNullOrWhiteSpace(imageKey))
                {
                    return;
                }
                if (!_imageList.Images.ContainsKey(imageKey))
                {
                    return;
                }
                image = _imageList.Images[imageKey];
                if (image != null)
                {
                    // The x position is row left + 2 px + row header width + the widths of the
                    // visible columns listed before state in _listParamOrder, minus the horizontal
                    // scroll. Example: row X 0, header 40, two earlier visible columns of 50 and
                    // 80, no scroll gives 172. This relies on the grid's column order matching
                    // _listParamOrder.
                    int imageDrawX = e.RowBounds.X + 2 + dataGridView.RowHeadersWidth;
                    foreach (ListParam.type type in _listParamOrder)
                    {
                        if (_dicListCol.ContainsKey(type) && _dicListCol[type].Visible)
                        {
                            if (type == ListParam.type.state)
                            {
                                break;
                            }
                            imageDrawX += _dicListCol[type].Width;
                        }
                    }
                    imageDrawX -= dataGridView.HorizontalScrollingOffset;
                    // Centers the 16-pixel icon vertically: half the row height minus 8.
                    int imageDrawY = e.RowBounds.Y + e.RowBounds.Height / 2 - 8;
                    Rectangle srcRect = new Rectangle(imageDrawX, imageDrawY, 16, 16);
                    // The whole source image is drawn scaled into the 16×16 rectangle, whatever
                    // its own size.
                    e.Graphics.DrawImage(image, srcRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Gathers the distinct channels behind the grid's rows, skipping rows with no list item.
        /// The result is sorted by DevID, then UnitID, then ChlID. If an exception occurs, the
        /// channels collected so far are still sorted and returned.
        /// </summary>
        private List<Channel> LookForAllChl()
        {
            List<Channel> listChl = new List<Channel>();
            try
            {
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    if (row.Index >= 0 && row.Index < _listChl.Count)
                    {
                        Channel chl = _listChl[row.Index].Chl;
                        // The same Channel object can back more than one row, and Contains keeps
                        // it once. Each Contains scans the list, so the cost grows quadratically
                        // with the channel count.
                        if (!listChl.Contains(chl))
                        {
                            listChl.Add(chl);
                        }
                    }       
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listChl.OrderBy(table => table.DevID).ThenBy(table => table.UnitID).ThenBy(table => table.ChlID).ToList();
        }
    }
}
