/*
 * Paints one small channel cell of the channel view panel. OnPaint skips cells outside the panel's
 * client area, draws a background chosen by start mode and the status overlays from
 * BatteryCellBase, then writes main values and auxiliary values as strings. Rows are placed by
 * moving a rectangle down: NextMainRect before each main value and NextAuxRect by
 * CellValueAuxHeight after each auxiliary value, so the order of the draw calls is the order on
 * screen. Which rows appear depends on the start mode, the configured display list and the
 * hidden-name lists. After auxiliary drawing, CellHeightChanged compares the cell height with
 * AuxRows and re-lays all cells when they differ.
 */
using Common;
using Resource = Common.Resource;
using System;
using System.Drawing;
namespace BTS.ChlView
{
    /// <summary>
    /// Declares no fields of its own. The rectangles, channel, configuration and panel it reads
    /// (_rect, _rectMain, _channel, _systemConfig, _panelChlView) are declared in BatteryCellBase.
    /// </summary>
    public class BatteryCellSmall : BatteryCellBase
    {
        /// <summary>
        /// Passes every argument to BatteryCellBase unchanged and does no setup of its own.
        /// </summary>
        public BatteryCellSmall(PanelChlView demo, SysConfigParam systemConfig, Channel channelItem, Network.Client client)
            : base(demo, systemConfig, channelItem, client)
        {
        }

        /// <summary>
        /// All drawing uses panel client coordinates from GetCellClientRectangle. Any exception is
        /// written to the log and not rethrown, so a failing cell does not raise out of the paint
        /// call.
        /// </summary>
        public override void OnPaint(Graphics g)
        {
            try
            {
                Rectangle rect = _panelChlView.GetCellClientRectangle(_rect);
                Rectangle rectMain = _panelChlView.GetCellClientRectangle(_rectMain);
                Rectangle clientRect = _panelChlView.ClientRectangle;
                // Skips the cell only when it has no overlap with the client area. For example, a
                // cell with Top 900 under a client Bottom of 800 is skipped, while a cell that is
                // partly visible is still painted.
                if (rect.Left > clientRect.Right || rect.Top > clientRect.Bottom || rect.Bottom < clientRect.Top || rect.Right < clientRect.Left)
                {
                    return;
                }
                // The background routine depends on the start mode. The same width argument 4 is
                // passed again to DrawBattery3DLine below, so the background and the 3D outline
                // use matching values.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.KobeBattery)
                {
                    KBDrawBatteryBackground(g, rect, 4);
                }
                else if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.Pief112)
                {
                    Pief112DrawBatteryBackground(g, rect, 4);
                }
                else
                {
                    DrawBatteryBackground(g, rect, 4);
                }
                // The separator between the main block and the auxiliary block sits on the bottom
                // edge of the main rectangle.
                DrawAuxSplitLine(g, rectMain);
                DrawStatusFlash(g);
                // col is a shared position counter. Each indicator that takes it by ref sees the
                // value left by the ones before it, so reordering these calls moves the
                // indicators.
                int col = 1;
                DrawForbit(g, ref col);
                DrawLanguageFlash(g, ref col);
                DrawChlLockFlash(g, ref col);
                // The NG flash does not take the column counter, so it neither uses nor advances
                // col.
                DrawChlNGFlash(g);
                DrawReservePauseFlash(g, ref col);
                // Outline, selection border and lock pattern are drawn after the background and
                // the flashes so they lie on top. Values are drawn last so no later fill covers
                // the text.
                DrawBattery3DLine(g, rect, 4);
                DrawSelectedBolder(g, rect);
                DrawLockBackgroundPattern(g, rect, true);
                DrawValue(g, rect);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Draws nothing when auxiliary values are hidden. Otherwise the line is inset BlankWidth +
        /// 1 on each side: with a left edge of 10, a right edge of 110 and BlankWidth 4, it runs
        /// from x=15 to x=105.
        /// </summary>
        private void DrawAuxSplitLine(Graphics g, Rectangle rtMain)
        {
            if (!IsShowAux)
            {
                return;
            }
            using (Pen pen = new Pen(_panelChlView._color3DShadow, 1))
            {
                g.DrawLine(pen, rtMain.Left + _panelChlView.BlankWidth + 1, rtMain.Bottom, rtMain.Right - _panelChlView.BlankWidth - 1, rtMain.Bottom);
            }
        }

        /// <summary>
        /// Main values always come first. Devices of type thirdGenerationDevice or later get the
        /// generic per-channel layout in DrawAuxPlus. Older devices get the per-kind layout in
        /// DrawAux, which also draws the DBC, SMBUS and custom-variable rows.
        /// </summary>
        private void DrawValue(Graphics g, Rectangle rect)
        {
            DrawMain(g, rect);

            if (ChlItem.DevType >= UnitType.thirdGenerationDevice)
            {
                DrawAuxPlus(g, rect);
            }
            else
            {
                DrawAux(g, rect);
            }
        }

        //绘制主要数值
        private void DrawMain(Graphics g, Rectangle rect)
        {
            // One brush, chosen from the channel, is used for every main-value row of this cell.
            var brush = _panelChlView.GetBrush(_channel);

            //ID
            var rtID = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight, rect.Width, _panelChlView.CellValueHeight);
            //工步循环
            var rtCSID = new Rectangle(rect.X, rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight + 5, rect.Width, _panelChlView.CellValueHeight);
            // In the KobeBattery branch below, CS and DCR are added into whatever list object this
            // returns when they are missing.
            var converlist = _systemConfig.ListSmallChlViewDisplay;
            // The ID row is inset by BlankWidth on both sides. The cycle/step row is inset by only
            // 1 px on each side.
            rtID.Inflate(-_panelChlView.BlankWidth, 0);
            DrawChlID(g, rtID);
            rtCSID.Inflate(-1, 0);
            DrawCycleStepID(g, rtCSID, brush);
            // After the ID is drawn, rtID is reused as the moving row rectangle for values, so its
            // width is first reset to the full cell width.
            rtID.Width = rect.Width;
            var isHourTime = _systemConfig.SysUnit.GetUnitIndex(Unit.type.TotalTime) == Unit.UnitIndex.EHTM;
            // length is the pixel width of a zero time string, in hour format or the other format,
            // at CellValueHeight. It is used as a reference width for every value row.
            var length = SystemUnit.SetTimeDispaly(0, isHourTime, true).GetLength(_panelChlView.CellValueHeight);
            // Cuts half of the spare width from the right. With a width of 120 and a length of 80,
            // the spare 40 shrinks the width to 100, so text drawn with _stringFormatFar is laid
            // out in the first 100 px.
            if (length < rtID.Width)
            {
                rtID.Width -= (rtID.Width - length) / 2;
            }
            // Uses integer arithmetic: with a CellValueHeight of 20, 20/3 is 6 and times 2 gives
            // 12. The start Y is therefore 12 px above the bottom of status flash rectangle 0.
            rtID.Y = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(0)).Bottom - _panelChlView.CellValueHeight / 3 * 2;

            // In KobeBattery mode with KbTeststart set on a fixture node, the cell shows stored
            // test results instead of live readings.
            if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.KobeBattery && _panelChlView.AutoLineConfig.KbTeststart && (_panelChlView.GetNodeType==NodeEx.type.fixture))
            {
                if (!converlist.Contains(ChlViewDisplay.type.CS))
                {
                    converlist.Add(ChlViewDisplay.type.CS);
                }
                if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing)
                {
                    if (!converlist.Contains(ChlViewDisplay.type.DCR))
                    {
                        converlist.Add(ChlViewDisplay.type.DCR);
                    }
                }
                // Getchlresult fills result through ref. When it returns false, no result rows are
                // drawn at all, even though CS and DCR were already added to the list.
                SysSet.UploadData result = new SysSet.UploadData();
                if (this.Getchlresult(ref result))
                {
                    if (converlist.Contains(ChlViewDisplay.type.CS))
                    {
                        // Each result row calls NextMainRect twice, so the capacitance row and the
                        // DCR row each take two row steps.
                        for (int i = 0; i < 2; i++)
                        {
                            NextMainRect(ref rtID);
                        }
                        DrawSupcap(g, rtID, brush, result);
                    }
                    // DCR is shown only while DcrSelecUseing is set, even if DCR is already in the
                    // list from an earlier paint.
                    if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing && converlist.Contains(ChlViewDisplay.type.DCR))
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            NextMainRect(ref rtID);
                        }
                        DrawDcr(g, rtID, brush, result);
                    }
                }
            }
            else
            {
                // The live rows always appear in this fixed order: volt, curr, cap, eng, stepTime,
                // totalTime, Mode, Polarity. Their position inside converlist does not matter, and
                // rows not in the list take no space.
                if (converlist.Contains(ChlViewDisplay.type.volt))
                {
                    NextMainRect(ref rtID);
                    DrawVolt(g, rtID, brush);
                }
                if (converlist.Contains(ChlViewDisplay.type.curr))
                {
                    NextMainRect(ref rtID);
                    DrawCurr(g, rtID, brush);
                }
                if (converlist.Contains(ChlViewDisplay.type.cap))
                {
                    NextMainRect(ref rtID);
                    DrawCap(g, rtID, brush);
                }
                if (converlist.Contains(ChlViewDisplay.type.eng))
                {
                    NextMainRect(ref rtID);
                    DrawEng(g, rtID, brush);
                }
                if (converlist.Contains(ChlViewDisplay.type.stepTime))
                {
                    NextMainRect(ref rtID);
                    DrawStepTime(g, rtID, brush);
                }
                if (converlist.Contains(ChlViewDisplay.type.totalTime))
                {
                    NextMainRect(ref rtID);
                    DrawTotalTime(g, rtID, brush);
                }
                if (converlist.Contains(ChlViewDisplay.type.Mode))
                {
                    NextMainRect(ref rtID);
                    DrawModeOpenClose(g, rtID, brush);
                }
                if (converlist.Contains(ChlViewDisplay.type.Polarity))
                {
                    NextMainRect(ref rtID);
                    DrawPolarStatus(g, rtID, brush);
                }

                // In SSD and thermalBox modes, one extra DCR row follows the others. The null
                // check is needed because DrawDcr reads DcrInfo.Dcr directly.
                if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.SSD && _channel.DcrInfo != null)
                {
                    NextMainRect(ref rtID);
                    DrawDcr(g, rtID, brush);
                }
                if(_systemConfig.sysSet.StartModee == SystemSet.StartMode.thermalBox && _channel.DcrInfo != null) {
                    NextMainRect(ref rtID);
                    DrawDcr(g, rtID, brush);
                }
            }
        }

        //绘制电压
        private void DrawVolt(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // Voltage gets no scale and no unit suffix.
            DrawSingleValue(g, rect, brush, _channel.Volt, Unit.type.voltage, false);
        }

        //绘制电流
        private void DrawCurr(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // The scale comes from the current range and device type. DrawSingleValue divides the
            // raw current by it.
            double currScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            DrawSingleValue(g, rect, brush, _channel.Curr, Unit.type.current, false, 0, currScale);
        }

        //绘制容量
        private void DrawCap(Graphics g, Rectangle rect, SolidBrush brush)
        {
            double currScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            // A stopped channel shows 0 whatever Cap holds. The same scale is still passed, so the
            // zero is formatted like a live value.
            if (_channel.WorkTypee == WorkType.type.stop)
            {
                DrawSingleValue(g, rect, brush, 0, Unit.type.cap, false, 0, currScale);
            }
            else
            {
                DrawSingleValue(g, rect, brush, _channel.Cap, Unit.type.cap, false, 0, currScale);
            }
        }

        //绘制能量
        private void DrawEng(Graphics g, Rectangle rect, SolidBrush brush)
        {
            double currScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);

            // Same rule as capacity: a stopped channel shows a formatted 0 instead of the stored
            // energy.
            if (_channel.WorkTypee == WorkType.type.stop)
            {
                DrawSingleValue(g, rect, brush, 0, Unit.type.eng, false, 0, currScale);
            }
            else
            {
                DrawSingleValue(g, rect, brush, _channel.Eng, Unit.type.eng, false, 0, currScale);
            }
        }

        //绘制电容量
        private void DrawSupcap(Graphics g, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            // Formats with three decimals, so 1.23456 becomes "1.235". The number is shown only
            // when captype equals PASS; any other code shows the literal "fail".
            string data = result.capacitance.ToString("f3");
            if (result.captype == (int)DataFlag.KBTestResult.PASS)
            {
                g.DrawString(data, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
            else
            {
                g.DrawString("fail", _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
        }

        //绘制dcr 快充单位为mΩ
        private void DrawDcr(Graphics g, Rectangle rect, SolidBrush brush, SysSet.UploadData result)
        {
            // Same rule as capacitance: three decimals when restype is PASS, otherwise the literal
            // "fail".
            if (result.restype == (int)DataFlag.KBTestResult.PASS)
            {
                string data = result.resistance.ToString("f3");
                g.DrawString(data, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
            else
            {
                g.DrawString("fail", _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
            }
        }
        //绘制dcr
        private void DrawDcr(Graphics g, Rectangle rect, SolidBrush brush)
        {
            // Shows the live DCR from DcrInfo without a unit suffix. Callers must make sure
            // DcrInfo is not null.
            DrawSingleValue(g, rect, brush, _channel.DcrInfo.Dcr, Unit.type.DcrR, false);
        }
        //绘制工步时间
        private void DrawStepTime(Graphics g, Rectangle rect, SolidBrush brush)
        {
            string strValue = string.Empty;
            // A stopped channel shows "0" run through the same formatter, so the zero follows the
            // configured time format. Step time uses TestTime, formatted with the TotalTime unit
            // type.
            if (_channel.WorkTypee == WorkType.type.stop)
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.TotalTime);
            }
            else
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr(_channel.TestTime, Unit.type.TotalTime);
            }
            g.DrawString(strValue, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        //绘制总时间
        private void DrawTotalTime(Graphics g, Rectangle rect, SolidBrush brush)
        {
            string strValue = string.Empty;
            // Formats exactly as step time does, but reads TotalTime while running.
            if (_channel.WorkTypee == WorkType.type.stop)
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.TotalTime);
            }
            else
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr(_channel.TotalTime, Unit.type.TotalTime);
            }
            g.DrawString(strValue, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        //绘制模式
        private void DrawModeOpenClose(Graphics g, Rectangle rect, SolidBrush brush)
        {
            string mode = string.Empty;
            // Tests bit 0 of IR: clear shows close, set shows Open. For example, IR 0x11 shows
            // Open.
            if (((int)_channel.IR & 0x01) == 0)
            {
                mode = Resource.Resource.close;
            }
            else
            {
                mode = Resource.Resource.Open;
            }
            g.DrawString(mode, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        //绘制极性
        private void DrawPolarStatus(Graphics g, Rectangle rect, SolidBrush brush)
        {
            string polar = string.Empty;
            // Tests bit 4 (mask 0x10) of IR: clear shows positive, set shows negative. For
            // example, IR 0x11 shows negative.
            if (((int)_channel.IR & 0x10) == 0)
            {
                polar = Resource.Resource.positive;
            }
            else
            {
                polar = Resource.Resource.negative;
            }
            g.DrawString(polar, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        //绘制某些值 带单位
        private void DrawSingleValue(Graphics g, Rectangle rect, SolidBrush brush, double dValue,
            Unit.type unitType, bool bUnit, int nRadio = 0, double dScale = 1)
        {
            // Only current, cap, eng and realTimeGrpCh values are divided by dScale; every other
            // type is drawn unscaled. For example, a current of 2500 with a scale of 1000 becomes
            // 2.5.
            switch (unitType)
            {
                case Unit.type.current:
                case Unit.type.cap:
                case Unit.type.eng:
                case Unit.type.realTimeGrpCh:
                    dValue /= dScale;
                    break;
            }

            // nRadio 0 means "use the configured decimal count for this type and range", so a
            // caller cannot ask for exactly zero decimals.
            if (nRadio == 0)
            {
                nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            }
            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);
            // The unit text is appended only on request. Main rows pass false and auxiliary rows
            // pass true.
            if (bUnit)
            {
                strValue += _systemConfig.SysUnit.GetUnitStr(unitType);
            }

            g.DrawString(strValue, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        #region 非小CELL PLUS

        /// <summary>
        /// Counts the auxiliary rows the cell needs. It sums the per-channel rows up to the channel
        /// limit for the device generation, then adds DBC rows and SMBUS rows. CellHeightChanged
        /// uses this count to check the cell height.
        /// </summary>
        public int AuxRows()
        {
            int nCount = 0;//辅助通道总个数
            int oneRowCount = 0;
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                oneRowCount += AuxRows(aux, _systemConfig.ListHideSmallAuxParam);
                // The limit is checked after a channel's rows are added, so the channel that
                // reaches the limit is still counted. With a limit of 2 and five channels, only
                // the first two contribute.
                if (ChlItem.DevType >= UnitType.thirdGenerationDevice)
                {
                    if (++nCount >= _systemConfig.MaxAuxCountInSmallPlus)
                    {
                        break;
                    }
                }
                else
                {
                    if (++nCount >= _systemConfig.MaxAuxCountInSmall)
                    {
                        break;
                    }
                }
            }

            // DBC rows are filtered by the small hidden list, but SMBUS rows by the large hidden
            // list, which matches the SMBUS loop in DrawAuxDBC.
            oneRowCount += DBCAuxRows(ChlItem.ListDbc, ChlItem.CusVarGroup, _systemConfig.ListHideSmallAuxParam);
            oneRowCount += SmbusAuxRows(ChlItem.Smbus, _systemConfig.ListHideLargeAuxParam);
            return oneRowCount;
        }

        /// <summary>
        /// Moves down one auxiliary row and keeps X, width and height, so rows stack at a fixed
        /// pitch.
        /// </summary>
        protected void NextAuxRect(ref Rectangle rect)
        {
            rect.Y += _panelChlView.CellValueAuxHeight;
        }

        private void DrawAuxPlus(Graphics g, Rectangle rect)
        {
            if (!IsShowAux) return;
            // The auxiliary area starts half an auxiliary row below the main area. It is measured
            // from rect.Y plus the height of _rectMain.
            Rectangle rtAux = new Rectangle(rect.X, rect.Y + _rectMain.Height + _panelChlView.CellValueAuxHeight / 2, rect.Width, _panelChlView.CellValueAuxHeight);

            var isHourTime = _systemConfig.SysUnit.GetUnitIndex(Unit.type.TotalTime) == Unit.UnitIndex.EHTM;
            var length = SystemUnit.SetTimeDispaly(0, isHourTime, true).GetLength(_panelChlView.CellValueHeight);
            // The width is narrowed exactly as for the main rows, so auxiliary values end at the
            // same right edge as the main values.
            if (length < rtAux.Width)
            {
                rtAux.Width -= (rtAux.Width - length) / 2;
            }

            int nCount = 0;//辅助通道总个数
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                SolidBrush auxBrush = _panelChlView.GetBrush(_channel, aux.AuxID);
                string auxName = string.Format("{0}{1}", Common.ChlType.Text(aux.ChlType), aux.TypeID);
                // The hide key is the type text plus TypeID. A hidden channel takes no row but
                // still counts toward the channel limit below.
                if (!_systemConfig.ListHideSmallAuxParam.Contains(auxName))
                {
                    Unit.type unitType = Common.ChlType.UnitType(aux.ChlType);
                    Unit.UnitIndex defaultUnitIndex = Common.Unit.GetPlusDefaultIndex(unitType);
                    // Converts the raw value to the base value of the default unit index for that
                    // unit type before formatting.
                    double dValue = aux.Value.ToBaseValue(defaultUnitIndex);
                    int nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
                    // Caps the decimals at 4, so a configured 6 is shown with 4.
                    if (nRadio > 4)
                    {
                        nRadio = 4;
                    }
                    string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);
                    strValue += _systemConfig.SysUnit.GetUnitStr(unitType);
                    g.DrawString(strValue, _panelChlView.CellFont, auxBrush, rtAux, _panelChlView._stringFormatFar);

                    NextAuxRect(ref rtAux);
                }
                // Stops after MaxAuxCountInSmallPlus channels, hidden ones included.
                if (++nCount >= _systemConfig.MaxAuxCountInSmallPlus)
                {
                    return;
                }
            }
        }

        private void DrawAux(Graphics g, Rectangle rect)
        {
            if (!IsShowAux) return;
            // Starts at the same place and uses the same reference width as DrawAuxPlus, so both
            // layouts line up with the main rows.
            Rectangle rtAux = new Rectangle(rect.X, rect.Y + _rectMain.Height + _panelChlView.CellValueAuxHeight / 2, rect.Width, _panelChlView.CellValueAuxHeight);


            var isHourTime = _systemConfig.SysUnit.GetUnitIndex(Unit.type.TotalTime) == Unit.UnitIndex.EHTM;//是否小时格式
            var length = SystemUnit.SetTimeDispaly(0, isHourTime, true).GetLength(_panelChlView.CellValueHeight);//时间字符串的长度
            if (length < rtAux.Width)
            {
                rtAux.Width -= (rtAux.Width - length) / 2;
            }

            int nCount = 0;//辅助通道总个数
            // A channel can belong to several type sets. Each matching block draws its own rows in
            // the order below. Keys such as V, I, T, P and FP carry the AuxID, but FT1/FT2,
            // T11..T22 and P1/P2 are fixed names, so hiding one of them hides it for every channel
            // of that type.
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                SolidBrush auxBrush = _panelChlView.GetBrush(_channel, aux.AuxID);
                //电压
                if (ChlType.VoltAuxType.Contains(aux.ChlType))
                {
                    var name = string.Format("V{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxVolt(g, rtAux, auxBrush, aux);

                        NextAuxRect(ref rtAux);
                    }
                }
                //电流
                if (ChlType.CurrAuxType.Contains(aux.ChlType))
                {
                    var name = string.Format("I{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxCurr(g, rtAux, auxBrush, aux);

                        NextAuxRect(ref rtAux);
                    }
                }
                //温度
                if (ChlType.TempAuxType.Contains(aux.ChlType))
                {
                    var name = string.Format("T{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxTemp(g, rtAux, auxBrush, aux);

                        NextAuxRect(ref rtAux);
                    }
                }
                //FT温度
                if (ChlType.FixTempAuxType.Contains(aux.ChlType))
                {
                    // A FixTemp-type channel gives two rows, FT1 from CCap and FT2 from DEng, each
                    // hidden independently.
                    var name = string.Format("FT{0}", 1);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxFixTemp1(g, rtAux, auxBrush, aux);

                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("FT{0}", 2);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxFixTemp2(g, rtAux, auxBrush, aux);

                        NextAuxRect(ref rtAux);
                    }
                }
                if (ChlType.AirPressureAuxType.Contains(aux.ChlType))//气压
                {
                    var name = string.Format("P{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxAirPressure(g, rtAux, auxBrush, aux);

                        NextAuxRect(ref rtAux);
                    }
                }
                //液冷热台压强
                if (ChlType.PressureAuxType.Contains(aux.ChlType))
                {
                    var name = string.Format("FP{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        // For TempTemControl, CCap is cast to int and then divided by 1000 with
                        // integer division, so 12345 becomes 12. Other pressure types use CEng
                        // cast to int without scaling.
                        if ((int)aux.ChlType == (int)ChlType.type.TempTemControl)
                        {
                            DrawAuxPressure(g, rtAux, auxBrush, (int)aux.CCap / 1000);
                        }
                        else
                        {
                            DrawAuxPressure(g, rtAux, auxBrush, (int)aux.CEng);
                        }
                        NextAuxRect(ref rtAux);
                    }
                }
                //防火盒温度
                if (ChlType.FireTemAuxType.Contains(aux.ChlType))
                {
                    // The fire box packs two 32-bit temperatures into CEng: FT1 is the low half
                    // and FT2 the high half. Casting through uint to int reads each half as
                    // signed, so a half of 0xFFFFFFFF shows as -1.
                    var name = string.Format("FT{0}", 1);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawSingleValue(g, rtAux, auxBrush, (int)(uint)aux.CEng, Unit.type.FireTemTH, true);
                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("FT{0}", 2);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawSingleValue(g, rtAux, auxBrush, (int)(uint)(aux.CEng >> 32), Unit.type.FireTemTH, true);
                        NextAuxRect(ref rtAux);
                    }
                }
                //K2_STANDARD
                if (ChlType.K2Standard == aux.ChlType)
                {
                    // K2Standard splits three 64-bit fields into 32-bit halves. T11/T12 are the
                    // low and high halves of CCap, T21/T22 of DCap, and P1/P2 of CEng.
                    var name = string.Format("T11");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawSingleValue(g, rtAux, auxBrush, (int)(aux.CCap & 0xffffffff), Unit.type.FireTemTH, true);
                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("T12");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawSingleValue(g, rtAux, auxBrush, (int)(aux.CCap >> 32), Unit.type.FireTemTH, true);
                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("T21");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawSingleValue(g, rtAux, auxBrush, (int)(aux.DCap & 0xffffffff), Unit.type.FireTemTH, true);
                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("T22");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawSingleValue(g, rtAux, auxBrush, (int)(aux.DCap >> 32), Unit.type.FireTemTH, true);
                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("P1");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxPressure(g, rtAux, auxBrush, (int)(aux.CEng & 0xffffffff));
                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("P2");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxPressure(g, rtAux, auxBrush, (int)(aux.CEng >> 32));
                        NextAuxRect(ref rtAux);
                    }
                }
                //500m
                if (ChlType.T8F2 == aux.ChlType)
                {
                    DrawAuxT8F2(aux, auxBrush, g, ref rtAux);
                }
                //CUSTOM
                if (ChlType.Custom == aux.ChlType)
                {
                    DrawAuxCustom(aux, auxBrush, g, ref rtAux);
                }
                //K4
                if (ChlType.K4Standard == aux.ChlType)
                {
                    // Twelve signed 16-bit temperatures are packed four per field: T1–T4 in CCap,
                    // T5–T8 in DCap, T9–T12 in CEng. The shift is (i-1)%4*16, because % and * bind
                    // tighter than >>. For example, i=6 gives 16, so T6 is bits 16–31 of DCap. The
                    // short cast makes 0xFFFF show as -1.
                    string name = string.Empty;
                    for (int i = 1; i <= 12; i++)
                    {
                        UInt64 value = aux.CCap;
                        if (i > 8)
                        {
                            value = aux.CEng;
                        }
                        else if (i > 4 && i <= 8)
                        {
                            value = aux.DCap;
                        }
                        name = string.Format("T{0}", i);
                        if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                        {
                            DrawSingleValue(g, rtAux, auxBrush, (short)((value >> (i - 1) % 4 * 16) & 0xffff), Unit.type.FireTemTH, true);
                            NextAuxRect(ref rtAux);
                        }
                    }
                    // After the twelve temperatures, P1 and P2 come from the low and high 32-bit
                    // halves of DEng.
                    name = string.Format("P1");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxPressure(g, rtAux, auxBrush, (int)(aux.DEng & 0xffffffff));
                        NextAuxRect(ref rtAux);
                    }
                    name = string.Format("P2");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                    {
                        DrawAuxPressure(g, rtAux, auxBrush, (int)((aux.DEng >> 32) & 0xffffffff));
                        NextAuxRect(ref rtAux);
                    }
                }

                // Stops after MaxAuxCountInSmall channels. Fully hidden channels still count
                // toward the limit.
                if (++nCount >= _systemConfig.MaxAuxCountInSmall)
                {
                    break;
                }
            }

            //绘制辅助通道后改变单元格高度
            CellHeightChanged(rect);

            // After the regular rows, each virtual auxiliary channel continues from the same
            // rtAux. Its DBC, SMBUS and custom-variable rows therefore follow on from the last row
            // drawn above.
            foreach (VirtualAuxChl aux in _channel.ListVirtualAuxChl)
            {
                SolidBrush auxBrush = _panelChlView.GetDBCBrush(_channel, aux.AuxID);
                DrawAuxDBC(aux, auxBrush, g, rect, ref rtAux);
            }
        }


        /// <summary>
        /// 500M T8f2
        /// </summary>  
        private void DrawAuxT8F2(AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux)
        {
            // The T8F2 layout depends on the start mode. 10PPM logistics draws TL from bits 0–15
            // of CCap and TU from bits 32–47. Each value is read as a signed 16-bit number.
            if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
            {
                string name = string.Format("TL");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.CCap & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }

                name = string.Format("TU");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 32) & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
            }
            else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee) || _systemConfig.sysSet.StartModee == SystemSet.StartMode.fireWater || _systemConfig.sysSet.StartModee == SystemSet.StartMode.underWater)
            {
                // In M2, fireWater and underWater modes: T1 and T2 are the low 16 bits of CCap and
                // DCap, and P is the low 32 bits of CEng.
                string name = string.Format("T1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.CCap & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("T2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.DCap & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("P");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawAuxPressure(g, rtAux, brush, (int)(aux.CEng & 0xffffffff));
                    NextAuxRect(ref rtAux);
                }
            }
            else
            {
                // In any other mode, eight temperatures are read in 16-bit steps, four from CCap
                // (TL1, TR1, TU1, TD1) and four from DCap (TL2..TD2). Then P1/P2 come from the two
                // 32-bit halves of CEng. For example, TU1 is bits 32–47 of CCap.
                string name = string.Format("TL1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.CCap & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("TR1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 16) & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("TU1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 32) & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("TD1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.CCap >> 48) & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("TL2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)(aux.DCap & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("TR2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.DCap >> 16) & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("TU2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.DCap >> 32) & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("TD2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawSingleValue(g, rtAux, brush, (short)((aux.DCap >> 48) & 0xffff), Unit.type.FireTemTH, true);
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("P1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawAuxPressure(g, rtAux, brush, (int)(aux.CEng & 0xffffffff));
                    NextAuxRect(ref rtAux);
                }
                name = string.Format("P2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                {
                    DrawAuxPressure(g, rtAux, brush, (int)((aux.CEng >> 32) & 0xffffffff));
                    NextAuxRect(ref rtAux);
                }
            }
        }

        /// <summary>
        /// 自定义辅助通道
        /// </summary>  
        private void DrawAuxCustom(AuxChl aux, SolidBrush brush, Graphics g, ref Rectangle rtAux)
        {
            //自定义辅助通道上传格式byte_short Bits1-8 类型0 Bits9-24 值
            for (int i = 0; i < aux.ListCustomDataType.Count; i++)
            {
                // The first Empty type ends the short-value list, so entries after it are not
                // drawn even if they hold data.
                if (aux.ListCustomDataType[i] == (int)DataFlag.Custom.Empty)
                {
                    break;
                }
                // Each short value is truncated to short. Its 1-based position becomes the custom
                // ID used to build its display name.
                DrawSingleCustomValue((short)aux.ListCustomData[i],(DataFlag.Custom) aux.ListCustomDataType[i], aux.AuxID, i + 1, ref rtAux, brush, g);
            }

            //自定义辅助通道上传格式Float Bits1-8 类型0 Bits9-32 值
            for (int i = 0; i < aux.ListCustomDDataType.Count; i++)
            {
                // The float list has no Empty stop of its own. DrawSingleCustomDValue drops
                // out-of-range types one by one.
                DrawSingleCustomDValue(aux.ListCustomDData[i], (DataFlag.CustomDUnit)aux.ListCustomDDataType[i], aux.AuxID, i + 1, ref rtAux, brush, g);
            }
        }

        //绘制某个自定义值以Short格式
        private void DrawSingleCustomValue(short sValue, DataFlag.Custom t, int nAuxID, int nCustomID, ref Rectangle rtAux, SolidBrush brush, Graphics g)
        {
            // A blank name means the type has no display text. Nothing is drawn and no row is
            // used.
            string name = DataFlag.Text(t, nAuxID, nCustomID);
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
            if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
            {
                double value = sValue;
                // Humidity and Vacuum are read as unsigned 16-bit values, so a raw -1 shows as
                // 65535. Other types keep their sign.
                if (t == DataFlag.Custom.Humidity || t == DataFlag.Custom.Vacuum)
                {
                    value = (ushort)sValue;
                }
                Unit.type unitType = DataFlag.GetUnitType(t);
                DrawSingleValue(g, rtAux, brush, value, unitType, true);
                NextAuxRect(ref rtAux);
            }
        }

        //绘制某个自定义值以Float格式
        private void DrawSingleCustomDValue(double dValue, DataFlag.CustomDUnit t, int nAuxID, int nTypeID, ref Rectangle rtAux, SolidBrush brush, Graphics g)
        {
            // Accepts only types strictly between Empty and Float7. Both bounds are excluded.
            if (t <= DataFlag.CustomDUnit.Empty || t >= DataFlag.CustomDUnit.Float7)
            {
                return;
            }
            string name = DataFlag.Text(t, nAuxID, nTypeID);
            if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
            {
                // Multiplies by the scale of the type's unit. If the type maps to current, cap or
                // eng, DrawSingleValue afterwards also divides by its default scale of 1.
                dValue *= Unit.GetScale(DataFlag.GetUnit(t));
                Unit.type unitType = DataFlag.GetUnitType(t);
                DrawSingleValue(g, rtAux, brush, dValue, unitType, true);
                NextAuxRect(ref rtAux);
            }
        }

        //辅助电压
        private void DrawAuxVolt(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            DrawSingleValue(g, rect, brush, aux.Volt, Unit.type.voltage, true);
        }

        private void DrawAuxCurr(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            // Uses the auxiliary channel's own CurrStepRange to pick the scale, not the main
            // channel's range.
            double currScale = Unit.GetCurrScale(aux.CurrStepRange, _channel.DevType);
            DrawSingleValue(g, rect, brush, aux.Curr, Unit.type.current, true, 0, currScale);
        }

        //辅助温度
        private void DrawAuxTemp(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            DrawSingleValue(g, rect, brush, aux.Temp, Unit.type.FireTemTH, true);
        }
        private void DrawAuxAirPressure(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            double dValue = 0;
            // TP100AirPres reads CCap and TP100Pressure reads DCap. The integer is divided by
            // 1000.0, so 101325 shows as 101.325. Any other type shows 0.
            if ((int)aux.ChlType == (int)ChlType.type.TP100AirPres)
            {
                dValue = (int)(aux.CCap) / 1000.0;
            }
            else if ((int)aux.ChlType == (int)ChlType.type.TP100Pressure)
            {
                dValue = (int)(aux.DCap) / 1000.0;
            }
            DrawSingleValue(g, rect, brush, dValue, Unit.type.TP100Pressure, true);
        }
        //辅助温度
        private void DrawAuxFixTemp1(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            // Draws only for the FixTemp type, using the low 16 bits of CCap as a signed value.
            // For another type nothing is drawn, though DrawAux still moves down a row.
            if ((int)aux.ChlType == (int)ChlType.type.FixTemp)
            {
                DrawSingleValue(g, rect, brush, (short)(aux.CCap), Unit.type.FireTemTH, true);
            }
        }

        private void DrawAuxFixTemp2(Graphics g, Rectangle rect, SolidBrush brush, AuxChl aux)
        {
            // Same rule as FixTemp1, but uses the low 16 bits of DEng.
            if ((int)aux.ChlType == (int)ChlType.type.FixTemp)
            {
                DrawSingleValue(g, rect, brush, (short)(aux.DEng), Unit.type.FireTemTH, true);
            }
        }

        //辅助液冷热台压强
        private void DrawAuxPressure(Graphics g, Rectangle rect, SolidBrush brush, double dValue)
        {
            // Pressure values are drawn unscaled, using the pressure unit type and its unit
            // suffix.
            DrawSingleValue(g, rect, brush, dValue, Unit.type.pressure, true);
        }

        /// <summary>
        /// 绘制DBC辅助通道数值
        /// </summary> 
        private void DrawAuxDBC(VirtualAuxChl aux, SolidBrush brush, Graphics g, Rectangle rect, ref Rectangle rtAux)
        {
            //重查，辅助通道实时数据
            if (_channel.bRequery)
            {
                // When the channel is flagged for requery and either the test ID changed or no
                // signals or variables are loaded, definitions are fetched again from the server.
                // The cell is then re-laid out. bRequery is cleared only once something was
                // loaded, so an empty result is retried on the next paint.
                if (aux.bTestIDChange || Grouping.GetAllSignalAndVarCount(_channel.ListDbc, _channel.Smbus, _channel.CusVarGroup) == 0)
                {
                    DBC.Net.DBCDecode.GetChlDBCdata((CurrentClient as Network.OnLine).SvrIP, (byte)_channel.DevType, _channel.DevID,
                        _channel.UnitID, _channel.ChlID, _channel.ListDbc, _channel.Smbus, _channel.CusVarGroup, _channel.TestID);
                    CellHeightChanged(rect);
                    if (Grouping.GetAllSignalAndVarCount(_channel.ListDbc, _channel.Smbus, _channel.CusVarGroup) > 0)
                    {
                        _channel.bRequery = false;
                    }
                }
            }
            //DBC
            foreach (Common.DBC dbc in _channel.ListDbc)
            {
                foreach (Common.DBCMessage Message in dbc.messages)
                {
                    foreach (Common.DBCSignal signal in Message.vSignals)
                    {
                        string name = signal.strName;
                        // When AuxDBCShowCommentInLarge is set and a comment exists, the comment
                        // replaces the signal name as the key checked against the hidden list.
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(signal.strComment))
                        {
                            name = signal.strComment;
                        }
                        if (!_systemConfig.ListHideSmallAuxParam.Contains(name))
                        {
                            // Only signals whose AuxID matches this virtual channel are drawn.
                            // Signals of other virtual channels are skipped here.
                            if (signal.AuxID == aux.AuxID)
                            {
                                // Takes the raw bits at DataPos for iLength bits from the
                                // channel's data, then applies factor and offset. Both results are
                                // written back onto the shared signal object. The value uses
                                // default number formatting, with no fixed decimals.
                                signal.nRawValue = Common.DBC.GetRawValue(aux.ListData, (int)signal.DataPos, (int)signal.iLength);
                                signal.dValue = Common.DBC.GetValue(signal.nRawValue, signal.dFactor, signal.dOffset, signal.IsSigned, (int)signal.iLength);
                                string strValue = string.Format("{0}{1}", signal.dValue, signal.Unit);
                                DrawSingleDBCAux(g, rtAux, brush, strValue);
                                NextAuxRect(ref rtAux);
                            }
                        }
                    }
                }
            }
            //SMBUS
            foreach (Common.Chip chip in _channel.Smbus.listChip)
            {
                foreach (Common.Register reg in chip.listReg)
                {
                    foreach (Common.BitRegister bit in reg.listBit)
                    {
                        // Bits stored in BinaryCode format are skipped and get no row.
                        if (bit.nFormat == (uint)Common.FormatMethod.BinaryCode)
                        {
                            continue;
                        }
                        string name = bit.Name;
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(bit.Comment))
                        {
                            name = bit.Comment;
                        }
                        // SMBUS bits are checked against the large hidden list, while DBC signals
                        // and custom variables use the small one.
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(name))
                        {
                            if (bit.AuxID == (int)aux.AuxID)
                            {
                                var nValue = Common.DBC.GetRawValue(aux.ListData, (int)bit.DataPos, (int)bit.Length);
                                double dValue = Common.DBC.GetValue(nValue, bit.nFormat, (int)bit.Length);
                                string strValue = string.Format("{0}{1}", dValue, bit.Unit);
                                DrawSingleDBCAux(g, rtAux, brush, strValue);
                                NextAuxRect(ref rtAux);
                            }
                        }
                    }
                }
            }
            //自定义动态变量
            foreach (CustomVar var in _channel.CusVarGroup.ListCusGroup)
            {
                if (!_systemConfig.ListHideSmallAuxParam.Contains(var.Name))
                {
                    if (var.AuxID == (int)aux.AuxID)
                    {
                        // Takes 32 raw bits at DataPos and reinterprets them as an IEEE single.
                        // ToSingle reads the first four bytes of the raw value's byte form.
                        float fValue = BitConverter.ToSingle(BitConverter.GetBytes(Common.DBC.GetRawValue(aux.ListData, (int)var.DataPos, 32)), 0);
                        string strValue = string.Format("{0}{1}", fValue, var.Unit);
                        DrawSingleDBCAux(g, rtAux, brush, strValue);
                        NextAuxRect(ref rtAux);
                    }
                }
            }
        }

        //绘制DBC一个辅助值用于区分字符串
        private void DrawSingleDBCAux(Graphics g, Rectangle rect, SolidBrush brush, string strValue)
        {
            // Draws an already formatted string, with no scaling or unit lookup.
            g.DrawString(strValue, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        private void CellHeightChanged(Rectangle rect)
        {
            // The expected cell height is the main height plus (AuxRows() + 1) auxiliary rows.
            // With a main height of 60, a row height of 15 and 3 rows, the cell should be 120
            // tall. Any other height makes the panel recompute every cell rectangle. Nothing
            // happens while auxiliary values are hidden.
            if (IsShowAux && rect.Height - _rectMain.Height != (AuxRows() + 1) * _panelChlView.CellValueAuxHeight)
            {
                _panelChlView.ResetAllCellRect();
            }
        }

        #endregion
    }
}
