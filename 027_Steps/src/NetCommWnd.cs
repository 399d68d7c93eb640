/*
 * Wraps a NetCommItem editor form in a framed dialog with a new/open/save/save-as toolbar, a
 * matching context menu and an OK button. Callers set the lists, counts, custom-variable group,
 * show mode and edit flag before showing it. Load copies these into a newly created child, then
 * Init hides controls according to the show mode. Toolbar, menu, OK and closing events are
 * forwarded to the child, and on close the window state and size are written through BTSAuto. Two
 * static helpers collect the selected rows or the titled columns of a grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;

namespace Steps
{
    public class NetCommWnd : CommonCtrl.FormEx
    {
        #region Members

        /// <summary>
        /// The constructor attaches NetCommWnd_RefreshText, so invoking this with a CommItemEvent
        /// sets the form's Text to its Title.
        /// </summary>
        public NetCommItemEvent RefreshText;
        /// <summary>
        /// Child editor created in Load; it stays null until then, which is why every forwarding
        /// handler checks it first.
        /// </summary>
        NetCommItem _wnd = null;
        private Dictionary<NetCommItem.Type, int> _dicCount = new Dictionary<NetCommItem.Type, int>();
        ///<summary>
        /// 是否可以编辑
        ///</summary>
        private bool _enableEdit = true;

        /// <summary>
        /// Copied to the child and read by Init only during Load, so it must be set before the form
        /// is shown to take effect.
        /// </summary>
        CanDbcEdit.ShowMode _showType = CanDbcEdit.ShowMode.SendMode;
        List<DBC> _listCanDbc = new List<DBC>();
        List<DBC> _listRs485 = new List<DBC>();

        SysConfigParam _sysConfig = new SysConfigParam();

        /// <summary>
        /// 窗口是否发生修改
        /// </summary>
        private bool _isChanged = false;

        /// <summary>
        /// 自定义变量的信息
        /// </summary>
        Grouping _cusVarGroup = new Grouping();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip MenuStripSet;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveAs;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnOpenStep;
        private DevComponents.DotNetBar.ButtonItem btnSaveStep;
        private DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private System.Windows.Forms.Panel panelTabCtrl;
        private System.Windows.Forms.Panel panelBottom;
        private CommonCtrl.ButtonEx btnOK;

        #endregion

        #region properties
        public Dictionary<NetCommItem.Type, int> DicCount
        {
            get { return _dicCount; }
            set { _dicCount = value; }
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        public List<DBC> ListCanDbc
        {
            get { return _listCanDbc; }
            set { _listCanDbc = value; }
        }

        public List<DBC> ListRs485
        {
            get { return _listRs485; }
            set { _listRs485 = value; }
        }

        public CanDbcEdit.ShowMode ShowType
        {
            get { return _showType; }
            set { _showType = value; }
        }

        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }

        public Grouping CusVarGroup
        {
            get { return _cusVarGroup; }
            set { _cusVarGroup = value; }
        }

        #endregion

        #region 构造

        /// <summary>
        /// InitializeComponent has to run before RefreshLanguage, because RefreshLanguage writes
        /// text into the menu items and buttons created there. The settings icon is made visible
        /// here, and Init may hide it again during Load.
        /// </summary>
        public NetCommWnd(SysConfigParam sysConfig)
        {
            Icon = ProgramImage.Icon;
            Image = ProgramImage.Image;
            MinBox = false;
            InitializeComponent();
            _sysConfig = sysConfig;
            RefreshLanguage();
            PictureBox_Set.Visible = true;
            this.RefreshText += NetCommWnd_RefreshText;
        }

        /// <summary>
        /// SendMode and CtrlCanData hide the whole toolbar and the settings icon. RedisplayMode
        /// keeps the toolbar but hides new, open, save-as and OK, leaving only save. Any other mode
        /// leaves everything visible.
        /// </summary>
        public void Init()
        {
            try
            {
                if (ShowType == CanDbcEdit.ShowMode.SendMode)
                {
                    bar1.Visible = false;
                    PictureBox_Set.Visible = false;
                }
                else if (ShowType == CanDbcEdit.ShowMode.RedisplayMode)
                {
                    PictureBox_Set.Visible = false;
                    btnNew.Visible = false;
                    btnOpenStep.Visible = false;
                    btnSaveAs.Visible = false;
                    btnOK.Visible = false;
                }
                else if (ShowType == CanDbcEdit.ShowMode.CtrlCanData)
                {
                    bar1.Visible = false;
                    PictureBox_Set.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 刷新语言
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.MenuItemNew.Text = Common.Resource.Resource.New;
            this.MenuItemOpen.Text = Common.Resource.Resource.Open;
            this.MenuItemSave.Text = Common.Resource.Resource.save;
            this.MenuItemSaveAs.Text = Common.Resource.Resource.saveAss;
            this.btnNew.Tooltip = Common.Resource.Resource.New;
            this.btnOpenStep.Tooltip = Common.Resource.Resource.Open;
            this.btnSaveStep.Tooltip = Common.Resource.Resource.save;
            this.btnSaveAs.Tooltip = Common.Resource.Resource.saveAss;

            this.btnOK.Text = Common.Resource.Resource.ok;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Moves the toolbar out of the bottom panel into the title panel at (3, 20); adding it to
        /// a new collection reparents it. The child is a Form, so TopLevel must be false before it
        /// can be added to panelTabCtrl as a control. Dock Fill then makes it follow the panel's
        /// size. Init runs last, so mode-based hiding applies to the toolbar in its final place.
        /// </summary>
        private void NetCommWnd_Load(object sender, EventArgs e)
        {
            Controls.Remove(bar1);
            bar1.Location = new Point(3, 20);
            PanleTitle.Controls.Add(bar1);
            _wnd = new NetCommItem(_sysConfig);
            _wnd.TopLevel = false;
            _wnd.ListCanDbc = _listCanDbc;
            _wnd.ListRs485 = _listRs485;
            _wnd.DicCount = _dicCount;
            _wnd.CusVarGroup = CusVarGroup;
            _wnd.ShowType = _showType;
            _wnd.EnableEdit = _enableEdit;
            panelTabCtrl.Controls.Add(_wnd);
            _wnd.Show();
            _wnd.Dock = DockStyle.Fill;
            Init();
        }


        /// <summary>
        /// The child receives the same FormClosingEventArgs, so a Cancel it sets keeps this form
        /// open. Exceptions are logged and not rethrown, so the close goes ahead.
        /// </summary>
        private void NetCommWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_wnd != null)
                {
                    _wnd.NetCommItem_FormClosing(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The window state is stored as its integer value. The size is stored only in Normal
        /// state; minimized or maximized closes write a fixed 1000x600, so such a size is never
        /// stored.
        /// </summary>
        private void NetCommWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            //退出时保存设置
            try
            {
                if (_wnd != null)
                {
                    _wnd.NetCommItem_FormClosed(sender,e);
                }
                BTSAuto.Write("DBCEditWndState", ((int)this.WindowState).ToString());
                if (this.WindowState == FormWindowState.Normal)
                {
                    BTSAuto.WriteSize("DBCEditSize", this.Size);
                }
                else
                {
                    BTSAuto.WriteSize("DBCEditSize", new Size(1000, 600));
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RefreshTitle(string strTitle)
        {
            Text = strTitle;
        }

        private void NetCommWnd_RefreshText(object sender,CommItemEvent e)
        {
            try
            {
                RefreshTitle(e.Title);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the menu at the settings icon's X and at a Y equal to the icon's height, because
        /// its ClientRectangle starts at 0. For an icon at X 1150 that is 20 high, the menu opens
        /// at (1150, 20) in form coordinates.
        /// </summary>
        protected override void OnSetClick(object sender, EventArgs e)
        {
            MenuStripSet.Show(this, new Point(PictureBox_Set.Location.X, PictureBox_Set.ClientRectangle.Bottom));
            base.OnSetClick(sender, e);
        }

        /// <summary>
        /// Shared by the toolbar button and the context-menu item, as wired in InitializeComponent.
        /// Open, save and save-as follow the same pattern: forward to the child, and log any
        /// exception.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wnd != null)
                {
                    _wnd.btnNew_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wnd != null)
                {
                    _wnd.btnOpen_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wnd != null)
                {
                    _wnd.btnSave_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wnd != null)
                {
                    _wnd.btnSaveAs_Click(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A false result from the child vetoes closing. IsChanged is only raised to true here,
        /// never cleared, so an earlier change stays reported. Errors go to LogHit rather than
        /// LogErr.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wnd != null)
                {
                    if (!_wnd.btnOk_Click())
                        return;
                    if (_wnd.IsChanged)
                        this.IsChanged = true;
                }
                Close();
                DialogResult = DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                LogFile.LogHit(ex.ToString());
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// 获取列表选中行
        /// </summary>
        /// <param name="dataGridView">指定列表</param>
        /// <param name="bOrder">排序方式，true 升序，false 降序</param>
        /// <returns>选中行</returns>
        public static Dictionary<int,DataGridViewRow> GetSelectRow(DataGridView dataGridView, bool bOrder = false)
        {
            // Returns the selected rows keyed by row index. In cell and row-header modes, several
            // selected cells in one row collapse to one entry. Column selection modes yield an
            // empty result. Example: cells in rows 5, 2, 5 give {5, 2}; by default the entries are
            // inserted in descending order, 5 then 2, and with bOrder true in ascending order.
            // Descending order lets a caller delete rows in sequence without shifting the indices
            // of rows still to come.
            var dicRow = new Dictionary<int, DataGridViewRow>();
            try
            {
                var dicTemp = new Dictionary<int, DataGridViewRow>();

                // A null grid gives an empty dictionary rather than an exception.
                if (dataGridView == null)
                {
                    return dicRow;
                }

                //如果按单格选择模式，则添加选中单元格所在的行
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect
                    || dataGridView.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                {
                    //将选中的单元格添加至结果
                    foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                    {
                        //去除相同的行
                        if (!dicTemp.ContainsKey(cell.RowIndex))
                        {
                            DataGridViewRow row = dataGridView.Rows[cell.RowIndex];
                            dicTemp.Add(cell.RowIndex, row);
                        }
                    }
                }
                //如果按行选择模式，直接赋值给结果
                else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    foreach (DataGridViewRow tempRow in dataGridView.SelectedRows)
                    {
                        if (!dicTemp.ContainsKey(tempRow.Index))
                        {
                            dicTemp.Add(tempRow.Index, tempRow);
                        }
                    }
                }

                //指定处理数组
                if (!bOrder)
                {
                    var objOrderBy = dicTemp.OrderByDescending(objDic =>
                    {
                        return objDic.Key;
                    });
                    if (objOrderBy != null)
                    {
                        dicRow = objOrderBy.ToDictionary(p => p.Key, p => p.Value);
                    }
                }
                else
                {
                    var objOrderBy = dicTemp.OrderBy(objDic =>
                    {
                        return objDic.Key;
                    });
                    if (objOrderBy != null)
                    {
                        dicRow = objOrderBy.ToDictionary(p => p.Key, p => p.Value);
                    }
                }

                return dicRow;
            }
            catch (Exception ex)
            {
                // After an error the result is the empty dictionary unless the failure came after
                // ToDictionary.
                LogFile.LogErr(ex.ToString());
                return dicRow;
            }

        }

        /// <summary>
        /// 获取dataGridView表头
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <returns></returns>
        public static Dictionary<string, DataGridViewColumn> GetDataGridViewCol(CommonCtrl.DataGridViewNF dataGridView)
        {
            // Maps each column's Name to the column and skips columns whose HeaderText is null,
            // empty or whitespace. If two titled columns share a Name, the later one replaces the
            // earlier. A null grid throws inside the try and yields an empty dictionary.
            var dicCol = new Dictionary<string, DataGridViewColumn>();
            try
            {
                for (int i = 0; i < dataGridView.ColumnCount; i++)
                {
                    string strName = dataGridView.Columns[i].Name;
                    if (!string.IsNullOrWhiteSpace(dataGridView.Columns[i].HeaderText))
                    {
                        if (!dicCol.ContainsKey(strName))
                        {
                            dicCol.Add(strName, dataGridView.Columns[i]);
                        }
                        else
                        {
                            dicCol[strName] = dataGridView.Columns[i];
                        }
                    }
                }
                return dicCol;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicCol;
            }

        }

        /// <summary>
        /// MenuStripSet is created with components as its container, so disposing components also
        /// releases the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelTitle, lblTitle and pictureBoxTitle come from the FormEx base class and are only
        /// resized or relabelled here. bar1 starts in panelBottom until Load moves it. Each toolbar
        /// button and its matching menu item are wired to the same click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetCommWnd));
            this.MenuStripSet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.panelTabCtrl = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnOK = new CommonCtrl.ButtonEx();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.MenuStripSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(1193, 43);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(59, 12);
            this.lblTitle.Text = "DataFrame";
            // 
            // MenuStripSet
            // 
            this.MenuStripSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemOpen,
            this.toolStripSeparator1,
            this.MenuItemSave,
            this.MenuItemSaveAs});
            this.MenuStripSet.Name = "contextMenuStripSet";
            this.MenuStripSet.Size = new System.Drawing.Size(113, 98);
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemNew.Image")));
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.Size = new System.Drawing.Size(112, 22);
            this.MenuItemNew.Text = "新建";
            this.MenuItemNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpen.Image")));
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.Size = new System.Drawing.Size(112, 22);
            this.MenuItemOpen.Text = "打开";
            this.MenuItemOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSave.Image")));
            this.MenuItemSave.Name = "MenuItemSave";
            this.MenuItemSave.Size = new System.Drawing.Size(112, 22);
            this.MenuItemSave.Text = "保存";
            this.MenuItemSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MenuItemSaveAs
            // 
            this.MenuItemSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSaveAs.Image")));
            this.MenuItemSaveAs.Name = "MenuItemSaveAs";
            this.MenuItemSaveAs.Size = new System.Drawing.Size(112, 22);
            this.MenuItemSaveAs.Text = "另存为";
            this.MenuItemSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackColor = System.Drawing.Color.Transparent;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
            this.bar1.CanCustomize = false;
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bar1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnOpenStep,
            this.btnSaveStep,
            this.btnSaveAs});
            this.bar1.Location = new System.Drawing.Point(568, 11);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(113, 24);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 86;
            this.bar1.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.CanCustomize = false;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新建";
            this.btnNew.Tooltip = "新建";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpenStep
            // 
            this.btnOpenStep.CanCustomize = false;
            this.btnOpenStep.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenStep.Image")));
            this.btnOpenStep.Name = "btnOpenStep";
            this.btnOpenStep.Text = "打开";
            this.btnOpenStep.Tooltip = "打开";
            this.btnOpenStep.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSaveStep
            // 
            this.btnSaveStep.CanCustomize = false;
            this.btnSaveStep.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveStep.Image")));
            this.btnSaveStep.Name = "btnSaveStep";
            this.btnSaveStep.Text = "保存";
            this.btnSaveStep.Tooltip = "保存";
            this.btnSaveStep.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.CanCustomize = false;
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Text = "另存为";
            this.btnSaveAs.Tooltip = "另存为";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // panelTabCtrl
            // 
            this.panelTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTabCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.panelTabCtrl.Location = new System.Drawing.Point(2, 47);
            this.panelTabCtrl.Name = "panelTabCtrl";
            this.panelTabCtrl.Padding = new System.Windows.Forms.Padding(3);
            this.panelTabCtrl.Size = new System.Drawing.Size(1192, 547);
            this.panelTabCtrl.TabIndex = 87;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.SystemColors.Window;
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Controls.Add(this.bar1);
            this.panelBottom.Location = new System.Drawing.Point(2, 593);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1192, 43);
            this.panelBottom.TabIndex = 88;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(1082, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 23);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // NetCommWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1196, 639);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTabCtrl);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "NetCommWnd";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "DataFrame";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetCommWnd_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NetCommWnd_FormClosed);
            this.Load += new System.EventHandler(this.NetCommWnd_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.panelTabCtrl, 0);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.MenuStripSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
