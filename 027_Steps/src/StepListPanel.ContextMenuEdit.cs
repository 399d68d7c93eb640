/*
 * Drives the step grid's right-click menu and the editing of its cells. When the menu opens, each
 * item's state is set from the edit permission, the current selection, the stored copied steps and
 * whether any DBC, _smbus chip or custom variable group exists. Each edit item's click packs the
 * selected row indexes and an action type into a MenuItemClickEventArgs and raises
 * MenuItemClicked, leaving the actual insert, delete, copy, paste or clear to the subscriber. The
 * cell edit methods prefill and limit input when editing begins, validate the pending text, and
 * reformat the stored value when editing ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Common;
using Common.Resource;
using CommonCtrl;

namespace Steps
{
    public partial class StepListPanel : Panel
    {
        /// <summary>
        /// Runs each time the menu is about to open, so every enable state reflects the current
        /// selection and data rather than what was true at the last opening.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The check mark is restored from the persisted "StepOtherShowAllValue" setting,
                // with "0" as the default when nothing is stored, so it overrides the Checked
                // state set in the designer code.
                MenuItemShowAll.Checked = BTSAuto.ReadInt("StepOtherShowAllValue", "0") != 0;
                // When editing is off, every edit item is disabled and the method returns early,
                // so the custom variable item keeps whatever visibility it had at the last
                // opening.
                if (!_enableEdit)   //若不可编辑
                {
                    MenuItemInsert.Enabled = false;
                    MenuItemDelete.Enabled = false;
                    MenuItemCopy.Enabled = false;
                    MenuItemPause.Enabled = false;
                    MenuItemClear.Enabled = false;
                    MenuItemRecovery.Enabled = false;
                    return;
                }

                // Clear stays enabled whenever editing is allowed, even with nothing selected; its
                // click then raises the event with an empty index list.
                MenuItemClear.Enabled = true;

                // The insert item uses the GetSelectedRow(true) variant, so its enable state and
                // its index list come from a row set that can differ from the one used by delete,
                // copy, paste and recovery.
                List<DataGridViewRow> selectedRows = GetSelectedRow(false);
                List<DataGridViewRow> selectedRowsForInsert = GetSelectedRow(true);

                //判断 删除编辑的状态
                if (selectedRows.Count <= 0) //判断当前被选中行数《= 0
                {
                    MenuItemDelete.Enabled = false;
                    MenuItemCopy.Enabled = false;
                    MenuItemRecovery.Enabled = false;
                    MenuItemPause.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                    MenuItemCopy.Enabled = true;
                    MenuItemRecovery.Enabled = true;
                    // MenuItemPause, whose menu text is the paste label, needs both a selected row
                    // and a non-empty copied step list; a null or empty list disables it.
                    if (_listCopyStepData == null || _listCopyStepData.Count <= 0)//若 复制步骤的数据 == null
                    {
                        MenuItemPause.Enabled = false;//粘贴 不可编辑状态
                    }
                    else
                    {
                        MenuItemPause.Enabled = true;//粘贴 可编辑状态
                    }
                }

                //判断 插入编辑的状态
                if (selectedRowsForInsert.Count <= 0)
                {
                    MenuItemInsert.Enabled = false;//插入编辑的状态
                }
                else
                {
                    MenuItemInsert.Enabled = true; //调用插入编辑的状态
                }

                // The custom variable item is shown when at least one source exists: for example,
                // no DBCs and no custom groups but one _smbus chip still fails the all-zero test
                // and shows it.
                if (_listDbc.Count == 0 && _smbus.listChip.Count == 0 && _cusVarGroup.ListCusGroup.Count == 0) //验证DBC的size==0
                {
                    MenuItemCustomVar.Visible = false;
                }
                else
                {
                    MenuItemCustomVar.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from a null field read in the checks above, is logged
                // and the menu still opens with whatever states were already set.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// CheckOnClick is not set in the designer code, so this click handler flips Checked
        /// itself; turning CheckOnClick on as well would flip it twice and cancel out.
        /// </summary>
        private void MenuItemShowAll_Check(object sender, EventArgs e)
        {
            try
            {
                MenuItemShowAll.Checked = !MenuItemShowAll.Checked;
                // Persisted as "1" or "0" so the next menu opening reads back the same state.
                BTSAuto.Write("StepOtherShowAllValue",
                    (MenuItemShowAll.Checked ? 1 : 0).ToString());

                if (MenuItemShowAll.Checked)
                {
                    dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;//所有步骤参数框换行
                }
                else
                {
                    dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;//所有步骤参数框不换行
                }

                // Each row's cell in the _colOther column is passed back to SetOtherValueDisplay
                // after the mode changes; cells whose value is not an OtherValue, including null,
                // are skipped.
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    OtherValue value = row.Cells[_colOther.Index].Value as OtherValue;
                    if (value != null)
                    {
                        SetOtherValueDisplay(row.Cells[_colOther.Index], value);
                    }
                }

                dataGridView1.Invalidate();// 使dataGridView1这个窗口的工作区域 无效 ，这会导致工作区域的一次重绘。
            }
            catch (Exception ex)
            {
                LogFile.LogErr("MenuItemShowAll_CheckStateChanged " + ex.ToString());
            }
        }

        #region menu click菜单Menu这一大块
        /// <summary>
        /// 右击菜单菜单栏的功能
        /// </summary>
        private void MenuItemRecovery_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a subscriber the click does nothing; with one, the selected row indexes
                // are sent, in the order GetSelectedRow returns them, with the recovery type.
                if (MenuItemClicked != null) //菜单的点击的方法
                {
                    MenuItemClickEventArgs mArgs = new MenuItemClickEventArgs(); //实例化运算符 new
                    mArgs.t = MenuItemClickEventArgs.type.recovery;
                    foreach (DataGridViewRow dataGridView1_row in GetSelectedRow(false))
                    {
                        mArgs.ListStepIndex.Add(dataGridView1_row.Index);
                    }
                    MenuItemClicked(this, mArgs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右击菜单菜单栏的功能
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clear sends the same selection, which may be empty, with the clear type.
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs mArgs = new MenuItemClickEventArgs();
                    mArgs.t = MenuItemClickEventArgs.type.clear;
                    foreach (DataGridViewRow dataGridView1_row in GetSelectedRow(false))
                    {
                        mArgs.ListStepIndex.Add(dataGridView1_row.Index);
                    }
                    MenuItemClicked(this, mArgs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右击菜单菜单栏的功能
        /// </summary>
        private void MenuItemPause_Click(object sender, EventArgs e)
        {
            try
            {
                // Paste sends the selected indexes as targets; the copied steps are not put into
                // the arguments, and GetCopyStepData exposes them.
                if (MenuItemClicked != null)//菜单点击方法
                {
                    MenuItemClickEventArgs mArgs = new MenuItemClickEventArgs();
                    mArgs.t = MenuItemClickEventArgs.type.pause;
                    foreach (DataGridViewRow dataGridView1_row in GetSelectedRow(false))
                    {
                        mArgs.ListStepIndex.Add(dataGridView1_row.Index);
                    }
                    MenuItemClicked(this, mArgs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右击菜单菜单栏的功能
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy reports only the selected indexes; SetCopyStepData is what stores copied
                // steps so that paste becomes enabled at the next menu opening.
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs mArgs = new MenuItemClickEventArgs();
                    mArgs.t = MenuItemClickEventArgs.type.copy;
                    foreach (DataGridViewRow dataGridView1_row in GetSelectedRow(false))
                    {
                        mArgs.ListStepIndex.Add(dataGridView1_row.Index);
                    }
                    MenuItemClicked(this, mArgs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右击菜单菜单栏的功能
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete reports the indexes; no rows are removed from the grid here.
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs mArgs = new MenuItemClickEventArgs();
                    mArgs.t = MenuItemClickEventArgs.type.delete;
                    foreach (DataGridViewRow dataGridView1_row in GetSelectedRow(false))
                    {
                        mArgs.ListStepIndex.Add(dataGridView1_row.Index);
                    }
                    MenuItemClicked(this, mArgs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右击菜单菜单栏的功能
        /// </summary>
        private void MenuItemInsert_Click(object sender, EventArgs e)
        {
            try
            {
                // Insert collects indexes from GetSelectedRow(true), the same variant that decided
                // its enable state when the menu opened.
                if (MenuItemClicked != null)
                {
                    MenuItemClickEventArgs mArgs = new MenuItemClickEventArgs();
                    mArgs.t = MenuItemClickEventArgs.type.insert;
                    foreach (DataGridViewRow dataGridView1_row in GetSelectedRow(true))
                    {
                        mArgs.ListStepIndex.Add(dataGridView1_row.Index);//add函数
                    }
                    MenuItemClicked(this, mArgs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 打开编辑自定义变量组
        /// </summary>
        private void MenuItemCustomVar_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog edits a clone of the custom variable group, so closing without OK
                // leaves _cusVarGroup unchanged.
                CustomVarEdit dlg = new CustomVarEdit();
                dlg.EnableEdit = _enableEdit;
                dlg.ListDBC = _listDbc;
                dlg.Smbus = _smbus;
                dlg.CusVarGroup = _cusVarGroup.Clone();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // IsStepChanged becomes true when the edited group differs from the current
                    // one and otherwise keeps its current value, so an OK with no changes does not
                    // clear an earlier change flag.
                    IsStepChanged = _cusVarGroup.Equals(dlg.CusVarGroup) ? _isStepChanged : true;
                    _cusVarGroup = dlg.CusVarGroup;
                    // The edited clone becomes the live group, and SetSignalListCustomVar is
                    // called on it with the DBC list and _smbus.
                    _cusVarGroup.SetSignalListCustomVar(_listDbc, _smbus, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置被选中行
        /// </summary>
        public void AddSelectedRow(List<int> listSelectedRow)
        {
            try
            {
                // Rows are added to the current selection without clearing it; indexes at or past
                // RowCount are skipped, while a negative index throws, is logged, and stops the
                // remaining indexes from being applied.
                foreach (int idx in listSelectedRow)
                {
                    if (idx < dataGridView1.RowCount)
                    {
                        dataGridView1.Rows[idx].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置拷贝数据
        /// </summary>
        public void SetCopyStepData(List<StepItem> listStep)
        {
            try
            {
                // The caller's list is kept by reference, not copied, so later changes to that
                // list affect the paste check; null is accepted and disables paste.
                _listCopyStepData = listStep;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the stored list itself, which is null if nothing was ever set.
        /// </summary>
        public List<StepItem> GetCopyStepData()
        {
            return _listCopyStepData;
        }


        /// <summary>
        /// 带克隆的 复制DBC
        /// </summary>
        public List<DBC> CloneListDbc(List<DBC> listDBC) //复制list里的DBC
        {
            // Each DBC is cloned into a new list so the caller gets copies rather than the shared
            // objects.
            List<DBC> listClone = new List<DBC>();
            try
            {
                foreach (DBC dbc in listDBC)
                {
                    listClone.Add(dbc.Clone());
                }
                return listClone;
            }
            catch (Exception ex)
            {
                // If a Clone call or a null argument throws, the error is logged and the clones
                // made so far are returned, for example an empty list for a null argument.
                LogFile.LogErr(ex.ToString());
                return listClone;
            }
        }

        #region 下面的为基础属性成员
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepListPanel));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.MenuItemInsert = new ToolStripMenuItem();
            this.MenuItemDelete = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuItemCopy = new ToolStripMenuItem();
            this.MenuItemPause = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.MenuItemClear = new ToolStripMenuItem();
            this.MenuItemRecovery = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.MenuItemShowAll = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.dataGridView1 = new DataGridViewNF();
            this.MenuItemCustomVar = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.MenuItemInsert,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPause,
            this.toolStripSeparator2,
            this.MenuItemClear,
            this.MenuItemRecovery,
            this.toolStripSeparator3,
            this.MenuItemShowAll,
            this.MenuItemCustomVar});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 198);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MenuItemInsert
            // 
            this.MenuItemInsert.Name = "MenuItemInsert";
            this.MenuItemInsert.Size = new System.Drawing.Size(172, 22);
            this.MenuItemInsert.Text = "插入";
            this.MenuItemInsert.Click += new EventHandler(this.MenuItemInsert_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShowShortcutKeys = false;
            this.MenuItemDelete.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new EventHandler(this.MenuItemDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
            this.MenuItemCopy.ShowShortcutKeys = false;
            this.MenuItemCopy.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPause
            // 
            this.MenuItemPause.Name = "MenuItemPause";
            this.MenuItemPause.ShortcutKeys = ((Keys)((Keys.Control | Keys.V)));
            this.MenuItemPause.ShowShortcutKeys = false;
            this.MenuItemPause.Size = new System.Drawing.Size(172, 22);
            this.MenuItemPause.Text = "粘贴";
            this.MenuItemPause.Click += new EventHandler(this.MenuItemPause_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(172, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new EventHandler(this.MenuItemClear_Click);
            // 
            // MenuItemRecovery
            // 
            this.MenuItemRecovery.Name = "MenuItemRecovery";
            this.MenuItemRecovery.Size = new System.Drawing.Size(172, 22);
            this.MenuItemRecovery.Text = "恢复";
            this.MenuItemRecovery.Visible = false;
            this.MenuItemRecovery.Click += new EventHandler(this.MenuItemRecovery_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemShowAll
            // 
            this.MenuItemShowAll.Checked = true;
            this.MenuItemShowAll.CheckState = CheckState.Checked;
            this.MenuItemShowAll.Name = "MenuItemShowAll";
            this.MenuItemShowAll.Size = new System.Drawing.Size(172, 22);
            this.MenuItemShowAll.Text = "显示所有工步参数";
            this.MenuItemShowAll.Click += new EventHandler(this.MenuItemShowAll_Check);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "index");
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.GridColor = System.Drawing.Color.DarkGray;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReDrawHead = false;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(200, 100);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.Scroll += new ScrollEventHandler(this.dataGridView1_Scroll);
            this.dataGridView1.MouseClick += new MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // MenuItemCustomVar
            // 
            this.MenuItemCustomVar.Name = "MenuItemCustomVar";
            this.MenuItemCustomVar.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCustomVar.Text = "自定义变量";
            this.MenuItemCustomVar.Click += new EventHandler(this.MenuItemCustomVar_Click);
            // 
            // StepListPanel
            // 
            this.Controls.Add(this.dataGridView1);
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// 单元格开始编辑：设置默认值和输入长度
        /// </summary>
        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Negative indexes mean header cells and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Column 0 is never editable; cancelling here keeps the editor from opening.
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
                return;
            }

            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // column is null when the column is not a DataGridViewLimitTextBoxColumn.
            DataGridViewLimitTextBoxColumn column = dataGridView1.Columns[e.ColumnIndex] as DataGridViewLimitTextBoxColumn;
            StepType.type stepType = GetStepType(e.RowIndex);
            // The limit type comes from the column's Name, so renaming a column changes which rule
            // applies below.
            SysStepLimit.type limitType = SysStepLimit.TextToType(dataGridView1.Columns[e.ColumnIndex].Name);

            if (e.ColumnIndex == 1)
            {
                BeginEditStepType(e.RowIndex);
            }
            else if (e.ColumnIndex == 2)
            {
                // For charge, discharge and rest steps an empty time cell is prefilled with a zero
                // time only when the time unit is hh:mm:ss or d-hh:mm:ss; other units leave it
                // empty.
                if (StepType.IsCharge(stepType) || StepType.IsDisCharge(stepType) || stepType == StepType.type.rest)
                {
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        Unit.UnitIndex unitIndex = _sysConfig.SysUnit.GetUnitIndex(Unit.type.time);
                        if (unitIndex == Unit.UnitIndex.hhmmss || unitIndex == Unit.UnitIndex.dhhmmss)
                        {
                            cell.Value = SystemUnit.ToDisplayValueStr(0d, unitIndex, 0f, true);
                        }
                    }
                    column.MaxInputLength = 15;
                }
                else if (stepType == StepType.type.cycle)
                {
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        cell.Value = Resource.startStep + ":";
                    }
                    // The limit leaves five characters after the prefix: if the start step label
                    // plus colon is 6 characters, the limit is 11.
                    column.MaxInputLength = (Resource.startStep + ":").Length + 5;
                }
                else
                {
                    column.MaxInputLength = 15;
                }
            }
            else if (e.ColumnIndex == 3)
            {
                if (stepType == StepType.type.cycle)
                {
                    if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        cell.Value = Resource.cycleCount + ":";
                    }
                    // Same rule for the cycle count prefix: label plus colon plus five characters
                    // for the number.
                    column.MaxInputLength = (Resource.cycleCount + ":").Length + 5;
                }
                else
                {
                    column.MaxInputLength = 9;
                }
            }
            else if (limitType != SysStepLimit.type.gotoStep)
            {
                // Goto-step cells keep whatever limit they already had; other limit columns get 50
                // characters for remarks and 9 otherwise.
                if (limitType == SysStepLimit.type.remark)
                {
                    column.MaxInputLength = 50;
                }
                else
                {
                    column.MaxInputLength = 9;
                }
            }

            // ChDoubleLen is turned on for the remark column and off for every other limit text
            // column on each edit.
            if (limitType == SysStepLimit.type.remark)
            {
                column.ChDoubleLen = true;
            }
            else if (column != null)
            {
                column.ChDoubleLen = false;
            }
        }

        /// <summary>
        /// 单元格结束编辑：格式化显示值
        /// </summary>
        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // In the step type column only StepTypeFont is applied; no value formatting happens.
            if (e.ColumnIndex == 1)
            {
                StepTypeFont(e.RowIndex);
                return;
            }

            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.Value == null)
            {
                return;
            }

            StepType.type stepType = GetStepType(e.RowIndex);
            // For charge, discharge and rest the time text is converted to the base unit,
            // truncated toward zero by the long cast, and shown again in the configured time
            // format.
            if (StepType.IsCharge(stepType) || StepType.IsDisCharge(stepType) || stepType == StepType.type.rest)
            {
                if (e.ColumnIndex == 2)
                {
                    long baseValue = (long)_sysConfig.SysUnit.ToBaseValue(cell.Value.ToString(), Unit.type.time);
                    // A zero result empties the cell, so a zero time prefilled when editing began
                    // and left unchanged does not stay as a value.
                    if (baseValue == 0L)
                    {
                        cell.Value = null;
                        return;
                    }
                    cell.Value = _sysConfig.SysUnit.ToDisplayValueStr((double)baseValue, Unit.type.time, 0f, true, 0);
                }
            }
            else if (stepType == StepType.type.cycle && _Comlaltxt != null)
            {
                // For cycle steps the text entered in _Comlaltxt replaces the cell value with its
                // label prefix put back: entering 3 in column 3 gives the cycle count label, a
                // colon and 3; blank text clears the cell.
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    string txt = _Comlaltxt.strTxtInfo;
                    if (string.IsNullOrWhiteSpace(txt))
                    {
                        cell.Value = null;
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        cell.Value = string.Format("{0}:{1}", Resource.startStep, txt);
                    }
                    else
                    {
                        cell.Value = string.Format("{0}:{1}", Resource.cycleCount, txt);
                    }
                }
                // _Comlaltxt is disposed and the editing panel emptied after any column of a cycle
                // row, so the next edit starts without that control.
                if (_Comlaltxt != null)
                {
                    _Comlaltxt.Dispose();
                }
                _Comlaltxt = null;
                dataGridView1.EditingPanel.Controls.Clear();
            }
        }

        /// <summary>
        /// 单元格输入校验
        /// </summary>
        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // With editing off, nothing is checked.
            if (!_enableEdit)
            {
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // EditedFormattedValue is the text still in the editor, checked before it is
            // committed; empty or blank text always passes.
            if (cell.EditedFormattedValue == null)
            {
                return;
            }
            string text = cell.EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            SysStepLimit.type limitType = SysStepLimit.TextToType(dataGridView1.Columns[e.ColumnIndex].Name);

            if (e.ColumnIndex == 1)
            {
                // Only the first row is checked for step type: a cycle step there shows a message
                // and cancels, keeping the user in the cell.
                if (e.RowIndex == 0)
                {
                    StepType.type firstType = GetStepType(text);
                    if (firstType == StepType.type.cycle)
                    {
                        MessageBox.Show(string.Format(Resource1.firstStepCanNotBe, Text(firstType)));
                        e.Cancel = true;
                    }
                }
                return;
            }

            // The _colOther column is not validated here.
            if (e.ColumnIndex == _colOther.Index)
            {
                return;
            }

            // These limit types skip every check below, including CheckRange and CheckAuxValue.
            switch (limitType)
            {
                case SysStepLimit.type.gotoStep:
                case SysStepLimit.type.waitTime:
                case SysStepLimit.type.pulseTime1:
                case SysStepLimit.type.pulseTime2:
                case SysStepLimit.type.cutoffCondition:
                case SysStepLimit.type.recordCondition:
                case SysStepLimit.type.protectCondition:
                case SysStepLimit.type.customVarCondition:
                case SysStepLimit.type.auxCondition:
                case SysStepLimit.type.dbcCondition:
                case SysStepLimit.type.formula:
                case SysStepLimit.type.remark:
                case SysStepLimit.type.canCondition:
                case SysStepLimit.type.smbusCondition:
                    return;
            }

            StepType.type stepType = GetStepType(e.RowIndex);
            // These step types, and any step type whose numeric value is above 26, are accepted
            // without further checks.
            switch (stepType)
            {
                case StepType.type.end:
                case StepType.type.custom:
                case StepType.type.pulse:
                case StepType.type.simulation:
                case StepType.type.dcir:
                case StepType.type.waitTemperature:
                    return;
            }
            if ((int)stepType > 26)
            {
                return;
            }

            // Column 2 of non-cycle steps must be a time: in hh:mm:ss or d-hh:mm:ss units the
            // format is checked with a message per unit, otherwise any text double.TryParse
            // accepts passes.
            if (e.ColumnIndex == 2)
            {
                if (stepType != StepType.type.cycle)
                {
                    Unit.UnitIndex unitIndex = _sysConfig.SysUnit.GetUnitIndex(Unit.type.time);
                    if (unitIndex == Unit.UnitIndex.dhhmmss || unitIndex == Unit.UnitIndex.hhmmss)
                    {
                        if (!ValueValidate.IsTime(text, unitIndex))
                        {
                            if (unitIndex == Unit.UnitIndex.dhhmmss)
                            {
                                MessageBox.Show(Resource.inputTimeFormatErr);
                            }
                            else
                            {
                                MessageBox.Show(Resource.inputTimeFormatErr2);
                            }
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        double timeValue = 0d;
                        if (!double.TryParse(text, out timeValue))
                        {
                            MessageBox.Show(Resource.inputFormatErr);
                            e.Cancel = true;
                        }
                    }
                }
            }
            else if (e.ColumnIndex != 3 || stepType != StepType.type.cycle)
            {
                // Reached for columns other than 2, except column 3 of a cycle row; cycle rows
                // skip the numeric check there and in column 2, since those cells carry a label
                // prefix. Non-numeric text cancels here, and the negative check then sees TryParse
                // fail with value 0 and adds no second message.
                if (!ValueValidate.IsNumber(text))
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                }

                switch (limitType)
                {
                    case SysStepLimit.type.voltage:
                    case SysStepLimit.type.current:
                    case SysStepLimit.type.power:
                    case SysStepLimit.type.resistance:
                    case SysStepLimit.type.cutoffVoltage:
                    case SysStepLimit.type.cutoffCurrent:
                    case SysStepLimit.type.cutoffCapacity:
                    case SysStepLimit.type.cutoffEnergy:
                    case SysStepLimit.type.cutoffPower:
                    case SysStepLimit.type.recordTime:
                    case SysStepLimit.type.recordVoltage:
                    case SysStepLimit.type.recordCurrent:
                    case SysStepLimit.type.recordCapacity:
                    case SysStepLimit.type.recordEnergy:
                    case SysStepLimit.type.recordPower:
                    case SysStepLimit.type.upperVoltage:
                    case SysStepLimit.type.upperPower:
                    case SysStepLimit.type.lowerVoltage:
                    case SysStepLimit.type.upperCurrent:
                    case SysStepLimit.type.lowerCurrent:
                    case SysStepLimit.type.upperCapacity:
                    case SysStepLimit.type.lowerCapacity:
                    case SysStepLimit.type.lowerPower:
                        {
                            // For example, -5 in a cutoff voltage cell parses to -5, is below 0,
                            // and cancels with a message; 0 is allowed.
                            double value = 0d;
                            double.TryParse(text, out value);
                            if (value < 0d)
                            {
                                MessageBox.Show(Resource.canNotSetNegative);
                                e.Cancel = true;
                            }
                        }
                        break;
                }
            }

            // CheckRange runs only when every earlier check passed, and CheckAuxValue runs only on
            // text that also passed CheckRange.
            if (!e.Cancel && !CheckRange(cell, stepType, limitType))
            {
                e.Cancel = true;
            }
            if (!e.Cancel)
            {
                CheckAuxValue(text, limitType);
            }
        }
    }
}
