/*
 * Shows the record entries of a DfCustom in a virtual-mode grid numbered from 1, with an extra '*'
 * row when editing is allowed. The constructor or SetVar supplies the variable dictionary and the
 * DfCustom. ResetList copies ListAllDfParam into a local list and sizes the grid, and
 * CellValueNeeded reads every cell from that list. Double-clicking the last row opens VarListWnd
 * with this form and the DfCustom. Delete removes the selected rows' entries from
 * ListCustomDfParam and rebuilds the local list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// The record table of a 9S step (what a running channel records), the record twin of
    /// RTSetWnd: the built-in entries first, then the user's; the last row ("*") opens the
    /// variable picker to add one. Only the user's entries can be deleted.
    /// </summary>
    public class DFSetWnd : Form
    {
        private IContainer components;
        private DataGridViewNF dataGridView;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colValueType;
        private DataGridViewTextBoxColumn colDes;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemDelete;

        /// <summary>
        /// This form only passes the dictionary on to the variable picker and never reads it
        /// itself.
        /// </summary>
        private Dictionary<VarItem.Types, List<VarItem>> _dicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();
        private DfCustom _df = new DfCustom();
        /// <summary>
        /// A copy taken by ResetList, where grid row i shows entry i. It must be rebuilt whenever
        /// the DfCustom's lists change, or the rows point at the wrong entries.
        /// </summary>
        private List<DfParam> _listDfParam = new List<DfParam>();

        /// <summary>
        /// Read when the list is built, so set it before Load or SetVar.
        /// </summary>
        public bool IsAllowEdit = true;

        public DFSetWnd(Dictionary<VarItem.Types, List<VarItem>> dicVar, DfCustom df)
        {
            InitializeComponent();
            // RefreshLanguage only sets header and menu texts, so it can run before the dictionary
            // and DfCustom are stored.
            RefreshLanguage();
            _dicVarTypeItem = dicVar;
            _df = df;
        }

        /// <summary>
        /// Rebuilds the grid at once (for a form already shown).
        /// </summary>
        public void SetVar(Dictionary<VarItem.Types, List<VarItem>> dicVar, DfCustom df)
        {
            _dicVarTypeItem = dicVar;
            _df = df;
            ResetList();
        }

        public void RefreshLanguage()
        {
            colValueType.HeaderText = Resource.VariableName;
            colDes.HeaderText = Resource.variableDescriable;
            ToolStripMenuItemDelete.Text = Resource.delete;
        }

        private void DFSetWnd_Load(object sender, EventArgs e)
        {
            ResetList();
        }

        private void ResetList()
        {
            try
            {
                _listDfParam.Clear();
                if (_df != null)
                {
                    _listDfParam.AddRange(_df.ListAllDfParam);
                }
                // Dropping to zero rows first makes virtual mode ask for every value again, even
                // when the new count equals the old one.
                dataGridView.RowCount = 0;
                // Example: three entries with editing allowed give four rows, and the fourth is
                // the '*' row.
                dataGridView.RowCount = _listDfParam.Count + (IsAllowEdit ? 1 : 0);
                // Cells are never edited in place. Entries are added only through the picker and
                // removed only through the context menu.
                dataGridView.ReadOnly = true;
                dataGridView.Invalidate();
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, and the grid keeps whatever state it had
                // reached.
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == colIndex.Index)
            {
                // The number column is filled for every row, including the '*' row.
                e.Value = (e.RowIndex + 1).ToString();
                return;
            }
            // Rows past the end of the list are the '*' row, and its description cell stays empty.
            if (e.RowIndex >= _listDfParam.Count)
            {
                if (e.ColumnIndex == colValueType.Index)
                {
                    e.Value = "*";
                }
                return;
            }
            DfParam p = _listDfParam[e.RowIndex];
            if (e.ColumnIndex == colValueType.Index)
            {
                e.Value = p.Name;
            }
            else if (e.ColumnIndex == colDes.Index)
            {
                e.Value = p.Description;
            }
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the last row opens the picker. With editing off, the last row is an
                // ordinary entry and a double-click does nothing.
                if (IsAllowEdit && e.RowIndex == dataGridView.RowCount - 1)
                {
                    // ShowDialog blocks until the picker closes. The picker gets this form through
                    // _dfWnd, and this handler does not rebuild the grid itself.
                    new VarListWnd(new Point())
                    {
                        VarType = ViewGlobalPrt.Step9VarType.VarMangerType,
                        DicVarTypeItem = _dicVarTypeItem,
                        _bWndVarType = 1,
                        _dfWnd = this,
                        _df = this._df
                    }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsAllowEdit || _df == null)
                {
                    return;
                }
                // If the user declines, nothing is removed.
                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                List<DfParam> listParam = new List<DfParam>();
                // The selected entries are collected before any removal, while row indexes still
                // match the local list. The index check skips the '*' row.
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    if (row.Index < _listDfParam.Count)
                    {
                        listParam.Add(_listDfParam[row.Index]);
                    }
                }
                foreach (DfParam p in listParam)
                {
                    // the built-in entries stay
                    _df.ListCustomDfParam.Remove(p);
                }
                // Rebuilding the list afterwards lines row indexes up with the remaining entries
                // again.
                ResetList();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling the menu when editing is off makes Delete unreachable, in addition to the
            // check inside its handler.
            if (!IsAllowEdit)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In virtual mode the grid stores no values of its own and asks CellValueNeeded for each
        /// one. AllowUserToAddRows is off because the '*' row takes the place of the grid's own new
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridView = new DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colValueType = new DataGridViewTextBoxColumn();
            this.colDes = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new ToolStripMenuItem();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = SystemColors.Control;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.colIndex, this.colValueType, this.colDes });
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            this.colValueType.HeaderText = "VariableName";
            this.colValueType.Name = "colValueType";
            this.colValueType.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDes.HeaderText = "variableDescriable";
            this.colDes.Name = "colDes";
            this.colDes.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItemDelete });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Text = "delete";
            this.ToolStripMenuItemDelete.Click += new EventHandler(this.ToolStripMenuItemDelete_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(410, 634);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DFSetWnd";
            this.Text = "DFSetWnd";
            this.Load += new EventHandler(this.DFSetWnd_Load);
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
