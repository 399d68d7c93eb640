/*
 * A modal WinForms dialog that edits a step's list of adapter write-function calls. Each grid row
 * pairs a function name, chosen from the adapter's WriteFuns list, with a comma-separated value
 * string. On Load, Init fills the name dropdown from _adapter and the rows from _param, so both
 * must be assigned before the form is shown. The grid event handlers then reshape each value cell
 * to its function's write count, hide names already used by other rows, and open a popup for
 * entering multiple values. On OK, CheckParam validates every named row and builds a new
 * AdapterParamSetCondition into _param, and the caller reads it back through Param.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Resource = Common.Resource;

namespace Steps
{
    public class AdapterParamSetWnd : Form
    {
        /// <summary>
        /// Init reads this once during Load, so changing it afterwards does not relock the grid or
        /// re-enable OK. The multi-value popup in CellClick reads it again on each click.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// This is the source of the selectable function names and of each function's write count
        /// and unit. Every lookup in this form matches a name against ListWriteFunItem by exact,
        /// case-sensitive string equality.
        /// </summary>
        public AdapterConfigInfo Adapter
        {
            get { return _adapter; }
            set { _adapter = value; }
        }

        private bool _enableEdit = true;
        /// <summary>
        /// It supplies the initial rows at Load and is replaced with a new object only when OK
        /// passes validation. Cancel leaves whatever the caller assigned.
        /// </summary>
        public AdapterParamSetCondition _param;

        public AdapterParamSetCondition Param
        {
            get { return _param; }
            set { _param = value; }
        }

        private int _stepID;

        public int StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }
        private AdapterConfigInfo _adapter = new AdapterConfigInfo();
        /// <summary>
        /// This holds the editing ComboBox captured in EditingControlShowing so CellEndEdit can
        /// detach the handler it attached. The grid may hand back the same editing control on later
        /// edits, so without the detach the handler would be added again each time.
        /// </summary>
        private ComboBox _cellComboBox = null;
        #region 控件

        private IContainer components;
        private Panel paneBody;
        private Button btnOK;
        private Button btnCancel;
        private Panel panelSignal;
        private DataGridViewNF dataGridViewAdapterWriteFun;
        private CheckBox checkBoxGoto;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewComboBoxColumn colFunName;
        private DataGridViewLimitTextBoxColumn colAdapterWriteFunValue;
        #endregion
        #region 初始化

        public AdapterParamSetWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void AdapterParamSetWnd_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void Init()
        {
            // The blank first item lets a row show no function. CellClick and
            // cellComboBox_SelectedIndexChanged treat a blank name as "nothing chosen".
            colFunName.Items.Clear();
            colFunName.Items.Add("");
            if (_adapter != null )
            {
                //填充写函数
                foreach (WriteFunItems item in _adapter.WriteFuns.ListWriteFunItem)
                {
                    colFunName.Items.Add(item.FunName);
                }
            }
            //填充信息
            if (_param != null)
            {
                foreach (AdapterCtrlFunItem item in _param.AdapterCtrlFun.ListCtrlFunItem)
                {
                    dataGridViewAdapterWriteFun.Rows.Add();
                    // The grid's trailing new-row entry stays last, so the row just added sits at
                    // RowCount - 2. For example, one loaded row plus the new-row entry gives
                    // RowCount 2, adding another makes it 3, and the new row's index is 1.
                    DataGridViewRow row = dataGridViewAdapterWriteFun.Rows[dataGridViewAdapterWriteFun.RowCount - 2];
                    row.Cells[colFunName.Index].Value = item.WriteFun.FunName;
                    //获取列写入值的个数, 填充列
                    int count = item.WriteFun.GetWriteDataCount();
                    // The write count decides how the value cell is locked. A count of 0 greys it
                    // out and makes it read-only. A count above 1 makes it read-only because
                    // values come from the popup in CellClick. A count of exactly 1 is typed in
                    // place unless editing is disabled.
                    if (count <= 0)
                    {
                        row.Cells[colAdapterWriteFunValue.Index].Style.BackColor = SystemColors.Control;
                        row.Cells[colAdapterWriteFunValue.Index].ReadOnly = true;
                    }
                    else
                    {
                        if (count > 1)
                        {
                            row.Cells[colAdapterWriteFunValue.Index].ReadOnly = true;
                        }
                        else
                        {
                            row.Cells[colAdapterWriteFunValue.Index].ReadOnly = !_enableEdit;
                        }
                        row.Cells[colAdapterWriteFunValue.Index].Style.BackColor = dataGridViewAdapterWriteFun.DefaultCellStyle.BackColor;
                        
                    }
                    // This text is later split on commas by CellClick,
                    // cellComboBox_SelectedIndexChanged and CheckParam, so each comma-separated
                    // entry counts as one value.
                    row.Cells[colAdapterWriteFunValue.Index].Value = item.GetSetValueStr();
                }
                checkBoxGoto.Checked = _param.HaveGoto;
            }
            //如果没有编辑权限，只能查看
            if (!_enableEdit)
            {
                dataGridViewAdapterWriteFun.ReadOnly = true;
                checkBoxGoto.Enabled = _enableEdit;
                btnOK.Enabled = _enableEdit;
            }
        }

        /// <summary>
        /// This replaces the designer's default texts with resource strings. It runs in the
        /// constructor after InitializeComponent, because the controls must already exist.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.Resource.ExtParamSet;
            colFunName.HeaderText = Resource.Resource.FunName;
            colAdapterWriteFunValue.HeaderText = Resource.Resource.value;
            checkBoxGoto.Text = Resource.Resource.EnableGotoFun;
            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }


        #endregion
        #region 数据表格控件

        /// <summary>
        /// Clicking any cell retitles the value column with the clicked row's unit. For example, a
        /// function with unit "V" gives "&lt;value text&gt;(V)", and a blank unit or unknown name
        /// restores the plain title. A click in the value column of a multi-value function then
        /// opens AddDataWnd with exactly count entries. Exceptions are logged and swallowed.
        /// </summary>
        private void dataGridViewAdapterWriteFun_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks report -1 for the row or column, so they are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                DataGridViewRow rowEx = dataGridViewAdapterWriteFun.Rows[e.RowIndex];
                if (rowEx.Cells[colFunName.Index].Value == null ||
                    string.IsNullOrWhiteSpace(rowEx.Cells[colFunName.Index].Value.ToString()))
                {
                    colAdapterWriteFunValue.HeaderText = Resource.Resource.value;
                    return;
                }

                string strFunName = rowEx.Cells[colFunName.Index].Value.ToString();
                int index = _adapter.WriteFuns.ListWriteFunItem.FindIndex(p => p.FunName.Equals(strFunName));
                if (index != -1 && !string.IsNullOrWhiteSpace(_adapter.WriteFuns.ListWriteFunItem[index].Unit))
                {
                    colAdapterWriteFunValue.HeaderText = string.Format("{0}({1})", Resource.Resource.value,
                        _adapter.WriteFuns.ListWriteFunItem[index].Unit);
                }
                else
                {
                    colAdapterWriteFunValue.HeaderText = Resource.Resource.value;
                }
                if (e.ColumnIndex == colAdapterWriteFunValue.Index)
                {
                    WriteFunItems item = null;
                    if (index != -1)
                    {
                        item = _adapter.WriteFuns.ListWriteFunItem[index];
                    }
                    DataGridViewCell cell = dataGridViewAdapterWriteFun.Rows[e.RowIndex].Cells[colAdapterWriteFunValue.Index];
                    // Only functions with more than one value use the popup. Single-value cells
                    // are edited in place because Init and the combo handler leave them writable.
                    if (item != null && item.GetWriteDataCount() > 1)
                    {
                        List<string> ListString = new List<string>();
                        string strValue = string.Empty;
                        if (cell.Value != null)
                        {
                            strValue = cell.Value.ToString();
                        }
                        // Empty entries are dropped before padding, so count 3 with "4,,5" gives
                        // ["4","5",""] and the later values move up a slot. Extra values beyond
                        // count are not passed on.
                        List<string> listValue = strValue.Split(new string[] { "," },
                            StringSplitOptions.RemoveEmptyEntries).ToList();
                        int count = item.GetWriteDataCount();
                        for (int i = 0; i < count; i++)
                        {
                            if (listValue != null && listValue.Count > i)
                            {
                                ListString.Add(listValue[i]);
                            }
                            else
                            {
                                ListString.Add(string.Empty);
                            }
                        }
                        //添加数据
                        dataGridViewAdapterWriteFun.EndEdit();
                        AddDataWnd wnd = new AddDataWnd();
                        wnd.IsCtrlStep = true;
                        wnd.ListData = ListString;
                        wnd.EnableEdit = _enableEdit;
                        if (wnd.ShowDialog() == DialogResult.OK)
                        {
                            // The popup's entries are rejoined with commas so CheckParam can split
                            // them back and compare the number against the write count.
                            cell.Value = string.Join(",", wnd.ListData);
                            dataGridViewAdapterWriteFun.InvalidateCell(cell.ColumnIndex, e.RowIndex);

                        }
                    }
                }
                
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// This pairs with EditingControlShowing: each time an edit ends, the SelectedIndexChanged
        /// hook is removed, so only the combo being edited reacts to selections.
        /// </summary>
        private void dataGridViewAdapterWriteFun_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_cellComboBox != null)
                {
                    _cellComboBox.SelectedIndexChanged -= cellComboBox_SelectedIndexChanged;
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// For the function column, this hooks the editing combo and removes every name already
        /// chosen in another row, so the dropdown never offers a duplicate. Only the editing
        /// control's Items are trimmed, and the column's own list from Init is copied in again when
        /// the next edit starts.
        /// </summary>
        private void dataGridViewAdapterWriteFun_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridView dvg = sender as DataGridView;
                if (dvg == null)
                {
                    return;
                }
                DataGridViewCell currentCell = dvg.CurrentCell;
                if (currentCell == null)
                {
                    return;
                }
                if (currentCell.ColumnIndex == colFunName.Index) //判断是否是ComboBox列  
                {
                    _cellComboBox = (ComboBox)e.Control;
                    if (_cellComboBox == null)
                    {
                        return;
                    }
                    _cellComboBox.SelectedIndexChanged += new EventHandler(cellComboBox_SelectedIndexChanged);

                    foreach (DataGridViewRow item in dataGridViewAdapterWriteFun.Rows)
                    {
                        // The current row is skipped so its own selected name stays in the list
                        // and remains selectable.
                        if (item.Cells[colFunName.Name].Value != null && item.Index !=
                            dataGridViewAdapterWriteFun.CurrentCell.RowIndex)
                        {                          
                            string functionName = item.Cells[colFunName.Name].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(functionName))
                            {
                                _cellComboBox.Items.Remove(functionName);

                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// This fires while the user picks in the dropdown, before the cell commits its value, so
        /// it reads comboBox.Text rather than the function cell. A name not found in the adapter
        /// leaves the value cell writable. A blank choice clears the cell, greys it out and locks
        /// it.
        /// </summary>
        private void cellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //获取选择控件
                ComboBox comboBox = (ComboBox)sender;
                if (comboBox == null)
                {
                    return;
                }

                //获取当前单元格
                DataGridViewCell cell = dataGridViewAdapterWriteFun.CurrentCell;
                if (cell == null)
                {
                    return;
                }

                //获取当前行
                DataGridViewRow row = dataGridViewAdapterWriteFun.Rows[cell.RowIndex];

                if (!string.IsNullOrWhiteSpace(comboBox.Text))
                {
                    string strFunName = comboBox.Text;
                    //获取值
                    string strValue = string.Empty;
                    if (row.Cells[colAdapterWriteFunValue.Index].Value != null)
                    {
                        strValue = row.Cells[colAdapterWriteFunValue.Index].Value.ToString();
                    }
                    //根据功能名，获取写入个数，在值格写上编辑
                    row.Cells[colAdapterWriteFunValue.Index].Style.BackColor = dataGridViewAdapterWriteFun.DefaultCellStyle.BackColor;
                    // Switching function reshapes the value cell to the new function's write
                    // count. Count 0 clears and locks it. Count 1 keeps only the first value, e.g.
                    // "4,5,6" becomes "4". A larger count locks it for popup entry and keeps the
                    // first count values when there are enough, e.g. count 2 turns "4,5,6" into
                    // "4,5".
                    int index = _adapter.WriteFuns.ListWriteFunItem.FindIndex(p => p.FunName.Equals(strFunName));
                    if (index != -1)
                    {
                        int count = _adapter.WriteFuns.ListWriteFunItem[index].GetWriteDataCount();
                        if (count == 0)//不可编辑
                        {
                            row.Cells[colAdapterWriteFunValue.Index].ReadOnly = true;
                            row.Cells[colAdapterWriteFunValue.Index].Style.BackColor = SystemColors.Control;
                            row.Cells[colAdapterWriteFunValue.Index].Value = string.Empty;
                            dataGridViewAdapterWriteFun.InvalidateCell(colAdapterWriteFunValue.Index, row.Index);
                        }
                        else if (count == 1)//可以编辑
                        {
                            row.Cells[colAdapterWriteFunValue.Index].ReadOnly = false;
                            List<string> listValue = strValue.Split(new string[] { "," },
                                StringSplitOptions.RemoveEmptyEntries).ToList();
                            // With count 1, a value of one entry or none is left as it is. Only a
                            // longer list is cut to its first entry.
                            if (listValue != null && listValue.Count > count)
                            {
                                row.Cells[colAdapterWriteFunValue.Index].Value = listValue[0];
                                dataGridViewAdapterWriteFun.InvalidateCell(colAdapterWriteFunValue.Index, row.Index);
                            }
                        }
                        else//个数大于1个时，不可编辑
                        {
                            row.Cells[colAdapterWriteFunValue.Index].ReadOnly = true;
                            List<string> listValue = strValue.Split(new string[] { "," },
                                StringSplitOptions.RemoveEmptyEntries).ToList();
                            // If there are fewer values than count, the cell is cleared. For
                            // example, count 3 with "4,5" becomes empty, so the popup later starts
                            // with three blank entries.
                            if (listValue != null && listValue.Count >= count)
                            {
                                row.Cells[colAdapterWriteFunValue.Index].Value = string.Join(",", listValue.GetRange(0, count));
                            }
                            else
                            {
                                row.Cells[colAdapterWriteFunValue.Index].Value = string.Empty;
                            }
                            dataGridViewAdapterWriteFun.InvalidateCell(colAdapterWriteFunValue.Index, row.Index);
                        }
                    }
                    else
                    {
                        row.Cells[colAdapterWriteFunValue.Index].ReadOnly = false;
                    }

                }
                else
                {
                    row.Cells[colAdapterWriteFunValue.Index].ReadOnly = true;
                    row.Cells[colAdapterWriteFunValue.Index].Value = string.Empty;
                    row.Cells[colAdapterWriteFunValue.Index].Style.BackColor = SystemColors.Control;
                    dataGridViewAdapterWriteFun.InvalidateCell(colAdapterWriteFunValue.Index, row.Index);
                }

            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// This always adjusts the grid's last row, which is the new-row entry, not e.RowIndex. The
        /// function is editable there and the value stays locked until a function is picked. Rows
        /// added by Init are locked by Init itself afterwards.
        /// </summary>
        private void dataGridViewAdapterWriteFun_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                DataGridViewRow row = dataGridViewAdapterWriteFun.Rows[dataGridViewAdapterWriteFun.RowCount - 1];
                row.Cells[colFunName.Name].ReadOnly = false;
                row.Cells[colAdapterWriteFunValue.Name].ReadOnly = true;
                
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Handling this event suppresses the grid's default error dialog. That matters, for
        /// example, when Init writes a saved function name that is not among the dropdown items.
        /// </summary>
        private void dataGridViewAdapterWriteFun_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        #endregion

        #region 确定和取消按钮
        /// <summary>
        /// CheckParam fills listParam and shows its own message on failure, in which case the
        /// dialog stays open and _param is untouched. On success a new condition object replaces
        /// _param and the dialog closes with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<AdapterCtrlFunItem> listParam = new List<AdapterCtrlFunItem>();
                if (!CheckParam(listParam))
                {
                    return;
                }
                _param = new AdapterParamSetCondition();
                _param.AdapterCtrlFun = new AdapterCtrlWriteFunParam();
                _param.AdapterCtrlFun.ListCtrlFunItem = listParam;
                _param.HaveGoto = checkBoxGoto.Checked;
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
                LogFile.LogErr(exp.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Rows whose name cell is null, such as the new-row entry, are skipped. Each other row
        /// must name an existing function, and if its count is above 0 it must have a non-blank
        /// value. Its comma-split value count must equal the write count: count 2 accepts "4,,5" as
        /// two values, while "4" fails with the 1-based row number and the count. A count of 0 with
        /// an empty value passes.
        /// </summary>
        private bool CheckParam(List<AdapterCtrlFunItem> listParam)
        {
            try
            {
                //获取列表中控制功能参数
                foreach (DataGridViewRow row in dataGridViewAdapterWriteFun.Rows)
                {
                    if (row.Cells[colFunName.Index].Value != null)
                    {
                        //检测功能名是否为空和检测功能列表是否存在
                        string strFunName = row.Cells[colFunName.Index].Value.ToString();
                        int index = _adapter.WriteFuns.ListWriteFunItem.FindIndex(p => p.FunName.Equals(strFunName));
                        if (index == -1)
                        {
                            System.Windows.Forms.MessageBox.Show(string.Format(Resource.Resource1.RowFunNameNotExist,
                                (row.Index + 1)));
                            return false;
                        }
                        //检测值是否合法
                        int count = _adapter.WriteFuns.ListWriteFunItem[index].GetWriteDataCount();
                        if (count > 0)
                        {
                            if (row.Cells[colAdapterWriteFunValue.Index].Value == null || string.IsNullOrWhiteSpace(row.Cells[colAdapterWriteFunValue.Index].Value.ToString()))
                            {
                                MessageBox.Show(string.Format(Resource.Resource1.rowValueEmpty, (row.Index + 1)));
                                return false;
                            }
                        }

                        string strValue = string.Empty;
                        if (row.Cells[colAdapterWriteFunValue.Index].Value != null)
                        {
                            strValue = row.Cells[colAdapterWriteFunValue.Index].Value.ToString();
                        }

                        List<string> listValue = strValue.Split(new string[] { "," },
                            StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (listValue.Count != count)
                        {
                            MessageBox.Show(string.Format(Resource.Resource2.RowMustEditCountData, (row.Index + 1), count));
                            return false;
                        }

                        // ListSetValue keeps the split strings as entered. WriteFun refers to the
                        // adapter's own item, not a copy made here.
                        AdapterCtrlFunItem item = new AdapterCtrlFunItem();
                        item.ListSetValue = listValue;
                        item.WriteFun = _adapter.WriteFuns.ListWriteFunItem[index];
                        listParam.Add(item);
                    }
                }
                // At least one function row is required. A grid with no named rows is rejected
                // with a message.
                if (listParam.Count <= 0)
                {
                    MessageBox.Show(Resource.Resource.valueEmpty);
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                // Any exception counts as failed validation, so OK never closes the dialog on an
                // error raised inside this check.
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        #region 系统调用
        /// <summary>
        /// 负责释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.paneBody = new System.Windows.Forms.Panel();
            this.checkBoxGoto = new System.Windows.Forms.CheckBox();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.dataGridViewAdapterWriteFun = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAdapterWriteFunValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.paneBody.SuspendLayout();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdapterWriteFun)).BeginInit();
            this.SuspendLayout();
            // 
            // paneBody
            // 
            this.paneBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paneBody.BackColor = System.Drawing.SystemColors.Control;
            this.paneBody.Controls.Add(this.checkBoxGoto);
            this.paneBody.Controls.Add(this.panelSignal);
            this.paneBody.Controls.Add(this.btnCancel);
            this.paneBody.Controls.Add(this.btnOK);
            this.paneBody.Location = new System.Drawing.Point(10, 10);
            this.paneBody.Margin = new System.Windows.Forms.Padding(0);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new System.Drawing.Size(363, 379);
            this.paneBody.TabIndex = 73;
            // 
            // checkBoxGoto
            // 
            this.checkBoxGoto.AutoSize = true;
            this.checkBoxGoto.Location = new System.Drawing.Point(15, 306);
            this.checkBoxGoto.Name = "checkBoxGoto";
            this.checkBoxGoto.Size = new System.Drawing.Size(103, 21);
            this.checkBoxGoto.TabIndex = 82;
            this.checkBoxGoto.Text = "启用goto功能";
            this.checkBoxGoto.UseVisualStyleBackColor = true;
            // 
            // panelSignal
            // 
            this.panelSignal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSignal.BackColor = System.Drawing.SystemColors.Window;
            this.panelSignal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSignal.Controls.Add(this.dataGridViewAdapterWriteFun);
            this.panelSignal.Location = new System.Drawing.Point(13, 10);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(338, 282);
            this.panelSignal.TabIndex = 81;
            // 
            // dataGridViewAdapterWriteFun
            // 
            this.dataGridViewAdapterWriteFun.AllowUserToResizeRows = false;
            this.dataGridViewAdapterWriteFun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAdapterWriteFun.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewAdapterWriteFun.bIntervalColor = false;
            this.dataGridViewAdapterWriteFun.bNeedDisableGray = false;
            this.dataGridViewAdapterWriteFun.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewAdapterWriteFun.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdapterWriteFun.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewAdapterWriteFun.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdapterWriteFun.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAdapterWriteFun.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdapterWriteFun.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colFunName,
            this.colAdapterWriteFunValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAdapterWriteFun.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAdapterWriteFun.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewAdapterWriteFun.EnableCellValueChanged = true;
            this.dataGridViewAdapterWriteFun.EnableHeadersVisualStyles = false;
            this.dataGridViewAdapterWriteFun.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAdapterWriteFun.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAdapterWriteFun.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewAdapterWriteFun.Name = "dataGridViewAdapterWriteFun";
            this.dataGridViewAdapterWriteFun.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdapterWriteFun.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewAdapterWriteFun.RowHeadersVisible = false;
            this.dataGridViewAdapterWriteFun.RowTemplate.Height = 23;
            this.dataGridViewAdapterWriteFun.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAdapterWriteFun.Size = new System.Drawing.Size(334, 278);
            this.dataGridViewAdapterWriteFun.TabIndex = 36;
            this.dataGridViewAdapterWriteFun.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAdapterWriteFun_CellClick);
            this.dataGridViewAdapterWriteFun.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAdapterWriteFun_CellEndEdit);
            this.dataGridViewAdapterWriteFun.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewAdapterWriteFun_DataError);
            this.dataGridViewAdapterWriteFun.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewAdapterWriteFun_EditingControlShowing);
            this.dataGridViewAdapterWriteFun.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewAdapterWriteFun_RowsAdded);
            // 
            // colIndex
            // 
            this.colIndex.FillWeight = 2F;
            this.colIndex.HeaderText = "";
            this.colIndex.MinimumWidth = 2;
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Visible = false;
            this.colIndex.Width = 2;
            // 
            // colFunName
            // 
            this.colFunName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFunName.HeaderText = "功能名";
            this.colFunName.Name = "colFunName";
            this.colFunName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFunName.Width = 150;
            // 
            // colAdapterWriteFunValue
            // 
            this.colAdapterWriteFunValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAdapterWriteFunValue.HeaderText = "值";
            this.colAdapterWriteFunValue.Name = "colAdapterWriteFunValue";
            this.colAdapterWriteFunValue.ReadOnly = true;
            this.colAdapterWriteFunValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAdapterWriteFunValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdapterWriteFunValue.TextInputType = CommonCtrl.LimitTextBox.InputType.InputDigit;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(218, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(28, 342);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AdapterParamSetWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(383, 399);
            this.Controls.Add(this.paneBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdapterParamSetWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "外部参数设置";
            this.Load += new System.EventHandler(this.AdapterParamSetWnd_Load);
            this.paneBody.ResumeLayout(false);
            this.paneBody.PerformLayout();
            this.panelSignal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdapterWriteFun)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
