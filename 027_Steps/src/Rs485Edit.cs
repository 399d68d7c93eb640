/*
 * Keeps a working DBC in _dbc, forced to the rs485 send type after every load, edit or new
 * package, and redraws the virtual-mode grid and the title from it after each change. The two
 * flags mean different things. _isFileChanged marks edits not yet saved to the file and drives the
 * save prompt, while IsChanged tells the caller that the package differs from the one it passed
 * in. The caller drives the file buttons, closing and OK through the public handlers, and
 * btnOk_Click returns false instead of closing when the bus number is refused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// The RS485 package editor of one RS485 bus (a tab of NetCommItem): it shows the package's
    /// messages and signals, opens, saves and creates package files (.dbc), edits messages
    /// and signals in DbcDataEditWnd, and on OK gives the package in Dbc485. Its static
    /// helpers serve the context menus of the other BMS editors' grids.
    /// </summary>
    public class Rs485Edit : Form
    {
        private DBC _dbc = new DBC();
        private CanDbcEdit.ShowMode _showMode;
        private Grouping _cusVarGroup = new Grouping();
        private string _filePath = string.Empty;
        private bool _isFileChanged;
        private DbcView _view = new DbcView();
        private DataGridView dataGridView;
        private TextBox txtFilePath;
        private TextBox txtBusID;
        private Button btnEdit;

        /// <summary>
        /// The order here is the grid's column order: CellValueNeeded picks the column type by
        /// column index, and the headers are the type names as they stand.
        /// </summary>
        private static readonly DbcView.ColType[] Columns = new DbcView.ColType[]
        {
            DbcView.ColType.信息名称, DbcView.ColType.信息ID, DbcView.ColType.信号名称,
            DbcView.ColType.信号起点, DbcView.ColType.信号長度, DbcView.ColType.因子1,
            DbcView.ColType.偏移量0, DbcView.ColType.最小值, DbcView.ColType.最大值,
            DbcView.ColType.讯号单位, DbcView.ColType.注释,
        };

        public bool EnableEdit { get; set; } = true;

        /// <summary>
        /// Whether the package differs from the one given (read after OK).
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// The package as OK gave it.
        /// </summary>
        public DBC Dbc485 { get; set; } = new DBC();

        public Rs485Edit(DBC dbc, CanDbcEdit.ShowMode showMode, Grouping cusVarGroup)
        {
            // A null package or group becomes an empty one, so the rest of the editor does not
            // check for null.
            _dbc = dbc ?? new DBC();
            _dbc.sendType = DBC.Type.rs485;
            _showMode = showMode;
            _cusVarGroup = cusVarGroup ?? new Grouping();
            _filePath = _dbc.DBCFilePath ?? string.Empty;
            InitializeComponent();
            RefreshGrid();
            RefreshTitle();
        }

        /// <summary>
        /// Double-clicking a data row opens the same editor as the Edit button. EnableEdit is
        /// applied to the button and the bus box on Load, so it must be set before the form is
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.txtFilePath = new TextBox();
            this.txtBusID = new TextBox();
            this.btnEdit = new Button();
            Panel panelTop = new Panel();
            Label lblBus = new Label();
            this.SuspendLayout();
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 34;
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Location = new System.Drawing.Point(6, 6);
            this.txtFilePath.Width = 420;
            lblBus.Text = "ID";
            lblBus.AutoSize = true;
            lblBus.Location = new System.Drawing.Point(440, 9);
            this.txtBusID.Location = new System.Drawing.Point(465, 6);
            this.txtBusID.Width = 60;
            this.txtBusID.TextChanged += (s, e) => { IsChanged = true; };
            this.btnEdit.Text = Common.Resource.Resource.Edit;
            this.btnEdit.Location = new System.Drawing.Point(540, 4);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            panelTop.Controls.Add(this.txtFilePath);
            panelTop.Controls.Add(lblBus);
            panelTop.Controls.Add(this.txtBusID);
            panelTop.Controls.Add(this.btnEdit);
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.ReadOnly = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (DbcView.ColType col in Columns)
            {
                this.dataGridView.Columns.Add(col.ToString(), col.ToString());
            }
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnEdit_Click(s, e); };
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(panelTop);
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Load += (s, e) => { this.btnEdit.Enabled = EnableEdit; this.txtBusID.ReadOnly = !EnableEdit; };
            this.ResumeLayout(false);
        }

        private void RefreshGrid()
        {
            _view.ListInfo = _view.GetDbcShow(_dbc);
            // Setting the count to zero first makes the virtual grid rebuild every row and ask
            // CellValueNeeded again, even when the row count is unchanged.
            this.dataGridView.RowCount = 0;
            this.dataGridView.RowCount = _view.ListInfo.Count;
            this.txtFilePath.Text = _filePath;
            // The bus box always shows the package's CanID, so any refresh replaces a number that
            // was typed but not yet taken by OK.
            this.txtBusID.Text = _dbc.CanID.ToString();
        }

        private void RefreshTitle()
        {
            string strTitle = "RS485 " + Common.Resource.Resource.dbcEditor + " " + _filePath;
            if (_isFileChanged)
            {
                strTitle += "*";
            }
            this.Text = strTitle;
        }

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _view.ListInfo.Count || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Length)
            {
                return;
            }
            e.Value = DbcView.GetValue(Columns[e.ColumnIndex], _view.ListInfo[e.RowIndex]);
        }

        /// <summary>
        /// Edits the package's messages and signals; the row's message and signal are selected.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!EnableEdit)
            {
                return;
            }
            DbcDataEditWnd wnd = new DbcDataEditWnd();
            wnd.DbcEdit = _dbc;
            wnd.EnableEdit = EnableEdit;
            // When a row is current, its message index and its signal index within that message
            // are passed so the editor opens there. A message-only row, with no signal, passes
            // signal 0. With no current row the editor's own defaults apply.
            if (this.dataGridView.CurrentCell != null && this.dataGridView.CurrentCell.RowIndex < _view.ListInfo.Count)
            {
                DbcViewInfo info = _view.ListInfo[this.dataGridView.CurrentCell.RowIndex];
                wnd.MsgIndex = _dbc.messages.IndexOf(info.Message);
                wnd.SigIndex = null == info.Signal ? 0 : info.Message.vSignals.IndexOf(info.Signal);
            }
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // The package the editor returns replaces _dbc, so its send type is forced again.
                // The change flags are set only when the editor reports a change.
                _dbc = wnd.DbcEdit;
                _dbc.sendType = DBC.Type.rs485;
                if (wnd.IsChanged)
                {
                    _isFileChanged = true;
                    IsChanged = true;
                }
                RefreshGrid();
                RefreshTitle();
            }
        }

        private bool CheckSave()
        {
            // Returns false only when the user chooses to save and the save fails or the file
            // dialog is cancelled. Answering No drops the edits, and a read-only editor never
            // asks.
            if (_isFileChanged && EnableEdit)
            {
                if (DialogResult.Yes == MessageBox.Show(Common.Resource.Resource.dbcFileChangedSave, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return OnSave(false);
                }
            }
            return true;
        }

        private bool OnSave(bool bSaveAs)
        {
            if (bSaveAs || string.IsNullOrWhiteSpace(_filePath))
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = @"*.dbc|*.dbc";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The new path is kept even if the save below fails.
                _filePath = dlg.FileName;
            }
            // SaveFile receives only the package, so the path has to be in the package first.
            _dbc.DBCFilePath = _filePath;
            if (!XmlDBC.SaveFile(_dbc, "BTS Client", 0))
            {
                MessageBox.Show(XmlDBC.ErrCode, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Only a successful save clears the unsaved mark and the star in the title.
            _isFileChanged = false;
            RefreshGrid();
            RefreshTitle();
            return true;
        }

        public void btnNew_Click(object sender, EventArgs e)
        {
            if (!CheckSave())
            {
                return;
            }
            // Nothing of the old package is kept; even the bus number now comes from the new DBC.
            _dbc = new DBC();
            _dbc.sendType = DBC.Type.rs485;
            _filePath = string.Empty;
            _isFileChanged = false;
            IsChanged = true;
            RefreshGrid();
            RefreshTitle();
        }

        public void btnOpen_Click(object sender, EventArgs e)
        {
            if (!CheckSave())
            {
                return;
            }
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = @"*.dbc|*.dbc";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            DBC dbc = XmlDBC.LoadFile(dlg.FileName);
            if (null == dbc)
            {
                MessageBox.Show(XmlDBC.ErrCode, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The bus belongs to this tab, not to the file. With bus 3 set, opening a file whose
            // package holds bus 7 still gives bus 3.
            uint nBus = _dbc.CanID;
            _dbc = dbc;
            _dbc.sendType = DBC.Type.rs485;
            _dbc.CanID = nBus;
            _filePath = dlg.FileName;
            _isFileChanged = false;
            IsChanged = true;
            RefreshGrid();
            RefreshTitle();
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            OnSave(false);
        }

        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            OnSave(true);
        }

        public void Rs485Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The answer is not used, so the form closes whether or not the save succeeded.
            CheckSave();
        }

        /// <summary>
        /// Takes the bus number and gives the package in Dbc485. False (nothing given) when a
        /// package with messages has no bus number (see CheckRs485BusIndex).
        /// </summary>
        public bool btnOk_Click()
        {
            // The old CanID is kept to tell whether OK changed the bus, because CheckRs485BusIndex
            // writes the new one into the package.
            uint nOld = _dbc.CanID;
            string strMsg = string.Empty;
            if (!CheckRs485BusIndex(_dbc, this.txtBusID.Text, ref strMsg))
            {
                MessageBox.Show(strMsg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (_dbc.CanID != nOld)
            {
                IsChanged = true;
            }
            _dbc.DBCFilePath = _filePath;
            // The working package itself is handed over, not a copy, together with the current
            // path.
            Dbc485 = _dbc;
            return true;
        }

        /// <summary>
        /// The RS485 bus of a package with messages must be set (a number, not 0); the reason of a
        /// refusal is given in strMsg. On success the bus goes into the package.
        /// </summary>
        public static bool CheckRs485BusIndex(DBC dbc, string strBusIndex, ref string strMsg)
        {
            uint nBus;
            // Example: "" with two messages is refused. "" or "0" with no messages passes and sets
            // CanID 0, " 5 " sets 5, and "-1" fails to parse like any non-number.
            bool bNumber = uint.TryParse((strBusIndex ?? string.Empty).Trim(), out nBus);
            if ((!bNumber || 0 == nBus) && dbc.messages.Count > 0)
            {
                strMsg = string.Format("{0}: {1}", Common.Resource.Resource.RS485BusNumber, Common.Resource.Resource.NoSetBusIndex);
                LogFile.LogHit(strMsg);
                return false;
            }
            dbc.CanID = nBus;
            return true;
        }

        /// <summary>
        /// The grid a context-menu item (or its menu) was opened on, or null.
        /// </summary>
        public static DataGridView GetDataGridView(object sender)
        {
            ContextMenuStrip menu = GetContextMenuStrip(sender);
            if (null == menu)
            {
                // With no menu found, the sender itself may be the grid, as when a handler is
                // attached to the grid directly.
                return sender as DataGridView;
            }
            return menu.SourceControl as DataGridView;
        }

        /// <summary>
        /// The context menu a menu item belongs to (through its parent items), or null.
        /// </summary>
        public static ContextMenuStrip GetContextMenuStrip(object sender)
        {
            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (null != menu)
            {
                return menu;
            }
            ToolStripItem item = sender as ToolStripItem;
            while (null != item)
            {
                // Each owner is tested for ContextMenuStrip first, because a context menu is
                // itself a ToolStripDropDown. Otherwise the walk climbs from a submenu to the item
                // that opened it: sub-item, its dropdown, parent item, context menu. It stops with
                // null at an owner that is neither.
                ToolStrip owner = item.Owner;
                menu = owner as ContextMenuStrip;
                if (null != menu)
                {
                    return menu;
                }
                ToolStripDropDown dropDown = owner as ToolStripDropDown;
                item = null == dropDown ? null : dropDown.OwnerItem;
            }
            return null;
        }

        /// <summary>
        /// Whether rows copied before can be pasted into the grid: it takes edits and, when it has
        /// rows, one of them is current (pasted rows go in there).
        /// </summary>
        public static bool GetPasteEnabled(DataGridView dataGridView)
        {
            if (null == dataGridView || dataGridView.ReadOnly)
            {
                return false;
            }
            // A writable grid with no rows can take a paste; a grid with rows also needs a current
            // cell.
            return dataGridView.RowCount == 0 || dataGridView.CurrentCell != null;
        }

        /// <summary>
        /// Makes the controls of a panel read-only: text and choice fields and buttons are
        /// disabled, the panel itself stays (labels stay readable).
        /// </summary>
        public static void EnableControl(Control control)
        {
            if (null == control)
            {
                return;
            }
            foreach (Control item in control.Controls)
            {
                // Labels, panels and group boxes are searched, not disabled, so the controls
                // inside them are reached. Any other control, other kinds of container included,
                // is disabled as a whole, which in WinForms also disables everything it contains.
                if (item is Label || item is Panel || item is GroupBox)
                {
                    EnableControl(item);
                    continue;
                }
                item.Enabled = false;
            }
        }
    }
}
