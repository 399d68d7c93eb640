/*
 * Lays out, scrolls and paints a grid of battery channel cells, and turns mouse and keyboard input
 * into a channel selection. AddCellRange builds one large or small cell per channel and gives each
 * an Index. ResetAllCellRect then sizes every cell, places it with one of three layouts chosen by
 * node and device type, and sizes the scroll bars from the farthest right and bottom edges.
 * OnPaint and every hit test map layout rectangles to the screen through GetCellClientRectangle,
 * which reads the current scroll values. The selection lives in _selectCells and in each channel's
 * IsSelect flag, and SelectCell and ClearSelectCell keep the two in step. Init must run before
 * hover and colours work: it starts the hover timer and fills the brush table that GetBrush reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using BTS.CurrentView.ChlView;
using BTS.Download;

using BTSCS;

using AutoLine;

using Common;

using Curve;

using Network;
using Timer = System.Timers.Timer;

namespace BTS.ChlView
{
    /// <summary>
    /// Owns the cell list, the selection state, the two scroll bars and the hover timer. The
    /// BatteryCellLarge and BatteryCellSmall cells read its sizes, brushes, string formats and
    /// image list through internal members.
    /// </summary>
    public class PanelChlView : Panel
    {
        /// <summary>
        /// Supplies view type, battery size percent, fonts, display lists, split and row counts,
        /// and colours. Replacing it through SysConfig does not move any cell until
        /// ResetAllCellRect runs again.
        /// </summary>
        private SysConfigParam _systemConfig = new SysConfigParam();
        private AutoLineSysConfig _autoLineConfig = new AutoLineSysConfig();
        public SysConfigParam SysConfig { get { return _systemConfig; } set { _systemConfig = value; } }
        public AutoLineSysConfig AutoLineConfig { get { return _autoLineConfig; } set { _autoLineConfig = value; } }
        /// <summary>
        /// Declared without "new", so it hides Control.KeyDown for callers that hold a PanelChlView
        /// reference. OnKeyDown raises it only for keys the panel does not handle itself, and
        /// passes only the key code.
        /// </summary>
        public event KeyEventHandler KeyDown;
        /// <summary>
        /// Raised after mouse selection, keyboard navigation, Ctrl+A and ClearCells(true). It
        /// carries no data, so handlers read SelectChlCount or the cells' IsSelect flags.
        /// </summary>
        public event EventHandler SelectChanged;

        private List<BatteryCellBase> _cells = new List<BatteryCellBase>();
        public List<BatteryCellBase> Cells { get { return _cells; } }

        /// <summary>
        /// Ordered selection. The arrow, Home and End keys start from its first or last entry, so
        /// the order in which cells were added to it matters. Every add or remove here goes with a
        /// matching change to the cell's ChlItem.IsSelect.
        /// </summary>
        private List<BatteryCellBase> _selectCells = new List<BatteryCellBase>();

        public int SelectChlCount { get { return _selectCells.Count; } }

        /// <summary>
        /// Copy of the selection taken at mouse down. Drag and Shift selection first rebuild the
        /// selection from this copy, then toggle cells on top of it, so a Ctrl-drag extends the
        /// selection that existed before the press.
        /// </summary>
        private List<BatteryCellBase> _selectCellsTemp = new List<BatteryCellBase>();
        /// <summary>
        /// Anchor for Shift ranges. A left click without Shift sets it, including to null on empty
        /// space, and so does a right click on an unselected cell.
        /// </summary>
        private BatteryCellBase _currentCell;
        /// <summary>
        /// The one cell whose channel has IsMouseIn set. Only SetMouseInCell changes it, so exactly
        /// one channel at most carries that flag.
        /// </summary>
        private BatteryCellBase _mouseInCell;
        /// <summary>
        /// Cell whose aux rows were expanded by a click or a hover. ShowAuxWhenMouseDown collapses
        /// it when the pointer moves to another cell, unless its aux is locked.
        /// </summary>
        private BatteryCellBase _lastShowAuxCell;
        /// <summary>
        /// Cell under the pointer when the hover timer was last restarted. Moving onto a different
        /// cell, or onto empty space, restarts the 500 ms count.
        /// </summary>
        private BatteryCellBase _lastCell;
        /// <summary>
        /// True from mouse enter or mouse up until mouse down or mouse leave. While it is false,
        /// OnMouseMove does not restart the hover timer.
        /// </summary>
        private bool _listening;
        /// <summary>
        /// Advanced modulo 4 by RefreshAllCells. It is internal so that cells can read the current
        /// value while painting.
        /// </summary>
        internal int _runningImageIndex;
        /// <summary>
        /// Client point of the last mouse press. Point.Empty means no drag is in progress.
        /// Otherwise it is one corner of the rubber-band rectangle and is shifted by wheel
        /// scrolling so it stays on the same content.
        /// </summary>
        private Point _mouseDownClientPoint = Point.Empty;
        /// <summary>
        /// A System.Timers.Timer with a 500 ms interval. Elapsed fires on a thread-pool thread,
        /// which is why the handler marshals onto the UI thread before touching the control.
        /// </summary>
        private System.Timers.Timer _timerHover = new Timer(500);
        /// <summary>
        /// Gap in pixels between cells and around the layout edge. GetCellClientRectangle also
        /// subtracts it while a scroll bar is visible.
        /// </summary>
        private int _cellInterval = 2;
        /// <summary>
        /// Extra horizontal gap added before the first cell of each group of SplitChlCount
        /// channels.
        /// </summary>
        private int _cellSplitWidth = 8;

        public event FormationCmd FormationCmdEvent;
        /// <summary>
        /// Set by AddCellRange. The device node type selects ID-based layout, Index encoding and
        /// navigation. Every other node type uses list order with ChlCountEachRow columns.
        /// </summary>
        private NodeEx.type _nodeType = NodeEx.type.device;
        public NodeEx.type GetNodeType { get { return _nodeType; } }

        /// <summary>
        /// Also set by AddCellRange. Device types from SMBTSC on, other than ALL, reserve a left
        /// info band; BTSL selects the combined-unit layout.
        /// </summary>
        private Common.DevType.type _devType;
        public DevType.type DevType { get { return _devType; } }

        internal CurverItem _curveItem;
        internal MultiYDemo _curve;

        /// <summary>
        /// Temperature-box groups that OnPaintTempBox outlines. In each entry's list, the first
        /// item marks the top-left cell and the last item marks the bottom-right cell.
        /// </summary>
        private TempBoxMap _tempBox = new TempBoxMap();
        internal TempBoxMap TempBox { get { return _tempBox; } set { _tempBox = value; } }


        /// <summary>
        /// Shelf groups that OnPaintShelf outlines. They are matched like the temperature boxes,
        /// but on device ID as well.
        /// </summary>
        private TempBoxMap _shelf = new TempBoxMap();
        internal TempBoxMap Shelf { get { return _shelf; } set { _shelf = value; } }

        /// <summary>
        /// BatterySize acts as a percentage with integer division. For example, a size of 80 gives
        /// 100*80/100 = 80 px in the large view and 70*80/100 = 56 px in the small view.
        /// </summary>
        internal int CellWidth { get { return ((_systemConfig.ViewType == SysConfigParam.View_Type.l) ? (100 * _systemConfig.BatterySize / 100) : (70 * _systemConfig.BatterySize / 100)); } }
        /// <summary>
        /// Fixed width of the left band where OnPaintSingleXwjInfo draws unit labels.
        /// ResetAllCellLoction shifts the cells right by this much when that band is shown.
        /// </summary>
        internal int XwjWidth { get { return 90; } }
        internal int CellValueHeight { get { return _systemConfig.CellValueHeight; } }
        /// <summary>
        /// Returns the same value as CellValueHeight, so each aux row is as tall as a main value
        /// row.
        /// </summary>
        internal int CellValueAuxHeight { get { return _systemConfig.CellValueHeight; } }
        /// <summary>
        /// Scaled from the 5 px base. A BatterySize of 120 gives 5*120/100 = 6, and a size of 50
        /// gives 2.
        /// </summary>
        internal int BulgeHeight { get { return _bulgeHeight * _systemConfig.BatterySize / 100; } }
        /// <summary>
        /// Scaled from the 2 px base _blankHeight. GetCellMinHeight adds it twice.
        /// </summary>
        internal int BlackHeight { get { return _blankHeight * _systemConfig.BatterySize / 100; } }
        internal int BlankWidth { get { return _blankWidth * _systemConfig.BatterySize / 100; } }
        private int _bulgeHeight = 5;
        private int _blankHeight = 2;
        private int _blankWidth = 1;
        /// <summary>
        /// Shared string formats that cells draw with. The constructor configures them once: Center
        /// centres both ways without wrapping, Far right-aligns and centres vertically, Near
        /// left-aligns, and Wrap centres horizontally and allows wrapping.
        /// </summary>
        internal System.Drawing.StringFormat _stringFormatCenter = new StringFormat();
        internal System.Drawing.StringFormat _stringFormatFar = new StringFormat();
        internal System.Drawing.StringFormat _stringFormatNear = new StringFormat();
        internal System.Drawing.StringFormat _stringFormatWrap = new StringFormat();
        internal System.Drawing.Font CellFont { get { return _systemConfig.CellFont; } }
        internal SolidBrush _brushDefault = new SolidBrush(Color.Black);
        /// <summary>
        /// One brush per ChlColor.type, rebuilt by RefreshBrush. It stays empty until Init or
        /// RefreshBrush runs.
        /// </summary>
        internal Dictionary<ChlColor.type, SolidBrush> _dicBrush = new Dictionary<ChlColor.type, SolidBrush>();
        internal SolidBrush _brushChlID = new SolidBrush(Color.DarkRed);
        internal SolidBrush _brushUnit = new SolidBrush(Color.DimGray);
        internal SolidBrush _brushAux = new SolidBrush(Color.DimGray);
        internal Color _colorBackground = Color.FromArgb(165, 210, 255);
        internal Color _colorCellFrameBackground = Color.FromArgb(192, 192, 192);
        internal Color _colorCellBackground = Color.FromArgb(222, 222, 222);
        internal Color _color3DHilight = Color.FromArgb(255, 255, 255);
        internal Color _color3DShadow = Color.FromArgb(129, 129, 129);

        /// <summary>
        /// Cache for LookForImg, so later lookups of a key return the same Image object without
        /// reading the ImageList again.
        /// </summary>
        Dictionary<string, Image> _dicImg = new Dictionary<string, Image>();

        /// <summary>
        /// Builds the designer controls, configures double buffering and docking, and sets up the
        /// shared string formats. The hover timer and brushes are not started or built here; Init
        /// does that.
        /// </summary>
        public PanelChlView()
        {
            InitializeComponent();

            // ResizeRedraw repaints the whole panel on resize. AllPaintingInWmPaint with
            // OptimizedDoubleBuffer paints background and cells into one buffer, which avoids
            // flicker during scrolling and hover repaints.
            this.SetStyle(ControlStyles.ResizeRedraw
                        | ControlStyles.AllPaintingInWmPaint
                        | ControlStyles.OptimizedDoubleBuffer, true);
            this.Dock = DockStyle.Fill;

            this.BackColor = _colorBackground;

            _stringFormatCenter.Alignment = StringAlignment.Center;
            _stringFormatCenter.LineAlignment = StringAlignment.Center;
            _stringFormatCenter.FormatFlags = StringFormatFlags.NoWrap;

            _stringFormatNear.Alignment = StringAlignment.Near;
            _stringFormatNear.FormatFlags = StringFormatFlags.NoWrap;

            _stringFormatFar.Alignment = StringAlignment.Far;
            _stringFormatFar.FormatFlags = StringFormatFlags.NoWrap;
            _stringFormatFar.LineAlignment = StringAlignment.Center;

            _stringFormatWrap.Alignment = StringAlignment.Center;

        }
        /// <summary>
        /// Call once after construction. It hooks and enables the hover timer and builds the
        /// brushes. Before it runs, GetBrush's aux branch would index a BattAux brush that is not
        /// yet in the table.
        /// </summary>
        public void Init()
        {
            _timerHover.Elapsed += _timerHover_Elapsed;
            _timerHover.Enabled = true;
            RefreshBrush();
        }
        /// <summary>
        /// Rebuilds the brush table from the current ChlColorInfo, one brush per type in
        /// ChlColor.DefaultType, using GetColor with false. Call it after colour settings change;
        /// cells pick up the new brushes on the next paint.
        /// </summary>
        public void RefreshBrush()
        {
            ChlColor chlColor = _systemConfig.sysSet.ChlColorInfo;
            _dicBrush.Clear();
            foreach (ChlColor.type t in ChlColor.DefaultType)
            {
                _dicBrush[t] = new SolidBrush(chlColor.GetColor(t, false));
            }
        }
        /// <summary>
        /// Picks the brush for the channel's colour type, or the black default if the table has no
        /// entry. With a non-zero nAuxID, an aux channel that is missing or has IsXwjOnline false
        /// overrides the status colour with the BattAux brush.
        /// </summary>
        internal SolidBrush GetBrush(Channel chl, int nAuxID = 0)
        {
            SolidBrush brush = _brushDefault;
            ChlColor.type t = ChlColor.GetType(chl);
            if (_dicBrush.ContainsKey(t))
            {
                brush = _dicBrush[t];
            }
            if (nAuxID != 0)
            {
                AuxChl aux = chl.LookForAuxChl(nAuxID);

                if (aux == null)
                {
                    return _dicBrush[ChlColor.type.BattAux];
                }
                if (aux.IsXwjOnline == false)
                {
                    return _dicBrush[ChlColor.type.BattAux];
                }
            }
            return brush;
        }
        /// <summary>
        /// Same status-colour lookup as GetBrush, without the aux override, so it never throws for
        /// a missing table entry.
        /// </summary>
        internal SolidBrush GetDBCBrush(Channel chl, int nAuxID = 0)
        {
            SolidBrush brush = _brushDefault;
            ChlColor.type t = ChlColor.GetType(chl);
            if (_dicBrush.ContainsKey(t))
            {
                brush = _dicBrush[t];
            }
            return brush;
        }
        /// <summary>
        /// Disposes the base control first, then stops the hover timer and clears the cells with
        /// selection reset. Clearing the selection raises SelectChanged during disposal. Any
        /// exception is logged rather than passed on.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
                if (disposing)
                {
                    if (_timerHover != null)
                    {
                        _timerHover.Stop();
                    }
                    ClearCells(true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region ui control
        /// <summary>
        /// 3x3 box around the point where the last tooltip was shown. ShowChlToolTip does nothing
        /// while the pointer stays inside it, and OnMouseMove hides the tooltip once the pointer
        /// leaves it.
        /// </summary>
        Rectangle _lastMouseHoverRect;
        #endregion

        #region code generated by designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.HScrollBar hScrollBar;
        internal System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Designer-generated setup. Both scroll bars start hidden and docked to the right and
        /// bottom edges, and the image keys set here are the names LookForImg is queried with.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelChlView));
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(183, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 83);
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Visible = false;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar.Location = new System.Drawing.Point(0, 83);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar.TabIndex = 0;
            this.hScrollBar.Visible = false;
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "Stop");
            this._imageList.Images.SetKeyName(1, "Lock");
            this._imageList.Images.SetKeyName(2, "UnLock");
            this._imageList.Images.SetKeyName(3, "DChg0");
            this._imageList.Images.SetKeyName(4, "DChg1");
            this._imageList.Images.SetKeyName(5, "DChg2");
            this._imageList.Images.SetKeyName(6, "DChg3");
            this._imageList.Images.SetKeyName(7, "Chg0");
            this._imageList.Images.SetKeyName(8, "Chg1");
            this._imageList.Images.SetKeyName(9, "Chg2");
            this._imageList.Images.SetKeyName(10, "Chg3");
            this._imageList.Images.SetKeyName(11, "Protect");
            this._imageList.Images.SetKeyName(12, "Finish");
            this._imageList.Images.SetKeyName(13, "Pause");
            this._imageList.Images.SetKeyName(14, "chlLock");
            this._imageList.Images.SetKeyName(15, "mesLock");
            this._imageList.Images.SetKeyName(16, "reserve");
            this._imageList.Images.SetKeyName(17, "zhong");
            this._imageList.Images.SetKeyName(18, "no");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // PanelChlView
            // 
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.hScrollBar);
            this.ResumeLayout(false);

        }

        #endregion

        #region design
        /// <summary>
        /// Empties the cell list, drops the hover and aux references, and resets both scroll bars
        /// to hidden at zero. With bClearSelect true it deselects every selected channel and raises
        /// SelectChanged. With false it adds each cell whose channel still has IsSelect to
        /// _selectCells, so that list keeps references after _cells is cleared.
        /// </summary>
        public void ClearCells(bool bClearSelect)
        {
            if (bClearSelect)
            {
                ClearSelectCell();
                if (SelectChanged != null)
                {
                    SelectChanged(this, new EventArgs());
                }
            }
            else
            {
                foreach (BatteryCellBase cell in _cells)
                {
                    if (cell.ChlItem.IsSelect && !_selectCells.Contains(cell))
                    {
                        _selectCells.Add(cell);
                    }
                }
            }
            _cells.Clear();
            // Clears IsMouseIn on the channel that was under the pointer, so no removed cell keeps
            // that flag set.
            SetMouseInCell(null);
            _lastShowAuxCell = null;
            hScrollBar.Visible = false;
            hScrollBar.Value = 0;
            hScrollBar.Maximum = 0;
            vScrollBar.Visible = false;
            vScrollBar.Value = 0;
            vScrollBar.Maximum = 0;
        }
        /// <summary>
        /// Creates a large cell for view type l and a small cell for view type m. Any other view
        /// type returns null and adds nothing. With bClearSelect true, the channel's selected and
        /// mouse-in flags are reset so the new cell starts plain.
        /// </summary>
        private BatteryCellBase AddCell(Channel chlObj, bool bClearSelect, Client client)
        {
            BatteryCellBase cell = null;
            if (_systemConfig.ViewType == SysConfigParam.View_Type.l)
            {
                cell = new BatteryCellLarge(this, _systemConfig, chlObj, client);
            }
            else if (_systemConfig.ViewType == SysConfigParam.View_Type.m)
            {
                cell = new BatteryCellSmall(this, _systemConfig, chlObj, client);
            }
            if (cell != null)
            {
                if (bClearSelect)
                {
                    chlObj.IsSelect = false;
                    chlObj.IsMouseIn = false;
                }

                _cells.Add(cell);
            }
            return cell;
        }
        /// <summary>
        /// Appends cells for the given channels and leaves existing cells in place. It skips null
        /// channels and channels for which AddCell made no cell, then lays everything out again.
        /// Exceptions are logged, and the cells added before the failure stay in the list.
        /// </summary>
        public void AddCellRange(List<Channel> chlList, bool bClearSelect, NodeEx.type nodeType, Common.DevType.type devType, Client client)
        {
            try
            {
                _nodeType = nodeType;
                _devType = devType;

                List<BatteryCellBase> listNew = new List<BatteryCellBase>();

                int nIndex = 0;
                foreach (Channel chl in chlList)
                {
                    if (chl == null)
                        continue;

                    BatteryCellBase cell = AddCell(chl, bClearSelect, client);

                    if (cell == null)
                        continue;

                    cell.NodeType = nodeType;

                    // Device Index packs unit and channel: unit 3, channel 5 gives (3<<8)+5 = 773.
                    // Index order therefore matches unit-then-channel order while channel IDs stay
                    // below 256, which the Shift range selection relies on.
                    if (nodeType == NodeEx.type.device)
                    {
                        cell.Index = (cell.ChlItem.UnitID << 8) + cell.ChlItem.ChlID;
                    }
                    else
                    {
                        // Outside device mode, Index is the position among the cells created in
                        // this call, and ResetAllCellLoctionFix and the key handlers derive row
                        // and column from it.
                        cell.Index = nIndex++;
                    }
                    if (cell.ChlItem.IsSelect)
                    {
                        listNew.Add(cell);
                    }
                }

                // With bClearSelect false, the selection becomes exactly the new cells whose
                // channels arrived already selected. With true, the list is left as it was, and
                // every new channel starts unselected.
                if (!bClearSelect)
                {
                    _selectCells = listNew;
                }
                ResetAllCellRect();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Layout rectangles are in content coordinates with a _cellInterval margin. While a bar is
        /// visible, the scroll value plus that margin is subtracted. Example: X 100 with horizontal
        /// value 40 becomes 100-42 = 58. With the bar hidden there is no shift, so a cell at X 2
        /// stays at 2.
        /// </summary>
        internal Rectangle GetCellClientRectangle(Rectangle rect)
        {
            if (hScrollBar.Visible == true)
            {
                rect.X -= (hScrollBar.Value + _cellInterval);
            }
            if (vScrollBar.Visible == true)
            {
                rect.Y -= (vScrollBar.Value + _cellInterval);
            }
            return rect;
        }
        /// <summary>
        /// Same content-to-client shift as GetCellClientRectangle, applied to a single point.
        /// </summary>
        private Point GetClientPoint(Point p)
        {
            if (hScrollBar.Visible == true)
            {
                p.X -= (hScrollBar.Value + _cellInterval);
            }
            if (vScrollBar.Visible == true)
            {
                p.Y -= (vScrollBar.Value + _cellInterval);
            }
            return p;
        }
        /// <summary>
        /// Height of a cell's main area: two extra rows plus the displayed value rows, one bulge
        /// strip and two blank strips. Client81 example with 6 rows at size 100: (8*12+5+4)*100/100
        /// = 105. The other branch with CellValueHeight 14 gives 8*14+5+4 = 121, with no further
        /// scaling.
        /// </summary>
        private int GetCellMinHeight()
        {
            int height = 0;
            int num = GetMainDisplayCount();

            if (this._systemConfig.IsClient81)
            {
                height = ((this._systemConfig.ViewType == SysConfigParam.View_Type.l) ? ((2 + num) * 12 + BulgeHeight + BlackHeight * 2) * this._systemConfig.BatterySize / 100 : ((2 + num) * 12 + BulgeHeight + BlackHeight * 2) * _systemConfig.BatterySize / 100);
            }
            else
            {
                height = ((this._systemConfig.ViewType == SysConfigParam.View_Type.l) ? ((2 + num) * CellValueHeight + BulgeHeight + BlackHeight * 2) : ((2 + num) * CellValueHeight + BulgeHeight + BlackHeight * 2));
            }
            return height;
        }
        /// <summary>
        /// Acts only in the large view. It locks every large cell's aux state and sets its
        /// visibility from HideAuxDefaultInLarge. Cell heights follow only after the next
        /// ResetAllCellRect.
        /// </summary>
        public void HideAllAux()
        {
            if (_systemConfig.ViewType == SysConfigParam.View_Type.l)
            {
                foreach (BatteryCellBase cell in _cells)
                {
                    BatteryCellLarge batteryCellLarge = cell as BatteryCellLarge;
                    if (batteryCellLarge != null)
                    {
                        batteryCellLarge.IsLockAux = true;
                        batteryCellLarge.IsShowAux = !_systemConfig.HideAuxDefaultInLarge;
                    }
                }
            }
        }
        /// <summary>
        /// Passes the clear-temp-info call on to every cell in list order.
        /// </summary>
        public void ClearAllCellTempInfo()
        {
            foreach (BatteryCellBase cell in _cells)
            {
                cell.ClearTempInfo();
            }
        }
        /// <summary>
        /// Sizes every cell, then positions them. Device nodes use the combined-unit layout for
        /// BTSL and the unit and channel display-ID layout for other devices. Other node types use
        /// fixed columns per row. Finally the scroll bars are sized from the farthest right and
        /// bottom edges. An empty list returns at once, leaving the scroll bars as ClearCells set
        /// them.
        /// </summary>
        public void ResetAllCellRect()
        {
            if (_cells.Count == 0)
            {
                return;
            }
            ResetAllCellSize();
            int nMaxRight = 0;
            int nMaxBottom = 0;

            if (_nodeType == NodeEx.type.device)
            {
                if (_devType == Common.DevType.type.BTSL)
                {
                    ResetAllCellLoctionComb(ref nMaxRight, ref nMaxBottom);
                }
                else
                {
                    ResetAllCellLoction(ref nMaxRight, ref nMaxBottom);
                }
            }
            else
            {
                ResetAllCellLoctionFix(ref nMaxRight, ref nMaxBottom, _systemConfig.sysSet.ChlCountEachRow);
            }
            RefreshScrollBar(nMaxRight, nMaxBottom);
        }
        /// <summary>
        /// Only main channels get a size. A main cell with N parallel channels spans them all:
        /// CellWidth 70, interval 2 and two parallels give 70+2*72 = 214. Parallel members get
        /// empty rectangles, so painting and hit testing go through their main cell. RectMain holds
        /// the main area, and Rect adds (AuxRows+1) aux rows when aux is shown.
        /// </summary>
        private void ResetAllCellSize()
        {
            int minHeight = GetCellMinHeight();
            foreach (BatteryCellBase cell in _cells)
            {
                int width = CellWidth;
                if (cell.ChlItem.ParallChls.Count > 0)
                {
                    width += (CellWidth + _cellInterval) * cell.ChlItem.ParallChls.Count;
                }
                int height = minHeight;
                if (cell.ChlItem.ParallMainChl == null)
                {
                    cell.RectMain = new Rectangle(0, 0, width, height);
                }
                else
                {
                    cell.RectMain = new Rectangle(0, 0, 0, 0);
                }

                if (_systemConfig.ViewType == SysConfigParam.View_Type.l)
                {
                    BatteryCellLarge cellLarge = cell as BatteryCellLarge;
                    if (cellLarge != null && cell.IsShowAux)
                    {
                        height += (cellLarge.AuxRows() + 1) * CellValueAuxHeight;
                    }
                }
                else
                {
                    BatteryCellSmall cellSmall = cell as BatteryCellSmall;
                    if (cellSmall != null && cell.IsShowAux)
                    {
                        height += (cellSmall.AuxRows() + 1) * CellValueAuxHeight;
                    }
                }
                if (cell.ChlItem.ParallMainChl == null)
                {
                    cell.Rect = new Rectangle(0, 0, width, height);
                }
                else
                {
                    cell.Rect = new Rectangle(0, 0, 0, 0);
                }
            }
        }
        /// <summary>
        /// Splits _cells in list order into rows of nChlCountEachRow, which must be positive
        /// because it is used as a divisor. Unlike the ID-based layouts, parallel members stay in
        /// the rows and take up a zero-width slot.
        /// </summary>
        private void ResetAllCellLoctionFix(ref int nMaxRight, ref int nMaxBottom, int nChlCountEachRow)
        {
            List<List<BatteryCellBase>> listRows = new List<List<BatteryCellBase>>();
            for (int i = 0; i < _cells.Count; i++)
            {
                int iRow = i / nChlCountEachRow;
                if (listRows.Count <= iRow)
                {
                    listRows.Add(new List<BatteryCellBase>());
                }
                listRows[iRow].Add(_cells[i]);
            }

            int minHeight = GetCellMinHeight();
            for (int i = 0; i < listRows.Count; i++)
            {
                for (int j = 0; j < listRows[i].Count; j++)
                {
                    int nX = 0;
                    if (j != 0)
                    {
                        // X is the larger of two positions: packed after the previous cell plus
                        // any split gap, or the grid column. Wide cells push later ones right,
                        // while narrow cells keep to the grid. Example with CellWidth 70, interval
                        // 2, SplitChlCount 4 and j = 5: the grid X is 72*5+2 + (5/4)*8 = 370.
                        nX = listRows[i][j - 1].Rect.X + listRows[i][j - 1].Rect.Width + _cellInterval;
                        if (_systemConfig.sysSet.SplitChlCount != 0 && (j % _systemConfig.sysSet.SplitChlCount == 0))
                        {
                            nX += _cellSplitWidth;
                        }
                        int nXNew = (CellWidth + _cellInterval) * j + _cellInterval;
                        if (_systemConfig.sysSet.SplitChlCount != 0)
                        {
                            nXNew += (j / _systemConfig.sysSet.SplitChlCount) * _cellSplitWidth;
                        }
                        if (nX < nXNew)
                        {
                            nX = nXNew;
                        }
                    }
                    else
                    {
                        nX = _cellInterval;
                    }

                    int nY = 0;
                    if (i != 0)
                    {
                        // Y sits just below the lowest cell of the previous row that overlaps this
                        // one horizontally. A previous-row cell counts if this cell's left edge or
                        // right edge falls within its span. Rows further up are not consulted,
                        // because the previous row is already below them.
                        for (int k = 0; k < listRows[i - 1].Count; k++)
                        {
                            if (nX < listRows[i - 1][k].Rect.X || nX > listRows[i - 1][k].Rect.X + listRows[i - 1][k].Rect.Width)
                            {
                                if (nX + listRows[i][j].Rect.Width < listRows[i - 1][k].Rect.X)
                                {
                                    continue;
                                }
                                if (nX + listRows[i][j].Rect.Width > listRows[i - 1][k].Rect.X + listRows[i - 1][k].Rect.Width)
                                {
                                    continue;
                                }
                            }
                            if (nY < listRows[i - 1][k].Rect.Bottom + _cellInterval)
                            {
                                nY = listRows[i - 1][k].Rect.Bottom + _cellInterval;
                            }
                        }
                    }
                    else
                    {
                        nY = _cellInterval;
                    }

                    // RectMain and Rect share the same origin. Their sizes were fixed by
                    // ResetAllCellSize and are kept here.
                    listRows[i][j].RectMain = new Rectangle(nX, nY, listRows[i][j].RectMain.Width, listRows[i][j].RectMain.Height);
                    listRows[i][j].Rect = new Rectangle(nX, nY, listRows[i][j].Rect.Width, listRows[i][j].Rect.Height);
                    if (listRows[i][j].Rect.Right > nMaxRight)
                    {
                        nMaxRight = listRows[i][j].Rect.Right;
                    }
                    if (listRows[i][j].Rect.Bottom > nMaxBottom)
                    {
                        nMaxBottom = listRows[i][j].Rect.Bottom;
                    }
                }
            }
        }
        /// <summary>
        /// Groups main channels into rows by UnitIDDisplay, in the order each unit first appears in
        /// _cells. Channels are placed by ChlIDDisplay, so missing channel IDs leave gaps and
        /// matching IDs line up across rows. Parallel members are left out and keep their empty
        /// rectangles at the origin.
        /// </summary>
        private void ResetAllCellLoction(ref int nMaxRight, ref int nMaxBottom)
        {
            int minHeight = GetCellMinHeight();

            var res = from table in _cells
                      where table.ChlItem.ParallMainChl == null
                      group table by table.ChlItem.UnitIDDisplay into newTable
                      select newTable;

            List<List<BatteryCellBase>> listRows = new List<List<BatteryCellBase>>();
            foreach (var linq in res)
            {
                List<BatteryCellBase> listRow = linq.ToList<BatteryCellBase>();

                listRows.Add(listRow);
            }

            for (int i = 0; i < listRows.Count; i++)
            {
                for (int j = 0; j < listRows[i].Count; j++)
                {
                    int nX = 0;

                    // Grid column from the 1-based channel display ID. Example with CellWidth 70,
                    // ID 9, SplitChlCount 8 and the 90 px unit band: 72*8+2 = 578, plus 90 is 668,
                    // plus (8/8)*8 gives 676.
                    int nXNew = (CellWidth + _cellInterval) * (listRows[i][j].ChlItem.ChlIDDisplay - 1) + _cellInterval;
                    // The unit-info band is reserved only when OnPaint will draw it: device node,
                    // device type not ALL, and device type at or after SMBTSC in the enum order.
                    if (_nodeType == NodeEx.type.device && _devType != Common.DevType.type.ALL && _devType >= Common.DevType.type.SMBTSC)
                    {
                        nXNew += this.XwjWidth;
                    }
                    if (_systemConfig.sysSet.SplitChlCount != 0)
                        nXNew += ((listRows[i][j].ChlItem.ChlIDDisplay - 1) / _systemConfig.sysSet.SplitChlCount) * _cellSplitWidth;

                    if (j != 0)
                    {
                        nX = listRows[i][j - 1].Rect.X + listRows[i][j - 1].Rect.Width + _cellInterval;
                        // The split gap is added when this channel starts a new group. With
                        // SplitChlCount 8 that is display IDs 9, 17 and so on, matching the gap
                        // included in the grid position.
                        if (_systemConfig.sysSet.SplitChlCount != 0 && ((listRows[i][j].ChlItem.ChlIDDisplay - 1) % _systemConfig.sysSet.SplitChlCount) == 0)
                        {
                            nX += _cellSplitWidth;
                        }

                        if (nX < nXNew)
                        {
                            nX = nXNew;
                        }
                    }
                    else
                    {
                        nX = nXNew;
                    }

                    int nY = 0;
                    if (i != 0)
                    {
                        for (int k = 0; k < listRows[i - 1].Count; k++)
                        {
                            if (nX < listRows[i - 1][k].Rect.X || nX > listRows[i - 1][k].Rect.X + listRows[i - 1][k].Rect.Width)
                            {
                                if (nX + listRows[i][j].Rect.Width < listRows[i - 1][k].Rect.X)
                                {
                                    continue;
                                }
                                if (nX + listRows[i][j].Rect.Width > listRows[i - 1][k].Rect.X + listRows[i - 1][k].Rect.Width)
                                {
                                    continue;
                                }
                            }
                            if (nY < listRows[i - 1][k].Rect.Bottom + _cellInterval)
                            {
                                nY = listRows[i - 1][k].Rect.Bottom + _cellInterval;
                            }
                        }
                    }
                    else
                    {
                        nY = _cellInterval;
                    }

                    listRows[i][j].RectMain = new Rectangle(nX, nY, listRows[i][j].RectMain.Width, listRows[i][j].RectMain.Height);
                    listRows[i][j].Rect = new Rectangle(nX, nY, listRows[i][j].Rect.Width, listRows[i][j].Rect.Height);
                    if (listRows[i][j].Rect.Right > nMaxRight)
                    {
                        nMaxRight = listRows[i][j].Rect.Right;
                    }
                    if (listRows[i][j].Rect.Bottom > nMaxBottom)
                    {
                        nMaxBottom = listRows[i][j].Rect.Bottom;
                    }
                }
            }
        }

        /// <summary>
        /// Same placement as ResetAllCellLoction, but rows are grouped by CombUnitID and columns
        /// come from CombChlID. No unit-info band is reserved.
        /// </summary>
        private void ResetAllCellLoctionComb(ref int nMaxRight, ref int nMaxBottom)
        {
            int minHeight = GetCellMinHeight();

            var res = from table in _cells
                      where table.ChlItem.ParallMainChl == null
                      group table by table.ChlItem.CombUnitID into newTable
                      select newTable;

            List<List<BatteryCellBase>> listRows = new List<List<BatteryCellBase>>();
            foreach (var linq in res)
            {
                List<BatteryCellBase> listRow = linq.ToList<BatteryCellBase>();

                listRows.Add(listRow);

            }

            for (int i = 0; i < listRows.Count; i++)
            {
                for (int j = 0; j < listRows[i].Count; j++)
                {
                    int nX = 0;

                    int nXNew = (CellWidth + _cellInterval) * (listRows[i][j].ChlItem.CombChlID - 1) + _cellInterval;
                    if (_systemConfig.sysSet.SplitChlCount != 0)
                        nXNew += ((listRows[i][j].ChlItem.CombChlID - 1) / _systemConfig.sysSet.SplitChlCount) * _cellSplitWidth;

                    if (j != 0)
                    {
                        nX = listRows[i][j - 1].Rect.X + listRows[i][j - 1].Rect.Width + _cellInterval;
                        if (_systemConfig.sysSet.SplitChlCount != 0 && ((listRows[i][j].ChlItem.CombChlID - 1) % _systemConfig.sysSet.SplitChlCount) == 0)
                        {
                            nX += _cellSplitWidth;
                        }

                        if (nX < nXNew)
                        {
                            nX = nXNew;
                        }
                    }
                    else
                    {
                        nX = nXNew;
                    }

                    int nY = 0;
                    if (i != 0)
                    {
                        for (int k = 0; k < listRows[i - 1].Count; k++)
                        {
                            if (nX < listRows[i - 1][k].Rect.X || nX > listRows[i - 1][k].Rect.X + listRows[i - 1][k].Rect.Width)
                            {
                                if (nX + listRows[i][j].Rect.Width < listRows[i - 1][k].Rect.X)
                                {
                                    continue;
                                }
                                if (nX + listRows[i][j].Rect.Width > listRows[i - 1][k].Rect.X + listRows[i - 1][k].Rect.Width)
                                {
                                    continue;
                                }
                            }
                            if (nY < listRows[i - 1][k].Rect.Bottom + _cellInterval)
                            {
                                nY = listRows[i - 1][k].Rect.Bottom + _cellInterval;
                            }
                        }
                    }
                    else
                    {
                        nY = _cellInterval;
                    }

                    listRows[i][j].RectMain = new Rectangle(nX, nY, listRows[i][j].RectMain.Width, listRows[i][j].RectMain.Height);
                    listRows[i][j].Rect = new Rectangle(nX, nY, listRows[i][j].Rect.Width, listRows[i][j].Rect.Height);
                    if (listRows[i][j].Rect.Right > nMaxRight)
                    {
                        nMaxRight = listRows[i][j].Rect.Right;
                    }
                    if (listRows[i][j].Rect.Bottom > nMaxBottom)
                    {
                        nMaxBottom = listRows[i][j].Rect.Bottom;
                    }
                }
            }
        }
        /// <summary>
        /// Counts the value rows a cell shows. Large view: one base row plus each enabled field,
        /// with Temp taking two. This is compared with one plus the finish-view fields, where
        /// WorkNo takes two, and the larger wins. Example: three large fields including Temp give
        /// 1+1+1+2 = 5, and finish {WorkNo} gives 3, so the result is 5. Small view uses its list
        /// count; other view types give 0.
        /// </summary>
        private int GetMainDisplayCount()
        {
            int nDisplayCount = 0;
            if (_systemConfig.ViewType == SysConfigParam.View_Type.l)
            {
                nDisplayCount++;
                foreach (Common.ChlViewDisplay.type t in Common.ChlViewDisplay.AllView)
                {
                    if (_systemConfig.ListLargeChlViewDisplay.Contains(t))
                    {
                        if (t == Common.ChlViewDisplay.type.Temp)
                        {
                            nDisplayCount += 2;//温度+电流方向
                        }
                        else
                        {
                            nDisplayCount++;
                        }
                    }
                }
                int nAuxDisplayCount = 1;
                foreach (Common.ChlViewDisplay.type t in _systemConfig.ListBigFinishViewDisplay)
                {
                    if (t == Common.ChlViewDisplay.type.WorkNo)
                    {
                        nAuxDisplayCount += 2;//编号+状态
                    }
                    else
                    {
                        nAuxDisplayCount++;
                    }
                }
                nDisplayCount = Math.Max(nDisplayCount, nAuxDisplayCount);
            }
            else if (_systemConfig.ViewType == SysConfigParam.View_Type.m)
            {
                nDisplayCount = _systemConfig.ListSmallChlViewDisplay.Count();
            }
            return nDisplayCount;
        }
        /// <summary>
        /// Advances the shared frame counter 0, 1, 2, 3, 0 and repaints. It does not change the
        /// layout.
        /// </summary>
        public void RefreshAllCells()
        {
            _runningImageIndex = (_runningImageIndex + 1) % 4;
            Invalidate();
        }
        /// <summary>
        /// Ignores the call unless objTestIDs is a List of ChlTestID. For each entry it looks for a
        /// cell matching server IP, device type, device ID, unit, channel and test ID, and calls
        /// OnStartTest on the first match only.
        /// </summary>
        public void OnStartTestID(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, object objTestIDs)
        {
            List<PacketSendTestIDResp.ChlTestID> lstTestIDs = objTestIDs as List<PacketSendTestIDResp.ChlTestID>;
            if (lstTestIDs == null)
            {
                return;
            }

            foreach (PacketSendTestIDResp.ChlTestID testID in lstTestIDs)
            {
                var chls = from table in _cells
                           where table.ChlItem.SvrIP == strSvrIP
                           && table.ChlItem.DevType == (Common.DevType.type)btDevType
                           && table.ChlItem.DevID == sDevID
                           && table.ChlItem.UnitID == btUnitID
                           && table.ChlItem.ChlID == testID.ChlID
                           && table.ChlItem.TestID == testID.TestID
                           select table;

                List<BatteryCellBase> listFind = chls.ToList<BatteryCellBase>();
                if (listFind.Count > 0)
                {
                    listFind[0].OnStartTest();
                }
            }
        }

        /// <summary>
        /// Returns a cached image, otherwise reads it from the image list by key and caches it. It
        /// returns null when the key is in neither, so cells must handle a missing image.
        /// </summary>
        internal Image LookForImg(string strKey)
        {
            if (_dicImg.ContainsKey(strKey))
            {
                return _dicImg[strKey];
            }
            if (_imageList.Images.ContainsKey(strKey))
            {
                Image img = _imageList.Images[strKey];
                _dicImg[strKey] = img;
                return img;
            }
            return null;
        }
        #region scroll
        /// <summary>
        /// Shows a bar when content reaches past the client edge: a right edge of 1000 in an
        /// 800-wide client gives 201. A visible bar covers the other axis, so its thickness is
        /// added to that overflow and may bring the second bar in. Maximum is
        /// overflow+LargeChange-1, so the top reachable Value equals the overflow. Example: 201+17
        /// = 218, LargeChange 10, Maximum 227.
        /// </summary>
        private void RefreshScrollBar(int iMaxCellsRowWidth, int iMaxCellsColHeight)
        {
            int fScroll = 20;
            //0.horizontal
            int nRowWidthTillVisible = iMaxCellsRowWidth - this.ClientRectangle.Width + 1;
            if (nRowWidthTillVisible > 0)
            {
                hScrollBar.Visible = true;
            }
            else
            {
                hScrollBar.Visible = false;
            }
            //1.vertical
            int nColHeightTillVisible = iMaxCellsColHeight - this.ClientRectangle.Height + 1;
            if (nColHeightTillVisible > 0)
            {
                vScrollBar.Visible = true;
            }
            else
            {
                vScrollBar.Visible = false;
            }
            // This second pass covers the case where one bar's thickness alone pushes content past
            // the other edge. If vertical brings in horizontal, the horizontal height is added to
            // the vertical overflow as well.
            if (hScrollBar.Visible == true)
            {
                nColHeightTillVisible += hScrollBar.Height;
                if (nColHeightTillVisible > 0 && !vScrollBar.Visible)
                {
                    vScrollBar.Visible = true;
                }
            }
            if (vScrollBar.Visible == true)
            {
                nRowWidthTillVisible += vScrollBar.Width;
                if (nRowWidthTillVisible > 0 && !hScrollBar.Visible)
                {
                    hScrollBar.Visible = true;
                    nColHeightTillVisible += hScrollBar.Height;
                }
            }
            // LargeChange is about one twentieth of the overflow, with a minimum of 1, so the
            // thumb size tracks the content and clicking the track moves in proportional steps.
            int nVisable = nColHeightTillVisible / fScroll;
            if (nVisable <= 0)
            {
                nVisable = 1;
            }
            vScrollBar.LargeChange = nVisable;
            vScrollBar.Maximum = nColHeightTillVisible + nVisable - 1;
            vScrollBar.Minimum = 0;
            nVisable = nRowWidthTillVisible / fScroll;
            if (nVisable <= 0)
            {
                nVisable = 1;
            }
            hScrollBar.LargeChange = nVisable;
            hScrollBar.Maximum = nRowWidthTillVisible + nVisable - 1;
            hScrollBar.Minimum = 0;
        }
        /// <summary>
        /// Painting and hit testing read the scroll value on each call, so a repaint is all a
        /// scroll needs.
        /// </summary>
        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        #endregion
        #endregion

        #region Input
        /// <summary>
        /// Reruns the layout so scroll bar visibility and ranges match the new client size. Cell
        /// positions themselves do not depend on the panel size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                ResetAllCellRect();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Ctrl+wheel does not scroll, and Shift+wheel scrolls horizontally. Each event moves 100
        /// px in the sign of Delta, whatever its size, clamped to Minimum and
        /// Maximum-LargeChange+1. Example: bottom 218 and value 150 scrolling down gives 218. The
        /// drag anchor moves by the same offset, and the drag selection is recomputed.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
                if ((ModifierKeys & Keys.Control) != Keys.Control)
                {
                    ScrollBar scrollBar = vScrollBar;
                    if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        scrollBar = hScrollBar;
                    }

                    int nOldValue = scrollBar.Value;

                    int nBottomValue = scrollBar.Maximum - scrollBar.LargeChange + 1;
                    int nMoveSpeed = 100;
                    if (e.Delta < 0)
                    {
                        if (scrollBar.Value < nBottomValue - nMoveSpeed)
                        {
                            scrollBar.Value += nMoveSpeed;
                        }
                        else
                        {
                            scrollBar.Value = nBottomValue;
                        }
                    }
                    else if (e.Delta > 0)
                    {
                        if (scrollBar.Value > scrollBar.Minimum + nMoveSpeed)
                        {
                            scrollBar.Value -= nMoveSpeed;
                        }
                        else
                        {
                            scrollBar.Value = scrollBar.Minimum;
                        }
                    }

                    int nOffSet = scrollBar.Value - nOldValue;
                    if (!_mouseDownClientPoint.IsEmpty)
                    {
                        if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            _mouseDownClientPoint.X -= nOffSet;
                        }
                        else
                        {
                            _mouseDownClientPoint.Y -= nOffSet;
                        }
                    }
                }

                SelectCellWhenMouseMove(e.Location);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Updates any drag selection, hides the tooltip once the pointer leaves its box, and
        /// restarts the hover timer when the pointer crosses onto a different cell. The tooltip and
        /// aux expansion therefore appear 500 ms after the pointer settles.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                SelectCellWhenMouseMove(e.Location);

                Point p = PointToClient(Control.MousePosition);
                if (!_lastMouseHoverRect.Contains(p))
                {
                    toolTip1.Hide(this);
                }

                if (_listening)
                {
                    BatteryCellBase cell = GetCurrCell(this.PointToClient(Control.MousePosition));
                    if (_lastCell != cell)
                    {
                        _timerHover.Stop();
                        _timerHover.Start();
                        _lastCell = cell;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Acts only while the left button is held. It rebuilds the selection from the mouse-down
        /// copy, then toggles in new cells. Because SelectCell toggles, a Ctrl-drag over cells
        /// already in the copy removes them. With Shift it selects the Index range between the
        /// anchor and the cell under the pointer. Otherwise it applies the rubber band and
        /// repaints. SelectChanged is raised on every move.
        /// </summary>
        private void SelectCellWhenMouseMove(Point ptLocation)
        {
            if ((Control.MouseButtons).HasFlag(MouseButtons.Left))
            {
                BatteryCellBase cell = GetCurrCell(ptLocation);
                ClearSelectCell();
                GetSelectCellFromTemp();
                if (Control.ModifierKeys == Keys.Shift)
                {
                    if (cell != null && _currentCell != null)
                    {
                        foreach (BatteryCellBase bCell in _cells)
                        {
                            // Device example: anchor unit 1 channel 5 (Index 261) and pointer unit
                            // 2 channel 3 (Index 515) select unit 1 channels from 5 up and unit 2
                            // channels up to 3.
                            if (bCell.Index >= Math.Min(_currentCell.Index, cell.Index)
                                && bCell.Index <= Math.Max(_currentCell.Index, cell.Index))
                            {
                                SelectCell(bCell);
                            }
                        }
                    }
                }
                else
                {
                    Rectangle rectMouseDown = GetSelectRect();
                    Point p = PointToClient(Control.MousePosition);

                    foreach (BatteryCellBase bCell in _cells)
                    {
                        Rectangle rectCell = GetCellClientRectangle(bCell.Rect);
                        // A cell counts as hit if any of its corners is inside the band, or if it
                        // holds the pointer or the press point.
                        if (rectMouseDown.Contains(rectCell.Left, rectCell.Top) ||
                            rectMouseDown.Contains(rectCell.Left, rectCell.Bottom) ||
                            rectMouseDown.Contains(rectCell.Right, rectCell.Top) ||
                            rectMouseDown.Contains(rectCell.Right, rectCell.Bottom) ||
                            rectCell.Contains(p) ||
                            rectCell.Contains(_mouseDownClientPoint))
                        {
                            SelectCell(bCell);
                        }
                        else if (rectMouseDown.Left >= rectCell.Left && rectMouseDown.Right <= rectCell.Right && rectMouseDown.Top <= rectCell.Top && rectMouseDown.Bottom >= rectCell.Bottom)
                        {
                            SelectCell(bCell);
                        }
                        else if (rectMouseDown.Left <= rectCell.Left && rectMouseDown.Right >= rectCell.Right && rectMouseDown.Top >= rectCell.Top && rectMouseDown.Bottom <= rectCell.Bottom)
                        {
                            SelectCell(bCell);
                        }
                    }

                    if (cell != null)
                    {
                        SetMouseInCell(cell);
                    }
                    Invalidate();
                }
                if (SelectChanged != null)
                {
                    SelectChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Normalised rectangle between the current pointer and the press point, with zero width or
        /// height when they line up. OnPaint draws it only while _mouseDownClientPoint is set.
        /// </summary>
        private Rectangle GetSelectRect()
        {
            Point p = PointToClient(Control.MousePosition);
            int xMin = Math.Min(p.X, _mouseDownClientPoint.X);
            int xMax = Math.Max(p.X, _mouseDownClientPoint.X);
            int yMin = Math.Min(p.Y, _mouseDownClientPoint.Y);
            int yMax = Math.Max(p.Y, _mouseDownClientPoint.Y);
            return new Rectangle(xMin, yMin, xMax - xMin, yMax - yMin);
        }
        /// <summary>
        /// Records the cell under the pointer and turns hover tracking on, so the first tooltip can
        /// appear without the pointer moving.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            try
            {
                base.OnMouseEnter(e);

                _lastCell = GetCurrCell(this.PointToClient(Control.MousePosition));

                _timerHover.Start();
                _listening = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stops hover tracking and hides any tooltip, so nothing pops up after the pointer has
        /// left the panel.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                base.OnMouseLeave(e);

                _timerHover.Stop();
                _listening = false;
                toolTip1.Hide(this);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Clearing the press point ends the drag, and OnPaint then stops drawing the band. Hover
        /// tracking resumes from the cell under the release point.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                _mouseDownClientPoint = Point.Empty;

                _lastCell = GetCurrCell(e.Location);

                _timerHover.Start();
                _listening = true;

                Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a pool thread and calls itself again on the UI thread through Invoke, which
        /// blocks the pool thread until the UI work finishes. On the UI thread it expands the
        /// hovered cell's aux rows and shows the tooltip. The two exception types swallowed
        /// silently come from the control being disposed before or during that Invoke.
        /// </summary>
        void _timerHover_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // A view not yet shown has no window: the first tick would make it here, on the pool thread, and
                // every later tick's Invoke would wait for that thread's messages, which nobody runs (Mono).
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Timers.ElapsedEventHandler(_timerHover_Elapsed), sender, e);
                }
                else
                {
                    ShowAuxWhenMouseDown();
                    ShowChlToolTip();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (System.ComponentModel.InvalidAsynchronousStateException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Skips the work while the pointer stays within 3x3 of where the last tooltip was placed.
        /// Otherwise it hides the old tip and, over a cell, shows device-unit-channel text plus any
        /// backup directory and custom file name for 3000 ms, 20 px below the pointer. Over empty
        /// space the hover box is not updated.
        /// </summary>
        private void ShowChlToolTip()
        {
            Point p = PointToClient(Control.MousePosition);
            if (_lastMouseHoverRect.Contains(p))
            {
                return;
            }

            toolTip1.Hide(this);

            BatteryCellBase cell = GetCurrCell(p);
            if (cell == null)
            {
                return;
            }

            _lastMouseHoverRect = new Rectangle(p.X - 1, p.Y - 1, 3, 3);
            string strMsg = string.Format("{0}:{1}-{2}-{3}", Common.Resource.Resource.chl, cell.ChlItem.DevID, cell.ChlItem.UnitIDDisplay, cell.ChlItem.ChlIDDisplay);

            //warning!! 下面的调用会连接数据库，可能引起死锁问题！！！！！！！！！
            BackupParam backup = BackupManager.GetParam(cell.ChlItem.SvrIP, cell.ChlItem.DevType, cell.ChlItem.DevID, cell.ChlItem.UnitID, cell.ChlItem.ChlID);

            // With no live backup entry it falls back to the history lookup, which needs a test
            // ID. A zero TestID is first fetched from the database and written back onto the
            // channel, so later lookups reuse it.
            if (backup == null)
            {
                if (cell.ChlItem.TestID == 0)
                {
                    cell.ChlItem.TestID = Common.MySql.GetCurrTestID(cell.ChlItem);
                }
                backup = BackupManagerHis.GetParam(cell.ChlItem.SvrIP, cell.ChlItem.DevType, cell.ChlItem.DevID, cell.ChlItem.UnitID, cell.ChlItem.ChlID, cell.ChlItem.TestID);

            }
            
            if (backup != null)
            {
                strMsg += string.Format("\n{0}:{1}", Common.Resource.Resource.backupDir, backup.BackupDir);
                // The custom name line appears only when the backup uses the custom-state
                // file-name type and the name is not blank.
                if (backup.FileNameTypee == BackupParam.FileNameType.customState && !string.IsNullOrWhiteSpace(backup.CustomFileName))
                {
                    strMsg += string.Format("\n{0}:{1}", Common.Resource.Resource.customName, backup.CustomFileName);
                }
            }
            toolTip1.Show(strMsg, this, new Point(p.X - 1, p.Y + 20), 3000);
        }
        /// <summary>
        /// Home, End, PageUp, PageDown, the arrows and A are handled here. Every other key is
        /// forwarded through the panel's KeyDown event as a new KeyEventArgs built from the key
        /// code alone, so modifier keys do not reach handlers. The panel repaints after every key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Home:
                        OnHomeKeyDown();
                        break;
                    case System.Windows.Forms.Keys.End:
                        OnEndKeyDown();
                        break;
                    case System.Windows.Forms.Keys.PageUp:
                        OnPageUpKeyDown();
                        break;
                    case System.Windows.Forms.Keys.PageDown:
                        OnPageDownKeyDown();
                        break;
                    case System.Windows.Forms.Keys.Up:
                        OnUpKeyDown(1);
                        break;
                    case System.Windows.Forms.Keys.Down:
                        OnDownKeyDown(1);
                        break;
                    case System.Windows.Forms.Keys.Left:
                        OnLeftKeyDown();
                        break;
                    case System.Windows.Forms.Keys.Right:
                        OnRightKeyDown();
                        break;
                    case Keys.A:
                        OnAKeyDown();
                        break;
                    default:
                        if (KeyDown != null)
                        {
                            KeyDown(this, new KeyEventArgs(e.KeyCode));
                        }
                        break;
                }
                Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Scrolls as little as needed to bring the cell into view. ClientRectangle includes the
        /// area under the other scroll bar, so that bar's thickness is added. Example: right edge
        /// 850, client right 800, vertical bar visible at 17 px gives a horizontal value increase
        /// of 50+17 = 67.
        /// </summary>
        private void ShowCell(BatteryCellBase cell)
        {
            Rectangle rect = GetCellClientRectangle(cell.Rect);
            if (rect.Left < 0)
            {
                hScrollBar.Value += rect.Left;
            }
            else if (rect.Right > ClientRectangle.Right)
            {
                hScrollBar.Value += rect.Right - ClientRectangle.Right;
                if (vScrollBar.Visible)
                {
                    hScrollBar.Value += vScrollBar.Width;
                }
            }
            if (rect.Top < 0)
            {
                vScrollBar.Value += rect.Top;
            }
            else if (rect.Bottom > ClientRectangle.Bottom)
            {
                vScrollBar.Value += rect.Bottom - ClientRectangle.Bottom;
                if (hScrollBar.Visible)
                {
                    vScrollBar.Value += hScrollBar.Height;
                }
            }
        }
        /// <summary>
        /// Plain Home scrolls fully left and moves a single selection to the start of the first
        /// selected cell's row. Ctrl+Home scrolls to the top-left and selects the first listed cell
        /// without ShowCell. SelectChanged fires in every case, even when another modifier made
        /// both branches skip.
        /// </summary>
        private void OnHomeKeyDown()
        {
            if (ModifierKeys == Keys.None)
            {
                hScrollBar.Value = hScrollBar.Minimum;
                if (_selectCells.Count > 0)
                {
                    BatteryCellBase beginCell = _selectCells[0];
                    // Keeps any same-unit cell with a smaller ChlID than the current best, so the
                    // loop ends on the lowest channel of that unit regardless of list order.
                    if (_nodeType == NodeEx.type.device)
                    {
                        foreach (BatteryCellBase cell in _cells)
                        {
                            if (cell.ChlItem.UnitID == beginCell.ChlItem.UnitID
                                && cell.ChlItem.ChlID < beginCell.ChlItem.ChlID)
                            {
                                beginCell = cell;
                            }
                        }
                    }
                    else
                    {
                        // In non-device mode the row is Index / ChlCountEachRow. The first listed
                        // cell in that row is its start; for example, with 8 per row, Index 13
                        // gives row 1 and selects Index 8.
                        int iCurRow = beginCell.Index / _systemConfig.sysSet.ChlCountEachRow;
                        foreach (BatteryCellBase cell in _cells)
                        {
                            if (cell.Index / _systemConfig.sysSet.ChlCountEachRow == iCurRow)
                            {
                                beginCell = cell;
                                break;
                            }
                        }
                    }
                    ClearSelectCell();
                    SelectCell(beginCell);
                    ShowCell(beginCell);
                }
            }
            else if (ModifierKeys == Keys.Control)
            {
                vScrollBar.Value = vScrollBar.Minimum;
                hScrollBar.Value = hScrollBar.Minimum;
                if (_cells.Count > 0)
                {
                    ClearSelectCell();
                    SelectCell(_cells[0]);
                }
            }
            if (SelectChanged != null)
            {
                SelectChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Mirror of Home. Plain End goes to the highest ChlID in the first selected cell's unit,
        /// or the last listed cell of its row. Ctrl+End scrolls to the bottom-right and selects the
        /// last listed cell.
        /// </summary>
        private void OnEndKeyDown()
        {
            if (ModifierKeys == Keys.None)
            {
                hScrollBar.Value = hScrollBar.Maximum;
                if (_selectCells.Count > 0)
                {
                    BatteryCellBase beginCell = _selectCells[0];
                    if (_nodeType == NodeEx.type.device)
                    {
                        foreach (BatteryCellBase cell in _cells)
                        {
                            if (cell.ChlItem.UnitID == beginCell.ChlItem.UnitID
                                && cell.ChlItem.ChlID > beginCell.ChlItem.ChlID)
                            {
                                beginCell = cell;
                            }
                        }
                    }
                    else
                    {
                        int iCurRow = beginCell.Index / _systemConfig.sysSet.ChlCountEachRow;
                        for (int i = _cells.Count - 1; i >= 0; i--)
                        {
                            if (_cells[i].Index / _systemConfig.sysSet.ChlCountEachRow == iCurRow)
                            {
                                beginCell = _cells[i];
                                break;
                            }
                        }
                    }
                    ClearSelectCell();
                    SelectCell(beginCell);
                    ShowCell(beginCell);
                }
            }
            else if (ModifierKeys == Keys.Control)
            {
                vScrollBar.Value = vScrollBar.Maximum;
                hScrollBar.Value = hScrollBar.Maximum;
                if (_cells.Count > 0)
                {
                    ClearSelectCell();
                    SelectCell(_cells[_cells.Count - 1]);
                }
            }
            if (SelectChanged != null)
            {
                SelectChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Rows per page is the client height divided by the main cell height plus the gap,
        /// ignoring aux rows. Example: 600 / (121+2) = 4, so PageUp moves four rows.
        /// </summary>
        private void OnPageUpKeyDown()
        {
            int iOneRowHeight = GetCellMinHeight() + _cellInterval;
            int iRow = ClientRectangle.Height / iOneRowHeight;
            OnUpKeyDown(iRow);
        }
        private void OnPageDownKeyDown()
        {
            int iOneRowHeight = GetCellMinHeight() + _cellInterval;
            int iRow = ClientRectangle.Height / iOneRowHeight;
            OnDownKeyDown(iRow);
        }
        /// <summary>
        /// Moves from the first selected cell up by iCount rows in the same column. If no cell lies
        /// that far up, it falls back to the topmost cell of the column. Example with units 1 to 5
        /// listed in order: from unit 2 with a count of 4 there is no unit at or below -2, so unit
        /// 1 is selected.
        /// </summary>
        private void OnUpKeyDown(int iCount = 1)
        {
            if (_selectCells.Count > 0)
            {
                BatteryCellBase beginCell = _selectCells[0];
                BatteryCellBase firstCell = beginCell;
                if (_nodeType == NodeEx.type.device)
                {
                    // Scans from the end for cells with the same ChlID. firstCell is left holding
                    // the earliest one in the list, which becomes the fallback target.
                    for (int i = _cells.Count - 1; i >= 0; i--)
                    {
                        if (_cells[i].ChlItem.ChlID == beginCell.ChlItem.ChlID)
                        {
                            firstCell = _cells[i];
                            if (_cells[i].ChlItem.UnitID <= beginCell.ChlItem.UnitID - iCount)
                            {
                                beginCell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    int iCurRow = beginCell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int iCurCol = beginCell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = _cells.Count - 1; i >= 0; i--)
                    {
                        int nRow = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        int nCol = _cells[i].Index % _systemConfig.sysSet.ChlCountEachRow;
                        if (nCol == iCurCol)
                        {
                            firstCell = _cells[i];
                            // The row test takes the nearest row at least iCount above; Down uses
                            // equality.
                            if (nRow <= iCurRow - iCount)
                            {
                                beginCell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                // If no target was found but the column has another cell, the cursor jumps to the
                // column's first listed cell instead of staying put.
                if (beginCell == _selectCells[0] && beginCell != firstCell)
                {
                    beginCell = firstCell;
                }
                ClearSelectCell();
                SelectCell(beginCell);
                ShowCell(beginCell);
                if (SelectChanged != null)
                {
                    SelectChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Mirror of OnUpKeyDown, starting from the last selected cell. In non-device mode it needs
        /// exactly row iCurRow+iCount. When fewer rows remain, the last listed cell of the column,
        /// the fallback, is chosen.
        /// </summary>
        private void OnDownKeyDown(int iCount = 1)
        {
            if (_selectCells.Count > 0)
            {
                BatteryCellBase beginCell = _selectCells[_selectCells.Count - 1];
                BatteryCellBase firstCell = beginCell;
                if (_nodeType == NodeEx.type.device)
                {
                    for (int i = 0; i < _cells.Count; i++)
                    {
                        if (_cells[i].ChlItem.ChlID == beginCell.ChlItem.ChlID)
                        {
                            firstCell = _cells[i];
                            if (_cells[i].ChlItem.UnitID >= beginCell.ChlItem.UnitID + iCount)
                            {
                                beginCell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    int iCurRow = beginCell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int iCurCol = beginCell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = 0; i < _cells.Count; i++)
                    {
                        int nRow = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        int nCol = _cells[i].Index % _systemConfig.sysSet.ChlCountEachRow;
                        if (nCol == iCurCol)
                        {
                            firstCell = _cells[i];
                            if (nRow == iCurRow + iCount)
                            {
                                beginCell = _cells[i];
                                break;
                            }
                        }
                    }
                }
                // As in Up, an unchanged target with another cell in the column falls back to the
                // column's last listed cell.
                if (beginCell == _selectCells[_selectCells.Count - 1] && beginCell != firstCell)
                {
                    beginCell = firstCell;
                }
                ClearSelectCell();
                SelectCell(beginCell);
                ShowCell(beginCell);
                if (SelectChanged != null)
                {
                    SelectChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Moves from the first selected cell to the previous cell. In device mode, scanning back,
        /// the first cell in an earlier channel of the same unit or in any lower unit wins. With
        /// cells listed in unit-then-channel order this wraps to the previous unit's last channel.
        /// Non-device mode stays within the row, and column 0 does not move.
        /// </summary>
        private void OnLeftKeyDown()
        {
            if (_selectCells.Count > 0)
            {
                BatteryCellBase beginCell = _selectCells[0];
                if (_nodeType == NodeEx.type.device)
                {
                    for (int i = _cells.Count - 1; i >= 0; i--)
                    {
                        // && binds tighter than ||, so this reads as (same unit and lower channel)
                        // or (any lower unit).
                        if (_cells[i].ChlItem.UnitID == beginCell.ChlItem.UnitID
                            && _cells[i].ChlItem.ChlID < beginCell.ChlItem.ChlID
                            || _cells[i].ChlItem.UnitID < beginCell.ChlItem.UnitID)
                        {
                            beginCell = _cells[i];
                            break;
                        }

                    }
                }
                else
                {
                    int iCurRow = beginCell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int iCurCol = beginCell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = _cells.Count - 1; i >= 0; i--)
                    {
                        int nRow = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        int nCol = _cells[i].Index % _systemConfig.sysSet.ChlCountEachRow;
                        if (nRow == iCurRow && nCol < iCurCol)
                        {
                            beginCell = _cells[i];
                            break;
                        }

                    }
                }
                ClearSelectCell();
                SelectCell(beginCell);
                ShowCell(beginCell);
                if (SelectChanged != null)
                {
                    SelectChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Mirror of OnLeftKeyDown from the last selected cell: the next channel, wrapping to the
        /// next unit in device mode, or the next column in the same row otherwise.
        /// </summary>
        private void OnRightKeyDown()
        {
            if (_selectCells.Count > 0)
            {
                BatteryCellBase beginCell = _selectCells[_selectCells.Count - 1];
                if (_nodeType == NodeEx.type.device)
                {
                    for (int i = 0; i < _cells.Count; i++)
                    {
                        if (_cells[i].ChlItem.UnitID == beginCell.ChlItem.UnitID
                            && _cells[i].ChlItem.ChlID > beginCell.ChlItem.ChlID
                            || _cells[i].ChlItem.UnitID > beginCell.ChlItem.UnitID)
                        {
                            beginCell = _cells[i];
                            break;
                        }
                    }
                }
                else
                {
                    int iCurRow = beginCell.Index / _systemConfig.sysSet.ChlCountEachRow;
                    int iCurCol = beginCell.Index % _systemConfig.sysSet.ChlCountEachRow;
                    for (int i = 0; i < _cells.Count; i++)
                    {
                        int nRow = _cells[i].Index / _systemConfig.sysSet.ChlCountEachRow;
                        int nCol = _cells[i].Index % _systemConfig.sysSet.ChlCountEachRow;
                        if (nRow == iCurRow && nCol > iCurCol)
                        {
                            beginCell = _cells[i];
                            break;
                        }
                    }
                }
                ClearSelectCell();
                SelectCell(beginCell);
                ShowCell(beginCell);
                if (SelectChanged != null)
                {
                    SelectChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Only Ctrl+A acts. It clears first because SelectCell toggles; clearing first ensures
        /// every cell ends up selected.
        /// </summary>
        private void OnAKeyDown()
        {
            if (ModifierKeys == Keys.Control)
            {
                ClearSelectCell();
                foreach (BatteryCellBase cell in _cells)
                {
                    SelectCell(cell);
                }
                if (SelectChanged != null)
                {
                    SelectChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Takes focus so key events reach the panel, pauses hover, and records the drag start. The
        /// selection is updated before the icon handlers, because they query channels by IsSelect.
        /// Left clicks then toggle the aux lock and may open modal dialogs or message boxes. The
        /// status-flash event fires last, after the repaint request.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                this.Focus();
                _timerHover.Stop();
                _listening = false;

                _mouseDownClientPoint = e.Location;
                SelectCellWhenMouseDown(e);

                LockAuxWhenMouseDown(e);
                if (e.Button == MouseButtons.Left)
                {
                    ShowAuxWhenMouseDown();
                    ShowProtectWhenMouseDown();
                    ShowReservePauseWhenMouseDown();
                    ShowReservePausePreTimeWhenMouseDown();
                    ShowLockWhenMouseDown();
                }
                this.Invalidate();
                ShowPrtCodeWhenMouseDown(e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// A left click on a protect, reserve-pause, lock or pre-time icon of an already-selected
        /// cell leaves the selection alone, so the popup covers every selected channel. Otherwise a
        /// plain click clears and selects, and Ctrl toggles. The copy is taken after the clear, so
        /// Shift+click replaces the selection with the range from the anchor, and the anchor stays
        /// where it was.
        /// </summary>
        private void SelectCellWhenMouseDown(MouseEventArgs e)
        {
            BatteryCellBase cell = GetCurrCell(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                if (cell != null && cell.ChlItem.IsSelect && IsMouseInProtectBitmap())
                {
                    return;
                }
                if (cell != null && cell.ChlItem.IsSelect && IsMouseInReservePauseBitmap())
                {
                    return;
                }
                if (cell != null && cell.ChlItem.IsSelect && IsMouseInLockBitmap())
                {
                    return;
                }
                if (cell != null && cell.ChlItem.IsSelect && IsMouseInReservePausePreTime())
                {
                    return;
                }
                if (Control.ModifierKeys != Keys.Control)
                {
                    ClearSelectCell();
                }
                _selectCellsTemp.Clear();
                _selectCellsTemp.AddRange(_selectCells);
                SelectCell(cell);
                if (Control.ModifierKeys == Keys.Shift)
                {
                    if (_currentCell != null && cell != null)
                    {
                        ClearSelectCell();
                        GetSelectCellFromTemp();
                        foreach (BatteryCellBase bCell in _cells)
                        {
                            if (bCell.Index >= Math.Min(_currentCell.Index, cell.Index)
                                && bCell.Index <= Math.Max(_currentCell.Index, cell.Index))
                            {
                                SelectCell(bCell);
                            }
                        }
                    }
                }
                else
                {
                    // A click on empty space sets the anchor to null, so a following Shift+click
                    // selects only the clicked cell.
                    _currentCell = cell;
                }
                SetMouseInCell(cell);
            }
            else if (e.Button == MouseButtons.Right && cell != null)
            {
                if (!_selectCells.Contains(cell))
                {
                    ClearSelectCell();
                    SelectCell(cell);
                    _currentCell = cell;
                }
                SetMouseInCell(cell);
            }
            if (SelectChanged != null)
            {
                SelectChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Only large cells have a lock area. A left click inside it flips IsLockAux, which decides
        /// whether hover and clicks may expand or collapse that cell's aux rows.
        /// </summary>
        private void LockAuxWhenMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            BatteryCellLarge cell = GetCurrCell(e.Location) as BatteryCellLarge;
            if (cell != null)
            {
                Rectangle rect = GetCellClientRectangle(cell.GetLockRect());
                if (rect != Rectangle.Empty && rect.Contains(e.Location))
                {
                    cell.IsLockAux = !cell.IsLockAux;
                }
            }
        }
        /// <summary>
        /// Raises FormationCmdEvent with MouseButtonDownOnStatusFlash when a left click lands in
        /// the clicked cell's status-flash rectangle, with the panel as sender.
        /// </summary>
        private void ShowPrtCodeWhenMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            BatteryCellBase cell = GetCurrCell(e.Location);
            if (cell != null)
            {
                Rectangle rect = GetCellClientRectangle(cell.GetStatusFlashRect());
                if (rect != Rectangle.Empty && rect.Contains(e.Location))
                {
                    if (this.FormationCmdEvent != null)
                    {
                        this.FormationCmdEvent(FormationCmdTypes.MouseButtonDownOnStatusFlash, this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Used both on mouse down and on each hover tick. While the pointer is still in the last
        /// expanded cell nothing changes. Otherwise it collapses that cell unless locked and
        /// expands the cell under the pointer unless locked. Layout reruns only when a height
        /// changed. A locked cell under the pointer is not tracked, so it is never collapsed later
        /// by this path.
        /// </summary>
        private void ShowAuxWhenMouseDown()
        {
            Point p = PointToClient(Control.MousePosition);
            bool bNeedRefresh1 = false;
            if (_lastShowAuxCell != null)
            {
                if (GetCellClientRectangle(_lastShowAuxCell.Rect).Contains(p))
                {
                    return;
                }
                if (_lastShowAuxCell.IsLockAux == false)
                {
                    _lastShowAuxCell.IsShowAux = false;
                    bNeedRefresh1 = true;
                }
            }
            BatteryCellBase cell = GetCurrCell(p);
            if (cell != null && cell.IsLockAux == false)
            {
                cell.IsShowAux = true;
                _lastShowAuxCell = cell;
                bNeedRefresh1 = true;
            }
            else
            {
                _lastShowAuxCell = null;
            }
            if (bNeedRefresh1)
            {
                ResetAllCellRect();
            }
            Invalidate();
        }
        /// <summary>
        /// True only when the cell under the pointer is in Protect or NonRunning state and the
        /// pointer is inside its status-flash rectangle.
        /// </summary>
        private bool IsMouseInProtectBitmap()
        {
            Point p = PointToClient(Control.MousePosition);
            BatteryCellBase cell = GetCurrCell(p);
            if (cell == null)
            {
                return false;
            }
            if (cell.ChlItem.WorkTypee != WorkType.type.Protect && cell.ChlItem.WorkTypee != WorkType.type.NonRunning)
            {
                return false;
            }
            if (GetCellClientRectangle(cell.GetStatusFlashRect()).Contains(p))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lists every selected locked channel, not only the clicked one. Several channels open the
        /// multi-channel dialog in locking mode, and a single channel shows its lock reason in a
        /// message box.
        /// </summary>
        private void ShowLockWhenMouseDown()
        {
            if (!IsMouseInLockBitmap())
            {
                return;
            }
            List<Channel> listChl = (from table in _cells where table.ChlItem.IsSelect == true && table.ChlItem.Locked == true select table.ChlItem).ToList<Channel>();
            if (listChl.Count <= 0)
            {
                return;
            }
            if (listChl.Count() > 1)//多通道
            {
                ShowProtectMulti f = new ShowProtectMulti();
                f.T = ShowProtectMulti.type.locking;
                f.SysConfig = _systemConfig;
                f.ListChl = listChl;
                f.ShowDialog();
                return;
            }
            MessageBox.Show(listChl[0].ChlLockReason, Common.Resource.Resource.ManualLockReason, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Rtlock is tested against the client point as it is, with no scroll offset applied,
        /// unlike the other icon rectangles.
        /// </summary>
        private bool IsMouseInLockBitmap()
        {
            Point p = PointToClient(Control.MousePosition);
            BatteryCellBase cell = GetCurrCell(p);
            if (cell == null)
            {
                return false;
            }
            if (cell.Rtlock.Contains(p))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lists the selected channels in Protect or NonRunning state. Several open the
        /// multi-channel dialog. For one channel, devices from SMBTSC on use the extended log table
        /// with a decimal code and PrtValue. Older devices use the basic table with an eight-digit
        /// hex code, energies, voltage and current divided by the range's current scale. An unknown
        /// code shows the undefined-log text with the code, for example 0x0000001A.
        /// </summary>
        private void ShowProtectWhenMouseDown()
        {
            if (!IsMouseInProtectBitmap()) //保护
            {
                return;
            }
            List<Channel> listChl = (from table in _cells where (table.ChlItem.WorkTypee == WorkType.type.Protect || table.ChlItem.WorkTypee == WorkType.type.NonRunning) && table.ChlItem.IsSelect == true select table.ChlItem).ToList<Channel>();
            if (listChl.Count <= 0)
            {
                return;
            }
            if (listChl.Count() > 1) //多通道
            {
                new BTS.CurrentView.ChlView.ShowProtectMulti { SysConfig = _systemConfig, ListChl = listChl }.ShowDialog();
                return;
            }
            Channel chl = listChl[0];
            string strText = string.Empty;

            uint nPrtCode = chl.PrtCode;
            if (chl.DevType >= Common.DevType.type.SMBTSC)
            {
                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(nPrtCode))
                {
                    DevLogItem item = DevLog.GetInstance().DicLogsPlus[nPrtCode];
                    strText = String.Format("{0} {1} {2}", item.LogCode, item.LogDescribe, item.Text(nPrtCode, _systemConfig.Language, chl.PrtValue));
                }
                else
                {
                    strText = String.Format("{0}:{1}", Common.Resource.Resource.undefineLog, nPrtCode);
                }
            }
            else
            {
                if (DevLog.GetInstance().DicLogs.ContainsKey(nPrtCode))
                {
                    DevLogItem item = DevLog.GetInstance().DicLogs[nPrtCode];
                    strText = String.Format("0x{0:X8} {1} {2}", item.LogCode, item.LogDescribe, item.Text(nPrtCode, _systemConfig.Language, chl.CEng, chl.DEng, chl.Volt, chl.Curr / Unit.GetCurrScale(chl.CurrStepRange, chl.DevType), true));
                }
                else
                {
                    strText = String.Format("{0}:0x{1:X8}", Common.Resource.Resource.undefineLog, nPrtCode);
                }
            }
            MessageBox.Show(strText);
        }

        /// <summary>
        /// For BTSN and FormationCellTemp channels the hit counts only when bit 0 of
        /// ReservePauseType is set and a step (not 0 or ushort.MaxValue) or a cycle (not
        /// uint.MaxValue) is set. For TestPower and TestTemp it needs a pause time-out above 0 or a
        /// pending reserve pause. Other work types never match.
        /// </summary>
        private bool IsMouseInReservePauseBitmap()
        {
            Point p = PointToClient(Control.MousePosition);
            BatteryCellBase cell = GetCurrCell(p);
            if (cell == null)
            {
                return false;
            }
            if (cell.ChlItem.WorkTypee == WorkType.type.BTSN || cell.ChlItem.WorkTypee == WorkType.type.FormationCellTemp)
            {
                if ((cell.ChlItem.ReservePauseType & 1) != 0)
                {
                    if ((cell.ChlItem.ReservePauseStep != 0 && cell.ChlItem.ReservePauseStep != ushort.MaxValue)
                        || (cell.ChlItem.ReservePauseCycle >= 0 && cell.ChlItem.ReservePauseCycle != uint.MaxValue))
                    {
                        Rectangle rect = GetCellClientRectangle(cell.RtReservePause);
                        if (rect.Contains(p))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (cell.ChlItem.WorkTypee == WorkType.type.TestPower || cell.ChlItem.WorkTypee == WorkType.type.TestTemp)
            {
                if (cell.ChlItem.ReservePauseTimeOut > 0 || cell.ChlItem.HaveReservePause)
                {
                    if (GetCellClientRectangle(cell.RtReservePause).Contains(p))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the selected channels that have a reserve pause or a pause time-out. They are
        /// sorted by time-out descending, then device type, device, unit and channel, and always
        /// shown in the reserve-pause dialog, even when there is only one.
        /// </summary>
        private void ShowReservePauseWhenMouseDown()
        {
            if (!IsMouseInReservePauseBitmap())
            {
                return;
            }
            List<Channel> listChl = (from table in _cells
                                     where (table.ChlItem.HaveReservePause == true || table.ChlItem.IsReservePauseTimeOut == true) && table.ChlItem.IsSelect == true
                                     orderby table.ChlItem.ReservePauseTimeOut descending, table.ChlItem.DevType, table.ChlItem.DevID, table.ChlItem.UnitID, table.ChlItem.ChlID
                                     select table.ChlItem).ToList<Channel>();
            if (listChl.Count <= 0)
            {
                return;
            }
            if (listChl.Count() > 0) //多通道
            {
                new BTS.CurrentView.ChlView.ShowProtectMulti { SysConfig = _systemConfig, ListChl = listChl, T = BTS.CurrentView.ChlView.ShowProtectMulti.type.ReservePause }.ShowDialog();
            }
        }
        /// <summary>
        /// True when the cell under the pointer has a reserve-pause pre-time and the pointer is
        /// inside that icon's scrolled rectangle.
        /// </summary>
        private bool IsMouseInReservePausePreTime()
        {
            Point p = PointToClient(Control.MousePosition);
            BatteryCellBase cell = GetCurrCell(p);
            if (cell == null)
            {
                return false;
            }

            if (cell.ChlItem.HaveReservePausePreTime)
            {
                if (GetCellClientRectangle(cell.RtReservePausePreTime).Contains(p))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the selected channels with a pre-time, sorted by device type, device, unit and
        /// channel, and shows them in the pre-time dialog, even when there is only one.
        /// </summary>
        private void ShowReservePausePreTimeWhenMouseDown()
        {
            if (!IsMouseInReservePausePreTime())
            {
                return;
            }
            List<Channel> listChl = (from table in _cells
                                     where (table.ChlItem.HaveReservePausePreTime==true) && table.ChlItem.IsSelect == true
                                     select table.ChlItem)
                                    .OrderBy(n => n.DevType).ThenBy(n => n.DevID).ThenBy(n => n.UnitID).ThenBy(n => n.ChlID).ToList<Channel>();
            if (listChl.Count <= 0)
            {
                return;
            }
            if (listChl.Count() > 0) //多通道
            {
                new BTS.CurrentView.ChlView.ShowProtectMulti { SysConfig = _systemConfig, ListChl = listChl, T = BTS.CurrentView.ChlView.ShowProtectMulti.type.ReservePausePreTime }.ShowDialog();
            }
        }
        /// <summary>
        /// Clears IsSelect on every selected channel and empties the list. It does not raise
        /// SelectChanged; each caller does that after it finishes changing the selection.
        /// </summary>
        private void ClearSelectCell()
        {
            foreach (BatteryCellBase cell in _selectCells)
            {
                cell.ChlItem.IsSelect = false;
            }
            _selectCells.Clear();
        }
        /// <summary>
        /// Appends the mouse-down copy and marks those channels selected. Callers empty
        /// _selectCells first, so no cell appears twice.
        /// </summary>
        private void GetSelectCellFromTemp()
        {
            _selectCells.AddRange(_selectCellsTemp);
            foreach (BatteryCellBase cell in _selectCells)
            {
                cell.ChlItem.IsSelect = true;
            }
        }
        /// <summary>
        /// Toggles one cell in or out of the selection and its channel flag together. Null is
        /// ignored, so callers can pass a hit-test miss.
        /// </summary>
        private void SelectCell(BatteryCellBase cell)
        {
            if (cell == null)
            {
                return;
            }
            if (_selectCells.Contains(cell))
            {
                _selectCells.Remove(cell);
                cell.ChlItem.IsSelect = false;
            }
            else
            {
                _selectCells.Add(cell);
                cell.ChlItem.IsSelect = true;
            }
        }
        /// <summary>
        /// Moves the IsMouseIn flag from the previous cell's channel to the new one. Passing null
        /// clears it, and passing the current cell does nothing.
        /// </summary>
        public void SetMouseInCell(BatteryCellBase cell)
        {
            if (cell != _mouseInCell)
            {
                if (_mouseInCell != null)
                {
                    _mouseInCell.ChlItem.IsMouseIn = false;
                }
                _mouseInCell = cell;
                if (_mouseInCell != null)
                {
                    _mouseInCell.ChlItem.IsMouseIn = true;
                }
            }
        }
        /// <summary>
        /// Returns the first listed cell whose scrolled rectangle holds the point, or null over
        /// gaps. Parallel members have zero-size rectangles, so a hit lands on their main cell.
        /// </summary>
        private BatteryCellBase GetCurrCell(Point ptLocation)
        {
            foreach (BatteryCellBase cell in _cells)
            {
                Rectangle rect = GetCellClientRectangle(cell.Rect);
                if (rect.Contains(ptLocation))
                {
                    return cell;
                }
            }
            return null;
        }
        #endregion

        #region paint
        /// <summary>
        /// Draws main cells only, because parallel members are covered by their main cell. For
        /// devices from SMBTSC on it then draws a unit label band per UnitIDDisplay group, then the
        /// temperature-box and shelf outlines over the cells. The rubber band is drawn last, only
        /// while focused, with the left button held and a press point set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            foreach (BatteryCellBase cell in _cells)
            {
                if (cell.ChlItem.ParallMainChl == null)
                {
                    cell.OnPaint(e.Graphics);
                }
            }
            if (_nodeType == NodeEx.type.device && _devType != Common.DevType.type.ALL && _devType >= Common.DevType.type.SMBTSC)
            {
                var res = from table in _cells
                          group table by table.ChlItem.UnitIDDisplay into newTable
                          select newTable;
                foreach (var linq in res)
                {
                    OnPaintSingleXwjInfo(e.Graphics, linq.ToList<BatteryCellBase>());
                }
            }

            OnPaintTempBox(e.Graphics);
            OnPaintShelf(e.Graphics);
            if (Focused && (Control.MouseButtons).HasFlag(MouseButtons.Left) && !_mouseDownClientPoint.IsEmpty)
            {
                Rectangle rect = GetSelectRect();

                using (Pen pen = new Pen(Color.Black, 1))
                {
                    // A custom dash pattern of 1 on, 1 off gives a dotted outline for the band.
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new float[] { 1, 1 };
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }
        /// <summary>
        /// Draws only for device nodes. For each box, the cell matching the first entry's unit and
        /// channel gives the top-left, and the last entry's cell gives the bottom-right. When that
        /// last cell is a parallel member, its main cell's corner is used. An empty list throws;
        /// the catch logs it, and the remaining boxes are not drawn.
        /// </summary>
        private void OnPaintTempBox(Graphics g)
        {
            try
            {
                if (_nodeType != NodeEx.type.device)
                {
                    return;
                }
                if (_tempBox == null || _tempBox.DicMap.Count <= 0)
                {
                    return;
                }
                foreach (var v in _tempBox.DicMap)
                {
                    int nTop = 0;
                    int nLeft = 0;
                    int nBottom = 0;
                    int nRight = 0;

                    bool finded1 = false;
                    bool finded2 = false;

                    foreach (BatteryCellBase cell in _cells)
                    {
                        if (cell.ChlItem.UnitID == v.Value[0].UnitID
                            && cell.ChlItem.ChlID == v.Value[0].ChlID
                            )
                        {
                            finded1 = true;
                            nTop = cell.Rect.Top;
                            nLeft = cell.Rect.Left;
                        }
                        if (cell.ChlItem.UnitID == v.Value[v.Value.Count - 1].UnitID
                            && cell.ChlItem.ChlID == v.Value[v.Value.Count - 1].ChlID
                            )
                        {
                            finded2 = true;
                            if (cell.ChlItem.ParallMainChl != null)
                            {
                                foreach (BatteryCellBase cell2 in _cells)
                                {
                                    if (cell2.ChlItem == cell.ChlItem.ParallMainChl)
                                    {
                                        nRight = cell2.Rect.Right;
                                        nBottom = cell2.Rect.Bottom;
                                    }
                                }
                            }
                            else
                            {
                                nRight = cell.Rect.Right;
                                nBottom = cell.Rect.Bottom;
                            }
                        }
                    }

                    if (finded1 && finded2)
                    {
                        // The rectangle is built in content coordinates, shifted to the screen,
                        // and pulled in 1 px so the 2 px red pen stays inside the cells' outer
                        // edge.
                        Rectangle rect = new Rectangle(nLeft, nTop, nRight - nLeft, nBottom - nTop);
                        rect = GetCellClientRectangle(rect);

                        rect.Inflate(-1, -1);

                        int nLeftHalf = (rect.Left + rect.Right) / 2;

                        string str = String.Format("{0} {1}", Common.Resource.Resource.tempBox, v.Key);

                        SizeF sz = g.MeasureString(str, CellFont);

                        int szWidth = (int)sz.Width;
                        int szHeight = (int)sz.Height;

                        // The caption is centred on the bottom edge, and the bottom line is split
                        // around it. Example: Left 10, Right 210 and a 60 px text give a centre of
                        // 110, text X 77 and width 66, so the line stops at 76 and resumes at 144.
                        Rectangle rectText = new Rectangle(nLeftHalf - szWidth / 2 - 3, rect.Bottom - szHeight + 3, szWidth + 6, szHeight);
                        using (var brush = new SolidBrush(Color.Red))
                        {
                            g.DrawString(str, CellFont, brush, rectText, _stringFormatCenter);
                        }
                        using (var pen = new Pen(Color.Red, 2))
                        {
                            g.DrawLine(pen, rectText.Right + 1, rect.Bottom, rect.Right, rect.Bottom);
                            g.DrawLine(pen, rect.Right, rect.Bottom, rect.Right, rect.Top);
                            g.DrawLine(pen, rect.Right, rect.Top, rect.Left, rect.Top);
                            g.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
                            g.DrawLine(pen, rect.Left, rect.Bottom, rectText.Left - 1, rect.Bottom);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Drawn for any node type. Cells are matched on device, unit and channel, and the scan
        /// stops once both corners are found. The caption shows the first entry's FloorID, and a
        /// parallel-member corner is used as it is.
        /// </summary>
        private void OnPaintShelf(Graphics g)
        {
            try
            {
                if (_shelf == null || _shelf.DicMap.Count <= 0)
                {
                    return;
                }
                foreach (var v in _shelf.DicMap)
                {
                    int nTop = 0;
                    int nLeft = 0;
                    int nBottom = 0;
                    int nRight = 0;

                    bool finded1 = false;
                    bool finded2 = false;

                    foreach (BatteryCellBase cell in _cells)
                    {
                        if (cell.ChlItem.UnitID == v.Value[0].UnitID
                            && cell.ChlItem.ChlID == v.Value[0].ChlID
                            && cell.ChlItem.DevID == v.Value[0].DevID
                            )
                        {
                            finded1 = true;
                            nTop = cell.Rect.Top;
                            nLeft = cell.Rect.Left;
                        }
                        if (cell.ChlItem.UnitID == v.Value[v.Value.Count - 1].UnitID
                            && cell.ChlItem.ChlID == v.Value[v.Value.Count - 1].ChlID
                            && cell.ChlItem.DevID == v.Value[v.Value.Count - 1].DevID
                            )
                        {
                            finded2 = true;
                            nRight = cell.Rect.Right;
                            nBottom = cell.Rect.Bottom;
                        }
                        if (finded1 && finded2)
                        {
                            break;
                        }
                    }

                    if (finded1 && finded2)
                    {
                        Rectangle rect = new Rectangle(nLeft, nTop, nRight - nLeft, nBottom - nTop);
                        rect = GetCellClientRectangle(rect);

                        rect.Inflate(-1, -1);

                        int nLeftHalf = (rect.Left + rect.Right) / 2;

                        string str = string.Format("{0} {1}", Common.Resource.Resource.MiniText2, v.Value[0].FloorID);

                        SizeF sz = g.MeasureString(str, CellFont);

                        int szWidth = (int)sz.Width;
                        int szHeight = (int)sz.Height;

                        Rectangle rectText = new Rectangle(nLeftHalf - szWidth / 2 - 3, rect.Bottom - szHeight + 3, szWidth + 6, szHeight);
                        using (var brush = new SolidBrush(Color.Red))
                        {
                            g.DrawString(str, CellFont, brush, rectText, _stringFormatCenter);
                        }
                        using (var pen = new Pen(Color.Red, 2))
                        {
                            g.DrawLine(pen, rectText.Right + 1, rect.Bottom, rect.Right, rect.Bottom);
                            g.DrawLine(pen, rect.Right, rect.Bottom, rect.Right, rect.Top);
                            g.DrawLine(pen, rect.Right, rect.Top, rect.Left, rect.Top);
                            g.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
                            g.DrawLine(pen, rect.Left, rect.Bottom, rectText.Left - 1, rect.Bottom);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Draws one unit's info in the left band. The lowest-ChlID cell sets the vertical
        /// position. A grey box 80 px wide is drawn at X 6 with the unit number, XwjID+1, shown
        /// large, in a smaller font from three digits on. Below it comes a right-aligned column
        /// with the voltage range followed by each current step range. The column rows split the
        /// available height evenly.
        /// </summary>
        private void OnPaintSingleXwjInfo(Graphics g, List<BatteryCellBase> listCell)
        {
            BatteryCellBase c0 = (from table in listCell
                                  orderby table.ChlItem.ChlID
                                  select table).First();

            Rectangle rect = new Rectangle(_cellInterval * 3, c0.Rect.Y + _cellInterval, XwjWidth - _cellInterval * 5, c0.Rect.Height - _cellInterval);

            rect = GetCellClientRectangle(rect);
            using (Brush brush = new SolidBrush(Color.FromArgb(175, 175, 175)))
            {
                g.FillRectangle(brush, rect);
            }

            // Skips the blank and bulge strips at the top of the cell, so the number and labels
            // line up with the cell's value area.
            int nNum = BlackHeight + BulgeHeight;


            Rectangle rectNum = new Rectangle(rect.X, rect.Y + nNum, rect.Width, c0.RectMain.Height - nNum);
            // Widened 30 px each side only while the large number is drawn, so wide glyphs are not
            // clipped. It is then narrowed back, plus 5 px, for the labels.
            rectNum.Inflate(30, 0);
            using (Brush brush = new SolidBrush(Color.FromArgb(240, 240, 240)))
            {
                string str = (c0.ChlItem.XwjID + 1).ToString();

                Font font = new Font("宋体", 50);

                if (str.Length >= 3)
                {
                    font = new Font("宋体", 35);
                }

                g.DrawString(str, font, brush, rectNum, _stringFormatCenter);
            }
            rectNum.Inflate(-30, 0);
            rectNum.Width -= 5;

            List<string> listColumnNames = new List<string>();
            listColumnNames.Add(SystemUnit.ToDisplayValueStr(c0.ChlItem.VoltRange * 10000, Unit.UnitIndex.VDL, 1000, false) + "V");
            // The unit is chosen by size: 1000 or more uses IDLA, below 1 uses IDLMA, otherwise
            // IDL. The original step value and the chosen unit are passed to ToDisplayValueStr.
            foreach (float step in c0.ChlItem.ListStepRange)
            {
                double dNew = step;
                Common.Unit.UnitIndex nDispNum = Unit.UnitIndex.IDL;

                if (dNew >= 1000)
                {
                    dNew /= 1000;
                    nDispNum = Unit.UnitIndex.IDLA;
                }
                else if (dNew < 1)
                {
                    dNew *= 1000;
                    nDispNum = Unit.UnitIndex.IDLMA;
                }

                string sDispNum = SystemUnit.ToDisplayValueStr(step, nDispNum, step, false) + Unit.GetUnit(nDispNum);
                listColumnNames.Add(sDispNum);


            }
            Font font2 = new Font("宋体", 9);
            // Each label gets an equal share. For example, 90 px with one voltage and two current
            // labels gives three rows of 30 px.
            int nColHeight = rectNum.Height / listColumnNames.Count;

            Rectangle rectNewCol = new Rectangle(rectNum.X, rectNum.Y, rectNum.Width, rectNum.Height);
            using (Brush brush = new SolidBrush(Color.FromArgb(80, 80, 80)))
            {
                for (int i = 0; i < listColumnNames.Count; i++)
                {
                    Rectangle rectText = new Rectangle(rectNewCol.X, rectNewCol.Y + i * nColHeight, rectNewCol.Width, nColHeight);
                    g.DrawString(listColumnNames[i], font2, brush, rectText, _stringFormatFar);
                }
            }
        }
        #endregion
    }

}
