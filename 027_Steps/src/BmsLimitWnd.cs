/*
 * Provides a modal dialog for editing a list of BMS signal limits, where each grid row pairs a
 * limit type with a signal, its unit, an absolute-compare flag and a comparison operator. The
 * caller fills ListDbc, Smbus, CusVarGroup, BmsLimit and EnableEdit before the form loads. On
 * load, the dropdown choices are built from those sources, then existing limits are copied into
 * rows, then editing is locked if required. While a combo cell is edited, per-column handlers fill
 * the unit from the chosen signal and rebuild the operator tooltip; they are detached when the
 * edit ends. OK validates every row into a fresh BmsLimitParam and replaces BmsLimit only when all
 * rows pass.
 */
namespace Steps
{
    using Common;
    using Common.Resource;
    using CommonCtrl;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BmsLimitWnd : Form
    {
        /// <summary>
        /// When false, the grid is made read-only on load, the context menu can be cancelled, and
        /// OK closes without rebuilding BmsLimit.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Read on load to fill the grid, and replaced by a new object only after GetBmsLimitParam
        /// succeeds, so a failed or cancelled dialog leaves the caller's object in place.
        /// </summary>
        private Common.BmsLimitParam _bmsLimit = new Common.BmsLimitParam();
        /// <summary>
        /// The DBC list, SMBUS and grouping fields are the sources for both the signal dropdown
        /// items and the unit lookup for a chosen signal.
        /// </summary>
        private List<Common.DBC> _listDbc = new List<Common.DBC>();
        private Grouping _cusVarGroup = new Grouping();
        private SMBUS _smbus = new SMBUS();
        /// <summary>
        /// Hold the editing control currently hooked for each combo column, so CellEndEdit can
        /// detach exactly the handler that was attached.
        /// </summary>
        private ComboBox comboBoxType;
        private ComboBox comboBoxSig;
        private ComboBox comboBoxAbs;
        private ComboBox comboBoxCmpType;
        private IContainer components;
        private Panel panelFollow;
        private Button btnCancel;
        private Button btnOK;
        private DataGridViewNF dataGridViewSignalLimit;
        private Panel panelLimit;
        private ContextMenuStrip contextMenuStripBmsLimit;
        private ToolStripMenuItem MenuItemDel;
        private ToolStripMenuItem MenuItemClear;
        private DataGridViewComboBoxColumn colType;
        private DataGridViewComboBoxColumn colSig;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewComboBoxColumn colAbs;
        private DataGridViewComboBoxColumn colOperator;
        private DataGridViewTextBoxColumn colfill;
        private Label labTip;

        public bool EnableEdit
        {
            get
            {
                return this._enableEdit;
            }
            set
            {
                this._enableEdit = value;
            }
        }

        public Common.BmsLimitParam BmsLimit
        {
            get
            {
                return this._bmsLimit;
            }
            set
            {
                this._bmsLimit = value;
            }
        }

        public List<Common.DBC> ListDbc
        {
            get
            {
                return this._listDbc;
            }
            set
            {
                this._listDbc = value;
            }
        }

        public Common.Grouping CusVarGroup
        {
            get
            {
                return this._cusVarGroup;
            }
            set
            {
                this._cusVarGroup = value;
            }
        }

        public Common.SMBUS Smbus
        {
            get
            {
                return this._smbus;
            }
            set
            {
                this._smbus = value;
            }
        }

        /// <summary>
        /// RefreshLanguage runs after InitializeComponent, so the resource texts replace the
        /// captions set by the designer.
        /// </summary>
        public BmsLimitWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.BmsLimit;
            colOperator.HeaderText = Common.Resource.Resource.ComparisonOperators;
            colType.HeaderText = Common.Resource.Resource.LimitType;
            colAbs.HeaderText = Common.Resource.Resource.AbsCmp;
            colSig.HeaderText = Common.Resource.Resource.signal;
            colUnit.HeaderText = Common.Resource.Resource.unit;
            MenuItemClear.Text = Common.Resource.Resource.Clear;
            MenuItemDel.Text = Common.Resource.Resource.delete;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// Order matters: a combo cell whose value is not among its column's items raises
        /// DataError, so the items are built before rows are filled, and the lock is applied last.
        /// </summary>
        private void FollowStepWnd_Load(object sender, EventArgs e)
        {
            InitComboBoxItem();
            InitBmsLimitParam();
            RefreshEnable();
        }

        /// <summary>
        /// Rebuilds every dropdown list from scratch, so ListDbc, Smbus and CusVarGroup must
        /// already be set when the form loads. Any exception is logged, and the form still opens
        /// with whatever items were added.
        /// </summary>
        private void InitComboBoxItem()
        {
            try
            {
                colType.Items.Clear();
                foreach (Common.FollowStep.FollowType followType in Common.FollowStep.DefaultFollowType)
                    colType.Items.Add(Common.FollowStep.Text(followType));
                // The absolute-compare column offers exactly two texts; GetBmsLimitParam maps the
                // yes text to 1 and anything else to 0.
                colAbs.Items.Clear();
                colAbs.Items.Add(Common.Resource.Resource.yes);
                colAbs.Items.Add(Common.Resource.Resource.no);
                colOperator.Items.Clear();
                foreach (Common.CompareBase.compareType bmsLimitCompareType in Common.CompareBase.DefaultBmsLimitCompareType)
                    colOperator.Items.Add(Common.CompareBase.Text(bmsLimitCompareType));
                colSig.Items.Clear();
                foreach (string allIfStr in Common.Grouping.GetAllIfStr(ListDbc, Smbus, CusVarGroup))
                    colSig.Items.Add(allIfStr);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rows.Add inserts a row just above the trailing new row, so the added row is at RowCount
        /// - 2. The RowsAdded handler locks the trailing row, and this loop then clears the locks
        /// on the loaded row so its fields stay editable.
        /// </summary>
        private void InitBmsLimitParam()
        {
            try
            {
                foreach (Common.SignalLimit signalLimit in _bmsLimit.ListSigLimit)
                {
                    dataGridViewSignalLimit.Rows.Add();
                    DataGridViewRow row = dataGridViewSignalLimit.Rows[dataGridViewSignalLimit.RowCount - 2];
                    row.Cells[colType.Index].Value = Common.FollowStep.Text(signalLimit.LimitType);
                    row.Cells[colSig.Index].Value = signalLimit.SigName;
                    row.Cells[colUnit.Index].Value = signalLimit.SigUnit;
                    row.Cells[colAbs.Index].Value = signalLimit.GetAbsCompare();
                    row.Cells[colOperator.Index].Value = Common.CompareBase.Text(signalLimit.CmpType);
                    // The tooltip is built from the stored values here, while the edit handlers
                    // build it from cell texts.
                    row.Cells[colOperator.Index].ToolTipText = Common.SignalLimit.GetToolTipText(signalLimit.AbsCmp, signalLimit.LimitType, signalLimit.CmpType);
                    row.Cells[colSig.Index].ReadOnly = false;
                    row.Cells[colAbs.Index].ReadOnly = false;
                    row.Cells[colOperator.Index].ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only locks the grid; nothing here unlocks it again, so EnableEdit must be set before the
        /// form loads.
        /// </summary>
        private void RefreshEnable()
        {
            if (this._enableEdit)
                return;
            dataGridViewSignalLimit.ReadOnly = true;
        }

        /// <summary>
        /// With EditOnEnter the grid raises this on every cell entry and reuses its editing
        /// controls, so handlers are attached here and removed in CellEndEdit to keep them from
        /// piling up on the same control.
        /// </summary>
        private void dataGridViewSignalLimit_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (!(dataGridViewSignalLimit.CurrentCell is DataGridViewComboBoxCell))
                    return;
                if (colType.Index == dataGridViewSignalLimit.CurrentCell.ColumnIndex)
                {
                    comboBoxType = (ComboBox)e.Control;
                    comboBoxType.SelectedIndexChanged += new EventHandler(ComboBoxType_SelectedIndexChanged);
                }
                else if (colSig.Index == dataGridViewSignalLimit.CurrentCell.ColumnIndex)
                {
                    comboBoxSig = (ComboBox)e.Control;
                    // Removes signal names already used in other rows from this dropdown's list,
                    // so each signal is offered to only one row. The current row's own value is
                    // kept. Null or blank values are skipped.
                    foreach (DataGridViewRow row in (IEnumerable)dataGridViewSignalLimit.Rows)
                    {
                        if (row.Cells[colSig.Index].Value != null && row.Index != dataGridViewSignalLimit.CurrentCell.RowIndex)
                        {
                            string str = row.Cells[colSig.Index].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(str))
                                comboBoxSig.Items.Remove(str);
                        }
                    }
                    comboBoxSig.SelectionChangeCommitted += new EventHandler(ComboBoxSig_SelectionChangeCommitted);
                }
                else if (colAbs.Index == dataGridViewSignalLimit.CurrentCell.ColumnIndex)
                {
                    comboBoxAbs = (ComboBox)e.Control;
                    // The absolute-compare column reuses the operator handler, which branches on
                    // the current column.
                    comboBoxAbs.SelectedIndexChanged += new EventHandler(ComboBoxCmpType_SelectedIndexChanged);
                }
                else
                {
                    if (colOperator.Index != dataGridViewSignalLimit.CurrentCell.ColumnIndex)
                        return;
                    comboBoxCmpType = (ComboBox)e.Control;
                    comboBoxCmpType.SelectedIndexChanged += new EventHandler(ComboBoxCmpType_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Choosing a limit type unlocks the signal, absolute and operator cells of the row, which
        /// RowsAdded locked. The tooltip is refreshed only when both the absolute and operator
        /// cells already have text.
        /// </summary>
        private void ComboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            int columnIndex = dataGridViewSignalLimit.CurrentCell.ColumnIndex;
            int rowIndex = dataGridViewSignalLimit.CurrentCell.RowIndex;
            if (columnIndex != colType.Index)
                return;
            DataGridViewRow row = dataGridViewSignalLimit.Rows[rowIndex];
            row.Cells[colSig.Index].ReadOnly = false;
            row.Cells[colAbs.Index].ReadOnly = false;
            row.Cells[colOperator.Index].ReadOnly = false;
            string str1 = string.Empty;
            if (row.Cells[colAbs.Index].Value != null)
                str1 = row.Cells[colAbs.Index].Value.ToString();
            string str2 = string.Empty;
            if (row.Cells[colOperator.Index].Value != null)
                str2 = row.Cells[colOperator.Index].Value.ToString();
            if (string.IsNullOrWhiteSpace(str1) || string.IsNullOrWhiteSpace(str2))
                return;
            // The argument order is absolute text, type text, operator text, matching the other
            // GetToolTipText calls.
            row.Cells[colOperator.Index].ToolTipText = Common.SignalLimit.GetToolTipText(str1, comboBox.Text, str2);
        }

        /// <summary>
        /// Fills the read-only unit cell from the signal just picked, looked up across the same
        /// three sources used to build the list. This is the only edit path that sets a unit.
        /// </summary>
        private void ComboBoxSig_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                int columnIndex = dataGridViewSignalLimit.CurrentCell.ColumnIndex;
                int rowIndex = dataGridViewSignalLimit.CurrentCell.RowIndex;
                DataGridViewRow row = dataGridViewSignalLimit.Rows[rowIndex];
                if (colSig.Index != columnIndex)
                    return;
                string text = comboBox.GetItemText(comboBox.SelectedItem);
                row.Cells[colUnit.Index].Value = Common.Grouping.GetUnit(text, ListDbc, Smbus, CusVarGroup);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shared by the absolute and operator columns. Each branch takes the edited value from the
        /// combo box and the other two values from the row, and it skips the tooltip when either of
        /// those is blank.
        /// </summary>
        private void ComboBoxCmpType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            int columnIndex = dataGridViewSignalLimit.CurrentCell.ColumnIndex;
            int rowIndex = dataGridViewSignalLimit.CurrentCell.RowIndex;
            if (columnIndex == colOperator.Index)
            {
                DataGridViewRow row = dataGridViewSignalLimit.Rows[rowIndex];
                string str1 = string.Empty;
                if (row.Cells[colType.Index].Value != null)
                    str1 = row.Cells[colType.Index].Value.ToString();
                string str2 = string.Empty;
                if (row.Cells[colAbs.Index].Value != null)
                    str2 = row.Cells[colAbs.Index].Value.ToString();
                if (string.IsNullOrWhiteSpace(str1) || string.IsNullOrWhiteSpace(str2))
                    return;
                row.Cells[colOperator.Index].ToolTipText = Common.SignalLimit.GetToolTipText(str2, str1, comboBox.Text);
            }
            else
            {
                if (columnIndex != colAbs.Index)
                    return;
                DataGridViewRow row = dataGridViewSignalLimit.Rows[rowIndex];
                string str1 = string.Empty;
                if (row.Cells[colType.Index].Value != null)
                    str1 = row.Cells[colType.Index].Value.ToString();
                string str2 = string.Empty;
                if (row.Cells[colOperator.Index].Value != null)
                    str2 = row.Cells[colOperator.Index].Value.ToString();
                if (string.IsNullOrWhiteSpace(str1) || string.IsNullOrWhiteSpace(str2))
                    return;
                row.Cells[colOperator.Index].ToolTipText = Common.SignalLimit.GetToolTipText(comboBox.Text, str1, str2);
            }
        }

        /// <summary>
        /// Handling this event suppresses the grid's default error dialog for cell values that do
        /// not match the combo items.
        /// </summary>
        private void dataGridViewSignalLimit_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dataGridViewSignalLimit_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Locks the signal, absolute and operator cells on the last row, the grid's trailing new
        /// row, so a fresh row needs a limit type before the other combos open.
        /// </summary>
        private void dataGridViewSignalLimit_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                DataGridViewRow row = dataGridViewSignalLimit.Rows[dataGridViewSignalLimit.RowCount - 1];
                row.Cells[colSig.Index].ReadOnly = true;
                row.Cells[colAbs.Index].ReadOnly = true;
                row.Cells[colOperator.Index].ReadOnly = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Detaches each hooked editing control and clears the field, so the next
        /// EditingControlShowing starts unhooked. Each block only runs when that column was edited.
        /// </summary>
        private void dataGridViewSignalLimit_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (comboBoxSig != null)
            {
                comboBoxSig.SelectionChangeCommitted -= new EventHandler(ComboBoxSig_SelectionChangeCommitted);
                comboBoxSig = null;
            }
            if (comboBoxType != null)
            {
                comboBoxType.SelectedIndexChanged -= new EventHandler(ComboBoxType_SelectedIndexChanged);
                comboBoxType = null;
            }
            if (comboBoxAbs != null)
            {
                comboBoxAbs.SelectedIndexChanged -= new EventHandler(ComboBoxCmpType_SelectedIndexChanged);
                comboBoxAbs = null;
            }
            if (comboBoxCmpType == null)
                return;
            comboBoxCmpType.SelectedIndexChanged -= new EventHandler(ComboBoxCmpType_SelectedIndexChanged);
            comboBoxCmpType = null;
        }

        /// <summary>
        /// Cancels the menu when MsgSigEdit.MenuStripIsCancel returns true for the current edit
        /// state.
        /// </summary>
        private void contextMenuStripBmsLimit_Opening(object sender, CancelEventArgs e)
        {
            if (!MsgSigEdit.MenuStripIsCancel(sender, this._enableEdit))
                return;
            e.Cancel = true;
        }

        /// <summary>
        /// Removes the selected rows after a yes/no confirmation. The row at RowCount - 1, the
        /// trailing new row, is never removed, because that row cannot be deleted from a grid.
        /// </summary>
        private void MenuItemDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
            if (dataGridView == null)
                return;
            foreach (KeyValuePair<int, DataGridViewRow> selectRow in NetCommWnd.GetSelectRow(dataGridView, false))
            {
                if (selectRow.Key != dataGridView.RowCount - 1)
                    dataGridView.Rows.RemoveAt(selectRow.Key);
            }
        }

        /// <summary>
        /// Removes every row without confirmation; the grid recreates its trailing new row
        /// afterwards.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            DataGridView dataGridView = Rs485Edit.GetDataGridView(sender);
            if (dataGridView == null)
                return;
            dataGridView.Rows.Clear();
        }

        /// <summary>
        /// Sets DialogResult to OK only after validation passes; on failure the dialog stays open.
        /// When editing is disabled, it closes without setting OK and BmsLimit is untouched.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                if (!GetBmsLimitParam())
                    return;
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// EndEdit first commits any value still in an editing control. Rows are read top to
        /// bottom, skipping the trailing new row and any row with a blank limit type. The first
        /// invalid field shows a message with the 1-based row number and returns false. Checks run
        /// in this order: type, signal, unit, unit accepted for the type, absolute flag, operator.
        /// Exceptions are logged and also return false.
        /// </summary>
        private bool GetBmsLimitParam()
        {
            try
            {
                dataGridViewSignalLimit.EndEdit();
                Common.BmsLimitParam bmsLimitParam = new Common.BmsLimitParam();
                // Accepted-unit lists for the two fixed types. The lists from the true argument
                // are checked, and the lists from the false argument are shown in the error
                // message.
                List<string> unitStr1 = Common.FollowStep.GetUnitStr(Common.FollowStep.FollowType.FixedInput, true);
                List<string> unitStr2 = Common.FollowStep.GetUnitStr(Common.FollowStep.FollowType.FixedOutput, true);
                List<string> unitStr3 = Common.FollowStep.GetUnitStr(Common.FollowStep.FollowType.FixedInput, false);
                List<string> unitStr4 = Common.FollowStep.GetUnitStr(Common.FollowStep.FollowType.FixedOutput, false);
                foreach (DataGridViewRow row in (IEnumerable)dataGridViewSignalLimit.Rows)
                {
                    if (row.Index < dataGridViewSignalLimit.RowCount - 1)
                    {
                        DataGridViewCell cell1 = row.Cells[colType.Index];
                        if (cell1.Value != null && !string.IsNullOrWhiteSpace(cell1.Value.ToString()))
                        {
                            Common.SignalLimit signalLimit = new Common.SignalLimit();
                            string str1 = cell1.Value.ToString();
                            signalLimit.LimitType = Common.FollowStep.TextToFollowType(str1);
                            // A type text that maps to no known type stops validation here, even
                            // though the cell is not blank.
                            if (signalLimit.LimitType == Common.FollowStep.FollowType.Unknown)
                            {
                                int num = (int)MessageBox.Show(string.Format(Resource1.TheLimitTypeOfLineIsNotDefined, (object)(row.Index + 1)));
                                return false;
                            }
                            DataGridViewCell cell2 = row.Cells[colSig.Index];
                            if (cell2.Value == null || string.IsNullOrWhiteSpace(cell2.Value.ToString()))
                            {
                                int num = (int)MessageBox.Show(string.Format(Resource2.rowEmpty, (object)(row.Index + 1), (object)colSig.HeaderText));
                                return false;
                            }
                            signalLimit.SigName = cell2.Value.ToString();
                            DataGridViewCell cell3 = row.Cells[colUnit.Index];
                            if (cell3.Value == null || string.IsNullOrWhiteSpace(cell3.Value.ToString()))
                            {
                                int num = (int)MessageBox.Show(string.Format(Resource2.rowEmpty, (object)(row.Index + 1), (object)colUnit.HeaderText));
                                return false;
                            }
                            signalLimit.SigUnit = cell3.Value.ToString();
                            // The FixedInput lists are the default; only a FixedOutput row
                            // switches to the FixedOutput lists.
                            List<string> stringList1 = unitStr1;
                            List<string> stringList2 = unitStr3;
                            if (signalLimit.LimitType == Common.FollowStep.FollowType.FixedOutput)
                            {
                                stringList1 = unitStr2;
                                stringList2 = unitStr4;
                            }
                            // Units are compared in lower case. A FixedInput row also accepts ua,
                            // so uA passes even when it is not listed. A FixedOutput row must be
                            // listed, so V passes only if v is in its list. A row of any other
                            // type passes this check whatever its unit.
                            if (!stringList1.Contains(signalLimit.SigUnit.ToLower()) && (signalLimit.LimitType == Common.FollowStep.FollowType.FixedInput && !signalLimit.SigUnit.ToLower().Equals("ua") || signalLimit.LimitType == Common.FollowStep.FollowType.FixedOutput))
                            {
                                int num = (int)MessageBox.Show(string.Format(Common.Resource.ResourceN.UnitCannotBeParsed, new object[4]
                                {
                  (object) str1,
                  (object) string.Join(",", (IEnumerable<string>) stringList2),
                  (object) (row.Index + 1),
                  (object) signalLimit.SigUnit
                }));
                                return false;
                            }
                            // Runs only after the unit has passed the check above.
                            signalLimit.SetUnitIndex();
                            DataGridViewCell cell4 = row.Cells[colAbs.Index];
                            if (cell4.Value == null || string.IsNullOrWhiteSpace(cell4.Value.ToString()))
                            {
                                int num = (int)MessageBox.Show(string.Format(Resource2.rowEmpty, (object)(row.Index + 1), (object)colAbs.HeaderText));
                                return false;
                            }
                            // Compares with the localized yes text exactly, so any other text,
                            // including the no text, gives 0.
                            if (cell4.Value.ToString().Equals(Common.Resource.Resource.yes))
                                signalLimit.AbsCmp = (byte)1;
                            else
                                signalLimit.AbsCmp = (byte)0;
                            DataGridViewCell cell5 = row.Cells[colOperator.Index];
                            if (cell5.Value == null || string.IsNullOrWhiteSpace(cell5.Value.ToString()))
                            {
                                int num = (int)MessageBox.Show(string.Format(Resource2.rowEmpty, (object)(row.Index + 1), (object)colOperator.HeaderText));
                                return false;
                            }
                            // The operator text is converted back through CompareBase, the reverse
                            // of the Text calls used to fill the column.
                            signalLimit.CmpType = Common.CompareBase.TextToCompareType(cell5.Value.ToString());
                            bmsLimitParam.ListSigLimit.Add(signalLimit);
                        }
                    }
                }
                // Assigned only after every row passed, so a failure at any row keeps the previous
                // BmsLimit.
                _bmsLimit = bmsLimitParam;
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog: a grid with type, signal, unit, absolute and operator columns plus
        /// a filler column, and OK and Cancel buttons below. The signal, unit, absolute and
        /// operator columns start read-only, with only cell locks cleared later.
        /// AllowUserToDeleteRows is false, so rows can be removed only through the context menu.
        /// EditOnEnter opens the combo editors as soon as a cell is entered, which drives the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.panelFollow = new System.Windows.Forms.Panel();
            this.panelLimit = new System.Windows.Forms.Panel();
            this.dataGridViewSignalLimit = new CommonCtrl.DataGridViewNF();
            this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSig = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbs = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOperator = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colfill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripBmsLimit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.labTip = new System.Windows.Forms.Label();
            this.panelFollow.SuspendLayout();
            this.panelLimit.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewSignalLimit).BeginInit();
            this.contextMenuStripBmsLimit.SuspendLayout();
            this.SuspendLayout();
            this.panelFollow.BackColor = System.Drawing.SystemColors.Control;
            this.panelFollow.Controls.Add((System.Windows.Forms.Control)this.labTip);
            this.panelFollow.Controls.Add((System.Windows.Forms.Control)this.panelLimit);
            this.panelFollow.Controls.Add((System.Windows.Forms.Control)this.btnCancel);
            this.panelFollow.Controls.Add((System.Windows.Forms.Control)this.btnOK);
            this.panelFollow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFollow.Location = new System.Drawing.Point(10, 10);
            this.panelFollow.Name = "panelFollow";
            this.panelFollow.Size = new System.Drawing.Size(536, 314);
            this.panelFollow.TabIndex = 0;
            this.panelLimit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelLimit.BorderStyle = BorderStyle.FixedSingle;
            this.panelLimit.Controls.Add((System.Windows.Forms.Control)this.dataGridViewSignalLimit);
            this.panelLimit.Location = new System.Drawing.Point(4, 3);
            this.panelLimit.Name = "panelLimit";
            this.panelLimit.Size = new System.Drawing.Size(528, 251);
            this.panelLimit.TabIndex = 57;
            this.dataGridViewSignalLimit.AllowUserToDeleteRows = false;
            this.dataGridViewSignalLimit.AllowUserToResizeRows = false;
            this.dataGridViewSignalLimit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewSignalLimit.BackgroundColor = SystemColors.Window;
            this.dataGridViewSignalLimit.BorderStyle = BorderStyle.None;
            this.dataGridViewSignalLimit.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewSignalLimit.ColumnHeadersHeight = 25;
            this.dataGridViewSignalLimit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSignalLimit.Columns.AddRange(this.colType, this.colSig, this.colUnit, this.colAbs, this.colOperator, this.colfill);
            this.dataGridViewSignalLimit.ContextMenuStrip = this.contextMenuStripBmsLimit;
            this.dataGridViewSignalLimit.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSignalLimit.EnableHeadersVisualStyles = false;
            this.dataGridViewSignalLimit.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewSignalLimit.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSignalLimit.Name = "dataGridViewSignalLimit";
            this.dataGridViewSignalLimit.ReDrawHead = false;
            this.dataGridViewSignalLimit.RowHeadersVisible = false;
            this.dataGridViewSignalLimit.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSignalLimit.RowTemplate.Height = 23;
            this.dataGridViewSignalLimit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSignalLimit.Size = new System.Drawing.Size(526, 249);
            this.dataGridViewSignalLimit.TabIndex = 56;
            this.dataGridViewSignalLimit.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewSignalLimit_CellEndEdit);
            this.dataGridViewSignalLimit.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewSignalLimit_CellValidating);
            this.dataGridViewSignalLimit.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewSignalLimit_DataError);
            this.dataGridViewSignalLimit.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewSignalLimit_EditingControlShowing);
            this.dataGridViewSignalLimit.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewSignalLimit_RowsAdded);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colType.DefaultCellStyle = dataGridViewCellStyle1;
            this.colType.FlatStyle = FlatStyle.Flat;
            this.colType.HeaderText = "限值类型";
            this.colType.Name = "colType";
            this.colType.Width = 85;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colSig.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSig.FlatStyle = FlatStyle.Flat;
            this.colSig.HeaderText = "信号";
            this.colSig.Name = "colSig";
            this.colSig.ReadOnly = true;
            this.colSig.Width = 200;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle3;
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 65;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colAbs.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAbs.FlatStyle = FlatStyle.Flat;
            this.colAbs.HeaderText = "绝对值比较";
            this.colAbs.Name = "colAbs";
            this.colAbs.ReadOnly = true;
            this.colAbs.Width = 90;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colOperator.DefaultCellStyle = dataGridViewCellStyle5;
            this.colOperator.FlatStyle = FlatStyle.Flat;
            this.colOperator.HeaderText = "比较符";
            this.colOperator.Name = "colOperator";
            this.colOperator.ReadOnly = true;
            this.colOperator.Width = 80;
            this.colfill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colfill.HeaderText = "";
            this.colfill.Name = "colfill";
            this.colfill.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.contextMenuStripBmsLimit.Items.AddRange(new ToolStripItem[2]{ (ToolStripItem) this.MenuItemDel, (ToolStripItem) this.MenuItemClear });
            this.contextMenuStripBmsLimit.Name = "contextMenuStripBmsLimit";
            this.contextMenuStripBmsLimit.Size = new System.Drawing.Size(101, 48);
            this.contextMenuStripBmsLimit.Opening += new CancelEventHandler(this.contextMenuStripBmsLimit_Opening);
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new EventHandler(this.MenuItemDel_Click);
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(100, 22);
            this.MenuItemClear.Text = "清空";
            this.MenuItemClear.Click += new EventHandler(this.MenuItemClear_Click);
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(319, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(135, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 49;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.labTip.AutoSize = true;
            this.labTip.ForeColor = Color.Red;
            this.labTip.Location = new System.Drawing.Point(7, 258);
            this.labTip.Name = "labTip";
            this.labTip.Size = new System.Drawing.Size(323, 12);
            this.labTip.TabIndex = 58;
            this.labTip.Text = "注:放电时将设备输出电流或功率转换成负数再与信号值比较";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 334);
            this.Controls.Add((System.Windows.Forms.Control)this.panelFollow);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BmsLimitWnd";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BMS限值";
            this.Load += new EventHandler(this.FollowStepWnd_Load);
            this.panelFollow.ResumeLayout(false);
            this.panelFollow.PerformLayout();
            this.panelLimit.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewSignalLimit).EndInit();
            this.contextMenuStripBmsLimit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
