/*
 * Shows an RtCustom's list of RtParam entries in a virtual-mode grid and lets the user edit and
 * delete them. ResetList copies the params into a local list and sizes the grid, adding one extra
 * add row when IsAllowEdit is true. The grid pulls its cell text from that list through
 * CellValueNeeded. Edits take effect in CellValidating: it sets AuxID on aux rows and DisplayName
 * on any row. Double-clicking the add row opens VarListWnd with this form and the current
 * RtCustom, and the Delete menu removes the selected params from both the local list and the
 * RtCustom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// A borderless form filled by a single grid, so it can be hosted inside another window; SetVar
    /// is the entry point for pointing it at a different RtCustom after it has been created.
    /// </summary>
    public class RTSetWnd : Form
    {
        private IContainer components;
        private DataGridViewNF dataGridView;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colValueType;
        private DataGridViewTextBoxColumn colDisplayName;
        private DataGridViewTextBoxColumn colPrecisionFormat;
        private DataGridViewTextBoxColumn colDes;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItemDelete;

        /// <summary>
        /// Variable lists by type, used only to seed VarListWnd when a new param is being added.
        /// </summary>
        private Dictionary<VarItem.Types, List<VarItem>> _dicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();
        /// <summary>
        /// The RtCustom being edited; deletions are written straight into its ListRtParam.
        /// </summary>
        private RtCustom _rt = new RtCustom();
        /// <summary>
        /// A separate list filled by AddRange from _rt.ListRtParam, so grid row r maps to index r
        /// here; adding or removing params needs a ResetList call or matching removals in both
        /// lists.
        /// </summary>
        private List<RtParam> _listRtParam = new List<RtParam>();

        /// <summary>
        /// Read by ResetList, the menu, double-click and validation handlers, so it must be set
        /// before Load, or before SetVar, for the grid's read-only state to match.
        /// </summary>
        public bool IsAllowEdit = true;

        public RTSetWnd(Dictionary<VarItem.Types, List<VarItem>> dicVar, RtCustom rtItem)
        {
            // Runs before RefreshLanguage, because RefreshLanguage writes to the columns and menu
            // item that InitializeComponent creates.
            InitializeComponent();
            RefreshLanguage();
            _dicVarTypeItem = dicVar;
            _rt = rtItem;

            // Caps typing at 7 characters, the same limit CellValidating enforces by truncating
            // DisplayName.
            colDisplayName.MaxInputLength = 7;
        }

        /// <summary>
        /// Swaps in new data and rebuilds the grid at once, unlike the constructor, which leaves
        /// that to the Load handler.
        /// </summary>
        public void SetVar(Dictionary<VarItem.Types, List<VarItem>> dicVar, RtCustom rtItem)
        {
            _dicVarTypeItem = dicVar;
            _rt = rtItem;
            ResetList();
        }


        public void RefreshLanguage()
        {
            colValueType.HeaderText = Resource.VariableName;
            colDes.HeaderText = Resource.variableDescriable;
            colDisplayName.HeaderText = Resource.displayAs;
            colPrecisionFormat.HeaderText = Resource.precisionFormat;
            ToolStripMenuItemDelete.Text = Resource.delete;
        }
        private void RTSetWnd_Load(object sender, EventArgs e)
        {
            ResetList();
        }
        /// <summary>
        /// Rebuilds the row count and per-cell read-only flags from _rt; cell text is not set here
        /// but fetched later through CellValueNeeded.
        /// </summary>
        private void ResetList()
        {
            try
            {
                _listRtParam.Clear();
                _listRtParam.AddRange(_rt.ListRtParam);

                if (this.IsAllowEdit)
                {
                    // With 3 params, RowCount becomes 4 and row 3 is the add row, which shows "*"
                    // and is locked for editing.
                    dataGridView.RowCount = _listRtParam.Count + 1;
                    DataGridViewRow linRow = this.dataGridView.Rows[_listRtParam.Count];
                    linRow.Cells[colValueType.Index].ReadOnly = true;
                    linRow.Cells[colDisplayName.Index].ReadOnly = true;
                    linRow.Cells[colPrecisionFormat.Index].ReadOnly = true;
                }
                else
                {
                    dataGridView.RowCount = _listRtParam.Count;
                    dataGridView.ReadOnly = true;
                }

                int nRowCount = this.dataGridView.RowCount;
                for (int r = 0; r < nRowCount; r++)
                {
                    // Stops at the add row, which has no RtParam behind it.
                    if (r >= _listRtParam.Count)
                    {
                        break;
                    }

                    RtParam p = _listRtParam[r];

                    // Only AuxTemp and AuxVolt rows can have their name cell edited, because their
                    // name carries an AuxID; every other row keeps a fixed name.
                    if (p.VarBuildInType == VarBuildIn.Type.V_AuxTemp
                        || p.VarBuildInType == VarBuildIn.Type.V_AuxVolt)
                    {
                        if (this.IsAllowEdit)
                        {
                            dataGridView.Rows[r].Cells[colValueType.Index].ReadOnly = false;
                        }
                        else
                        {
                            dataGridView.Rows[r].Cells[colValueType.Index].ReadOnly = true;
                        }
                    }
                    else
                    {
                        dataGridView.Rows[r].Cells[colValueType.Index].ReadOnly = true;
                    }

                    // Display name and precision format are editable on every param row exactly
                    // when IsAllowEdit is true.
                    dataGridView.Rows[r].Cells[colDisplayName.Index].ReadOnly = (!this.IsAllowEdit);
                    dataGridView.Rows[r].Cells[colPrecisionFormat.Index].ReadOnly = (!this.IsAllowEdit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns false when strValue equals the Name of any param other than the one at
        /// nCurrIndex. For example, with names [A, B], "B" at index 1 passes and "B" at index 0
        /// fails. An exception also yields false, so validation rejects the value.
        /// </summary>
        private bool VarRT_Validating(string strValue, int nCurrIndex)
        {
            try
            {
                int nCount = _listRtParam.Count;
                for (int i = 0; i < nCount; i++)
                {
                    if (_listRtParam[i].Name == strValue)
                    {
                        if (nCurrIndex != i)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                // Rows past the list are the add row: it shows its number and "*", and its other
                // cells stay blank.
                if (e.RowIndex >= _listRtParam.Count)
                {
                    if (e.ColumnIndex == colIndex.Index)
                    {
                        e.Value = (e.RowIndex + 1).ToString();
                    }
                    else if (e.ColumnIndex == colValueType.Index)
                    {
                        e.Value = "*";
                    }

                    return;
                }

                RtParam p = _listRtParam[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colValueType.Index)
                {
                    e.Value = p.Name;
                }
                else if (e.ColumnIndex == colDisplayName.Index)
                {
                    e.Value = p.DisplayName;
                }
                else if (e.ColumnIndex == colPrecisionFormat.Index)
                {
                    e.Value = p.PrecisionFormat;
                }
                else if (e.ColumnIndex == colDes.Index)
                {
                    e.Value = p.Description;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Left empty, so typed values are not pushed back through virtual mode; changes reach
        /// RtParam only through CellValidating.
        /// </summary>
        private void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the last row opens the picker, and only in edit mode; the grid is not
                // reloaded here after the dialog closes.
                if (this.IsAllowEdit && e.RowIndex == dataGridView.RowCount - 1)        // 点击新建一行
                {
                    new VarListWnd(new Point())
                    {
                        VarType = ViewGlobalPrt.Step9VarType.VarMangerType,
                        DicVarTypeItem = _dicVarTypeItem,
                        _bWndVarType = 2,
                        _rtWnd = this,
                        _rt = this._rt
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
                if (this.IsAllowEdit)
                {
                    if (MessageBox.Show(Resource.makeSureDelete, Resource.ask,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    // Collected first, then removed, and the add row is skipped so it survives any
                    // selection.
                    List<DataGridViewRow> listRow = new List<DataGridViewRow>();
                    List<RtParam> listParam = new List<RtParam>();
                    foreach (DataGridViewRow row in dataGridView.SelectedRows)
                    {
                        if (row.Index != this.dataGridView.RowCount - 1)
                        {
                            // 不能立即删除，否则索引会改变，逻辑会更改
                            listRow.Add(row);
                            listParam.Add(_listRtParam[row.Index]);
                        }
                    }

                    foreach (RtParam p in listParam)
                    {
                        // Both lists must drop the param because _listRtParam is a copy of the
                        // list; removal is by reference.
                        _listRtParam.Remove(p);
                        _rt.ListRtParam.Remove(p);       // 界面上把某些变量在原来的RT路数据中删除掉
                    }

                    foreach (DataGridViewRow row in listRow)
                    {
                        // Removing virtual rows lowers RowCount, so later rows pull their values
                        // again through CellValueNeeded from the shortened list and stay aligned
                        // with it.
                        dataGridView.Rows.Remove(row);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (this.IsAllowEdit)
                {
                    // Ignores header cells and the add row, whose index equals the list count.
                    if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= _listRtParam.Count)
                    {
                        return;
                    }

                    RtParam p = this._listRtParam[e.RowIndex];

                    string strValue = string.Empty;
                    if (e.FormattedValue != null)
                    {
                        strValue = e.FormattedValue.ToString();
                    }

                    if (e.ColumnIndex == colValueType.Index)
                    {
                        // Guards the name cells that ResetList locked, so non-aux rows never reach
                        // the parsing below.
                        if (this.dataGridView.Rows[e.RowIndex].Cells[colValueType.Index].ReadOnly)
                        {
                            return;
                        }

                        if (p.VarBuildInType == VarBuildIn.Type.V_AuxVolt)
                        {
                            // At least 9 characters are required so that the 8-character prefix
                            // check below has room and at least one character follows the prefix.
                            if (strValue.Length < 9)
                            {
                                e.Cancel = true;
                                MessageBox.Show(string.Format(Resource1.auxVoltVarNameErrTopFormat, strValue), Resource.error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // For "AuxVolt_3", strTop is "AuxVolt_" and strBack is "3", which
                            // gives AuxID 3; the duplicate-name check runs before AuxID is
                            // assigned.
                            string strTop = strValue.ToString().Substring(0, 8);
                            string strBack = strValue.ToString().Substring(8);
                            if (strTop != "AuxVolt_" || !ValueValidate.IsNumber(strBack))
                            {
                                e.Cancel = true;
                                MessageBox.Show(string.Format(Resource1.auxVoltVarNameErrTopFormat, strValue), Resource.error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if (!VarRT_Validating(strValue, e.RowIndex))
                            {
                                e.Cancel = true;
                                MessageBox.Show(string.Format(Resource1.addVarFailed, strValue), Resource.error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // Only AuxID is assigned here. If uint.Parse throws, the catch below
                            // only logs it, so AuxID keeps its old value and the edit is not
                            // cancelled.
                            p.AuxID = uint.Parse(strBack);
                        }
                        else if (p.VarBuildInType == VarBuildIn.Type.V_AuxTemp)
                        {
                            // Uses the same layout as the AuxVolt branch with the "AuxTemp_"
                            // prefix: for "AuxTemp_12", AuxID becomes 12.
                            if (strValue.Length < 9)
                            {
                                e.Cancel = true;
                                MessageBox.Show(string.Format(Resource1.auxTempVarNameErrTopFormat, strValue), Resource.error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            string strTop = strValue.ToString().Substring(0, 8);
                            string strBack = strValue.ToString().Substring(8);
                            if (strTop != "AuxTemp_" || !ValueValidate.IsNumber(strBack))
                            {
                                e.Cancel = true;
                                MessageBox.Show(string.Format(Resource1.auxTempVarNameErrTopFormat, strValue), Resource.error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if (!VarRT_Validating(strValue, e.RowIndex))
                            {
                                e.Cancel = true;
                                MessageBox.Show(string.Format(Resource1.addVarFailed, strValue), Resource.error,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            p.AuxID = uint.Parse(strBack);
                        }
                    }
                    else if (e.ColumnIndex == colDisplayName.Index)
                    {
                        // An empty entry leaves the existing DisplayName unchanged rather than
                        // clearing it.
                        if (string.IsNullOrEmpty(strValue))
                        {
                            return;
                        }

                        // Longer text is cut to 7 characters, so "Voltage1" is stored as
                        // "Voltage".
                        if (strValue.Length <= 7)
                        {
                            p.DisplayName = strValue;
                        }
                        else
                        {
                            p.DisplayName = strValue.Substring(0, 7);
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
        /// Stops the Delete menu from appearing at all in read-only mode.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (!this.IsAllowEdit)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Disposes the container that owns the context menu along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid in VirtualMode with user row adding and deleting switched off, so the
        /// only add row is the one ResetList creates. It also hooks up the cell, menu and Load
        /// handlers; colIndex and colDes are read-only at column level regardless of IsAllowEdit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.dataGridView = new DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colValueType = new DataGridViewTextBoxColumn();
            this.colDisplayName = new DataGridViewTextBoxColumn();
            this.colPrecisionFormat = new DataGridViewTextBoxColumn();
            this.colDes = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new ToolStripMenuItem();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = SystemColors.Control;
            this.dataGridView.bIntervalColor = false;
            this.dataGridView.bNeedDisableGray = false;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.FromArgb(232, 232, 232);
            headerStyle.Font = new Font("微软雅黑", 9F);
            headerStyle.ForeColor = Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.colIndex,
                this.colValueType,
                this.colDisplayName,
                this.colPrecisionFormat,
                this.colDes});
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip1;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("微软雅黑", 9F);
            cellStyle.ForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            cellStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = cellStyle;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView.EnableCellValueChanged = true;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Font = new Font("微软雅黑", 9F);
            this.dataGridView.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReDrawHead = false;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(255, 170, 5);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(36, 47, 68);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(410, 634);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridView_CellValuePushed);
            this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colValueType
            // 
            this.colValueType.HeaderText = "变量名";
            this.colValueType.Name = "colValueType";
            this.colValueType.ReadOnly = true;
            this.colValueType.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDisplayName
            // 
            this.colDisplayName.HeaderText = "显示为";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDisplayName.Width = 80;
            // 
            // colPrecisionFormat
            // 
            this.colPrecisionFormat.HeaderText = "精度格式";
            this.colPrecisionFormat.Name = "colPrecisionFormat";
            this.colPrecisionFormat.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDes
            // 
            this.colDes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDes.HeaderText = "变量描述";
            this.colDes.MinimumWidth = 100;
            this.colDes.Name = "colDes";
            this.colDes.ReadOnly = true;
            this.colDes.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new Size(28, 28);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.ToolStripMenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(101, 26);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new Size(100, 22);
            this.ToolStripMenuItemDelete.Text = "删除";
            this.ToolStripMenuItemDelete.ToolTipText = "删除当前选择参数";
            this.ToolStripMenuItemDelete.Click += new EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // RTSetWnd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(410, 634);
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "RTSetWnd";
            this.Text = "RTSetWnd";
            this.Load += new EventHandler(this.RTSetWnd_Load);
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
