/*
 * Shows a flat, read-only list of variables taken from a type-keyed dictionary in a virtual-mode
 * grid, and lets the user add, edit and delete custom variables through a VarWnd dialog. The
 * dictionary is held by reference, so additions, edits and removals here change the caller's lists
 * too. ResetList flattens the dictionary into _listAllVar; grid row index and list index stay
 * equal, and CellValueNeeded reads rows from that list on demand. After edits,
 * UpdateGridViewCustom resizes and repaints the grid. Add and delete then report the whole
 * dictionary through ModifyCustomVarEvent. Selection changes go out through
 * CurrentVarIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace Steps
{
    public class VarMangerWnd : Form
    {
        /// <summary>
        /// Shared with the caller and with every VarWnd opened here; it is only replaced by the
        /// constructor and SetVar.
        /// </summary>
        private Dictionary<VarItem.Types, List<VarItem>> _dicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();
        /// <summary>
        /// Every list of the dictionary appended in enumeration order, so row r of the grid shows
        /// item r.
        /// </summary>
        private List<VarItem> _listAllVar = new List<VarItem>();   //合并后的链表
        private List<VarItem> _listCustomVar = new List<VarItem>();   //变量【自定义变量】的链表

        /// <summary>
        /// Read in Load and on double-click, so it must be set before the form loads; false
        /// disables the context menu and turns a double-click into a CellDoubleClick callback.
        /// </summary>
        public bool IsVarMangerType = true;
        /// <summary>
        /// Position just after the first Step_End built-in; rows before it are greyed in ResetList.
        /// </summary>
        private int _allowEditRow;

        private System.ComponentModel.IContainer components;
        private CommonCtrl.DataGridViewNF dataGridView;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MenuItemAdd;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colValueType;
        private DataGridViewTextBoxColumn colDes;
        private ToolStripMenuItem MenuItemDelete;

        public VarMangerWnd(Dictionary<VarItem.Types, List<VarItem>> dicVarTypeItem)
        {
            InitializeComponent();
            RefreshLanguage();
            // The list is not built here; Load or SetVar fills it with ResetList.
            this._dicVarTypeItem = dicVarTypeItem;
        }

        public void SetVar(Dictionary<VarItem.Types, List<VarItem>> dicVar)
        {
            this._dicVarTypeItem = dicVar;
            ResetList();
        }

        public void RefreshLanguage()
        {
            this.colValueType.HeaderText = Common.Resource.Resource.VariableName;
            this.colDes.HeaderText = Common.Resource.Resource.variableDescriable;
            this.MenuItemAdd.Text = Common.Resource.Resource.add;
            this.MenuItemDelete.Text = Common.Resource.Resource.DelCusVar;
        }

        /// <summary>
        /// Raised with no arguments when IsVarMangerType is false and a valid row is
        /// double-clicked.
        /// </summary>
        public delegate void CellDoubleClickEvent();
        public event CellDoubleClickEvent CellDoubleClick;

        private void VarMangerWnd_Load(object sender, EventArgs e)
        {
            if (IsVarMangerType)
            {
                this.contextMenuStrip1.Enabled = true;
            }
            else
                this.contextMenuStrip1.Enabled = false;
            // Runs after the context menu state is set, and fills the grid for the dictionary
            // given in the constructor.
            ResetList();
        }

        private void UpdateGridViewCustom()
        {
            // Invalidate makes the virtual grid ask CellValueNeeded again, so replaced items show
            // without rebuilding rows.
            this.dataGridView.RowCount = this._listAllVar.Count;
            this.dataGridView.Invalidate();
        }
        private void ResetList()
        {
            _listAllVar.Clear();
            foreach (KeyValuePair<VarItem.Types, List<VarItem>> item in _dicVarTypeItem)
            {
                if (item.Value.Count > 0)
                    _listAllVar.AddRange(item.Value);
                
            }
            
            // Dropping to zero first removes every existing row, so all rows and their per-cell
            // styles are created fresh for the new list.
            dataGridView.RowCount = 0;
            dataGridView.RowCount = _listAllVar.Count;

            // FindIndex returns -1 when no Step_End item exists, making this 0 and greying no
            // rows; if Step_End sits at index 7, this is 8 and rows 0 to 7 are greyed.
            _allowEditRow = _listAllVar.FindIndex(p=> p.VarBuildInType == VarBuildIn.Type.Step_End) + 1;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Index >= _allowEditRow)
                    break;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Style.BackColor = Color.WhiteSmoke;
                }
            }
        }

        private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The grid may ask for cells past the list during resizing; those are left empty.
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || (e.RowIndex >= _listAllVar.Count()))
                    return;
                VarItem item = _listAllVar[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                {
                    // Column 0 shows a 1-based number, which CurrentCellChanged parses back as
                    // VarIndex.
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colValueType.Index)
                {
                    e.Value = item.Name;
                }
                else if (e.ColumnIndex == colDes.Index)
                {
                    e.Value = item.Description;
                }

                // Each cell whose value is supplied also gets the grey background, whatever its
                // row.
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.WhiteSmoke;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Left empty so that pushed values are ignored.
        /// </summary>
        private void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        /// <summary>
        /// Handling the event with an empty body keeps the grid from showing its default error
        /// dialog.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (this.IsVarMangerType)
                {
                    if (e.RowIndex < 0 || e.RowIndex >= this._listAllVar.Count) return;
                    VarItem item = this._listAllVar[e.RowIndex];
                    if (item == null) return;
                    VarWnd varForm;
                    // Custom items open the dialog in Custom mode and all others in BuildIn mode,
                    // but any result is written back into the CUSTOM list below.
                    if (item.T == VarItem.Types.CUSTOM)
                    {
                        varForm = new VarWnd(VarWnd.Type.Custom);
                    }
                    else
                    {
                        varForm = new VarWnd(VarWnd.Type.BuildIn);
                    }
                    varForm.VarName = item.Name;
                    varForm.Default = item.Default.ToString();
                    varForm.ValueType = Common.ValueType.Text(item.ValueType);
                    varForm.Unit = Unit.GetUnit(item.Unit);
                    varForm.Description = item.Description;
                    varForm.DicVarTypeItem = this._dicVarTypeItem;
                    varForm.IsModifyCustomVar = true;
                    // Modal; _varItem is read after the dialog closes and stays null if nothing is
                    // to be saved.
                    varForm.ShowDialog();
                    VarItem varItem = varForm._varItem;
                    if (varItem != null)
                    {
                        // Looks up by the old name, because the dialog may have renamed the item;
                        // with no match the index is -1 and the indexer throws, which the catch
                        // logs.
                        int _varIndex = this._dicVarTypeItem[VarItem.Types.CUSTOM].FindIndex(p => p.Name == item.Name);
                        this._dicVarTypeItem[VarItem.Types.CUSTOM][_varIndex] = varItem;
                        this._listAllVar[e.RowIndex] = varItem;
                        // ModifyCustomVarEvent is not raised for edits, only for add and delete.
                        this.UpdateGridViewCustom();
                    }

                }
                else//其他打开的窗口回调
                {
                    if (e.RowIndex < 0 || e.RowIndex >= this._listAllVar.Count) return;
                    if (this.CellDoubleClick != null)
                        this.CellDoubleClick();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Raised on every current-cell change while subscribed, with empty arguments when there is
        /// no current cell.
        /// </summary>
        public event EventCurrentVarIndexChangedHandle CurrentVarIndexChanged;

        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.CurrentVarIndexChanged != null)
                {
                    CurrentVarIndexChangedEventArgs currentVarIndex = new CurrentVarIndexChangedEventArgs();
                    // Reading Value in virtual mode goes through CellValueNeeded, so these are the
                    // shown strings.
                    if (this.dataGridView.CurrentCell != null && this.dataGridView.CurrentRow.Cells[0].Value != null)
                    {
                        currentVarIndex.VarIndex = int.Parse(this.dataGridView.CurrentRow.Cells[0].Value.ToString());

                        string strVarName = this.dataGridView.CurrentRow.Cells[1].Value.ToString();
                        int varIndex = (int)VarBuildIn.Type.Step_End;
                        // VarIndex is the 1-based row number compared with the numeric value of
                        // Step_End; only at or beyond it is an item attached.
                        if (currentVarIndex.VarIndex >= varIndex)
                        {
                            // Searching from the end returns the last item with that name when
                            // names repeat.
                            for(int i = _listAllVar.Count -1; i >=0; i--)
                            {
                                if (_listAllVar[i].Name == strVarName)
                                {
                                    currentVarIndex.varItem = _listAllVar[i];
                                    break;
                                }
                            }
                        }

                    }
                    this.CurrentVarIndexChanged(this, currentVarIndex);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Receives the whole shared dictionary after a successful add or delete.
        /// </summary>
        public Action<Dictionary<VarItem.Types, List<VarItem>>> ModifyCustomVarEvent;
        private void MenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Default values filled into the dialog for a new custom variable; DicVarTypeItem
                // is passed on to VarWnd.
                VarWnd varForm = new VarWnd(VarWnd.Type.Custom)
                {
                    Default = "0",
                    VarName = "NewName1",
                    ValueType = "Float",
                    DicVarTypeItem = this._dicVarTypeItem
                };

                varForm.ShowDialog();
                VarItem varItem = varForm._varItem;
                if (varItem != null)
                {
                    int _varIndex = -1;
                    // Appended to the end of the flat list whatever the position of CUSTOM in the
                    // dictionary; the next ResetList re-flattens in dictionary order.
                    _listAllVar.Add(varItem);

                    if (this._dicVarTypeItem.ContainsKey(VarItem.Types.CUSTOM))
                    {
                        this._dicVarTypeItem[VarItem.Types.CUSTOM].Add(varItem);
                    }
                    else
                    {
                        // The CUSTOM key may be missing when no custom variable exists yet.
                        this._dicVarTypeItem.Add(VarItem.Types.CUSTOM, new List<VarItem> { varItem });
                    }

                    UpdateGridViewCustom();
                    _varIndex = _listAllVar.Count - 1;
                    // Selecting the new last row fires CurrentCellChanged for it before the
                    // dictionary is reported.
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[_varIndex].Cells[0];
                    this.ModifyCustomVarEvent?.Invoke(this._dicVarTypeItem);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int _varIndex = -1;
                DataGridViewSelectedRowCollection selectedRows = this.dataGridView.SelectedRows;
                List<VarItem> listVarItem = new List<VarItem>();
                foreach (DataGridViewRow row in selectedRows)
                {
                    // A selected row at or below the Step_End value stops the whole delete, and nothing
                    // is removed. MultiSelect is off, so at most one row is selected.
                    int _startIndex = (int)VarBuildIn.Type.Step_End + 1;
                    if (row.Index < _startIndex) return;
                    _varIndex = row.Index;
                    // Items are gathered first and removed afterwards, so row indexes stay valid
                    // while reading.
                    listVarItem.Add(_listAllVar[_varIndex]);                    
                }
                foreach (VarItem item in listVarItem)
                {
                    _listAllVar.Remove(item);
                    // Removal is by reference from the CUSTOM list; a missing CUSTOM key throws
                    // and is logged.
                    this._dicVarTypeItem[VarItem.Types.CUSTOM].Remove(item);
                }
                UpdateGridViewCustom();

                // When the list becomes empty no row is selected and ModifyCustomVarEvent is not
                // raised.
                if (dataGridView.Rows.Count < 1) return;
                _varIndex = _listAllVar.Count - 1;
                this.dataGridView.CurrentCell = this.dataGridView.Rows[_varIndex].Cells[0];
                this.ModifyCustomVarEvent?.Invoke(this._dicVarTypeItem);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only grid in virtual mode with full-row, single-row selection and the
        /// Add/Delete context menu, and wires the grid events handled above; MultiSelect off is
        /// what limits delete to one row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.MenuItemAdd = new ToolStripMenuItem();
            this.MenuItemDelete = new ToolStripMenuItem();
            this.dataGridView = new CommonCtrl.DataGridViewNF();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colValueType = new DataGridViewTextBoxColumn();
            this.colDes = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.MenuItemAdd,
            this.MenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(161, 48);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new Size(160, 22);
            this.MenuItemAdd.Text = "添加自定义变量";
            this.MenuItemAdd.Click += new EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new Size(160, 22);
            this.MenuItemDelete.Text = "删除自定义变量";
            this.MenuItemDelete.Click += new EventHandler(this.MenuItemDelete_Click);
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
            this.dataGridView.EnableCellValueChanged = true;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Font = new Font("微软雅黑", 9F);
            this.dataGridView.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.MultiSelect = false;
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
            this.dataGridView.Size = new Size(272, 634);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
            this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
            this.dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(this.dataGridView_CellValuePushed);
            this.dataGridView.CurrentCellChanged += new EventHandler(this.dataGridView_CurrentCellChanged);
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
            // colDes
            // 
            this.colDes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDes.HeaderText = "变量描述";
            this.colDes.Name = "colDes";
            this.colDes.ReadOnly = true;
            this.colDes.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // VarMangerWnd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(272, 634);
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "VarMangerWnd";
            this.Text = "VarMangerWnd";
            this.Load += new EventHandler(this.VarMangerWnd_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
