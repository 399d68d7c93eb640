/*
 * Paints one battery channel cell of the medium-size channel view onto a WPF DrawingContext, with
 * the main readings on top and an auxiliary value grid beneath them. OnRender draws the
 * decorations first, then DrawValue draws the main column through DrawMain and picks the aux
 * layout by device family: Plus, 9S, or all others. Main rows advance one row height at a time
 * through NextMainRect. Aux values fill a two-column grid through NextAuxRect, while DBC, SMBus
 * and custom-variable rows take one full-width row each through NextDBCAuxRect. AuxRows computes
 * how many aux rows the cell needs, and CellHeightChanged compares that with the real height to
 * decide whether the panel must recompute every cell rectangle. End time and start date come from
 * the database, or from an NDC file, and are cached in fields that DrawMain and OnStartTest reset.
 */
using Common;
using DBC.Net;
using System;
using static ZedGraph.GraphPaneBorderSides;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Curve;
using System.Windows.Media.Imaging;
using WpfCommon;
using System.Drawing;
using WpfCommon.Helpers;
using System.Windows.Forms;
using Common.Ndc;
using Network;
using static Common.Nda.Curve;

namespace WpfBTS.ChlView
{
    /// <summary>
    /// Medium channel cell; the rectangles _rect and _rectMain, _channel, ChlItem and _systemConfig
    /// are not declared here and come from BatteryBase.
    /// </summary>
    public class BatteryMiddle : BatteryBase
    {
        /// <summary>
        /// Cache for GetEndTime: _haveEndTime says _endTime holds a finished lookup, even an empty
        /// one. DrawMain clears both while the channel is active so that the next idle display
        /// looks the end time up again.
        /// </summary>
        private bool _haveEndTime = false;
        private string _endTime = string.Empty;
        /// <summary>
        /// Cache for GetStartDate, cleared by OnStartTest so that a new test reads its own start
        /// date.
        /// </summary>
        private bool _haveStartDate = false;
        private string _startDate = string.Empty;
        public BatteryMiddle(ChlViewPanel demo, Channel channelItem, IClient client)
            : base(demo, channelItem, client)
        {
            // IsLockAux is taken from the IsShowAux value that the base constructor left, before
            // the next line overwrites IsShowAux from configuration, so these two lines must stay
            // in this order.
            IsLockAux = !IsShowAux;
            IsShowAux = !_systemConfig.HideAuxDefaultInLarge;
        }

        /// <summary>
        /// Draw calls run in painting order, so later steps paint over earlier ones: the background
        /// first, the values last. An exception in any step is logged and skips the rest of that
        /// frame instead of escaping the render pass.
        /// </summary>
        public override void OnRender(DrawingContext g)
        {
            try
            {
                DrawBatteryBackground(g, _rect);

                DrawAuxLock(g);

                DrawAuxSplitLine(g);

                DrawStatusFlash(g);

                // Shared vertical offset: each of the next three draws receives it by ref, so each
                // can place its text below whatever the previous one drew.
                int offset = 0;
                DrawReservePauseFlash(g, ref offset);

                DrawReservePausePreTime(g, ref offset);

                DrawChlLanguage(g, ref offset);
                DrawSelectedBolder(g, _rect);

                DrawLockBackgroundPattern(g, _rectMain);

                DrawChannelTag(g);

                DrawValue(g, _rect);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Counts the aux rows the cell needs. It first sums aux cells (two cells per row), then
        /// converts them to rows, then adds the full-width DBC, SMBus and custom rows. DrawAux,
        /// DrawAux9 and DrawAuxDBC must consume slots in the same way, or CellHeightChanged will
        /// keep finding a mismatch.
        /// </summary>
        public int AuxRows()
        {
            int nCount = 0;

            foreach (var item in ChlItem.ListAuxChl)
            {
                nCount += AuxRows(ChlItem, item, _systemConfig.ListHideLargeAuxParam);
                // On devices older than BTS5000, each aux channel's cells are padded to an even
                // count so that the next channel starts a new row; DrawAux does the same at the
                // bottom of its loop. Example: counts 3 then 2 give 4 and then 6.
                if (ChlItem.DevType < Common.DevType.type.BTS5000 && nCount % 2 != 0) nCount++;
            }

            if (Common.DevType.Is9S(ChlItem.DevType))
            {
                uint nZwjNuid = ChlItem.ZwjNuid;
                // The 9S path reads its aux channels from the current client as a Client9, the
                // same lookup DrawAux9 uses.
                Client9 client = RuntimeData.CurrClient as Client9;

                List<Channel> auxList = client.LookForAuxChls(nZwjNuid).Where((f) => { return f.AuxMapChlID == ChlItem.ChlID; }).ToList();
                if (auxList.Count > 0)
                {
                    // Each mapped 9S aux channel takes two cells, voltage and temperature,
                    // matching the two passes of DrawAux9's inner loop.
                    nCount += auxList.Count * 2;
                }
            }

            // Round the cell count up to even, then halve it to get rows. Example: 5 cells become
            // 6, which gives 3 rows.
            if (nCount % 2 != 0) nCount++;
            nCount /= 2;

            // DBC, SMBus and custom rows are added after halving because DrawAuxDBC gives each of
            // them a whole row.
            nCount += DBCAuxRows(ChlItem.ListDbc, ChlItem.CusVarGroup, _systemConfig.ListHideLargeAuxParam);

            nCount += SmbusAuxRows(ChlItem.Smbus, _systemConfig.ListHideLargeAuxParam);
            
            return nCount;
        }

        /// <summary>
        /// The Plus test is made before the 9S test, so a type that matches both gets the Plus
        /// layout. Every type not matched by either uses the generic DrawAux.
        /// </summary>
        private void DrawValue(DrawingContext g, Rect rect)
        {
            DrawMain(g, rect);

            if (Common.DevType.IsPlus(_channel.DevType))
            {
                DrawAuxPlus(g, rect);
            }
            else if (Common.DevType.Is9S(_channel.DevType))
            {
                DrawAux9(g, rect);
            }
            else
            {
                DrawAux(g, rect);
            }
        }

        private void DrawMain(DrawingContext g, Rect rect)
        {
            Rect rt = GetMainParamRect();

            GetChlRtParam9();  // 主数值区域的参数

            // The cycle and step id are drawn in every state, before the main column is laid out.
            DrawCycleStepID(g);

            // When the main area is wider than one value plus one unit, the row rectangle is
            // narrowed to that width and centred. Example: width 200, ValueWidth 80 and UnitWidth
            // 40 move X right by 40 and set the width to 120.
            if (rt.Width > _panelChlView.ValueWidth + _panelChlView.UnitWidth)
            {
                rt.X += (rt.Width - _panelChlView.ValueWidth - _panelChlView.UnitWidth) / 2;
                rt.Width = _panelChlView.ValueWidth + _panelChlView.UnitWidth;
            }

            List<ChlViewDisplay.type> listType = _systemConfig.ListLargeChlViewDisplay; // 大界面偏左侧的数值显示
            List<ChlViewDisplay.type> pftListType = _systemConfig.ListBigFinishViewDisplay; // 大界面结束界面显示

            // Idle layout: NONE always uses it; the listed rest, ended, shelved, paused and
            // waiting states use it only when ShowFreeWhenPrt is set. It draws from the
            // finish-view list pftListType instead of the running list.
            if (_channel.WorkTypee == WorkType.type.NONE ||
                (_systemConfig.ShowFreeWhenPrt && (_channel.WorkTypee == WorkType.type.REST 
                || _channel.WorkTypee == WorkType.type.ENDED 
                || _channel.WorkTypee == WorkType.type.SHELVED 
                || _channel.WorkTypee == WorkType.type.PAUSED
                || _channel.WorkTypee == WorkType.type.PRERESERVED
                || _channel.WorkTypee == WorkType.type.WAITFORSTART)))
            {
                // The shorter finish column is pushed down to sit in the middle of the running
                // column's height. Example: 8 running rows and 4 finish rows give offset 2, which
                // moves it down two row heights. Integer division drops half rows.
                int nFreeDCount = _panelChlView.MainRunDisplayCount;
                int nFinishCount = _panelChlView.MainFinshDisplayCount;
                int offset = 0;
                if (nFreeDCount > nFinishCount)
                {
                    offset = (nFreeDCount - nFinishCount) / 2;
                }
                rt.Y += _panelChlView.CellValueHeight * offset;

                DrawStatus(g, rect, rt);
                NextMainRect(ref rt);

                if (pftListType.Contains(ChlViewDisplay.type.Volt))
                {
                    // Passing true selects the centred value-and-unit layout of DrawSingleValue
                    // instead of the left-and-right split.
                    DrawVolt(g, rect, rt, true);
                    NextMainRect(ref rt);
                }

                if (pftListType.Contains(ChlViewDisplay.type.FinishTime))
                {
                    int nRows = 1;
                    // DrawFinishTime reports how many rows the date used (one or two), and the
                    // cursor advances by that many.
                    DrawFinishTime(g, rect, rt, out nRows);
                    for (int i = 0; i < nRows; i++)
                    {
                        NextMainRect(ref rt);
                    }
                }

                if (pftListType.Contains(ChlViewDisplay.type.FreeTime))
                {
                    int nRows = 1;
                    DrawFreeTime(g, rect, rt, out nRows);
                    for (int i = 0; i < nRows; i++)
                    {
                        NextMainRect(ref rt);
                    }
                }

                // Returns here so that none of the running-state rows below are drawn for an idle
                // channel.
                return;
            }

            // Clearing the end-time cache while the channel is active makes GetEndTime look the
            // end time up afresh the next time the idle layout shows it.
            _haveEndTime = false;
            _endTime = string.Empty;
            DrawStatus(g, rect, rt);
            NextMainRect(ref rt);

            // Rows appear in the order of these if blocks, not in the order of the configured
            // list. Each shown row moves the cursor down by one row height.
            if (listType.Contains(ChlViewDisplay.type.Volt))
            {
                DrawVolt(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.Curr))
            {
                DrawCurr(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.Cap))
            {
                DrawCap(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.TotalCap))
            {
                DrawTotalCap(g, rect, rt);
                NextMainRect(ref rt);
            }

            // Energy is never shown in ALDETOR start mode, even when it is listed.
            if (!Common.SystemSet.IsALDETOR(_systemConfig.sysSet.StartModee))
            {
                if (listType.Contains(ChlViewDisplay.type.Eng))
                {
                    DrawEng(g, rect, rt);
                    NextMainRect(ref rt);
                }
            }

            if (listType.Contains(ChlViewDisplay.type.TotalEng))
            {
                DrawTotalEng(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.CapRate))
            {
                DrawCapRate(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.StepTime))
            {
                DrawStepTime(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.TotalTime))
            {
                DrawTotalTime(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.ModeOpenClose))
            {
                DrawModeOpenClose(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.PolarStatus))
            {
                DrawPolarStatus(g, rect, rt);
                NextMainRect(ref rt);
            }

            if (listType.Contains(ChlViewDisplay.type.StartDate))
            {
                DrawStartDate(g, rect, rt);
                NextMainRect(ref rt);
            }

            // The curve advances the cursor twice because UpdateCurve draws it a quarter row lower
            // and 1.5 rows tall, which spills into the following row.
            if (listType.Contains(ChlViewDisplay.type.Curver))
            {
                DrawCurve(g, rect, rt);
                NextMainRect(ref rt);
                NextMainRect(ref rt);
            }
        }

        private void DrawStatus(DrawingContext g, Rect rtBround, Rect rtValue)
        {
            string strValue = string.Empty;
            // Priority for a stopped channel: the auto-line status text, then the beep text when
            // resting or waiting with VoiceLightState set, then the reserve-pause timeout text,
            // and otherwise the work-state name. A running channel shows its step type instead.
            if (!_channel.IsRunning)
            {
                if (!string.IsNullOrWhiteSpace(_channel.AutoLineStatus))
                {
                    strValue = _channel.AutoLineStatus;
                }
                else if ((_channel.WorkTypee == WorkType.type.REST || _channel.WorkTypee == WorkType.type.WAITFORSTART) && 
                    _channel.VoiceLightState != 0)   
                {
                    strValue = Common.Resource.Resource.beep;
                }
                else if (_channel.WorkTypee == WorkType.type.PRERESERVED && _channel.ReservePauseTimeOut > 0)
                {
                    strValue = Common.Resource.Resource.reservePauseOverTime;
                }
                else
                {
                    strValue = WorkType.Text(_channel.WorkTypee);
                }
            }
            else
            {
                // This clears the channel's AutoLineStatus while it runs, so a stale auto-line
                // message is not shown after the channel stops again.
                _channel.AutoLineStatus = string.Empty;
                strValue = StepType.Text(_channel.StepType);
            }
            if (_channel.WorkTypee == WorkType.type.NONE)
            {
                // The NONE case differs from the other branch only by a 2-pixel shift to the right
                // of the centred text.
                Rect rect = new Rect(rtBround.X + 2, rtValue.Y, rtBround.Width, rtValue.Height);
                GlyphRun valueGlyph = _panelChlView.GetGlyphRun(strValue, rect, TextAlignment.Center);
                if (valueGlyph != null) g.DrawGlyphRun(GetStatusForeground(), valueGlyph);
            }
            else
            {
                Rect rect = new Rect(rtBround.X, rtValue.Y, rtBround.Width, rtValue.Height);
                GlyphRun valueGlyph = _panelChlView.GetGlyphRun(strValue, rect, TextAlignment.Center);
                if (valueGlyph != null) g.DrawGlyphRun(GetStatusForeground(), valueGlyph);
            }
        }

        private void DrawTotalTime(DrawingContext g, Rect rtBrond, Rect rect)
        {
            string strValue = string.Empty;
            if (_channel.WorkTypee == WorkType.type.NONE)
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time_Day, 0, false);
            }
            else
            {
                // Non-9S devices show the channel's TotalTime; 9S devices replace it with
                // GetChlTotalTime9. NONE shows zero in the same Time_Day format.
                ulong nValue = (ulong)_channel.TotalTime;
                if (Common.DevType.Is9S(_channel.DevType))
                {
                    nValue = GetChlTotalTime9();
                }
                strValue = _systemConfig.SysUnit.ToDisplayValueStr(nValue, Unit.type.Time_Day, 0, false);
            }
            Rect rtLeft = GetRtLeft(rtBrond, rect);
            DrawingContextLeft(g, strValue, rtLeft);
            DrawingContextRightUnit(g, Unit.type.Time_Day, rtLeft, rect);
        }

        /// <summary>
        /// 绘制模式打开关闭状态
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rtBrond"></param>
        /// <param name="rect"></param>
        private void DrawModeOpenClose(DrawingContext g, Rect rtBrond, Rect rect)
        {
            string strValue;
            // The open/closed text depends only on bit 0x01 of the IR value: a clear bit gives the
            // close text.
            if (((int)_channel.IR & 0x01) == 0)
            {
                strValue = Common.Resource.Resource.close;
            }
            else
            {
                strValue = Common.Resource.Resource.Open;
            }
            Rect rtLeft = GetRtLeft(rtBrond, rect);
            DrawingContextLeft(g, strValue, rtLeft);
        }

        /// <summary>
        /// 绘制 正负极状态
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rtBrond"></param>
        /// <param name="rect"></param>
        private void DrawPolarStatus(DrawingContext g, Rect rtBrond, Rect rect)
        {
            string strValue;
            // Bit 0x10 of IR chooses the polarity text: a clear bit gives positive, a set bit
            // gives negative.
            if (((int)_channel.IR & 0x10) == 0)
            {
                strValue = Common.Resource.Resource.positive; 
            }
            else
            {
                strValue = Common.Resource.Resource.negative;
            }
            Rect rtLeft = GetRtLeft(rtBrond, rect);
            DrawingContextLeft(g, strValue, rtLeft);
        }

        private void DrawStartDate(DrawingContext g, Rect rtBrond, Rect rect)
        {
            string strValue = GetStartDate();

            // The date is measured first. If it is wider than the left value area, that area is
            // widened by the excess instead of cutting the text short. Example: a 120-pixel date
            // in a 100-pixel area gives a width of 120.
            double dPixelWidth = 0;
            _panelChlView.GetGlyphRun(strValue, rect, TextAlignment.Right, ref dPixelWidth);
            Rect left = GetRtLeft(rtBrond, rect);
            Rect rt = new Rect(left.X, left.Y, left.Width, left.Height);
            if (dPixelWidth > left.Width)
            {
                rt.Width += dPixelWidth - left.Width;
            }
            DrawingContextLeft(g, strValue, rt);
        }

        private void DrawCurve(DrawingContext g, Rect rtBrond, Rect rect)
        {
            try
            {
                // With no samples there is nothing to plot, and the row stays blank.
                if (_channel.ListRtCurveData.Count <= 0)
                {
                    return;
                }

                List<double> xd = new List<double>();
                List<double> yd1 = new List<double>();
                List<double> yd2 = new List<double>();
                foreach (RtCurveItem item in _channel.ListRtCurveData)
                {
                    // X values are milliseconds since the first sample. Example: samples at t0 and
                    // t0 plus 1.5 s give 0 and 1500.
                    xd.Add((item.AbsTime - _channel.ListRtCurveData[0].AbsTime).TotalMilliseconds);
                    yd1.Add(item.Volt);
                    float nRange = item.Range;
                    // A sample whose range is zero is scaled with the channel's charge current
                    // range instead; the current is then divided by the scale for that range.
                    if (Common.BTS.IsZero(nRange)) nRange = _channel.ChgCurrRange;
                    double dCurrScale = Unit.GetCurrScale(nRange, _channel.DevType);
                    yd2.Add(item.Curr / dCurrScale);
                }

                UpdateCurve(g, rtBrond, rect, xd, yd1, yd2);
            }
            catch (System.Exception ex)
            {
                // Curve errors are logged at debug level, so a bad sample only leaves the curve
                // row empty.
                LogFile.LogDebug(ex.ToString());
            }
        }

        private void UpdateCurve(DrawingContext g, Rect rtBrond, Rect rect, List<double> xd, List<double> yd1, List<double> yd2)
        {
            // The chart starts a quarter row down and is 1.5 rows tall. Its width leaves
            // BlankWidth plus 5 on the left and one CellValueHeight on the right. Example: cell
            // width 300, BlankWidth 10 and CellValueHeight 20 give a 265-pixel chart; a 20-pixel
            // row gives a height of 30.
            rect.Y += rect.Height / 4;
            int width = _panelChlView.BlankWidth + 5 + _panelChlView.CellValueHeight;
            int nWidth = (int)rtBrond.Width - width;
            int nHeight = (int)(rect.Height * 1.5);

            CurverItem curverItem;
            MultiYDemo curve;
            InitCurve(nWidth, nHeight, out curverItem, out curve);
            // CurveTime is multiplied by 1000, the same milliseconds used for the X values.
            double start = _systemConfig.sysSet.CurveTime * 1000;
            double nVoltScale = SystemUnit.ToBaseValue(_channel.VoltRange, Unit.UnitIndex.VOLT_MV);
            double nCurrScale = SystemUnit.ToBaseValue(_channel.VoltRange, Unit.UnitIndex.CURRENT_A);

            // YName[0] is the voltage line and YName[1] the current line, in the order InitCurve
            // adds them.
            CurverLineItem curverY = curverItem.YName[0];
            curverY.ForeColor = System.Drawing.ColorTranslator.FromHtml("#0A97F0");
            curve.RemoveCurver(curverY, ""); // 先删除一条线，然后重新创建, 这样是为了另外一个地方修改了颜色后重新初始化的时候能够恢复正常
            curve.SetYScale(curverY, yd1, -1, 1, 1, true);
            curve.AddLineItem(curverY, xd, yd1, curverItem.BackColor, 1, "", start, nVoltScale);

            curverY = curverItem.YName[1];
            curverY.ForeColor = System.Drawing.ColorTranslator.FromHtml("#E73D41");
            curve.RemoveCurver(curverY, ""); // 先删除一条线，然后重新创建, 这样是为了另外一个地方修改了颜色后重新初始化的时候能够恢复正常
            curve.SetYScale(curverY, yd2, -1, -1, 1, true);
            curve.AddLineItem(curverY, xd, yd2, curverItem.BackColor, 1, "", start, nCurrScale);

            // Axes are recomputed and the pane resized after both lines are replaced and before
            // the control is exported, so the bitmap reflects the new data and size.
            curve.BTSGraphControl.AxisChange();
            curve.BTSGraphControl.ResizeMasterPane();

            // The background is set to white and white is then made transparent in the export, so
            // the plot sits directly on the cell background.
            curve.BTSGraphControl.BackColor = System.Drawing.Color.White;

            Bitmap bmp = new Bitmap(nWidth, nHeight);//控件绘图导出到bmp中
            curve.BTSGraphControl.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, nWidth, nHeight));
            bmp.MakeTransparent(curve.BTSGraphControl.BackColor);

            // The copy starts 2 pixels down in the source and is 2 pixels shorter, dropping the
            // top two pixel rows of the exported image.
            Bitmap bmpRight = new Bitmap(nWidth, nHeight-2);//去掉上下边框
            using (Graphics graph = Graphics.FromImage(bmpRight))
            {
                graph.DrawImage(bmp, new System.Drawing.Rectangle(0, 0, nWidth, nHeight-2), new System.Drawing.Rectangle(0, 2, nWidth, nHeight-2), GraphicsUnit.Pixel);
            }
            bmp.Dispose();

            // The GDI bitmap is converted to a WPF BitmapSource before it is disposed, and only
            // the converted image is drawn.
            BitmapSource bBmp = BitmapImageHelper.BitmapToBitmapSource(bmpRight);
            bmpRight.Dispose();
            if (bBmp != null)
            {
                rect = new Rect(rtBrond.X + _panelChlView.BlankWidth + 5, rect.Y, nWidth, nHeight);
                g.DrawImage(bBmp, rect);
            }
        }

        /// <summary>
        /// Creates the chart control and its line definitions on the first call and stores them on
        /// the panel, so every cell on that panel shares one chart. Later calls reuse it and only
        /// reset the transparent colours and the size.
        /// </summary>
        private void InitCurve(int nWidth, int nHeight, out CurverItem curverItem, out MultiYDemo curve)
        {
            if (_panelChlView._curve == null)
            {
                CurverItem curverItemResident = new CurverItem();
                curverItemResident.XType = AxisType.Time;
                curverItemResident.UnitIndex = Unit.UnitIndex.TIME_S;
                curverItemResident.IsShow = true;
                curverItemResident.XVisable = false;
                curverItemResident.Y1Visable = false;
                curverItemResident.Y2Visable = false;
                curverItemResident.Y3Visable = false;
                curverItemResident.Y4Visable = false;
                curverItemResident.TitleVisable = false;


                CurverLineItem cItem = new CurverLineItem();

                cItem.YAxisType = "Y1";
                cItem.ParamType = AxisType.Volt;
                cItem.UnitIndex = Unit.UnitIndex.VOLT_MV;
                cItem.ForeColor = System.Drawing.Color.Blue;
                cItem.IsShow = true;
                curverItemResident.YName.Add(cItem);

                cItem = new CurverLineItem();

                cItem.YAxisType = "Y2";
                cItem.ParamType = AxisType.Curr;
                cItem.UnitIndex = Unit.UnitIndex.CURRENT_MA;
                cItem.ForeColor = System.Drawing.Color.Red;
                cItem.IsShow = true;
                curverItemResident.YName.Add(cItem);

                curve = new MultiYDemo(curverItemResident, "", false);
                curve.IsCheckModule = false;
                curve.ClickMode = MultiYDemo.enumClickMode.OnlyMaxMinPoint;
                curve.TipMode = MultiYDemo.enumTipMode.ShowTips;
                curve.IsShowLabelTitle = false;

                // These later assignments override those a few lines above, so the shared chart
                // keeps OnlyMaxMinPoint clicks and no tips.
                curve.ClickMode = MultiYDemo.enumClickMode.OnlyMaxMinPoint;
                curve.TipMode = MultiYDemo.enumTipMode.None;

                curve.BTSGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
                curve.BTSGraphControl.IsDrawBorder = false;
                curve.BTSGraphControl.AllowUserResize = false;

                curve.BTSGraphControl.GraphPane.TopBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.LeftBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.RightBorderVisiable = false;
                curve.BTSGraphControl.GraphPane.BottomBorderVisiable = false;


                _panelChlView._curve = curve;
                _panelChlView._curveItem = curverItemResident;
            }

            // Runs on every call, so each cell resizes the shared chart to its own curve area
            // before UpdateCurve exports it.
            _panelChlView._curveItem.BackColor = System.Drawing.Color.Transparent;
            _panelChlView._curve.GraphPane.Chart.Fill.Color = System.Drawing.Color.Transparent;
            _panelChlView._curve.BTSGraphControl.BackColor = System.Drawing.Color.Transparent;
            _panelChlView._curve.BTSGraphControl.Width = nWidth;
            _panelChlView._curve.BTSGraphControl.Height = nHeight;
            curverItem = _panelChlView._curveItem;
            curve = _panelChlView._curve;
        }

        private void DrawStepTime(DrawingContext g, Rect rtBrond, Rect rect)
        {
            string strValue = string.Empty;

            // An idle NONE channel shows zero; otherwise the channel's TestTime is shown in the
            // Time_Day format, with its unit drawn to the right.
            if (_channel.WorkTypee == WorkType.type.NONE)
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time_Day, 0, false);
            }
            else
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr(_channel.TestTime, Unit.type.Time_Day, 0, false);
            }

            Rect rtLeft = GetRtLeft(rtBrond, rect);
            DrawingContextLeft(g, strValue, rtLeft);
            DrawingContextRightUnit(g, Unit.type.Time_Day, rtLeft, rect);
        }

        /// <summary>
        /// 有可能是两行
        /// </summary>
        private void DrawFinishTime(DrawingContext g, Rect rtBrond, Rect rect, out int nRows)
        {
            string strValue = string.Empty;

            strValue = GetEndTime();
            // With no known end time, a zero-date placeholder is measured and drawn so that the
            // row is never empty.
            if (string.IsNullOrWhiteSpace(strValue)) strValue = "0000.00.00 00:00:00";
            FormattedText noExistNda = GetFormattedText(strValue, _panelChlView.FontSolidColorBrush);

            // If the text is wider than the whole cell it is given two rows. The drawing rect
            // spans the full cell width and doubles in height, and the caller advances the cursor
            // by nRows.
            nRows = 1;
            if (noExistNda.Width > rtBrond.Width)
            {
                nRows = 2;
            }
            Rect rt = new Rect(_rect.X, rect.Y, _rect.Width, rect.Height * nRows);
            GlyphRun valueGlyph = _panelChlView.GetGlyphRun(strValue, rt, TextAlignment.Center);
            if (valueGlyph != null) g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, valueGlyph);
        }

        /// <summary>
        /// Returns the text for the channel's end time and caches it in _endTime and _haveEndTime.
        /// Errors and a missing or disconnected client give an empty string without touching the
        /// cache.
        /// </summary>
        private string GetEndTime()
        {
            try
            {
                if (RuntimeData.CurrClient == null || !RuntimeData.CurrClient.Connected) return string.Empty;
                string strValue = string.Empty;
                if (Common.DevType.Is9S(_channel.DevType))
                {
                    // For 9S devices the database lookup runs on every call while the state is
                    // NONE or ENDED, before the cache check. A year of 1970 or earlier counts as
                    // no end time.
                    if (_channel.WorkTypee == WorkType.type.NONE || _channel.WorkTypee == WorkType.type.ENDED)
                    {
                        DateTime endTime = Common.MySqlHelper9.GetEndTime(_channel.SvrIP, _channel.Zwj.Nuid, _channel.RealChlID, _channel.TestID);
                        if (endTime.Year > 1970)
                        {
                            strValue = _systemConfig.SysUnit.ToAbsTimeStr(endTime);
                            _endTime = strValue;
                            _haveEndTime = true;
                        }
                    }

                    // Otherwise the cached value is returned. On the first call with nothing
                    // cached, the code falls through and caches an empty string.
                    if (_haveEndTime) return _endTime;

                }
                else
                {
                    // On BTS4000 and later non-9S devices in the listed idle states (or a Plus
                    // device in NONE), a stored reserve-pause timestamp takes precedence. It is
                    // returned without being cached, so it is recomputed each time.
                    if (_channel.DevType >= Common.DevType.type.BTS4000 && (_channel.WorkTypee == WorkType.type.ENDED
                        || _channel.WorkTypee == WorkType.type.REST
                        || _channel.WorkTypee == WorkType.type.SHELVED
                        || _channel.WorkTypee == WorkType.type.PAUSED
                        || _channel.WorkTypee == WorkType.type.PRERESERVED
                        || _channel.WorkTypee == WorkType.type.WAITFORSTART
                        || (Common.DevType.IsPlus(_channel.DevType) && _channel.WorkTypee == WorkType.type.NONE)))
                    {
                        if (_channel.Dev != null && _channel.Dev.EnableFreeTime && _channel.ReservePauseTime != 0)
                        {
                            // ReservePauseTime is added as seconds to the 1970 epoch converted to
                            // local time; GetCurrTimeZone hours are then subtracted, and the
                            // result is formatted like the other end times.
                            DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                            DateTime dtNow = start.AddSeconds(_channel.ReservePauseTime);
                            dtNow = dtNow.AddHours(-Common.ValueValidate.GetCurrTimeZone());
                            strValue = dtNow.ToString("yyyy.MM.dd HH:mm:ss");

                            return strValue;
                        }
                    }

                    // 结束时间
                    if (_haveEndTime) return _endTime;

                    // A non-empty _endTime is also returned even if the flag was cleared.
                    if (!string.IsNullOrEmpty(_endTime)) return _endTime;

                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        // Reads the newest test row for this device, unit and channel, ordered by
                        // test_id in descending order.
                        string strSql = "select * from test where dev_uid = " +
                        Common.ValueValidate.MakeDevUid((byte)_channel.DevType, (int)_channel.DevID).ToString() + " and unit_id = " + _channel.UnitID.ToString() + " and chl_id = " + _channel.ChlID.ToString() +
                        " order by test_id desc limit 1";
                        DataView dv = MySqlHelper.Execute(RuntimeData.CurrClient.SvrIP, strSql, false);
                        if (dv.Count > 0)
                        {
                            DateTime startTime = Common.Sql.ParseDateTime(dv, 0, "start_time");
                            DateTime endTime = Common.Sql.ParseDateTime(dv, 0, "end_time");
                            // The end time is used only when both years are 1900 or later and the
                            // end is at least 2 s after the start. Example: a start of 10:00:00
                            // and an end of 10:00:01 are rejected.
                            if (endTime.Year >= 1900 && startTime.Year >= 1900)
                            {
                                if ((endTime - startTime).TotalSeconds >= 2)
                                {
                                    strValue = endTime.ToString("yyyy.MM.dd HH:mm:ss");
                                }
                            }
                            // The NDC file path is read only when the channel's server is the
                            // loopback address, which means the file path refers to this machine.
                            if (string.IsNullOrWhiteSpace(strValue) && _channel.SvrIP == "127.0.0.1")
                            {
                                string strNdcPath = Common.Sql.ParseStr(dv, 0, "ndc_path");
                                strValue = GetEndTimeFromNdc(strNdcPath);
                            }
                        }
                    }
                }
                // The result is cached even when empty, so repeated frames reuse it until DrawMain
                // clears the cache.
                _endTime = strValue;
                _haveEndTime = true;
                return strValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// A new test clears only the start-date cache; the end-time cache is cleared by DrawMain
        /// when the channel runs.
        /// </summary>
        public override void OnStartTest()
        {
            _haveStartDate = false;
            _startDate = String.Empty;
        }

        private string GetStartDate()
        {
            try
            {
                // Once looked up, the date is reused until OnStartTest. A failed lookup is still
                // marked as done and shows an empty string.
                if (_haveStartDate) return _startDate;

                if (Common.DevType.Is9S(_channel.DevType))
                {
                    // 9S devices read the start time through MySqlHelper9 with a final argument of
                    // 0. Other devices read start_time from the newest test row. Only the date
                    // part is kept.
                    DateTime startTime = Common.MySqlHelper9.GetStartTime(_channel.SvrIP, _channel.Zwj.Nuid, _channel.RealChlID, 0);
                    _startDate = startTime.ToString("yyyy.MM.dd");
                }
                else
                {
                    string strSql = "select * from test where dev_uid = " +
                   Common.ValueValidate.MakeDevUid((byte)_channel.DevType, (int)_channel.DevID).ToString() + " and unit_id = " + _channel.UnitID.ToString() + " and chl_id = " + _channel.ChlID.ToString() +
                   " order by test_id desc limit 1";
                    DataView dv = MySqlHelper.Execute(RuntimeData.CurrClient.SvrIP, strSql, false);
                    if (dv.Count > 0)
                    {
                        DateTime startTime = Common.Sql.ParseDateTime(dv, 0, "start_time");
                        _startDate = startTime.ToString("yyyy.MM.dd");
                    }
                }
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
        /// Opens the NDC file read-side, seeks to the position given by DataCount(0, 0), and
        /// returns the ATime read there as the end-time text. A failed open, an empty file or an
        /// error gives an empty string, and the file is closed in finally on every path.
        /// </summary>
        private string GetEndTimeFromNdc(string strMainNdcPath)
        {
            NdcFile mainNdcFile = null;
            try
            {
                mainNdcFile = new NdcFile();
                mainNdcFile.FilePathMain = strMainNdcPath;

                if (!mainNdcFile.OpenFile(true, false))
                {
                    mainNdcFile.CloseFile();
                    LogFile.LogErr(string.Format("{0}-{1}-{2}打开NDC文件失败", _channel.DevID, _channel.UnitID, _channel.ChlID));
                    return string.Empty;
                }

                if (mainNdcFile.DataCount(0, 0) <= 0)
                {
                    return string.Empty;
                }

                mainNdcFile.Seek(0, mainNdcFile.DataCount(0, 0));

                return mainNdcFile.ATime().ToString("yyyy.MM.dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}", ex.ToString()));
                return string.Empty;
            }
            finally
            {
                mainNdcFile?.CloseFile();
            }
        }

        private void DrawSingleValue(DrawingContext g, Rect rtBrond, Rect rect, double dValue, Unit.type unitType, bool Finsh = false)
        {
            switch (unitType)
            {
                case Unit.type.Current_Charge:
                case Unit.type.Capacity_Charge:
                case Unit.type.Energy_Charge:
                    // Charge current, capacity and energy are stored in range units and are
                    // divided by the scale of the current range before formatting.
                    dValue /= Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
                    break;
            }

            // The number of decimals (nRadio) comes from the unit settings for this unit type and
            // current range.
            int nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);

            // The Finish layout centres the value and its unit as one block across the whole cell.
            // Without a unit, the value is drawn right-aligned against the cell's right edge.
            if (Finsh)
            {
                string strUnit = GetParaUnit(unitType);

                double dPixelWidth = 0;

                Rect rtLeft = new Rect(_rect.X, rect.Y, _rect.Width, rect.Height);
                GlyphRun valueGlyph = _panelChlView.GetGlyphRun(strValue, rtLeft, TextAlignment.Left, ref dPixelWidth);

                double dWidth = dPixelWidth;

                double dSpace = 0;

                if (!string.IsNullOrWhiteSpace(strUnit))
                {
                    // Unit text uses a copy of the font brush at half opacity, so the number
                    // stands out more than its unit.
                    SolidColorBrush sc = new SolidColorBrush(_panelChlView.FontSolidColorBrush.Color);
                    sc.Opacity = 0.5f;

                    double dPixelWidth1 = 0;

                    Rect rtLeft1 = new Rect(_rect.X, rect.Y, _rect.Width, rect.Height);
                    GlyphRun valueGlyph1 = _panelChlView.GetGlyphRun(strUnit, rtLeft1, TextAlignment.Left, ref dPixelWidth1);

                    dWidth += dPixelWidth1;

                    // The gap between value and unit is at most 5 pixels and at least 2, even when
                    // the free space is smaller.
                    if (_rect.Width > dWidth)
                    {
                        dSpace = Math.Min(_rect.Width - dWidth, 5);
                        if (dSpace < 2) dSpace = 2;
                        dWidth += dSpace;
                    }

                    // The value box ends where a centred value-plus-gap-plus-unit block would put
                    // the value's right edge, and the unit starts half a gap later. Example: cell
                    // 200, value 60 and unit 20 give a gap of 5; the value box ends at 117.5 and
                    // the unit starts at 120.
                    rtLeft = new Rect(_rect.X, rect.Y, Math.Min(_rect.Width / 2 - dWidth / 2 + dPixelWidth, _rect.Width), rect.Height);
                    rtLeft1 = new Rect(rtLeft.Right + dSpace / 2, rect.Y, Math.Max(_rect.Right - rtLeft.Right, 0), rect.Height);
                    valueGlyph1 = _panelChlView.GetGlyphRun(strUnit, rtLeft1, TextAlignment.Left, ref dPixelWidth1);
                    if (valueGlyph1 != null) g.DrawGlyphRun(sc, valueGlyph1);
                }

                // The value is drawn right-aligned in its box, so its right edge meets the unit.
                valueGlyph = _panelChlView.GetGlyphRun(strValue, rtLeft, TextAlignment.Right, ref dPixelWidth);
                if (valueGlyph != null) g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, valueGlyph);
            }
            else
            {
                Rect rtLeft = GetRtLeft(rtBrond, rect);
                DrawingContextLeft(g, strValue, rtLeft);
                DrawingContextRightUnit(g, unitType, rtLeft, rect);
            }
        }

        /// <summary>
        /// Right-aligns the value in rtLeft, leaving a gap of up to 5 pixels before the unit
        /// column. Example: width 100 and text 60 put the text's right edge at 95. If the text is
        /// wider than the rect, the negative gap widens the rect instead.
        /// </summary>
        public void DrawingContextLeft(DrawingContext g, string strValue, Rect rtLeft)
        {
            double dPixelWidth = 0;
            GlyphRun valueGlyph = _panelChlView.GetGlyphRun(strValue, rtLeft, TextAlignment.Right, ref dPixelWidth);
            double dLeftWidth = rtLeft.Width - dPixelWidth;
            double dSpace = Math.Min(dLeftWidth, 5);

            valueGlyph = _panelChlView.GetGlyphRun(strValue, new Rect(rtLeft.X, rtLeft.Y, rtLeft.Width - dSpace, rtLeft.Height), TextAlignment.Right);
            if (valueGlyph != null) g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, valueGlyph);
        }

        public Rect GetRtLeft(Rect rtBrond, Rect rect)
        {
            // The left value area spans from the cell's left edge to ValueWidth plus half of the
            // width the row is narrower than the cell. Example: cell 200, row 120 and ValueWidth
            // 80 give 120.
            return new Rect(rtBrond.X, rect.Y, _panelChlView.ValueWidth + (rtBrond.Width - rect.Width) / 2, rect.Height);
        }

        /// <summary>
        /// Draws the unit, at half opacity, in the area to the right of rtLeft. It is clipped at
        /// the row's right edge and skipped if no width remains or the unit text is empty.
        /// </summary>
        public void DrawingContextRightUnit(DrawingContext g, Unit.type t, Rect rtLeft, Rect rect)
        {
            string strUnit = GetParaUnit(t);
            if (string.IsNullOrWhiteSpace(strUnit)) return;

            Rect rtRight = GetRtRight(rtLeft, rect);

            if (rtRight.Right > rect.Right)
            {
                rtRight.Width = Math.Max(rect.Right - rtRight.Left, 0);
            }

            if (rtRight.Width > 0)
            {
                SolidColorBrush unitBrush = new SolidColorBrush(_panelChlView.FontSolidColorBrush.Color);
                unitBrush.Opacity = 0.5f;
                GlyphRun unitGlyph = _panelChlView.GetGlyphRun(strUnit, rtRight, TextAlignment.Left);
                if (unitGlyph != null) g.DrawGlyphRun(unitBrush, unitGlyph);
            }
        }

        public string GetParaUnit(Unit.type t)
        {
            // A time unit is shown only when its configured unit index is below PERCENTAGE;
            // otherwise it is treated as having no separate unit and nothing is drawn beside it.
            if (t == Unit.type.Time_Day)
            {
                Unit.UnitIndex u = _systemConfig.SysUnit.GetUnitIndex(t);
                if (u < Unit.UnitIndex.PERCENTAGE) return Unit.GetUnit(u);
            }
            else
            {
                return _systemConfig.SysUnit.GetUnitStr(t);
            }

            return string.Empty;
        }

        public Rect GetRtRight(Rect rtLeft, Rect rect)
        {
            // A row narrower than ValueWidth gets a fixed UnitWidth unit column; a wider row gives
            // the unit everything beyond ValueWidth.
            if (rect.Width < _panelChlView.ValueWidth)
            {
                return new Rect(rtLeft.Right, rtLeft.Y, _panelChlView.UnitWidth, rtLeft.Height);
            }
            else
            {
                return new Rect(rtLeft.Right, rtLeft.Y, rect.Width - _panelChlView.ValueWidth, rtLeft.Height);
            }
        }

        private void DrawVolt(DrawingContext g, Rect rtBrond, Rect rect, bool Finsh = false)
        {
            DrawSingleValue(g, rtBrond, rect, _channel.Volt, Unit.type.Volt, Finsh);
        }

        private void DrawCurr(DrawingContext g, Rect rtBrond, Rect rect)
        {
            DrawSingleValue(g, rtBrond, rect, _channel.Curr, Unit.type.Current_Charge);
        }

        private void DrawCap(DrawingContext g, Rect rtBrond, Rect rect)
        {
            // A NONE channel shows zero capacity. 9S devices take capacity from GetChlCap9 instead
            // of the channel's Cap.
            if (_channel.WorkTypee == WorkType.type.NONE)
            {
                DrawSingleValue(g, rtBrond, rect, 0, Unit.type.Capacity_Charge);
                return;
            }
            double nCapValue = _channel.Cap;
            if (Common.DevType.Is9S(_channel.DevType))
            {
                nCapValue = GetChlCap9();
            }
            DrawSingleValue(g, rtBrond, rect, nCapValue, Unit.type.Capacity_Charge);
        }

        private void DrawTotalCap(DrawingContext g, Rect rtBrond, Rect rect)
        {
            DrawSingleValue(g, rtBrond, rect, _channel.TotalCap, Unit.type.Capacity_Charge);
        }

        private void DrawEng(DrawingContext g, Rect rtBrond, Rect rect)
        {
            // Energy shows zero for both NONE and WAITFORSTART; 9S devices use GetChlEng9.
            if (_channel.WorkTypee == WorkType.type.NONE || _channel.WorkTypee == WorkType.type.WAITFORSTART)
            {
                DrawSingleValue(g, rtBrond, rect, 0, Unit.type.Energy_Charge);
                return;
            }
            double nEngValue = _channel.Eng;
            if (Common.DevType.Is9S(_channel.DevType))
            {
                nEngValue = GetChlEng9();
            }
            DrawSingleValue(g, rtBrond, rect, nEngValue, Unit.type.Energy_Charge);
        }

        private void DrawTotalEng(DrawingContext g, Rect rtBrond, Rect rect)
        {
            DrawSingleValue(g, rtBrond, rect, _channel.TotalEng, Unit.type.Energy_Charge);
        }

        private void DrawCapRate(DrawingContext g, Rect rtBrond, Rect rect)
        {
            // A NONE channel shows a state of charge of zero; otherwise the value from GetCapRate
            // is shown.
            if (_channel.WorkTypee == WorkType.type.NONE)
            {
                DrawSingleValue(g, rtBrond, rect, 0, Unit.type.StateOfCharge);
                return;
            }

            DrawSingleValue(g, rtBrond, rect, GetCapRate(), Unit.type.StateOfCharge);
        }

        private void DrawDcr(DrawingContext g, Rect rtBrond, Rect rect)
        {
            DrawSingleValue(g, rtBrond, rect, _channel.DcrInfo.Dcr, Unit.type.Resistance);
        }

        private void DrawAuxPlus(DrawingContext g, Rect rect)
        {
            // Nothing is drawn while the aux area is hidden; CellHeightChanged is not reached in
            // that case either.
            if (!_isShowAux) return;

            // The aux area starts one aux row above the first visible row, because NextAuxRect
            // moves down before the first left-column cell. It is then inset by BlankWidth on both
            // sides. Each value cell is half that width.
            Rect rt = new Rect(rect.X, _rectMain.Bottom + _panelChlView.BlackHeight - _panelChlView.CellValueAuxHeight, rect.Width, rect.Height - _rectMain.Height);
            rt.Inflate(-_panelChlView.BlankWidth, 0);

            Rect rtValue = new Rect(rt.X, rt.Y, rt.Width / 2 - _panelChlView.BlankWidth / 2, _panelChlView.CellValueAuxHeight);

            int nIndex = 0;
            foreach (var aux in _channel.ListAuxChl)
            {
                // Plus aux names are the channel-type text followed by PlusAuxMap. Hidden names
                // are skipped before a grid slot is taken, so they leave no gap.
                string strName = string.Format("{0}{1}", ChlType.Text(aux.ChlType), aux.PlusAuxMap);
                if (_systemConfig.ListHideLargeAuxParam.Contains(strName)) continue;

                NextAuxRect(rt, ref rtValue, ref nIndex);
                Unit.type t = ChlType.UnitType(aux.ChlType);
                Unit.UnitIndex u = Unit.GetPlusDefaultIndex(t);
                // The raw value is converted from the Plus default unit index of its type to the
                // base unit, then formatted with no decimals.
                double pValue = SystemUnit.ToBaseValue(aux.Value, u);
                string strValue = _systemConfig.SysUnit.ToDisplayValueStr(pValue, t, GetCurrRange(), false, 0);
                DrawingContextJustify(g, rtValue, strName, strValue);
            }

            // Later DBC rows span the full aux width, not half of it.
            rtValue.Width = rt.Width;

            // Checks whether the drawn row count still fits the cell; this must run after the grid
            // is filled.
            CellHeightChanged(_rect);

            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                DrawAuxDBC(g, ref rt, ref rtValue);
            }
        }

        private void DrawAux(DrawingContext g, Rect rect)
        {
            if (!_isShowAux) return;

            Rect rt = new Rect(rect.X, _rectMain.Bottom + _panelChlView.BlackHeight - _panelChlView.CellValueAuxHeight, rect.Width, rect.Height - _rectMain.Height);
            rt.Inflate(-_panelChlView.BlankWidth, 0);

            Rect rtValue = new Rect(rt.X, rt.Y, rt.Width / 2 - _panelChlView.BlankWidth / 2, _panelChlView.CellValueAuxHeight);

            int nIndex = 0;

            foreach (var aux in _channel.ListAuxChl)
            {
                // One aux channel may match several of these type groups, and each match adds its
                // own cells. Voltage, current, temperature, pressure and force cells are named by
                // letter plus AuxID.
                if (ChlType.VoltAuxType.Contains(aux.ChlType))
                {
                    string strName = string.Format("V{0}", aux.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, aux.VoltF, Unit.type.Volt);
                    }
                }
                if (ChlType.CurrAuxType.Contains(aux.ChlType))
                {
                    string strName = string.Format("I{0}", aux.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        // Current is passed with the scale of the aux channel's own step range,
                        // which DrawSingleAux divides out.
                        double dCurrScale = Unit.GetCurrScale(aux.CurrStepRange, _channel.DevType);
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, aux.CurrF, Unit.type.Current_Charge, 0, dCurrScale);
                    }
                }
                if (ChlType.TempAuxType.Contains(aux.ChlType))
                {
                    string strName = string.Format("T{0}", aux.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, aux.Temp, Unit.type.Temperature);
                    }
                }
                if (ChlType.FixTempAuxType.Contains(aux.ChlType))
                {
                    // Fixed-temperature aux channels show FT1 from the low 16 bits of CCap and FT2
                    // from the low 16 bits of DEng, both read as signed.
                    string strName = string.Format("FT1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, (short)aux.CCap, Unit.type.Temperature);
                    }

                     strName = string.Format("FT2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, (short)aux.DEng, Unit.type.Temperature);
                    }
                }
                if (ChlType.AirPressureAuxType.Contains(aux.ChlType))
                {
                    string strName = string.Format("P{0}", aux.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        double dforce = 0;
                        if (aux.ChlType == ChlType.type.AirPressureI)
                        {
                            dforce = (int)aux.CCap / 1000.0;
                        }
                        else if (aux.ChlType == ChlType.type.AirPressureIII)
                        {
                            dforce = (int)aux.DCap / 1000.0;
                        }
                        DrawSingleAux(g, rtValue, strName, dforce, Unit.type.AirPressure);
                    }
                }
                if (ChlType.PressureAuxType.Contains(aux.ChlType))
                {
                    string strName = string.Format("FP{0}", aux.AuxID);
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        // The FP value is the low 16 bits of CEng, read as signed, unless the type
                        // is AirPressureI, which uses a thousandth of CCap instead.
                        double dForce = (short)aux.CEng;
                        if (aux.ChlType == ChlType.type.AirPressureI)
                        {
                            dForce = (int)aux.CCap / 1000.0;
                        }
                        string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dForce, Unit.type.Force, 1000, true);
                        DrawingContextJustify(g, rtValue, strName, strValue);
                    }
                }
                if (ChlType.FireTemAuxType.Contains(aux.ChlType))
                {
                    string strName = string.Format("FT1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        // The two fire temperatures are the low and the high 32-bit halves of
                        // CEng.
                        DrawSingleAux(g, rtValue, strName, (int)(uint)aux.CEng, Unit.type.Temperature);
                    }
                    strName = string.Format("FT2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, (int)(uint)(aux.CEng >> 32), Unit.type.Temperature);
                    }
                }
                if (aux.ChlType == ChlType.type.T8F2)
                {
                    // Skips one slot before an odd-sized block that is not first. Since each
                    // channel leaves the index even, the block then starts in the right column and
                    // ends on a full row. Example: starting at index 2, five cells fill the slots
                    // from 3 to 7.
                    if (nIndex != 0 && AuxRows(_channel, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                    }

                    {
                        // T11 and T12 are the low and high 32-bit halves of CCap, T21 and T22
                        // those of DCap, and TP1 and TP2 those of CEng, with TP values shown as
                        // force with one decimal.
                        string strName = string.Format("T11");
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            NextAuxRect(rt, ref rtValue, ref nIndex);
                            DrawSingleAux(g, rtValue, strName, (int)(aux.CCap & 0xffffffff), Unit.type.Temperature);
                        }
                        strName = string.Format("T12");
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            NextAuxRect(rt, ref rtValue, ref nIndex);
                            DrawSingleAux(g, rtValue, strName, (int)(aux.CCap >> 32), Unit.type.Temperature);
                        }
                        strName = string.Format("T21");
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            NextAuxRect(rt, ref rtValue, ref nIndex);
                            DrawSingleAux(g, rtValue, strName, (int)(aux.DCap & 0xffffffff), Unit.type.Temperature);
                        }
                        strName = string.Format("T22");
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            NextAuxRect(rt, ref rtValue, ref nIndex);
                            DrawSingleAux(g, rtValue, strName, (int)(aux.DCap >> 32), Unit.type.Temperature);
                        }
                        strName = string.Format("TP1");
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            NextAuxRect(rt, ref rtValue, ref nIndex);
                            DrawSingleAux(g, rtValue, strName, (int)(aux.CEng & 0xffffffff), Unit.type.Force, 1);
                        }
                        strName = string.Format("TP2");
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            NextAuxRect(rt, ref rtValue, ref nIndex);
                            DrawSingleAux(g, rtValue, strName, (int)(aux.CEng >> 32), Unit.type.Force, 1);
                        }
                    }
                }
                else if (aux.ChlType == ChlType.type.T8F2APR)
                {
                    DrawAuxT8F2(_channel, aux, g, ref rt, ref rtValue, ref nIndex);
                }
                else if (aux.ChlType == ChlType.type.Custom)
                {
                    DrawAuxCustom(aux, g, ref rt, ref rtValue, ref nIndex);
                }
                else if (aux.ChlType == ChlType.type.Custom16)
                {
                    if (nIndex != 0 && AuxRows(_channel, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                    }

                    string strName = string.Empty;
                    // Twelve 16-bit temperatures are packed four to a word: T1 to T4 in CCap, T5
                    // to T8 in DCap, T9 to T12 in CEng. Example: T6 is DCap shifted right by 16,
                    // masked to 16 bits, read as signed.
                    for (int i = 1; i <= 12; i++)
                    {
                        ulong nValue = aux.CCap;
                        if (i > 8)
                        {
                            nValue = aux.CEng;
                        }
                        else if (i > 4 && i <= 8)
                        {
                            nValue = aux.DCap;
                        }

                        strName = string.Format("T{0}", i);
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            NextAuxRect(rt, ref rtValue, ref nIndex);
                            short temp = (short)((nValue >> ((i - 1) % 4 * 16)) & 0xFFFF);
                            DrawSingleAux(g, rtValue, strName, temp, Unit.type.Temperature);
                        }
                    }

                    // P1 and P2 are the low and high 32-bit halves of DEng, shown as force with
                    // one decimal.
                    strName = string.Format("P1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, (int)(aux.DEng & 0xFFFFFFFF), Unit.type.Force, 1);
                    }
                    strName = string.Format("P2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        DrawSingleAux(g, rtValue, strName, (int)((aux.DEng >> 32) & 0xFFFFFFFF), Unit.type.Force, 1);
                    }
                }

                // If a channel ended in the left column, the index is moved on so that the next
                // aux channel starts a new row, the same padding AuxRows adds.
                if (nIndex % 2 != 0)
                    NextAuxRect(rt, ref rtValue, ref nIndex);
            }

            rtValue.Width = rt.Width;

            CellHeightChanged(_rect);

            //DBC Smbus 小界面辅助通道
            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                DrawAuxDBC(g, ref rt, ref rtValue);
            }
        }

        private void DrawAux9(DrawingContext g, Rect rect)
        {
            if (!_isShowAux) return;

            Rect rt = new Rect(rect.X, _rectMain.Bottom + _panelChlView.BlackHeight - _panelChlView.CellValueAuxHeight, rect.Width, rect.Height - _rectMain.Height);
            rt.Inflate(-_panelChlView.BlankWidth, 0);

            Rect rtValue = new Rect(rt.X, rt.Y, rt.Width / 2 - _panelChlView.BlankWidth / 2, _panelChlView.CellValueAuxHeight);

            int nIndex = 0;

            // 9S aux values come from the channel's real-time parameter list. They are matched by
            // aux id and by built-in type, voltage for the first cell and temperature for the
            // second.
            List<Tuple<string, RtParam>> listRtParam = new List<Tuple<string, RtParam>>();
            if (ChlItem.ChlRtParam9 != null)
            {
                listRtParam = ChlItem.ChlRtParam9.GetAllAuxType();
            }

            uint nZwjNuid = ChlItem.ZwjNuid;
            Client9 client = RuntimeData.CurrClient as Client9;

            // Only aux channels of the same zwj node whose AuxMapChlID is this channel are shown,
            // two cells each, the same set that AuxRows counts.
            List<Channel> auxList = client.LookForAuxChls(nZwjNuid).Where((item) => { return item.AuxMapChlID == ChlItem.ChlID; }).ToList();
            if (auxList.Count > 0)
            {
                foreach (var aux in auxList)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        NextAuxRect(rt, ref rtValue, ref nIndex);
                        if (j == 0)
                        {
                            var tuple = listRtParam.Where((item) => { return item.Item2.AuxID == aux.ChlID && item.Item2.VarBuildInType == VarBuildIn.Type.AuxVoltType; }).FirstOrDefault();
                            if (tuple != null)
                            {
                                DrawSingleAux(g, rtValue, tuple.Item1, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, tuple.Item2), Unit.type.Volt);
                            }
                            else
                            {
                                // With no matching parameter, the cell shows a default name, V or
                                // T followed by the aux id, and zero, with the warning flag set.
                                DrawSingleAux(g, rtValue, string.Format("V{0}", aux.ChlID), 0, Unit.type.Volt, 0, 1, true);
                            }
                        }
                        else if (j == 1)
                        {
                            var tuple = listRtParam.Where((item) => { return item.Item2.AuxID == aux.ChlID && item.Item2.VarBuildInType == VarBuildIn.Type.AuxTemperatureType; }).FirstOrDefault();
                            if (tuple != null)
                            {
                                DrawSingleAux(g, rtValue, tuple.Item1, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, tuple.Item2), Unit.type.Temperature);
                            }
                            else
                            {
                                DrawSingleAux(g, rtValue, string.Format("T{0}", aux.ChlID), 0, Unit.type.Temperature, 0, 1, true);
                            }
                        }
                    }
                }
            }

            rtValue.Width = rt.Width;

            CellHeightChanged(rt);
        }

        private void DrawAuxT8F2(Channel chl, AuxChl aux, DrawingContext g, ref Rect rtAux, ref Rect rtValue, ref int index)
        {
            // The start mode selects the T8F2APR layout. In 10PPM logistics mode TL and TU come
            // from bits 0 to 15 and 32 to 47 of CCap.
            if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
            {
                if (index != 0 && AuxRows(chl, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }

                string strName = string.Format("TL");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strName, (short)(aux.CCap & 0xffff), Unit.type.Temperature);
                }
                strName = string.Format("TU");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, string.Format("TU"), (short)((aux.CCap >> 32) & 0xffff), Unit.type.Temperature);
                }
            }
            else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee) ||
                _systemConfig.sysSet.StartModee == SystemSet.StartMode.MP3M5 || 
                _systemConfig.sysSet.StartModee == SystemSet.StartMode.CustomC5)
            {
                string strName = string.Format("T1");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strName, (short)(aux.CCap & 0xffff), Unit.type.Temperature);
                }
                strName = string.Format("T2");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strName, (short)(aux.DCap & 0xffff), Unit.type.Temperature);
                }
                strName = string.Format("P");
                if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                    DrawSingleAux(g, rtValue, strName, (int)(aux.CEng & 0xffffffff), Unit.type.Force, 1);
                }
            }
            else
            {
                if (index != 0 && AuxRows(chl, aux, _systemConfig.ListHideLargeAuxParam) % 2 == 1)
                {
                    NextAuxRect(rtAux, ref rtValue, ref index);
                }

                {
                    // In the default layout, CCap holds four signed 16-bit temperatures, from the
                    // lowest bits up TL1, TR1, TU1 and TD1. DCap holds the matching set for the
                    // second group, and CEng holds P1 and P2 as 32-bit halves.
                    string strName = string.Format("TL1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)(aux.CCap & 0xffff), Unit.type.Temperature);
                    }
                    strName = string.Format("TR1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)((aux.CCap >> 16) & 0xffff), Unit.type.Temperature);
                    }
                    strName = string.Format("TU1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)((aux.CCap >> 32) & 0xffff), Unit.type.Temperature);
                    }
                    strName = string.Format("TD1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)((aux.CCap >> 48) & 0xffff), Unit.type.Temperature);
                    }
                }

                {
                    string strName = string.Format("TL2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)(aux.DCap & 0xffff), Unit.type.Temperature);
                    }
                    strName = string.Format("TR2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)((aux.DCap >> 16) & 0xffff), Unit.type.Temperature);
                    }
                    strName = string.Format("TU2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)((aux.DCap >> 32) & 0xffff), Unit.type.Temperature);
                    }
                    strName = string.Format("TD2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (short)((aux.DCap >> 48) & 0xffff), Unit.type.Temperature);
                    }
                }

                {
                    string strName = string.Format("P1");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (int)(aux.CEng & 0xffffffff), Unit.type.Force, 1);
                    }
                    strName = string.Format("P2");
                    if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                    {
                        NextAuxRect(rtAux, ref rtValue, ref index);
                        DrawSingleAux(g, rtValue, strName, (int)((aux.CEng >> 32) & 0xffffffff), Unit.type.Force, 1);
                    }
                }
            }
        }

        private void DrawAuxCustom(AuxChl aux, DrawingContext g, ref Rect rtAux, ref Rect rtValue, ref int index)
        {
            // Both lists end at their first NONE or None type entry. Later entries are ignored
            // even if they are set.
            for (int j = 0; j < aux.ListCustomDataType.Count; j++)
            {
                if (aux.ListCustomDataType[j] == (int)DataFlag.Custom.NONE)
                {
                    break;
                }

                DrawSingleCustomValue((short)aux.ListCustomData[j], (DataFlag.Custom)(aux.ListCustomDataType[j]), aux.AuxID, j + 1, rtAux, ref rtValue, g, ref index);
            }

            for (int j = 0; j < aux.ListCustomDDataType.Count; j++)
            {
                if (aux.ListCustomDDataType[j] == (int)DataFlag.CustomDUnit.None)
                {
                    break;
                }

                // Second-list entries are numbered from 13, after the twelve entries of the first
                // list, when their display name is built.
                DrawSingleCustomDValue(aux.ListCustomDData[j], (DataFlag.CustomDUnit)(aux.ListCustomDDataType[j]), aux.AuxID, j + 1 + 12, rtAux, ref rtValue, g, ref index);
            }
        }

        private void DrawSingleCustomValue(short sValue, DataFlag.Custom t, int nAuxID, int nCustomID, Rect rtAux, ref Rect rtValue, DrawingContext g, ref int index)
        {
            string strName = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nCustomID);
            if (string.IsNullOrWhiteSpace(strName)) return;
            if (_systemConfig.ListHideLargeAuxParam.Contains(strName)) return;
            double dValue = sValue;
            // Decimal16 and Time16 values are read unsigned, all other types signed. Example: the
            // raw bits 0xFFFF show as 65535 instead of -1.
            if (t == DataFlag.Custom.Decimal16 || t == DataFlag.Custom.Time16)
            {
                dValue = (ushort)sValue;
            }
            Unit.type u = DataFlag.GetUnitType(t);
            NextAuxRect(rtAux, ref rtValue, ref index);
            DrawSingleAux(g, rtValue, strName, dValue, u);
        }

        private void DrawSingleCustomDValue(double dValue, DataFlag.CustomDUnit t, int nAuxID, int nCustomID, Rect rtAux, ref Rect rtValue, DrawingContext g, ref int index)
        {
            // Only unit types strictly between None and Ah are drawn; the value is first
            // multiplied by the scale of its unit.
            if ((int)t <= (int)DataFlag.CustomDUnit.None || (int)t >= (int)DataFlag.CustomDUnit.Ah) return;

            string strName = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nCustomID);

            if (_systemConfig.ListHideLargeAuxParam.Contains(strName)) return;

            dValue *= Unit.GetScale(DataFlag.GetUnit(t));
            NextAuxRect(rtAux, ref rtValue, ref index);
            Unit.type u = DataFlag.GetUnitType(t);
            DrawSingleAux(g, rtValue, strName, dValue, u);
        }

        private void NextAuxRect(Rect rtAux, ref Rect rect, ref int index)
        {
            // Even slots go to the left column and move down one row; odd slots go to the right
            // column of the same row. Example: indexes 0 and 1 fill the first row, and index 2
            // starts the second.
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

        private void DrawSingleAux(DrawingContext g, Rect rect, string strValueType, double dValue, Unit.type unitType, int nRadio = 0, double dScale = 1, bool isWarn = false)
        {
            // The scale is divided out only for current, capacity and energy. The default of 1
            // leaves every other value unchanged.
            switch (unitType)
            {
                case Unit.type.Current_Charge:
                case Unit.type.Capacity_Charge:
                case Unit.type.Energy_Charge:
                    dValue /= dScale;
                    break;
            }

            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);
            // The name and value are laid out by DrawingContextJustify with OtherValue as the unit
            // type; isWarn marks placeholder cells from DrawAux9.
            DrawingContextJustify(g, rect, strValueType, strValue, Unit.type.OtherValue, isWarn);
        }

        private void DrawAuxDBC(DrawingContext g, ref Rect rtAux, ref Rect rtValue)
        {
            //DBC规约解析
            if (_channel.bRequery)
            {
                // While a requery is pending and the test id changed or a decode is still needed,
                // decoded DBC and SMBus data are fetched again. The height check is then forced,
                // since the row count may change. The pending flag clears once no decode is
                // needed.
                if (_channel.bTestIDChange || Common.Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus))
                {
                    DBCDecode.GetChlDBCdata(RuntimeData.CurrClient.SvrIP,
                            (byte)_channel.DevType, _channel.DevID, _channel.UnitID, _channel.ChlID, _channel.ListDbc, _channel.Smbus, _channel.CusVarGroup,
                            _channel.TestID, -1);
                    IsCheckHeightChanged = true;

                    CellHeightChanged(_rect);

                    if (!Common.Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus))
                        _channel.bRequery = false;
                }
            }

            //DBC
            foreach (Common.DBC dbc in _channel.ListDbc)
            {
                foreach (DBCMessage Msg in dbc.messages)
                {
                    foreach (DBCSignal Sig in Msg.vSignals)
                    {
                        //辅助通道的AuxID为多数值通道ID
                        VirtualAuxChl search = _channel.ListVirtualAuxChl.Find(p => p.AuxID == Sig.AuxID);
                        // A signal is shown only when a virtual aux channel with its AuxID exists;
                        // that channel's data bytes supply its value.
                        if (search == null)
                        {
                            continue;
                        }

                        string strValueName = Sig.strName;
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(Sig.strComment))
                        {
                            strValueName = Sig.strComment;
                        }
                        // Input control signals and read-only signals are not listed. The hidden
                        // list is checked against the name before the unit is appended, so it must
                        // hold the bare name or comment.
                        if (Sig.CtrlType != Common.DBC.CtrlSignalType.CTRL_SIGNAL_INPUT && Sig.ReadWrite != Common.DBC.ReadWrite.ReadOnly && !_systemConfig.ListHideLargeAuxParam.Contains(strValueName) && Sig.AuxID == search.AuxID)
                        {
                            NextDBCAuxRect(rtAux, ref rtValue);
                            // The raw and the decoded values are written back into the signal
                            // object itself, not only used for drawing.
                            Sig.nRawValue = Common.DBC.GetRawValue(search.ListData, (int)Sig.DataPos, (int)Sig.GetLength());
                            string strTextValue;
                            Sig.dValue = Common.DBC.GetValue(Sig.nRawValue, Sig.dFactor, Sig.dOffset, Sig.IsSigned, (int)Sig.iLength, out strTextValue, Sig.DataType, Sig.DataFormat);
                            string strValue = string.Format("{0}", strTextValue);

                            if (!string.IsNullOrEmpty(Sig.Unit))
                            {
                                strValueName += "(" + Sig.Unit + ")";
                            }
                            DrawingContextJustify(g, rtValue, strValueName, strValue);
                        }
                    }
                }
            }

            //Smbus
            foreach (Chip chip in _channel.Smbus.listChip)
            {
                foreach (Register reg in chip.listReg)
                {
                    foreach (BitRegister bit in reg.listBit)
                    {
                        // SMBus bits follow the same rules: they are matched to a virtual aux
                        // channel by AuxID, the comment replaces the name when configured, and the
                        // unit is appended after the hidden-list check.
                        VirtualAuxChl search = _channel.ListVirtualAuxChl.Find(p => p.AuxID == bit.AuxID);
                        if (search == null || bit.nFormat == (uint)Common.DBC.ValueFormat.FormatToHex64)//64位不显示
                        {
                            continue;
                        }

                        string strValueName = bit.Name;
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(bit.Comment))
                        {
                            strValueName = bit.Comment;
                        }

                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strValueName) && bit.AuxID == search.AuxID)
                        {
                            NextDBCAuxRect(rtAux, ref rtValue);
                            var nRaw = Common.DBC.GetRawValue(search.ListData, (int)bit.DataPos, (int)bit.Length);
                            // SMBus values are decoded from format, length, factor and offset and
                            // shown as a plain number, unlike DBC signals, whose text comes from
                            // GetValue.
                            double dValue = Common.DBC.GetValue(nRaw, bit.nFormat, (int)bit.Length, bit.dFactor, bit.dOffset);
                            string strValue = string.Format("{0}", dValue);
                            if (!string.IsNullOrEmpty(bit.Unit))
                            {
                                strValueName += "(" + bit.Unit + ")";
                            }
                            DrawingContextJustify(g, rtValue, strValueName, strValue);
                        }
                    }
                }
            }

            //自定义
            foreach (CustomVar customVar in _channel.CusVarGroup.ListCusGroup)
            {
                // Each visible custom variable takes one full row; its value is computed from the
                // virtual aux channel data.
                if (!_systemConfig.ListHideLargeAuxParam.Contains(customVar.Name))
                {
                    NextDBCAuxRect(rtAux, ref rtValue);
                    string strValue = customVar.GetValue(_channel.ListVirtualAuxChl);
                    string strValueName = customVar.Name;
                    if (!string.IsNullOrEmpty(customVar.Unit))
                    {
                        strValueName += "(" + customVar.Unit + ")";
                    }

                    DrawingContextJustify(g, rtValue, strValueName, strValue);
                }
            }
        }

        /// <summary>
        /// DBC-type rows always start at the left edge one row lower, so each takes a whole row;
        /// the caller has already widened rtValue to the full aux width.
        /// </summary>
        private void NextDBCAuxRect(Rect rtAux, ref Rect rtValue)
        {
            rtValue.X = rtAux.X;
            rtValue.Y += _panelChlView.CellValueAuxHeight;
        }

        private void DrawSingleDBCAux(DrawingContext g, Rect rect, string strValueName, string strValue)
        {
            Rect rtLeftName = new Rect(rect.X + 2, rect.Y, rect.Width * 2 / 3, rect.Height);
            g.DrawText(GetFormattedText(strValueName, _panelChlView.FontSolidColorBrush, rtLeftName), rtLeftName.Location);
            Rect rtLeftValue = new Rect(rtLeftName.Right, rtLeftName.Y, rect.Width - rtLeftName.Width - 2 - 2, rtLeftName.Height);
            g.DrawText(GetFormattedText(strValue, _panelChlView.FontSolidColorBrush, rtLeftValue), rtLeftValue.Location);
        }

        private void CellHeightChanged(Rect rect)
        {
            // Runs only while aux values are shown and a check was requested; the request is
            // cleared afterwards, so one check runs per request.
            if (_isShowAux && IsCheckHeightChanged)
            {
                int nValue = AuxRows();
                // Expected aux height is rows times CellValueAuxHeight plus two BlackHeight
                // margins. A difference of at least one BlackHeight makes the panel recompute all
                // cell rectangles. Example: 3 rows of 20 and a margin of 4 expect 68, so a
                // measured 60 triggers the reset.
                if (Math.Abs((rect.Height - _rectMain.Height) - (nValue * _panelChlView.CellValueAuxHeight + _panelChlView.BlackHeight * 2)) >= _panelChlView.BlackHeight)
                {
                    _panelChlView.ResetAllCellRect();
                }
                IsCheckHeightChanged = false;
            }
        }

        /// <summary>
        /// An idle channel's free time (how long it has stood since its finish time), centred in
        /// one row as the finish time above it.
        /// </summary>
        private void DrawFreeTime(System.Windows.Media.DrawingContext g, Rect rtBrond, Rect rect, out int nRows)
        {
            nRows = 1;
            // Reuses GetEndTime, so the free time is computed from the same end time
            // DrawFinishTime shows; unlike the finish time, it always takes a single row.
            string strValue = BatteryLarge.FreeTimeText(GetEndTime());
            Rect rt = new Rect(_rect.X, rect.Y, _rect.Width, rect.Height);
            GlyphRun valueGlyph = _panelChlView.GetGlyphRun(strValue, rt, TextAlignment.Center);
            if (valueGlyph != null) g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, valueGlyph);
        }
    }
}
