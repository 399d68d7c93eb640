/*
 * Provides the shared state and drawing helpers for one battery-shaped channel cell on a channel
 * panel; each subclass supplies OnPaint and builds the cell from these helpers. A cell holds its
 * channel, the system configuration, the owning panel and a network client, and reads layout
 * metrics, colours, fonts and images from the panel. The small status icons along the top share a
 * slot counter passed by ref: each Draw*Flash helper that draws takes the next square from
 * GetStatusFlashRect and advances the counter, so icons pack side by side, while DrawStatusFlash
 * always uses slot 0. The lock and reserve-pause squares it draws are kept in fields and exposed
 * through read-only properties. The channel ID text is built once and cached until ClearTempInfo
 * clears it. The row-count helpers count the auxiliary, DBC and SMBus rows a cell shows, skipping
 * every name found in the hide list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ViewType = Common.SysConfigParam.View_Type;

namespace BTS.ChlView
{
    /// <summary>
    /// Holds one channel's cell geometry and display flags; concrete cells override OnPaint and may
    /// override OnStartTest.
    /// </summary>
    public abstract class BatteryCellBase
    {
        /// <summary>
        /// Owning panel: it supplies every layout metric (BlankWidth, BlackHeight, BulgeHeight,
        /// CellValueHeight), the colours, brushes, fonts, images and GetCellClientRectangle, which
        /// the helpers use to turn cell rectangles into drawing coordinates.
        /// </summary>
        protected PanelChlView _panelChlView = null;
        /// <summary>
        /// Whole cell bounds, including the frame and the bulge; GetStatusFlashRect places the top
        /// status squares relative to this rectangle.
        /// </summary>
        protected Rectangle _rect = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Main value area of the cell; DrawChlNGFlash converts it with GetCellClientRectangle and
        /// paints the NG mark inside it.
        /// </summary>
        protected Rectangle _rectMain = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Stored show-auxiliary flag; the IsShowAux getter returns it only in the single-channel
        /// view type.
        /// </summary>
        protected bool _isShowAux = false;
        protected bool _isLockAux = true;
        protected Common.Channel _channel;
        /// <summary>
        /// This default instance is replaced by the configuration passed to the constructor, so
        /// every helper reads the caller's settings.
        /// </summary>
        protected Common.SysConfigParam _systemConfig = new Common.SysConfigParam();
        private int _index = 0;
        /// <summary>
        /// Decides the format DrawChlID uses: device, fixture, or any other node type, which adds
        /// the device ID to the text.
        /// </summary>
        private NodeEx.type _nodeType = NodeEx.type.device;
        /// <summary>
        /// Client used by IsLanguageValid to look up the channel's device; a null client makes that
        /// check return true.
        /// </summary>
        private Network.Client _currentClient = null;
        /// <summary>
        /// Draws the whole cell; subclasses call the protected helpers below in their own order.
        /// </summary>
        public abstract void OnPaint(Graphics g);
        /// <summary>
        /// The initial IsShowAux write only sets the stored flag, so HideAuxDefaultInLarge matters
        /// only in the single-channel view, where the getter reads that flag back.
        /// </summary>
        public BatteryCellBase(PanelChlView demo, Common.SysConfigParam systemConfig, Common.Channel channelItem, Network.Client client)
        {
            _panelChlView = demo;
            _systemConfig = systemConfig;
            _channel = channelItem;
            _currentClient = client;
            IsShowAux = !systemConfig.HideAuxDefaultInLarge;
        }

        public Rectangle Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        public Rectangle RectMain
        {
            get { return _rectMain; }
            set { _rectMain = value; }
        }

        /// <summary>
        /// Number of auxiliary rows the cell may show: the channel's auxiliary count capped by a
        /// configured limit. For example, 10 auxiliary channels and a limit of 6 give 6.
        /// </summary>
        public int MaxDisplayAuxCount
        {
            get
            {
                int nMax = 0;
                // Device types at or above XWJ4 use the separate MaxAuxCountInSmallPlus limit;
                // older types use MaxAuxCountInSmall.
                if (_channel.DevType >= Common.DevType.type.XWJ4)
                {
                    nMax = Math.Min(_channel.ListAuxChl.Count, _systemConfig.MaxAuxCountInSmallPlus);
                }
                else
                {
                    nMax = Math.Min(_channel.ListAuxChl.Count, _systemConfig.MaxAuxCountInSmall);
                }
                // A negative configured limit would make Math.Min negative, so the result is
                // clamped to 0; the count is never below zero.
                if (nMax < 0)
                {
                    nMax = 0;
                }
                return nMax;
            }
        }

        /// <summary>
        /// In the single-channel view the stored flag is returned; in any other view the value
        /// depends only on MaxDisplayAuxCount, so the setter has no visible effect there.
        /// </summary>
        public bool IsShowAux
        {
            get 
            {
                if (_systemConfig.ViewType == ViewType.SingleChl)
                {
                    return _isShowAux;
                }
                else
                {
                    // Auxiliaries are shown exactly when at least one row is allowed; a channel
                    // with no auxiliary channels gives false.
                    if (MaxDisplayAuxCount <= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }                
            }
            // The setter stores the flag without any check; the getter decides per view type
            // whether it is used.
            set { _isShowAux = value; }
        }

        public bool IsLockAux
        {
            get { return _isLockAux; }
            set { _isLockAux = value; }
        }

        public Common.Channel ChlItem
        {
            get { return _channel; }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Changing the node type after the ID was drawn does not change the cached ID text until
        /// ClearTempInfo is called.
        /// </summary>
        public NodeEx.type NodeType
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }

        /// <summary>
        /// Replacing the client affects only later IsLanguageValid checks.
        /// </summary>
        public Network.Client CurrentClient
        {
            get { return _currentClient; }
            set { _currentClient = value; }
        }
        /// <summary>
        /// 预留暂停矩形
        /// </summary>
        private Rectangle _rtReservePause = Rectangle.Empty;
        /// <summary>
        /// Square of the reserve-pause mark from the last DrawReservePauseFlash call; it is set to
        /// Rectangle.Empty when no reserve pause is drawn.
        /// </summary>
        public Rectangle RtReservePause
        {
            get { return _rtReservePause; }
        }
        /// <summary>
        /// 预留暂停矩形
        /// </summary>
        private Rectangle _rtReservePausePreTime = Rectangle.Empty;
        /// <summary>
        /// Square of the "T" badge from the last DrawReservePauseFlash call; it is written only
        /// when that badge is drawn.
        /// </summary>
        public Rectangle RtReservePausePreTime
        {
            get { return _rtReservePausePreTime; }
        }
        /// <summary>
        /// 锁定矩形
        /// </summary>
        private Rectangle _Rtlock = Rectangle.Empty;
        /// <summary>
        /// Square of the lock icon written by DrawChlLockFlash when a lock icon is drawn.
        /// </summary>
        public Rectangle Rtlock
        {
            get { return _Rtlock; }
        }
        /// <summary>
        /// 通道ID，这是一个缓存变量，方式每次都计算ID的值
        /// </summary>
        string _chlIDStr = string.Empty;

        /// <summary>
        /// Counts how many value rows one auxiliary channel adds to the cell, leaving out each row
        /// whose name is in listHideParam. A type that belongs to several type sets adds rows for
        /// each set, so a channel that reads voltage and temperature, for example, can count "V3"
        /// and "T3" for AuxID 3.
        /// </summary>
        protected int AuxRows(Common.AuxChl aux, List<string> listHideParam)
        {
            int nCount = 0;
            // Types from PRO3E112 upward always take a single row, named by the type text followed
            // by TypeID; hiding that name gives 0 and the sets below are not checked.
            if (aux.ChlType >= Common.ChlType.type.PRO3E112)
            {
                string head = string.Format("{0}{1}", Common.ChlType.Text(aux.ChlType), aux.TypeID);
                if (listHideParam.Contains(head))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            // From here on the count is a sum: each check below adds at most one row per name.
            nCount = 0;
            // Voltage, current, temperature and air-pressure rows are named with a letter prefix
            // plus AuxID, so hiding "V2" hides only auxiliary 2's voltage row.
            if (Common.ChlType.VoltAuxType.Contains(aux.ChlType))
            {
                string strVolt = string.Format("V{0}", aux.AuxID);
                if (!listHideParam.Contains(strVolt))
                {
                    nCount++;
                }
            }
            if (Common.ChlType.CurrAuxType.Contains(aux.ChlType))
            {
                string strCurr = string.Format("I{0}", aux.AuxID);
                if (!listHideParam.Contains(strCurr))
                {
                    nCount++;
                }
            }
            if (Common.ChlType.TempAuxType.Contains(aux.ChlType))
            {
                string strTemp = string.Format("T{0}", aux.AuxID);
                if (!listHideParam.Contains(strTemp))
                {
                    nCount++;
                }
            }
            if (Common.ChlType.AirPressureAuxType.Contains(aux.ChlType))//气压
            {
                string strTemp = string.Format("P{0}", aux.AuxID);
                if (!listHideParam.Contains(strTemp))
                {
                    nCount++;
                }
            }
            // The FT1 and FT2 names do not include AuxID, so one hide entry hides that row for
            // every auxiliary channel of this kind.
            if (Common.ChlType.FixTempAuxType.Contains(aux.ChlType))
            {
                string strHead = string.Format("FT1");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("FT2");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
            }
            if (Common.ChlType.PressureAuxType.Contains(aux.ChlType))
            {
                string strTemp = string.Format("FP{0}", aux.AuxID);
                if (!listHideParam.Contains(strTemp))
                {
                    nCount++;
                }
            }
            // Uses the same FT1/FT2 names as the fixed-temperature case, so the same hide entries
            // apply to both kinds.
            if (Common.ChlType.FireTemAuxType.Contains(aux.ChlType))
            {
                string strHead = string.Format("FT1");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("FT2");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
            }
            // UNION_PIEF adds up to six fixed-named rows: four temperatures and two pressures.
            if (aux.ChlType == Common.ChlType.type.UNION_PIEF)
            {
                string strHead = string.Format("T11");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("T12");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("T21");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("T22");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("TP1");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("TP2");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
            }
            // The TH layout depends on the start mode: 10PPM logistics gives up to 2 rows, M2 up
            // to 3, and every other mode up to 10.
            if (aux.ChlType == Common.ChlType.type.TH)
            {
                // Only the first matching start-mode branch counts, so a mode that satisfies both
                // checks is treated as 10PPM logistics.
                if (Common.SystemSet.Is10PPMLogistics(_systemConfig.sysSet.StartModee))
                {
                    string strHead = string.Format("TL");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TU");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                }
                else if (Common.SystemSet.IsM2(_systemConfig.sysSet.StartModee))
                {
                    // M2 mode: two temperatures and a single pressure row named "P".
                    string strHead = string.Format("T1");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("T2");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("P");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                }
                else
                {
                    // Default TH layout: eight positional temperatures in two groups plus two
                    // pressures, each of which can be hidden on its own.
                    string strHead = string.Format("TL1");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TR1");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TU1");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TD1");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TL2");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TR2");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TU2");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("TD2");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("P1");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                    strHead = string.Format("P2");
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                }
            }
            // TH_12TEMP adds T1 to T12 and then P1 and P2, so nothing hidden gives 14 rows.
            if (aux.ChlType == Common.ChlType.type.TH_12TEMP)
            {
                string strHead = string.Empty;
                // The loop runs 1 to 12 inclusive so the names match the 1-based labels, T1 to
                // T12.
                for (int i = 1; i <= 12; i++)
                {
                    strHead = string.Format("T{0}", i);
                    if (!listHideParam.Contains(strHead))
                    {
                        nCount++;
                    }
                }
                strHead = string.Format("P1");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
                strHead = string.Format("P2");
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
            }
            // Custom list type: rows come from the channel's own data-type list and then from four
            // optional custom D values.
            if (aux.ChlType == Common.ChlType.type.PIEF_TL_CUSTOMERLIST)
            {
                string strHead = string.Empty;
                for (int i = 0; i < aux.ListCustomDataType.Count; i++)
                {
                    // A zero entry ends the list, so entries after the first zero are never
                    // counted; for example [5, 7, 0, 9] counts at most two rows.
                    if (aux.ListCustomDataType[i] == 0)
                    {
                        break;
                    }
                    // Row names are built from the data type, AuxID and a 1-based position; a
                    // blank name is skipped rather than counted.
                    strHead = Common.DataFlag.Text((Common.DataFlag.Custom)aux.ListCustomDataType[i], aux.AuxID, i + 1);
                    if (!string.IsNullOrWhiteSpace(strHead))
                    {
                        if (!listHideParam.Contains(strHead))
                        {
                            nCount++;
                        }
                    }
                }
                //增加自定义数据
                AddAuxCustomDRows((Common.DataFlag.CustomDUnit)aux.RT.CustomValid13, aux, 1, listHideParam, ref nCount);
                // CustomValid13 to CustomValid16 map to type IDs 1 to 4 in that order, and each
                // adds at most one row through AddAuxCustomDRows.
                AddAuxCustomDRows((Common.DataFlag.CustomDUnit)aux.RT.CustomValid14, aux, 2, listHideParam, ref nCount);
                AddAuxCustomDRows((Common.DataFlag.CustomDUnit)aux.RT.CustomValid15, aux, 3, listHideParam, ref nCount);
                AddAuxCustomDRows((Common.DataFlag.CustomDUnit)aux.RT.CustomValid16, aux, 4, listHideParam, ref nCount);
            }
            // Returns 0 when the channel type matches none of the checks above.
            return nCount;
        }
        //编测试箱自定义数据
        private void AddAuxCustomDRows(Common.DataFlag.CustomDUnit t, Common.AuxChl aux, int nTypeID, List<string> listHideParam, ref int nCount)
        {
            //判断是否有自定义控制
            if (t > Common.DataFlag.CustomDUnit.CustomD0 && t <= Common.DataFlag.CustomDUnit.CustomD7)
            {
                // Only units strictly above CustomD0 and up to CustomD7 add a row; CustomD0 or
                // anything outside that range adds nothing. The row name combines the unit, AuxID
                // and type ID, and it is counted unless hidden.
                string strVolt = Common.DataFlag.Text((Common.DataFlag.CustomDUnit)t, aux.AuxID, nTypeID);
                if (!listHideParam.Contains(strVolt))
                {
                    nCount++;
                }
            }
        }
        /// <summary>
        /// Counts the DBC signals and custom variable groups shown as rows. Signals are visited for
        /// every DBC file and message; write-only signals never count, and each other signal counts
        /// unless its name is hidden. For example, one message with three signals, one of them
        /// WRITE, plus two groups and nothing hidden gives 4.
        /// </summary>
        protected int DBCAuxRows(List<Common.DBC> listDbc, Common.Grouping cusVarGroup, List<string> listHideParam)
        {
            int nCount = 0;
            foreach (Common.DBC item in listDbc)
            {
                for (int i = 0; i < item.messages.Count; i++)
                {
                    for (int j = 0; j < item.messages[i].vSignals.Count; j++)
                    {
                        // WRITE signals are outputs, not displayed values, so they are skipped
                        // before the hide list is checked.
                        if (item.messages[i].vSignals[j].ReadWrite == Common.DBC.ReadWrite.WRITE)
                        {
                            continue;
                        }
                        string strHead = item.messages[i].vSignals[j].strName;
                        if (!listHideParam.Contains(strHead))
                        {
                            nCount++;
                        }
                    }
                }
            }
            // Custom variable groups are counted by name after all signals, using the same hide
            // list.
            for (int i = 0; i < cusVarGroup.ListCusGroup.Count; i++)
            {
                string strHead = cusVarGroup.ListCusGroup[i].Name;
                if (!listHideParam.Contains(strHead))
                {
                    nCount++;
                }
            }
            return nCount;
        }
        /// <summary>
        /// Counts the SMBus bits shown as rows across every chip and register; bits in OUTPUT
        /// format are skipped and each other bit counts unless its name is hidden.
        /// </summary>
        protected int SmbusAuxRows(Common.SMBUS smbus, List<string> listHideParam)
        {
            int nCount = 0;
            try
            {
                foreach (var chip in smbus.listChip)
                {
                    foreach (var register in chip.listReg)
                    {
                        foreach (var bit in register.listBit)
                        {
                            // The row name is the bit's name, so bits that share a name are all
                            // hidden by one hide entry.
                            string strHead = bit.Name;
                            //输出定义，不出现在界面
                            if (bit.nFormat == (uint)Common.SMBUS.NumType.OUTPUT)
                                continue;
                            if (!listHideParam.Contains(strHead))
                            {
                                nCount++;
                            }
                        }
                    }
                }
                return nCount;
            }
            catch (Exception ex)
            {
                // Any exception while walking the lists is logged and the count reached so far is
                // returned, so a layout gets a partial count instead of failing.
                Common.LogFile.LogErr(ex.ToString());
                return nCount;
            }
        }

        /// <summary>
        /// 获取顶部某个小图片位置
        /// 按从右往左
        /// </summary>
        /// <param name="nPos"></param>
        /// <returns></returns>
        public Rectangle GetStatusFlashRect(int nPos)
        {
            // Slot squares are CellValueHeight on each side and step to the right as nPos grows,
            // starting 2 pixels inside the left blank and just below the black band and the bulge.
            // For example, with rect.X 100, BlankWidth 4 and CellValueHeight 16, slot 2 starts at
            // x = 100 + 4 + 2 + 32 = 138.
            return new Rectangle(_rect.X + _panelChlView.BlankWidth + 2 + _panelChlView.CellValueHeight * nPos, _rect.Y + _panelChlView.BlackHeight + _panelChlView.BulgeHeight + 2, _panelChlView.CellValueHeight, _panelChlView.CellValueHeight);
        }

        /// <summary>
        /// The first status square (slot 0), where the panel looks for a click on the formation mark
        /// and for a protected channel's alarm.
        /// </summary>
        public Rectangle GetStatusFlashRect()
        {
            return GetStatusFlashRect(0);
        }
        /// <summary>
        /// Paints the cell: first the frame colour over the whole rectangle, then the channel
        /// colour over the body and over the narrower bulge strip on top. iBulge sets the bulge
        /// width: with a width of 120 and iBulge 4, the bulge is inset 30 on each side and is 60
        /// wide.
        /// </summary>
        protected void DrawBatteryBackground(Graphics g, Rectangle rect, int iBulge)
        {
            // The channel colour comes from the configured colour table; an empty colour falls
            // back to the panel's default cell background.
            Color colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            if (colorTag.IsEmpty) colorTag = _panelChlView._colorCellBackground;

            //画框
            using (Brush brs = new SolidBrush(_panelChlView._colorCellFrameBackground))
            {
                g.FillRectangle(brs, rect);
            }
            using (Brush brs = new SolidBrush(colorTag))
            {
                // The body is inset by BlankWidth on each side, starts below the black band and
                // the bulge, and leaves a black band at the bottom.
                g.FillRectangle(brs, rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width - _panelChlView.BlankWidth * 2, rect.Height - _panelChlView.BlackHeight * 2 - _panelChlView.BulgeHeight);
                // The bulge strip sits directly under the top black band and is BulgeHeight tall,
                // so together with the body it forms the battery outline.
                g.FillRectangle(brs, rect.Left + rect.Width / iBulge, rect.Top + _panelChlView.BlackHeight, rect.Width - rect.Width / iBulge * 2, _panelChlView.BulgeHeight);
            }
        }

        /// <summary>
        /// Same drawing as DrawBatteryBackground, but during a KB test on a fixture node the fill
        /// colour shows the channel's test result from AutoLineConfig.
        /// </summary>
        protected void KBDrawBatteryBackground(Graphics g, Rectangle rect, int iBulge)
        {
            Color colorTag = new Color();
            // The result colours apply only while KbTeststart is set and the panel's node type is
            // fixture; otherwise the normal channel colour is used.
            if (_panelChlView.AutoLineConfig.KbTeststart == true && _panelChlView.GetNodeType == NodeEx.type.fixture)
            {
                Common.SysSet.UploadData tempatracking = new Common.SysSet.UploadData();
                // With no result stored for this channel, the channel colour is used as if no test
                // were running.
                if (Getchlresult(ref tempatracking))
                {
                    // When DCR selection is in use, the four capacitance/resistance pass-fail
                    // combinations pick the four SetStartColor entries, so that array must hold at
                    // least four colours. A captype or restype other than 0 or 1 leaves the colour
                    // empty, which falls back to the default background.
                    if (_panelChlView.AutoLineConfig.SupCapInput.DcrSelecUseing)
                    {
                        if (tempatracking.captype == 1 && tempatracking.restype == 1)
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetStartColor[0];
                        }
                        else if (tempatracking.captype == 1 && tempatracking.restype == 0)
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetStartColor[3];
                        }
                        else if (tempatracking.captype == 0 && tempatracking.restype == 1)
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetStartColor[2];
                        }
                        else if (tempatracking.captype == 0 && tempatracking.restype == 0)
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetStartColor[1];
                        }
                    }
                    else
                    {
                        // Without DCR selection only captype decides: 1 uses entry 0 and any other
                        // value uses entry 1.
                        if (tempatracking.captype == 1)
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetStartColor[0];
                        }
                        else
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetStartColor[1];
                        }
                    }
                }
                else
                {
                    colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                }
            }
            else
            {
                colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            }
            // The new Color() starting value is empty, so every path that picked no colour ends
            // with the panel's default background.
            if (colorTag.IsEmpty) colorTag = _panelChlView._colorCellBackground;
            using (Brush brs = new SolidBrush(_panelChlView._colorCellFrameBackground))
            {
                g.FillRectangle(brs, rect);
            }
            using (Brush brs = new SolidBrush(colorTag))
            {
                g.FillRectangle(brs, rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width - _panelChlView.BlankWidth * 2, rect.Height - _panelChlView.BlackHeight * 2 - _panelChlView.BulgeHeight);
                g.FillRectangle(brs, rect.Left + rect.Width / iBulge, rect.Top + _panelChlView.BlackHeight, rect.Width - rect.Width / iBulge * 2, _panelChlView.BulgeHeight);
            }
        }

        /// <summary>
        /// Draws a one-pixel outline around the body and the bulge, with one colour on the left and
        /// top edges and another on the right and bottom edges, which gives a 3D look.
        /// </summary>
        protected void DrawBattery3DLine(Graphics g, Rectangle rect, int iBulge)
        {
            //画立体边框
            Point topLeft1 = new Point(rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);
            Point topRight1 = new Point(rect.Right - _panelChlView.BlankWidth - 1, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);
            Point bottomRight1 = new Point(rect.Right - _panelChlView.BlankWidth - 1, rect.Bottom - _panelChlView.BlackHeight);
            Point bottomLeft1 = new Point(rect.Left + _panelChlView.BlankWidth, rect.Bottom - _panelChlView.BlackHeight);

            // Corners 2 are the bulge's top corners and corners 3 are where the bulge meets the
            // body's top edge.
            Point topLeft2 = new Point(rect.Left + rect.Width / iBulge, rect.Top + _panelChlView.BlackHeight);
            Point topRight2 = new Point(rect.Right - rect.Width / iBulge, rect.Top + _panelChlView.BlackHeight);
            Point topRight3 = new Point(rect.Right - rect.Width / iBulge, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);
            Point topLeft3 = new Point(rect.Left + rect.Width / iBulge, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight);

            Color colorLeft = _panelChlView._color3DHilight;
            Color colorRight = _panelChlView._color3DHilight;
            // A running channel gets highlight on the left and top and shadow on the right and
            // bottom, which looks raised; any other channel gets the reverse, which looks pressed
            // in.
            if (_channel.IsRunning)
            {
                colorLeft = _panelChlView._color3DHilight;
                colorRight = _panelChlView._color3DShadow;
            }
            else
            {
                colorLeft = _panelChlView._color3DShadow;
                colorRight = _panelChlView._color3DHilight;
            }


            // The first pen draws the left side, the body's top on both sides of the bulge, and
            // the bulge's left side and top.
            using (Pen pn = new Pen(colorLeft, 1.0f))
            {
                g.DrawLine(pn, topLeft1, bottomLeft1);
                g.DrawLine(pn, topLeft1, topLeft3);
                g.DrawLine(pn, topLeft3, topLeft2);

                g.DrawLine(pn, topLeft2, topRight2);

                g.DrawLine(pn, topRight3, topRight1);
            }

            // The second pen draws the bulge's right side, the body's right side and the bottom.
            using (Pen pn = new Pen(colorRight, 1.0f))
            {
                g.DrawLine(pn, topRight2, topRight3);
                g.DrawLine(pn, topRight1, bottomRight1);
                g.DrawLine(pn, bottomRight1, bottomLeft1);
            }
        }

        /// <summary>
        /// Draws a yellow 3-pixel border only for selected channels.
        /// </summary>
        protected void DrawSelectedBolder(Graphics g, Rectangle rect)
        {
            if (!_channel.IsSelect) return;

            // rect is a copy, so shrinking it by 2 on each side keeps the thick pen inside the
            // cell without changing the caller's rectangle.
            rect.Inflate(-2, -2);

            using (Pen p = new Pen(Color.Yellow, 3.0f))
            {
                g.DrawRectangle(p, rect);
            }
        }

        /// <summary>
        /// Draws a large translucent lock glyph over the cell for locked channels, using the first
        /// family of the loaded icon font collection.
        /// </summary>
        protected void DrawLockBackgroundPattern(Graphics g, Rectangle rect, bool isSmall = false)
        {
            // Without any loaded font family there is no glyph to draw, so nothing is painted.
            if (Common.FontGra.FontImages.FontCollection.Families.Length < 1) return;
            if (!_channel.Locked && !_channel.mesLocked) return;

            // The grey colour is for a normal lock; a MES lock replaces it with blue, so a channel
            // with both locks is drawn blue.
            Color colorAlp = Color.FromArgb(220, 131, 139, 139);
            if (_channel.mesLocked)
                colorAlp = Color.FromArgb(220, 0, 191, 255);

            // The glyph size is half of the shorter side; for a 120 by 80 cell that is 40. The
            // integer division happens before the conversion to float.
            float nFontSize = Math.Min(rect.Height, rect.Width) / 2;

            using (Brush brs = new SolidBrush(colorAlp))
            {
                using (Font f = new System.Drawing.Font(Common.FontGra.FontImages.FontCollection.Families[0], nFontSize))
                {
                    // The glyph is selected by a fixed code point inside the icon font and centred
                    // with the panel's centre format.
                    g.DrawString(Char.ConvertFromUtf32(34), f, brs, rect, _panelChlView._stringFormatCenter);
                }
            }
        }

        /// <summary>
        /// 奇数减1
        /// </summary>
        /// <param name="v"></param>
        private void OddNumberMinusOne(ref int v)
        {
            // Rounds an odd value down by one: 7 becomes 6 and 8 stays 8. Because C# remainder
            // keeps the sign, -3 becomes -4.
            if (v % 2 != 0)
                v -= 1;
        }

        /// <summary>
        /// 两圆弧间距不得小于3
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="nOuterArc">外圈圆弧直径</param>
        /// <param name="RadianSpacing">圆弧间间距</param>
        private void DrawinglockHead(Graphics g, Pen pen, int x, int y, int nOuterArc, int RadianSpacing)
        {
            //外圈圆弧
            g.DrawArc(pen, new Rectangle(x + nOuterArc / 2, y + nOuterArc / 2, nOuterArc, nOuterArc), 180, 180);
            //内圈圆弧
            g.DrawArc(pen, new Rectangle(x + (nOuterArc + RadianSpacing) / 2, y + (nOuterArc + RadianSpacing) / 2, nOuterArc - RadianSpacing, nOuterArc - RadianSpacing), 180, 180);

            // For the legs, "buttom" is the smaller y, just above the arcs' centre line, and "top"
            // is the larger y, RadianSpacing / 2 below it. With y 0, nOuterArc 10 and
            // RadianSpacing 4, the legs run from y 9 to y 12.
            int buttom = y + nOuterArc - 1;
            int top = y + nOuterArc + RadianSpacing / 2;
            //锁上的第1个吧子
            int x1 = x + nOuterArc / 2;
            // The first leg drops from the left end of the outer arc; with x 0, nOuterArc 10 and
            // spacing 4 it is at x 5.
            g.DrawLine(pen, new Point(x1, buttom), new Point(x1, top));
            //锁上的第2个吧子
            x1 = x + (nOuterArc + RadianSpacing) / 2;
            // The second leg sits at the left end of the inner arc; with the same numbers it is at
            // x 7.
            g.DrawLine(pen, new Point(x1, buttom), new Point(x1, top));

            //锁上的第3个吧子
            x1 = x + nOuterArc / 2 + nOuterArc - RadianSpacing / 2;
            // The third leg sits at the right end of the inner arc, x 5 + 10 - 2 = 13 in the same
            // example.
            g.DrawLine(pen, new Point(x1, buttom), new Point(x1, top));

            //锁上的第4个吧子
            x1 = x + nOuterArc / 2 + nOuterArc;
            // The fourth leg sits at the right end of the outer arc, x 15, so the two arcs and
            // four legs form the shackle's two bands.
            g.DrawLine(pen, new Point(x1, buttom), new Point(x1, top));
        }
        /// <summary>
        /// Draws a rounded rectangle outline from four straight edges and four quarter arcs; each
        /// arc is drawn in a square twice the radius wide, in the matching corner.
        /// </summary>
        private void drawRoundedRect(Graphics g, Pen pen, int x, int y, int width, int height, int radius)
        {
            // Each edge runs one pixel further into the corner at both ends so that it meets the
            // arc without a gap.
            g.DrawLine(pen, new PointF(x + radius - 1, y), new PointF(x + width - radius + 1, y)); // top edge
            g.DrawLine(pen, new PointF(x + radius - 1, y + height), new PointF(x + width - radius + 1, y + height)); // bottom edge
            g.DrawLine(pen, new PointF(x, y + radius - 1), new PointF(x, y + height - radius + 1)); // left edge
            g.DrawLine(pen, new PointF(x + width, y + radius - 1), new PointF(x + width, y + height - radius + 1)); // right edge

            // The arcs start at 180, 270, 90 and 0 degrees, clockwise from the positive x axis,
            // and each sweeps 90 degrees, one per corner.
            g.DrawArc(pen, new Rectangle(x, y, radius * 2, radius * 2), 180, 90); // top-left corner
            g.DrawArc(pen, new Rectangle(x + width - radius * 2, y, radius * 2, radius * 2), 270, 90); // top-right corner
            g.DrawArc(pen, new Rectangle(x, y + height - radius * 2, radius * 2, radius * 2), 90, 90); // bottom-left corner
            g.DrawArc(pen, new Rectangle(x + width - radius * 2, y + height - radius * 2, radius * 2, radius * 2), 0, 90); // bottom-right corner
        }

        /// <summary>
        /// Shows the resume-forbidden image in the next status slot when the channel is in a
        /// stopped-like state and may not be resumed.
        /// </summary>
        protected void DrawForbit(Graphics g, ref int nPos)
        {
            // Only protect, stop, pause and manual-preparing states can show this mark; running or
            // idle channels never do.
            if (_channel.WorkTypee == Common.WorkType.type.PROTECT || _channel.WorkTypee == Common.WorkType.type.STOP || _channel.WorkTypee == Common.WorkType.type.PAUSE || _channel.WorkTypee == Common.WorkType.type.MANUAL_PREPAREING)
            {
                if (_channel.ForbidResume)
                {
                    Image img = _panelChlView.LookForImg("no");
                    // A missing image returns before nPos advances, so the following icons move
                    // one slot to the left.
                    if (img == null)
                    {
                        return;
                    }
                    // Takes slot nPos and then advances the shared counter for the next icon.
                    Rectangle rt1 = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                    g.DrawImage(img, rt1, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                }
            }
        }
        /// <summary>
        /// Shows the language-mismatch image in the next status slot when IsLanguageValid returns
        /// false.
        /// </summary>
        protected void DrawLanguageFlash(Graphics g, ref int nPos)
        {
            // IsLanguageValid returns true for clients, channels, devices or ports it cannot
            // check, so in those cases nothing is drawn.
            if (!IsLanguageValid())
            {
                Image img = _panelChlView.LookForImg("zhong");
                if (img == null)
                {
                    return;
                }
                Rectangle rt1 = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                g.DrawImage(img, rt1, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 画锁通道
        /// </summary>
        /// <param name="g"></param>
        /// <param name="nPos"></param>
        protected void DrawChlLockFlash(Graphics g, ref int nPos)
        {
            // A MES lock takes priority and returns early, so at most one lock icon is drawn and
            // only one slot is used.
            if (_channel.mesLocked)
            {
                System.Drawing.Image img = _panelChlView.LookForImg("mesLock");
                if (img == null)
                {
                    return;
                }
                // The drawn square is stored in _Rtlock, which the panel can read through Rtlock.
                _Rtlock = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                g.DrawImage(img, _Rtlock, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                return;
            }
            // A normal lock is checked only when there is no MES lock.
            if (_channel.Locked)
            {
                System.Drawing.Image img = _panelChlView.LookForImg("chlLock");
                if (img == null)
                {
                    return;
                }
                _Rtlock = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                g.DrawImage(img, _Rtlock, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// Overlays "NG" with a pink-to-yellow gradient and a dark one-pixel shadow when the
        /// channel is marked NG; the large layout centres it in the main area, the small one aligns
        /// it to the right.
        /// </summary>
        protected void DrawChlNGFlash(Graphics g, bool IsLarge = false)
        {
            // The main area is converted to drawing coordinates before the NG test, so the
            // rectangle is ready for either layout.
            Rectangle rtBorder = _panelChlView.GetCellClientRectangle(_rectMain);
            if (_channel.chlNG)
            {
                StringFormat strF = new StringFormat();
                float nsize = 0;
                // Large cells: the text box loses 40 pixels at the bottom, is centred both ways
                // and uses three times the cell font size.
                if (IsLarge)
                {
                    rtBorder = new Rectangle(rtBorder.X, rtBorder.Y, rtBorder.Width, rtBorder.Height - 40);
                    strF.LineAlignment = StringAlignment.Center;
                    strF.Alignment = StringAlignment.Center;
                    nsize = _panelChlView.CellFont.Size * 3;
                }
                else
                {
                    // Small cells: the box moves down 12 pixels and loses 4 pixels on the right,
                    // so the far-aligned text clears the border, at 1.2 times the cell font size.
                    rtBorder = new Rectangle(rtBorder.X, rtBorder.Y + 12, rtBorder.Width - 4, rtBorder.Height);
                    strF.Alignment = StringAlignment.Far;
                    nsize = _panelChlView.CellFont.Size * 1.2f;
                }
                Color c1 = Color.HotPink;
                Color c2 = Color.Yellow;
                using (Brush brs = new System.Drawing.Drawing2D.LinearGradientBrush(rtBorder, c1, c2, LinearGradientMode.ForwardDiagonal))
                {
                    using (Font ft = new Font("Adobe Gothic Std", nsize, FontStyle.Bold))
                    {
                        using (Brush brs1 = new SolidBrush(Color.FromArgb(80, 0, 0, 0)))
                        {
                            // The shadow is drawn first with 80-alpha black, offset one pixel down
                            // and to the right, and the gradient text is drawn over it.
                            Rectangle rt1 = new Rectangle(rtBorder.X + 1, rtBorder.Y + 1, rtBorder.Width, rtBorder.Height);
                            g.DrawString("NG", ft, brs1, rt1, strF);
                        }
                        g.DrawString("NG", ft, brs, rtBorder, strF);
                    }
                }
            }
        }
        /// <summary>
        /// Draws the reserve-pause indicators into the next status slots: a blinking image while a
        /// reserve-pause timeout is counting in a paused state, otherwise a green circle with "P"
        /// and an optional step or cycle number, followed by a "T" badge when a pre-time reserve is
        /// set.
        /// </summary>
        protected void DrawReservePauseFlash(Graphics g, ref int nPos)
        {
            // Paused and manual-preparing channels may show the timeout image; every other state
            // can show only the "P" badge.
            if (_channel.WorkTypee == Common.WorkType.type.PAUSE || _channel.WorkTypee == Common.WorkType.type.MANUAL_PREPAREING)
            {
                // A positive timeout shows the image instead of the "P" badge.
                if (_channel.ReservePauseTimeOut > 0)
                {
                    Image img = _panelChlView.LookForImg("reserve");
                    if (img == null)
                    {
                        return;
                    }
                    // The slot is taken and nPos advanced on every frame, so the icons after it do
                    // not shift while the image blinks.
                    _rtReservePause = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                    // The image is drawn only on even animation frames, so it blinks at half the
                    // panel's frame rate.
                    if (_panelChlView._runningImageIndex % 2 == 0)
                    {
                        g.DrawImage(img, _rtReservePause, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                    }
                    //暂停到设置的步次或者条件预留暂停暂时都不显示了，能满足超时的情况下不用显示
                    //理由是如果超时的话， 用户已经知道预留即将解除了不需要再显示这些东西了
                }
                else
                {
                    // Without a timeout, a paused channel shows the same "P" badge as in any other
                    // state.
                    if (_channel.HaveReservePause)
                    {
                        _rtReservePause = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                        _rtReservePause.Inflate(0, -1);
                        string strHead = "P";
                        // The step number is used first; 0 and 65535 are both skipped, and then
                        // the cycle is tried, which skips 0 and 4294967295. For example, step 3
                        // gives "P3", and step 0 with cycle 5 gives "P5".
                        if (_channel.ReservePauseStep != 0 && _channel.ReservePauseStep != 65535)
                        {
                            strHead = string.Format("P{0}", _channel.ReservePauseStep);
                        }
                        else if (_channel.ReservePauseCycle != 0 && _channel.ReservePauseCycle != 4294967295)
                        {
                            strHead = string.Format("P{0}", _channel.ReservePauseCycle);
                        }
                        // The badge width follows the text length plus 4 pixels, so "P12" gives a
                        // wider ellipse than "P" while the slot's left edge stays put.
                        _rtReservePause.Width = Common.ValueValidate.GetLength(strHead, _panelChlView.CellValueHeight) + 4;
                        using (Pen pen = new Pen(Color.LimeGreen, 1.0f))
                        {
                            g.DrawEllipse(pen, _rtReservePause);
                        }
                        g.DrawString(strHead, _panelChlView.CellFont, _panelChlView._brushChlID, _rtReservePause, _panelChlView._stringFormatCenter);
                        //图片要左贴
                    }
                    else
                    {
                        // With no reserve pause, the stored square is set to empty so
                        // RtReservePause reports nothing.
                        _rtReservePause = Rectangle.Empty;
                    }
                }
            }
            else
            {
                // Same "P" badge logic as in the paused branch, used for every state other than
                // pause and manual preparing.
                if (_channel.HaveReservePause)
                {
                    _rtReservePause = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                    _rtReservePause.Inflate(0, -1);
                    string strHead = "P";
                    if (_channel.ReservePauseStep != 0 && _channel.ReservePauseStep != 65535)
                    {
                        strHead = string.Format("P{0}", _channel.ReservePauseStep);
                    }
                    else if (_channel.ReservePauseCycle != 0 && _channel.ReservePauseCycle != 4294967295)
                    {
                        strHead = string.Format("P{0}", _channel.ReservePauseCycle);
                    }
                    _rtReservePause.Width = Common.ValueValidate.GetLength(strHead, _panelChlView.CellValueHeight) + 4;
                    using (Pen pen = new Pen(Color.LimeGreen, 1.0f))
                    {
                        g.DrawEllipse(pen, _rtReservePause);
                    }
                    g.DrawString(strHead, _panelChlView.CellFont, _panelChlView._brushChlID, _rtReservePause, _panelChlView._stringFormatCenter);
                    //图片要左贴
                }
                else
                {
                    _rtReservePause = Rectangle.Empty;
                }
            }
            //预留T画框
            if (_channel.HaveReservePausePreTime)
            {
                // The "T" badge takes the slot after any "P" mark, using the same sizing as the
                // "P" badge.
                Rectangle rt = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(nPos++));
                rt.Inflate(0, -1);
                string strHead = "T";
                rt.Width = Common.ValueValidate.GetLength(strHead, _panelChlView.CellValueHeight) + 4;
                using (Pen pen = new Pen(Color.LimeGreen, 1.0f))
                {
                    g.DrawEllipse(pen, rt);
                }
                g.DrawString(strHead, _panelChlView.CellFont, _panelChlView._brushChlID, rt, _panelChlView._stringFormatCenter);
                // The badge square is stored for RtReservePausePreTime only when it is drawn.
                _rtReservePausePreTime = rt;
            }

        }


        /// <summary>
        /// Draws the main state image in status slot 0, chosen from the online flags, work type and
        /// step, with an animation frame index for running channels and blinking for protected
        /// ones.
        /// </summary>
        protected void DrawStatusFlash(Graphics g)
        {
            try
            {
                // Always slot 0, whatever slot counter the other status helpers are using.
                Rectangle rt1 = _panelChlView.GetCellClientRectangle(GetStatusFlashRect(0));

                string strImg = string.Empty;
                // If either the channel or its auxiliary link is offline, no state image is drawn.
                if (!_channel.IsOnline || !_channel.IsAuxOnline)
                {
                    strImg = string.Empty;
                }
                else if (_channel.WorkTypee == Common.WorkType.type.NULL)//无测试
                {
                    // A channel with no test work type shows the finished image.
                    strImg = "Finish";
                }
                else if (_channel.WorkTypee == Common.WorkType.type.RUNNING)//正常测试
                {
                    // End and manual steps show no running image, and the method returns.
                    if (_channel.StepType == Common.StepType.type.END || _channel.StepType == Common.StepType.type.MANUAL)
                    {
                        return;
                    }
                    // Charge or discharge is taken from the step type first; a step that is
                    // neither uses the sign of the current.
                    bool isCharge = true;
                    if (Common.StepType.IsCharge(_channel.StepType))
                    {
                        isCharge = true;
                    }
                    else if (Common.StepType.IsDisCharge(_channel.StepType))
                    {
                        isCharge = false;
                    }
                    else if (_channel.Curr >= 0)
                    {
                        // Zero current counts as charging, so Curr 0 shows the charge animation.
                        isCharge = true;
                    }
                    else
                    {
                        isCharge = false;
                    }
                    if (isCharge)
                    {
                        // The frame index is part of the image name, so frame 3 looks up "Chg3";
                        // each frame needs its own image.
                        strImg = string.Format("Chg{0}", _panelChlView._runningImageIndex);
                    }
                    else
                    {
                        strImg = string.Format("DChg{0}", _panelChlView._runningImageIndex);
                    }
                }
                else if (_channel.WorkTypee == Common.WorkType.type.STOP)//停止
                {
                    strImg = "Stop";
                }
                else if (_channel.WorkTypee == Common.WorkType.type.PROTECT)//保护
                {
                    // A protected channel blinks only while its voice-light state is nonzero;
                    // otherwise the protect image stays on.
                    if (_channel.VoiceLightState != 0)
                    {
                        if (_panelChlView._runningImageIndex % 2 == 0)
                        {
                            strImg = "Protect";
                        }
                    }
                    else
                    {
                        strImg = "Protect";
                    }
                }
                else if (_channel.WorkTypee == Common.WorkType.type.PROTECT_NO_DELETE) //保护
                {
                    // PROTECT_NO_DELETE always blinks the protect image, drawn on even frames
                    // only.
                    if (_panelChlView._runningImageIndex % 2 == 0)
                    {
                        strImg = "Protect";
                    }
                }
                else if (_channel.WorkTypee == Common.WorkType.type.PAUSE || _channel.WorkTypee == Common.WorkType.type.MANUAL_PREPAREING)//暂停
                {
                    strImg = "Pause";
                }
                // A blank name means no image for this state or frame, so nothing is drawn.
                if (string.IsNullOrWhiteSpace(strImg))
                {
                    return;
                }
                // Images come from the panel by name; a missing image is skipped without error.
                Image img = _panelChlView.LookForImg(strImg);
                if (img == null)
                {
                    return;
                }
                g.DrawImage(img, rt1, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }
            catch (Exception ex)
            {
                // Drawing errors are logged and swallowed so one cell cannot stop the panel's
                // paint.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 移到下一行
        /// </summary>
        /// <param name="rect"></param>
        protected void NextMainRect(ref Rectangle rect)
        {
            // Moves a row rectangle down by one row height, CellValueHeight, so subclasses can
            // stack value rows.
            rect.Y += _panelChlView.CellValueHeight;
        }
        /// <summary>
        /// 清除通道ID值
        /// </summary>
        public void ClearTempInfo()
        {
            // Clears the cached ID text so the next DrawChlID rebuilds it; needed after any change
            // to the IDs, parallel channels, Remark, node type or start mode.
            _chlIDStr = string.Empty;
        }
        /// <summary>
        /// Draws the channel ID text centred in rect. The text is built once, from the node type,
        /// device type and start mode, and then reused from _chlIDStr.
        /// </summary>
        protected void DrawChlID(Graphics g, Rectangle rect)
        {
            // A cached non-blank ID is drawn as is; a blank result is never cached, so it is
            // rebuilt on each call.
            if (!string.IsNullOrWhiteSpace(_chlIDStr))
            {
                g.DrawString(_chlIDStr, _panelChlView.CellFont, _panelChlView._brushChlID, rect, _panelChlView._stringFormatCenter);
                return;
            }
            string strChlID = string.Empty;
            if (_nodeType == NodeEx.type.device)
            {
                // Device nodes use one of four formats: the combined unit-channel pair for OTHERS
                // devices; in LG mode a unit letter computed as 'A' - 1 + (DevID - 1) * 5 +
                // UnitID, so DevID 2, UnitID 1 and ChlID 4 give "F-4"; the ALROREN_12W numbering;
                // or the display IDs with any parallel channels appended.
                if (_panelChlView.DevType == Common.DevType.type.OTHERS)
                {
                    strChlID = string.Format("{0}-{1}", _channel.CombUnitID, _channel.CombChlID);
                }
                else if (_systemConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG)
                {
                    //字母单元格式
                    strChlID = (char)('A' - 1 + (_channel.DevID - 1) * 5 + _channel.UnitID) + "-" + _channel.ChlID;
                }
                else if (_systemConfig.sysSet.StartModee == Common.SystemSet.StartMode.ALROREN_12W)
                {
                    //A1#1-16
                    if (_channel.Index / 48 == 0)
                    {
                        // In ALROREN_12W mode the first 48 channel indexes get an odd number and
                        // later ones an even number, from the device's position within its PLC.
                        // With DevCountEachPlc 4 and DevID 6, the position is 2, so Index 10 gives
                        // "3#11".
                        strChlID = ((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1) * 2 - 1 + "#" + (_channel.Index % 48 + 1);
                    }
                    else
                    {
                        // The second group gets the even number for the same position: DevID 6
                        // with Index 50 gives "4#3", since 50 % 48 + 1 is 3.
                        strChlID = ((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1) * 2 + "#" + (_channel.Index % 48 + 1);
                    }
                }
                else
                {
                    // The default device format is "unit-channel"; each parallel channel adds
                    // another pair after a space, for example "1-2 1-3".
                    strChlID = string.Format("{0}-{1}", _channel.UnitIDDisplay, _channel.ChlIDDisplay);
                    for (int i = 0; i < _channel.ParallChls.Count; i++)
                    {
                        strChlID += string.Format(" {0}-{1}", _channel.ParallChls[i].UnitIDDisplay, _channel.ParallChls[i].ChlIDDisplay);
                    }
                }
            }
            else if (_nodeType == NodeEx.type.fixture)
            {
                // Fixture nodes take their numbering from the channel's Remark instead of device
                // IDs.
                if (_systemConfig.sysSet.StartModee == Common.SystemSet.StartMode.LG)
                {
                    //字母单元格式
                    int unitId = 0;
                    int chlId = 0;
                    // In LG mode Remark must hold an integer channel number; int.Parse throws on
                    // any other text.
                    chlId = int.Parse(_channel.Remark);
                    // Every 16 channels form one unit; 65 is the ASCII code of 'A', so channels 1
                    // to 16 get 'A' and channel 17 gets 'B'.
                    int unit = ((chlId - 1) / 16) + 65;
                    // The remainder gives the position within the unit, and 0 becomes 16, so
                    // channel 16 is "A-16" and channel 17 is "B-1".
                    unitId = chlId % 16;
                    if (unitId == 0)
                    {
                        unitId = 16;
                    }
                    strChlID = (char)unit + "-" + unitId;
                }
                else if (_systemConfig.sysSet.StartModee == Common.SystemSet.StartMode.ALROREN_12W)
                {
                    //A1#1-16
                    if (_channel.Index / 48 == 0)
                    {
                        // Same ALROREN_12W numbering as for device nodes.
                        strChlID = ((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1) * 2 - 1 + "#" + (_channel.Index % 48 + 1);
                    }
                    else
                    {
                        strChlID = ((_channel.DevID - 1) % _panelChlView.AutoLineConfig.DevCountEachPlc + 1) * 2 + "#" + (_channel.Index % 48 + 1);
                    }
                }
                else
                {
                    // In other start modes the fixture shows Remark exactly as stored.
                    strChlID = _channel.Remark;
                }
            }
            else
            {
                // Any other node type includes the device ID: "dev-unit-channel", plus one triple
                // per parallel channel.
                strChlID = string.Format("{0}-{1}-{2}", _channel.DevID, _channel.UnitIDDisplay, _channel.ChlIDDisplay);
                for (int i = 0; i < _channel.ParallChls.Count; i++)
                {
                    strChlID += string.Format(" {0}-{1}-{2}", _channel.ParallChls[i].DevID, _channel.ParallChls[i].UnitIDDisplay, _channel.ParallChls[i].ChlIDDisplay);
                }
            }
            // The cache is filled even when the text is blank, but the check above treats blank as
            // not cached.
            _chlIDStr = strChlID;
            g.DrawString(strChlID, _panelChlView.CellFont, _panelChlView._brushChlID, rect, _panelChlView._stringFormatCenter);
        }
        /// <summary>
        /// Draws the 1-based cycle number followed by step IDs, right-aligned, for channels that
        /// have a test; idle channels and channels without a step show nothing.
        /// </summary>
        protected void DrawCycleStepID(Graphics g, Rectangle rect, SolidBrush brush)
        {
            if (_channel.WorkTypee == Common.WorkType.type.NULL)
            {
                return;
            }
            string strChlID = string.Empty;
            //2.0也要显示循环号-工步号
            if (_channel.DevType >= Common.DevType.type.XWJ4)
            {
                // Device types from XWJ4 upward need a sub-step list; an empty or missing list
                // draws nothing.
                if (_channel.SubStepID == null || _channel.SubStepID.Count() <= 0)
                {
                    return;
                }
                // The stored cycle is 0-based; Cycle 0 with sub-steps [3, 1] gives "1-3-1".
                uint nCyc = _channel.Cycle + 1;
                strChlID = nCyc.ToString();
                foreach (var item in _channel.SubStepID)
                {
                    strChlID = strChlID + "-" + item;
                }
            }
            else
            {
                // Older devices use a single step ID, and step 0 means there is nothing to show.
                if (_channel.StepID == 0)
                {
                    return;
                }
                // For example, Cycle 2 and StepID 5 give "3-5".
                strChlID = string.Format("{0}-{1}", _channel.Cycle + 1, _channel.StepID);
            }
            g.DrawString(strChlID, _panelChlView.CellFont, brush, rect, _panelChlView._stringFormatFar);
        }

        /// <summary>
        /// Current range for scaling: the current step's range when nonzero, otherwise the
        /// channel's charge current range.
        /// </summary>
        protected float GetCurrRange()
        {
            if (_channel.CurrStepRange != 0)
            {
                return _channel.CurrStepRange;
            }
            return _channel.ChgCurrRange;
        }

        /// <summary>
        /// 查找通道对应的测试结果
        /// </summary>
        /// <returns></returns>
        public Boolean Getchlresult(ref Common.SysSet.UploadData temp)
        {
            // Linear search over the KB test results; the first entry that matches device ID,
            // device type, unit ID and channel ID is copied into temp.
            foreach (var chlitem in _panelChlView.AutoLineConfig.KbTestReslut)
            {
                if (chlitem._devID == _channel.DevID
                    && chlitem._devType == _channel.DevType
                    && chlitem._unitID == _channel.UnitID
                    && chlitem._chlID == _channel.ChlID)
                {
                    temp = chlitem;
                    return true;
                }
            }
            // With no match, temp is left as it was passed in and false is returned.
            return false;
        }
        /// <summary>
        /// 判断是否在中文模式下,中文模式下，返回true
        /// </summary>
        /// <returns></returns>
        protected bool IsLanguageValid()
        {
            //CurrentClient为NULL，表示是夹具里的通道或者是错误通道，这里忽略
            if (_currentClient == null || _channel == null)
                return true;

            //通道离线，忽略
            if (!_channel.IsOnline || !_channel.IsAuxOnline)
                return true;
            // When the configured UI language is Chinese or invalid there is nothing to compare,
            // so the check passes.
            if (_systemConfig.Language == Common.SysConfigParam.Language_Tpye.chinese || _systemConfig.Language == Common.SysConfigParam.Language_Tpye.invalid)
                return true;
            // The device is found through the current client by type and ID; an unknown device
            // passes the check.
            Common.Device dev = _currentClient.LookForDev((Common.DevType.type)_channel.DevType, _channel.DevID);
            if (dev == null)
                return true;
            // Each group of 8 real channels shares one language setting; RealChlID 17 reads port
            // 2.
            int nPort = _channel.RealChlID / 8;
            if (!dev.XwjLanguage.ContainsKey(nPort))
            {
                return true;
            }
            else
            {
                // Returns false, and so shows the mismatch mark, only when the port reports
                // Chinese while the configured language is something else; a port with no entry
                // passes.
                if (dev.XwjLanguage[nPort] == Common.SysConfigParam.Language_Tpye.chinese)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Voltage as a fraction of VoltRange, clamped to 0..1 and rounded to two decimals. Volt is
        /// divided by 10000 first, so Volt 36000 with VoltRange 5 gives 3.6 / 5 = 0.72.
        /// </summary>
        protected double VoltagePercentage()
        {
            double percentagevoltage = 0;
            // A negative voltage shows as 0 rather than a negative fill.
            if (_channel.Volt < 0)
            {
                percentagevoltage = 0.0;
            }
            else if ((_channel.Volt / 10000d) > _channel.VoltRange)
            {
                // Anything above the range is capped at a full 1.0.
                percentagevoltage = 1.0;
            }
            else
            {
                // Math.Round with two digits uses banker's rounding for exact midpoints.
                percentagevoltage = Math.Round((_channel.Volt / 10000d) / _channel.VoltRange, 2);
            }
            return percentagevoltage;
        }

        /// <summary>
        /// 画背景
        /// </summary>
        protected void Pief112DrawBatteryBackground(Graphics g, Rectangle rect, int iBulge)
        {
            // Starts as the empty colour; if no branch below sets a colour, the default cell
            // background is used.
            Color colorTag = new Color();
            // Without an auto-line configuration the normal channel colour is used.
            if (_panelChlView.AutoLineConfig != null)
            {
                // Voltage warning colours apply only when IsSetColor is on and the channel is
                // running; otherwise the channel colour is used.
                if (_panelChlView.AutoLineConfig.IsSetColor && _channel.WorkTypee == Common.WorkType.type.RUNNING)
                {
                    if (_panelChlView.AutoLineConfig.bVoltMore == true)
                    {
                        // The upper limit text is parsed and multiplied by 10 before comparing
                        // with the raw Volt, so "4.2" gives 42. A blank limit falls back to the
                        // channel colour.
                        if (!string.IsNullOrWhiteSpace(_panelChlView.AutoLineConfig.VoltMore) && _channel.Volt > double.Parse(_panelChlView.AutoLineConfig.VoltMore) * 10)
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetBeginColor[0];
                        }
                        else
                        {
                            colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                        }
                    }
                    else
                    {
                        colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                    }
                    // The lower-bound check runs after the upper one, unless the upper one already
                    // gave the warning colour.
                    if (_panelChlView.AutoLineConfig.bVoltLess == true && colorTag != _panelChlView.AutoLineConfig.SetBeginColor[0])
                    {
                        if (!string.IsNullOrWhiteSpace(_panelChlView.AutoLineConfig.VoltLess) && _channel.Volt < double.Parse(_panelChlView.AutoLineConfig.VoltLess) * 10)
                        {
                            colorTag = _panelChlView.AutoLineConfig.SetBeginColor[0];
                        }
                        else
                        {
                            colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                        }
                    }
                }
                else
                {
                    colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
                }
            }
            else
            {
                colorTag = _systemConfig.sysSet.ChlColorInfo.GetBlackColor(_channel);
            }
            // After the colour is chosen, the frame, body and bulge are filled exactly as in
            // DrawBatteryBackground.
            if (colorTag.IsEmpty) colorTag = _panelChlView._colorCellBackground;

            //画框
            using (Brush brs = new SolidBrush(_panelChlView._colorCellFrameBackground))
            {
                // The frame colour covers the whole rectangle first, so the gaps around the body
                // and the bulge show the frame colour.
                g.FillRectangle(brs, rect);
            }
            using (Brush brs = new SolidBrush(colorTag))
            {
                g.FillRectangle(brs, rect.Left + _panelChlView.BlankWidth, rect.Top + _panelChlView.BlackHeight + _panelChlView.BulgeHeight, rect.Width - _panelChlView.BlankWidth * 2, rect.Height - _panelChlView.BlackHeight * 2 - _panelChlView.BulgeHeight);
                g.FillRectangle(brs, rect.Left + rect.Width / iBulge, rect.Top + _panelChlView.BlackHeight, rect.Width - rect.Width / iBulge * 2, _panelChlView.BulgeHeight);
            }
        }

        /// <summary>
        /// 启动测试后
        /// </summary>
        public virtual void OnStartTest()
        {
        }
    }
}
