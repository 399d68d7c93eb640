/*
 * Draws one compact channel cell. Each render paints the background and status overlays, then the
 * measured values, which are stacked in rows by moving a Rect down one row after each value is
 * drawn. The main values come first, chosen and ordered by the small-view display list. Auxiliary
 * rows follow below the main rectangle, and the path taken depends on the device family: Plus, 9S
 * or general. After the auxiliary rows are laid out, CellHeightChanged compares the cell height
 * with the height AuxRows predicts and asks the panel to re-layout every cell if they disagree.
 * DBC, SMBus and custom-variable rows are decoded from the raw bytes of the channel's virtual
 * auxiliary channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Common;
using Common.Resource;
using Network;
using Common.Ndc;
using DBC.Net;
using static Common.Step;
using WpfControl.Global;
using WpfCommon;
using System.Collections.Concurrent;
using MySql.Data.MySqlClient;

using CommonMySql;
using System.Data;
using System.Net.NetworkInformation;

namespace WpfBTS.ChlView
{
    /// <summary>
    /// Compact variant of BatteryBase. It reads its geometry from _rect, _rectMain and
    /// _panelChlView, and its visibility and formatting rules from _systemConfig.
    /// </summary>
    public class BatterySmall : BatteryBase
    {
        public BatterySmall(ChlViewPanel demo, Channel channelItem, IClient client) : base(demo, channelItem, client)
        {
            // The compact cell starts with auxiliary rows shown. IsLockAux is kept as the inverse
            // of IsShowAux.
            IsShowAux = true;
            IsLockAux = !IsShowAux;
        }

        /// <summary>
        /// Later calls paint over earlier ones, so the background comes first and the value text
        /// last. Any exception is logged and swallowed, so a failure while drawing this cell does
        /// not escape the render call.
        /// </summary>
        public override void OnRender(DrawingContext dc)
        {
            try
            {
                DrawBatteryBackground(dc, _rect);
                DrawAuxLock(dc);
                DrawAuxSplitLine(dc);

                DrawStatusFlash(dc);

                // y starts at zero and is passed by reference. Any offset written by one of the
                // next three calls is what the following call receives.
                int y = 0;
                DrawReservePauseFlash(dc, ref y);
                DrawReservePausePreTime(dc, ref y);
                DrawChlLanguage(dc, ref y);
                DrawSelectedBolder(dc, _rect);
                DrawLockBackgroundPattern(dc, _rectMain);
                DrawChannelTag(dc);
                DrawValue(dc, _rect);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Returns Rect.Empty when the channel has no real or virtual auxiliary channels. Otherwise
        /// it returns a square with side CellValueHeight tucked into the bottom-right of the main
        /// rectangle. Example: Right=200, Bottom=100, BlankWidth=4, BulgeHeight=6 and
        /// CellValueHeight=16 give a 16x16 rect at X=180, Y=78.
        /// </summary>
        public Rect GetLockRect()
        {
            if (_channel.ListAuxChl.Count == 0 && _channel.ListVirtualAuxChl.Count == 0)
                return Rect.Empty;
            var rectSmallLock = new Rect(_rectMain.Right - _panelChlView.BlankWidth - _panelChlView.CellValueHeight, _rectMain.Bottom - _panelChlView.BulgeHeight - _panelChlView.CellValueHeight, _panelChlView.CellValueHeight, _panelChlView.CellValueHeight);
            return rectSmallLock;
        }

        #region 绘制正式通道数据

        /// <summary>
        /// Main values are drawn first, then one auxiliary layout. IsPlus is tested before Is9S, so
        /// a device type matching both takes the Plus path.
        /// </summary>
        private void DrawValue(DrawingContext g, Rect rect)
        {
            DrawMain(g, rect);
            if (DevType.IsPlus(ChlItem.DevType))
            {
                DrawAuxPlus(g, rect);
            }
            else if (DevType.Is9S(ChlItem.DevType))
            {
                DrawAux9(g, rect);
            }
            else
            {
                DrawAux(g, rect);
            }
        }

        /// <summary>
        /// 绘制小通道主业务界面值
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        private void DrawMain(DrawingContext g, Rect rect)
        {
            // rtMain is the first main-value row. It is reused for every row and moved down by
            // NextMainRect after each drawn value.
            Rect rtMain = GetMainParamRect();
            GetChlRtParam9();

            List<ChlViewDisplay.type> listSmallChlViewDisplay = _systemConfig.ListSmallChlViewDisplay;

            // The cycle/step indicator is drawn regardless of the display list.
            DrawCycleStepID(g);

            // Text is right-aligned, so shrinking the width pulls the right edge inward. The width
            // moves halfway toward ValueWidth-8. Example: width 120 and ValueWidth 88 give a
            // target of 80; the difference of 40 is halved, leaving a width of 100.
            double dmainValueWidth = _panelChlView.ValueWidth - 8;
            if (dmainValueWidth < rtMain.Width)// 小通道单独设置宽度
            {
                rtMain.Width -= (rtMain.Width - dmainValueWidth) / 2;
            }

            // Rows appear in the fixed order of these checks, not in the order of the configured
            // list. The rect advances only after a row is drawn, so a hidden value leaves no gap.
            if (listSmallChlViewDisplay.Contains(ChlViewDisplay.type.ChlVolt))
            {
                DrawVolt(g, rtMain);
                NextMainRect(ref rtMain);
            }
            if (listSmallChlViewDisplay.Contains(ChlViewDisplay.type.ChlCurr))
            {
                DrawCurr(g, rtMain);
                NextMainRect(ref rtMain);
            }
            if (listSmallChlViewDisplay.Contains(ChlViewDisplay.type.ChlCap))
            {
                DrawCap(g, rtMain);
                NextMainRect(ref rtMain);
            }
            // 特定启动模式不显示能量
            if (!SystemSet.IsALDETOR(_systemConfig.sysSet.StartModee) && listSmallChlViewDisplay.Contains(ChlViewDisplay.type.ChlEng))
            {
                DrawEng(g, rtMain);
                NextMainRect(ref rtMain);
            }
            if (listSmallChlViewDisplay.Contains(ChlViewDisplay.type.ChlCapRate))
            {
                DrawCapRate(g, rtMain);
                NextMainRect(ref rtMain);
            }
            if (listSmallChlViewDisplay.Contains(ChlViewDisplay.type.ChlStepTime))
            {
                DrawStepTime(g, rtMain);
                NextMainRect(ref rtMain);
            }
            if (listSmallChlViewDisplay.Contains(ChlViewDisplay.type.ChlTotalTime))
            {
                DrawTotalTime(g, rtMain);
                NextMainRect(ref rtMain);
            }

        }

        /// <summary>
        /// Voltage passes no scale and no precision, so DrawSingleValue divides by 1 and looks the
        /// precision up itself.
        /// </summary>
        private void DrawVolt(DrawingContext g, Rect rect)
        {
            DrawSingleValue(g, rect, _channel.Volt, Unit.type.Voltl, false);
        }

        private void DrawCurr(DrawingContext g, Rect rect)
        {
            // The current is divided by a scale derived from the current range and device type
            // before formatting.
            double dCurrScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            DrawSingleValue(g, rect, _channel.Curr, Unit.type.Currl, false, 0, dCurrScale);
        }

        /// <summary>
        /// With no work type the cell shows zero. The same current scale is applied to capacity,
        /// because DrawSingleValue divides Capl values by dScale.
        /// </summary>
        private void DrawCap(DrawingContext g, Rect rect)
        {
            double dCurrScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            if (_channel.WorkTypee == WorkType.type.None)
            {
                DrawSingleValue(g, rect, 0, Unit.type.Capl, false, 0, dCurrScale);
                return;
            }
            double cap = _channel.Cap;
            // On 9S devices the capacity comes from GetChlCap9 instead of _channel.Cap.
            if (DevType.Is9S(_channel.DevType))
            {
                cap = GetChlCap9();
            }

            DrawSingleValue(g, rect, cap, Unit.type.Capl, false, 0, dCurrScale);
        }

        /// <summary>
        /// The scale is passed here, but CapRatel is not one of the unit types DrawSingleValue
        /// divides, so the rate is formatted unscaled.
        /// </summary>
        private void DrawCapRate(DrawingContext g, Rect rect)
        {
            double dCurrScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            if (_channel.WorkTypee == WorkType.type.None)
            {
                DrawSingleValue(g, rect, 0, Unit.type.CapRatel, false, 0, dCurrScale);
                return;
            }
            DrawSingleValue(g, rect, GetCapRate(), Unit.type.CapRatel, false, 0, dCurrScale);
        }

        private void DrawEng(DrawingContext g, Rect rect, bool bMain = false)
        {
            double dCurrScale = Unit.GetCurrScale(GetCurrRange(), _channel.DevType);
            // Energy is shown as zero both with no work type and during PreCondition.
            if (_channel.WorkTypee == WorkType.type.None || _channel.WorkTypee == WorkType.type.PreCondition)
            {
                DrawSingleValue(g, rect, 0, Unit.type.Engl, false, 0, dCurrScale);
                return;
            }
            double eng = _channel.Eng;
            // On 9S devices the energy comes from GetChlEng9 instead of _channel.Eng.
            if (DevType.Is9S(_channel.DevType))
            {
                eng = GetChlEng9();
            }

            DrawSingleValue(g, rect, eng, Unit.type.Engl, false, 0, dCurrScale);
        }

        /// <summary>
        /// Step time is formatted from TestTime. With no work type, the literal "0" is formatted
        /// through the string overload instead.
        /// </summary>
        private void DrawStepTime(DrawingContext g, Rect rect)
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
            DrawingContext(g, strValue, rect);
        }

        private void DrawTotalTime(DrawingContext g, Rect rect)
        {
            string strValue = string.Empty;
            if (_channel.WorkTypee == WorkType.type.None)
            {
                strValue = _systemConfig.SysUnit.ToDisplayValueStr("0", Unit.type.Time);
            }
            else
            {
                // TotalTime is converted to ulong so it shares a type with the 9S value that may
                // replace it.
                ulong totalTime = (ulong)_channel.TotalTime;
                if (DevType.Is9S(_channel.DevType))
                {
                    totalTime = GetChlTotalTime9();
                }

                strValue = _systemConfig.SysUnit.ToDisplayValueStr(totalTime, Unit.type.Time);
            }
            DrawingContext(g, strValue, rect);
        }

        /// <summary>
        /// Only bit 0 of IR is tested: clear shows the close text, set shows the open text.
        /// Example: IR=3 has bit 0 set, so it shows Open.
        /// </summary>
        private void DrawModeOpenClose(DrawingContext g, Rect rect)
        {
            string str;
            if (((int)_channel.IR & 1) == 0)
            {
                str = Resource.close;
            }
            else
            {
                str = Resource.Open;
            }
            DrawingContext(g, str, rect);
        }
        /// <summary>
        /// Only bit 4 (0x10) of IR is tested: clear shows positive, set shows negative. Example:
        /// IR=0x12 has the bit set, so it shows negative.
        /// </summary>
        private void DrawPolarStatus(DrawingContext g, Rect rect)
        {
            string str;
            if (((int)_channel.IR & 0x10) == 0)
            {
                str = Resource.positive;
            }
            else
            {
                str = Resource.negative;
            }
            DrawingContext(g, str, rect);
        }

        /// <summary>
        /// 绘制单个数值
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="dValue"></param>
        private void DrawSingleValue(DrawingContext g, Rect rect, double dValue, Unit.type unitType, bool bUnit, int nRadio = 0, double dScale = 1, bool isWarn = false)
        {
            // Only current, capacity, energy and power are divided by dScale; other unit types are
            // formatted as given. Example: 2500 with dScale 1000 becomes 2.5 before formatting.
            switch (unitType)
            {
                case Unit.type.Currl:
                case Unit.type.Capl:
                case Unit.type.Engl:
                case Unit.type.Powerl:
                    dValue /= dScale;
                    break;
                default:
                    break;
            }
            // A zero nRadio means no caller-chosen precision, so the precision is looked up from
            // the system units for this unit type and the current range. A nonzero value overrides
            // that lookup.
            if (nRadio == 0)
            {
                nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            }
            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);
            // isWarn switches the text to the alarm brush. DrawAux9 uses this to flag missing
            // readings.
            DrawingContext(g, strValue, rect, isWarn);
        }

        /// <summary>
        /// Formats the same way as DrawSingleValue but returns the string instead of drawing it.
        /// When bUnit is true, the unit text is appended. nRadio has no default here, so callers
        /// pass 0 to request the looked-up precision.
        /// </summary>
        private string GetSingleValue(double dValue, Unit.type unitType, bool bUnit, int nRadio, double dScale = 1)
        {
            switch (unitType)
            {
                case Unit.type.Currl:
                case Unit.type.Capl:
                case Unit.type.Engl:
                case Unit.type.Powerl:
                    dValue /= dScale;
                    break;
                default:
                    break;
            }
            if (nRadio == 0)
            {
                nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
            }
            string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dValue, unitType, GetCurrRange(), false, nRadio);
            if (bUnit)
            {
                strValue += _systemConfig.SysUnit.GetUnitStr(unitType);
            }
            return strValue;
        }

        /// <summary>
        /// The glyph run is right-aligned inside rect. When the panel returns null, nothing is
        /// drawn.
        /// </summary>
        public void DrawingContext(DrawingContext g, string strValue, Rect rect, bool isWarn = false)
        {
            GlyphRun gr = _panelChlView.GetGlyphRun(strValue, rect, TextAlignment.Right);
            if (gr != null)
            {
                SolidColorBrush brush = _panelChlView.FontSolidColorBrush;
                if (isWarn)
                {
                    brush = _panelChlView.GetSolidColorBrushBrush(ResourcesEnums.Type.WarnChlAlarm);
                }
                g.DrawGlyphRun(brush, gr);
            }
        }

        /// <summary>
        /// Predicts how many auxiliary rows the cell needs, so that CellHeightChanged can compare
        /// it with the actual height. Each real auxiliary channel contributes its rows through the
        /// static AuxRows overload, filtered by the small-view hide list.
        /// </summary>
        public int AuxRows()
        {
            int count = 0, auxRows = 0;
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                auxRows += AuxRows(ChlItem, aux, _systemConfig.ListHideSmallAuxParam);
                if (DevType.IsPlus(ChlItem.DevType))
                {
                    // count is incremented after that channel's rows are added, so the channel
                    // that reaches the cap is still counted. With a cap of 3, three channels
                    // contribute; with a cap of 0, the first still does.
                    if (++count >= _systemConfig.MaxAuxCountInSmallPlus)
                    {
                        break;
                    }
                }
                else
                {
                    if (++count >= _systemConfig.MaxAuxCountInSmall)
                    {
                        break;
                    }
                }
            }
            if (DevType.Is9S(ChlItem.DevType))
            {
                // For 9S devices, the auxiliary channels under this channel's ZwjNuid are fetched
                // through the current client as Client9, keeping only those mapped to this ChlID.
                uint ZwjNuid = ChlItem.ZwjNuid;
                var p = (WpfCommon.RuntimeData.CurrClient as Network.Client9).LookForAuxChls(ZwjNuid).Where(f => f.AuxMapChlID == ChlItem.ChlID).ToList();
                if (p.Count > 0)
                {
                    // Two rows per mapped auxiliary channel, matching the voltage and temperature
                    // rows DrawAux9 draws for each.
                    auxRows += p.Count * 2;
                }
            }
            auxRows += DBCAuxRows(ChlItem.ListDbc, ChlItem.CusVarGroup, _systemConfig.ListHideSmallAuxParam);
            // SMBus rows are filtered with the large-view hide list, as the SMBus part of
            // DrawAuxDBC is.
            auxRows += SmbusAuxRows(ChlItem.Smbus, _systemConfig.ListHideLargeAuxParam);
            return auxRows;
        }

        /// <summary>
        /// Moves the row down by one auxiliary row height. Width and height stay unchanged.
        /// </summary>
        protected void NextAuxRect(ref Rect rect)
        {
            rect.Y += _panelChlView.CellValueAuxHeight;
        }

        private void DrawAuxPlus(DrawingContext g, Rect rect)
        {
            if (!IsShowAux)
            {
                return;
            }
            // Auxiliary rows start BlackHeight below the main rectangle, at the main rectangle's
            // left edge.
            Rect rtAux = new Rect(_rectMain.X, _rectMain.Bottom + _panelChlView.BlackHeight, _rectMain.Width, _panelChlView.CellValueAuxHeight);
            
            double dmainValueWidth = _panelChlView.ValueWidth - 8;
            if (dmainValueWidth < rtAux.Width)// 小通道单独设置宽度
            {
                rtAux.Width -= (rtAux.Width - dmainValueWidth) / 2;
            }

            int count = 0;
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                // Plus auxiliary types are skipped when their last receive time trails the
                // channel's by 2 seconds or more. Example: channel received at t=5 s and auxiliary
                // at t=2 s gives 3 s, so it is skipped. The continue skips the counter, so stale
                // channels do not use up the cap.
                if (aux.ChlType >= ChlType.type.PlusAuxBegin)
                {
                    if ((ChlItem.DtRecTime - aux.DtRecTime).TotalSeconds >= 2)
                    {
                        continue;
                    }
                }

                // The hide-list key is the type text followed by PlusAuxMap.
                string str = string.Format("{0}{1}", ChlType.Text(aux.ChlType), aux.PlusAuxMap);

                if (!_systemConfig.ListHideSmallAuxParam.Contains(str))
                {
                    Unit.type unitType = ChlType.UnitType(aux.ChlType);
                    Unit.UnitIndex index = Unit.GetPlusDefaultIndex(unitType);
                    // The raw value is read as being in the Plus default unit for its type and
                    // converted to the base unit before formatting.
                    double dBaseValue = SystemUnit.ToBaseValue(aux.Value, index);
                    int nRadio = _systemConfig.SysUnit.GetRadio(unitType, GetCurrRange());
                    // Precision is capped at 4 for these rows.
                    if (nRadio > 4)
                    {
                        nRadio = 4;
                    }
                    string strValue = _systemConfig.SysUnit.ToDisplayValueStr(dBaseValue, unitType, GetCurrRange(), false, nRadio);
                    strValue += _systemConfig.SysUnit.GetUnitStr(unitType);
                    DrawingContext(g, strValue, rtAux);
                    NextAuxRect(ref rtAux);
                }
                // Reached for hidden channels too, so a hidden channel still counts toward
                // MaxAuxCountInSmallPlus.
                if (++count >= _systemConfig.MaxAuxCountInSmallPlus)
                {
                    break;
                }
            }
            // The height check runs before the virtual-channel rows are drawn.
            CellHeightChanged(rect);
            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                DrawAuxDBC(g, rect, ref rtAux);
            }
        }

        private void DrawAux(DrawingContext g, Rect rect)
        {
            if (!IsShowAux)
            {
                return;
            }
            Rect rtAux = new Rect(_rectMain.X, _rectMain.Bottom + _panelChlView.BlackHeight, _rectMain.Width, _panelChlView.CellValueAuxHeight);

            double dmainValueWidth = _panelChlView.ValueWidth - 8;
            if (dmainValueWidth < rtAux.Width)// 小通道单独设置宽度
            {
                rtAux.Width -= (rtAux.Width - dmainValueWidth) / 2;
            }

            int count = 0;
            foreach (AuxChl aux in ChlItem.ListAuxChl)
            {
                // Each type category is tested independently. A type belonging to more than one
                // set produces one row per matching set.
                if (ChlType.VoltAuxType.Contains(aux.ChlType))
                {
                    string strAuxName = string.Format("V{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxVolt(g, rtAux, aux);
                        NextAuxRect(ref rtAux);
                    }
                }
                if (ChlType.CurrAuxType.Contains(aux.ChlType))
                {
                    string strAuxName = string.Format("I{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxCurr(g, rtAux, aux);
                        NextAuxRect(ref rtAux);
                    }
                }
                if (ChlType.TempAuxType.Contains(aux.ChlType))
                {
                    string strAuxName = string.Format("T{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxTemp(g, rtAux, aux);
                        NextAuxRect(ref rtAux);
                    }
                }
                // FT1 and FT2 are fixed names, not numbered by AuxID. The two draw helpers output
                // text only for AirPressureTrans; for other types the rect still advances, leaving
                // the row blank.
                if (ChlType.FixTempAuxType.Contains(aux.ChlType))
                {
                    string strAuxName = string.Format("FT1");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxFixTemp1(g, rtAux, aux);
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("FT2");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxFixTemp2(g, rtAux, aux);
                        NextAuxRect(ref rtAux);
                    }
                }
                if (ChlType.AirPressureAuxType.Contains(aux.ChlType))
                {
                    string strAuxName = string.Format("P{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxAirPressure(g, rtAux, aux);
                        NextAuxRect(ref rtAux);
                    }
                }
                if (ChlType.PressureAuxType.Contains(aux.ChlType))
                {
                    string strAuxName = string.Format("FP{0}", aux.AuxID);
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        // For PressureTrans, CCap is cast to int first and then integer-divided by
                        // 1000, so the fraction is dropped. Example: 12345 gives 12. Other
                        // pressure types use CEng as is.
                        if (aux.ChlType == ChlType.type.PressureTrans)
                        {
                            DrawAuxPressure(g, rtAux, (int)aux.CCap / 1000);
                        }
                        else
                        {
                            DrawAuxPressure(g, rtAux, (int)aux.CEng);
                        }
                        NextAuxRect(ref rtAux);
                    }
                }
                if (ChlType.FireTemAuxType.Contains(aux.ChlType))
                {
                    string strAuxName = string.Format("FT1");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        // CEng packs two 32-bit readings. The low half is FT1 and the high half is
                        // FT2, each truncated to uint and reinterpreted as signed int. Example:
                        // 0x00000019FFFFFFF6 gives FT1=-10 and FT2=25.
                        DrawSingleValue(g, rtAux, (int)(uint)aux.CEng, Unit.type.FireTem, true);
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("FT2");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawSingleValue(g, rtAux, (int)(uint)(aux.CEng >> 32), Unit.type.FireTem, true);
                        NextAuxRect(ref rtAux);
                    }
                }

                // Six readings are unpacked from three 64-bit fields: CCap gives T11 and T12, DCap
                // gives T21 and T22, and CEng gives pressures P1 and P2 (low half first).
                if (aux.ChlType == ChlType.type.WaterPressureTemp)
                {
                    string strAuxName = string.Format("T11");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawSingleValue(g, rtAux, (int)(aux.CCap & 0xffffffff), Unit.type.FireTem, true);
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("T12");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawSingleValue(g, rtAux, (int)(aux.CCap >> 32), Unit.type.FireTem, true);
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("T21");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawSingleValue(g, rtAux, (int)(aux.DCap & 0xffffffff), Unit.type.FireTem, true);
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("T22");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawSingleValue(g, rtAux, (int)(aux.DCap >> 32), Unit.type.FireTem, true);
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("P1");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxPressure(g, rtAux, (int)(aux.CEng & 0xffffffff));
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("P2");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxPressure(g, rtAux, (int)(aux.CEng >> 32));
                        NextAuxRect(ref rtAux);
                    }
                }

                if (aux.ChlType == ChlType.type.T8F2)
                {
                    DrawAuxT8F2(aux, g, ref rtAux);
                }

                if (aux.ChlType == ChlType.type.Custom)
                {
                    DrawAuxCustom(aux, g, ref rtAux);
                }

                if (aux.ChlType == ChlType.type.TempGroup)
                {
                    string strAuxName = string.Empty;
                    // Twelve signed 16-bit temperatures are packed four per field: T1–T4 in CCap,
                    // T5–T8 in DCap, T9–T12 in CEng. The shift is ((i-1)%4)*16. Example: i=6 reads
                    // DCap bits 16–31, and the short cast restores the sign.
                    for (int i = 1; i <= 12; ++i)
                    {
                        ulong ul = aux.CCap;
                        if (i > 8)
                        {
                            ul = aux.CEng;
                        }
                        else if (i > 4 && i <= 8)
                        {
                            ul = aux.DCap;
                        }
                        strAuxName = string.Format("T{0}", i);
                        if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                        {
                            DrawSingleValue(g, rtAux, (short)((ul >> (i - 1) % 4 * 16) & 0xffff), Unit.type.FireTem, true);
                            NextAuxRect(ref rtAux);
                        }
                    }
                    strAuxName = string.Format("P1");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        // The two pressures are the low and high 32-bit halves of DEng.
                        DrawAuxPressure(g, rtAux, (int)(aux.DEng & 0xffffffff));
                        NextAuxRect(ref rtAux);
                    }
                    strAuxName = string.Format("P2");
                    if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                    {
                        DrawAuxPressure(g, rtAux, (int)((aux.DEng >> 32) & 0xffffffff));
                        NextAuxRect(ref rtAux);
                    }
                }

                // count rises once per auxiliary channel whether or not anything was drawn for it.
                if (++count >= _systemConfig.MaxAuxCountInSmall)
                {
                    break;
                }
            }
            // Checked after the real auxiliary rows and before the virtual-channel rows are drawn
            // below them.
            CellHeightChanged(rect);

            if (_channel.ListVirtualAuxChl != null && _channel.ListVirtualAuxChl.Count > 0)
            {
                DrawAuxDBC(g, rect, ref rtAux);
            }

        }

        /// <summary>
        /// Draws exactly two rows per mapped auxiliary channel, voltage then temperature, which
        /// matches the 2-per-channel count in AuxRows. The hide list is not consulted on this path,
        /// and no DBC rows are drawn.
        /// </summary>
        private void DrawAux9(DrawingContext g, Rect rect)
        {
            if (!IsShowAux)
            {
                return;
            }
            Rect rtAux = new Rect(_rectMain.X, _rectMain.Bottom + _panelChlView.BlackHeight, _rectMain.Width, _panelChlView.CellValueAuxHeight);

            double dmainValueWidth = _panelChlView.ValueWidth - 8;
            if (dmainValueWidth < rtAux.Width)// 小通道单独设置宽度
            {
                rtAux.Width -= (rtAux.Width - dmainValueWidth) / 2;
            }
            uint ZwjNuid = ChlItem.ZwjNuid;
            var listauxchl = (RuntimeData.CurrClient as Network.Client9).LookForAuxChls(ZwjNuid).Where(f => f.AuxMapChlID == ChlItem.ChlID).ToList();
            var listPlusAux = new List<Tuple<string, RtParam>>();
            if (ChlItem.ChlRtParam9 != null)
            {
                // When ChlRtParam9 is null the list stays empty, so every row falls to the
                // zero-in-alarm-colour branch.
                listPlusAux = ChlItem.ChlRtParam9.GetAllAuxType();// 获取扩展的辅助数据信息
            }

            if (listauxchl.Count > 0)
            {
                foreach (var aux in listauxchl)// 遍历18通道的辅助通道。
                {
                    for (int i = 0; i < 2; ++i)
                    {
                        if (i == 0)
                        {
                            // The runtime parameter is matched on its AuxID equalling the
                            // auxiliary channel's ChlID and on the built-in variable type. When
                            // there is no match, 0 is drawn with isWarn set.
                            var item = listPlusAux.Where(x => (long)x.Item2.AuxID == aux.ChlID && x.Item2.VarBuildInType == VarBuildIn.Type.Volt).FirstOrDefault();
                            if (item != null)
                            {
                                DrawSingleValue(g, rtAux, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, item.Item2), Unit.type.Voltl, true);
                            }
                            else
                            {
                                DrawSingleValue(g, rtAux, 0f, Unit.type.Voltl, true, 0, 1, true);
                            }
                        }
                        else if (i == 1)
                        {
                            var item = listPlusAux.Where(x => (long)x.Item2.AuxID == aux.ChlID && x.Item2.VarBuildInType == VarBuildIn.Type.Temp).FirstOrDefault();
                            if (item != null)
                            {
                                DrawSingleValue(g, rtAux, ChlItem.ChlRtParam9.GetValueFloatBase(_channel.ListRtValue9, item.Item2), Unit.type.FireTem, true);
                            }
                            else
                            {
                                DrawSingleValue(g, rtAux, 0f, Unit.type.FireTem, true, 0, 1, true);
                            }
                        }

                        // The rect advances on both branches, so a missing reading still takes its
                        // row.
                        NextAuxRect(ref rtAux);
                    }
                }
            }
            CellHeightChanged(rect);
        }

        /// <summary>
        /// The packed layout depends on the start mode. In 10PPM logistics mode, TL is CCap bits
        /// 0–15 and TU is bits 32–47.
        /// </summary>
        private void DrawAuxT8F2(AuxChl aux, DrawingContext g, ref Rect rtAux)
        {
            if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
            {
                string strAuxName = string.Format("TL");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)(aux.CCap & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TU");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)((aux.CCap >> 32) & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
            }
            else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee) || _systemConfig.sysSet.StartModee == SystemSet.StartMode.Fenlarix || _systemConfig.sysSet.StartModee == SystemSet.StartMode.NfmLB500)
            {
                // M2, Fenlarix and NfmLB500 modes use one temperature in the low 16 bits of CCap,
                // one in the low 16 bits of DCap, and a pressure in the low 32 bits of CEng.
                string strAuxName = string.Format("T1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)(aux.CCap & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("T2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)(aux.DCap & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("P");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawAuxPressure(g, rtAux, (int)(aux.CEng & 0xffffffff));
                    NextAuxRect(ref rtAux);
                }
            }
            else
            {
                // Default layout: eight signed 16-bit temperatures, four each in CCap and DCap at
                // bit offsets 0, 16, 32 and 48 (L, R, U, D). The two pressures are the 32-bit
                // halves of CEng.
                string strAuxName = string.Format("TL1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)(aux.CCap & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TR1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)((aux.CCap >> 16) & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TU1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)((aux.CCap >> 32) & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TD1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)((aux.CCap >> 48) & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TL2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)(aux.DCap & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TR2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)((aux.DCap >> 16) & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TU2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)((aux.DCap >> 32) & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("TD2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawSingleValue(g, rtAux, (short)((aux.DCap >> 48) & 0xffff), Unit.type.FireTem, true);
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("P1");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawAuxPressure(g, rtAux, (int)(aux.CEng & 0xffffffff));
                    NextAuxRect(ref rtAux);
                }
                strAuxName = string.Format("P2");
                if (!_systemConfig.ListHideSmallAuxParam.Contains(strAuxName))
                {
                    DrawAuxPressure(g, rtAux, (int)((aux.CEng >> 32) & 0xffffffff));
                    NextAuxRect(ref rtAux);
                }
            }
        }

        private void DrawAuxCustom(AuxChl aux, DrawingContext g, ref Rect rtAux)
        {
            // Entries are read until the first zero type code, which ends the list. Custom IDs are
            // numbered from 1 by position.
            for (int i = 0; i < aux.ListCustomDataType.Count; ++i)
            {
                var custom = aux.ListCustomDataType[i];
                if (custom == 0)
                {
                    break;
                }
                DrawSingleCustomValue((short)aux.ListCustomData[i], (DataFlag.Custom)custom, aux.AuxID, i + 1, ref rtAux, g);
            }
            for (int i = 0; i < aux.ListCustomDDataType.Count; ++i)
            {
                var custom = aux.ListCustomDDataType[i];
                if (custom == 0)
                {
                    break;
                }
                // Entries from the second list are numbered from 13. Example: index 1 gives ID 14.
                DrawSingleCustomDValue(aux.ListCustomDData[i], (DataFlag.CustomDUnit)custom, aux.AuxID, i + 1 + 12, ref rtAux, g);
            }
        }

        private void DrawSingleCustomValue(short sValue, DataFlag.Custom t, int nAuxID, int nCustomID, ref Rect rtAux, DrawingContext g)
        {

            // When no display name exists for this type and ID, nothing is drawn and the rect does
            // not advance.
            string strName = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nCustomID);
            if (string.IsNullOrWhiteSpace(strName))
            {
                return;
            }
            if (!_systemConfig.ListHideSmallAuxParam.Contains(strName))
            {
                double dValue = sValue;
                // Low and High values are reinterpreted as unsigned. Example: a short of -1
                // becomes 65535.
                if (t == DataFlag.Custom.Low || t == DataFlag.Custom.High)
                {
                    dValue = (ushort)sValue;
                }
                Unit.type unit = DataFlag.GetUnitType(t);
                DrawSingleValue(g, rtAux, dValue, unit, true);
                NextAuxRect(ref rtAux);
            }
        }

        private void DrawSingleCustomDValue(double dValue, DataFlag.CustomDUnit t, int nAuxID, int nCustomID, ref Rect rtAux, DrawingContext g)
        {
            // Type codes at or below Empty or at or above Max are ignored without taking a row.
            if (t <= DataFlag.CustomDUnit.Empty || t >= DataFlag.CustomDUnit.Max)
            {
                return;
            }
            string strName = DataFlag.Text(t, nAuxID, (NdcDefine.NDC_DATA_TYPE)nCustomID);
            if (!_systemConfig.ListHideSmallAuxParam.Contains(strName))
            {
                // The value is multiplied by the scale of its own unit before formatting.
                dValue *= Unit.GetScale(DataFlag.GetUnit(t));
                Unit.type unit = DataFlag.GetUnitType(t);
                DrawSingleValue(g, rtAux, dValue, unit, true);
                NextAuxRect(ref rtAux);
            }
        }

        private void DrawAuxVolt(DrawingContext g, Rect rect, AuxChl aux)
        {
            DrawSingleValue(g, rect, aux.VoltF, Unit.type.Voltl, true);
        }

        private void DrawAuxCurr(DrawingContext g, Rect rect, AuxChl aux)
        {
            // The scale comes from this auxiliary channel's CurrStepRange. The precision lookup
            // inside DrawSingleValue still uses the channel's GetCurrRange().
            double dCurrScale = Unit.GetCurrScale(aux.CurrStepRange, _channel.DevType);
            DrawSingleValue(g, rect, aux.CurrF, Unit.type.Currl, true, 0, dCurrScale);
        }

        private void DrawAuxTemp(DrawingContext g, Rect rect, AuxChl aux)
        {
            DrawSingleValue(g, rect, aux.Temp, Unit.type.FireTem, true);
        }

        private void DrawAuxAirPressure(DrawingContext g, Rect rect, AuxChl aux)
        {
            double dValue = 0;
            // PressureTrans reads CCap and AirPressureTrans reads DCap. Both are divided by 1000.0
            // in floating point (12345 gives 12.345); any other type shows 0.
            if (aux.ChlType == ChlType.type.PressureTrans)
            {
                dValue = (int)aux.CCap / 1000.0;
            }
            else if (aux.ChlType == ChlType.type.AirPressureTrans)
            {
                dValue = (int)aux.DCap / 1000.0;
            }
            DrawSingleValue(g, rect, dValue, Unit.type.AirPressure, true);
        }

        private void DrawAuxFixTemp1(DrawingContext g, Rect rect, AuxChl aux)
        {
            if (aux.ChlType == ChlType.type.AirPressureTrans)
            {
                // The short cast keeps only the low 16 bits of CCap as a signed value.
                DrawSingleValue(g, rect, (short)(aux.CCap), Unit.type.FireTem, true);
            }
        }

        private void DrawAuxFixTemp2(DrawingContext g, Rect rect, AuxChl aux)
        {
            if (aux.ChlType == ChlType.type.AirPressureTrans)
            {
                // The short cast keeps only the low 16 bits of DEng as a signed value.
                DrawSingleValue(g, rect, (short)(aux.DEng), Unit.type.FireTem, true);
            }
        }

        /// <summary>
        /// 压力
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="dValue"></param>
        private void DrawAuxPressure(DrawingContext g, Rect rect, double dValue)
        {
            DrawSingleValue(g, rect, dValue, Unit.type.Pressure, true);
        }

        private void DrawAuxDBC(DrawingContext g, Rect rect, ref Rect rtAux)
        {
            // While a requery is pending, the decoded data is fetched again when the test ID
            // changed or the query reports DBC/SMBus work. The height check is then forced,
            // because the row count may have changed.
            if (_channel.bRequery)
            {
                if (_channel.bTestIDChange || Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus))
                {
                    DBCDecode.GetChlDBCdata(RuntimeData.CurrClient.SvrIP, (byte)_channel.DevType, _channel.DevID, _channel.UnitID, _channel.ChlID, _channel.ListDbc, _channel.Smbus, _channel.CusVarGroup, _channel.TestID);

                    IsCheckHeightChanged = true;
                    CellHeightChanged(rect);

                    // bRequery is cleared only once the query no longer reports pending work, so
                    // later renders keep retrying until it does.
                    if (!Grouping.QueryDecodeDbcSmbus(_channel.ListDbc, _channel.Smbus))
                    {
                        _channel.bRequery = false;
                    }
                }
            }

            foreach (Common.DBC dr in _channel.ListDbc)
            {
                foreach (DBCMessage dm in dr.messages)
                {
                    foreach (DBCSignal Sig in dm.vSignals)
                    {
                        // Signals are tied to virtual auxiliary channels by AuxID. A signal with
                        // no matching channel is skipped.
                        VirtualAuxChl vAux = _channel.ListVirtualAuxChl.Find((VirtualAuxChl p) => p.AuxID == Sig.AuxID);
                        if (vAux == null)
                        {
                            continue;
                        }

                        // Cycle-controlled and write-only signals take no row.
                        if (Sig.CtrlType == Common.DBC.CtrlSignalType.Cycle || Sig.ReadWrite == Common.DBC.ReadWrite.WO)
                        {
                            continue;
                        }
                        string strName = Sig.strName;
                        // With AuxDBCShowCommentInLarge on, a non-empty comment replaces the name,
                        // both for the hide-list lookup and as the row's name.
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(Sig.strComment))
                        {
                            strName = Sig.strComment;
                        }
                        if (!_systemConfig.ListHideSmallAuxParam.Contains(strName))
                        {
                            if (Sig.AuxID == vAux.AuxID)
                            {
                                // The raw bits are cut from the channel's data bytes at DataPos
                                // for the signal's length and then scaled by factor and offset.
                                // Both nRawValue and dValue are written back onto the shared
                                // signal object, and only the text form is drawn.
                                Sig.nRawValue = Common.DBC.GetRawValue(vAux.ListData, (int)Sig.DataPos, (int)Sig.GetLength());
                                string strValueText;
                                Sig.dValue = Common.DBC.GetValue(Sig.nRawValue, Sig.dFactor, Sig.dOffset, Sig.IsSigned, (int)Sig.iLength, out strValueText, Sig.DataType, Sig.DataFormat);
                                string strValue = string.Format("{0}", strValueText);
                                DrawSingleDBCAux(g, rtAux, strValue);
                                NextAuxRect(ref rtAux);
                            }
                        }
                    }
                }

            }
            foreach (Chip cip in _channel.Smbus.listChip)
            {
                foreach (Register reg in cip.listReg)
                {
                    foreach (BitRegister bit in reg.listBit)
                    {
                        VirtualAuxChl vAux = _channel.ListVirtualAuxChl.Find((VirtualAuxChl p) => p.AuxID == bit.AuxID);
                        if (vAux == null)
                        {
                            continue;
                        }
                        // Bits formatted as hex are not drawn.
                        if (bit.nFormat == (uint)Common.DBC.DataFormat.hex)
                        {
                            continue;
                        }
                        string strName = bit.Name;
                        if (_systemConfig.AuxDBCShowCommentInLarge && !string.IsNullOrEmpty(bit.Comment))
                        {
                            strName = bit.Comment;
                        }
                        // SMBus names are checked against the large-view hide list, matching
                        // SmbusAuxRows.
                        if (!_systemConfig.ListHideLargeAuxParam.Contains(strName))
                        {
                            if (bit.AuxID == vAux.AuxID)
                            {
                                // The bit field is extracted and scaled the same way as a DBC
                                // signal, then printed with default number formatting.
                                double dValue = Common.DBC.GetValue(Common.DBC.GetRawValue(vAux.ListData, (int)bit.DataPos, (int)bit.Length), bit.nFormat, (int)bit.Length, bit.dFactor, bit.dOffset);
                                string strValue = string.Format("{0}", dValue);
                                DrawSingleDBCAux(g, rtAux, strValue);
                                NextAuxRect(ref rtAux);
                            }
                        }
                    }
                }

            }
            foreach (CustomVar cus in _channel.CusVarGroup.ListCusGroup)
            {
                if (!_systemConfig.ListHideSmallAuxParam.Contains(cus.Name))
                {
                    // Each custom variable computes its own text from the virtual auxiliary
                    // channel list.
                    string strValue = cus.GetValue(_channel.ListVirtualAuxChl);
                    DrawSingleDBCAux(g, rtAux, strValue);
                    NextAuxRect(ref rtAux);
                }
            }
        }

        private void DrawSingleDBCAux(DrawingContext g, Rect rect, string strValue)
        {
            DrawingContext(g, strValue, rect);
        }

        /// <summary>
        /// One-shot check, run only when auxiliary rows are shown and IsCheckHeightChanged is set.
        /// The expected height is the main height plus rows times row height plus two gaps.
        /// Example: main 80, 5 rows of 14 and BlackHeight 4 give 158; an actual 150 differs by 8,
        /// which is at least 4, so every cell is re-laid out.
        /// </summary>
        private void CellHeightChanged(Rect rect)
        {
            if (_isShowAux && IsCheckHeightChanged)
            {
                if (Math.Abs(rect.Height - _rectMain.Height - (AuxRows() * _panelChlView.CellValueAuxHeight + _panelChlView.BlackHeight * 2)) >= _panelChlView.BlackHeight)
                {
                    _panelChlView.ResetAllCellRect();
                }
                // Cleared whether or not a re-layout happened, so the next check waits until the
                // flag is set again, for example after a DBC requery.
                IsCheckHeightChanged = false;
            }
        }

        #endregion
    }
}
