/*
 * Runs a modal Windows Forms dialog that edits a list of BMS charge and discharge signal limits,
 * one grid row per limit. Before the form loads, the caller fills EnableEdit, SignalLimit,
 * ListDbc, Smbus, CusVarGroup and StepType; Load reads them once to build the combo lists and the
 * rows, so later changes do not reach the grid. While a combo cell is edited,
 * EditingControlShowing attaches handlers to the editor and CellEndEdit removes them. Pressing OK
 * in edit mode rebuilds a new BmsChgDchgLimitParam from the rows. Any failed check keeps the
 * dialog open, and only a full pass replaces SignalLimit and returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace Steps
{
    /// <summary>
    /// BMS充放电信号限值
    /// </summary>
    public class BmsChgDchgLimitWnd : Form
    {
        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// 充放电限值
        /// </summary>
        public BmsChgDchgLimitParam SignalLimit
        {
            get { return _signalLimit; }
            set { _signalLimit = value; }
        }

        /// <summary>
        /// 通讯协议
        /// </summary>
        public List<DBC> ListDbc
        {
            get { return _listDbc; }
            set { _listDbc = value; }
        }

        /// <summary>
        /// 自定义变量
        /// </summary>
        public Grouping CusVarGroup
        {
            get { return _cusVarGroup; }
            set { _cusVarGroup = value; }
        }

        /// <summary>
        /// smbus
        /// </summary>
        public SMBUS Smbus
        {
            get { return _smbus; }
            set { _smbus = value; }
        }

        /// <summary>
        /// 步序类型
        /// </summary>
        public StepType.type StepType
        {
            get { return _stepType; }
            set { _stepType = value; }
        }
        /// <summary>
        /// When false, RefreshEnable locks the whole grid, the flag is passed to the context-menu
        /// check, and OK closes without reading the rows.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Read in Load to fill the rows. It is replaced by a new instance only after a successful
        /// OK, so the caller must read SignalLimit again rather than keep the old reference.
        /// </summary>
        private BmsChgDchgLimitParam _signalLimit = new BmsChgDchgLimitParam();
        /// <summary>
        /// These three sources supply the signal names for the signal column and the unit looked up
        /// when a signal is picked.
        /// </summary>
        private List<DBC> _listDbc = new List<DBC>();
        private Grouping _cusVarGroup = new Grouping();
        private SMBUS _smbus = new SMBUS();
        /// <summary>
        /// Chooses which signal types and limit modes the combo columns offer. It defaults to
        /// Cycle, which falls through to the default lists.
        /// </summary>
        private StepType.type _stepType = Common.StepType.type.Cycle;
        /// <summary>
        /// These hold the editor controls that currently have handlers attached. They are set in
        /// EditingControlShowing and cleared in CellEndEdit, so each handler is attached only for
        /// the duration of one cell edit.
        /// </summary>
        private ComboBox comboBoxType;
        private ComboBox comboBoxSig;
        private ComboBox comboBoxAbs;
        /// <summary>
        /// 构造方法
        /// </summary>
        public BmsChgDchgLimitWnd()
        {
            // InitializeComponent must run first because RefreshLanguage writes into the controls
            // it creates.
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }
        /// <summary>
        /// Replaces the designer's fixed captions with the current language's resource strings.
        /// </summary>
        private void RefreshLanguage()
        {

            Text = Resource.BmsChgDchgSigLimit;
            colLimitType.HeaderText = Resource.LimitRange;
            colAbs.HeaderText = Resource.AbsCmp;
            colSig.HeaderText = Resource.signal;
            colUnit.HeaderText = Resource.unit;
            MenuItemClear.Text = Resource.Clear;
            MenuItemDel.Text = Resource.delete;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
            labTip.Text = Resource.OutputChgPositiveDChgNegative;
            colType.HeaderText = Resource.SignalType;
        }

        /// <summary>
        /// The combo lists are filled before the rows so that loaded cell values have matching
        /// items. The lock is applied last, after the rows exist.
        /// </summary>
        private void BmsChgDchgLimitWnd_Load(object sender, EventArgs e)
        {
            InitComboBoxItem();
            InitBmsChgDchgLimitParam();
            RefreshEnable();
        }

        /// <summary>
        /// Narrows the signal-type list by step type: CC charge or discharge offers only Ie, CV and
        /// dynamic CV charge offer only Vdm, and dynamic CC offers only Ic. Any other step type
        /// gets the full default list. The limit-mode list is chosen the same way: upper/lower for
        /// charge, the negative variants for discharge, and the defaults otherwise. An exception is
        /// logged and leaves the lists as filled so far.
        /// </summary>
        private void InitComboBoxItem()
        {
            try
            {
                colType.Items.Clear();
                if (_stepType == Common.StepType.type.CC_Chg || _stepType == Common.StepType.type.CC_DChg)
                {
                    colType.Items.Add(FollowStep.Text(FollowStep.FollowType.Ie));
                }
                else if (_stepType == Common.StepType.type.CV_Chg || _stepType == Common.StepType.type.Dynamic_CV_Chg)
                {
                    colType.Items.Add(FollowStep.Text(FollowStep.FollowType.Vdm));
                }
                else if (_stepType == Common.StepType.type.Dynamic_CC_DChg || _stepType == Common.StepType.type.Dynamic_CC_Chg)
                {
                    colType.Items.Add(FollowStep.Text(FollowStep.FollowType.Ic));
                }
                else
                {
                    foreach (FollowStep.FollowType followType in FollowStep.DefaultBmsLimitType)
                    {
                        colType.Items.Add(FollowStep.Text(followType));
                    }
                }

                colLimitType.Items.Clear();
                if (Common.StepType.IsCharge(_stepType))
                {
                    colLimitType.Items.Add(ChgDchgSigLimit.Text(ChgDchgSigLimit.LimitModes.UpperLimit));
                    colLimitType.Items.Add(ChgDchgSigLimit.Text(ChgDchgSigLimit.LimitModes.LowerLimit));
                }
                else if (Common.StepType.IsDisCharge(_stepType))
                {
                    colLimitType.Items.Add(ChgDchgSigLimit.Text(ChgDchgSigLimit.LimitModes.UpperLimitNegative));
                    colLimitType.Items.Add(ChgDchgSigLimit.Text(ChgDchgSigLimit.LimitModes.LowerLimitNegative));
                }
                else
                {
                    foreach (ChgDchgSigLimit.LimitModes limitMode in ChgDchgSigLimit.DefaultLimitModes)
                    {
                        colLimitType.Items.Add(ChgDchgSigLimit.Text(limitMode));
                    }
                }

                // The yes/no texts here are the same strings GetBmsChgDchgLimitParam compares
                // against to set AbsCmp.
                colAbs.Items.Clear();
                colAbs.Items.Add(Resource.yes);
                colAbs.Items.Add(Resource.no);


                colSig.Items.Clear();
                // The column keeps every signal from all three sources. The per-edit filtering in
                // EditingControlShowing hides the signals already used in other rows.
                foreach (string sig in Grouping.GetAllIfStr(ListDbc, Smbus, CusVarGroup))
                {
                    colSig.Items.Add(sig);
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Rows.Add inserts above the user's new-row placeholder, which stays last. That puts the
        /// added row at RowCount-2: an empty grid has 1 row, after the add it has 2, and the data
        /// row is index 0.
        /// </summary>
        private void InitBmsChgDchgLimitParam()
        {
            try
            {
                foreach (ChgDchgSigLimit limit in _signalLimit.ListSigLimit)
                {
                    dataGridViewSignalLimit.Rows.Add();
                    DataGridViewRow row = dataGridViewSignalLimit.Rows[dataGridViewSignalLimit.RowCount - 2];
                    row.Cells[colType.Index].Value = FollowStep.Text(limit.LimitType);
                    row.Cells[colLimitType.Index].Value = ChgDchgSigLimit.Text(limit.LimitMode);
                    row.Cells[colSig.Index].Value = limit.SigName;
                    row.Cells[colUnit.Index].Value = limit.SigUnit;
                    row.Cells[colAbs.Index].Value = limit.GetAbsCompare();

                    // These columns are read-only at column level, and RowsAdded also locks new
                    // rows. Loaded rows already carry a type, so their cells are unlocked here.
                    row.Cells[colLimitType.Index].ReadOnly = false;
                    row.Cells[colSig.Index].ReadOnly = false;
                    row.Cells[colAbs.Index].ReadOnly = false;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Only ever locks the grid; nothing here unlocks it when editing is allowed.
        /// </summary>
        private void RefreshEnable()
        {
            if (!_enableEdit)
            {
                dataGridViewSignalLimit.ReadOnly = true;
            }
        }

        /// <summary>
        /// Hooks the combo editor of the cell being edited, according to its column. The editor is
        /// re-fetched on every edit, and the matching CellEndEdit detach keeps handlers from
        /// stacking.
        /// </summary>
        private void dataGridViewSignalLimit_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (!(dataGridViewSignalLimit.CurrentCell is DataGridViewComboBoxCell))
                {
                    return;
                }
                if (colType.Index == dataGridViewSignalLimit.CurrentCell.ColumnIndex) //类型
                {
                    comboBoxType = (ComboBox)e.Control;
                    comboBoxType.SelectedIndexChanged += ComboBoxType_SelectedIndexChanged;
                }
                else if (colSig.Index == dataGridViewSignalLimit.CurrentCell.ColumnIndex) //信号
                {
                    // Signals already chosen in other rows are removed from the editor's list, so
                    // each signal can be picked in only one row. The current row's own value stays
                    // selectable.
                    comboBoxSig = (ComboBox)e.Control;
                    foreach (DataGridViewRow row in dataGridViewSignalLimit.Rows)
                    {
                        if (row.Cells[colSig.Index].Value != null && row.Index != dataGridViewSignalLimit.CurrentCell.RowIndex)
                        {
                            string sig = row.Cells[colSig.Index].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(sig))
                            {
                                comboBoxSig.Items.Remove(sig);
                            }
                        }
                    }
                    comboBoxSig.SelectionChangeCommitted += ComboBoxSig_SelectionChangeCommitted;
                }
                else if (colAbs.Index == dataGridViewSignalLimit.CurrentCell.ColumnIndex) //比较方式
                {
                    comboBoxAbs = (ComboBox)e.Control;
                    comboBoxAbs.SelectedIndexChanged += ComboBoxCmpType_SelectedIndexChanged;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Once a signal type is chosen, the row's limit mode, signal and comparison cells become
        /// editable. Until then RowsAdded keeps them locked.
        /// </summary>
        private void ComboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int columnIndex = dataGridViewSignalLimit.CurrentCell.ColumnIndex;
            int rowIndex = dataGridViewSignalLimit.CurrentCell.RowIndex;
            if (columnIndex == colType.Index)
            {
                DataGridViewRow row = dataGridViewSignalLimit.Rows[rowIndex];
                row.Cells[colLimitType.Index].ReadOnly = false;
                row.Cells[colSig.Index].ReadOnly = false;
                row.Cells[colAbs.Index].ReadOnly = false;
            }
        }
        /// <summary>
        /// SelectionChangeCommitted is raised for the user's choice, so the unit cell is refilled
        /// from Grouping.GetUnit only when a signal is actually picked.
        /// </summary>
        private void ComboBoxSig_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                ComboBox thisCombox = (ComboBox)sender;

                int columnIndex = dataGridViewSignalLimit.CurrentCell.ColumnIndex;
                int rowIndex = dataGridViewSignalLimit.CurrentCell.RowIndex;
                DataGridViewRow row = dataGridViewSignalLimit.Rows[rowIndex];

                if (colSig.Index == columnIndex)
                {
                    string sig = thisCombox.GetItemText(thisCombox.SelectedItem);
                    row.Cells[colUnit.Index].Value = Grouping.GetUnit(sig, ListDbc, Smbus, CusVarGroup);
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        private void ComboBoxCmpType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handling this event, even with an empty body, stops the grid from showing its default
        /// data-error dialog.
        /// </summary>
        private void dataGridViewSignalLimit_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridViewSignalLimit_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Always locks the last row, which is the new-row placeholder, regardless of which row was
        /// added. The user must pick a type first, and the type handler then unlocks the row.
        /// </summary>
        private void dataGridViewSignalLimit_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                DataGridViewRow row = dataGridViewSignalLimit.Rows[dataGridViewSignalLimit.RowCount - 1];
                row.Cells[colLimitType.Index].ReadOnly = true;
                row.Cells[colSig.Index].ReadOnly = true;
                row.Cells[colAbs.Index].ReadOnly = true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Detaches whatever editor handlers EditingControlShowing attached and forgets the
        /// editors, whichever column the edit ended in.
        /// </summary>
        private void dataGridViewSignalLimit_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (comboBoxSig != null)
            {
                comboBoxSig.SelectionChangeCommitted -= ComboBoxSig_SelectionChangeCommitted;
                comboBoxSig = null;
            }
            if (comboBoxType != null)
            {
                comboBoxType.SelectedIndexChanged -= ComboBoxType_SelectedIndexChanged;
                comboBoxType = null;
            }
            if (comboBoxAbs != null)
            {
                comboBoxAbs.SelectedIndexChanged -= ComboBoxCmpType_SelectedIndexChanged;
                comboBoxAbs = null;
            }
        }

        /// <summary>
        /// Suppresses the Delete/Clear menu when MsgSigEdit.MenuStripIsCancel rejects it for the
        /// current edit flag.
        /// </summary>
        private void contextMenuStripBmsLimit_Opening(object sender, CancelEventArgs e)
        {
            if (MsgSigEdit.MenuStripIsCancel(sender, _enableEdit))
            {
                e.Cancel = true;
                return;
            }
        }
        #region 删除
        /// <summary>
        /// Asks for confirmation, then removes the selected rows of the grid that owns the menu.
        /// The last row is the new-row placeholder and is skipped.
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes)
            {
                return;
            }
            DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
            if (dataGridView == null)
            {
                return;
            }
            foreach (KeyValuePair<int, DataGridViewRow> key in NetCommWnd.GetSelectRow(dataGridView, false))
            {
                if (key.Key == dataGridView.RowCount - 1)
                {
                    continue;
                }
                dataGridView.Rows.RemoveAt(key.Key);
            }
        }
        #endregion
        #region 清空
        /// <summary>
        /// Empties the grid without confirmation. SignalLimit is untouched until OK succeeds.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
            if (dataGridView == null)
            {
                return;
            }
            dataGridView.Rows.Clear();
        }
        #endregion
        /// <summary>
        /// In edit mode a failed collection returns early, leaving the dialog open. DialogResult is
        /// set to OK only after a successful collection; in read-only mode the form just closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                if (!GetBmsChgDchgLimitParam())
                {
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a fresh parameter from the rows and returns false at the first problem after
        /// showing a message with the 1-based grid row. Rows whose type cell is empty are silently
        /// skipped. Every other row must have a parsable type and mode, a signal, a unit and a
        /// comparison choice.
        /// </summary>
        private bool GetBmsChgDchgLimitParam()
        {
            try
            {
                // Commits a pending cell edit so the value being typed or picked is included.
                dataGridViewSignalLimit.EndEdit();
                //读取界面数据
                BmsChgDchgLimitParam signalLimit = new BmsChgDchgLimitParam();
                foreach (DataGridViewRow dataRow in dataGridViewSignalLimit.Rows)
                {
                    if (dataRow.Index >= dataGridViewSignalLimit.RowCount - 1)
                    {
                        continue;
                    }
                    DataGridViewCell cell = dataRow.Cells[colType.Index];
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        continue;
                    }
                    ChgDchgSigLimit limit = new ChgDchgSigLimit();
                    string value = cell.Value.ToString();
                    limit.LimitType = FollowStep.TextToFollowType(value);
                    if (limit.LimitType == FollowStep.FollowType.None)
                    {
                        MessageBox.Show(string.Format(Resource1.SignalTypeUndefined, (dataRow.Index + 1)));
                        return false;
                    }
                    cell = dataRow.Cells[colLimitType.Index];
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource2.rowEmpty, dataRow.Index + 1, colLimitType.HeaderText));
                        return false;
                    }
                    value = cell.Value.ToString();
                    limit.LimitMode = ChgDchgSigLimit.TextToLimitModes(value);
                    if (limit.LimitMode == ChgDchgSigLimit.LimitModes.None)
                    {
                        MessageBox.Show(string.Format(Resource1.TheLimitTypeOfLineIsNotDefined, (dataRow.Index + 1)));
                        return false;
                    }
                    cell = dataRow.Cells[colSig.Index];
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource2.rowEmpty, dataRow.Index + 1, colSig.HeaderText));
                        return false;
                    }
                    limit.SigName = cell.Value.ToString();
                    cell = dataRow.Cells[colUnit.Index];
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource2.rowEmpty, dataRow.Index + 1, colUnit.HeaderText));
                        return false;
                    }

                    limit.SigUnit = cell.Value.ToString();

                    // The unit is lowercased and checked against the list accepted for the type.
                    // If it is not found, Ie still accepts "ua", while Ic and Vdm reject the row;
                    // any other type passes. The second list is used only in the message.
                    var units = FollowStep.GetUnitStr(limit.LimitType, false);
                    if (!FollowStep.GetUnitStr(limit.LimitType, true).Contains(limit.SigUnit.ToLower()))
                    {
                        if ((limit.LimitType == FollowStep.FollowType.Ie &&
                            !limit.SigUnit.ToLower().Equals("ua")) ||
                            (limit.LimitType == FollowStep.FollowType.Ic || limit.LimitType == FollowStep.FollowType.Vdm))
                        {
                            MessageBox.Show(string.Format(ResourceN.UnitCannotBeParsed, value,
                            string.Join(",", units), dataRow.Index + 1, limit.SigUnit));
                            return false;
                        }
                    }
                    // Runs only after SigUnit is set and has passed the unit check.
                    limit.SetUnitIndex();
                    cell = dataRow.Cells[colAbs.Index];
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource2.rowEmpty, dataRow.Index + 1, colAbs.HeaderText));
                        return false;
                    }
                    // Any text other than the yes string, such as the no string, stores 0.
                    if (cell.Value.ToString().Equals(Resource.yes))
                    {
                        limit.AbsCmp = 1;
                    }
                    else
                    {
                        limit.AbsCmp = 0;
                    }
                    signalLimit.ListSigLimit.Add(limit);
                }

                // For each limit, searches only later entries for the same type and mode, so every
                // duplicate pair is reported once with the earlier one first. For example, entries
                // 0 and 2 with the same pair report 1 and 3. These numbers count collected limits,
                // so they differ from grid rows when empty-type rows were skipped.
                int signalLimitCount = signalLimit.ListSigLimit.Count;
                int iChk;
                for (iChk = 0; iChk < signalLimitCount - 1; iChk++)
                {
                    ChgDchgSigLimit limiti = signalLimit.ListSigLimit[iChk];
                    int iFindIndex = signalLimit.ListSigLimit.FindIndex(iChk + 1, p => p.LimitType == limiti.LimitType && p.LimitMode == limiti.LimitMode);
                    if (iFindIndex != -1)
                    {
                        MessageBox.Show(string.Format(ResourceN.LineSameLimitType,
                            iChk + 1, iFindIndex + 1, colType.HeaderText, FollowStep.Text(limiti.LimitType),
                            colLimitType.HeaderText, ChgDchgSigLimit.Text(limiti.LimitMode)));
                        return false;
                    }
                }

                // SignalLimit is replaced only here, after every row and the duplicate check have
                // passed.
                _signalLimit = signalLimit;
                return true;
            }
            catch (Exception err)
            {
                // An exception is logged and treated as a failed collection, so OK leaves the
                // dialog open with no message.
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components holds the context menu, so disposing it releases the menu along with the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. Besides placement and styles, it makes the limit-mode, signal, unit and
        /// comparison columns read-only, turns on edit-on-enter, forbids deleting rows with the
        /// keyboard, and wires every grid, menu and button event used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.labTip = new Label();
            this.panelLimit = new Panel();
            this.dataGridViewSignalLimit = new DataGridViewNF();
            this.colType = new DataGridViewComboBoxColumn();
            this.colLimitType = new DataGridViewComboBoxColumn();
            this.colSig = new DataGridViewComboBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.colAbs = new DataGridViewComboBoxColumn();
            this.colfill = new DataGridViewTextBoxColumn();
            this.contextMenuStripBmsLimit = new ContextMenuStrip(this.components);
            this.MenuItemDel = new ToolStripMenuItem();
            this.MenuItemClear = new ToolStripMenuItem();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.panel1.SuspendLayout();
            this.panelLimit.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewSignalLimit)).BeginInit();
            this.contextMenuStripBmsLimit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Controls.Add(this.labTip);
            this.panel1.Controls.Add(this.panelLimit);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(591, 314);
            this.panel1.TabIndex = 0;
            // 
            // labTip
            // 
            this.labTip.AutoEllipsis = true;
            this.labTip.ForeColor = Color.Red;
            this.labTip.Location = new Point(3, 259);
            this.labTip.Name = "labTip";
            this.labTip.Size = new Size(524, 12);
            this.labTip.TabIndex = 59;
            this.labTip.Text = "注:设备输出充电时为正数，放电时为负数";
            // 
            // panelLimit
            // 
            this.panelLimit.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panelLimit.BorderStyle = BorderStyle.FixedSingle;
            this.panelLimit.Controls.Add(this.dataGridViewSignalLimit);
            this.panelLimit.Location = new Point(4, 3);
            this.panelLimit.Name = "panelLimit";
            this.panelLimit.Size = new Size(583, 251);
            this.panelLimit.TabIndex = 57;
            // 
            // dataGridViewSignalLimit
            // 
            this.dataGridViewSignalLimit.AllowUserToDeleteRows = false;
            this.dataGridViewSignalLimit.AllowUserToResizeRows = false;
            this.dataGridViewSignalLimit.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridViewSignalLimit.BackgroundColor = SystemColors.Window;
            this.dataGridViewSignalLimit.bIntervalColor = false;
            this.dataGridViewSignalLimit.bNeedDisableGray = false;
            this.dataGridViewSignalLimit.BorderStyle = BorderStyle.None;
            this.dataGridViewSignalLimit.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewSignalLimit.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewSignalLimit.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSignalLimit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSignalLimit.ColumnHeadersHeight = 25;
            this.dataGridViewSignalLimit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSignalLimit.Columns.AddRange(new DataGridViewColumn[] {
            this.colType,
            this.colLimitType,
            this.colSig,
            this.colUnit,
            this.colAbs,
            this.colfill});
            this.dataGridViewSignalLimit.ContextMenuStrip = this.contextMenuStripBmsLimit;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewSignalLimit.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSignalLimit.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSignalLimit.EnableCellValueChanged = true;
            this.dataGridViewSignalLimit.EnableHeadersVisualStyles = false;
            this.dataGridViewSignalLimit.Font = new Font("微软雅黑", 9F);
            this.dataGridViewSignalLimit.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewSignalLimit.Location = new Point(0, 0);
            this.dataGridViewSignalLimit.Name = "dataGridViewSignalLimit";
            this.dataGridViewSignalLimit.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSignalLimit.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewSignalLimit.RowHeadersVisible = false;
            this.dataGridViewSignalLimit.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSignalLimit.RowTemplate.Height = 23;
            this.dataGridViewSignalLimit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSignalLimit.Size = new Size(581, 249);
            this.dataGridViewSignalLimit.TabIndex = 56;
            this.dataGridViewSignalLimit.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewSignalLimit_CellEndEdit);
            this.dataGridViewSignalLimit.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewSignalLimit_CellValidating);
            this.dataGridViewSignalLimit.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewSignalLimit_DataError);
            this.dataGridViewSignalLimit.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewSignalLimit_EditingControlShowing);
            this.dataGridViewSignalLimit.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewSignalLimit_RowsAdded);
            // 
            // colType
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colType.DefaultCellStyle = dataGridViewCellStyle4;
            this.colType.FlatStyle = FlatStyle.Flat;
            this.colType.HeaderText = "信号类型";
            this.colType.Name = "colType";
            // 
            // colLimitType
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colLimitType.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLimitType.FlatStyle = FlatStyle.Flat;
            this.colLimitType.HeaderText = "限值类型";
            this.colLimitType.Name = "colLimitType";
            this.colLimitType.ReadOnly = true;
            this.colLimitType.Width = 110;
            // 
            // colSig
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colSig.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSig.FlatStyle = FlatStyle.Flat;
            this.colSig.HeaderText = "信号";
            this.colSig.Name = "colSig";
            this.colSig.ReadOnly = true;
            this.colSig.Width = 200;
            // 
            // colUnit
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle7;
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 65;
            // 
            // colAbs
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colAbs.DefaultCellStyle = dataGridViewCellStyle8;
            this.colAbs.FlatStyle = FlatStyle.Flat;
            this.colAbs.HeaderText = "绝对值比较";
            this.colAbs.Name = "colAbs";
            this.colAbs.ReadOnly = true;
            this.colAbs.Width = 90;
            // 
            // colfill
            // 
            this.colfill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colfill.HeaderText = "";
            this.colfill.Name = "colfill";
            this.colfill.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripBmsLimit
            // 
            this.contextMenuStripBmsLimit.Items.AddRange(new ToolStripItem[] {
            this.MenuItemDel,
            this.MenuItemClear});
            this.contextMenuStripBmsLimit.Name = "contextMenuStripBmsLimit";
            this.contextMenuStripBmsLimit.Size = new Size(101, 48);
            this.contextMenuStripBmsLimit.Opening += new CancelEventHandler(this.contextMenuStripBmsLimit_Opening);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new EventHandler(this.MenuItemDel_Click);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new Size(100, 22);
            this.MenuItemClear.Text = "清空";
            this.MenuItemClear.Click += new EventHandler(this.MenuItemClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Location = new Point(374, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Location = new Point(190, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 27);
            this.btnOK.TabIndex = 49;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // BmsChgDchgLimitWnd
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(611, 334);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BmsChgDchgLimitWnd";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BMS充放电信号限值";
            this.Load += new EventHandler(this.BmsChgDchgLimitWnd_Load);
            this.panel1.ResumeLayout(false);
            this.panelLimit.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewSignalLimit)).EndInit();
            this.contextMenuStripBmsLimit.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components;
        private Panel panel1;
        private Button btnCancel;
        private Button btnOK;
        private DataGridViewNF dataGridViewSignalLimit;
        private Panel panelLimit;
        private ContextMenuStrip contextMenuStripBmsLimit;
        private ToolStripMenuItem MenuItemDel;
        private ToolStripMenuItem MenuItemClear;
        private Label labTip;
        /// <summary>
        /// These column fields are used throughout through their Index, so reordering the columns
        /// in the designer does not break the cell lookups.
        /// </summary>
        private DataGridViewComboBoxColumn colType;
        private DataGridViewComboBoxColumn colLimitType;
        private DataGridViewComboBoxColumn colSig;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewComboBoxColumn colAbs;
        private DataGridViewTextBoxColumn colfill;
    }
}
