/*
 * Builds and drives the MiniCell form. The constructor stores the configuration and picks a UI
 * culture, then Init prepares the grid cell styles and wires one of two backends depending on
 * _isAutoLinePlus: AutoLinePlus, or AutoLine with its events. InitViewControlDisplay shows or
 * hides buttons and dock panels per StartMode. The row post-paint helpers DrawUpgradeImage and
 * DrawPlaceLockImage pick an icon for a row, and PlcStatusTypeImage places it in the grid column
 * whose ColType matches, adjusting for merged cells. ViewUpgradeWhenDoubleClice scans the same
 * upgrade windows to choose between opening the upgrade view and raising SelectedDev. The public
 * properties read from the AutoLinePlus static configuration or from _autoLine, depending on that
 * same flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using NwCaliUI;
using System.Threading;
using System.Drawing;
using System.Globalization;
using System.Resources;
using CommonCtrl;
using AutoLineProject;
using System.Xml.XPath;
using BTS;
using System.Linq.Expressions;

//2021-07-02
namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        private Dictionary<Int32, Boolean> _dictFixtureClampStatus = new Dictionary<int, bool>();
        /// <summary>
        /// The constructor replaces this default with strConfigName. The value is then passed to
        /// the AutoLine constructor and to the DCIR controls.
        /// </summary>
        private String _configFileName = "MiniCell";
        /// <summary>
        /// The constructor replaces this with the caller's instance. InitViewControlDisplay reads
        /// the start mode from it, and the DCIR controls get the same reference.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// These three styles are filled by InitDataGridStyle as clones of the grid's default
        /// style, so they share its font and background and differ only in text colour.
        /// </summary>
        private DataGridViewCellStyle _styleWarning = new DataGridViewCellStyle();
        private DataGridViewCellStyle _styleNormal = new DataGridViewCellStyle();
        private DataGridViewCellStyle _styleOffline = new DataGridViewCellStyle();
        private Dictionary<PlcStatus.type, FixDataGridViewCol> _dicFixStatusCol = new Dictionary<PlcStatus.type, FixDataGridViewCol>();


        private ContextMenuStrip _menuFixStatusHead = new ContextMenuStrip();
        private List<PlcStatus.type> _listPlcStatusDisplay = new List<PlcStatus.type>();

        /// <summary>
        /// Exposed read-only through the User property.
        /// </summary>
        private  String _user = String.Empty;

        public MiniCell(String strConfigName, SysConfigParam sysConfig, bool IsPlus = false)
        {
            InitializeComponent();
            // Appends the product version and a fixed label in parentheses to whatever caption
            // InitializeComponent set.
            this.Text = this.Text + String.Format(" {0}({1})", this.ProductVersion.ToString(), "2021.07.02");
            _sysConfig = sysConfig;
            _configFileName = strConfigName;
            _isAutoLinePlus = IsPlus;
            // The UI culture is changed only when _thread is not null. A language outside the four
            // listed cases falls to default and leaves the culture as it was.
            if (_thread != null)
            {
                switch (_sysConfig.Language)
                {
                    case SysConfigParam.Language_Tpye.Chinese:
                        _thread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                        break;
                    case SysConfigParam.Language_Tpye.English:
                        _thread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                        break;
                    case SysConfigParam.Language_Tpye.TraditionalChinese:
                        _thread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case SysConfigParam.Language_Tpye.Korean:
                        _thread.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
                        break;
                    default:
                        break;
                }
            }
            // Init must run after _isAutoLinePlus and _configFileName are assigned above, because
            // it branches on the flag and the AutoLine constructor uses the file name.
            Init();
            // Each of the four log boxes is given the same RTF header string before any text is
            // added to it.
            richTextBoxDpl.Rtf = "{\\rtf1\\ansi\\ansicpg936\\deff0\\deflang1033\\deflangfe2052";
            richTextBoxMES.Rtf = "{\\rtf1\\ansi\\ansicpg936\\deff0\\deflang1033\\deflangfe2052";
            richTextBoxOutput.Rtf = "{\\rtf1\\ansi\\ansicpg936\\deff0\\deflang1033\\deflangfe2052";
            richTextBoxFire.Rtf = "{\\rtf1\\ansi\\ansicpg936\\deff0\\deflang1033\\deflangfe2052";
            // Runs last, after the culture is chosen and Init has created the backend and set
            // control visibility.
            RefreshLanguage();
        }

        /// <summary>
        /// Builds the cell styles first, then the alarm window, then exactly one backend. On the
        /// AutoLine path, InitAutoLine must come before InitViewControlDisplay, because the
        /// Project80 and Project82 branches there hand AutoLinee (that is, _autoLine) to the DCIR
        /// controls. SetDCRConfig runs after those controls have been given their file name,
        /// backend and config. In modes other than Project80 it runs on a WX_DCIR1CH that received
        /// none of them.
        /// </summary>
        private void Init()
        {
            InitDataGridStyle();
            _showAlarmWnd = new ShowAlarm();
            if (_isAutoLinePlus)
            {
                InitAutoLinePlus();
                InitViewControlDisplayPlus();
            }
            else
            {
                InitAutoLine();
                InitViewControlDisplay();
                _WxDcir1Ch.SetDCRConfig();
            }
        }

        /// <summary>
        /// Starts each style from a clone of the grid's DefaultCellStyle so only the colours
        /// change. The offline style sets no SelectionForeColor, so a selected offline cell keeps
        /// the default selection text colour.
        /// </summary>
        private void InitDataGridStyle()
        {
            _styleWarning = dataGridViewFixtureStatus.DefaultCellStyle.Clone();
            _styleWarning.ForeColor = Color.Red;
            _styleWarning.SelectionForeColor = Color.Red;

            _styleNormal = dataGridViewFixtureStatus.DefaultCellStyle.Clone();
            _styleNormal.ForeColor = Color.LimeGreen;
            _styleNormal.SelectionForeColor = Color.LimeGreen;

            _styleOffline = dataGridViewFixtureStatus.DefaultCellStyle.Clone();
            _styleOffline.ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// Creates a new AutoLine from the config file name and system config, then subscribes this
        /// form's handlers to its events. Each call builds a fresh backend and adds these
        /// subscriptions to it.
        /// </summary>
        private void InitAutoLine()
        {
            _autoLine = new AutoLine.AutoLine(_configFileName, _sysConfig);
            _autoLine.ClientVersion = MainFrame.Title;
            _autoLine.AndonVersion = GetAndonVersion();
            _autoLine.Tip += _autoLine_Tip;
            _autoLine.MesTip += _autoLine_MesTip;
            _autoLine.DplTip += _autoLine_DplTip;
            _autoLine.FireAlarmInfoTip += _autoLine_FireAlarmInfoTip;
            _autoLine.StartResult += _autoLine_StartResult;
            _autoLine.FixStatusChanged += _autoLine_FixStatusChanged;
            _autoLine.ConnectedStatusChanged += _autoLine_ConnectedStatusChanged;
            _autoLine.PlcStatusChanged += _autoLine_PlcStatusChanged;
            _autoLine.StatusTimeOut += _autoLine_StatusTimeOut;
            _autoLine.AbnormalHintsEvent += OpenAbnormalHints;
            // MainThread is assigned with = rather than +=, so it holds only _autoLine_PopupTip
            // and replaces any earlier delegate.
            _autoLine.MainThread = _autoLine_PopupTip;
            _autoLine.PreventTypeEvent += OpenPreventTypeHit;
            _autoLine.AutoLineLoginUser += ShowLoginUser;
            _autoLine.AutoLineTrayCodeWnd += ShowAutoLineCodeWnd;
            _autoLine.AutoLineDevOfflineAlarmEvent += ShowDevOfflineAlarm;
            _autoLine.ShowCaliWindow += ShowCaliWnd;
            _autoLine.SelectFileWnddelegate += SelectXMlFileWnd;
            _autoLine.ShowTestData += ShowTestData;
            _autoLine.ShowCaliUIWnd += _autoLine_ShowCaliUIWnd;
            _autoLine.AutoLineCheckWnd += ShowAutoLineCheckWnd;
        }

        /// <summary>
        /// Sets visibility per start mode. btnStatistical, btnQueryMesLock and btnLog are only ever
        /// set to false here, so in other modes they keep the visibility they already had. The MES,
        /// Fire, DPL and DCR panels are assigned outright, so they end up either shown or hidden in
        /// every mode.
        /// </summary>
        private void InitViewControlDisplay()
        {
            SystemSet.StartMode mode = _sysConfig.sysSet.StartModee;

            if (mode == SystemSet.StartMode.Project53 || mode == SystemSet.StartMode.Project67)
            {
                btnStatistical.Visible = false;
            }
            // The MES lock query is shown only for ALDETOR modes, other than 53 and 67.
            if (!SystemSet.IsALDETOR(mode) || mode == SystemSet.StartMode.Project53 || mode == SystemSet.StartMode.Project67)
            {
                btnQueryMesLock.Visible = false;
            }
            // Hidden in every mode.
            btnMesErrList.Visible = false;

            //只有部分项目显示日志按钮
            if (mode != SystemSet.StartMode.Project17
                && !SystemSet.IsQHAutoProject(mode)
                && !SystemSet.IsLY3PtProj(mode)
                && !SystemSet.IsL52AutoProject(mode)
                && !SystemSet.IsC2AutoProject(mode)
                && mode != SystemSet.StartMode.Project67
                && mode != SystemSet.StartMode.Project53)
            {
                btnLog.Visible = false;
            }

            // The MES panel is shown for ALDETOR modes, except Project26 and Project36.
            dockContainerItemMES.Visible = SystemSet.IsALDETOR(mode)
                && mode != SystemSet.StartMode.Project26
                && mode != SystemSet.StartMode.Project36;

            // Reset to hidden first so that only the modes listed below end with the Fire panel
            // shown.
            dockContainerItemFire.Visible = false;
            if (mode == SystemSet.StartMode.Project53
                || mode == SystemSet.StartMode.Project36
                || mode == SystemSet.StartMode.Project67
                || SystemSet.IsL52AutoProject(mode)
                || SystemSet.IsLY3PtProj(mode)
                || SystemSet.IsC2AutoProject(mode))
            {
                dockContainerItemFire.Visible = true;
            }

            // Assigned outright, so every mode not in this list ends with the DPL panel hidden.
            dockContainerItemDPL.Visible = mode == SystemSet.StartMode.Project12
                || mode == SystemSet.StartMode.Project13
                || mode == SystemSet.StartMode.Project22
                || mode == SystemSet.StartMode.Project23
                || mode == SystemSet.StartMode.Project17
                || mode == SystemSet.StartMode.Project26
                || mode == SystemSet.StartMode.Project25
                || SystemSet.IsWX(mode)
                || SystemSet.IsQHAutoProject(mode)
                || SystemSet.IsL52AutoProject(mode)
                || SystemSet.IsC2AutoProject(mode)
                || mode == SystemSet.StartMode.Project42
                || SystemSet.IsTelletia(mode)
                || mode == SystemSet.StartMode.Project81;

            //不显示炉温的项目
            SystemSet.StartMode[] noFloorTempModes = new SystemSet.StartMode[]
            {
                SystemSet.StartMode.Project12, SystemSet.StartMode.Project13, SystemSet.StartMode.Project22,
                SystemSet.StartMode.Project23, SystemSet.StartMode.Project19, SystemSet.StartMode.Project27,
                SystemSet.StartMode.Project29, SystemSet.StartMode.Project34, SystemSet.StartMode.Project35,
                SystemSet.StartMode.Project42, SystemSet.StartMode.Project48, SystemSet.StartMode.Project49,
                SystemSet.StartMode.Project50, SystemSet.StartMode.Project62, SystemSet.StartMode.Project60,
                SystemSet.StartMode.Project73, SystemSet.StartMode.Project71, SystemSet.StartMode.Project72,
                SystemSet.StartMode.Project77, SystemSet.StartMode.Project80, SystemSet.StartMode.Project88,
                SystemSet.StartMode.Project89, SystemSet.StartMode.Project90, SystemSet.StartMode.Project91,
                SystemSet.StartMode.Project92, SystemSet.StartMode.Project95, SystemSet.StartMode.Project99,
                SystemSet.StartMode.Project100, SystemSet.StartMode.Project103, SystemSet.StartMode.Project105
            };
            // The floor temperature panel is only ever hidden, by two independent checks. A mode
            // in either this array or the list below ends hidden. For example, Project80 is caught
            // here and Project17 by the next check.
            if (noFloorTempModes.Contains(mode))
            {
                dockContainerItemFloorTemp.Visible = false;
            }
            if (mode == SystemSet.StartMode.Project17
                || mode == SystemSet.StartMode.Project26
                || mode == SystemSet.StartMode.Project25
                || mode == SystemSet.StartMode.Project30
                || mode == SystemSet.StartMode.Project36
                || SystemSet.IsQHAutoProject(mode)
                || SystemSet.IsL52AutoProject(mode)
                || SystemSet.IsC2AutoProject(mode)
                || mode == SystemSet.StartMode.Project67
                || mode == SystemSet.StartMode.Project53
                || mode == SystemSet.StartMode.Project81)
            {
                dockContainerItemFloorTemp.Visible = false;
            }

            // Project30 hides both the output dock item and its bar. It is also in the second
            // floor-temperature list.
            if (mode == SystemSet.StartMode.Project30)
            {
                dockContainerItemOutput.Visible = false;
                barOutPut.Visible = false;
            }

            // One flag drives both abnormal panels, so they are always shown or hidden together.
            bool showAbnormal = mode == SystemSet.StartMode.Project26 || mode == SystemSet.StartMode.Project25;
            dockContainerItemAbnormalInfo.Visible = showAbnormal;
            dockContainerItemFixErrorInfo.Visible = showAbnormal;

            //内阻数据显示
            dockContainerItemDcr.Visible = false;
            // Project80 gets _WxDcir1Ch anchored to all four sides and hides btnItemSet. Project82
            // gets DcirResult docked to fill. Each control is added to panelDockContainer1 only in
            // its own mode. AutoLinee here is the backend InitAutoLine has just created.
            if (mode == SystemSet.StartMode.Project80)
            {
                dockContainerItemDcr.Visible = true;
                btnItemSet.Visible = false;
                _WxDcir1Ch.configFileName = _configFileName;
                _WxDcir1Ch.AutoLinee = AutoLinee;
                _WxDcir1Ch._sysConfig = _sysConfig;
                _WxDcir1Ch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                panelDockContainer1.Controls.Add(_WxDcir1Ch);
            }
            else if (mode == SystemSet.StartMode.Project82)
            {
                dockContainerItemDcr.Visible = true;
                DcirResult.configFileName = _configFileName;
                DcirResult.AutoLinee = AutoLinee;
                DcirResult._sysConfig = _sysConfig;
                DcirResult.Dock = DockStyle.Fill;
                panelDockContainer1.Controls.Add(DcirResult);
            }
        }

        //双击夹具列可弹窗显示升级文件下载信息
        private void ViewUpgradeWhenDoubleClice(DataGridViewCellEventArgs e)
        {
            // Works out the device ID for the clicked row the same way the icon drawing does, then
            // checks whether any upgrade window covers it.
            int devID = 0;
            // AddRange copies the window references into a new list, so the loop below does not
            // iterate the backend's own list.
            List<System.Windows.Forms.Form> lFormAll = new List<Form>();
            if(_isAutoLinePlus)
            {
                lFormAll.AddRange(_autoLinePlus._listUpgrade);
                devID = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex).DevID;
            }
            else
            {
                lFormAll.AddRange(_autoLine.ListUpgrade);
                // With several fixtures per device, the device ID is the fixture index divided by
                // the fixtures per device, plus one. For example, with FixCountEachDev 4, fixture
                // index 9 gives 9/4+1 = 3. Otherwise each row is one device and the ID is the row
                // index plus one.
                int fixIndex = RowIndexToFixIndex(e.RowIndex);
                if (_autoLine.Config.OneZwjSomeFix)
                {
                    devID = fixIndex / _autoLine.Config.FixCountEachDev + 1;
                }
                else
                {
                    devID = e.RowIndex + 1;
                }
            }
            // The inner loops keep going after a match, but the outer loop breaks after the first
            // window that lists devID. One match is enough here.
            bool isUpgrade = false;
            foreach (Form wnd in lFormAll)
            {
                if (wnd is Upgrade.ZwjUpdateAll)
                {
                    foreach (Common.Device device in ((Upgrade.ZwjUpdateAll)wnd).ListUpgradeZwj)
                    {
                        if (device.DevID == devID)
                        {
                            isUpgrade = true;
                        }
                    }
                }
                else if (wnd is Upgrade.XwjUpdateAll)
                {
                    foreach (UInt16 xwjID in ((Upgrade.XwjUpdateAll)wnd).SelectedDevIDs)
                    {
                        if (xwjID == devID)
                        {
                            isUpgrade = true;
                        }
                    }
                }
                if (isUpgrade)
                {
                    break;
                }
            }

            if (isUpgrade)
            {
                //如果点击夹具列的图标区域，弹窗显示升级文件列表，否则显示当前夹具情况
                Rectangle rect = this.dataGridViewFixtureStatus.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // The icon hit area is the first 16 pixels of the visible cell rectangle, over the
                // cell's full height. This matches where PlcStatusTypeImage draws its icon near
                // the cell's left edge.
                Rectangle IconRect = new Rectangle(rect.X, rect.Y, 16, rect.Height);
                // Uses the current cursor position rather than the event arguments, converted into
                // grid client coordinates so it can be compared with the cell rectangle.
                Point ptMouse = Control.MousePosition;//鼠标位置
                Point ptControl = this.dataGridViewFixtureStatus.PointToClient(ptMouse);//鼠标在控件中的位置
                if (IconRect.Contains(ptControl))//如果点击的是图片列，则显示升级界面  
                {
                    ViewUpgrade((byte)devID);
                }
                else
                {
                    // A click elsewhere in the cell of a device under upgrade behaves like a click
                    // on a device with no upgrade, raising SelectedDev with the device ID.
                    SelectedDev(this, new MiniCellEvent(devID));
                }

            }
            else
            {
                SelectedDev(this, new MiniCellEvent(devID));
            }
            
        }

        //绘制升级图标
        private void DrawUpgradeImage(DataGridViewRowPostPaintEventArgs e)
        {
            //最前端绘制升级图标
            if (_autoLine == null && _autoLinePlus == null)
            {
                return;
            }

            // Each row gets one upgrade icon, chosen from the state of every upgrade window that
            // lists the row's device.
            int devID = 0;
            List<System.Windows.Forms.Form> lFormAll = new List<Form>();
            if (_isAutoLinePlus)
            {
                // Unlike the double-click path, this refers to the backend's list directly instead
                // of copying it.
                lFormAll = _autoLinePlus._listUpgrade;
                devID = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(e.RowIndex).DevID;
            }
            else
            {
                lFormAll = _autoLine.ListUpgrade;
                //一个柜子对应cellID
                devID = e.RowIndex + 1;
                if (_autoLine.Config.OneZwjSomeFix)
                {
                    // Shifts the row by the fixtures of devices before StartDevID. For example,
                    // StartDevID 2, FixCountEachDev 4 and row 1 give fixIndex 1+4 = 5, and then
                    // devID = 5/4+1 = 2. Rows past the end of ListFixStatus get no icon.
                    int fixIndex = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
                    if (fixIndex >= _autoLine.ListFixStatus.Count)
                    {
                        return;
                    }
                    //以夹具位置绘制图标，而不是单元格位置。
                    devID = (byte)(fixIndex / _autoLine.Config.FixCountEachDev + 1);
                }
            }
            // The flags collect across all windows with no early exit, so a device listed in
            // several windows gathers every state that applies to it.
            bool isUpgradeReserve = false;
            bool isUpgradeRun = false;
            bool isFailed = false;
            bool isFinsh = false;
            foreach (Form wnd in lFormAll)
            {
                if (wnd is Upgrade.ZwjUpdateAll)
                {
                    Upgrade.ZwjUpdateAll downLoadWnd = ((Upgrade.ZwjUpdateAll)wnd);
                    foreach (Common.Device device in downLoadWnd.ListUpgradeZwj)
                    {
                        if (device.DevID == devID)
                        {
                            if (downLoadWnd.Typee == Upgrade.ZwjUpdateAll.Type.预约升级)
                            {
                                isUpgradeReserve = true;
                            }
                            else if (downLoadWnd.Typee == Upgrade.ZwjUpdateAll.Type.正在升级)
                            {
                                isUpgradeRun = true;
                            }
                            else if (downLoadWnd.Typee == Upgrade.ZwjUpdateAll.Type.升级完成)
                            {
                                isFinsh = true;
                            }
                            // IsFailed is checked separately from Typee, so a window can mark a
                            // device both failed and in one of the three phases.
                            if (downLoadWnd.IsFailed)
                            {
                                isFailed = true;
                            }
                        }
                    }
                }
                else if (wnd is Upgrade.XwjUpdateAll)
                {
                    Upgrade.XwjUpdateAll downloadWndXwj = ((Upgrade.XwjUpdateAll)wnd);
                    foreach (UInt16 xwjID in downloadWndXwj.SelectedDevIDs)
                    {
                        if (xwjID == devID)
                        {
                            if (downloadWndXwj.Typee == Upgrade.XwjUpdateAll.Type.预约升级)
                            {
                                isUpgradeReserve = true;
                            }
                            else if (downloadWndXwj.Typee == Upgrade.XwjUpdateAll.Type.正在升级)
                            {
                                isUpgradeRun = true;
                            }
                            else if (downloadWndXwj.Typee == Upgrade.XwjUpdateAll.Type.升级完成)
                            {
                                isFinsh = true;
                            }
                            if (downloadWndXwj.IsFailed)
                            {
                                isFailed = true;
                            }
                        }
                    }
                }
            }
            // The order sets priority: running, then reserved, then failed, then finished. For
            // example, a device reserved in one window and failed in another shows the reserve
            // icon. With no flag set the image stays null and nothing is drawn.
            Image img = null;
            if (isUpgradeRun)
            {
                img = imageList1.Images["upgread"];
            }
            else if (isUpgradeReserve)
            {
                img = imageList1.Images["reserve"];
            }
            else if (isFailed)
            {
                img = imageList1.Images["failed"];
            }
            else if (isFinsh)
            {
                img = this.imageList1.Images["finish"];
            }

            // The icon is placed in the column whose ColType is 单元升级文件状态. If the grid has no such
            // column, nothing is drawn.
            PlcStatusTypeImage(e, img, Common.PlcStatus.type.单元升级文件状态);

        }

        /// <summary>
        /// 显示夹具状态的图片
        /// </summary>
        private void PlcStatusTypeImage(DataGridViewRowPostPaintEventArgs e,Image image,PlcStatus.type t)
        {
            // Returns without drawing when there is no image or no column of type t. Otherwise it
            // computes X from the column's position and Y from the row, centring the icon across a
            // merged block when the column is merged.
            if (image == null)
                return;
            // Takes the first FixDataGridViewCol whose ColType equals t. Any later column of the
            // same type is ignored.
            FixDataGridViewCol col = null;
            int colIndex = -1;
            foreach (DataGridViewColumn c in dataGridViewFixtureStatus.Columns)
            {
                if (c is FixDataGridViewCol)
                {
                    FixDataGridViewCol colFix = (FixDataGridViewCol)c;
                    if (colFix.ColType == t)
                    {
                        col = colFix;
                        colIndex = c.Index;
                        break;
                    }
                }
            }

            if (colIndex < 0)
            {
                return;
            }

            // X is 2 pixels in from the row's left edge, past the row header, plus the widths of
            // every column that comes before the target column by index.
            int X = e.RowBounds.X + 2 + dataGridViewFixtureStatus.RowHeadersWidth;
            for (int i = 0; i < colIndex; i++)
            {
                X = X + dataGridViewFixtureStatus.Columns[i].Width;
            }

            // Centres a 16-pixel icon on the row: half the row height minus 8.
            int Y = e.RowBounds.Y + e.RowBounds.Height / 2 - 8;

            #region 合并单元格高度计算
            if (dataGridViewFixtureStatus.MergeColumnNames.Contains(col.Name))
            {
                //行动合并，根据后台逻辑，计算出当前单元格行的合并范围
                if (dataGridViewFixtureStatus.IsMargeRowCountPlus)
                {
                    Tuple<int, int> tupMargeRow = new Tuple<int, int>(1, 1);
                    // If GetGridMergeRule reports failure, nothing is drawn for this row.
                    if (!GetGridMergeRule(e.RowIndex, ref tupMargeRow))
                    {
                        return;
                    }
                    int span = tupMargeRow.Item1;//单元格长度合并规则，-1表示该格已被合并
                    if (span > 1)
                    {
                        //偏移量为前一个行数
                        int offset = tupMargeRow.Item2;
                        //d当前单元格高度
                        int gridHeigh = e.RowBounds.Height;
                        // Moves Y up to the first row of the merged block (offset rows from the
                        // start, counted from 1), then down by half the block's height. For
                        // example, row Y 100, height 20, span 3 and offset 2 give 100-20+30-8 =
                        // 102.
                        Y = e.RowBounds.Y - gridHeigh * (offset - 1) + gridHeigh * span / 2 - 16 / 2;
                    }
                }
                else
                {
                    // Fixed-size merge blocks: rowOffset is this row's position inside its block,
                    // and only visible rows count towards the block height. For example,
                    // MargeRowCount 4 and row 6 give offset 2. With all four rows visible, height
                    // 20 and row Y 200, Y = 200-40+40-8 = 192.
                    int rowOffset = e.RowIndex % dataGridViewFixtureStatus.MargeRowCount;
                    int rowCount = 0;
                    for (int i = 0; i < dataGridViewFixtureStatus.MargeRowCount; i++)
                    {
                        if (dataGridViewFixtureStatus.Rows[e.RowIndex - rowOffset + i].Visible)
                        {
                            rowCount++;
                        }
                    }
                    int height = e.RowBounds.Height;
                    Y = e.RowBounds.Y - height * rowOffset + height * rowCount / 2 - 16 / 2;
                }
            }
            #endregion
            //中间过渡行不进行单元格图标克隆
            if (Y <= dataGridViewFixtureStatus.ColumnHeadersHeight)
            {
                return;
            }

            Rectangle rect111 = new Rectangle(X, Y, 14, 14);
            // The whole source image is scaled into a 14 by 14 box at (X, Y).
            e.Graphics.DrawImage(image, rect111, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws the storage lock icon only on the AutoLine path, and only for a fixture whose
        /// StorageLockStatus is anything other than 正常. Exceptions are logged with the method name
        /// so a failure does not escape the row paint.
        /// </summary>
        private void DrawPlaceLockImage(DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (null == _autoLine && null == _autoLinePlus)
                {
                    return;
                }
                if (!_isAutoLinePlus)
                {
                    // Maps the grid row to a fixture index, and returns without drawing when that
                    // index is past the end of the fixture list.
                    int index = RowIndexToFixIndex(e.RowIndex);
                    if (index >= ListFixStatus.Count)
                    {
                        return;
                    }
                    if (ListFixStatus[index].StorageLockStatus != AutoLine.AutoLine.eLockStatus.正常)
                    {
                        //绘制炉座锁图标
                        Image image = imageList1.Images["storageLock"];
                        PlcStatusTypeImage(e, image, PlcStatus.type.炉座锁状态);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DrawPlaceLockImage()" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns _autoLine in both modes. InitViewControlDisplay passes this to the DCIR
        /// controls.
        /// </summary>
        public AutoLine.AutoLine AutoLinee
        {
            get
            {
                return _autoLine;
            }
        }

        /// <summary>
        /// In AutoLinePlus mode both get and set go to the shared ConfigVariable singleton, so the
        /// value is visible to everything else using that instance. Otherwise they go to the
        /// AutoLine backend.
        /// </summary>
        public Network.Client Client
        {
            get
            {
                if (_isAutoLinePlus)
                {
                    return AutoLineLogistics.Static.ConfigVariable.Instance.Client;
                }
                return _autoLine.Client;
            }
            set
            {
                if (_isAutoLinePlus)
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.Client = value;
                }
                else
                {
                    _autoLine.Client = value;
                }
            }
        }

        /// <summary>
        /// Reads from _autoLine whichever mode is active, unlike Client and DeviceType.
        /// </summary>
        public AutoLine.AutoLineSysConfig AutoLineConfig
        {
            get
            {
                return _autoLine.Config;
            }
        }

        public event EventHandler SelectedFix;
        /// <summary>
        /// ViewUpgradeWhenDoubleClice raises this with a MiniCellEvent that carries the device ID.
        /// </summary>
        public event EventHandler SelectedDev;

        /// <summary>
        /// Returns the backend's own list. DrawUpgradeImage and DrawPlaceLockImage check indexes
        /// against its Count before use.
        /// </summary>
        public List<AutoLine.FixtureStatus> ListFixStatus
        {
            get
            {
                return _autoLine.ListFixStatus;
            }
        }

        /// <summary>
        /// The value comes from the AutoLinePlus static configuration in plus mode and from the
        /// AutoLine backend otherwise.
        /// </summary>
        public Common.DevType.type DeviceType
        {
            get
            {
                if (_isAutoLinePlus)
                {
                    return AutoLineLogistics.Static.ConfigVariable.Instance.devType;
                }
                else
                {
                    return _autoLine.DeviceType;
                }
            }
        }

        public String User
        { 
            get
            {
                return _user;
            }
                 
        }
        /// <summary>
        /// Hands each PLC status change to its own background thread, with the fixture ID as the
        /// thread argument, so the event's sender is not blocked. Background threads do not keep
        /// the process alive at exit. Errors while creating or starting the thread are logged.
        /// </summary>
        private void _autoLine_PlcStatusChanged(object sender, AutoLine.AutoLine.EventPlcStatusChanged e)
        {
            try
            {
                Thread th = new Thread(RunPlcStatusChangedThread);
                th.IsBackground = true;
                th.Start(e.FixID);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void _autoLine_StatusTimeOut(object sender, AutoLine.AutoLine.EventTimeOut e)
        { 
            // Builds the two alarm strings: the localized fixture word with the ID, and the status
            // with the localized timeout word.
            object[] obj = new object[2] { string.Format("{0} {1} ", Common.Resource.Resource.fixture, e.FixID.ToString()), string.Format("{0} {1}", e.AutoLineStatus, Common.Resource.Resource.TimeOut) };
            try
            {
                // BeginInvoke queues AddAlarmTip on the thread that owns the form's handle and
                // returns at once. If the handle does not exist yet, it throws, and that is caught
                // and logged below.
                this.BeginInvoke(new TipsDelegate(AddAlarmTip), obj);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            
        }

        /// <summary>
        /// Write-only: stores the window in _nwCaliUIWnd.
        /// </summary>
        public NwCaliUI.NwCaliUI nwCaliUIWnd
        {
            set
            {
                _nwCaliUIWnd = value;
            }
        }

        #region 新内阻数据
        /// <summary>
        /// Created with the form in every mode. It is configured and added to the panel only for
        /// Project80, though Init calls SetDCRConfig on it in every AutoLine mode.
        /// </summary>
        private WX_DCIR1CH _WxDcir1Ch = new WX_DCIR1CH();
        /// <summary>
        /// 内阻计算数据结果
        /// </summary>
        private DcrDataGridView DcirResult = new DcrDataGridView();

        /// <summary>
        /// 最后一次数据刷新时间
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.Now;
        /// <summary>
        /// 记录新内阻数据更新时间
        /// </summary>
        private DateTime _RealTimeupdateTime = DateTime.MinValue;
        /// <summary>
        /// 实时数据
        /// </summary>
        private List<RealTimeData> _listRealTimeData = new List<RealTimeData>();
        /// <summary>
        /// 脱离样品数据
        /// </summary>
        private List<RealTimeData> _listDisengageSampleData = new List<RealTimeData>();
        /// <summary>
        /// 实时数据处理----文件修改日期
        /// </summary>
        private DateTime _FileDate = DateTime.MinValue;
        /// <summary>
        /// 脱离样品数据处理----文件修改日期
        /// </summary>
        private DateTime _DisengageSampleFileDate = DateTime.MinValue;
        /// <summary>
        /// 手动VERIFY时 工步路径
        /// </summary>
        List<String> _listManualEntryStepPath = new List<string>();
        #endregion

        private MultiLogFile multiLog = new MultiLogFile();

        private Dictionary<String, List<OutPutMsg>> _dicMsg = new Dictionary<String, List<OutPutMsg>>();
        private Dictionary<String, Dictionary<Int32, OutputFixStatus>> _dicMsgFixtureStatus = new Dictionary<string, Dictionary<int, OutputFixStatus>>();
        /// <summary>
        /// Starts at 1.
        /// </summary>
        private UInt64 uID = 1;
        private Dictionary<Int32, Tuple<Int32, Int32>> _dicGridMerge = new Dictionary<int, Tuple<int, int>>();
    }
}
