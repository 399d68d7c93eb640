/*
 * Draws one channel cell of the large view onto a WPF DrawingContext: background, flashes, tag and
 * status text first, then the main values, then an auxiliary block under them. OnRender fixes the
 * drawing order, and DrawValue draws the main column before choosing one of three auxiliary
 * layouts by device family. Main rows move down one cell at a time through NextMainRect, auxiliary
 * values fill a two-column grid through NextAuxRect, and DBC, SMBus and custom variables take
 * whole rows through NextDBCAuxRect. The finish time and start date come from the channel, a
 * database query or a local data file and are cached in fields until DrawMain or OnStartTest
 * clears them. AuxRows counts the auxiliary rows, and CellHeightChanged compares that count with
 * the drawn height and asks the panel to re-lay all cells when they differ.
 */
using Common;
using static Common.Nda.Curve;
using Common.Ndc;
using Curve;
using DBC.Net;
using Network;
using System;
using static ZedGraph.GraphPaneBorderSides;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WpfCommon.Helpers;

namespace WpfBTS.ChlView
{
    /// <summary>
    /// Large-cell renderer built on BatteryBase; it holds only the finish-time and start-date
    /// caches itself, and reads everything else (_channel, _rect, _rectMain, _isShowAux,
    /// _panelChlView, _systemConfig) from the base class and the shared panel.
    /// </summary>
    public class BatteryLarge : BatteryBase
    {
        /// <summary>
        /// In AuxRows, device types numbered below this limit have the running cell count bumped to
        /// even after each aux channel, so each such channel's values end on a full row of the
        /// two-column grid.
        /// </summary>
        const int DevTypeAuxAlignLimit = 27;
        /// <summary>
        /// GetParaUnit prints a unit for a TIME_HHMMSSCC value only when the configured unit index
        /// is below this count; any higher index gives an empty unit string.
        /// </summary>
        const int TimeUnitIndexCount = 8;

        /// <summary>
        /// Finish-time cache for GetEndTime. Once the flag is set, later calls return _endTime
        /// without a database read; DrawMain clears both in its testing branch, so the next idle
        /// draw looks the time up again.
        /// </summary>
        bool _haveEndTime = false;
        string _endTime = string.Empty;
        /// <summary>
        /// Start-date cache for GetStartDate; OnStartTest clears both so a new test reads its own
        /// start date instead of the previous one.
        /// </summary>
        bool _haveStartDate = false;
        string _startDate = string.Empty;

        #region 构造
        public BatteryLarge(ChlViewPanel demo, Channel channelItem, IClient client)
            : base(demo, channelItem, client)
        {
            // Aux values start visible unless the system config hides them by default in the large
            // view, and IsLockAux starts as the inverse of that choice.
            IsShowAux = !_systemConfig.HideAuxDefaultInLarge;
            IsLockAux = !IsShowAux;
        }
        #endregion

        #region 绘制
        /// <summary>
        /// Later draws paint over earlier ones, so the background and flashes go first, then the
        /// selection border and lock pattern, and the tag, status and values last so they stay on
        /// top. Any exception is logged and ends this render, leaving whatever was already drawn.
        /// </summary>
        public override void OnRender(System.Windows.Media.DrawingContext g)
        {
            try
            {
                DrawBatteryBackground(g,_rect);

                DrawAuxLock(g);

                DrawAuxSplitLine(g);

                DrawStatusFlash(g);

                // Row counter passed by ref through the reserve-pause flash, reserve-pause time
                // and language calls, so each can move it on and the next one draws below.
                int reserveRow = 0;
                DrawReservePauseFlash(g, ref reserveRow);

                DrawReservePausePreTime(g, ref reserveRow);

                DrawChlLanguage(g, ref reserveRow);

                DrawSelectedBolder(g,_rect);

                DrawLockBackgroundPattern(g, _rectMain);

                DrawChannelTag(g);

                DrawStatus(g);

                DrawValue(g);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 辅助相关
        /// <summary>
        /// Counts the auxiliary rows this cell needs. Aux channel items count as grid cells, two to
        /// a row, so the cell total is padded to even and halved; DBC, custom-variable and SMBus
        /// rows are then added whole. Example: aux channels with 3 and 2 visible items on a device
        /// type below the limit give 3, bumped to 4, plus 2 is 6, halved to 3 rows, before any DBC
        /// rows.
        /// </summary>
        public int AuxRows()
        {
            int nHasAuxRows = 0;

            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                nHasAuxRows += AuxRows(ChlItem, aux, _systemConfig.ListHideLargeAuxParam);
                // Below the device-type limit an odd running total is bumped after each aux
                // channel: a channel with 3 items occupies 4 cells, leaving the next channel to
                // start on a new row.
                if ((int)ChlItem.DevType < DevTypeAuxAlignLimit && nHasAuxRows % 2 != 0)
                {
                    nHasAuxRows++;
                }
            }

            // 9S devices also count aux channels that the current client maps to this channel ID;
            // each contributes two cells, the voltage and temperature pair DrawAux9 draws for it.
            if (Common.DevType.Is9S(ChlItem.DevType))
            {
                //主机辅助
                uint zwjnuid = ChlItem.ZwjNuid;
                List<Common.Channel> listChl = (WpfCommon.RuntimeData.CurrClient as Network.Client9).LookForAuxChls(zwjnuid).Where(f => f.AuxMapChlID == ChlItem.ChlID).ToList();
                if (listChl.Count > 0)
                {
                    nHasAuxRows += listChl.Count * 2;
                }
            }

            // Round up before halving so a lone last cell still gets its own row: 5 cells become 6
            // and then 3 rows.
            if (nHasAuxRows % 2 != 0)
            {
                nHasAuxRows++;
            }

            nHasAuxRows /= 2;

            // DBC signals, custom variables and SMBus bits each take a full-width row in
            // DrawAuxDBC, so their counts are added after the halving rather than before.
            nHasAuxRows += DBCAuxRows(ChlItem.ListDbc, ChlItem.CusVarGroup, _systemConfig.ListHideLargeAuxParam);
            nHasAuxRows += SmbusAuxRows(ChlItem.Smbus, _systemConfig.ListHideLargeAuxParam);
            return nHasAuxRows;
        }
        /// <summary>
        /// The main column is drawn first; the aux layout then depends on device family: Plus
        /// devices, 9S devices, or every other type through DrawAux.
        /// </summary>
        private void DrawValue(System.Windows.Media.DrawingContext g)
        {
            DrawMain(g, _rect);

            if (DevType.IsPlus(_channel.DevType))
            {
                DrawAuxPlus(g, _rect);
            }
            else if (DevType.Is9S(_channel.DevType))
            {
                DrawAux9(g, _rect);
            }
            else
            {
                DrawAux(g, _rect);
            }
        }
        /// <summary>
        /// Draws the main parameter column. Idle-like channels get a narrow centred column with
        /// voltage, finish time and free time; otherwise the finish-time cache is reset, cycle and
        /// step take two rows, and each enabled value type follows in a fixed order, one row each,
        /// with the curve taking two.
        /// </summary>
        private void DrawMain(System.Windows.Media.DrawingContext g, System.Windows.Rect rect)
        {
            // Runs before any value is drawn; the 9S getters used further down (GetChlCap9,
            // GetChlEng9, GetChlTotalTime9) are read only after it.
            GetChlRtParam9();

            Rect rectMain = GetMainParamRect();
            // Insets the main rect by BlankWidth on both the left and the right; its height and Y
            // stay unchanged.
            rectMain.Inflate(-_panelChlView.BlankWidth, 0);
            // The idle branch tests the list from GetMainDisplayType(true), and the testing branch
            // tests the one from GetMainDisplayType(false).
            List<ChlViewDisplay.type> listMainDisplayType = _panelChlView.GetMainDisplayType(false);
            List<ChlViewDisplay.type> listAllMainDisplayType = _panelChlView.GetMainDisplayType(true);

            // NOTEST takes the idle layout in every case; the pause, wait, reserve and free states
            // take it only when ShowFreeWhenPrt is set, and otherwise they draw the live values
            // like a running channel.
            if (_channel.WorkTypee == WorkType.type.NOTEST || (_systemConfig.ShowFreeWhenPrt &&
                                      (_channel.WorkTypee == WorkType.type.PauseFree ||
                                      _channel.WorkTypee == WorkType.type.bant ||
                                      _channel.WorkTypee == WorkType.type.WaitStart ||
                                      _channel.WorkTypee == WorkType.type.bantForwardStatus ||
                                      _channel.WorkTypee == WorkType.type.ReservePauseStatus ||
                                      _channel.WorkTypee == WorkType.type.ChangeFreeStatus)))
            {
                // When the cell is wider than one value plus unit, the column is centred at
                // exactly that width: width 200, ValueWidth 80 and UnitWidth 40 give X += 40 and
                // width 120. A narrower cell keeps its full width.
                if (rectMain.Width > _panelChlView.ValueWidth + _panelChlView.UnitWidth)
                {
                    rectMain.X += (rectMain.Width - _panelChlView.ValueWidth - _panelChlView.UnitWidth) / 2;
                    rectMain.Width = (_panelChlView.ValueWidth + _panelChlView.UnitWidth);
                }

                // 以运行最大的行数为准
                int nRuningRow = _panelChlView.MainRunDisplayCount;
                int nFinishRow = _panelChlView.MainFinshDisplayCount;
                // Moves the idle rows down by half the gap between the running and finished row
                // counts, with integer division: 9 running and 4 finished give (9 - 4) / 2 = 2
                // rows. No shift when the finished count is not smaller.
                int rows = 0;
                if (nRuningRow > nFinishRow)
                {
                    rows = (nRuningRow - nFinishRow);
                    rows /= 2;
                }

                rectMain.Y += (_panelChlView.CellValueHeight * rows);

                //运行
                if (listAllMainDisplayType.Contains(ChlViewDisplay.type.type_volt))
                {
                    // bCenter true draws the voltage with its unit centred across the whole cell
                    // instead of as a title and value pair.
                    DrawVolt(g, rectMain, true);
                    NextMainRect(ref rectMain);
                }

                if (listAllMainDisplayType.Contains(ChlViewDisplay.type.type_finshtime))
                {
                    // The finish time may wrap onto two rows, so the rect is advanced as many
                    // times as DrawFinishTime reports.
                    int nRows = 0;
                    DrawFinishTime(g, rectMain, out nRows);
                    for (int i = 0; i < nRows; i++)
                    {
                        NextMainRect(ref rectMain);
                    }
                }
                if (listAllMainDisplayType.Contains(ChlViewDisplay.type.type_freeTime))
                {
                    // DrawFreeTime reports a single row, so this loop advances the rect once.
                    int nRows = 0;
                    DrawFreeTime(g, rectMain, out nRows);
                    for (int i = 0; i < nRows; i++)
                    {
                        NextMainRect(ref rectMain);
                    }
                }
            }
            else
            {
                // Clearing the finish-time cache while the channel tests means the next switch to
                // an idle state fetches a fresh finish time rather than reusing one from an
                // earlier test.
                _haveEndTime = false;
                _endTime = string.Empty;
                // Cycle and step fill the first two rows; the rect comes back two rows lower, or
                // unchanged when a 9S channel is at step 0 and the method returns early.
                DrawCycleStep(g, ref rectMain);
                // 测试
                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_volt))
                {
                    DrawVolt(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_curr))
                {
                    DrawCurr(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_cap))
                {
                    DrawCap(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_total_cap))
                {
                    DrawTotalCap(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                // Energy is left out in the ALDETOR start mode even when the panel enables it, and
                // the next value moves up a row.
                if (!SystemSet.IsALDETOR(_systemConfig.sysSet.StartModee) && listMainDisplayType.Contains(ChlViewDisplay.type.type_eng))
                {
                    DrawEng(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_total_eng))
                {
                    DrawTotalEng(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_cap_rate))
                {
                    DrawCapRate(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_stepTime))
                {
                    DrawStepTime(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_totaltime))
                {
                    DrawTotalTime(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_startdate))
                {
                    DrawStartDate(g, rectMain);
                    NextMainRect(ref rectMain);
                }

                // The curve image spans two rows, so the rect advances twice after it.
                if (listMainDisplayType.Contains(ChlViewDisplay.type.type_curve))
                {
                    DrawCurve(g, rectMain);
                    NextMainRect(ref rectMain);
                    NextMainRect(ref rectMain);
                }
            }
        }

        /// <summary>
        /// Chooses the text for the top-right corner. While running it is the step type. When
        /// stopped, a set auto-line status wins; otherwise free states with a non-zero voice/light
        /// state show the beep text, a reserve pause with a positive timeout shows the timeout
        /// text, and all other states show the work-type text.
        /// </summary>
        private void DrawStatus(System.Windows.Media.DrawingContext g)
        {
            string strStatus = string.Empty;

            if (!_channel.IsRunning)
            {
                if (!string.IsNullOrWhiteSpace(_channel.AutoLineStatus))
                {
                    strStatus = _channel.AutoLineStatus;
                }
                else if (_channel.WorkTypee == WorkType.type.PauseFree || _channel.WorkTypee == WorkType.type.ChangeFreeStatus)
                {
                    if (_channel.VoiceLightState != 0)
                    {
                        strStatus = Common.Resource.Resource.beep;
                    }
                    else
                    {
                        strStatus = Common.WorkType.Text(_channel.WorkTypee);
                    }
                }
                else if (_channel.WorkTypee == WorkType.type.ReservePauseStatus && _channel.ReservePauseTimeOut > 0)
                {
                    strStatus = Common.Resource.Resource.reservePauseOverTime;
                }
                else
                {
                    strStatus = Common.WorkType.Text(_channel.WorkTypee);
                }
            }
            else
            {
                // A running channel drops any stored auto-line status, so that message does not
                // return once the channel stops again.
                _channel.AutoLineStatus = string.Empty;
                strStatus = Common.StepType.Text(_channel.StepType);
            }

            Rect rtRIght = this.GetCellRightTopRect();
            // GetGlyphRun can hand back null, and then no status text is drawn.
            GlyphRun texttitlerun = _panelChlView.GetGlyphRun(strStatus, rtRIght, TextAlignment.Right);
            if (texttitlerun != null)
            {
                g.DrawGlyphRun(GetStatusForeground(), texttitlerun);
            }
        }

        /// <summary>
        /// Fills two rows, cycle count then step ID. The cycle is shown one-based, so Cycle 0 reads
        /// "1". Plus devices join all SubStepID levels with dashes, for example {2, 1, 3} gives
        /// "2-1-3". Other devices at step 0 leave both strings empty and draw empty rows.
        /// </summary>
        public void DrawCycleStep(System.Windows.Media.DrawingContext g, ref Rect rect)
        {
            string strCycleCount = string.Empty;
            string strStepID = string.Empty;
            if (DevType.Is9S(_channel.DevType))
            {
                    // A 9S channel at step 0 returns before drawing, so neither row is drawn and
                    // the caller's rect is not advanced.
                    if (_channel.StepID == 0)
                    {
                        return;
                    }
                    else
                    {
                        strCycleCount = (_channel.Cycle + 1).ToString();
                        strStepID = _channel.StepID.ToString();
                    }
            }
            else if (DevType.IsPlus(_channel.DevType))
            {
                // Builds "-a-b-c" one level at a time and lets the TrimStart below drop the
                // leading dash; with no sub-steps both cycle and step stay empty.
                if (_channel.SubStepID != null && _channel.SubStepID.Count() > 0)
                {
                    foreach (var item in _channel.SubStepID)
                    {
                        strStepID += "-" + item.ToString();
                    }

                    strCycleCount = (_channel.Cycle + 1).ToString();
                }
            }
            else
            {
                    if (_channel.StepID != 0)
                    {
                        strStepID = _channel.StepID.ToString();
                        strCycleCount = (_channel.Cycle + 1).ToString();
                    }
            }

            DrawingContextJustify(g, rect, Common.Resource.Resource.cycleID, strCycleCount);
            NextMainRect(ref rect);
            // TrimStart removes the leading dash added for Plus sub-steps; step IDs from the other
            // branches have none to remove.
            DrawingContextJustify(g, rect, Common.Resource.Resource.stepID, strStepID.TrimStart('-'));
            NextMainRect(ref rect);
        }

        /// <summary>
        /// Total time is zero for NOTEST; otherwise the channel's TotalTime, replaced on 9S devices
        /// by GetChlTotalTime9, formatted as TIME_HHMMSSCC with its unit type passed for the
        /// layout.
        /// </summary>
        private void DrawTotalTime(System.Windows.Media.DrawingContext g, Rect rect)
        {
            string strTotalTime = string.Empty;

            if (_channel.WorkTypee == WorkType.type.NOTEST)
            {
                strTotalTime = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.TIME_HHMMSSCC, 0.0f);
            }
            else
            {
                ulong total = (ulong)_channel.TotalTime;
                if (Common.DevType.Is9S(_channel.DevType))
                {
                    total = GetChlTotalTime9();
                }
                strTotalTime = _systemConfig.SysUnit.ToDisplayValueStr((double)total, Unit.type.TIME_HHMMSSCC, 0.0f);
            }
            this.DrawingContextJustify(g, rect, Common.Resource.Resource.totalTime, strTotalTime, Unit.type.TIME_HHMMSSCC);
        }

        private void DrawModeOpenClose(System.Windows.Media.DrawingContext g,  Rect rect)
        {
            string strOpenClose;

            if (((int)_channel.IR & 0x1) == 0)
            {
                strOpenClose = Common.Resource.Resource.close;
            }
            else
            {
                strOpenClose = Common.Resource.Resource.Open;
            }

            DrawingContextJustify(g, rect, Common.Resource.Resource.ModeOpenClose, strOpenClose);
        }

        private void DrawPolarStatus(System.Windows.Media.DrawingContext g, Rect rect)
        {
            string strPolar;

            if (((int)_channel.IR & 0x10) == 0)
            {
                strPolar = Common.Resource.Resource.positive;
            }
            else
            {
                strPolar = Common.Resource.Resource.negative;
            }

            DrawingContextJustify(g, rect, Common.Resource.Resource.polarStatus, strPolar);
        }
        /// <summary>
        /// The date comes from GetStartDate's cache, so the database is read once per test rather
        /// than on every frame.
        /// </summary>
        private void DrawStartDate(System.Windows.Media.DrawingContext g, Rect rect)
        {
            string strStartDate = GetStartDate();

            DrawingContextJustify(g, rect, Common.Resource.Resource.startDate, strStartDate);
        }
        #endregion

        #region 曲线
        /// <summary>
        /// Turns the channel's real-time buffer into a voltage series and a current series plotted
        /// against milliseconds since the first sample. An empty buffer draws nothing, and any
        /// exception is logged at debug level and skips the curve.
        /// </summary>
        private void DrawCurve(System.Windows.Media.DrawingContext g, Rect rect)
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
                foreach (RtCurveItem item in _channel.ListRtCurveData)
                {
                    // X is relative to the first sample: a sample taken 1.5 s after it gets 1500.
                    xd.Add((item.AbsTime - _channel.ListRtCurveData[0].AbsTime).TotalMilliseconds);
                    yd1.Add(item.Volt);

                    // A sample with a zero range falls back to the channel's charge current range
                    // before the scale is looked up.
                    float current = item.Range;
                    if (Common.BTS.IsZero(current))
                    {
                        current = _channel.ChgCurrRange;
                    }

                    var nScale = Unit.GetCurrScale(current, _channel.DevType);
                    yd2.Add(item.Curr / nScale);
                }

                UpdateCurve(g, rect, xd, yd1, yd2);
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
        }
        /// <summary>
        /// Renders the chart off-screen and paints it into the cell. The shared chart is sized for
        /// this cell, both lines are replaced with this channel's data, the axes are recomputed,
        /// and the chart is drawn to a bitmap whose white background is keyed to transparent,
        /// cropped, converted to a BitmapSource and drawn.
        /// </summary>
        void UpdateCurve(System.Windows.Media.DrawingContext g, Rect rect, List<double> xd, List<double> yd1, List<double> yd2)
        {
            // The image starts a quarter row down and is 1.5 rows tall, so it ends at 1.75 rows,
            // inside the two rows DrawMain reserves: row height 20 gives Y + 5 and 30 pixels of
            // height.
            rect.Y += rect.Height / 4;
            int nWidth = (int)rect.Width;
            int nHeight = (int)(rect.Height * 1.5);

            CurverItem curverItem;
            MultiYDemo curve;
            InitCurve(nWidth, nHeight, out curverItem, out curve);

            // X range is CurveTime multiplied by 1000, matching the millisecond X values built in
            // DrawCurve.
            double dX = _systemConfig.sysSet.CurveTime * 1000;

            double yLowLimit1 = SystemUnit.ToBaseValue((float)_channel.VoltRange, Unit.UnitIndex.UNIT_V);
            double yLowLimit2 = SystemUnit.ToBaseValue((float)_channel.VoltRange, Unit.UnitIndex.UNIT_MA);

            // YName[0] and YName[1] are the voltage and current lines created by InitCurve; each
            // is removed before it is added again, so the shared chart holds only this channel's
            // points.
            CurverLineItem line = curverItem.YName[0];
            line.ForeColor = System.Drawing.ColorTranslator.FromHtml("#0A97F0");
            curve.RemoveCurver(line);
            curve.SetYScale(line, yd1, -1, 1);
            curve.AddLineItem(line, xd, yd1, curverItem.BackColor, 1, string.Empty, dX, yLowLimit1);

            line = curverItem.YName[1];
            line.ForeColor = System.Drawing.ColorTranslator.FromHtml("#E73D41");
            curve.RemoveCurver(line);
            curve.SetYScale(line, yd2, -1, -1);
            curve.AddLineItem(line, xd, yd2, curverItem.BackColor, 1, string.Empty, dX, yLowLimit2);

            curve.BTSGraphControl.AxisChange();
            curve.BTSGraphControl.ResizeMasterPane();

            // The background is set to white just before rendering so MakeTransparent can key it
            // out; any chart pixel in that exact white becomes transparent too.
            curve.BTSGraphControl.BackColor = System.Drawing.Color.White;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(nWidth, nHeight);
            curve.BTSGraphControl.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, nWidth, nHeight));
            bitmap.MakeTransparent(curve.BTSGraphControl.BackColor);

            // The copy skips the top two pixel rows by starting the source at y = 2, so a 30-pixel
            // render becomes 28 rows, which are then drawn into a 30-high rect and stretched by
            // WPF.
            System.Drawing.Bitmap newBitMap = new System.Drawing.Bitmap(nWidth, nHeight - 2);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(newBitMap))
            {
                graphics.DrawImage(bitmap, new System.Drawing.Rectangle(0, 0, nWidth, nHeight - 2), new System.Drawing.Rectangle(0, 2, nWidth, nHeight - 2), System.Drawing.GraphicsUnit.Pixel);
            }
            // Each GDI bitmap is disposed as soon as it has been copied, leaving only the WPF
            // BitmapSource for the final draw.
            bitmap.Dispose();

            BitmapSource bimg = BitmapImageHelper.BitmapToBitmapSource(newBitMap);
            newBitMap.Dispose();
            // A failed conversion gives null, and then no curve image is drawn for this cell.
            if (bimg != null)
            {
                Rect rectImg = new Rect(rect.X, rect.Y, nWidth, nHeight);

                g.DrawImage(bimg, rectImg);
            }
        }
        /// <summary>
        /// Builds the chart once and stores it and its item on the panel, so every large cell
        /// reuses the same instance. Each call then resets transparency and resizes it to this cell
        /// before handing it back, so one cell's drawing must finish before another cell calls
        /// this.
        /// </summary>
        private void InitCurve(int nWidth, int nHeight, out CurverItem curverItem, out MultiYDemo curve)
        {
            if (this._panelChlView._curve == null)
            {
                CurverItem normalCurveItem = new CurverItem();
                normalCurveItem.XType = AxisType.RelaTime;
                normalCurveItem.UnitIndex = Common.Unit.UnitIndex.UNIT_S;
                normalCurveItem.IsShow = true;

                // Axes and title are hidden, leaving only the two lines in the small cell image.
                normalCurveItem.XVisable = false;
                normalCurveItem.Y1Visable = false;
                normalCurveItem.Y2Visable = false;
                normalCurveItem.Y3Visable = false;
                normalCurveItem.Y4Visable = false;

                normalCurveItem.TitleVisable = false;

                // Line one on the Y1 axis is voltage in V and line two on Y2 is current in A;
                // UpdateCurve relies on this order when it indexes YName.
                CurverLineItem normalLine1 = new CurverLineItem();
                normalLine1.YAxisType = "Y1";
                normalLine1.ParamType = AxisType.Volt;
                normalLine1.UnitIndex = Common.Unit.UnitIndex.UNIT_V;
                normalLine1.ForeColor = System.Drawing.Color.Blue;
                normalLine1.IsShow = true;
                normalCurveItem.YName.Add(normalLine1);

                CurverLineItem normalLine2 = new CurverLineItem();
                normalLine2.YAxisType = "Y2";
                normalLine2.ParamType = AxisType.Curr;
                normalLine2.UnitIndex = Common.Unit.UnitIndex.UNIT_A;
                normalLine2.ForeColor = System.Drawing.Color.Red;
                normalLine2.IsShow = true;
                normalCurveItem.YName.Add(normalLine2);

                curve = new MultiYDemo(normalCurveItem);
                curve.IsCheckModule = false;
                curve.ClickMode = MultiYDemo.enumClickMode.enumNo;
                curve.TipMode = MultiYDemo.enumTipMode.enum1;
                curve.IsShowLabelTitle = false;
                curve.ClickMode = MultiYDemo.enumClickMode.enumNo;
                curve.TipMode = MultiYDemo.enumTipMode.enumNo;
                curve.BTSGraphControl.Dock = DockStyle.Fill;
                curve.BTSGraphControl.IsDrawBorder = false;
                curve.BTSGraphControl.AllowUserResize = false;
                curve.BTSGraphControl.GraphPane.TopBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.LeftBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.RightBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.BottomBorderVisiable = false;

                this._panelChlView._curve = curve;
                this._panelChlView._curveItem = normalCurveItem;
            }

            // Reapplied on every call because UpdateCurve sets the control background to white
            // before rendering, and the next cell must start transparent again.
            this._panelChlView._curveItem.BackColor = System.Drawing.Color.Transparent;
            this._panelChlView._curve.GraphPane.Chart.Fill.Color = System.Drawing.Color.Transparent;
            this._panelChlView._curve.BTSGraphControl.BackColor = System.Drawing.Color.Transparent;
            this._panelChlView._curve.BTSGraphControl.Width = nWidth;
            this._panelChlView._curve.BTSGraphControl.Height = nHeight;
            curverItem = this._panelChlView._curveItem;
            curve = this._panelChlView._curve;
        }
        #endregion

        #region 主数据
        /// <summary>
        /// Step time is TestTime formatted as TIME_HHMMSSCC, or zero while the channel is in
        /// NOTEST.
        /// </summary>
        private void DrawStepTime(System.Windows.Media.DrawingContext g, Rect rect)
        {
            string strTestTime = string.Empty;

            if (_channel.WorkTypee == WorkType.type.NOTEST)
            {
                strTestTime = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.TIME_HHMMSSCC, 0.0f);
            }
            else
            {
                strTestTime = _systemConfig.SysUnit.ToDisplayValueStr((double)_channel.TestTime, Unit.type.TIME_HHMMSSCC, 0.0f);
            }
            DrawingContextJustify(g, rect, Common.Resource.Resource.stepTime, strTestTime);
        }
        /// <summary>
        /// Draws the finish time centred across the whole cell, taking two rows when the text is
        /// wider than the cell; when no time is found a zeroed placeholder is shown instead of a
        /// blank.
        /// </summary>
        private void DrawFinishTime(System.Windows.Media.DrawingContext g, Rect rect,out int nRows)
        {
            string strEndTime = GetEndTime();
            if (string.IsNullOrWhiteSpace(strEndTime))
            {
                strEndTime = "0000.00.00 00:00:00";
            }

            FormattedText textEndTime = GetFormattedText(strEndTime, _panelChlView.FontSolidColorBrush);
            nRows = 1;
            // Width is measured against the full cell _rect, not the inset main rect, and the
            // glyph rect below uses the same full width with the current row's Y.
            if (textEndTime.Width > _rect.Width)
            {
                nRows = 2;
            }

            Rect rt = new Rect(_rect.X, rect.Y, _rect.Width, rect.Height * nRows);
            GlyphRun texttitlerun = _panelChlView.GetGlyphRun(strEndTime, rt, TextAlignment.Center);
            if (texttitlerun != null)
            {
                g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, texttitlerun);
            }
        }

        /// <summary>
        /// Finds the finish time text, or empty when the client is missing or disconnected. 9S
        /// devices read the 9S database in NOTEST or bant. Other devices try ReservePauseTime
        /// first, then the cache, then the latest test row and, for a local server, the last point
        /// of its data file. The result is cached even when empty, and any exception returns an
        /// empty string without caching.
        /// </summary>
        private string GetEndTime()
        {
            try
            {
                if (WpfCommon.RuntimeData.CurrClient == null || !WpfCommon.RuntimeData.CurrClient.Connected)
                {
                    return string.Empty;
                }

                string strEndTime = String.Empty;

                // 先判断停止时间
                if (DevType.Is9S(_channel.DevType))
                {
                    // The database is read only in these two states; in other states a value
                    // cached by an earlier read is returned.
                    if (_channel.WorkTypee == WorkType.type.NOTEST || _channel.WorkTypee == WorkType.type.bant)
                    {
                        // 如果停止时间有值的话，读取停止时间
                        DateTime endtime = MySqlHelper9.GetEndTime(_channel.SvrIP, ((ChlBase)_channel.Zwj).Nuid, _channel.ChlID, _channel.TestID);
                        // Years up to 1970 count as no end time. The code then falls through and
                        // caches an empty string, yet the query runs again on the next call while
                        // the state stays NOTEST or bant.
                        if (endtime.Year > 1970)
                        {
                            strEndTime = _systemConfig.SysUnit.ToAbsTimeStr(endtime, Unit.type.ABS_YYYYMMDD_HHMMSS);
                            _endTime = strEndTime;
                            _haveEndTime = true;
                        }
                    }
                    if (_haveEndTime)
                    {
                        return _endTime;
                    }
                }
                else
                {
                    // The ReservePauseTime path applies from MOMTYPE upward, in bant, pause-free,
                    // reserve-pause or change-free states, or NOTEST on Plus devices, and only
                    // when the device enables free time.
                    if (_channel.DevType >= DevType.MOMTYPE)
                    {
                        if ((_channel.WorkTypee == WorkType.type.bant
                            || _channel.WorkTypee == WorkType.type.PauseFree
                            || _channel.WorkTypee == WorkType.type.ReservePauseStatus
                            || _channel.WorkTypee == WorkType.type.ChangeFreeStatus) || ((DevType.IsPlus(_channel.DevType)
                            && _channel.WorkTypee == WorkType.type.NOTEST)))
                        {
                            if (_channel.Dev != null && _channel.Dev.EnableFreeTime)
                            {
                                // ReservePauseTime is added as seconds to the epoch converted to
                                // local time, and then GetCurrTimeZone hours are subtracted. This
                                // value is returned before the cache is touched, so it follows any
                                // change to ReservePauseTime.
                                if (_channel.ReservePauseTime != 0)
                                {
                                    DateTime old = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                                    DateTime endtime = old.AddSeconds(_channel.ReservePauseTime);//到结束的时间 
                                    endtime = endtime.AddHours(-ValueValidate.GetCurrTimeZone());
                                    strEndTime = endtime.ToString("yyyy.MM.dd HH:mm:ss");
                                    return strEndTime;
                                }
                            }
                        }
                    }

                    // 如果停止时间有值的话，读取停止时间
                    if (_haveEndTime)
                    {
                        // A set flag or a non-empty _endTime ends the lookup here, so after one
                        // query the database is not read again until DrawMain clears the cache.
                        return _endTime;
                    }

                    if (!string.IsNullOrEmpty(_endTime))
                    {
                        return _endTime;
                    }

                    // 如果停止时间没有，从时间文件中读取
                    if (string.IsNullOrWhiteSpace(strEndTime))
                    {
                        // Selects the most recent test row, the highest test_id, for this device,
                        // unit and channel.
                        string strSql = "select * from test where dev_uid = " +
                            ValueValidate.MakeDevUid((byte)_channel.DevType, _channel.DevID) +
                            " and unit_id = " + _channel.UnitID.ToString() +
                            " and chl_id = " + _channel.ChlID.ToString() +
                            " order by test_id desc limit 1";

                        DataView dv = MySqlHelper.Execute(WpfCommon.RuntimeData.CurrClient.SvrIP, strSql);

                        if (dv.Count > 0)
                        {
                            DateTime starttime = Sql.ParseDateTime(dv, 0, "start_time");
                            DateTime endtime = Sql.ParseDateTime(dv, 0, "end_time");

                            // Both times must be real, year 1900 or later, and at least two
                            // seconds apart, or the row counts as having no end time: a start and
                            // end one second apart give no text.
                            if (endtime.Year >= 1900 && starttime.Year >= 1900)
                            {
                                if ((endtime - starttime).TotalSeconds >= 2)
                                {
                                    strEndTime = endtime.ToString("yyyy.MM.dd HH:mm:ss");
                                }
                            }

                            #region 查找本地文件结束时间

                            // The data file is read only when SvrIP is the loopback address,
                            // because the ndc_path from the row is opened directly on this
                            // machine.
                            if (string.IsNullOrWhiteSpace(strEndTime) && _channel.SvrIP == "127.0.0.1")
                            {
                                strEndTime = GetEndTimeFromNdc(Sql.ParseStr(dv, 0, "ndc_path"));
                            }

                            #endregion
                        }
                    }
                }

                // Caching happens even when nothing was found, so a channel with no end time is
                // not queried again on every frame.
                _endTime = strEndTime;
                _haveEndTime = true;
                return strEndTime;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }

        public override void OnStartTest()
        {
            _haveStartDate = false;
            _startDate = string.Empty;
        }

        /// <summary>
        /// Reads the start date once per test and caches it. 9S devices ask the 9S helper by real
        /// channel ID; others take start_time from the latest test row. A query with no rows still
        /// sets the flag, leaving an empty date until OnStartTest.
        /// </summary>
        private string GetStartDate()
        {
            try
            {

                if (_haveStartDate)
                {
                    return _startDate;
                }

                if (DevType.Is9S(_channel.DevType))
                {
                    DateTime starttime = MySqlHelper9.GetStartTime(this._channel.SvrIP, _channel.Zwj.Nuid, _channel.RealChlID);
                    // Only the date part is kept, as "yyyy.MM.dd".
                    _startDate = starttime.ToString("yyyy.MM.dd");
                }
                else
                {
                    string strSql = "select * from test where dev_uid = " +
                        ValueValidate.MakeDevUid((byte)_channel.DevType, _channel.DevID) +
                        " and unit_id = " + _channel.UnitID.ToString() +
                        " and chl_id = " + _channel.ChlID.ToString() +
                        " order by test_id desc limit 1";

                    DataView dv = MySqlHelper.Execute(_channel.SvrIP, strSql);
                    if (dv.Count > 0)
                    {
                        DateTime starttime = Sql.ParseDateTime(dv, 0, "start_time");
                        _startDate = starttime.ToString("yyyy.MM.dd");
                    }
                }

                // The flag is set only after a read completes; on an exception it stays false, so
                // the next draw tries again.
                _haveStartDate = true;
                return _startDate;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Opens the data file at the given path, seeks to the last record and returns its absolute
        /// time as "yyyy.MM.dd HH:mm:ss". Failures and empty files give an empty string, and the
        /// finally block closes the file on every path.
        /// </summary>
        private string GetEndTimeFromNdc(string strMainNdcPath)
        {
            NdcFile Ndc = null;
            try
            {
                Ndc = new NdcFile();
                Ndc.FilePathMain = strMainNdcPath;

                if (!Ndc.OpenFile(true,false))
                {
                    Ndc.CloseFile();
                    LogFile.LogErr(string.Format("{0}-{1}-{2}打开NDC文件失败", _channel.DevID, _channel.UnitID, _channel.ChlID));
                    return string.Empty;
                }

                uint nCount = Ndc.DataCount(0, 0);
                // DataCount returns an unsigned value, so this check only catches an empty file.
                if (nCount <= 0)
                {
                    return string.Empty;
                }

                // Seeks to the position DataCount reports before reading ATime, so the time comes
                // from the end of the data.
                Ndc.Seek(0, Ndc.DataCount(0, 0));
                return Ndc.ATime().ToString("yyyy.MM.dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}",ex.ToString()));
                return string.Empty;
            }
            finally
            {
                if (Ndc != null)
                {
                    Ndc.CloseFile();
                }
            }
        }
       
        /// <summary>
        /// Formats one main value with its unit. Current-based types (I, CAP, CNG, PWR) are first
        /// divided by the scale for the channel's current range. With bCenter the value and a
        /// half-transparent unit are centred together across the cell; otherwise
        /// DrawingContextJustify lays out the display title and value.
        /// </summary>
        private void DrawSingleValue(System.Windows.Media.DrawingContext g, Rect rect, double dValue, Common.Unit.type unitType, ChlViewDisplay.type displayType, bool bCenter = false)
        {
            // 电流特殊处理
            if (unitType == Unit.type.I || unitType == Unit.type.CAP || unitType == Unit.type.CNG || unitType == Unit.type.PWR)
            {
                dValue /= Common.Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            }

            // The ratio from GetRadio for this type and range is passed straight to
            // ToDisplayValueStr along with the range.
            int nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(),false,  nRadio);
            if (bCenter)
            {
                string strUnit = GetParaUnit(unitType);
                double textWidth = 0;
                Rect titleRect = new Rect(_rect.X, rect.Y, _rect.Width, rect.Height);
                // This first pass only measures the value width; the glyph run is built again
                // below with the final rect.
                GlyphRun texttitlerun = _panelChlView.GetGlyphRun(strValue, titleRect, TextAlignment.Left, ref textWidth);
                double mainWidth = textWidth;

                double padding = 0;
                if (!string.IsNullOrWhiteSpace(strUnit))
                {
                    SolidColorBrush semi = new SolidColorBrush(_panelChlView.FontSolidColorBrush.Color);
                    semi.Opacity = 0.5;
                    double unitWidth = 0;
                    Rect unitRect = new Rect(_rect.X, rect.Y, _rect.Width, rect.Height);
                    GlyphRun unittextrun = _panelChlView.GetGlyphRun(strUnit, unitRect, TextAlignment.Left, ref unitWidth);
                    mainWidth += unitWidth;

                    // The gap between value and unit is at least 2 and at most 5 when space
                    // allows: 10 spare gives 5, 1 spare gives 2. With no spare width no gap is
                    // added.
                    if (_rect.Width > mainWidth)
                    {
                        padding = Math.Min((_rect.Width - mainWidth), 5);
                        if (padding < 2)
                        {
                            padding = 2;
                        }

                        mainWidth += padding;
                    }

                    // The value rect ends at the cell centre minus half the pair width plus the
                    // value width, so the right-aligned value and the unit after it straddle the
                    // centre. Cell 200, value 60, unit 30, gap 5: pair 95, value ends at 100 -
                    // 47.5 + 60 = 112.5, unit starts at 115, both from _rect.X.
                    titleRect = new Rect(_rect.X, rect.Y, Math.Min(_rect.Width / 2 - mainWidth / 2+textWidth, _rect.Width), rect.Height);
                    unitRect = new Rect(titleRect.Right + padding / 2, rect.Y, Math.Max(_rect.Right - titleRect.Right, 0), rect.Height);

                    unittextrun = _panelChlView.GetGlyphRun(strUnit, unitRect, TextAlignment.Left, ref unitWidth);
                    if (unittextrun != null)
                    {
                        g.DrawGlyphRun(semi, unittextrun);
                    }
                }

                // Without a unit, titleRect is still the whole cell, so the value is simply
                // right-aligned in it.
                texttitlerun = _panelChlView.GetGlyphRun(strValue, titleRect, TextAlignment.Right, ref textWidth);
                if (texttitlerun != null)
                {
                    g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, texttitlerun);
                }
            }
            else
            {
                DrawingContextJustify(g, rect, ChlViewDisplay.Text(displayType), strValue, unitType);
            }
        }

        /// <summary>
        /// Left column of a value row: it starts at the outer rect's X and is ValueWidth plus half
        /// the outer and inner width difference wide, at the inner rect's row. Outer 200, inner
        /// 180, ValueWidth 80 give 90.
        /// </summary>
        public Rect GetRtLeft(Rect rtBrond, Rect rect)
        {
            return new Rect(rtBrond.X, rect.Y, _panelChlView.ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
        }

        /// <summary>
        /// Draws text in rtLeft at the point GetTextRightPoint gives, moved 5 to the left so it
        /// does not touch the column edge.
        /// </summary>
        public void DrawingContextLeft(System.Windows.Media.DrawingContext g, string strValue, Rect rtLeft)
        {
            FormattedText textStrValue = GetFormattedText(strValue, _panelChlView.FontSolidColorBrush, rtLeft);
            System.Windows.Point pointValue = GetTextRightPoint(textStrValue, rtLeft);
            pointValue.X -= 5;
            g.DrawText(textStrValue, pointValue);
        }

        /// <summary>
        /// Unit label for the centred layout. For TIME_HHMMSSCC a label is returned only when the
        /// configured unit index is below TimeUnitIndexCount, otherwise an empty string; every
        /// other type uses the configured unit string.
        /// </summary>
        public string GetParaUnit(Unit.type t)
        {
            if (t == Unit.type.TIME_HHMMSSCC)
            {
                Unit.UnitIndex u = _systemConfig.SysUnit.GetUnitIndex(t);
                if ((int)u < TimeUnitIndexCount)
                {
                    return Unit.GetUnit(u);
                }
            }
            else
            {
                return _systemConfig.SysUnit.GetUnitStr(t);
            }

            return string.Empty;
        }

        /// <summary>
        /// Right column starts where rtLeft ends. A rect narrower than ValueWidth gets a fixed
        /// UnitWidth, otherwise the width left after ValueWidth: width 150 and ValueWidth 100 give
        /// 50.
        /// </summary>
        public Rect GetRtRight(Rect rtLeft, Rect rect)
        {
            if (rect.Width < _panelChlView.ValueWidth)
            {
                return new Rect(rtLeft.Right, rtLeft.Y, _panelChlView.UnitWidth, rtLeft.Height);
            }

            return new Rect(rtLeft.Right, rtLeft.Y, rect.Width - _panelChlView.ValueWidth, rtLeft.Height);
        }
        #endregion
        #region 主参数
        /// <summary>
        /// Only the idle layout passes bCenter true; the testing branch uses the title and value
        /// layout.
        /// </summary>
        private void DrawVolt(System.Windows.Media.DrawingContext g, Rect rect, bool bCenter = false)
        {
            DrawSingleValue(g, rect, this._channel.Volt, Unit.type.V, ChlViewDisplay.type.type_volt, bCenter);
        }

        private void DrawCurr(System.Windows.Media.DrawingContext g, Rect rect)
        {
            DrawSingleValue(g, rect, this._channel.Curr, Unit.type.I, ChlViewDisplay.type.type_curr);
        }

        /// <summary>
        /// NOTEST shows zero; 9S devices show GetChlCap9 instead of the channel's Cap.
        /// </summary>
        private void DrawCap(System.Windows.Media.DrawingContext g, Rect rect)
        {
            if (_channel.WorkTypee == WorkType.type.NOTEST)
            {
                DrawSingleValue(g, rect, 0, Unit.type.CAP, ChlViewDisplay.type.type_cap);
                return;
            }

            double chlCap = _channel.Cap;
            if (Common.DevType.Is9S(_channel.DevType))
            {
                chlCap = GetChlCap9();
            }
            DrawSingleValue(g, rect, chlCap, Unit.type.CAP, ChlViewDisplay.type.type_cap);
        }

        private void DrawTotalCap(System.Windows.Media.DrawingContext g, Rect rect)
        {
            DrawSingleValue(g, rect, _channel.TotalCap, Unit.type.CAP, ChlViewDisplay.type.type_total_cap);
        }

        /// <summary>
        /// Energy is zero in ChangeFreeStatus as well as NOTEST, whereas capacity is zero only in
        /// NOTEST.
        /// </summary>
        private void DrawEng(System.Windows.Media.DrawingContext g, Rect rect)
        {
            if (_channel.WorkTypee == WorkType.type.NOTEST || _channel.WorkTypee == WorkType.type.ChangeFreeStatus)
            {
                DrawSingleValue(g, rect, 0, Unit.type.CNG, ChlViewDisplay.type.type_eng);
                return;
            }
            double chlEng = _channel.Eng;
            if (Common.DevType.Is9S(_channel.DevType))
            {
                chlEng = GetChlEng9();
            }
            DrawSingleValue(g, rect, chlEng, Unit.type.CNG, ChlViewDisplay.type.type_eng);
        }

        private void DrawTotalEng(System.Windows.Media.DrawingContext g, Rect rect)
        {
            DrawSingleValue(g, rect, _channel.TotalEng, Unit.type.CNG, ChlViewDisplay.type.type_total_eng);
        }

        /// <summary>
        /// Rate is zero in NOTEST; otherwise GetCapRate is formatted as CAP_RATE_PWR.
        /// </summary>
        private void DrawCapRate(System.Windows.Media.DrawingContext g, Rect rect)
        {
            if (_channel.WorkTypee == WorkType.type.NOTEST)
            {
                DrawSingleValue(g, rect, 0, Unit.type.CAP_RATE_PWR, ChlViewDisplay.type.type_cap_rate);
                return;
            }
            DrawSingleValue(g, rect, GetCapRate(), Unit.type.CAP_RATE_PWR, ChlViewDisplay.type.type_cap_rate);
        }
        #endregion

        #region 辅助参数
        /// <summary>
        /// Aux block for Plus devices. Each aux value goes into the two-column grid below the main
        /// rect, titled by its channel type text plus PlusAuxMap, and names in the hide list are
        /// skipped. Virtual aux data follows in full-width rows.
        /// </summary>
        private void DrawAuxPlus(System.Windows.Media.DrawingContext g, Rect rect)
        {
            if (!_isShowAux)
            {
                return;
            }

            // The area starts at the main rect's bottom plus 1 and the gap, moved up one aux row,
            // because NextAuxRect moves down before the first value is placed there.
            Rect rectAux = new Rect(rect.X, _rectMain.Bottom + 1 + _panelChlView.BlackHeight - _panelChlView.CellValueAuxHeight, rect.Width, rect.Height - _rectMain.Height);
            rectAux.Inflate(-_panelChlView.BlankWidth, 0);
            // Each cell is half the area minus half a blank, which leaves a blank-wide gap between
            // the two columns.
            Rect rectValue = new Rect(rectAux.X, rectAux.Y, rectAux.Width / 2 - _panelChlView.BlankWidth / 2, _panelChlView.CellValueAuxHeight);
            int index = 0;
            foreach (AuxChl aux in _channel.ListAuxChl)
            {
                // Aux channels of type BST_PLUS or later are skipped when their last record is two
                // seconds or more older than the channel's: a channel at t and an aux at t - 3 s
                // draws nothing and takes no cell.
                if (aux.ChlType >= ChlType.type.BST_PLUS)
                {
                    if ((_channel.DtRecTime - aux.DtRecTime).TotalSeconds >= 2)
                    {
                        continue;
                    }
                }
                string strName = string.Format("{0}{1}", ChlType.Text(aux.ChlType), aux.PlusAuxMap);
                if (_systemConfig.ListHideLargeAuxParam.Contains(strName))
                {
                    continue;
                }

                NextAuxRect(rectAux, ref rectValue, ref index);

                Unit.type t = ChlType.UnitType(aux.ChlType);
                // The value is converted from the type's Plus default unit to base units before
                // the configured display formatting is applied.
                Unit.UnitIndex u = Unit.GetPlusDefaultIndex(t);
                double dValue = SystemUnit.ToBaseValue(aux.Value, u);
                string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, t, GetCurrRange());
                this.DrawingContextJustify(g, rectValue, strName, strValue);
            }

            // Virtual aux rows use the full area width rather than half of it.
            rectValue.Width = rectAux.Width;
            // Compares the drawn height with AuxRows only when a check is armed; see
            // CellHeightChanged.
            CellHeightChanged(_rect);

            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                DrawAuxDBC(g, ref rectAux, ref rectValue);
            }
        }
        /// <summary>
        /// Aux block for devices other than Plus and 9S. Each aux channel can add values from
        /// several type sets (voltage, current, temperature, pressure, fan boards, custom), each
        /// skipped without a cell when its title is hidden. After each channel the grid is padded
        /// to a row start, and virtual aux rows follow.
        /// </summary>
        private void DrawAux(System.Windows.Media.DrawingContext g, Rect rect)
        {
            if (!_isShowAux)
            {
                return;
            }

            Rect rectAux = new Rect(rect.X, _rectMain.Bottom + 1 + _panelChlView.BlackHeight - _panelChlView.CellValueAuxHeight, rect.Width, rect.Height - _rectMain.Height);
            rectAux.Inflate(-_panelChlView.BlankWidth, 0);
            Rect rectValue = new Rect(rectAux.X, rectAux.Y, rectAux.Width / 2 - _panelChlView.BlankWidth / 2, _panelChlView.CellValueAuxHeight);
            int index = 0;
            foreach (AuxChl aux in _channel.ListAuxChl)
            {
                // These checks are independent, so a type listed in more than one set draws one
                // value per set.
                if (ChlType.VoltAuxType.Contains(aux.ChlType))
                {
                    string strTitle = string.Format("V{0}", aux.AuxID);
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, aux.VoltF, Unit.type.V, 0);
                    }
                }
                if (ChlType.CurrAuxType.Contains(aux.ChlType))
                {
                    string strTitle = string.Format("I{0}", aux.AuxID);
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        // Current is divided by the scale for the aux's own step range, not the
                        // channel's range.
                        var nScale = Unit.GetCurrScale(aux.CurrStepRange, _channel.DevType);
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, aux.CurrF, Unit.type.I, 0, nScale);
                    }
                }
                if (ChlType.TempAuxType.Contains(aux.ChlType))
                {
                    string strTitle = string.Format("T{0}", aux.AuxID);
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, aux.Temp, Unit.type.TEMP, 0);
                    }
                }
                if (ChlType.FixTempAuxType.Contains(aux.ChlType))
                {
                    // FT1 and FT2 are the low 16 bits of CCap and DEng read as signed: a raw
                    // 0xFFF6 shows as -10.
                    string strTitle = string.Format("FT1");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (short)aux.CCap, Unit.type.TEMP, 0);
                    }
                    strTitle = string.Format("FT2");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (short)aux.DEng, Unit.type.TEMP, 0);
                    }
                }
                if (ChlType.AirPressureAuxType.Contains(aux.ChlType))
                {
                    string strTitle = string.Format("P{0}", aux.AuxID);
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        double value = 0;
                        // Air pressure comes from CCap or DCap in thousandths: 101325 becomes
                        // 101.325. Any other type in this set shows 0.
                        if (aux.ChlType == ChlType.type.AIR_PRESSURE_0_3)
                        {
                            value = ((int)aux.CCap) / 1000.0;
                        }
                        else if (aux.ChlType == ChlType.type.AIR_PRESSURE_0_1)
                        {
                            value = (int)aux.DCap / 1000.0;
                        }
                        DrawSingleAux(g, rectValue, strTitle, value, Unit.type.KPA2DOMP, 0);
                    }
                }
                if (ChlType.PressureAuxType.Contains(aux.ChlType))
                {
                    string strTitle = string.Format("FP{0}", aux.AuxID);
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        // Pressure defaults to the signed low 16 bits of CEng; AIR_PRESSURE_0_3
                        // replaces it with CCap divided by 1000.
                        double pressure = (short)(aux.CEng);
                        if (aux.ChlType == ChlType.type.AIR_PRESSURE_0_3)
                        {
                            pressure = (int)(aux.CCap) / 1000.0;
                        }
                        string value1 = _systemConfig.SysUnit.ToDisplayValueStr(pressure, Unit.type.KPA, 1000, true);
                        this.DrawingContextJustify(g, rectValue, strTitle, value1);
                    }
                }

                // Two temperatures are packed in CEng: FT1 is the low 32 bits and FT2 the high 32
                // bits, each cast to int.
                if (ChlType.FireTemAuxType.Contains(aux.ChlType))
                {
                    string strTitle = string.Format("FT1");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)aux.CEng, Unit.type.TEMP, 0);
                    }
                    strTitle = string.Format("FT2");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)((aux.CEng >> 32)), Unit.type.TEMP, 0);
                    }
                }

                if (aux.ChlType == ChlType.type.BTS_BATTFAN_V110)
                {
                    // When earlier channels have placed values and this block has an odd count,
                    // one empty cell is taken first so the block ends flush with a row. From index
                    // 2 with 5 values the blank takes the new row's left cell and the block ends
                    // at index 8.
                    if (index != 0 && AuxRows(this._channel, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                    }
                    string strTitle = string.Format("T11");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {                     
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        // Four temperatures and two pressures are packed as low and high 32-bit
                        // halves of CCap, DCap and CEng; the pressures pass nRadio 1 where the
                        // temperatures pass 0.
                        DrawSingleAux(g, rectValue, strTitle, (int)((aux.CCap & 0xFFFFFFFF)), Unit.type.TEMP, 0);
                    }
                    strTitle = string.Format("T12");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {                       
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)(aux.CCap >> 32), Unit.type.TEMP, 0);
                    }
                    strTitle = string.Format("T21");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {                       
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)(aux.DCap & 0xFFFFFFFF), Unit.type.TEMP, 0);
                    }
                    strTitle = string.Format("T22");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {                      
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)(aux.DCap >> 32), Unit.type.TEMP, 0);
                    }
                    strTitle = string.Format("TP1");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {                       
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)(aux.CEng & 0xFFFFFFFF), Unit.type.KPA, 1);
                    }
                    strTitle = string.Format("TP2");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)(aux.CEng >> 32), Unit.type.KPA, 1);
                    }
                }

                if (aux.ChlType == ChlType.type.BTS_BATTFAN_T8F2)
                {
                    DrawAuxT8F2(this._channel, aux, g, ref rectAux, ref rectValue, ref index);
                }

                if (aux.ChlType == ChlType.type.AUX_CUSTOM_42)
                {
                    DrawAuxCustom(aux, g, ref rectAux, ref rectValue, ref index);
                }

                if (aux.ChlType == ChlType.type.BTS_BATTFAN_550)
                {
                    // The same odd-count padding as the V110 board, so this board's values also
                    // end on a full row.
                    if (index != 0 && AuxRows(this._channel, aux,  _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                    }

                    string strTitle = string.Empty;
                    // Twelve signed 16-bit temperatures: T1 to T4 from CCap, T5 to T8 from DCap,
                    // T9 to T12 from CEng, field (i - 1) % 4 counted from the low end. For i = 6
                    // that is DCap shifted by 16, bits 16 to 31.
                    for (int i = 1; i <= 12; i++)
                    {
                        ulong nData = aux.CCap;
                        if (i > 8)
                        {
                            nData = aux.CEng;
                        }
                        else if (i > 4 && i <= 8)
                        {
                            nData = aux.DCap;
                        }

                        strTitle = string.Format("T{0}", i);
                        if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                        { }
                        else
                        {
                            NextAuxRect(rectAux, ref rectValue, ref index);
                            DrawSingleAux(g, rectValue, strTitle, (short)((nData >> ((i - 1) % 4 * 16)) & 0xFFFF), Unit.type.TEMP, 0);
                        }
                    }

                    strTitle = string.Format("P1");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        // P1 and P2 are the low and high 32 bits of DEng, read as unsigned and
                        // then cast to int.
                        DrawSingleAux(g, rectValue, strTitle, (int)((uint)(aux.DEng & 0xFFFFFFFF)), Unit.type.KPA, 1);
                    }
                    strTitle = string.Format("P2");
                    if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                    { }
                    else
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        DrawSingleAux(g, rectValue, strTitle, (int)((uint)((aux.DEng >> 32) & 0xFFFFFFFF)), Unit.type.KPA, 1);
                    }
                }


                // Pads to an even index after each aux channel, so the next channel starts in the
                // left column of a new row.
                if (index % 2 != 0)
                {
                    NextAuxRect(rectAux, ref rectValue, ref index);
                }
            }

            rectValue.Width = rectAux.Width;
            CellHeightChanged(_rect);

            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                DrawAuxDBC(g, ref rectAux, ref rectValue);
            }
        }

        /// <summary>
        /// Aux block for 9S devices: each aux channel the client maps to this channel gets a
        /// voltage cell and a temperature cell. Values come from the runtime parameter list,
        /// matched by aux ID and built-in type; a missing entry draws zero with the warn flag set.
        /// </summary>
        private void DrawAux9(System.Windows.Media.DrawingContext g, Rect rect)
        {
            if (!_isShowAux)
            {
                return;
            }

            // The area starts half an aux row above the main rect's bottom, measured from rect.Y,
            // unlike the other two layouts, which start from _rectMain.Bottom.
            Rect rectAux = new Rect(rect.X, rect.Y + _rectMain.Height - _panelChlView.CellValueAuxHeight / 2, rect.Width, rect.Height - _rectMain.Height);
            rectAux.Inflate(-_panelChlView.BlankWidth, 0);
            // Cells here are exactly half the width with no blank subtracted, while NextAuxRect
            // still adds half a blank to the right column's X.
            Rect rectValue = new Rect(rectAux.X, rectAux.Y, rectAux.Width / 2, _panelChlView.CellValueAuxHeight);
            int index = 0;

            List<Tuple<string, RtParam>> auxList = new List<Tuple<string, RtParam>>();
            if (this.ChlItem.ChlRtParam9 != null)
            {
                auxList = this.ChlItem.ChlRtParam9.GetAllAuxType();
            }
            uint zwjnuid = this.ChlItem.ZwjNuid;

            // Without a Client9 client nothing is drawn and no height check runs.
            Client9 svr9 = WpfCommon.RuntimeData.CurrClient as Client9;
            if (svr9 == null)
            {
                return;
            }

            List<Common.Channel> listChl = svr9.LookForAuxChls(zwjnuid).Where(f => f.AuxMapChlID == this.ChlItem.ChlID).ToList();
            if (listChl.Count > 0)
            {
                foreach (Common.Channel aux in listChl)
                {
                    // i = 0 draws voltage in the left cell and i = 1 temperature in the right,
                    // because index starts at 0 and each aux channel adds exactly two cells.
                    for (int i = 0; i < 2; i++)
                    {
                        NextAuxRect(rectAux, ref rectValue, ref index);
                        if (i == 0)
                        {
                            Tuple<string, RtParam> volt = auxList.Where(item => item.Item2.AuxID == aux.ChlID && item.Item2.VarBuildInType == VarBuildIn.Type.AUX_VOLT).FirstOrDefault();
                            if (volt != null)
                            {
                                DrawSingleAux(g, rectValue, volt.Item1, this.ChlItem.ChlRtParam9.GetValueFloatBase(this._channel.ListRtValue9, volt.Item2), Unit.type.V, 0);
                            }
                            else
                            {
                                DrawSingleAux(g, rectValue, string.Format("V{0}", aux.ChlID), 0, Unit.type.V, 0, 1, true);
                            }
                        }
                        else if (i == 1)
                        {
                            Tuple<string, RtParam> temp = auxList.Where(item => item.Item2.AuxID == aux.ChlID && item.Item2.VarBuildInType == VarBuildIn.Type.AUX_TEMP).FirstOrDefault();
                            if (temp != null)
                            {
                                DrawSingleAux(g, rectValue, temp.Item1, this.ChlItem.ChlRtParam9.GetValueFloatBase(this._channel.ListRtValue9, temp.Item2), Unit.type.TEMP, 0);
                            }
                            else
                            {
                                DrawSingleAux(g, rectValue, string.Format("T{0}", aux.ChlID), 0, Unit.type.TEMP, 0, 1, true);
                            }

                        }
                    }

                }
            }

            rectValue.Width = rectAux.Width;
            // Here the height check is given rectAux rather than _rect as in the other layouts.
            CellHeightChanged(rectAux);
        }

        /// <summary>
        /// T8F2 fan board layout depends on the start mode: 10PPM logistics shows two temperatures,
        /// M2, BTF5 and M82BW5 show two temperatures and a pressure, and all other modes show eight
        /// temperatures and two pressures. Temperatures are signed 16-bit fields of CCap and DCap;
        /// pressures are 32-bit halves of CEng.
        /// </summary>
        private void DrawAuxT8F2(Channel chl, AuxChl aux, System.Windows.Media.DrawingContext g, ref Rect rtAux, ref Rect rtValue, ref int index)
        {
            if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
            {
                // Odd-count padding, as for the other fan boards, so this block ends on a full
                // row.
                if (index != 0 && AuxRows(chl, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }

                string strTitle = string.Format("TL");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    // TL is the low 16 bits of CCap and TU the 16 bits starting at bit 32.
                    DrawSingleAux(g, rtValue, strTitle, (short)(aux.CCap & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TU");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, string.Format("TU"), (short)((aux.CCap >> 32) & 0xFFFF), Unit.type.TEMP, 0);
                }
            }
            else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee) || _systemConfig.sysSet.StartModee == SystemSet.StartMode.BTF5 || _systemConfig.sysSet.StartModee == SystemSet.StartMode.M82BW5)
            {
                // This branch does no odd-count padding before its three values; the row padding
                // at the end of DrawAux still applies.
                string strTitle = string.Format("T1");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)(aux.CCap & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("T2");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.DCap) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("P");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (int)(aux.CEng & 0xFFFFFFFF), Unit.type.KPA, 1);
                }
            }
            else
            {
                if (index != 0 && AuxRows(chl, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }

                // The L, R, U and D fields start at bits 0, 16, 32 and 48 of CCap for set 1 and of
                // DCap for set 2. A CCap of 0x00C80096 gives raw TL1 150 and TR1 200 before
                // formatting.
                string strTitle = string.Format("TL1");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)(aux.CCap & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TR1");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.CCap >> 16) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TU1");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.CCap >> 32) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TD1");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.CCap >> 48) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TL2");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.DCap) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TR2");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.DCap >> 16) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TU2");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.DCap >> 32) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("TD2");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (short)((aux.DCap >> 48) & 0xFFFF), Unit.type.TEMP, 0);
                }
                strTitle = string.Format("P1");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (int)(aux.CEng & 0xFFFFFFFF), Unit.type.KPA, 1);
                }
                strTitle = string.Format("P2");
                if (_systemConfig.ListHideLargeAuxParam.Contains(strTitle))
                { }
                else
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strTitle, (int)((uint)((aux.CEng >> 32) & 0xFFFFFFFF)), Unit.type.KPA, 1);
                }
            }
        }

        /// <summary>
        /// Draws the custom short values and then the custom double values; each list stops at its
        /// first zero type. Custom IDs are i + 1 for shorts and i + 13 for doubles, so the first
        /// double is ID 13.
        /// </summary>
        private void DrawAuxCustom(AuxChl aux, System.Windows.Media.DrawingContext g, ref Rect rtAux, ref Rect rtValue, ref int index)
        {
            for (int i = 0; i < aux.ListCustomDataType.Count; i++)
            {
                if (aux.ListCustomDataType[i] == 0)
                {
                    break;
                }

                DrawSingleCustomValue((short)aux.ListCustomData[i], (DataFlag.Custom)aux.ListCustomDataType[i], aux.AuxID, i + 1, rtAux, ref rtValue, g, ref index);
            }

            for (int i = 0; i < aux.ListCustomDDataType.Count; i++)
            {
                if (aux.ListCustomDDataType[i] == 0)
                {
                    break;
                }

                DrawSingleCustomDValue(aux.ListCustomDData[i], (DataFlag.CustomDUnit)aux.ListCustomDDataType[i], aux.AuxID, i + 1 + 12, rtAux, ref rtValue, g, ref index);
            }
        }
        private void DrawSingleCustomValue(short sValue, DataFlag.Custom t, int nAuxID, int nCustomID, Rect rtAux, ref Rect rtValue, System.Windows.Media.DrawingContext g, ref int index)
        {
            // The name comes from DataFlag.Text; an empty name skips the value without using a
            // grid cell.
            string strName = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nCustomID);
            if (string.IsNullOrWhiteSpace(strName))
            {
                return;
            }

            if (_systemConfig.ListHideLargeAuxParam.Contains(strName))
            {

            }
            else
            {
                double dValue = sValue;
                // Unsigned types reinterpret the short, so -1 is shown as 65535.
                if (t == DataFlag.Custom.CUS_UINT || t == DataFlag.Custom.CUS_USHORT)
                {
                    dValue = (ushort)sValue;
                }

                Unit.type unitType = DataFlag.GetUnitType(t);
                NextAuxRect(rtAux, ref rtValue, ref index);
                DrawSingleAux(g, rtValue, strName, dValue, unitType, 0);

            }
        }
        private void DrawSingleCustomDValue(double dValue, DataFlag.CustomDUnit t, int nAuxID, int nCustomID, Rect rtAux, ref Rect rtValue, System.Windows.Media.DrawingContext g, ref int index)
        {
            // Types outside the open range between NONE and MAX are ignored and use no cell.
            if (t <= DataFlag.CustomDUnit.CUS_DOUBLE_UNIT_NONE || t >= DataFlag.CustomDUnit.CUS_DOUBLE_UNIT_MAX)
            {
                return;
            }

            string strName = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nCustomID);
            if (_systemConfig.ListHideLargeAuxParam.Contains(strName))
            {
                // 如果设置隐藏的话，直接退出
            }
            else
            {
                // The value is multiplied by the scale of the type's unit before formatting.
                dValue *= Unit.GetScale(DataFlag.GetUnit(t));
                NextAuxRect(rtAux, ref rtValue, ref index);
                Unit.type unitType = DataFlag.GetUnitType(t);
                DrawSingleAux(g, rtValue, strName, dValue, unitType, 0);
            }
        }

        /// <summary>
        /// Advances the two-column grid: an even index starts a new row in the left column, an odd
        /// one moves to the right column of the same row, and index is incremented in both cases.
        /// Index 0 gives row 1 left, 1 row 1 right, 2 row 2 left.
        /// </summary>
        private void NextAuxRect(Rect rtAux, ref Rect rect, ref int index)
        {
            if (index++ % 2 == 0)
            {
                rect.X = rtAux.X;
                rect.Y += _panelChlView.CellValueAuxHeight;
            }
            else
            {
                rect.X = rtAux.X + rtAux.Width / 2 + _panelChlView.BlankWidth / 2;
            }
        }

        /// <summary>
        /// Current-based types are divided by dScale (default 1) before formatting; the label is
        /// drawn with Unit.type.ANY, and isWarn is passed through to DrawingContextJustify.
        /// </summary>
        private void DrawSingleAux(System.Windows.Media.DrawingContext g, Rect rect, string strValueType, double dValue,
            Unit.type unitType, int nRadio, double dScale = 1, bool isWarn = false)
        {
            // 电流特殊处理
            if (unitType == Unit.type.I || unitType == Unit.type.CAP || unitType == Unit.type.CNG || unitType == Unit.type.PWR)
            {
                dValue /= dScale;
            }

            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(),false, nRadio);
            DrawingContextJustify(g, rect, strValueType, strValue, Unit.type.ANY, isWarn);
        }

        /// <summary>
        /// Full-width rows after the grid: DBC signals, then SMBus bits, then custom variables.
        /// Signals and bits are matched to a virtual aux channel by AuxID, and any entry whose
        /// display name is in the hide list is skipped without a row.
        /// </summary>
        private void DrawAuxDBC(System.Windows.Media.DrawingContext g, ref Rect rtAux, ref Rect rtValue)
        {
            // When a requery is pending and either the test ID changed or QueryDecodeDbcSmbus
            // returns true, decoding runs again and the height check is armed; the pending flag
            // clears only once QueryDecodeDbcSmbus returns false.
            if (this._channel.bRequery)
            {
                //如果测试ID发生变化，重新解析
                if (this._channel.bTestIDChange || Common.Grouping.QueryDecodeDbcSmbus(this._channel.ListDbc, this._channel.Smbus))
                {
                    DBCDecode.GetChlDBCdata(WpfCommon.RuntimeData.CurrClient.SvrIP, (byte)_channel.DevType, _channel.DevID, _channel.UnitID, _channel.ChlID, this._channel.ListDbc,
                        this._channel.Smbus, this._channel.CusVarGroup, _channel.TestID);
                    // Arming the check before CellHeightChanged lets it compare the cell against
                    // the row count of the newly decoded data.
                    IsCheckHeightChanged = true;
                    CellHeightChanged(_rect);

                    if (!Common.Grouping.QueryDecodeDbcSmbus(this._channel.ListDbc, this._channel.Smbus))
                    {
                        this._channel.bRequery = false;
                    }
                }
            }

            foreach (Common.DBC dbc in this._channel.ListDbc)
            {
                foreach (DBCMessage msg in dbc.messages)
                {
                    foreach (DBCSignal Sig in msg.vSignals)
                    {
                        VirtualAuxChl VirtualAux = this._channel.ListVirtualAuxChl.Find(p => 
                        p.AuxID == Sig.AuxID);

                        if (VirtualAux != null)
                        {
                            //信号量名
                            string strSigName = Sig.strName;
                            // With AuxDBCShowCommentInLarge set, a non-empty signal comment
                            // replaces the name both as the label and in the hide-list check.
                            if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(Sig.strComment))
                            {
                                strSigName = Sig.strComment;
                            }

                            // Signals of CtrlType CSIGNAL and write-only signals are not shown.
                            if ((Sig.CtrlType != Common.DBC.CtrlSignalType.CSIGNAL) && (Sig.ReadWrite != Common.DBC.ReadWrite.WRITE) &&
                                !_systemConfig.ListHideLargeAuxParam.Contains(strSigName) && (Sig.AuxID == VirtualAux.AuxID))
                            {
                                NextDBCAuxRect(rtAux, ref rtValue);
                                // Raw bits are cut from the virtual channel's data at DataPos for
                                // GetLength bits and converted with factor, offset, sign, type and
                                // format; the raw and converted values are stored back on the
                                // signal.
                                Sig.nRawValue = Common.DBC.GetRawValue(VirtualAux.ListData, (int)Sig.DataPos, (int)Sig.GetLength());

                                string strValue;
                                Sig.dValue = Common.DBC.GetValue(Sig.nRawValue, Sig.dFactor, Sig.dOffset, Sig.IsSigned, (int)Sig.iLength, out strValue, Sig.DataType, Sig.DataFormat);

                                string strValue1 = string.Format("{0}", strValue);
                                if (!string.IsNullOrEmpty(Sig.Unit))
                                {
                                    // The unit is appended after the hide-list check, so the hide
                                    // list matches the bare name or comment.
                                    strSigName += '(' + Sig.Unit + ')';
                                }
                                DrawingContextJustify(g, rtValue, strSigName, strValue1);
                            }
                        }

                    }
                }
            }

            foreach (Chip chip in _channel.Smbus.listChip)
            {
                // 需要显示的辅助变量集合
                foreach (Register reg in chip.listReg)
                {
                    foreach (BitRegister bit in reg.listBit)
                    {
                        VirtualAuxChl VirtualAux = _channel.ListVirtualAuxChl.Find(p => p.AuxID == bit.AuxID);
                        if (VirtualAux != null)
                        {
                            // Bits whose nFormat is 10 are not drawn.
                            if (bit.nFormat != 10)
                            {
                                //信号量名
                                string strSigName = bit.Name;
                                if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(bit.Comment))
                                {
                                    strSigName = bit.Comment;
                                }

                                if (!_systemConfig.ListHideLargeAuxParam.Contains(strSigName) && (bit.AuxID == VirtualAux.AuxID))
                                {
                                    NextDBCAuxRect(rtAux, ref rtValue);
                                    double dValue = Common.DBC.GetValue(Common.DBC.GetRawValue(VirtualAux.ListData, (int)bit.DataPos, (int)bit.Length), bit.nFormat, (int)bit.Length, bit.dFactor, bit.dOffset);
                                    string strValue = string.Format("{0}", dValue);
                                    if (!string.IsNullOrEmpty(bit.Unit))
                                    {
                                        strSigName += '(' + bit.Unit + ')';
                                    }
                                    DrawingContextJustify(g, rtValue, strSigName, strValue);
                                }
                            }
                        }
                    }
                }
            }

            // Custom variables are drawn without any AuxID match; each computes its value from the
            // whole virtual aux list.
            foreach (CustomVar cusVar in this._channel.CusVarGroup.ListCusGroup)
            {
                if (!_systemConfig.ListHideLargeAuxParam.Contains(cusVar.Name))
                {
                    NextDBCAuxRect(rtAux, ref rtValue);
                    string strValue = cusVar.GetValue(_channel.ListVirtualAuxChl);
                    string strValue1 = cusVar.Name;
                    if (!string.IsNullOrEmpty(cusVar.Unit))
                    {
                        strValue1 += '(' + cusVar.Unit + ')';
                    }
                    DrawingContextJustify(g, rtValue, strValue1, strValue);
                }
            }
        }

        /// <summary>
        /// Every call starts a new full-width row at the left edge, unlike NextAuxRect's two
        /// columns.
        /// </summary>
        private void NextDBCAuxRect(Rect rtAux, ref Rect rect)
        {
            rect.X = rtAux.X;
            rect.Y += _panelChlView.CellValueAuxHeight;
        }

        private void DrawSingleDBCAux(System.Windows.Media.DrawingContext g, Rect rect, string strValueName, string strValue)
        {
            Rect rect1 = new Rect(rect.X + 2, rect.Y, rect.Width * 2 / 3, rect.Height);
            g.DrawText(GetFormattedText(strValueName, _panelChlView.FontSolidColorBrush, rect1), rect1.Location);
            Rect rect2 = new Rect(rect1.Right, rect1.Y, rect.Width - rect1.Width - 4, rect1.Height);
            g.DrawText(GetFormattedText(strValue, _panelChlView.FontSolidColorBrush, rect2), rect2.Location);
        }

        /// <summary>
        /// Runs once per arming. When the space below the main rect differs from AuxRows rows plus
        /// two gaps by at least one gap, the panel re-lays every cell. Aux height 20, gap 4 and 3
        /// rows expect 68: an area of 70 is kept, one of 60 triggers a reset.
        /// </summary>
        private void CellHeightChanged(Rect rect)
        {
            if (_isShowAux && IsCheckHeightChanged)
            {
                if (Math.Abs((rect.Height - _rectMain.Height) - (AuxRows() * _panelChlView.CellValueAuxHeight + _panelChlView.BlackHeight * 2)) >= _panelChlView.BlackHeight)
                {
                    _panelChlView.ResetAllCellRect();
                }
                // Disarms whatever the outcome, so later frames skip the check until
                // IsCheckHeightChanged is set again.
                IsCheckHeightChanged = false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// An idle channel's free time: how long it has stood since its finish time (the time
        /// DrawFinishTime shows), one row.
        /// </summary>
        private void DrawFreeTime(System.Windows.Media.DrawingContext g, Rect rect, out int nRows)
        {
            nRows = 1;
            // GetEndTime is cached, so each frame parses the cached text again against the current
            // clock and the free time keeps counting.
            DrawingContextJustify(g, rect, Common.Resource.Resource.freeTime, FreeTimeText(GetEndTime()));
        }

        /// <summary>
        /// The time since a finish time as shown ("yyyy.MM.dd HH:mm:ss" or "yyyy-MM-dd HH:mm:ss");
        /// no or a later finish time gives zero.
        /// </summary>
        internal static string FreeTimeText(string strEndTime)
        {
            double ms = 0;
            DateTime end;
            // Parsing uses the invariant culture with both date separators; text that does not
            // parse, or a finish time later than now, leaves ms at 0. A finish time 90 seconds ago
            // gives 90000 ms.
            if (DateTime.TryParseExact(strEndTime, new[] { "yyyy.MM.dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss" },
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out end) && end < DateTime.Now)
            {
                ms = (DateTime.Now - end).TotalMilliseconds;
            }
            return SystemUnit.SetTimeDispaly(ms, true);
        }
    }
}
