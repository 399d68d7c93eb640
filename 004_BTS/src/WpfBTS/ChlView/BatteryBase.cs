/*
 * Lays out and draws one battery channel cell onto a WPF DrawingContext, while derived classes
 * implement OnRender and call these helpers. Every rectangle is derived from _rect and from size
 * constants on the owning ChlViewPanel. Status icons sit in a row of square slots, and a position
 * counter passed by ref moves each optional icon past the ones already drawn. Row-count helpers
 * report how many auxiliary, DBC and SMBus lines a channel would show once hidden parameter names
 * are removed. The class caches the channel ID text and the step's specific-capacity settings per
 * test, and reads 9-series runtime values through ChlRtParam9.
 */
using BTSDALib;
using Common;
using Common.Ndc;
using static Common.Step;
using CommonMySql;
using Newtonsoft.Json;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using WpfBTS.Converters;
using WpfBTS.ViewModel;
using WpfCommon;
using WpfCommon.Models;
using Path = System.IO.Path;

namespace WpfBTS.ChlView
{
    using DBC = Common.DBC;
    /// <summary>
    /// Holds the per-cell layout rectangles and display state for one Channel. A derived class must
    /// assign Rect and RectMain before drawing, because every Get...Rect helper and the aux marker
    /// code compute positions from them.
    /// </summary>
    public abstract class BatteryBase
    {
        /// <summary>
        /// Whole cell area and the origin of all layout math. While it is still the zero rectangle,
        /// every derived rectangle collapses onto the origin, with only panel spacing constants
        /// added.
        /// </summary>
        protected Rect _rect = new Rect(0, 0, 0, 0); //dc区域
        /// <summary>
        /// Its bottom edge is where DrawAuxSplitLine draws the separator and where GetAuxLockRect
        /// anchors the hook icon, so it must be set before either is called.
        /// </summary>
        protected Rect _rectMain = new Rect(0, 0, 0, 0); //标签 + 主参数区域
        /// <summary>
        /// DrawChannelTag overwrites this on every call with the strip left of the top tab, so a
        /// value assigned through RectTag only lasts until the next tag draw.
        /// </summary>
        protected Rect _rectTag = new Rect(0, 0, 0, 0); //标签区域
        /// <summary>
        /// DrawAuxLock reads this flag: true draws the hook upright, false draws it rotated 180
        /// degrees.
        /// </summary>
        protected bool _isLockAux = true; //主通道辅助通道列表是否锁死

        /// <summary>
        /// Owning panel. It supplies the spacing constants (BlankWidth, BlackHeight, BulgeHeight,
        /// CellValueHeight), the brushes, the glyph-run builders and the animation frame counter
        /// _runningImageIndex that drives blinking.
        /// </summary>
        protected ChlViewPanel _panelChlView;
        /// <summary>
        /// When false, DrawAuxSplitLine returns before any aux lookup, so no separator is drawn.
        /// </summary>
        protected bool _isShowAux; //是否显示辅助通道
        /// <summary>
        /// Most helpers dereference this without a null check, so a cell needs a channel before any
        /// drawing or status method is called.
        /// </summary>
        protected Channel _channel; //通道数据指针

        public abstract void OnRender(DrawingContext dc);

        //获取或设置绘图矩形
        public Rect Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        public Rect RectMain
        {
            get { return _rectMain; }
            set { _rectMain = value; }
        }

        public Rect RectTag
        {
            get { return _rectTag; }
            set { _rectTag = value; }
        }

        /// <summary>
        /// Caps the aux rows a small cell may show at the configured limit for its device family.
        /// Plus devices use MaxAuxCountInSmallPlus and others use MaxAuxCountInSmall, for example 6
        /// aux channels with a limit of 4 gives 4.
        /// </summary>
        public int MaxDisplayAuxCount
        {
            get
            {
                //最大辅助通道显示数量，当开启机型和设备版本不符合辅助通道数量限制时，可以显示多个辅助通道
                int nAuxCount = 0;
                if (DevType.IsPlus(_channel.DevType))
                {
                    nAuxCount= Math.Min(_channel.ListAuxChl.Count, _systemConfig.MaxAuxCountInSmallPlus);
                }
                else
                {
                    nAuxCount = Math.Min(_channel.ListAuxChl.Count, _systemConfig.MaxAuxCountInSmall);
                }

                // Math.Min of a list count can only be negative when the configured limit is
                // negative, and such a limit is clamped to 0 here.
                if (nAuxCount >= 0)
                {
                    return nAuxCount;
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool IsShowAux
        {
            get { return _isShowAux; }
            set { _isShowAux = value; }
        }

        public bool IsLockAux
        {
            get { return _isLockAux; }
            set { _isLockAux = value; }
        }

        /// <summary>
        /// Expression-bodied, so RuntimeData.SysConfig is read again on each access and
        /// configuration changes apply on the next draw without any refresh call.
        /// </summary>
        protected SysConfigParam _systemConfig => RuntimeData.SysConfig; //获取程序配置


        //指针请使用函数访问，不可保存指针
        public Channel ChlItem
        {
            get { return _channel; }
        }

        private SuspendedTip _suspendedTipInfo = null; //存储当前鼠标悬浮提示对象指针，非空表示当前有悬浮提示正在搜集信息

        //鼠标悬浮提示对象管理
        public SuspendedTip SuspendedTipInfo
        {
            get { return _suspendedTipInfo; }
            set { _suspendedTipInfo = value; }
        }

        private int _index;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private DeviceTreeNodeType _nodeType = DeviceTreeNodeType.Channel; //左侧树结点类型：分机、机柜、通道

        //左侧树结点类型：分机、机柜、通道
        public DeviceTreeNodeType NodeType
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }
        /// <summary>
        /// Slot where DrawReservePauseFlash last drew its icon, or Rect.Empty when nothing was
        /// drawn. The same pattern holds for the pre-time and language slots below.
        /// </summary>
        private Rect _rtReservePause = Rect.Empty; //保留暂停位置
        public Rect RtReservePause
        {
            get { return _rtReservePause; }
        }

        private Rect _rtReservePrePause = Rect.Empty; //保留暂停预时位置
        public Rect RtReservePrePause
        {
            get { return _rtReservePrePause; }
        }

        private Rect _rtChlLanguage = Rect.Empty; //通道语音播报
        public Rect RtChlLanguage
        {
            get { return _rtChlLanguage; }
        }

        /// <summary>
        /// RestCheckHeight sets this to true, and nothing in this class sets it back to false.
        /// </summary>
        public bool IsCheckHeightChanged { get; set; }

        /// <summary>
        /// Only the panel and the channel are kept. All rectangles start as zero rectangles until
        /// the layout code assigns them.
        /// </summary>
        public BatteryBase(ChlViewPanel demo, Channel channelItem,IClient client)
        {
            _panelChlView = demo;
            _channel = channelItem;
        }

        /// <summary>
        /// Counts the display rows one aux channel adds. Each possible row has a name key, and a
        /// row counts only when that key is absent from listHideParam. Barcode kinds return early
        /// with at most one row, while the other kinds run through independent checks and add up.
        /// </summary>
        protected int AuxRows(Channel chl, AuxChl aux, List<string> listHideParam)
        {
            // The range test depends on the declared order of the ChlType enum, so every value
            // from BarcodeAux through BarcodeUpdAux is treated as a barcode row.
            if (aux.ChlType >= ChlType.type.BarcodeAux && aux.ChlType<=ChlType.type.BarcodeUpdAux)
            {
                // Barcode kinds after BarcodeAux drop out when the aux record lags the channel
                // record by 2 s or more. For example, a channel at 10:00:05 and an aux at 10:00:02
                // differ by 3 s and give 0 rows.
                if (aux.ChlType > ChlType.type.BarcodeAux)
                {
                    if ((chl.DtRecTime - aux.DtRecTime).TotalSeconds >= 2)
                    {
                        return 0;
                    }
                }
                // The hide key for barcodes is the type text followed by PlusAuxMap, unlike the
                // letter-plus-AuxID keys used for the other kinds below.
                string strName = string.Format("{0}{1}", ChlType.Text(aux.ChlType), aux.PlusAuxMap);
                if (listHideParam.Contains(strName))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }


            // The checks below are separate ifs, not else-ifs, so a type that belongs to several
            // groups adds one row per group. With AuxID 3 the keys are "V3", "I3", "T3" and "P3".
            int nCount = 0;
            if (ChlType.VoltAuxType.Contains(aux.ChlType))
            {
                string strName = string.Format("V{0}", aux.AuxID);
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            if (ChlType.CurrAuxType.Contains(aux.ChlType))
            {
                string strName = string.Format("I{0}", aux.AuxID);
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            if (ChlType.TempAuxType.Contains(aux.ChlType))
            {
                string strName = string.Format("T{0}", aux.AuxID);
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            if (ChlType.AirPressureAuxType.Contains(aux.ChlType))
            {
                string strName = string.Format("P{0}", aux.AuxID);
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            // Fixed keys FT1 and FT2 ignore AuxID, so hiding "FT1" hides that row for every
            // fixed-temperature aux. FireTemAuxType further down uses the same two keys.
            if (ChlType.FixTempAuxType.Contains(aux.ChlType))
            {
                string strName = string.Format("FT1");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("FT2");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            if (ChlType.PressureAuxType.Contains(aux.ChlType))
            {
                string strName = string.Format("FP{0}", aux.AuxID);
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            if (ChlType.FireTemAuxType.Contains(aux.ChlType))
            {
                string strName = string.Format("FT1");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("FT2");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            // A safety temperature aux can add up to six rows, T11, T12, T21, T22, TP1 and TP2,
            // each hidden independently.
            if (aux.ChlType == ChlType.type.SafefyTempAux)
            {
                string strName = string.Format("T11");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("T12");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("T21");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("T22");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("TP1");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("TP2");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            // The row set depends on the start mode: 10PPM logistics gives up to 2 rows (TL, TU),
            // M2 or StaticMetal or StaticMixed gives up to 3 (T1, T2, P), and any other mode gives
            // up to 10 (left, right, up and down probes in two groups, plus P1 and P2).
            if (aux.ChlType == ChlType.type.StaticIceTemp)
            {
                if (SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
                {
                    string strName = string.Format("TL");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TU");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }
                }
                else if (SystemSet.IsM2(_systemConfig.sysSet.StartModee) 
                    || _systemConfig.sysSet.StartModee == SystemSet.StartMode.StaticMetal 
                    || _systemConfig.sysSet.StartModee == SystemSet.StartMode.StaticMixed)
                {
                    string strName = string.Format("T1");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("T2");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("P");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }
                }
                else
                {
                    string strName = string.Format("TL1");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TR1");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TU1");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TD1");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TL2");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TR2");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TU2");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("TD2");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("P1");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }

                    strName = string.Format("P2");
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }
                }
            }

            // Up to 14 rows: T1 through T12 from the loop, then P1 and P2.
            if (aux.ChlType == ChlType.type.UrlLastlyTemp)
            {
                string strName = "";
                for (int i = 1; i <= 12; i++)
                {
                    strName = string.Format("T{0}", i);
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }
                }

                strName = string.Format("P1");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }

                strName = string.Format("P2");
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }

            // Custom data rows come from two lists. The sensor list ends at the first zero entry,
            // and entries whose DataFlag text is blank are skipped without counting.
            if (aux.ChlType == ChlType.type.CustomData)
            {
                string strName = "";
                //传感器数据
                for (int i = 0; i < aux.ListCustomDataType.Count; i++)
                {
                    if (aux.ListCustomDataType[i] == 0) break;
                    // The data-type id is FLOAT1 offset by the list index, so entry 2 is named
                    // with NDC_CUSTOM_FLOAT1 + 2. Moving entries in the list changes their names
                    // and therefore their hide keys.
                    strName = DataFlag.Text((DataFlag.Custom)aux.ListCustomDataType[i], aux.AuxID, NdcDefine.NDC_DATA_TYPE.NDC_CUSTOM_FLOAT1 + i);
                    if (string.IsNullOrWhiteSpace(strName)) continue;
                    if (!listHideParam.Contains(strName))
                    {
                        nCount++;
                    }
                }

                //电流电压
                for (int i = 0; i < aux.ListCustomDDataType.Count; i++)
                {
                    // The current and voltage list has no zero terminator. Each entry goes to
                    // AddAuxCustomDRows, which skips out-of-range units and adds through nCount by
                    // ref.
                    AddAuxCustomDRows((DataFlag.CustomDUnit)aux.ListCustomDDataType[i], aux, NdcDefine.NDC_DATA_TYPE.NDC_CUSTOM_DFLOAT1 + i, listHideParam, ref nCount);
                }
            }
            return nCount;
        }
        /// <summary>
        /// Units at or beyond the MIN and MAX sentinels are rejected, since both bounds are
        /// exclusive. Otherwise the row is named by DataFlag.Text and counted when not hidden. The
        /// caller's running total is updated through the ref parameter.
        /// </summary>
        private void AddAuxCustomDRows(DataFlag.CustomDUnit t, AuxChl aux, NdcDefine.NDC_DATA_TYPE nCustomID,List<string> listHideParam,ref int nCount)
        {
            if (t <= DataFlag.CustomDUnit.MIN || t >= DataFlag.CustomDUnit.MAX)
            {
                return;
            }
            string strName = DataFlag.Text(t, aux.AuxID, nCustomID);
            if (!listHideParam.Contains(strName))
            {
                nCount++;
            }
        }
        /// <summary>
        /// Counts the DBC signal rows across every message of every DBC in the list, then adds one
        /// row per custom variable group entry. Names are the hide keys, so equal names in two DBC
        /// files are both counted and both hidden together.
        /// </summary>
        protected int DBCAuxRows(List<DBC> listDbc,Grouping cusVarGroup, List<string> listHideParam)
        {
            int nCount = 0;
            foreach (DBC dbc in listDbc)
            {
                for (int i = 0; i < dbc.messages.Count; i++)
                {
                    for (int j = 0; j < dbc.messages[i].vSignals.Count; j++)
                    {
                        // Signals marked ReadWrite.R, and signals whose CtrlType is DBC_NULL, add
                        // no row.
                        if (dbc.messages[i].vSignals[j].ReadWrite == DBC.ReadWrite.R)
                        {
                            continue;
                        }
                        if (dbc.messages[i].vSignals[j].CtrlType == DBC.CtrlSignalType.DBC_NULL) //不是数据类型
                        {
                            continue;
                        }
                        string strName = dbc.messages[i].vSignals[j].strName;
                        if (!listHideParam.Contains(strName))
                        {
                            nCount++;
                        }
                    }
                }
            }
            for (int i = 0; i < cusVarGroup.ListCusGroup.Count; i++)
            {
                string strName = cusVarGroup.ListCusGroup[i].Name;
                if (!listHideParam.Contains(strName))
                {
                    nCount++;
                }
            }
            return nCount;
        }
        /// <summary>
        /// Counts one row per SMBus bit across all chips and registers, except bits whose nFormat
        /// is 10 and bits whose name is hidden.
        /// </summary>
        protected int SmbusAuxRows(SMBUS smbus, List<string> listHideParam)
        {
            int nCount = 0;
            try
            {
                foreach (Chip chip in smbus.listChip)
                {
                    foreach (var reg in chip.listReg)
                    {
                        foreach (var bit in reg.listBit)
                        {
                            string strName = bit.Name;
                            if (bit.nFormat != 10)
                            {
                                if (!listHideParam.Contains(strName))
                                {
                                    nCount++;
                                }
                            }
                        }
                    }
                }
                return nCount;
            }
            catch (Exception e)
            {
                // On an exception while walking the chips, the error is logged and the rows
                // counted so far are returned instead of failing the layout.
                LogFile.LogErr(e.ToString());
                return nCount;
            }
        }

        /// <summary>
        /// 获取顶部圆角矩形位置
        /// </summary>
        /// <param name="dTextLen"></param>
        /// <returns></returns>
        public Rect GetCellTopRect(double dTextLen)
        {
            // The tab is at least a third of the cell width, or the text width plus 12, but never
            // wider than the cell width minus 4, and it is centred. With a cell 150 wide and text
            // 30 the width is max(50, 42) = 50 at Left + 50. With text 160 the width is capped at
            // 146 at Left + 2.
            double dWidth = Math.Max(_rect.Width / 3, dTextLen + 12);
            //最大不超过绘图区域宽度-4
            if (dWidth > _rect.Width - 4)
            {
                dWidth = _rect.Width - 4;
            }
            return new Rect(_rect.Left + (_rect.Width - dWidth) / 2, _rect.Top, dWidth, _panelChlView.BulgeHeight);
        }

        /// <summary>
        /// 计算状态闪烁矩形位置 ，从0开始
        /// </summary>
        /// <param name="nPos"></param>
        /// <returns></returns>
        public Rect GetStatusFlashRect(int nPos)
        {
            // Square slots of side CellValueHeight in the row under the tab. Slot n starts at
            // BlankWidth + n * CellValueHeight, so with BlankWidth 4 and CellValueHeight 20, slot
            // 2 begins at X + 44.
            return new Rect(_rect.X + _panelChlView.BlankWidth + _panelChlView.CellValueHeight * nPos, _rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, _panelChlView.CellValueHeight, _panelChlView.CellValueHeight);
        }

        //主参数行位置
        public Rect GetMainParamRect()
        {
            // The main parameter row sits directly under the status slot row and spans the full
            // cell width.
            Rect rect = GetStatusFlashRect(0);
            return new Rect(_rect.X, rect.Bottom, _rect.Width , _panelChlView.CellValueHeight);
        }

        /// <summary>
        /// 计算右上角矩形位置
        /// </summary>
        /// <returns></returns>
        public Rect GetCellRightTopRect()
        {
            // The cycle and step text area starts after slot 0, or after slot 1 when the
            // reserve-pause icon is due, and runs to the cell's right edge minus BlackHeight.
            // GetChannelReservePauseIcon is consulted again here, so a change to that icon rule
            // also moves this text.
            string str =this.GetChannelReservePauseIcon();
            double left = _rect.X + _panelChlView.BlankWidth + _panelChlView.CellValueHeight;//从尾部开始，
            if (!string.IsNullOrWhiteSpace(str))
            {
                left = Math.Max(this.GetStatusFlashRect(1).Right, left);//留今保留暂停图标的位置
            }
            return new Rect(left, _rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, _rect.Right - _panelChlView.BlackHeight - left, _panelChlView.CellValueHeight);
        }

        /// <summary>
        /// 计算栅栏布局分割后左侧部分
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public Rect SplitLeftRect(Rect rect)
        {
            // Splits a rectangle into halves with a BlankWidth gap. For width 100 and BlankWidth
            // 4, the left half is 48 wide at X and the right half is 48 wide at X + 52.
            return new Rect(rect.X, rect.Y, rect.Width / 2-_panelChlView.BlankWidth/2, rect.Height);
        }

        /// <summary>
        /// 计算栅栏布局分割后右侧部分
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public Rect SplitRightRect(Rect rect)
        {
            return new Rect(rect.X + rect.Width / 2+_panelChlView.BlankWidth/2, rect.Y, rect.Width / 2 - _panelChlView.BlankWidth/2, rect.Height);
        }

        /// <summary>
        /// 绘制电池设备仓位绘图矩形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        protected void DrawBatteryBackground(DrawingContext g, Rect rect)
        {
            // Draws the cell frame as a top tab and a body, both rounded, then paints a thin strip
            // over the border where they meet so the two look joined, and finally centres the
            // channel ID in the tab.
            try
            {
                //获取头部矩形边框颜色
                Pen penTop = new Pen(_panelChlView.CellBorderBrush,2);
                penTop.Freeze();

                //设置填充颜色
                Pen penInsideFill = new Pen(_panelChlView.CellBackgroundBrush, 2);
                penInsideFill.Freeze();

                // The ID text is built lazily and cached. ClearTempInfo empties it so that the
                // next draw rebuilds it.
                if (string.IsNullOrWhiteSpace(_chlIDStr))
                {
                    _chlIDStr = GetChlIdStr();
                }

                double width = 0;
                // This call is only used to measure the ID width through the ref argument. The
                // glyph run is rebuilt later for the final tab rectangle.
                GlyphRun textGlyphRun = _panelChlView.GetGlyphRun(_chlIDStr, rect, TextAlignment.Left, ref width);

                Rect topRect = GetCellTopRect(width);
                // The tab grows by 2 and the body starts 2 above the tab's bottom, so their
                // borders overlap by the 2-pixel stroke width.
                topRect.Height += 2;
                Rect bottomRect = new Rect(rect.Left, topRect.Bottom - 2, rect.Width, rect.Bottom - topRect.Bottom + 2);

                //绘制头部和底部
                g.DrawRoundedRectangle(_panelChlView.CellBackgroundBrush, penTop, topRect, 4, 4);
                g.DrawRoundedRectangle(_panelChlView.CellBackgroundBrush, penTop, bottomRect, 4, 4);

                //绘制覆盖矩形，将底部和顶部矩形相连
                Rect fillRect = new Rect(topRect.Left+2, bottomRect.Top, topRect.Width - 4, 2);
                g.DrawRectangle(_panelChlView.CellBackgroundBrush, penInsideFill, fillRect);

                //绘制ID
                textGlyphRun = _panelChlView.GetGlyphRun(_chlIDStr, topRect, TextAlignment.Center);
                if (textGlyphRun != null)
                {
                    g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, textGlyphRun);
                }
            }
            catch (Exception e)
            {
                // Drawing errors are logged at debug level, and the cell is left partly drawn
                // rather than stopping the panel's render.
                LogFile.LogDebug(e.ToString());
            }
        }

        //绘制选中矩形边框
        protected void DrawSelectedBolder(DrawingContext g, Rect rect)
        {
            // Only a selected channel gets the highlighted rounded border, drawn with no fill over
            // the given rectangle.
            if (!_channel.IsSelect)//选中时才需要绘制
            {
                return;
            }
            //获取背景颜色
            Pen borderPen = new Pen(_panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellSelect), 2);
            borderPen.Freeze();
            g.DrawRoundedRectangle(null, borderPen, rect, 4, 4);
        }

        //绘制辅助通道和主通道之间的分割线
        protected void DrawAuxSplitLine(DrawingContext g)
        {
            if (!_isShowAux)
            {
                return;
            }

            // On 9S devices the aux channels are looked up from the client by node id and filtered
            // to those mapped to this channel ID. Other devices use the channel's own real or
            // virtual aux lists. No aux in either source means no separator.
            if (DevType.Is9S(_channel.DevType))
            {
                // The as cast yields null when the current client is not a Client9. The
                // null-conditional then makes e null and the method returns without drawing.
                var e = (WpfCommon.RuntimeData.CurrClient as Network.Client9)?.LookForAuxChls(_channel.Zwj.Nuid);
                if (e == null)
                {
                    return;
                }


                var auxList = e.Where(f => f.AuxMapChlID == ChlItem.ChlID).ToList();
                if (auxList == null || auxList.Count == 0)
                {
                    return;
                }
            }
            else
            {
                if (_channel.ListAuxChl == null || _channel.ListAuxChl.Count == 0)
                {
                    if (_channel.ListVirtualAuxChl == null || _channel.ListVirtualAuxChl.Count == 0)
                    {
                        return;
                    }
                }

            }

            //有辅助通道才需要绘制
            Rect topRect = new Rect(_rectMain.Left, _rectMain.Bottom, _rectMain.Width, 1);
            g.DrawRectangle(_panelChlView.CellBorderBrush, null, topRect);
        }

        //绘制电池设备锁死上锁背景
        protected void DrawLockBackgroundPattern(DrawingContext g, Rect rect)
        {
            // The watermark is drawn when the channel is locked, MES-locked or offline, and the
            // offline icon wins over the lock icon.
            if (!_channel.Locked && !_channel.mesLocked && _channel.IsOnline )
            {
                return;
            }
            // A new brush is built from only the Danger colour, so setting Opacity to 0.1 does not
            // change the panel's shared brush.
            var c = new SolidColorBrush(_panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.Danger).Color);
            c.Opacity = 0.1;
            c.Freeze();
            // The icon is half the rectangle's smaller side, for example 40 for a 120 × 80 cell.
            double FontSize = Math.Min(rect.Height, rect.Width) / 2;
            string str = string.Empty;
            if (!_channel.IsOnline)
            {
                str = "icon_chl_offline";
            }
            else
            {
                str = "icon_chl_locked";
            }

            GlyphRun textGlyphRun = _panelChlView.GetIconGlyphRun(_panelChlView.GetFontIcon(str), rect, TextAlignment.Center, FontSize);
            if (textGlyphRun != null)
            {
                g.DrawGlyphRun(c, textGlyphRun);
            }
        }


        /// <summary>
        /// 当前值为单数时减一
        /// </summary>
        /// <param name="v"></param>
        private void OddNumberMinusOne(ref int v)
        {
            // Rounds odd values down by one, so 7 becomes 6. Because C# remainder keeps the sign,
            // -3 % 2 is -1 and -3 becomes -4.
            if (v % 2 != 0)
            {
                v -= 1;
            }
        }

        /// <summary>
        /// 获取辅助通道锁定图标绘图矩形
        /// </summary>
        /// <returns></returns>
        public Rect GetAuxLockRect()
        {
            // Uses the same aux-presence test as DrawAuxSplitLine, so the hook and the separator
            // appear together. Rect.Empty means no aux channels and is the signal DrawAuxLock
            // checks for.
            if (DevType.Is9S(_channel.DevType))
            {
                var e = (WpfCommon.RuntimeData.CurrClient as Network.Client9)?.LookForAuxChls(_channel.Zwj.Nuid);
                if (e == null)
                {
                    return Rect.Empty;
                }


                var auxList = e.Where(f => f.AuxMapChlID == ChlItem.ChlID).ToList();
                if (auxList == null || auxList.Count == 0)
                {
                    return Rect.Empty;
                }
            }
            else
            {
                if (_channel.ListAuxChl.Count == 0)
                {
                    if (_channel.ListVirtualAuxChl.Count == 0)
                    {
                        return Rect.Empty;
                    }

                }
            }

            // The hook takes the size of AuxLockFormattedText and sits at the bottom-right of the
            // main area, BlankWidth in from the right and 2 up from the bottom.
            return new Rect(_rectMain.Right - _panelChlView.AuxLockFormattedText.Width - _panelChlView.BlankWidth, _rectMain.Bottom - _panelChlView.AuxLockFormattedText.Height - 2, _panelChlView.AuxLockFormattedText.Width, _panelChlView.AuxLockFormattedText.Height);
        }

        //绘制辅助通道锁定图标
        protected void DrawAuxLock(DrawingContext g)
        {
            Rect rect = GetAuxLockRect();
            if (rect == Rect.Empty)
            {
                return;
            }
            double FontSize = 0;
            // FontSize is returned by ref from the glyph builder and is used below to place the
            // rotation centre.
            GlyphRun textGlyphRun = _panelChlView.GetBoldIconGlyphRun(_panelChlView.GetFontIcon("icon_aux_hook"), rect, TextAlignment.Right, _systemConfig.CellFont.Size + _panelChlView.StatusIconAdd, ref FontSize);
            if (textGlyphRun == null)
            {
                return;
            }
            // An unlocked list is shown by turning the same hook glyph 180 degrees about a point
            // half a font size in from the right edge and 60% down the rectangle. PushTransform
            // must be matched by Pop, or later drawing stays rotated.
            if (!_isLockAux)
            {
                //旋转180度绘制，
                RotateTransform t = new RotateTransform();
                t.Angle = 180;
                t.CenterX = rect.Right- FontSize/2;
                t.CenterY = rect.Top + rect.Height*0.6;
                g.PushTransform(t);
                g.DrawGlyphRun(_panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellWarn), textGlyphRun);
                g.Pop();
            }
            else
            {
                g.DrawGlyphRun(_panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellWarn), textGlyphRun);
            }
        }

        //绘制闪烁状态：保留暂停
        protected void DrawReservePauseFlash(DrawingContext g,ref int nPos)
        {
            try
            {
                // Optional status icons use slot nPos + 1. nPos advances only when a glyph was
                // drawn, so the next optional icon takes the following slot. Starting at 0 and
                // drawing, this icon lands in slot 1 and nPos becomes 1.
                int tmp = nPos + 1;//增加一个，跳到保留暂停图标的下一个
                Rect rect = GetStatusFlashRect(tmp);
                var brush=new SolidColorBrush(GetReservePauseForeground().Color);
                // Opacity comes from GetChannelOpacityIcon, so the icon blinks in step with the
                // main status icon.
                brush.Opacity = GetChannelOpacityIcon();
                brush.Freeze();
                double FontSize = _systemConfig.CellFont.Size + _panelChlView.StatusIconAdd;
                GlyphRun textGlyphRun = _panelChlView.GetIconGlyphRun(_panelChlView.GetFontIcon(this.GetChannelReservePauseIcon()), rect, TextAlignment.Left, FontSize);
                if (textGlyphRun != null)
                {
                    g.DrawGlyphRun(brush, textGlyphRun);
                    _rtReservePause = rect;
                    nPos += 1;//增加一个，跳到保留暂停图标的下一个,用于略过额外停留闪烁图标
                }
                else
                {
                    // A null glyph, for example when no reserve pause is pending and the icon name
                    // is empty, clears the stored slot and leaves nPos unchanged.
                    _rtReservePause = Rect.Empty;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        //获取颜色：保留暂停
        public SolidColorBrush GetReservePauseForeground()
        {
            // The Reserved colour applies only when the channel and its aux are online, the
            // channel is not already in ReservePause, and a reserve pause is pending. This matches
            // GetChannelReservePauseIcon, so the colour and the icon always agree.
            try
            {
                if (_channel == null || !_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return _panelChlView.FontSolidColorBrush;
                }

                if (_channel.WorkTypee != WorkType.type.ReservePause)
                {
                    if (_channel.HaveReservePause)
                    {
                        return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.Reserved);
                    }
                }
                return _panelChlView.FontSolidColorBrush;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return _panelChlView.FontSolidColorBrush;
            }
        }

        //获取保留暂停
        public string GetChannelReservePauseIcon()
        {
            try
            {
                // Returns an empty name in every case where no icon is wanted. GetCellRightTopRect
                // tests that emptiness to decide whether slot 1 is reserved.
                if (_channel == null || !_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return string.Empty;
                }

                if (_channel.WorkTypee != WorkType.type.ReservePause)
                {
                    if (_channel.HaveReservePause)
                    {
                        return "icon_chl_reserved_pause";
                    }
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return string.Empty;
            }
        }

        //绘制闪烁状态：保留暂停预时
        protected void DrawReservePausePreTime(DrawingContext g, ref int nPos)
        {
            try
            {
                // Same slot and ref pattern as DrawReservePauseFlash, for the pending pre-time
                // state.
                int tmp = nPos + 1;//增加一个，跳到保留暂停预时图标的下一个
                Rect rect = GetStatusFlashRect(tmp);
                var brush = new SolidColorBrush(GetReservePausePreTimeForeground().Color);
                brush.Opacity = GetChannelOpacityIcon();
                brush.Freeze();
                double FontSize = _systemConfig.CellFont.Size + _panelChlView.StatusIconAdd;
                GlyphRun textGlyphRun = _panelChlView.GetIconGlyphRun(_panelChlView.GetFontIcon(this.GetChannelReservePausePreTimeIcon()), rect, TextAlignment.Left, FontSize);
                if (textGlyphRun != null)
                {
                    g.DrawGlyphRun(brush, textGlyphRun);
                    _rtReservePrePause = rect;
                    nPos += 1;//增加一个，跳到保留暂停预时图标的下一个,用于略过额外停留闪烁图标
                }
                else
                {
                    _rtReservePrePause = Rect.Empty;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        //获取颜色：保留暂停预时
        public SolidColorBrush GetReservePausePreTimeForeground()
        {
            try
            {
                if (_channel == null || !_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return _panelChlView.FontSolidColorBrush;
                }

                // Unlike reserve pause, the pre-time colour does not depend on the current work
                // type. Only HaveReservePausePreTime is checked.
                if (_channel.HaveReservePausePreTime)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.ReserveOverTime);
                }
                return _panelChlView.FontSolidColorBrush;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return _panelChlView.FontSolidColorBrush;
            }
        }

        //获取保留暂停预时
        public string GetChannelReservePausePreTimeIcon()
        {
            try
            {
                if (_channel == null || !_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return string.Empty;
                }
                // The icon rule mirrors GetReservePausePreTimeForeground, so the icon and its
                // colour switch together.
                if (_channel.HaveReservePausePreTime)
                {
                    return "icon_chl_reserve_pause_pre_time";
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return string.Empty;
            }
        }

        //绘制通道标签
        protected void DrawChannelTag(DrawingContext g)
        {
            try
            {
                //获取通道内的标签列表
                double width = 0;
                // The tag strip is the area left of the top tab, and its width depends on the
                // measured _chlIDStr. It only lines up with the drawn tab when
                // DrawBatteryBackground has already filled the ID in this pass.
                GlyphRun textGlyphRun = _panelChlView.GetGlyphRun(_chlIDStr, _rect, TextAlignment.Left, ref width);
                Rect topRect = GetCellTopRect(width);
                _rectTag = new Rect(_rect.Left, _rect.Top, topRect.Left - _rect.Left, topRect.Bottom - _rect.Top - 2);

                List<ChannelTag> ListTags = new List<ChannelTag>();
                foreach (var tagid in _channel.ListChannelTagID)
                {
                    // Tag IDs that are not in the view model's dictionary are skipped, so stale
                    // IDs draw nothing.
                    if (UcChannelTagViewModel.Instance.DicTags.TryGetValue(tagid, out var tag))
                    {
                        ListTags.Add(tag);
                    }
                }
                if (ListTags.Count == 0)
                {
                    return;
                }

                //遍历标签
                double fontsize = _systemConfig.CellFont.Size + 0;
                double blank = 0;
                if (ListTags.Count > 1)
                {
                    // The tags are spread so that the last icon ends at the strip's right edge,
                    // with spacing clamped to between 0 and one font size. A 40-wide strip, font
                    // 12 and 3 tags give 14, which is clamped to 12, so the icons sit at 0, 12 and
                    // 24. A 20-wide strip gives 4, and the icons overlap.
                    blank = (_rectTag.Width - fontsize) / (ListTags.Count - 1);
                }
                if (blank > fontsize)
                {
                    blank = fontsize;
                }
                else if (blank < 0)
                {
                    blank = 0;
                }
                for (int i = 0; i < ListTags.Count; i++)
                {
                    Rect rect = new Rect(_rectTag.Left + i * blank, _rectTag.Top, fontsize, _rectTag.Height);
                    var brush = GetChannelTagForeground(ListTags[i].Color);
                    textGlyphRun = _panelChlView.GetIconGlyphRun(_panelChlView.GetFontIcon(GetChannelTagIcon(ListTags[i].TagType)), rect, TextAlignment.Left, fontsize);
                    if (textGlyphRun != null)
                    {
                        g.DrawGlyphRun(brush, textGlyphRun);
                    }
                }

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        //通过标签类型获取窗口电池炉标签图标
        public static string GetChannelTagIcon(ChannelTagType type)
        {
            string str = string.Empty;
            try
            {
                switch (type)
                {
                    case ChannelTagType.Test:
                        str = "icon_test";
                        break;
                    case ChannelTagType.User:
                        str = "icon_user";
                        break;
                    default:
                        break;
                }
                return str;

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return str;
            }
        }

        //获取颜色：通道标签颜色
        public SolidColorBrush GetChannelTagForeground(int color)
        {
            try
            {
                // The integer colour is turned into a brush by the RGB converter. A failed
                // conversion or cast falls back to the panel font brush.
                return (SolidColorBrush)new RgbIntToBrushConverter().Convert(color, typeof(int), null, CultureInfo.CurrentCulture); ;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return _panelChlView.FontSolidColorBrush;
            }
        }

        //判断当前通道是否符合所有标签
        public static bool CheckCurrTag( Channel channel)
        {
            try
            {
                if (UcChannelTagViewModel.Instance.SelectedTagList.Count == 0)
                {
                    return true;
                }
                if (channel == null)
                {
                    return false;
                }
                bool Currflag = true;
                foreach (var item in UcChannelTagViewModel.Instance.SelectedTagList)
                {
                    if (!channel.ListChannelTagID.Contains(item.ID))
                    {
                        Currflag = false;
                        break;
                    }
                }
                return Currflag;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return true;
            }
        }

        //绘制闪烁状态：语音播报
        protected void DrawChlLanguage(DrawingContext g, ref int nPos)
        {
            try
            {
                // Same slot and ref pattern as the reserve-pause icons, for the language
                // announcement state.
                int tmp = nPos + 1;//增加一个，跳到通道语音播报图标的下一个
                Rect rect = GetStatusFlashRect(tmp);
                var brush = new SolidColorBrush(GetChannelLanguageForeground().Color);
                brush.Opacity = GetChannelOpacityIcon();
                brush.Freeze();
                double FontSize = _systemConfig.CellFont.Size + _panelChlView.StatusIconAdd;
                GlyphRun textGlyphRun = _panelChlView.GetIconGlyphRun(_panelChlView.GetFontIcon(this.GetChannelLanguageIcon()), rect, TextAlignment.Left, FontSize);
                if (textGlyphRun != null)
                {
                    g.DrawGlyphRun(brush, textGlyphRun);
                    _rtChlLanguage = rect;
                    nPos += 1;//增加一个，跳到通道语音播报图标的下一个,用于略过额外停留闪烁图标
                }
                else
                {
                    _rtChlLanguage = Rect.Empty;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        //获取颜色：通道语音播报
        public SolidColorBrush GetChannelLanguageForeground()
        {
            try
            {
                if (_channel == null || !_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return _panelChlView.FontSolidColorBrush;
                }

                // The success colour is used when IsLanguageValid returns false, the same
                // condition under which GetChannelLanguageIcon returns its icon.
                if (!IsLanguageValid())
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.SuccessForeground);
                }
                return _panelChlView.FontSolidColorBrush;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return _panelChlView.FontSolidColorBrush;
            }
        }

        //获取：通道语音播报
        public string GetChannelLanguageIcon()
        {
            try
            {
                if (_channel == null || !_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return string.Empty;
                }

                if (!IsLanguageValid())
                {
                    return "icon_chl_language";
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return string.Empty;
            }
        }

        //绘制状态闪烁：通道状态
        protected void DrawStatusFlash(DrawingContext g)
        {
            try
            {
                // The main status icon always uses slot 0, which is why the optional icons start
                // from nPos + 1.
                Rect rect = GetStatusFlashRect(0);
                var brush = new SolidColorBrush(this.GetStatusForeground().Color);
                brush.Opacity = GetChannelOpacityIcon();
                brush.Freeze();
                double FontSize = _systemConfig.CellFont.Size + _panelChlView.StatusIconAdd;//当前字体大小加一
                GlyphRun textGlyphRun = _panelChlView.GetIconGlyphRun(_panelChlView.GetFontIcon(this.GetChannelStatusIcon()), rect, TextAlignment.Left, FontSize);
                if (textGlyphRun != null)
                {
                    g.DrawGlyphRun(brush, textGlyphRun);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        //获取颜色:通道状态
        public SolidColorBrush GetStatusForeground()
        {
            try
            {
                if (!_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return _panelChlView.FontSolidColorBrush;
                }

                if (_channel.WorkTypee == WorkType.type.Start)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellFinish);
                }
                else if (_channel.WorkTypee == WorkType.type.Light)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellWarnForeground);
                }
                else if (_channel.WorkTypee == WorkType.type.Work)
                {
                    if (_channel.StepType == StepType.type.Empty)
                    {
                        return _panelChlView.FontSolidColorBrush;
                    }
                    else if (_channel.StepType == StepType.type.Rest)
                    {
                        return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellRest);
                    }
                    else if (_channel.StepType == StepType.type.ReservePause)
                    {
                        return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.Reserved);
                    }
                    // For work steps that are not Empty, Rest or ReservePause, the step type
                    // decides charge versus discharge. Unclassified steps fall back to the sign of
                    // the current, and zero current counts as charge.
                    bool bIsCharge;
                    if (StepType.IsCharge(_channel.StepType))
                    {
                        bIsCharge = true;
                    }
                    else if (StepType.IsDisCharge(_channel.StepType))
                    {
                        bIsCharge = false;
                    }
                    else if (_channel.Curr >= 0)
                    {
                        bIsCharge = true;
                    }
                    else
                    {
                        bIsCharge = false;
                    }

                    if (bIsCharge)
                    {
                        return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellCharge);
                    }
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellDisCharge);
                }
                else if (_channel.WorkTypee == WorkType.type.FireDelay)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.OrangeAccent);
                }
                else if (_channel.WorkTypee == WorkType.type.Protect || _channel.WorkTypee == WorkType.type.ImpactProtect)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellWarnForeground);
                }
                else if (_channel.WorkTypee == WorkType.type.GBProtect)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellWarnForeground);
                }
                else if (_channel.WorkTypee == WorkType.type.Pause)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.Reserved);
                }
                else if (_channel.WorkTypee == WorkType.type.ReservePause)
                {
                    return _panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.Reserved);
                }
                return _panelChlView.FontSolidColorBrush;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return _panelChlView.FontSolidColorBrush;
            }
        }

        //获取通道图标透明度
        public double GetChannelOpacityIcon()
        {
            double value = 1;
            try
            {
                double invalidValue = 0.2;
                if (!_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return value;
                }
                if (_channel.WorkTypee == WorkType.type.Protect || _channel.WorkTypee == WorkType.type.ImpactProtect)
                {
                    if (_channel.VoiceLightState != 0)//保护状态，报警灯任意模式都闪烁
                    {
                        if (_panelChlView._runningImageIndex % 2 == 0)
                        {
                            return value;
                        }
                        else
                        {
                            return invalidValue;
                        }
                    }
                    return value;
                }
                else if (_channel.WorkTypee == WorkType.type.GBProtect)
                {
                    if (_panelChlView._runningImageIndex % 2 == 0)
                    {
                        return value;
                    }
                    else
                    {
                        return invalidValue;
                    }
                }
                else if (_channel.WorkTypee == WorkType.type.ReservePause)
                {
                    if (_channel.ReservePauseTimeOut>0)//保留暂停#后且倒计时有值闪烁
                    {
                        if (_panelChlView._runningImageIndex % 2 == 0)
                        {
                            return value;
                        }
                        else
                        {
                            return invalidValue;
                        }
                    }
                    return value;
                }
                return value;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return value;
            }
        }

        //获取通道状态图标
        public string GetChannelStatusIcon()
        {
            try
            {
                if (!_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    return string.Empty;
                }

                if (_channel.WorkTypee == WorkType.type.Start)
                {
                    return "icon_chl_filish";
                }
                else if (_channel.WorkTypee == WorkType.type.Light)
                {
                    return "icon_chl_light";
                }
                else if (_channel.WorkTypee == WorkType.type.Work)
                {
                    if (_channel.StepType == StepType.type.Empty)
                    {
                        return string.Empty;
                    }
                    else if (_channel.StepType == StepType.type.Rest)
                    {
                        return "icon_chl_rest";
                    }
                    else if (_channel.StepType == StepType.type.ReservePause)
                    {
                        return "icon_chl_pause";
                    }
                    bool bIsCharge = true;
                    if (StepType.IsCharge(_channel.StepType))
                    {
                        bIsCharge = true;
                    }
                    else if (StepType.IsDisCharge(_channel.StepType))
                    {
                        bIsCharge = false;
                    }
                    else if (_channel.Curr >= 0)
                    {
                        bIsCharge = true;
                    }
                    else
                    {
                        bIsCharge = false;
                    }

                    if (bIsCharge)
                    {
                        // The charge and discharge names end with the panel frame index, for
                        // example frame 2 gives "icon_chl_charge2", so successive frames pick
                        // differently named icons.
                        return string.Format("icon_chl_charge{0}", _panelChlView._runningImageIndex);
                    }
                    return string.Format("icon_chl_discharge{0}", _panelChlView._runningImageIndex);
                }
                else if (_channel.WorkTypee == WorkType.type.FireDelay)
                {
                    return "icon_chl_stop";
                }
                else if (_channel.WorkTypee == WorkType.type.Protect || _channel.WorkTypee == WorkType.type.ImpactProtect)
                {
                    return "icon_chl_protect";
                }
                else if (_channel.WorkTypee == WorkType.type.GBProtect)
                {
                    return "icon_chl_protect";
                }
                else if (_channel.WorkTypee == WorkType.type.Pause)
                {
                    return "icon_chl_pause";
                }
                else if (_channel.WorkTypee == WorkType.type.ReservePause)
                {
                    return "icon_chl_reserved_pause";
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return string.Empty;
            }
        }


        //计算下一个主参数绘图区域
        protected void NextMainRect(ref Rect rect)
        {
            // Moves the rectangle down one main parameter row. X, width and height stay unchanged.
            rect.Y += _panelChlView.CellValueHeight;
        }
        //清除临时展示参数
        public void ClearTempInfo()
        {
            // Empties the cached ID so that the next DrawBatteryBackground rebuilds it through
            // GetChlIdStr. Without this, a change to the IDs or to HideUnitID does not reach the
            // drawn text.
            _chlIDStr = string.Empty;
        }

        public FormattedText GetFormattedText(string strText, SolidColorBrush brushFont)
        {
            // Builds text with the configured cell font name and size, the current culture, and
            // display-mode formatting.
            FormattedText ft = new FormattedText(strText, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(_systemConfig.CellFont.Name), _systemConfig.CellFont.Size, brushFont, null, TextFormattingMode.Display);
            return ft;
        }

        /// <summary>
        /// ft.Trimming = TextTrimming. Clip;//超出一定会裁剪，不能当用于在代表几行几列范围的矩形中绘制字符串
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="brushFont"></param>
        /// <param name="rectText"></param>
        /// <returns></returns>
        public FormattedText GetFormattedText(string strText, SolidColorBrush brushFont, Rect rectText)
        {
            FormattedText ft = GetFormattedText(strText, brushFont);
            //设置位置参数
            SetFormattedText(ft, rectText);
            return ft;
        }
        /// <summary>
        /// With no trimming and MaxTextWidth set to the rectangle width, long text wraps instead of
        /// being cut. The extra 2 on height shifts where the last line is allowed.
        /// </summary>
        public void SetFormattedText(FormattedText formattedText,Rect rectText)
        {
            formattedText.Trimming = TextTrimming.None;
            formattedText.MaxTextWidth = rectText.Width;
            formattedText.MaxTextHeight = rectText.Height + 2; //用于微调垂直方向的位置
        }

        public Rect GetCenterTextRect(FormattedText formattedText, Rect rect)
        {
            // The position comes from GetTextCenterPoint, and the size is the text size clipped to
            // the rectangle.
            Point pos = GetTextCenterPoint(formattedText, rect);
            return new Rect(pos.X, pos.Y, Math.Min(rect.Width, formattedText.Width), Math.Min(rect.Height, formattedText.Height));
        }

        public Point GetTextCenterPoint(FormattedText formattedText, Rect rect)
        {
            // An axis is centred only when the rectangle is larger than the text. Text that
            // overflows is pinned to the left or top edge. A 100 × 20 rectangle with 60 × 14 text
            // gives an offset of (20, 3).
            double leftChange = 0;
            if (rect.Width > formattedText.Width)
            {
                leftChange = (rect.Width - formattedText.Width) / 2;
            }
            double topChange = 0;
            if (rect.Height > formattedText.Height)
            {
                topChange = (rect.Height - formattedText.Height) / 2;
            }
            return new Point(rect.Left + leftChange, rect.Top + topChange);

        }

        public Point GetTextRightPoint(FormattedText formattedText, Rect rect)
        {
            if (formattedText == null)
            {
                // Null text maps to the rectangle's top-right corner. Otherwise the left side is
                // clamped to rect.Left, and the text is vertically centred.
                return new Point(rect.Right, rect.Top);
            }
            return new Point(Math.Max(rect.Right - formattedText.Width, rect.Left), rect.Top + (rect.Height - formattedText.Height) / 2);
        }



        public FormattedText GetFormattedTextIcon(string strText, double FontSize, SolidColorBrush brushFont)
        {
            // Returns null for a blank icon name, so callers must handle a null result.
            if (string.IsNullOrWhiteSpace(strText))
            {
                return null;
            }
            FormattedText ft = new FormattedText(_panelChlView.GetFontIcon(strText), CultureInfo.CurrentCulture, FlowDirection.LeftToRight, _panelChlView.FontIconTypeface, FontSize, brushFont);
            return ft;
        }

        /// <summary>
        /// 描述：左右对齐绘制通用函数
        /// 左侧参数前缀（例如：电流(mA)）
        /// 右侧为值（例如：0.0500）
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="strLeft"></param>
        /// <param name="strRightValue"></param>
        public void DrawingContextJustify(DrawingContext g, Rect rect, string strLeft, string strRightValue, Unit.type t= Unit.type.type_NULL, bool isWarn=false)
        {
            // Draws a half-opacity label on the left and a value on the right. When the value is
            // blank, only the label is drawn across the whole rectangle.
            try
            {
                Rect centerRect = new Rect(rect.X, rect.Y, rect.Width, rect.Height);
                Rect rtValue = default(Rect);
                double leftWidth = 0;
                string strLeftValue = GetMainTypeText(strLeft, t);
                GlyphRun textGlyphLeft = this._panelChlView.GetGlyphRun(strLeftValue,centerRect, TextAlignment.Left, ref leftWidth);
                if (!string.IsNullOrWhiteSpace(strRightValue))
                {
                    double rightWidth = 0;
                    GlyphRun textGlyphRight = this._panelChlView.GetGlyphRun(strRightValue, rect, TextAlignment.Right, ref rightWidth);
                    double totalWidth = leftWidth + rightWidth + this._panelChlView.BlankWidth;
                    // If both widths plus the gap fit, the label gets exactly its own width.
                    // Otherwise its width is scaled by (W - gap) / (total - gap). With W 100, gap
                    // 4 and both texts 60 wide, total is 124, the factor is 96 / 120 = 0.8, the
                    // label gets 48 and the value gets 52.
                    if (totalWidth < rect.Width)
                    {
                        centerRect = new Rect(rect.X, rect.Y, leftWidth, rect.Height);
                    }
                    else
                    {
                        double addWidth = (rect.Width - this._panelChlView.BlankWidth) / (totalWidth - this._panelChlView.BlankWidth);
                        centerRect = new Rect(rect.X, rect.Y, leftWidth * addWidth, rect.Height);
                        // The label glyph is rebuilt for the narrowed rectangle, and leftWidth is
                        // updated by ref.
                        textGlyphLeft = this._panelChlView.GetGlyphRun(strLeftValue, centerRect, TextAlignment.Left, ref leftWidth);
                    }
                    rtValue = new Rect(centerRect.Right, rect.Y, rect.Width - centerRect.Width, rect.Height);
                    textGlyphRight = this._panelChlView.GetGlyphRun(strRightValue, rtValue, TextAlignment.Right);
                    SolidColorBrush brushFont = this._panelChlView.FontSolidColorBrush;
                    // Only the value turns to the warning colour. The label keeps its dimmed font
                    // colour.
                    if (isWarn)
                    {
                        brushFont = this._panelChlView.GetSolidColorBrushBrush(WpfControl.Global.ResourcesEnums.Type.CellWarnForeground);
                    }
                    if (textGlyphRight != null)
                    {
                        g.DrawGlyphRun(brushFont, textGlyphRight);
                    }
                }
                if (textGlyphLeft != null)
                {
                    // A copy of the font colour is used so that the 0.5 opacity does not change
                    // the shared font brush.
                    SolidColorBrush colorBrush = new SolidColorBrush(_panelChlView.FontSolidColorBrush.Color);
                    colorBrush.Opacity = 0.5;
                    g.DrawGlyphRun(colorBrush, textGlyphLeft);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 获取主参数文本：参数名称和单位
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public FormattedText GetMainTypeFormattedText(string strValue, Unit.type t=Unit.type.type_NULL)
        {
            string strText=GetMainTypeText(strValue, t);
            SolidColorBrush colorBrush = new SolidColorBrush(_panelChlView.FontSolidColorBrush.Color);
            colorBrush.Opacity = 0.5;
            return GetFormattedText(strText, colorBrush);
        }
        /// <summary>
        /// 获取主参数文本：参数名称和单位
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public string GetMainTypeText(string strValue, Unit.type t = Unit.type.type_NULL)
        {
            // Accustomed units come from the unit index, and only indexes below FastNum give text.
            // Other types ask SysUnit for their unit string. A non-blank unit is appended in
            // brackets, so "Curr" with "mA" becomes "Curr(mA)", and a blank unit leaves the name
            // as it is.
            string strUnit = string.Empty;
            if (t == Unit.type.Accustomed) 
            { 
                Unit.UnitIndex unitIndex = _systemConfig.SysUnit.GetUnitIndex(t);
                if (unitIndex < Unit.UnitIndex.FastNum)
                {
                    strUnit = Unit.GetUnit(unitIndex);
                }
            }
            else
            {
                strUnit = _systemConfig.SysUnit.GetUnitStr(t);
            }
            if (!string.IsNullOrWhiteSpace(strUnit))
            {
                strValue = strValue + "("+ strUnit + ")";
            }
            return strValue;
        }
        /// <summary>
        /// 绘制右侧文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strValue"></param>
        /// <param name="rectRight"></param>
        public void DrawingRightAlignment(DrawingContext g, string strValue, Rect rectRight)
        {
            GlyphRun textGlyph = _panelChlView.GetGlyphRun(strValue, rectRight, TextAlignment.Right);
            if (textGlyph != null)
            {
                g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, textGlyph);
            }
        }

        /// <summary>
        /// 绘制左侧文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strValue"></param>
        /// <param name="rectLeft"></param>
        public void DrawingLeftAlignment(DrawingContext g, string strValue, Rect rectLeft,double dOpacity=1)
        {
            SolidColorBrush colorBrush = new SolidColorBrush(_panelChlView.FontSolidColorBrush.Color);
            colorBrush.Opacity = dOpacity;
            GlyphRun textGlyph = _panelChlView.GetGlyphRun(strValue, rectLeft, TextAlignment.Left);
            if (textGlyph != null)
            {
                g.DrawGlyphRun(colorBrush, textGlyph);
            }
        }

        /// <summary>
        /// 绘制居中文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strValue"></param>
        /// <param name="rect"></param>
        public void DrawingCenterAlignment(DrawingContext g, string strValue, Rect rect)
        {
            GlyphRun textGlyph = _panelChlView.GetGlyphRun(strValue, rect, TextAlignment.Center);
            if (textGlyph != null)
            {
                g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, textGlyph);
            }
        }

        /// <summary>
        /// 获取参数单位
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string GetDisplayParamUnit(Unit.type t)
        {
            // Applies the same unit lookup as GetMainTypeText but returns only the unit, which may
            // be empty.
            string unitStr = string.Empty;
            if (t == Unit.type.Accustomed)
            {
                Unit.UnitIndex unitIndex = _systemConfig.SysUnit.GetUnitIndex(t);
                if (unitIndex < Unit.UnitIndex.FastNum)
                {
                    unitStr = Unit.GetUnit(unitIndex);
                }
            }
            else
            {
                unitStr = _systemConfig.SysUnit.GetUnitStr(t);
            }
            return unitStr;
        }
        //绘制通道ID
        protected void DrawChlID(DrawingContext g, Rect rectTop, FormattedText formattedText)
        {
            // Only the FormattedText's string is used. Its font, size and brush are replaced by
            // the panel glyph builder and the font brush.
            GlyphRun textGlyph = _panelChlView.GetGlyphRun(formattedText.Text, rectTop, TextAlignment.Center);
            if (textGlyph != null)
            {
                g.DrawGlyphRun(_panelChlView.FontSolidColorBrush, textGlyph);
            }
        }

        /// <summary>
        /// Cache for GetChlIdStr, filled in DrawBatteryBackground and emptied by ClearTempInfo.
        /// </summary>
        private string _chlIDStr = string.Empty; //设备ID字符串,需要CellCommon函数触发
        //获取设备ID
        public string GetChlIdStr()
        {

            String str = string.Empty;
            try
            {
                // A channel node shows unit and channel IDs, while cabinet and extension nodes
                // prefix DevID. Parallel channels are appended after spaces, except in the
                // multi-frame and Enterprise formats.
                if (_nodeType == DeviceTreeNodeType.Channel)
                {
                    //机框设备类型：通道，可能一个设备（机柜）存在多个机框，所以需要以    ID：分机ID-机柜ID-通道ID   额外的参考；可能存在并联通道，目前数据只有9支持显示并联 ，所以并联通道需要展示对应机柜的ID

                    if (_panelChlView.DevType == DevType.type.CAP_NULL)//多个机框
                    {
                        if (_systemConfig.sysSet.HideUnitID)
                        {
                            str = string.Format("{0}", _channel.CombChlID);
                        }
                        else
                        {
                            str = string.Format("{0}-{1}", _channel.CombUnitID, _channel.CombChlID);
                        }
                    }
                    else
                    {
                        if (_systemConfig.sysSet.StartModee == SystemSet.StartMode.Enterprise)
                        {
                            // Enterprise mode turns the device and unit into one letter as
                            // (char)(64 + (DevID - 1) * 5 + UnitID). DevID 1, UnitID 2 and ChlID 3
                            // give 66, which is 'B', so the text is "B-3". DevID 2 with UnitID 1
                            // gives 70, which is 'F'.
                            str = (char)(64 + (((ChlBase)_channel).DevID - 1) * 5 + ((ChlBase)_channel).UnitID) + "-" + ((ChlBase)_channel).ChlID;
                        }
                        else
                        {
                            if (_systemConfig.sysSet.HideUnitID)
                            {
                                str = string.Format("{0}", _channel.ChlIDDisplay);
                                // Hidden unit IDs give the channel IDs joined by spaces. Channel 1
                                // with parallels 2 and 3 gives "1 2 3".
                                for (int i = 0; i < _channel.ParallChls.Count; i++)
                                {
                                    str += string.Format(" {0}", _channel.ParallChls[i].ChlIDDisplay);
                                }
                            }
                            else
                            {
                                str = string.Format("{0}-{1}", _channel.UnitIDDisplay, _channel.ChlIDDisplay);
                                for (int i = 0; i < _channel.ParallChls.Count; i++)
                                {
                                    str += string.Format(" {0}-{1}", _channel.ParallChls[i].UnitIDDisplay, _channel.ParallChls[i].ChlIDDisplay);
                                }
                            }
                        }
                    }
                }
                else
                {
                    //机柜设备类型，分机ID-机柜ID-通道ID
                    if (_systemConfig.sysSet.HideUnitID)
                    {
                        str = string.Format("{0}-{1}", _channel.DevID, _channel.ChlIDDisplay);
                        for (int i = 0; i < _channel.ParallChls.Count; i++)
                        {
                            str += string.Format(" {0}-{1}", _channel.ParallChls[i].DevID, _channel.ParallChls[i].ChlIDDisplay);
                        }
                    }
                    else
                    {
                        // The full form is "Dev-Unit-Chl" for each channel, so 1-2-3 with a
                        // parallel 1-2-4 gives "1-2-3 1-2-4".
                        str=string.Format("{0}-{1}-{2}", _channel.DevID, _channel.UnitIDDisplay, _channel.ChlIDDisplay);
                        for (int i = 0; i < _channel.ParallChls.Count; i++)
                        {
                            str = string.Format("{0} {1}-{2}-{3}", str, _channel.ParallChls[i].DevID, _channel.ParallChls[i].UnitIDDisplay, _channel.ParallChls[i].ChlIDDisplay);
                        }
                    }
                }
                return str;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return str;
            }
        }
        //绘制工步号，大循环号
        protected void DrawCycleStepID(DrawingContext g)
        {
            // Nothing is drawn in the Start state. The shown cycle is Cycle + 1, so the stored
            // cycle counts from zero.
            if (_channel.WorkTypee == WorkType.type.Start)
            {
                return;
            }
            string strCycleStep;
            if (DevType.Is9S(_channel.DevType))
            {
                // For 9S and the default devices, StepID 0 means no step, and the text is
                // "cycle-step".
                if (_channel.StepID == 0)
                {
                    return;
                }
                strCycleStep = string.Format("{0}-{1}", _channel.Cycle + 1, _channel.StepID);
            }
            else if (DevType.IsPlus(_channel.DevType))
            {
                // Plus devices chain every sub-step ID after the cycle. Cycle 0 with sub-steps [3,
                // 1] gives "1-3-1". An empty or null list draws nothing.
                if (_channel.SubStepID == null || _channel.SubStepID.Count() <= 0)
                {
                    return;
                }
                strCycleStep = string.Format("{0}", _channel.Cycle + 1);
                foreach (var item in _channel.SubStepID)
                {
                    strCycleStep = strCycleStep + "-" + item.ToString();
                }
            }
            else
            {
                if (_channel.StepID == 0)
                {
                    return;
                }
                strCycleStep = string.Format("{0}-{1}", _channel.Cycle + 1, _channel.StepID);
            }
            // The text is right-aligned in the area after the status icons, so it moves right when
            // the reserve-pause slot is taken.
            Rect rtRight = GetCellRightTopRect();
            DrawingRightAlignment(g, strCycleStep, rtRight);
        }

        //计算当前量程
        protected float GetCurrRange()
        {
            // A non-zero step current range takes priority. Zero falls back to the channel's
            // charge current range.
            if (_channel.CurrStepRange != 0)
            {
                return _channel.CurrStepRange;
            }
            return _channel.ChgCurrRange;
        }

        //判断是否可以绘制
        public bool IsOnRender()
        {
            // Returns false only when the cell lies entirely outside the visible area. A cell that
            // touches or overlaps the edge still counts as visible.
            Rect visibleRect = _panelChlView.GetVisibleRect();
            //判断是否在可视区域外，在区域外直接返回
            if (_rect.Left > visibleRect.Right || _rect.Top > visibleRect.Bottom || _rect.Bottom < visibleRect.Top || _rect.Right < visibleRect.Left)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false in only one case, when the device's language entry for this channel group
        /// is None. Every missing client, channel, device or key, an offline state, a None or
        /// English configuration, or four or more step ranges returns true. False is what shows the
        /// language icon.
        /// </summary>
        protected bool IsLanguageValid()
        {
            if (RuntimeData.CurrClient == null || _channel == null)
            {
                return true;
            }
            if (!_channel.IsOnline || !_channel.IsAuxOnline)
            {
                return true;
            }

            if (_systemConfig.Language == SysConfigParam.Language_Tpye.None || _systemConfig.Language == SysConfigParam.Language_Tpye.English)
            {
                return true;
            }

            if (_channel.ListStepRange?.Count >= 4)
            {
                return true;
            }

            var dev = RuntimeData.CurrClient.LookForDev(_channel.DevType, _channel.DevID);
            if (dev == null)
            {
                return true;
            }
            // Integer division groups channels in eights, so RealChlID 17 gives key 2.
            int ActChlID = _channel.RealChlID / 8;

            if (!dev.XwjLanguage.ContainsKey(ActChlID))
            {
                return true;
            }

            if (dev.XwjLanguage[ActChlID] == SysConfigParam.Language_Tpye.None)
            {
                return false;
            }
            return true;
        }
        //获取当前电压百分比
        protected double VoltagePercentage()
        {
            // The voltage is scaled by 1/10000, divided by VoltRange, clamped to the range 0 to 1
            // and rounded to 2 places. Volt 36000 with VoltRange 5 gives 3.6 / 5 = 0.72. A
            // negative voltage gives 0, and with VoltRange 0 any positive voltage gives 1.
            double value = 0;
            if (_channel.Volt < 0)
            {
                value = 0;
            }
            else if (_channel.Volt / 10000.0 > _channel.VoltRange)
            {
                value = 1;
            }
            else
            {
                value = Math.Round(_channel.Volt / 10000.0 / _channel.VoltRange, 2);
            }
            return value;
        }

        /// <summary>
        /// Empty hook that derived cells may override.
        /// </summary>
        public virtual void OnStartTest()
        {

        }

        /// <summary>
        /// Only raises IsCheckHeightChanged. Whoever reads the flag is responsible for clearing it.
        /// </summary>
        public void RestCheckHeight()
        {
            IsCheckHeightChanged = true;
        }

        //获取通道比容量，保留的日期     
        private double GetCapRate(double dValue, string batteryMass, Step.RateType rateType)
        {

            // Returns 0 when the mass text does not parse. Each pair of rate types converts the
            // mass to its display unit with its own rate unit, divides the capacity by it, and
            // converts the result to the matching base unit. Unlisted rate types give 0.
            double capRateCap = 0;
            double capRateResult = 0; //算出的比容量
            if (!Double.TryParse(batteryMass, out capRateCap))
            {
                return 0;
            }
            //生产质量，mg
            //质量增加单位转换
            switch (rateType)
            {
                case Step.RateType.SelfDeveloped1:
                case Step.RateType.SelfDeveloped2:
                case Step.RateType.Theory1:
                case Step.RateType.Theory2:
                    capRateCap = SystemUnit.ToDisplayValue(capRateCap, Unit.UnitIndex.RateUnchange);
                    capRateResult = SystemUnit.ToBaseValue(dValue / capRateCap, Unit.UnitIndex.MgAm);
                    break;
                case Step.RateType.Theory3:
                case Step.RateType.Theory4:
                    capRateCap = SystemUnit.ToDisplayValue(capRateCap, Unit.UnitIndex.Rate2);
                    capRateResult = SystemUnit.ToBaseValue(dValue / capRateCap, Unit.UnitIndex.MSqAm);
                    break;
                case Step.RateType.Theory5:
                case Step.RateType.Theory6:
                    capRateCap = SystemUnit.ToDisplayValue(capRateCap, Unit.UnitIndex.Rate3);
                    capRateResult = SystemUnit.ToBaseValue(dValue / capRateCap, Unit.UnitIndex.MLAm);
                    break;
                case Step.RateType.Theory7:
                case Step.RateType.Theory8:
                    capRateCap = SystemUnit.ToDisplayValue(capRateCap, Unit.UnitIndex.Rate4);
                    capRateResult = SystemUnit.ToBaseValue(dValue / capRateCap, Unit.UnitIndex.AhKgAm);
                    break;
                default:
                    capRateResult = 0;
                    break;
            }
            return capRateResult;
        }

        /// <summary>
        /// Step settings are cached per test. The cache is reused until the test ID changes or
        /// until a lookup has succeeded.
        /// </summary>
        private string _batteryMass = String.Empty;//工步联机比容量参数（生产质量）
        private Step.RateType _rateType = Step.RateType.Theory1;//工步联机比容量参数（比率）

        /// <summary>
        /// Stays false until a step lookup succeeds. While it is false, every GetCapRate call
        /// queries the step again.
        /// </summary>
        private bool _haveRateType = false;
        private uint _lastTestID = 0;

        //获取通道比容量
        public double GetCapRate()
        {
            // Returns 0 without a connected client. 9S devices key the cache on RtTestID and
            // always use Theory1, while other devices key it on TestID and use the step's own rate
            // type.
            try
            {
                if (RuntimeData.CurrClient == null || !RuntimeData.CurrClient.Connected)
                {
                    return 0;
                }
                if (DevType.Is9S(_channel.DevType))
                {
                    if (_channel.RtTestID != _lastTestID || !_haveRateType)
                    {
                        var step = MySqlHelper9.GetStepInfo(_channel.SvrIP, _channel.Zwj.Nuid, _channel.RealChlID, _channel.RtTestID);
                        if (step != null)
                        {
                            _batteryMass = step.BatteryMass;
                            _rateType = Step.RateType.Theory1;
                            _haveRateType = true;
                        }
                        // The test ID is recorded even when the lookup returned null, so only the
                        // unset-flag condition triggers a retry.
                        _lastTestID = _channel.RtTestID;
                        LogFile.LogDebug($"通道{_channel}获取比容量值时查询工步");
                    }
                }
                else
                {
                    if (_channel.TestID != _lastTestID || !_haveRateType)
                    {
                        var step = BTSDALib.StepHelper.GetStep(_channel, RuntimeData.CurrClient.SvrIP, _systemConfig.sysSet.HideCtrlStepID);
                        if (step != null)
                        {
                            _batteryMass = step.BatteryMass;
                            _rateType = step.RateTypee;
                            _haveRateType = true;
                        }
                        _lastTestID = _channel.TestID;
                        LogFile.LogDebug($"通道{_channel}获取比容量值时查询工步");
                    }
                }

                //通过容量和参数获取比容量
                if (_haveRateType && !string.IsNullOrWhiteSpace(_batteryMass))
                {
                    // The capacity is converted to Ah display units before it is divided by the
                    // mass. A blank mass returns 0.
                    return GetCapRate(SystemUnit.ToDisplayValue(_channel.Cap, Unit.UnitIndex.AH), _batteryMass, _rateType);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            return 0;
        }

        public void ResetRateType()
        {
            // Clears the cached settings so the next GetCapRate reloads the step. _lastTestID is
            // left unchanged, and the cleared flag alone forces the reload.
            _batteryMass = string.Empty;
            _rateType = Step.RateType.Theory1;
            _haveRateType = false;
        }

        public void GetChlRtParam9()
        {
            // Reloads the 9S runtime parameter layout only while bRequery is set and the test
            // changed or no parameters are loaded. bRequery is cleared only on success, so a
            // failed lookup retries on the next call. bTestIDChange is not reset here.
            if (!DevType.Is9S(_channel.DevType))
            {
                return;
            }
            if (_channel.bRequery)
            {
                if (_channel.bTestIDChange || _channel.ChlRtParam9 == null || _channel.ChlRtParam9.Count() <= 0)
                {
                    var step = MySqlHelper9.GetStepInfo(_channel.SvrIP, _channel.Zwj.Nuid, _channel.RealChlID, _channel.TestID);
                    if (step != null)
                    {
                        _channel.ChlRtParam9 = step.GetChlRtCustom();
                        _channel.bRequery = false;
                    }
                }
            }
        }


        /// <summary>
        /// Returns 0 for non-9S channels, missing parameters or values, or any exception. Otherwise
        /// the total time is decoded from ListRtValue9, using the layout that GetChlRtParam9 loads.
        /// </summary>
        public UInt64 GetChlTotalTime9()
        {
            try
            {
                if (!DevType.Is9S(_channel.DevType))
                {
                    return 0;
                }
                if (_channel.ChlRtParam9 == null || _channel.ListRtValue9 == null || _channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }
                return _channel.ChlRtParam9.GetChlTotalTime(_channel.ListRtValue9);
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return 0;
            }
        }


        /// <summary>
        /// Uses the same guards as GetChlTotalTime9 and reads capacity from the runtime values
        /// through ChlRtParam9.
        /// </summary>
        public double GetChlCap9()
        {
            try
            {
                if (!DevType.Is9S(_channel.DevType))
                {
                    return 0;
                }
                if (_channel.ChlRtParam9 == null || _channel.ListRtValue9 == null || _channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }
                return _channel.ChlRtParam9.GetCap(_channel.ListRtValue9);
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return 0;
            }
        }


        /// <summary>
        /// Uses the same guards again and reads energy from the runtime values. It returns 0 until
        /// GetChlRtParam9 has filled ChlRtParam9.
        /// </summary>
        public double GetChlEng9()
        {
            try
            {
                if (!DevType.Is9S(_channel.DevType))
                {
                    return 0;
                }
                if (_channel.ChlRtParam9 == null || _channel.ListRtValue9 == null || _channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }
                return _channel.ChlRtParam9.GetEng(_channel.ListRtValue9);
            }
            catch (Exception e)
            {
                LogFile.LogDebug(e.ToString());
                return 0;
            }
        }
    }
}
