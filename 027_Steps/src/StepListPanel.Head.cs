using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common;
using CommonCtrl;

namespace Steps
{
    /// <summary>
    /// The members of the step list its owners call to set it up (StepEdit, and 004's StepJump:
    /// SysConfig, ParentWnd, StepList, InitListHead, ClearSelect, SetSmbus, SetCustomVarGroup) but
    /// no file held. InitListHead builds the grid the other files read: column 0 the step ID,
    /// column 1 the step type, then one column per limit the settings show (ListSysStepLimit,
    /// named by SysStepLimit.Text so TextToType finds them) and last the other-condition column.
    /// </summary>
    public partial class StepListPanel
    {
        /// <summary>
        /// The system settings the grid works with (units, columns, step types, colours).
        /// </summary>
        public void SysConfig(SysConfigParam sysConfig)
        {
            if (null != sysConfig)
            {
                _sysConfig = sysConfig;
            }
        }

        /// <summary>
        /// The window that edits the sub steps this list opens.
        /// </summary>
        public void ParentWnd(ISubStep parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// The steps the grid shows when InitListHead builds it.
        /// </summary>
        public List<StepItem> StepList
        {
            get { return _stepList; }
            set { _stepList = value ?? new List<StepItem>(); }
        }

        public void SetSmbus(SMBUS smbus)
        {
            _smbus = smbus ?? new SMBUS();
        }

        public void SetCustomVarGroup(Grouping cusVarGroup)
        {
            _cusVarGroup = cusVarGroup ?? new Grouping();
        }

        /// <summary>
        /// No row selected and no current cell.
        /// </summary>
        public void ClearSelect()
        {
            dataGridView1.CurrentCell = null;
            dataGridView1.ClearSelection();
        }

        /// <summary>
        /// Builds the columns from the settings, with the steps of StepList and 50 free rows
        /// below them to type new steps into.
        /// </summary>
        public void InitListHead()
        {
            bool bLoading = _isLoading;
            _isLoading = true;
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();

                DataGridViewTextBoxColumn colStepID = new DataGridViewTextBoxColumn();
                colStepID.Name = "colStepID";
                colStepID.HeaderText = Common.Resource.Resource.stepID;
                colStepID.ReadOnly = true;
                colStepID.Width = 45;
                colStepID.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns.Add(colStepID);

                _colStepName = new DataGridViewComboBoxColumn();
                _colStepName.Name = SysStepLimit.Text(SysStepLimit.type.步骤名称);
                _colStepName.HeaderText = _colStepName.Name;
                _colStepName.Width = 110;
                _colStepName.FlatStyle = FlatStyle.Flat;
                _colStepName.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                _colStepName.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns.Add(_colStepName);

                _colTimeGoTo = null;
                foreach (SysStepLimit.type t in _sysConfig.sysSet.ListSysStepLimit)
                {
                    string name = SysStepLimit.Text(t);
                    if (t == SysStepLimit.type.jumpTimeGoTo)
                    {
                        _colTimeGoTo = new DataGridViewComboBoxColumn();
                        _colTimeGoTo.Name = name;
                        _colTimeGoTo.HeaderText = name;
                        _colTimeGoTo.FlatStyle = FlatStyle.Flat;
                        _colTimeGoTo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        _colTimeGoTo.SortMode = DataGridViewColumnSortMode.NotSortable;
                        dataGridView1.Columns.Add(_colTimeGoTo);
                        continue;
                    }
                    DataGridViewLimitTextBoxColumn col = new DataGridViewLimitTextBoxColumn();
                    col.Name = name;
                    string unit = _sysConfig.SysUnit.GetUnitStr(SysStepLimit.UnitType(t));
                    col.HeaderText = string.IsNullOrWhiteSpace(unit) ? name : string.Format("{0}({1})", name, unit);
                    col.Width = 90;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns.Add(col);
                }

                _colOther = new DataGridViewTextBoxColumn();
                _colOther.Name = SysStepLimit.Text(SysStepLimit.type.OTHER_CONDITION);
                _colOther.HeaderText = _colOther.Name;
                _colOther.ReadOnly = true;
                _colOther.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                _colOther.MinimumWidth = 120;
                _colOther.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns.Add(_colOther);

                InitStepTypeCombBox();

                dataGridView1.RowCount = _stepList.Count + 50;
            }
            finally
            {
                _isLoading = bLoading;
            }
            SetStepLimit(_stepList, true, false);
        }
    }
}
