using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Common;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// The members of the step's other-parameter window that its designer wires and its files call
    /// but no file held: the "apply to" buttons and menus (they raise the window's Apply*/Delete*
    /// events with a MenuEvent built from the grid's rows), the delete buttons and the step-value
    /// grid's handlers.
    /// </summary>
    public partial class StepOtherView
    {
        /// <summary>
        /// Which steps an "apply to" action reaches.
        /// </summary>
        private enum ApplyTarget
        {
            AllStep,
            AllChgStep,
            AllDChgStep,
            SameStepType,
            DesignatedStep
        }

        private ApplyTarget _lastApply = ApplyTarget.SameStepType;

        #region 行与菜单

        /// <summary>
        /// The grid's rows without the new-row placeholder.
        /// </summary>
        private List<DataGridViewRow> GetRows(DataGridViewRowCollection rows)
        {
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in rows)
            {
                if (!row.IsNewRow)
                {
                    list.Add(row);
                }
            }
            return list;
        }

        /// <summary>
        /// The grid a context-menu item was opened on; for the buttons, the grid of the tab shown.
        /// </summary>
        private DataGridView GetMenuDataGridView(object sender)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (null != item)
            {
                ContextMenuStrip menu = item.Owner as ContextMenuStrip;
                if (null != menu && menu.SourceControl is DataGridView)
                {
                    return (DataGridView)menu.SourceControl;
                }
            }
            if (superTabControl.SelectedTab == tabItemProtect)
            {
                return dataGridViewProtect;
            }
            if (superTabControl.SelectedTab == tabItemIf)
            {
                return dataGridViewIf;
            }
            return null;
        }

        /// <summary>
        /// The step's kind and ID with the grid's conditions (only the selected rows with
        /// bSelected); null when the rows do not make valid conditions (the reading says why).
        /// </summary>
        private MenuEvent GetMenuEvent(DataGridView view, bool bSelected)
        {
            if (null == view)
            {
                return null;
            }
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in GetRows(view.Rows))
            {
                if (!bSelected || row.Selected)
                {
                    rows.Add(row);
                }
            }
            MenuEvent m = new MenuEvent();
            m.StepType = _stepType;
            m.StepID = _stepID;
            if (view == dataGridViewProtect)
            {
                m.ListStepPrt = GetPrtValue(rows);
                return null == m.ListStepPrt ? null : m;
            }
            if (view == dataGridViewIf)
            {
                m.ListIf = GetIfValue(rows);
                return null == m.ListIf ? null : m;
            }
            if (view == dataGridViewOtherDBC)
            {
                m.ListDBC = GetDBCValue(rows);
                return null == m.ListDBC ? null : m;
            }
            if (view == dataGridViewSmbus)
            {
                List<SmbusCnd> list;
                if (!GetSmbusCond(rows, out list))
                {
                    return null;
                }
                m.ListSmbusCnd = list;
                return m;
            }
            return null;
        }

        /// <summary>
        /// The designated steps as "from-to" (or one step number); false when cancelled or not
        /// numbers.
        /// </summary>
        private bool GetDesignatedSteps(MenuEvent m)
        {
            string text = Microsoft.VisualBasic.Interaction.InputBox(Resource.step + " (1-n)", btnApplyToDesignatedStep.Text, string.Format("{0}-{0}", _stepID));
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string[] parts = text.Split('-');
            int from, to;
            if (!int.TryParse(parts[0].Trim(), out from))
            {
                return false;
            }
            to = from;
            if (parts.Length > 1 && !int.TryParse(parts[1].Trim(), out to))
            {
                return false;
            }
            m.FromStep = Math.Min(from, to);
            m.ToStep = Math.Max(from, to);
            return m.FromStep > 0;
        }

        /// <summary>
        /// Raises the "apply to" event of the grid's kind (protection, condition, bus, SMBUS) for
        /// the target.
        /// </summary>
        private void OnApply(DataGridView view, bool bSelected, ApplyTarget target)
        {
            MenuEvent m = GetMenuEvent(view, bSelected);
            if (null == m)
            {
                return;
            }
            if (target == ApplyTarget.DesignatedStep && !GetDesignatedSteps(m))
            {
                return;
            }
            m.ApplyAll = !bSelected;
            _lastApply = target;

            MenuMsg[] events;
            if (view == dataGridViewProtect)
            {
                events = new MenuMsg[] { ApplyPrtToAllStep, ApplyPrtToAllChgStep, ApplyPrtToAllDChgStep, ApplyPrtToSameStepType, ApplyPrtToDesignatedStep };
            }
            else if (view == dataGridViewIf)
            {
                events = new MenuMsg[] { ApplyIfToAllStep, ApplyIfToAllChgStep, ApplyIfToAllDChgStep, ApplyIfToSameStepType, ApplyIfToDesignatedStep };
            }
            else if (view == dataGridViewOtherDBC)
            {
                events = new MenuMsg[] { ApplyDBCToAllStep, ApplyDBCToAllChgStep, ApplyDBCToAllDChgStep, ApplyDBCToSameStepType, ApplyDBCToDesignatedStep };
            }
            else if (view == dataGridViewSmbus)
            {
                events = new MenuMsg[] { ApplySmbusToAllStep, ApplySmbusToAllChgStep, ApplySmbusToAllDChgStep, ApplySmbusToSameStepType, ApplySmbusToDesignatedStep };
            }
            else
            {
                return;
            }
            MenuMsg handler = events[(int)target];
            if (null != handler)
            {
                handler(this, m);
            }
        }

        private void OnApplyPrtToAllStep(DataGridView view, bool bSelected)
        {
            OnApply(view, bSelected, ApplyTarget.AllStep);
        }

        /// <summary>
        /// The split button names the last "apply to" used; the sub buttons show only for a grid
        /// that has conditions to apply.
        /// </summary>
        private void RefreshApplyButton()
        {
            bool bGrid = null != GetMenuDataGridView(null);
            btnApplyTo.Enabled = bGrid && _enableEdit;
            btnDelete.Enabled = bGrid && _enableEdit;
            btnDeleteAll.Enabled = bGrid && _enableEdit;
        }

        #endregion

        #region 按钮与菜单事件

        private void btnApplyTo_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), false, _lastApply);
        }

        private void btnApplyToSameStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), false, ApplyTarget.SameStepType);
            btnApplyTo.Text = btnApplyToSameStep.Text;
        }

        private void btnApplyToChgStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), false, ApplyTarget.AllChgStep);
            btnApplyTo.Text = btnApplyToChgStep.Text;
        }

        private void btnApplyToDChgStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), false, ApplyTarget.AllDChgStep);
            btnApplyTo.Text = btnApplyToDChgStep.Text;
        }

        private void btnApplyToAllStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), false, ApplyTarget.AllStep);
            btnApplyTo.Text = btnApplyToAllStep.Text;
        }

        private void btnApplyToDesignatedStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), false, ApplyTarget.DesignatedStep);
            btnApplyTo.Text = btnApplyToDesignatedStep.Text;
        }

        private void ToolStripMenuItemApplyToAllSameStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), true, ApplyTarget.SameStepType);
        }

        private void ToolStripMenuItemApplyToAllChgStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), true, ApplyTarget.AllChgStep);
        }

        private void ToolStripMenuItemApplyToAllDChgStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), true, ApplyTarget.AllDChgStep);
        }

        private void MenuItemToDesignatedStep_Click(object sender, EventArgs e)
        {
            OnApply(GetMenuDataGridView(sender), true, ApplyTarget.DesignatedStep);
        }

        /// <summary>
        /// Deletes the selected rows of the grid shown (after asking).
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataGridView view = GetMenuDataGridView(null);
            if (null == view)
            {
                return;
            }
            if (DialogResult.Yes != MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            List<DataGridViewRow> listRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in view.SelectedRows)
            {
                if (!row.IsNewRow)
                {
                    listRow.Add(row);
                }
            }
            foreach (DataGridViewRow row in listRow)
            {
                view.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Deletes the shown kind from every step (OnDeleteAllPrt / OnDeleteAllIf ask first).
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            DataGridView view = GetMenuDataGridView(null);
            if (view == dataGridViewProtect)
            {
                OnDeleteAllPrt();
            }
            else if (view == dataGridViewIf)
            {
                OnDeleteAllIf();
            }
        }

        private void superTabControl_SelectedTabChanged_1(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            RefreshApplyButton();
        }

        #endregion

        #region 步次参数表

        /// <summary>
        /// Step values are numbers in the step's units; anything else is refused and the cell stays
        /// in edit (CheckRange then holds the value to the step's limits).
        /// </summary>
        private void dataGridViewStepValue_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!_enableEdit || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.ReadOnly || cell is DataGridViewComboBoxCell || null == e.FormattedValue)
            {
                return;
            }
            string text = e.FormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            double value;
            if (!double.TryParse(text, out value))
            {
                MessageBox.Show(Resource.inputFormatErr);
                e.Cancel = true;
            }
        }

        private void dataGridViewStepValue_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (null != cell.Value)
            {
                cell.Value = cell.Value.ToString().Trim();
            }
        }

        /// <summary>
        /// A value cell edits as a decimal input of at most seven characters, as the protection
        /// grid's value cells do.
        /// </summary>
        private void dataGridViewStepValue_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            CommonCtrl.LimitTextBox txt = e.Control as CommonCtrl.LimitTextBox;
            if (null == txt)
            {
                return;
            }
            txt.TextInputType = CommonCtrl.LimitTextBox.InputType.Dec;
            txt.MaxLength = 7;
        }

        #endregion
            #region 高级保护页与阶段提示值

        /// <summary>
        /// The high protection tab and its panel: the designer builds them as tabItemTelletiaPrt and
        /// panelTelletiaPrt ("高级保护"), the code names them after the ATL protection they hold.
        /// </summary>
        private SuperTabItem tabItemAtlPrt
        {
            get { return tabItemTelletiaPrt; }
        }

        private PanelEx panelAtlPrt
        {
            get { return panelTelletiaPrt; }
        }

        /// <summary>
        /// The step-value kinds this grid handles (the types its value cell, header and double-click
        /// code name), in the order offered.
        /// </summary>
        private static readonly SysStepLimit.type[] StepValueTypes = new SysStepLimit.type[]
        {
            SysStepLimit.type.bat_capa, SysStepLimit.type.soc_grant, SysStepLimit.type.expression,
            SysStepLimit.type.cond_expression, SysStepLimit.type.water_cooler, SysStepLimit.type.bms_limit,
            SysStepLimit.type.bms_prt, SysStepLimit.type.bms_comm_time,
        };

        /// <summary>
        /// Offers the step-value kinds, as the protection grid offers its kinds: not the ones the
        /// system setting hides, and only those visible for this step type and device.
        /// </summary>
        private void InitStepValueCombBox()
        {
            colStepValueType.Items.Clear();
            foreach (SysStepLimit.type value in StepValueTypes)
            {
                if (_sysConfig.sysSet.ListSysStepLimit.Contains(value))
                {
                    continue;
                }
                if (SysStepLimit.IsVisableInStep(value, _stepType, _devType))
                {
                    colStepValueType.Items.Add(SysStepLimit.Text(value));
                }
            }
        }

        /// <summary>
        /// Fills the step-value grid from the step's values: the window-edited kinds show their object
        /// (Value2), the others their text (Value); each row's value cell is then made read-only or
        /// not as its kind says. In view-only mode the grid cannot be edited.
        /// </summary>
        private void InitStepValue()
        {
            foreach (StepValueParam param in _otherValue.ListStepValue)
            {
                string text = SysStepLimit.Text(param.Type);
                if (!colStepValueType.Items.Contains(text))
                {
                    colStepValueType.Items.Add(text);
                }
                dataGridViewStepValue.Rows.Add();
                // The added row sits just above the new-row placeholder.
                DataGridViewRow row = dataGridViewStepValue.Rows[dataGridViewStepValue.RowCount - 2];
                row.Cells[colStepValueType.Index].Value = text;
                if (param.Value2 != null)
                {
                    row.Cells[colStepValue.Index].Value = param.Value2;
                }
                else
                {
                    row.Cells[colStepValue.Index].Value = param.Value;
                }
                OnCurrStepCellChanged(text, row.Index);
            }
            if (!_enableEdit)
            {
                dataGridViewStepValue.ReadOnly = true;
            }
        }

        #endregion
    }
}
