/*
 * Paints one channel cell in its large layout. OnPaint skips cells outside the panel's client
 * area, then draws the background chosen by start mode, the overlays and the values. DrawValue
 * hands off to DrawMain, which fills single-row slots top to bottom by moving rtValue with
 * NextMainRect. The aux values follow in a two-column grid driven by NextAuxRect and a shared
 * index counter. DBC, SMBus and custom-variable values come last, one per row. DrawMain sets
 * _ValueWidth, which the later value helpers read, so it must run first; end time and start date
 * are cached in fields between paints.
 */
using Curve;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using static ZedGraph.GraphPaneBorderSides;

namespace BTS.ChlView
{
    /// <summary>
    /// Takes the panel, configuration, channel and client through BatteryCellBase and reads the
    /// inherited rectangles (_rect, _rectMain), _panelChlView and _channel when drawing.
    /// </summary>
    public class BatteryCellLarge : BatteryCellBase
    {
        /// <summary>
        /// Pixel width of the right-aligned value column. DrawMain recomputes it on every paint,
        /// and DrawStatus, DrawSingleValue, the time helpers and DrawStartDate read it to place
        /// their text.
        /// </summary>
        private int _ValueWidth;
        /// <summary>
        /// Pixel width measured for the unit text after a value. DrawMain shrinks it when the cell
        /// is too narrow to hold both value and unit.
        /// </summary>
        private int _UnitWidth;
        /// <summary>
        /// True once _endTime holds a result of GetEndTime, including an empty result. It is
        /// cleared whenever DrawMain takes its running branch, so the end time is looked up again
        /// after the channel stops.
        /// </summary>
        private bool _haveEndTime;
        /// <summary>
        /// True once _startDate holds the result of a database lookup. Only OnStartTest clears it.
        /// </summary>
        private bool _haveStartDate;
        /// <summary>
        /// Cached end-time text returned by GetEndTime while _haveEndTime is set.
        /// </summary>
        private string _endTime = string.Empty;
        /// <summary>
        /// Cached start date in yyyy-MM-dd form, or empty if the lookup found no test row.
        /// </summary>
        private string _startDate = string.Empty;

        #region 构造函数
        /// <summary>
        /// Adds no setup of its own, so both caches start empty and unflagged.
        /// </summary>
        public BatteryCellLarge(PanelChlView demo, SysConfigParam systemConfig, Channel channelItem, Network.Client client)
            : base(demo, systemConfig, channelItem, client)
        {
        }
        #endregion
        #region 绘图显示
        /// <summary>
        /// Draw order matters: background first, then lock icon, split line and flash overlays,
        /// then border, lock pattern and values last so the text sits on top. Any exception is
        /// logged and ends this cell's drawing for the current paint.
        /// </summary>
        public override void OnPaint(Graphics g)
        {
            try
            {
                // _rect and _rectMain are kept in cell coordinates; GetCellClientRectangle
                // converts them to panel client coordinates before any comparison or drawing.
                Rectangle rtBrond = _panelChlView.GetCellClientRectangle(_rect);
                Rectangle rtMain = _panelChlView.GetCellClientRectangle(_rectMain);
                Rectangle rectCell = _panelChlView.ClientRectangle;
                // Returns early when the outer rectangle lies entirely outside the client area.
                // The comparisons are strict, so a cell that only touches an edge is still
                // painted.
                if (rtBrond.Left > rectCell.Right || rtBrond.Top > rectCell.Bottom || rtBrond.Bottom < rectCell.Top || rtBrond.Right < rectCell.Left)
                {
                    return;
                }

                // Picks one of three background painters by start mode; each gets the same third
                // argument 3, as DrawBattery3DLine does further down.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode._6BPPModule)
                {
                    KBDrawBatteryBackground(g, rtBrond, 3);
                }
                else if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.G200BModuleL)
                {
                    Pief112DrawBatteryBackground(g, rtBrond, 3);
                }
                else
                {
                    DrawBatteryBackground(g, rtBrond, 3);
                }

                DrawLock(g);
                DrawAuxSplitLine(g, rtMain);
                DrawStatusFlash(g);

                // iRow is a row cursor that the flash overlays share by reference. Each may
                // advance it, so later overlays stack below earlier ones; DrawChlNGFlash takes a
                // flag instead and does not move the cursor.
                int iRow = 1;
                DrawForbit(g, ref iRow);
                DrawLanguageFlash(g, ref iRow);
                DrawChlLockFlash(g, ref iRow);
                DrawChlNGFlash(g, true);
                DrawReservePauseFlash(g, ref iRow);

                // DrawAuxSplitLine and DrawAuxBitmap are complementary: the line is drawn only
                // when the aux list is shown, the icons only when it is hidden.
                DrawAuxBitmap(g, rtMain);
                DrawBattery3DLine(g, rtBrond, 3);

                DrawSelectedBolder(g, rtBrond);
                DrawLockBackgroundPattern(g, rtBrond, false);
                DrawValue(g, rtBrond);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Counts the rows the aux grid needs, two entries per row. Before BAC, each aux channel's
        /// count is rounded up to even, matching DrawAux, which starts every aux channel on a new
        /// row. Example with two aux channels of 3 entries each: before BAC 3→4, then 4+3=7→8,
        /// giving 4 rows; from BAC on 3+3=6, giving 3 rows. DBC and SMBus entries are then added
        /// one per row.
        /// </summary>
        public int AuxRows()
        {
            int nRows = 0;
            foreach (Common.AuxChl auxTemp in ChlItem.ListAuxChl)
            {
                nRows += AuxRows(auxTemp, _systemConfig.ListHideLargeAuxParam);
                if ((byte)(ChlItem.DevType) < (byte)Common.Device.Type.BAC)
                {
                    if (nRows % 2 != 0)
                    {
                        nRows++;
                    }
                }
            }

            // The final rounding handles an odd total on BAC-or-later devices, where no
            // per-channel rounding was applied, so the halving below never drops a half-filled
            // row.
            if (nRows % 2 != 0)
            {
                nRows++;
            }
            nRows /= 2;

            // DBC/SMBus rows are added after halving because DrawAuxDBC places those entries one
            // per row through NextDBCAuxRect, not two per row.
            nRows += DBCAuxRows(ChlItem.ListDbc, ChlItem.CusVarGroup, _systemConfig.ListHideLargeAuxParam);
            nRows += SmbusAuxRows(ChlItem.Smbus, _systemConfig.ListHideLargeAuxParam);
            return nRows;
        }

        /// <summary>
        /// Returns a square whose side is CellValueHeight, placed in the bottom-right of _rectMain,
        /// inset by BlankWidth from the right and BulgeHeight from the bottom, in cell coordinates.
        /// It is empty when the channel has no aux channels, which tells DrawLock to draw nothing.
        /// </summary>
        public Rectangle GetLockRect()
        {
            if (_channel.ListAuxChl.Count == 0)
            {
                return Rectangle.Empty;
            }

            Rectangle rectLock = new Rectangle(_rectMain.Right - _panelChlView.BlankWidth - _panelChlView.CellValueHeight, _rectMain.Bottom - _panelChlView.BulgeHeight - _panelChlView.CellValueHeight, _panelChlView.CellValueHeight, _panelChlView.CellValueHeight);
            return rectLock;
        }

        /// <summary>
        /// Draws the "Lock" image when _isLockAux is set and "UnLock" otherwise, scaling the whole
        /// image into the lock rectangle. Nothing is drawn if the panel has no image under that
        /// name.
        /// </summary>
        private void DrawLock(Graphics g)
        {
            Rectangle rect = _panelChlView.GetCellClientRectangle(GetLockRect());
            if (rect == Rectangle.Empty)
            {
                return;
            }

            string imgStr = "UnLock";
            if (_isLockAux)
            {
                imgStr = "Lock";
            }
            Image img = _panelChlView.LookForImg(imgStr);
            if (img != null)
            {
                g.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Draws a 2-pixel line in the panel's 3D shadow colour along the bottom of the main area,
        /// inset by BlankWidth at both ends, to separate the main values from the aux list.
        /// </summary>
        private void DrawAuxSplitLine(Graphics g, Rectangle rtMain)
        {
            if (!IsShowAux)
            {
                return;
            }

            using (Pen pen = new Pen(_panelChlView._color3DShadow, 2))
            {
                g.DrawLine(pen, rtMain.Left + _panelChlView.BlankWidth, rtMain.Bottom, rtMain.Right - _panelChlView.BlankWidth, rtMain.Bottom);
            }
        }

        /// <summary>
        /// With the aux list hidden, shows one "Battery" icon per aux channel, up to 8, placed left
        /// to right from BlankWidth+8. Example: 12 aux channels give 8 icons, 3 give 3, and none
        /// gives no icons.
        /// </summary>
        private void DrawAuxBitmap(Graphics g, Rectangle rtMain)
        {
            if (IsShowAux)
            {
                return;
            }
            int nCount = _channel.ListAuxChl.Count;
            if (nCount <= 0)
            {
                return;
            }
            // Each icon is a CellValueHeight square sitting BlackHeight+CellValueHeight+6 pixels
            // above the bottom of the main area; the loop shifts X by one icon width per step.
            Rectangle rect = new Rectangle(rtMain.X + _panelChlView.BlankWidth + 8, rtMain.Bottom - _panelChlView.BlackHeight - _panelChlView.CellValueHeight - 6, _panelChlView.CellValueHeight, _panelChlView.CellValueHeight);
            for (int i = 0; i < Math.Min(nCount, 8); i++)
            {
                DrawSingleAuxBitmap(g, rect);
                rect.X += _panelChlView.CellValueHeight;
            }
        }

        private void DrawSingleAuxBitmap(Graphics g, Rectangle rect)
        {
            Image img = _panelChlView._imageList.Images["Battery"];
            if (img != null)
            {
                g.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Main values are always drawn. Aux values go through DrawAuxPlus for BAC and later device
        /// types, which shows one generic value per aux channel, and through DrawAux for earlier
        /// types, which decodes each channel type.
        /// </summary>
        private void DrawValue(Graphics g, Rectangle rect)
        {
            DrawMain(g, rect);
            if ((byte)(_channel.DevType) >= (byte)Common.Device.Type.BAC)
            {
                DrawAuxPlus(g, rect);
            }
            else
            {
                DrawAux(g, rect);
            }
        }

        /// <summary>
        /// Picks one of three layouts: the supercap/DCR results for the 6BPP fixture test, an idle
        /// layout (status, voltage, finish time, DCR) for channels that are not working or are in
        /// rest-like states when ShowFreeWhenPrt is set, and otherwise the full running list. Each
        /// drawn row is followed by NextMainRect.
        /// </summary>
        private void DrawMain(Graphics g, Rectangle rect)
        {
            // Brush index 0 is the main channel; the aux helpers pass an AuxID instead.
            SolidBrush brush = _panelChlView.GetBrush(_channel, 0);

            // Bar上盖
            Rectangle rtBlank = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight, rect.Width, _panelChlView.CellValueHeight);
            // rtValue begins one BulgeHeight lower than the ID row and is narrowed by only 1 pixel
            // per side, while the ID row loses BlankWidth per side.
            Rectangle rtValue = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width, _panelChlView.CellValueHeight);
            rtBlank.Inflate(-_panelChlView.BlankWidth, 0);
            DrawChlID(g, rtBlank);
            rtValue.Inflate(-1, 0);
            DrawCycleStepID(g, rtValue, brush);

            // _ValueWidth is measured on a zero time string in the configured format, with days
            // when the unit is DD__HH_MM_SS, plus 2 pixels. The column therefore fits the widest
            // time text, and the other values share that column.
            bool isDay = (_systemConfig.SysUnit.GetUnitIndex(Unit.type.Time) == Unit.UnitIndex.DD__HH_MM_SS);
            _ValueWidth = ValueValidate.GetLength(SystemUnit.SetTimeDispaly(0, isDay, true), _panelChlView.CellValueHeight) + 2;
            _UnitWidth = ValueValidate.GetLength("μAh", _panelChlView.CellValueHeight) + 4;
            if (rtBlank.Width > _ValueWidth + _UnitWidth)
            {
                rtBlank.X += (rtBlank.Width - _ValueWidth - _UnitWidth) / 2;
                rtBlank.Width = _ValueWidth + _UnitWidth;
            }
            else if (_ValueWidth + _UnitWidth > rtBlank.Width)
            {
                _UnitWidth = rtBlank.Width - _ValueWidth;
            }
            else if (_ValueWidth > rtBlank.Width)
            {
                _UnitWidth = 0;
                _ValueWidth = rtBlank.Width;
            }
            // Moves the ID row below the status-flash area of row 0 so it does not overlap the
            // flash.
            rtBlank.Y = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(0)).Bottom + 1;

            // listDisplay is the configuration's own list, not a copy, so anything added to it
            // below stays in _systemConfig.ListLargeChlViewDisplay after this paint.
            List<ChlViewDisplay.type> listDisplay = _systemConfig.ListLargeChlViewDisplay;
            List<ChlViewDisplay.type> listBigFinish = _systemConfig.ListBigFinishViewDisplay;
            // The fixture result layout applies only in 6BPP mode with KbTeststart set and the
            // node type fixture.
            if (_systemConfig.sysSet.StartModee == SystemSet.StartMode._6BPPModule && _panelChlView.AutoLineConfig.KbTeststart && _panelChlView.GetNodeType == NodeEx.type.fixture)
            {
                if (!listDisplay.Contains(ChlViewDisplay.type.Supcap))
                {
                    listDisplay.Add(ChlViewDisplay.type.Supcap);
                }
                if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing && !listDisplay.Contains(ChlViewDisplay.type.Dcr))
                {
                    listDisplay.Add(ChlViewDisplay.type.Dcr);
                }
                // Centres the result rows vertically by skipping (count-2)/2 rows. Example: 6
                // entries skip 2 rows; with 1 entry integer division gives 0, so nothing is
                // skipped.
                int nDispalyLen = (listDisplay.Count() - 2) / 2;
                for (int i = 0; i < nDispalyLen; i++)
                {
                    NextMainRect(ref rtValue);
                }
                SysSet.UploadData result = new SysSet.UploadData();
                // Getchlresult fills result by reference; when it returns false, neither the
                // capacitance nor the DCR row is drawn.
                if (Getchlresult(ref result))
                {
                    if (listDisplay.Contains(ChlViewDisplay.type.Supcap))
                    {
                        DrawSupcap(g, rect, rtValue, brush, result);
                        // The capacitance result takes two rows, so DCR appears two rows further
                        // down.
                        NextMainRect(ref rtValue);
                        NextMainRect(ref rtValue);
                    }

                    if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing && listDisplay.Contains(ChlViewDisplay.type.Dcr))
                    {
                        DrawDcr(g, rect, rtValue, brush, result);
                    }
                }
            }
            else if (_channel.WorkTypee == WorkType.type.None || (_systemConfig.ShowFreeWhenPrt && (_channel.WorkTypee == WorkType.type.Rest
                || _channel.WorkTypee == WorkType.type.ContiRest || _channel.WorkTypee == WorkType.type.OCV || _channel.WorkTypee == WorkType.type.CCV
                || _channel.WorkTypee == WorkType.type.DCR)))
            {
                // Estimates the idle content height to centre it. Curve counts as two rows; in the
                // finish list, FinishTime counts as two and OCV/Qhchg client modes add one DCR
                // row. Example: 7 display entries including Curve give 8, 2 finish entries
                // including FinishTime give 3, so (8-3)/2 = 2 rows are skipped.
                int count = listDisplay.Count();
                if (listDisplay.Contains(ChlViewDisplay.type.Curve))
                {
                    count++;
                }
                int count1 = listBigFinish.Count();
                if (listBigFinish.Contains(ChlViewDisplay.type.FinishTime))
                {
                    count1++;
                }
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.OCVClient || _systemConfig.sysSet.StartModee == SystemSet.StartMode.QhchgClient)
                {
                    count1++;
                }
                int num = 0;
                if (count > count1)
                {
                    num = count - count1;
                    num /= 2;
                }
                for (int i = 0; i < num; i++)
                {
                    NextMainRect(ref rtValue);
                }
                string strWorkType = Common.WorkType.Text(_channel.WorkTypee);
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.OCVClient && _channel.WorkTypee == WorkType.type.OCV)
                {
                    strWorkType = string.Empty;
                }
                int strWorkTypeWidth = Common.ValueValidate.GetLength(strWorkType, _panelChlView.CellValueHeight);
                // Status is the first idle row; rows advance only for the entries actually drawn
                // below.
                DrawStatus(g, rect, rtValue, brush);

                NextMainRect(ref rtValue);
                if (listBigFinish.Contains(ChlViewDisplay.type.V))
                {
                    DrawVolt(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listBigFinish.Contains(ChlViewDisplay.type.FinishTime))
                {
                    int rows;
                    // DrawFinishTime reports whether the date took one or two rows, and the cursor
                    // advances by that amount.
                    DrawFinishTime(g, rect, rtValue, brush, out rows);
                    for (int i = 0; i < rows; i++)
                    {
                        NextMainRect(ref rtValue);
                    }
                }
                // The DCR row appears only in these two client modes and only when DcrInfo exists,
                // because the 4-argument DrawDcr reads DcrInfo.Dcr directly.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.OCVClient && _channel.DcrInfo != null)
                {
                    DrawDcr(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.QhchgClient && _channel.DcrInfo != null)
                {
                    DrawDcr(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
            }
            else
            {
                // Clearing the end-time cache while running means that when the channel next goes
                // idle, GetEndTime looks the end up again instead of showing the previous test's
                // end.
                _haveEndTime = false;
                _endTime = string.Empty;
                DrawStatus(g, rect, rtValue, brush);
                NextMainRect(ref rtValue);
                // Rows always appear in this fixed order whatever the order of the configured
                // list; each entry present takes one row and Curve takes two.
                if (listDisplay.Contains(ChlViewDisplay.type.V))
                {
                    DrawVolt(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.I))
                {
                    DrawCurr(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.C))
                {
                    DrawCap(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.E))
                {
                    DrawEng(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.StepTime))
                {
                    DrawStepTime(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.TotalTime))
                {
                    DrawTotalTime(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.ModeOpenClose))
                {
                    DrawModeOpenClose(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.PolarStatus))
                {
                    DrawPolarStatus(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.StartDate))
                {
                    DrawStartDate(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                }
                if (listDisplay.Contains(ChlViewDisplay.type.Curve))
                {
                    DrawCurve(g, rect, rtValue, brush);
                    NextMainRect(ref rtValue);
                    NextMainRect(ref rtValue);
                }
            }
        }

        /// <summary>
        /// Status text, when not running: the autoline message if one is set, else the beep text
        /// when resting with VoiceLightState non-zero, else the work-type text. When running it
        /// shows the step type, and any autoline message is cleared, so it cannot reappear after
        /// the channel stops.
        /// </summary>
        private void DrawStatus(Graphics g, Rectangle rtBround, Rectangle rtValue, SolidBrush brush)
        {
            string status = string.Empty;
            if (!_channel.IsRunning)
            {
                if (!String.IsNullOrWhiteSpace(_channel.AutoLineStatus))
                {
                    status = _channel.AutoLineStatus;
                }
                else if (_channel.WorkTypee == WorkType.type.Rest && _channel.VoiceLightState != 0)
                {
                    status = Common.Resource.Resource.beep;
                }
                else
                {
                    status = Common.WorkType.Text(_channel.WorkTypee);
                }
            }
            else
            {
                _channel.AutoLineStatus = string.Empty;
                status = Common.StepType.Text(_channel.StepType);
            }

            Device dev;
            // For idle-like work types, adds the recording suffix when the device is found, has
            // EnableFreeData set, and the IR flags have the bit with value 4 set.
            if ((WorkType.type.None == this._channel.WorkTypee) || (WorkType.type.CCV == this._channel.WorkTypee) || (WorkType.type.Rest == this._channel.WorkTypee) || (WorkType.type.ContiRest == this._channel.WorkTypee) || (WorkType.type.OCV == this._channel.WorkTypee) || (WorkType.type.DCR == this._channel.WorkTypee))
            {
                dev = CurrentClient.LookForDev(this._channel.DevType, this._channel.DevID);
                if ((dev != null) && dev.EnableFreeData && (((int)this._channel.IR & 4) != 0))
                {
                    status = status + "(" + Common.Resource.Resource.recording + ")";
                }
            }

            // With no work type the status is wrapped across the full cell width starting 2 pixels
            // in. Otherwise it is right-aligned to the value column so it lines up with the
            // numbers below, falling back to left-aligned full width when it is wider than that
            // column.
            if (_channel.WorkTypee == WorkType.type.None)
            {
                Rectangle rtStatus = new Rectangle(rtBround.X + 2, rtValue.Y, rtBround.Width, rtValue.Height);
                g.DrawString(status, _panelChlView.CellFont, brush, rtStatus, _panelChlView._stringFormatWrap);
            }
            else
            {
                int nStatusWidth = Common.ValueValidate.GetLength(status, _panelChlView.CellValueHeight);
                // xwidth is the right edge of the value column measured from the outer left:
                // _ValueWidth plus the margin between the outer and value rectangles. Example:
                // outer width 200, rtValue 198 and _ValueWidth 90 give 90 + 1 = 91. The value
                // helpers use the same formula.
                int xwidth = _ValueWidth + (rtBround.Width - rtValue.Width) / 2;
                Rectangle rtStatus;
                if (nStatusWidth >= xwidth)
                {
                    rtStatus = new Rectangle(rtBround.X + 2, rtValue.Y, rtBround.Width, rtValue.Height);
                    g.DrawString(status, _panelChlView.CellFont, brush, rtStatus, _panelChlView._stringFormatNear);
                    return;
                }
                else
                {
                    rtStatus = new Rectangle(rtBround.X, rtValue.Y, xwidth, rtValue.Height);
                }
                g.DrawString(status, _panelChlView.CellFont, brush, rtStatus, _panelChlView._stringFormatFar);
            }
        }

        /// <summary>
        /// Shows the total time, or the formatted zero when the work type is None, right-aligned in
        /// the value column. The unit is drawn after it only for time unit indices below HH_MM_30S;
        /// for the other indices no unit text is drawn.
        /// </summary>
        private void DrawTotalTime(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            string strValue = string.Empty;
            if (_channel.WorkTypee == WorkType.type.None)
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time);
            }
            else
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr(_channel.TotalTime, Unit.type.Time);
            }

            Rectangle rtTime = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtTime, _panelChlView._stringFormatFar);

            Unit.UnitIndex index = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time);
            if (index < Unit.UnitIndex.HH_MM_30S)
            {
                string unitStr = Unit.GetUnit(index);
                Rectangle rtUnit = new Rectangle(rtTime.Right, rtTime.Y, rect.Width - _ValueWidth, rtTime.Height);
                g.DrawString(unitStr, _panelChlView.CellFont, _panelChlView._brushUnit, rtUnit, _panelChlView._stringFormatNear);
            }
        }

        /// <summary>
        /// The bit with value 1 in the IR flags selects the text: clear gives close, set gives
        /// open.
        /// </summary>
        private void DrawModeOpenClose(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            string strValue;
            if (((int)_channel.IR & 1) == 0)
            {
                strValue = Common.Resource.Resource.close;
            }
            else
            {
                strValue = Common.Resource.Resource.Open;
            }

            Rectangle rtModeCloseOpen = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtModeCloseOpen, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// The bit with value 16 in the IR flags selects the text: clear gives positive, set gives
        /// negative.
        /// </summary>
        private void DrawPolarStatus(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            string strValue;
            if (((int)_channel.IR & 16) == 0)
            {
                strValue = Common.Resource.Resource.positive;
            }
            else
            {
                strValue = Common.Resource.Resource.negative;
            }

            Rectangle rtPolarStatus = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtPolarStatus, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// The cached start date is right-aligned in the value column when it fits; when wider, it
        /// is left-aligned across the whole row.
        /// </summary>
        private void DrawStartDate(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            string strValue = GetStartDate();

            Rectangle rtStartDate = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            if (Common.ValueValidate.GetLength(strValue, _panelChlView.CellValueHeight) > rtStartDate.Width)
            {
                g.DrawString(strValue, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatNear);
            }
            else
            {
                g.DrawString(strValue, _panelChlView.CellFont, brush, rtStartDate, _panelChlView._stringFormatFar);
            }
        }

        /// <summary>
        /// Converts the real-time samples to three series: x in milliseconds since the first
        /// sample, y1 voltage, and y2 current divided by the scale for that sample's range. A zero
        /// range falls back to the channel's ChgCurrRange. No samples means nothing is drawn;
        /// errors are logged at debug level only.
        /// </summary>
        private void DrawCurve(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            try
            {
                if (_channel.ListRtCurveData.Count <= 0)
                {
                    return;
                }
                List<double> xd = new List<double>();
                List<double> yd1 = new List<double>();
                List<double> yd2 = new List<double>();
                foreach (Common.RtCurveItem item in _channel.ListRtCurveData)
                {
                    xd.Add((item.AbsTime - _channel.ListRtCurveData[0].AbsTime).TotalMilliseconds);
                    yd1.Add(item.Volt);
                    float tempRangeI = item.Range;
                    if (Common.BTS.IsZero(tempRangeI))
                    {
                        tempRangeI = _channel.ChgCurrRange;
                    }
                    double dScale = Common.Unit.GetCurrScale(tempRangeI, _channel.DevType);
                    yd2.Add(item.Curr / dScale);
                }
                UpdateCurve(g, rtBrond, rect, xd, yd1, yd2);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
            }
        }

        /// <summary>
        /// Renders the panel-wide chart into a temporary bitmap and copies it into a two-row area
        /// of this cell. The width leaves BlankWidth+5 pixels on the left and CellValueHeight on
        /// the right. Example: width 200, BlankWidth 5, CellValueHeight 16 give a 174-pixel chart.
        /// </summary>
        private void UpdateCurve(Graphics g, Rectangle rtBrond, Rectangle rect, List<double> xd, List<double> yd1, List<double> yd2)
        {
            int nX = _panelChlView.BlankWidth + 5 + _panelChlView.CellValueHeight;
            int nWidth = rtBrond.Width - nX;
            int nHeight = rect.Height * 2;

            CurverItem curverItem;
            MultiYDemo curve;
            InitCurve(nWidth, nHeight, out curverItem, out curve);
            // CurveTime is in seconds and x is in milliseconds, hence the factor 1000 for the
            // visible span.
            double dAutoRange = _systemConfig.sysSet.CurveTime * 1000;
            double maxV = Common.SystemUnit.ToBaseValue((float)_channel.VoltRange, Unit.UnitIndex.V_30V);
            double maxI = Common.SystemUnit.ToBaseValue((float)_channel.VoltRange, Unit.UnitIndex.mA_30V);
            CurverLineItem itemY1 = curverItem.YName[0];
            // Each series is removed before being added again, so the shared chart holds only this
            // cell's data while it is being rendered.
            curve.RemoveCurver(itemY1, "");
            curve.SetYScale(itemY1, yd1, -1, 1, 1, true);
            curve.AddLineItem(itemY1, xd, yd1, curverItem.BackColor, 1, "", dAutoRange, maxV);
            CurverLineItem itemY2 = curverItem.YName[1];
            curve.RemoveCurver(itemY2, "");
            curve.SetYScale(itemY2, yd2, -1, -1, 1, true);
            curve.AddLineItem(itemY2, xd, yd2, curverItem.BackColor, 1, "", dAutoRange, maxI);
            // Axis and pane layout must be recalculated after the data changes and before
            // DrawToBitmap, or the image would use the previous cell's scaling.
            curve.BTSGraphControl.AxisChange();
            curve.BTSGraphControl.ResizeMasterPane();
            using (Bitmap bitmap = new Bitmap(nWidth, nHeight))
            {
                curve.BTSGraphControl.DrawToBitmap(bitmap, new Rectangle(0, 0, nWidth, nHeight));
                Rectangle rectSrc = new Rectangle(rtBrond.X + _panelChlView.BlankWidth + 5, rect.Y, nWidth, nHeight);
                g.DrawImage(bitmap, rectSrc, 0, 0, nWidth, nHeight, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Creates the chart and its item once and stores them on the panel, so every cell reuses
        /// them; axes, title and borders are hidden, and clicks and tips are off. Each call then
        /// sets this channel's background colour and the requested size, and returns the shared
        /// instances. Cells therefore must render one after another.
        /// </summary>
        private void InitCurve(int nWidth, int nHeight, out CurverItem curverItem, out MultiYDemo curve)
        {
            if (_panelChlView._curve == null)
            {
                CurverItem item = new CurverItem();
                item.XType = Common.Nda.Curve.AxisType.AuxTime;
                item.UnitIndex = Unit.UnitIndex.DD__HH_MM_SS;
                item.IsShow = true;
                item.XVisable = false;
                item.Y1Visable = false;
                item.Y2Visable = false;
                item.Y3Visable = false;
                item.Y4Visable = false;
                item.TitleVisable = false;
                // Y1 (volts, blue) is added before Y2 (current, red) because UpdateCurve reaches
                // them as YName[0] and YName[1].
                CurverLineItem CLItemy1 = new CurverLineItem();
                CLItemy1.YAxisType = "Y1";
                CLItemy1.ParamType = Common.Nda.Curve.AxisType.Volt;
                CLItemy1.UnitIndex = Unit.UnitIndex.V_30V;
                CLItemy1.ForeColor = Color.Blue;
                CLItemy1.IsShow = true;
                item.YName.Add(CLItemy1);
                CurverLineItem CLItemy2 = new CurverLineItem();
                CLItemy2.YAxisType = "Y2";
                CLItemy2.ParamType = Common.Nda.Curve.AxisType.Curr;
                CLItemy2.UnitIndex = Unit.UnitIndex.A_30V;
                CLItemy2.ForeColor = Color.Red;
                CLItemy2.IsShow = true;
                item.YName.Add(CLItemy2);

                curve = new MultiYDemo(item);
                curve.IsCheckModule = false;
                curve.ClickMode = MultiYDemo.enumClickMode.None;
                curve.TipMode = MultiYDemo.enumTipMode.Click;
                curve.IsShowLabelTitle = false;
                curve.ClickMode = MultiYDemo.enumClickMode.None;
                curve.TipMode = MultiYDemo.enumTipMode.None;
                curve.BTSGraphControl.Dock = DockStyle.Fill;
                curve.BTSGraphControl.IsDrawBorder = false;
                curve.BTSGraphControl.AllowUserResize = false;
                curve.BTSGraphControl.GraphPane.TopBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.LeftBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.RightBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.BottomBorderVisiable = false;
                _panelChlView._curve = curve;
                _panelChlView._curveItem = item;
            }

            // When the channel has no configured colour, the chart takes the panel's cell
            // background so it blends with the cell.
            Color backColor = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            if (backColor.IsEmpty)
            {
                backColor = _panelChlView._colorCellBackground;
            }
            _panelChlView._curveItem.BackColor = backColor;
            _panelChlView._curve.GraphPane.Chart.Fill.Color = backColor;
            _panelChlView._curve.BTSGraphControl.BackColor = backColor;
            _panelChlView._curve.BTSGraphControl.Width = nWidth;
            _panelChlView._curve.BTSGraphControl.Height = nHeight;
            curverItem = _panelChlView._curveItem;
            curve = _panelChlView._curve;
        }

        /// <summary>
        /// Same layout as DrawTotalTime but shows TestTime. The formatted zero is used when the
        /// work type is None.
        /// </summary>
        private void DrawStepTime(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            string strValue = string.Empty;
            if (_channel.WorkTypee == WorkType.type.None)
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time);
            }
            else
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr(_channel.TestTime, Unit.type.Time);
            }

            Rectangle rtTime = new Rectangle(rtBrond.X, rect.Y, _ValueWidth+ (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtTime, _panelChlView._stringFormatFar);

            Unit.UnitIndex index = _systemConfig.SysUnit.GetUnitIndex(Unit.type.Time);
            if (index < Unit.UnitIndex.HH_MM_30S)
            {
                string unitStr = Unit.GetUnit(index);
                Rectangle rtUnit = new Rectangle(rtTime.Right, rtTime.Y, rect.Width - _ValueWidth, rtTime.Height);
                g.DrawString(unitStr, _panelChlView.CellFont, _panelChlView._brushUnit, rtUnit, _panelChlView._stringFormatNear);
            }
        }

        /// <summary>
        /// Shows the end time, or an all-zero date-time when none is known. The text is always
        /// drawn wrapped in a box two rows tall; nRows is 2 only when the text is wider than the
        /// whole cell, so the caller reserves the second row just when the wrap needs it.
        /// </summary>
        private void DrawFinishTime(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, out int nRows)
        {
            // 取结束时间
            string strValue = string.Empty;
            strValue = GetEndTime();
            if (string.IsNullOrWhiteSpace(strValue))
            {
                strValue = string.Format("0000-00-00 00:00:00");
            }

            nRows = 1;
            if (ValueValidate.GetLength(strValue, _panelChlView.CellValueHeight) > rtBrond.Width)
            {
                nRows = 2;
            }
            Rectangle rtTime = new Rectangle(rtBrond.X, rect.Y, rtBrond.Width, rect.Height * 2);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtTime, _panelChlView._stringFormatWrap);
        }

        /// <summary>
        /// Returns empty without caching when there is no connected client. On MPG and later
        /// devices in rest-like states with EnableFreeTime and a non-zero ReservePauseTime, it
        /// computes the end each time from that value. Otherwise it uses the cache or the latest
        /// test row, falling back to the NDC file on a local server. Exceptions return empty
        /// without caching, so the lookup is retried on the next paint.
        /// </summary>
        private string GetEndTime()
        {
            try
            {
                if (CurrentClient == null || !CurrentClient.Connected)
                {
                    return string.Empty;
                }
                string endTime = string.Empty;
                if (_channel.DevType >= Device.Type.MPG)
                {
                    //显示静置结束时间
                    if (_channel.WorkTypee == WorkType.type.OCV || _channel.WorkTypee == WorkType.type.CCV ||
                        _channel.WorkTypee == WorkType.type.DCR || _channel.WorkTypee == WorkType.type.ContiRest ||
                        _channel.WorkTypee == WorkType.type.Rest)
                    {
                        if (null != _channel.Dev && _channel.Dev.EnableFreeTime && _channel.ReservePauseTime != 0)
                        {
                            // ReservePauseTime is added as seconds to the 1970 epoch converted to
                            // local time, then shifted back by GetCurrTimeZone hours; this value
                            // is not cached.
                            DateTime dtnow = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                            DateTime finishTimeNow = dtnow.AddSeconds(_channel.ReservePauseTime);
                            finishTimeNow = finishTimeNow.AddHours(-ValueValidate.GetCurrTimeZone());
                            endTime = finishTimeNow.ToString("yyyy-MM-dd HH:mm:ss");
                            return endTime;
                        }
                    }
                }

                if (_haveEndTime)
                {
                    return _endTime;
                }
                if (string.IsNullOrWhiteSpace(endTime))
                {
                    // Selects only the newest test row for this device, unit and channel (highest
                    // test_id).
                    string selectNdcPath = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)_channel.DevType, _channel.DevID) +
                        " and unit_id = " + _channel.UnitID + " and chl_id = " + _channel.ChlID + " order by test_id desc limit 1";
                    DataView dv = MySqlHelper.Execute(CurrentClient.SvrIP, selectNdcPath);
                    if (dv.Count > 0)
                    {
                        DateTime startTime = Sql.ParseDateTime(dv, 0, "start_time");
                        DateTime endTime2 = Sql.ParseDateTime(dv, 0, "end_time");
                        // Years below 1900 mark unset or unparsed dates. An end less than 2
                        // seconds after the start is also rejected. Example: start 10:00:00 with
                        // end 10:00:01 leaves endTime empty and allows the NDC fallback.
                        if (endTime2.Year >= 1900 && startTime.Year >= 1900)
                        {
                            if ((endTime2 - startTime).TotalSeconds >= 2)
                            {
                                endTime = endTime2.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        // Reading the data file directly is done only when the channel's server is
                        // the loopback address.
                        if (string.IsNullOrWhiteSpace(endTime) && _channel.SvrIP == "127.0.0.1")
                        {
                            endTime = GetEndTimeFromNdc(Sql.ParseStr(dv, 0, "ndc_path"));
                        }
                    }
                }
                // Cached even when empty, so a channel with no test row does not query the
                // database on every paint.
                _endTime = endTime;
                _haveEndTime = true;
                return endTime;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Clears the start-date cache when a test starts, so the next paint reads the new test's
        /// start date.
        /// </summary>
        public override void OnStartTest()
        {
            _haveStartDate = false;
            _startDate = String.Empty;
        }

        /// <summary>
        /// Reads start_time of the newest test row once and keeps only the date part. The flag is
        /// set even when no row exists, so an empty result is cached as well. Exceptions return
        /// empty without setting the flag.
        /// </summary>
        private string GetStartDate()
        {
            try
            {
                if (_haveStartDate)
                {
                    return _startDate;
                }
                string selectNdcPath = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)_channel.DevType, _channel.DevID) +
                    " and unit_id = " + _channel.UnitID + " and chl_id = " + _channel.ChlID + " order by test_id desc limit 1";
                DataView dv = MySqlHelper.Execute(CurrentClient.SvrIP, selectNdcPath);
                if (dv.Count > 0)
                {
                    DateTime startTime = Common.Sql.ParseDateTime(dv, 0, "start_time");
                    _startDate = startTime.ToString("yyyy-MM-dd");
                }
                _haveStartDate = true;
                return _startDate;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Opens the file, gets the record count and seeks to position nTotalCounts, then formats
        /// the ATime at that position. A failed open or zero records gives an empty string.
        /// CloseFile also runs in finally on every path, including after the explicit close on a
        /// failed open.
        /// </summary>
        private string GetEndTimeFromNdc(string strMainNdcPath)
        {
            Common.Ndc.NdcFile file = null;
            try
            {
                file = new Common.Ndc.NdcFile();
                file.FilePathMain = strMainNdcPath;
                if (!file.OpenFile(true))
                {
                    file.CloseFile();
                    LogFile.LogErr(string.Format("{0}-{1}-{2}打开NDC文件失败", _channel.DevID, _channel.UnitID, _channel.ChlID));
                    return string.Empty;
                }

                uint nTotalCounts = file.DataCount(0, 0, 0, 0);
                if (nTotalCounts <= 0)
                {
                    return string.Empty;
                }
                file.Seek(0, nTotalCounts, 0, 0);
                return file.ATime().ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}", ex.ToString()));
                return string.Empty;
            }
            finally
            {
                if (file != null)
                {
                    file.CloseFile();
                }
            }
        }

        /// <summary>
        /// Cap, energy and current are divided by the current scale for the channel's range before
        /// formatting, with the decimal count from GetRadio. The value is right-aligned in the
        /// value column. The unit goes in the remaining width (rect.Width - _ValueWidth) and is
        /// drawn only if that width is positive.
        /// </summary>
        private void DrawSingleValue(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, double dValue, Unit.type unitType)
        {
            switch (unitType)
            {
                case Unit.type.CapAh:
                case Unit.type.EngWh:
                case Unit.type.Curr:
                    dValue /= Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
                    break;
            }

            int iRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, iRadio);
            Rectangle rtValue = new Rectangle(rtBrond.X, rect.Y, _ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtValue, _panelChlView._stringFormatFar);

            string unitStr = _systemConfig.SysUnit.GetUnitStr(unitType);
            Rectangle rtUnit = new Rectangle(rtValue.Right, rtValue.Y, rect.Width - _ValueWidth, rtValue.Height);
            if (rtUnit.Width > 0)
            {
                g.DrawString(unitStr, _panelChlView.CellFont, _panelChlView._brushUnit, rtUnit, _panelChlView._stringFormatNear);
            }
        }

        private void DrawVolt(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            DrawSingleValue(g, rtBrond, rect, brush, _channel.Volt, Unit.type.Volt);
        }

        private void DrawCurr(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            DrawSingleValue(g, rtBrond, rect, brush, _channel.Curr, Unit.type.Curr);
        }

        /// <summary>
        /// Capacitance reads 0 when the work type is None; DrawEng does the same for energy, while
        /// voltage and current always show live readings.
        /// </summary>
        private void DrawCap(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            if (_channel.WorkTypee == WorkType.type.None)
            {
                DrawSingleValue(g, rtBrond, rect, brush, 0, Unit.type.CapAh);
            }
            else
            {
                DrawSingleValue(g, rtBrond, rect, brush, _channel.Cap, Unit.type.CapAh);
            }
        }

        private void DrawEng(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            if (_channel.WorkTypee == WorkType.type.None)
            {
                DrawSingleValue(g, rtBrond, rect, brush, 0, Unit.type.EngWh);
            }
            else
            {
                DrawSingleValue(g, rtBrond, rect, brush, _channel.Eng, Unit.type.EngWh);
            }
        }

        /// <summary>
        /// Only captype 1 shows the capacitance, formatted with 3 decimals and F. Any other captype
        /// shows "fail". The text wraps across the full cell width.
        /// </summary>
        private void DrawSupcap(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            Rectangle rtValue = new Rectangle(rtBrond.X, rect.Y, rtBrond.Width, rect.Height);
            if (result.captype == 1)
            {
                string strValue = result.capacitance.ToString("f3") + "F";
                g.DrawString(strValue, _panelChlView.CellFont, brush, rtValue, _panelChlView._stringFormatWrap);
            }
            else
            {
                g.DrawString("fail", _panelChlView.CellFont, brush, rtValue, _panelChlView._stringFormatWrap);
            }
        }

        /// <summary>
        /// Only restype 1 shows the resistance, formatted with 3 decimals and Ω. Any other restype
        /// shows "fail".
        /// </summary>
        private void DrawDcr(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            Rectangle rtValue = new Rectangle(rtBrond.X, rect.Y, rtBrond.Width, rect.Height);
            if (result.restype == 1)
            {
                string strValue = result.resistance.ToString("f3") + "Ω";
                g.DrawString(strValue, _panelChlView.CellFont, brush, rtValue, _panelChlView._stringFormatWrap);
            }
            else
            {
                g.DrawString("fail", _panelChlView.CellFont, brush, rtValue, _panelChlView._stringFormatWrap);
            }
        }

        /// <summary>
        /// Overload for the idle layout; formats DcrInfo.Dcr through DrawSingleValue, so callers
        /// must check DcrInfo for null first.
        /// </summary>
        private void DrawDcr(Graphics g, Rectangle rtBrond, Rectangle rect, SolidBrush brush)
        {
            DrawSingleValue(g, rtBrond, rect, brush, _channel.DcrInfo.Dcr, Unit.type.Dcr);
        }

        /// <summary>
        /// Each aux channel that is not hidden gives one grid entry, labelled with its type text
        /// and TypeID. The value is read in the unit's default plus index, then formatted for
        /// display. Hidden entries take no grid cell.
        /// </summary>
        private void DrawAuxPlus(Graphics g, Rectangle rect)
        {
            if (!IsShowAux)
            {
                return;
            }
            // The aux area starts half an aux row above the bottom of the main area; the first
            // NextAuxRect moves down a full row. Example: _rectMain height 200 and aux row 20 put
            // the first entry at Y+210.
            Rectangle rtAux = new Rectangle(rect.X, rect.Y + _rectMain.Height - _panelChlView.CellValueAuxHeight / 2, rect.Width, rect.Height - _rectMain.Height);
            rtAux.Inflate(-_panelChlView.BlankWidth, 0);
            Rectangle rtValue = new Rectangle(rtAux.X, rtAux.Y, rtAux.Width / 2, _panelChlView.CellValueAuxHeight);
            int index = 0;
            foreach (AuxChl auxTemp in _channel.ListAuxChl)
            {
                string valueType = string.Format("{0}{1}", Common.ChlType.Text(auxTemp.ChlType), auxTemp.TypeID);
                if (_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                {
                    continue;
                }

                SolidBrush brush = _panelChlView.GetBrush(_channel, auxTemp.AuxID);
                NextAuxRect(rtAux, ref rtValue, ref index);
                // The label sits right-aligned in the left half of the cell. The value rectangle
                // starts 5 pixels inside the label's right edge and is right-aligned in the rest.
                Rectangle rtV1Type = new Rectangle(rtValue.X, rtValue.Y, rtValue.Width / 2 - 1, rtValue.Height);
                g.DrawString(valueType, _panelChlView.CellFont, _panelChlView._brushAux, rtV1Type, _panelChlView._stringFormatFar);

                Unit.type unitType = Common.ChlType.UnitType(auxTemp.ChlType);
                Unit.UnitIndex index1 = Unit.GetPlusDefaultIndex(unitType);
                double value = Common.SystemUnit.ToBaseValue(auxTemp.Value, index1);
                string strValue = _systemConfig.SysUnit.ToDisplayValueStr(value, unitType, GetCurrRange());
                Rectangle rtV1Value = new Rectangle(rtV1Type.Right - 5, rtV1Type.Y, rtValue.Width - rtV1Type.Width + 5, rtV1Type.Height);
                g.DrawString(strValue, _panelChlView.CellFont, brush, rtV1Value, _panelChlView._stringFormatFar);
            }
        }

        /// <summary>
        /// Decodes every aux channel into grid entries by channel type; one aux may match several
        /// type sets and produce several entries, each hidden by its own label. After each aux the
        /// index is padded to even, so the next aux starts on a new row, as AuxRows assumes. DBC,
        /// SMBus and custom signals follow one per row.
        /// </summary>
        private void DrawAux(Graphics g, Rectangle rect)
        {
            if (!IsShowAux)
            {
                return;
            }
            Rectangle rtAux = new Rectangle(rect.X, rect.Y + _rectMain.Height - _panelChlView.CellValueAuxHeight / 2, rect.Width, rect.Height - _rectMain.Height);
            rtAux.Inflate(-_panelChlView.BlankWidth, 0);
            Rectangle rtValue = new Rectangle(rtAux.X, rtAux.Y, rtAux.Width / 2, _panelChlView.CellValueAuxHeight);
            int index = 0;
            foreach (AuxChl auxTemp in _channel.ListAuxChl)
            {
                SolidBrush brush = _panelChlView.GetBrush(_channel, auxTemp.AuxID);
                if (Common.ChlType.VoltAuxType.Contains(auxTemp.ChlType))
                {
                    string valueType = string.Format("V{0}", auxTemp.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, auxTemp.Volt, Unit.type.Volt, 0);
                    }
                }

                if (Common.ChlType.CurrAuxType.Contains(auxTemp.ChlType))
                {
                    string valueType = string.Format("I{0}", auxTemp.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        // Current is scaled by the aux channel's own step range, not the main
                        // channel's range.
                        double dScale = Unit.GetCurrScale(auxTemp.CurrStepRange, _channel.DevType);
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, auxTemp.Curr, Unit.type.Curr, 0, dScale);
                    }
                }

                if (Common.ChlType.TempAuxType.Contains(auxTemp.ChlType))
                {
                    string valueType = string.Format("T{0}", auxTemp.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, auxTemp.Temp, Unit.type.Temp, 0);
                    }
                }

                if (Common.ChlType.FixTempAuxType.Contains(auxTemp.ChlType))
                {
                    string valueType = string.Format("FT1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        // FT1 and FT2 come from CCap and DEng, each cast to short, so only the low
                        // 16 bits are used, read as signed.
                        DrawSingleAux(g, rtValue, brush, valueType, (short)auxTemp.CCap, Unit.type.Temp, 0);
                    }
                    valueType = string.Format("FT2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (short)auxTemp.DEng, Unit.type.Temp, 0);
                    }
                }

                if (Common.ChlType.AirPressureAuxType.Contains(auxTemp.ChlType))
                {
                    // 气压辅助通道
                    string valueType = string.Format("P{0}", auxTemp.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        double temp = 0;
                        // The pressure is divided by 1000, from CCap for AirPressure and from DCap
                        // for AirPressure2; any other type in this set shows 0.
                        if (auxTemp.ChlType == Common.ChlType.type.AirPressure)
                        {
                            temp = (int)auxTemp.CCap / 1000.0;
                        }
                        else if (auxTemp.ChlType == Common.ChlType.type.AirPressure2)
                        {
                            temp = (int)auxTemp.DCap / 1000.0;
                        }
                        DrawSingleAux(g, rtValue, brush, valueType, temp, Unit.type.AirPressure, 0);
                    }
                }

                if (Common.ChlType.PressureAuxType.Contains(auxTemp.ChlType))
                {
                    // 压力辅助通道 和 气压辅助通道可组合，将放在一起显示，最好在显示时注明气压与压力类型
                    string valueType = string.Format("FP{0}", auxTemp.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        Rectangle rtV1Type = new Rectangle(rtValue.X, rtValue.Y, rtValue.Width / 2 - 1, rtValue.Height);
                        g.DrawString(valueType, _panelChlView.CellFont, _panelChlView._brushAux, rtV1Type, _panelChlView._stringFormatFar);
                        // Starts from the low 16 bits of CEng read as signed; AirPressure types
                        // use CCap/1000 instead. The value is formatted directly as Pressure1000
                        // rather than through DrawSingleAux.
                        double temp = (short)auxTemp.CEng;
                        if (auxTemp.ChlType == Common.ChlType.type.AirPressure)
                        {
                            temp = (int)auxTemp.CCap / 1000.0;
                        }
                        string strValue = _systemConfig.SysUnit.ToDisplayValueStr(temp, Unit.type.Pressure1000, 1000, true);
                        Rectangle rtV1Value = new Rectangle(rtV1Type.Right - 5, rtV1Type.Y, rtValue.Width - rtV1Type.Width + 5, rtV1Type.Height);
                        g.DrawString(strValue, _panelChlView.CellFont, brush, rtV1Value, _panelChlView._stringFormatFar);
                    }
                }

                if (Common.ChlType.FireTemAuxType.Contains(auxTemp.ChlType))
                {
                    string valueType = string.Format("FT1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        // The two readings are the low and high 32-bit halves of CEng, each read
                        // as a signed int.
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)auxTemp.CEng, Unit.type.Temp, 0);
                    }
                    valueType = string.Format("FT2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)(auxTemp.CEng >> 32), Unit.type.Temp, 0);
                    }
                }

                if (auxTemp.ChlType == Common.ChlType.type.FlowMeter)
                {
                    // If this aux has an odd entry count and is not first, a blank left cell comes
                    // first, so its last entry completes a row. Example: index 2 and 3 entries:
                    // the blank goes at left, then entries fill right, left, right, ending at
                    // index 6.
                    if (index != 0 && AuxRows(auxTemp, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                    }
                    // The flow meter packs six readings as 32-bit halves: T11/T12 from CCap,
                    // T21/T22 from DCap, and TP1/TP2 from CEng with one decimal.
                    string valueType = string.Format("T11");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)auxTemp.CCap, Unit.type.Temp, 0);
                    }
                    valueType = string.Format("T12");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)(auxTemp.CCap >> 32), Unit.type.Temp, 0);
                    }
                    valueType = string.Format("T21");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)auxTemp.DCap, Unit.type.Temp, 0);
                    }
                    valueType = string.Format("T22");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)(auxTemp.DCap >> 32), Unit.type.Temp, 0);
                    }
                    valueType = string.Format("TP1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)auxTemp.CEng, Unit.type.Pressure1000, 1);
                    }
                    valueType = string.Format("TP2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)(auxTemp.CEng >> 32), Unit.type.Pressure1000, 1);
                    }
                }

                if (auxTemp.ChlType == Common.ChlType.type.GuiGang)
                {
                    // Sub-drawers take rtAux, rtValue and index by reference so that the grid
                    // position carries on after them.
                    DrawAuxT8F2(auxTemp, brush, g, ref rtAux, ref rtValue, ref index);
                }

                if (auxTemp.ChlType == Common.ChlType.type.Custom)
                {
                    DrawAuxCustom(auxTemp, brush, g, ref rtAux, ref rtValue, ref index);
                }

                if (auxTemp.ChlType == Common.ChlType.type.Naf)
                {
                    if (index != 0 && AuxRows(auxTemp, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                    }

                    string valueType = string.Empty;
                    // T1–T12 are signed 16-bit fields: i 1–4 come from CCap, 5–8 from DCap, 9–12
                    // from CEng. The shift is ((i-1)%4)*16 because % and * bind tighter than >>.
                    // Example: i=6 reads DCap bits 16–31.
                    for (int i = 1; i <= 12; i++)
                    {
                        ulong ultemp = auxTemp.CCap;
                        if (i > 8)
                        {
                            ultemp = auxTemp.CEng;
                        }
                        else if (i > 4 && i <= 8)
                        {
                            ultemp = auxTemp.DCap;
                        }
                        valueType = string.Format("T{0}", i);
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                        {
                            NextAuxRect(rtAux, ref rtValue, ref index);
                            DrawSingleAux(g, rtValue, brush, valueType, (short)((ultemp >> (i - 1) % 4 * 16) & 0xffff), Unit.type.Temp, 0);
                        }

                    }

                    valueType = string.Format("P1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        // P1 and P2 are the low and high 32-bit halves of DEng, shown with one
                        // decimal.
                        DrawSingleAux(g, rtValue, brush, valueType, (int)(uint)auxTemp.DEng, Unit.type.Pressure1000, 1);
                    }
                    valueType = string.Format("P2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, brush, valueType, (int)((uint)(auxTemp.DEng >> 32)), Unit.type.Pressure1000, 1);
                    }
                }

                // Padding to an even index ends the row, so the next aux channel starts at the
                // left of a new row.
                if (index % 2 != 0)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }

            }
            // DBC-type entries use the full aux width. The panel relayout check runs before them
            // because the row count may have changed since the cell rectangles were computed.
            rtValue.Width = rtAux.Width;
            CellHeightChanged(rtAux);

            // Every virtual aux channel draws the DBC, SMBus and custom-variable signals tied to
            // its AuxID, using the DBC brush.
            foreach (Common.VirtualAuxChl auxTemp in _channel.ListVirtualAuxChl)
            {
                SolidBrush brush = _panelChlView.GetDBCBrush(_channel, auxTemp.AuxID);
                DrawAuxDBC(auxTemp, brush, g, ref rtAux, ref rtValue, ref index);
            }
        }

        /// <summary>
        /// Three layouts by start mode. The 10PPM logistics modes show TL/TU from CCap bits 0–15
        /// and 32–47. M2 and the two CP modes show T1/T2 from the low 16 bits of CCap/DCap and P
        /// from the low 32 bits of CEng, without the odd-count padding. All other modes show eight
        /// temperatures from the four 16-bit fields of CCap and DCap, plus two pressures.
        /// </summary>
        private void DrawAuxT8F2(AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux, ref Rectangle rtValue, ref int index)
        {
            if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
            {
                if (index != 0 && AuxRows(aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }
                string valueType = string.Format("TL");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, valueType, (short)(aux.CCap & 0xffff), Unit.type.Temp, 0);
                }
                valueType = string.Format("TU");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, string.Format("TU"), (short)((aux.CCap >> 32) & 0xffff), Unit.type.Temp, 0);
                }
                return;
            }
            else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee) || _systemConfig.sysSet.StartModee == SystemSet.StartMode.CP_Augsut || _systemConfig.sysSet.StartModee == SystemSet.StartMode.CP_Auxust1)
            {
                string valueType = string.Format("T1");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, valueType, (short)(aux.CCap & 0xffff), Unit.type.Temp, 0);
                }
                valueType = string.Format("T2");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, valueType, (short)(aux.DCap & 0xffff), Unit.type.Temp, 0);
                }
                valueType = string.Format("P");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(valueType))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, brush, valueType, (int)(aux.CEng & 0xffffffffL), Unit.type.Pressure1000, 1);
                }
                return;
            }

            if (index != 0 && AuxRows(aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
            }
            string valueTypeLTemp = string.Format("TL1");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeLTemp))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeLTemp, (short)(aux.CCap & 0xffff), Unit.type.Temp, 0);
            }

            string valueTypeRTemp = string.Format("TR1");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeRTemp))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeRTemp, (short)((aux.CCap >> 16) & 0xffff), Unit.type.Temp, 0);
            }
            string valueTypeUTemp = string.Format("TU1");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeUTemp))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeUTemp, (short)((aux.CCap >> 32) & 0xffff), Unit.type.Temp, 0);
            }
            string valueTypeDTemp = string.Format("TD1");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeDTemp))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeDTemp, (short)((aux.CCap >> 48) & 0xffff), Unit.type.Temp, 0);
            }

            string valueTypeLTemp2 = string.Format("TL2");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeLTemp2))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeLTemp2, (short)(aux.DCap & 0xffff), Unit.type.Temp, 0);
            }

            string valueTypeRTemp2 = string.Format("TR2");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeRTemp2))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeRTemp2, (short)((aux.DCap >> 16) & 0xffff), Unit.type.Temp, 0);
            }
            string valueTypeUTemp2 = string.Format("TU2");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeUTemp2))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeUTemp2, (short)((aux.DCap >> 32) & 0xffff), Unit.type.Temp, 0);
            }
            string valueTypeDTemp2 = string.Format("TD2");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeDTemp2))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeDTemp2, (short)((aux.DCap >> 48) & 0xffff), Unit.type.Temp, 0);
            }


            // P1 and P2 are the low and high 32-bit halves of CEng, each read as a signed int with
            // one decimal.
            string valueTypeLPress = string.Format("P1");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeLPress))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeLPress, (int)(aux.CEng & 0xffffffffL), Unit.type.Pressure1000, 1);
            }
            string valueTypeRPress = string.Format("P2");
            if (!_systemConfig.ListHideLargeAuxParam.Contains(valueTypeRPress))
            {
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, valueTypeRPress, (int)((aux.CEng >> 32) & 0xffffffffL), Unit.type.Pressure1000, 1);
            }
        }

        /// <summary>
        /// Short custom values are drawn in order until the first zero type entry. Double values
        /// walk their whole list and rely on DrawSingleCustomDValue to skip out-of-range types.
        /// Custom IDs are numbered from 1.
        /// </summary>
        private void DrawAuxCustom(AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux, ref Rectangle rtValue, ref int index)
        {
            string strVAlue = string.Empty;
            for (int i = 0; i < aux.ListCustomDataType.Count; i++)
            {
                if (aux.ListCustomDataType[i] == 0)
                {
                    break;
                }
                DrawSingleCustomValue((short)aux.ListCustomData[i], (DataFlag.Custom)aux.ListCustomDataType[i], aux.AuxID, (i + 1), rtAux, ref rtValue, brush, g, ref index);
            }

            for (int i = 0; i < aux.ListCustomDDataType.Count; i++)
            {
                DrawSingleCustomDValue(aux.ListCustomDData[i], (DataFlag.CustomDUnit)aux.ListCustomDDataType[i], aux.AuxID, (i + 1), rtAux, ref rtValue, brush, g, ref index);
            }
        }

        /// <summary>
        /// The label comes from DataFlag.Text; an empty label skips the entry without using a grid
        /// cell. The two UShort types read the 16 bits as unsigned, so -1 becomes 65535.
        /// </summary>
        private void DrawSingleCustomValue(short sValue, Common.DataFlag.Custom t, int nAuxID, int nCustomID, Rectangle rtAux, ref Rectangle rtValue, SolidBrush brush, Graphics g, ref int index)
        {
            string strVAlue = Common.DataFlag.Text(t, nAuxID, nCustomID);
            if (string.IsNullOrWhiteSpace(strVAlue))
            {
                return;
            }
            if (!_systemConfig.ListHideLargeAuxParam.Contains(strVAlue))
            {
                double dValue = sValue;
                if (t == Common.DataFlag.Custom.CUsAux_UShort || t == Common.DataFlag.Custom.CSAux_UShort)
                {
                    dValue = (ushort)sValue;
                }
                Unit.type unitType = Common.DataFlag.GetUnitType(t);
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, brush, strVAlue, dValue, unitType, 0);
            }
        }

        /// <summary>
        /// Types at or below None, or at or above Length, are ignored. Otherwise the value is
        /// multiplied by the scale of the type's unit before display.
        /// </summary>
        private void DrawSingleCustomDValue(double dValue, Common.DataFlag.CustomDUnit t, int nAuxID, int nCustomID, Rectangle rtAux, ref Rectangle rtValue, SolidBrush brush, Graphics g, ref int index)
        {
            if (t <= Common.DataFlag.CustomDUnit.None || t >= Common.DataFlag.CustomDUnit.Length)
            {
                return;
            }

            string strValue = Common.DataFlag.Text(t, nAuxID, nCustomID);
            if (!_systemConfig.ListHideLargeAuxParam.Contains(strValue))
            {
                dValue *= Common.Unit.GetScale(Common.DataFlag.GetUnit(t));
                NextAuxRect(rtAux, ref rtValue, ref index);
                Unit.type unitType = Common.DataFlag.GetUnitType(t);
                DrawSingleAux(g, rtValue, brush, strValue, dValue, unitType, 0);
            }
        }

        /// <summary>
        /// The index is post-incremented. An even index starts a new row at the left, and an odd
        /// index moves to the right half of the same row. Example from index 0: left of row 1,
        /// right of row 1, then left of row 2.
        /// </summary>
        private void NextAuxRect(Rectangle rtAux, ref Rectangle rect, ref int index)
        {
            if (index++ % 2 == 0)
            {
                rect.X = rtAux.X;
                rect.Y += _panelChlView.CellValueAuxHeight;
            }
            else
            {
                rect.X = rtAux.X + rtAux.Width / 2;
            }
        }

        /// <summary>
        /// Only capacity, energy and current are divided by dScale, which defaults to 1. The label
        /// is right-aligned in the left half minus 1 pixel. The value is right-aligned in the rest,
        /// starting 5 pixels into the label area, with nRadio decimals.
        /// </summary>
        private void DrawSingleAux(Graphics g, Rectangle rect, SolidBrush brush, string strValueType, double dValue, Unit.type unitType, int nRadio, double dScale = 1)
        {
            switch (unitType)
            {
                case Unit.type.CapAh:
                case Unit.type.EngWh:
                case Unit.type.Curr:
                    dValue /= dScale;
                    break;
            }

            Rectangle rtV1Type = new Rectangle(rect.X, rect.Y, rect.Width / 2 - 1, rect.Height);
            g.DrawString(strValueType, _panelChlView.CellFont, _panelChlView._brushAux, rtV1Type, _panelChlView._stringFormatFar);

            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);
            Rectangle rtV1Value = new Rectangle(rtV1Type.Right - 5, rtV1Type.Y, rect.Width - rtV1Type.Width + 5, rtV1Type.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtV1Value, _panelChlView._stringFormatFar);
        }

        //将DBC辅助通道显示到控件
        private void DrawAuxDBC(VirtualAuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux, ref Rectangle rtValue, ref int index)
        {
            // While bRequery is set, DBC data is reloaded for this channel's test when the aux
            // reports a test-ID change or nothing is loaded yet. bRequery is cleared only once
            // something has loaded, so an empty load is retried on later paints. Relayout follows
            // because the row count may change.
            if (_channel.bRequery) //重查一下DBC数据库
            {
                if (aux.bTestIDChange || 0 == Grouping.GetAllSignalAndVarCount(_channel.ListDbc, _channel.Smbus, _channel.CusVarGroup))
                {
                    DBC.Net.DBCDecode.GetChlDBCdata(CurrentClient.SvrIP, (byte)_channel.DevType, _channel.DevID, _channel.UnitID,
                        _channel.ChlID, _channel.ListDbc, _channel.Smbus, _channel.CusVarGroup, _channel.TestID, -1);
                    CellHeightChanged(rtAux);
                    if (Grouping.GetAllSignalAndVarCount(_channel.ListDbc, _channel.Smbus, _channel.CusVarGroup) > 0)
                    {
                        _channel.bRequery = false;
                    }
                }
            }

            // Each signal whose AuxID matches and whose label is not hidden gets a row. The label
            // is the comment when AuxDBCShowCommentInLarge is set and the comment is not empty.
            // The decoded raw and scaled values are written back into the signal object.
            foreach (Common.DBC dbc in _channel.ListDbc) //循环列表中的每一个DBC
            {
                foreach (DBCMessage dbcm in dbc.messages)//循环DBC中的每个消息
                {
                    foreach (DBCSignal dbcs in dbcm.vSignals)//循环消息中的每个信号
                    {
                        string strValueName = dbcs.strName;
                        if (_systemConfig.AuxDBCShowCommentInLarge && !String.IsNullOrEmpty(dbcs.strComment))
                        {
                            strValueName = dbcs.strComment;
                        }
                        if (_systemConfig.ListHideLargeAuxParam.Contains(strValueName))
                        {
                            continue;
                        }

                        if (dbcs.AuxID == aux.AuxID)
                        {
                            NextDBCAuxRect(rtAux, ref rtValue);

                            // Bits are taken from the aux data at DataPos for iLength bits, then
                            // converted with the factor, offset and signedness.
                            dbcs.nRawValue = Common.DBC.GetRawValue(aux.ListData, (int)dbcs.DataPos, (int)dbcs.iLength);
                            dbcs.dValue = Common.DBC.GetValue(dbcs.nRawValue, dbcs.dFactor, dbcs.dOffset, dbcs.IsSigned, (int)dbcs.iLength);

                            string strValue = string.Format("{0}{1}", dbcs.dValue, dbcs.Unit);
                            DrawSingleDBCAux(g, rtValue, brush, strValueName, strValue);
                        }
                    }
                }
            }

            foreach (Common.Chip chip in _channel.Smbus.listChip)
            {
                foreach (Common.Register register in chip.listReg)
                {
                    foreach (Common.BitRegister bitRegister in register.listBit)
                    {
                        // Bit registers with nFormat 10 are never shown in this list.
                        if (bitRegister.nFormat == 10)
                        {
                            continue;
                        }

                        string strValueName = bitRegister.Name;
                        if (_systemConfig.AuxDBCShowCommentInLarge && !String.IsNullOrEmpty(bitRegister.Comment))
                        {
                            strValueName = bitRegister.Comment;
                        }
                        if (_systemConfig.ListHideLargeAuxParam.Contains(strValueName))
                        {
                            continue;
                        }

                        if (bitRegister.AuxID == aux.AuxID)
                        {
                            NextDBCAuxRect(rtAux, ref rtValue);

                            double dData = Common.DBC.GetValue(Common.DBC.GetRawValue(aux.ListData, (int)bitRegister.DataPos, (int)bitRegister.Length),
                                bitRegister.nFormat, (int)bitRegister.Length);
                            string strValue = string.Format("{0}{1}", dData, bitRegister.Unit);
                            DrawSingleDBCAux(g, rtValue, brush, strValueName, strValue);
                        }
                    }
                }
            }

            foreach (Common.CustomVar var in _channel.CusVarGroup.ListCusGroup)
            {
                if (_systemConfig.ListHideLargeAuxParam.Contains(var.Name))
                {
                    continue;
                }

                if (var.AuxID == aux.AuxID)
                {
                    NextDBCAuxRect(rtAux, ref rtValue);

                    // The first four bytes of the 32-bit raw value are reinterpreted as a
                    // single-precision float, not converted numerically.
                    float dData = BitConverter.ToSingle(BitConverter.GetBytes(Common.DBC.GetRawValue(aux.ListData, (int)var.DataPos, 32)), 0);
                    string strValue = string.Format("{0}{1}", dData, var.Unit);
                    DrawSingleDBCAux(g, rtValue, brush, var.Name, strValue);
                }
            }
        }

        /// <summary>
        /// Each DBC entry takes a full row at the left; unlike NextAuxRect there is no two-column
        /// index.
        /// </summary>
        private void NextDBCAuxRect(Rectangle rtAux, ref Rectangle rect)
        {
            rect.X = rtAux.X;
            rect.Y += _panelChlView.CellValueAuxHeight;
        }

        /// <summary>
        /// The name is left-aligned in the first two thirds of the row, starting 2 pixels in. The
        /// value is right-aligned in the remainder, less 4 pixels.
        /// </summary>
        private void DrawSingleDBCAux(Graphics g, Rectangle rect, SolidBrush brush, string strValueName, string strValue)
        {
            Rectangle rtV1Type = new Rectangle(rect.X + 2, rect.Y, rect.Width * 2 / 3, rect.Height);
            g.DrawString(strValueName, _panelChlView.CellFont, _panelChlView._brushAux, rtV1Type, _panelChlView._stringFormatNear);

            Rectangle rtV1Value = new Rectangle(rtV1Type.Right, rtV1Type.Y, rect.Width - rtV1Type.Width - 4, rtV1Type.Height);
            g.DrawString(strValue, _panelChlView.CellFont, brush, rtV1Value, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// The expected aux height is (AuxRows()+1) aux rows. Example: 3 rows of 20 pixels expect
        /// 80. A mismatch while aux values are shown makes the panel recompute every cell's
        /// rectangle.
        /// </summary>
        private void CellHeightChanged(Rectangle rtAux)
        {
            if (IsShowAux && rtAux.Height != (AuxRows() + 1) * _panelChlView.CellValueAuxHeight)
            {
                _panelChlView.ResetAllCellRect();
            }
        }
        #endregion

    }
}
