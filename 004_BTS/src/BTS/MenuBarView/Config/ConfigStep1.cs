/*
 * Lets the user edit the step settings of a Common.SystemSet: which step types are shown and their
 * colours and custom names, which control types appear as separate step types, which step
 * parameters must be set, and whether creator, batch number and remark are required.
 * SetConfigToDisplay copies a SystemSet into three grids and three check boxes and keeps a
 * reference to it for the reset button. GetConfigFromDisplay clears the lists and dictionaries of
 * the SystemSet it is given and refills them from the grids. Rows are matched back to enum values
 * only through their displayed type text, so that text must parse back with the matching methods.
 * Double-click handlers edit cell colours in place, validating handlers block duplicate custom
 * names within a grid, and clicks inside the page are forwarded through OnClicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigStep1 : Form
    {
        public ConfigStep1()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the captions the
            // designer set.
            RefreshLanguage();
        }

        /// <summary>
        /// Set by SetConfigToDisplay and read only by the reset button. While it is null, reset
        /// does nothing.
        /// </summary>
        Common.SystemSet _sysSet = null;

        private void RefreshLanguage()
        {
            //dataGridViewStepType
            lblStepTypeSet.Text = Common.Resource.Resource.stepTypeSet;
            this.colStepTypeCheck.HeaderText = Common.Resource.Resource.select;
            // The type-name column gets the foreground-colour caption because double-clicking it
            // edits the text colour of that row.
            this.colStepType.HeaderText = Common.Resource.Resource.foreColor;
            this.colStepTypeCustom.HeaderText = Common.Resource.Resource.customName;
            this.colStepBackColor.HeaderText = Common.Resource.Resource.balckColor;

            //dataGridViewMustSet
            lblStepMustSet.Text = Common.Resource.Resource.stepValueMustSet + ":";
            this.colStepMustSetCheckSingle.HeaderText = Common.Resource.Resource.singleStep;
            this.colStepMustStepCheckGloble.HeaderText = Common.Resource.Resource.globle;
            this.colStepMustSetTipOnly.HeaderText = Common.Resource.Resource.tipOnly;
            this.colStepMustSetTipOnly.ToolTipText = Common.Resource.Resource.TipOnlyMessage;
            this.colStepMustSetValueType.HeaderText = Common.Resource.Resource.valueType;

            btnReset.Text = Common.Resource.Resource.RestDefault;

            //必须设置复选框
            this.checkBoxStepMustSetCreator.Text = Common.Resource.Resource.mustSetCreator;
            this.checkBoxStepMustSetSn.Text = Common.Resource.Resource.mustSetSn;
            this.checkBoxStepMustSetRemark.Text = Common.Resource.Resource.mustSetRemark;
            
            // The control-type grid reuses the step-type grid's captions, column for column.
            this.colCheck.HeaderText = Common.Resource.Resource.select;
            this.colBackColor.HeaderText = Common.Resource.Resource.balckColor;
            this.colCtrlType.HeaderText = Common.Resource.Resource.foreColor;
            this.colCustomVarName.HeaderText = Common.Resource.Resource.customName;
            this.labCtrlTypeSetStep.Text = Common.Resource.Resource.CtrlStepTypeSetStep;
        }

       

        /// <summary>
        /// Rebuilds every grid from sysSet and remembers the object for reset. Rows are cleared
        /// first, so repeated calls do not duplicate them. Must-set check cells that are never
        /// assigned stay null, and GetConfigFromDisplay reads null as unchecked.
        /// </summary>
        public void SetConfigToDisplay(Common.SystemSet sysSet)
        {
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewStepType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewCtrlTypeSetStep).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewMustSet).BeginInit();
            // Init and layout are suspended so the rows added below are laid out once, when
            // EndInit and ResumeLayout run at the end.
            this.SuspendLayout();

            _sysSet = sysSet;

            SetConfigToDisplay_StepType(sysSet);

            this.dataGridViewMustSet.Rows.Clear();
            // One row per parameter type, in AllPrtType order. The row's text is the only link
            // back to the type when the grid is read.
            foreach (var type in Common.SysStepLimit.AllPrtType)
            {
                this.dataGridViewMustSet.Rows.Add();
                // Rows.Add() with no values appends an empty row, so the new row is fetched as the
                // last one.
                DataGridViewRow row = this.dataGridViewMustSet.Rows[this.dataGridViewMustSet.RowCount - 1];

                row.Cells[this.colStepMustSetValueType.Name].Value = Common.SysStepLimit.Text(type);

                if (sysSet.ListMustSetSingleStep.Contains(type))
                {
                    row.Cells[this.colStepMustSetCheckSingle.Name].Value = true;
                }

                // Types in NotSetInGloble get a read-only global cell that is left unset. They
                // therefore come back unchecked in the global list, even if ListMustSetGloble
                // contained them.
                if (Common.SysStepLimit.NotSetInGloble.Contains(type))
                {
                    row.Cells[this.colStepMustStepCheckGloble.Name].ReadOnly = true;
                }
                else if (sysSet.ListMustSetGloble.Contains(type))
                {
                    row.Cells[this.colStepMustStepCheckGloble.Name].Value = true;
                }

                if (sysSet.ListMustSetTipOnly.Contains(type))
                {
                    row.Cells[this.colStepMustSetTipOnly.Name].Value = true;
                }
            }

            checkBoxStepMustSetCreator.Checked = sysSet.MustSetCreator;
            checkBoxStepMustSetSn.Checked = sysSet.MustSetSn;
            checkBoxStepMustSetRemark.Checked = sysSet.MustSetReamrk;

            ((System.ComponentModel.ISupportInitialize)this.dataGridViewStepType).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewCtrlTypeSetStep).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewMustSet).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout(); 
        }

        //ctrl工步类型，单工步/子工步
        public void SetConfigToDisplay_StepType(Common.SystemSet sysSet)
        {
            //显示的工步类型
            this.dataGridViewStepType.Rows.Clear();
            // Rows follow DisplayStepType order. Each check cell is set explicitly to true or
            // false, so it is never null when read back.
            int count = Common.StepType.DisplayStepType.Count();
            for (int i = 0; i < count; i++)
            {
                Common.StepType.type type = Common.StepType.DisplayStepType[i];
                this.dataGridViewStepType.Rows.Add();
                DataGridViewRow row = this.dataGridViewStepType.Rows[this.dataGridViewStepType.RowCount - 1];
                // 工步类型
                if (sysSet.ListStepType.Contains(type))
                {
                    row.Cells[this.colStepTypeCheck.Index].Value = true;
                }
                else
                {
                    row.Cells[this.colStepTypeCheck.Index].Value = false;
                }

                // The colour column shows the same type text as the name column. It acts as a
                // preview of the name drawn in the chosen fore and back colours.
                row.Cells[this.colStepType.Index].Value = Common.StepType.Text(type);
                row.Cells[this.colStepBackColor.Index].Value = Common.StepType.Text(type);

                if (sysSet.DicStepStepTypeCustom.ContainsKey(type))
                {
                    row.Cells[this.colStepTypeCustom.Index].Value = sysSet.DicStepStepTypeCustom[type];
                }

                // 背景颜色
                System.Drawing.Color clrFore = System.Drawing.Color.Black;
                // Types with no stored colour fall back to black text on a white background.
                if (sysSet.DicStepColor.ContainsKey(type))
                {
                    clrFore = sysSet.DicStepColor[type];
                }
                System.Drawing.Color clrBack = System.Drawing.Color.White;
                if (sysSet.DicStepBlackColor.ContainsKey(type))
                {
                    clrBack = sysSet.DicStepBlackColor[type];
                }

                // The fore colour goes to all three text cells. Selection colours are set equal to
                // the normal ones so a selected cell still shows its real colours.
                row.Cells[this.colStepType.Index].Style.ForeColor = clrFore;
                row.Cells[this.colStepType.Index].Style.SelectionForeColor = clrFore;

                row.Cells[this.colStepTypeCustom.Index].Style.ForeColor = clrFore;
                row.Cells[this.colStepTypeCustom.Index].Style.SelectionForeColor = clrFore;

                row.Cells[this.colStepBackColor.Index].Style.ForeColor = clrFore;
                row.Cells[this.colStepBackColor.Index].Style.SelectionForeColor = clrFore;

                row.Cells[this.colStepBackColor.Index].Style.BackColor = clrBack;
                row.Cells[this.colStepBackColor.Index].Style.SelectionBackColor = clrBack;

                // The test-end check cell is read-only, so it cannot be unticked here;
                // GetConfigFromDisplay also adds the type back if it is missing.
                if (type == Common.StepType.type.TypeTestEnd)
                {
                    row.Cells[this.colStepTypeCheck.Index].ReadOnly = true;
                }
            }


            //控制工步类型
            this.dataGridViewCtrlTypeSetStep.Rows.Clear();
            // Control types are listed in DefaultCtlType order.
            int ctrlTypeCount = Common.ControlStep.DefaultCtlType.Count();
            for (int i = 0; i < ctrlTypeCount; i++)
            {
                Common.ControlStep.CtrlType ctrlType = Common.ControlStep.DefaultCtlType[i];
                // Control types are numbered from 1 and map onto consecutive step types starting
                // at TypeControlStep: control type 1 maps to TypeControlStep itself, and control
                // type 3 maps to TypeControlStep + 2.
                Common.StepType.type type = (Common.StepType.type)((int)Common.StepType.type.TypeControlStep + (int)ctrlType - 1);

                this.dataGridViewCtrlTypeSetStep.Rows.Add();
                DataGridViewRow row = this.dataGridViewCtrlTypeSetStep.Rows[this.dataGridViewCtrlTypeSetStep.RowCount - 1];
                // 工步类型
                if (sysSet.ListStepType.Contains(type))
                {
                    row.Cells[this.colCheck.Index].Value = true;
                }
                else
                {
                    row.Cells[this.colCheck.Index].Value = false;
                }

                row.Cells[this.colCtrlType.Index].Value = Common.StepType.Text(type);
                row.Cells[this.colBackColor.Index].Value = Common.StepType.Text(type);

                if (sysSet.DicStepStepTypeCustom.ContainsKey(type))
                {
                    row.Cells[this.colCustomVarName.Index].Value = sysSet.DicStepStepTypeCustom[type];
                }

                // 背景颜色
                System.Drawing.Color clrFore = System.Drawing.Color.Black;
                if (sysSet.DicStepColor.ContainsKey(type))
                {
                    clrFore = sysSet.DicStepColor[type];
                }
                System.Drawing.Color clrBack = System.Drawing.Color.White;
                if (sysSet.DicStepBlackColor.ContainsKey(type))
                {
                    clrBack = sysSet.DicStepBlackColor[type];
                }

                row.Cells[this.colCtrlType.Index].Style.ForeColor = clrFore;
                row.Cells[this.colCtrlType.Index].Style.SelectionForeColor = clrFore;

                row.Cells[this.colCustomVarName.Index].Style.ForeColor = clrFore;
                row.Cells[this.colCustomVarName.Index].Style.SelectionForeColor = clrFore;

                row.Cells[this.colBackColor.Index].Style.ForeColor = clrFore;
                row.Cells[this.colBackColor.Index].Style.SelectionForeColor = clrFore;

                row.Cells[this.colBackColor.Index].Style.BackColor = clrBack;
                row.Cells[this.colBackColor.Index].Style.SelectionBackColor = clrBack;

                // Applies only if a mapped control step type equals TypeTestEnd.
                if (type == Common.StepType.type.TypeTestEnd)
                {
                    row.Cells[this.colCheck.Index].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Replaces, rather than merges, the step type list, colour dictionaries, custom names and
        /// must-set lists of sysSet. Values come straight from the cells, including colour edits
        /// made by double-click since the last display.
        /// </summary>
        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            sysSet.ListStepType.Clear();
            sysSet.DicStepColor.Clear();
            sysSet.DicStepBlackColor.Clear();
            sysSet.DicStepStepTypeCustom.Clear();

            //显示的工步类型
            foreach (DataGridViewRow dataGridRow in this.dataGridViewStepType.Rows)
            {
                // Rows with a null check or type cell are skipped entirely, so they contribute no
                // colour or name either.
                if (dataGridRow.Cells[this.colStepTypeCheck.Index].Value != null &&
                    dataGridRow.Cells[this.colStepType.Index].Value != null)
                {
                    // The type is recovered by parsing the displayed text, which must match what
                    // StepType.Text wrote during display.
                    Common.StepType.type stepType = Common.StepType.GetStepType((string)dataGridRow.Cells[this.colStepType.Index].Value);
                    // Only ticked types still in DisplayStepType enter the list, but colours below
                    // are stored for every row, ticked or not.
                    if ((bool)dataGridRow.Cells[this.colStepTypeCheck.Index].Value &&
                        Common.StepType.DisplayStepType.Contains(stepType))  // 防止新版本增加工步类型时没有配置该工步
                    {
                        sysSet.ListStepType.Add(stepType);
                    }

                    sysSet.DicStepColor[stepType] = dataGridRow.Cells[this.colStepType.Index].Style.ForeColor;
                    sysSet.DicStepBlackColor[stepType] = dataGridRow.Cells[this.colStepBackColor.Index].Style.BackColor;

                    // Blank or whitespace-only custom names are dropped, so the cleared dictionary
                    // gets no entry for that type.
                    if (dataGridRow.Cells[this.colStepTypeCustom.Index].Value != null)
                    {
                        string sCustom = dataGridRow.Cells[this.colStepTypeCustom.Index].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(sCustom))
                        {
                            sysSet.DicStepStepTypeCustom[stepType] = sCustom;
                        }
                    }

                }
            }
            // TypeTestEnd is forced into the list after the display types. The control types below
            // are inserted in front of it, so it stays last.
            if (!sysSet.ListStepType.Contains(Common.StepType.type.TypeTestEnd))
            {
                sysSet.ListStepType.Add(Common.StepType.type.TypeTestEnd);
            }


            //控制工步类型,保证顺序
            foreach (DataGridViewRow dataGridRow in this.dataGridViewCtrlTypeSetStep.Rows)
            {
                if (dataGridRow.Cells[this.colCheck.Index].Value != null &&
                    dataGridRow.Cells[this.colCtrlType.Index].Value != null)
                {
                    Common.ControlStep.CtrlType ctrlType = Common.ControlStep.TextToCtrlType((string)dataGridRow.Cells[this.colCtrlType.Index].Value);
                    Common.StepType.type stepType = (Common.StepType.type)((int)Common.StepType.type.TypeControlStep + (int)ctrlType - 1);//控制类型从1开始编号，所以减一
                    if ((bool)dataGridRow.Cells[this.colCheck.Index].Value &&
                        Common.ControlStep.DefaultCtlType.Contains(ctrlType))  // 防止新版本增加控制类型时没有配置该工步
                    {
                        // Each ticked control type goes just before TypeTestEnd. Starting from [A,
                        // B, TestEnd], ticking control types C1 then C2 gives [A, B, C1, TestEnd]
                        // and then [A, B, C1, C2, TestEnd], which keeps the grid order.
                        int nFindIndex = sysSet.ListStepType.FindIndex(p =>
                        { return p == Common.StepType.type.TypeTestEnd; });
                        if (nFindIndex != -1)
                        {
                            sysSet.ListStepType.Insert(nFindIndex, stepType);
                        }
                        else
                        {
                            sysSet.ListStepType.Add(stepType);
                        }
                    }

                    // As with display types, colours are saved even for unticked control rows.
                    sysSet.DicStepColor[stepType] = dataGridRow.Cells[this.colCtrlType.Index].Style.ForeColor;
                    sysSet.DicStepBlackColor[stepType] = dataGridRow.Cells[this.colBackColor.Index].Style.BackColor;

                    if (dataGridRow.Cells[this.colCustomVarName.Index].Value != null)
                    {
                        string sCustom = dataGridRow.Cells[this.colCustomVarName.Index].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(sCustom))
                        {
                            sysSet.DicStepStepTypeCustom[stepType] = sCustom;
                        }
                    }

                }
            }
            


            // The three must-set lists are rebuilt from the three check columns. A null cell
            // counts as unchecked.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetGloble.Clear();
            sysSet.ListMustSetTipOnly.Clear();
            foreach (DataGridViewRow dataGridRow in this.dataGridViewMustSet.Rows)
            {
                // The parameter type is parsed back from the row's read-only text, so each row
                // must have been filled by SetConfigToDisplay.
                Common.SysStepLimit.type colType = Common.SysStepLimit.TextToType(dataGridRow.Cells[this.colStepMustSetValueType.Name].Value.ToString());

                if (dataGridRow.Cells[this.colStepMustSetCheckSingle.Name].Value != null &&
                    (bool)dataGridRow.Cells[this.colStepMustSetCheckSingle.Name].Value)
                {
                    sysSet.ListMustSetSingleStep.Add(colType);
                }

                if (dataGridRow.Cells[this.colStepMustStepCheckGloble.Name].Value != null &&
                    (bool)dataGridRow.Cells[this.colStepMustStepCheckGloble.Name].Value)
                {
                    sysSet.ListMustSetGloble.Add(colType);
                }

                if (dataGridRow.Cells[this.colStepMustSetTipOnly.Name].Value != null &&
                    (bool)dataGridRow.Cells[this.colStepMustSetTipOnly.Name].Value)
                {
                    sysSet.ListMustSetTipOnly.Add(colType);
                }
            }

            // The three check boxes map one-to-one onto the SystemSet flags.
            sysSet.MustSetCreator = checkBoxStepMustSetCreator.Checked;
            sysSet.MustSetSn = checkBoxStepMustSetSn.Checked;
            sysSet.MustSetReamrk = checkBoxStepMustSetRemark.Checked;
        }
       
        /// <summary>
        /// Raised with the original sender for clicks on the form, two of its labels and all three
        /// grids, so a host can react to a click anywhere in this page.
        /// </summary>
        public event EventHandler OnClicked;
        private void ConfigStep1_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        // 双击修改颜色
        private void dataGridViewStepType_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1, so double-clicks on headers are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridViewRow gridRow = this.dataGridViewStepType.Rows[e.RowIndex];

                //设置工步名称背景色前设置字体颜色
                if (e.ColumnIndex == this.colStepType.Index)
                {
                    DataGridViewCell gridCell = this.dataGridViewStepType.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // The dialog opens on the cell's current colour. Cancel leaves the cell
                    // unchanged.
                    ColorDialog dlgClr = new ColorDialog();
                    dlgClr.Color = gridCell.Style.ForeColor;
                    if (dlgClr.ShowDialog() == DialogResult.OK)
                    {
                        gridCell.Style.ForeColor = dlgClr.Color;
                        gridCell.Style.SelectionForeColor = dlgClr.Color;

                        // The colour column's text is recoloured too, so its preview matches the
                        // new name colour.
                        gridRow.Cells[this.colStepBackColor.Index].Style.ForeColor = dlgClr.Color;
                        gridRow.Cells[this.colStepBackColor.Index].Style.SelectionForeColor = dlgClr.Color;
                    }
                }
                //设置工步背景色
                else if (e.ColumnIndex == this.colStepBackColor.Index)
                {
                    DataGridViewCell gridCell = this.dataGridViewStepType.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    ColorDialog dlgClr = new ColorDialog();
                    dlgClr.Color = gridCell.Style.BackColor;
                    if (dlgClr.ShowDialog() == DialogResult.OK)
                    {
                        // A background equal to StepDisableBackColor is refused with a message,
                        // and the cell keeps its old colour.
                        if (dlgClr.Color == Common.SystemSet.StepDisableBackColor)
                        {
                            MessageBox.Show(String.Format(Common.Resource.Resource1.disableSetColor, dlgClr.Color.ToString()));
                            return;
                        }
                        // Setting SelectionBackColor as well keeps the chosen colour visible while
                        // the cell is selected.
                        gridCell.Style.BackColor = dlgClr.Color;
                        gridCell.Style.SelectionBackColor = dlgClr.Color;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failure while opening the dialog or setting a style
                // leaves the grid as it was.
                Common.LogFile.LogErr(string.Format("{0} {1}", "dataGridViewStepType_CellDoubleClick",ex));
            }
        }

       


        //一键复位
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset needs the configuration last shown; before SetConfigToDisplay has been
                // called it returns without doing anything.
                if (_sysSet == null)
                {
                    return;
                }
                // Def_StepColor is called on the stored object itself, the same instance that was
                // passed to SetConfigToDisplay.
                _sysSet.Def_StepColor();

                // Only the step-type and control-type grids are redrawn. The must-set grid and the
                // check boxes keep their current state.
                SetConfigToDisplay_StepType(_sysSet);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        // 自定义名称不允许重复
        private void dataGridViewStepType_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // An empty or whitespace name is always accepted, since such names are not saved.
                if (e.FormattedValue == null ||
                    string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    return;
                }
                string editStr = e.FormattedValue.ToString();

                // 检测是否有相同名称
                for (int i = 0; i < this.dataGridViewStepType.RowCount; i++)
                {
                    // The row being edited is skipped, so re-entering a row's own name does not
                    // count as a duplicate.
                    if (i == e.RowIndex)
                    {
                        continue;
                    }
                    DataGridViewCell gridCell = this.dataGridViewStepType.Rows[i].Cells[this.colStepTypeCustom.Index];
                    if (gridCell.Value != null)
                    {
                        string cellValue = gridCell.Value.ToString();
                        // The comparison is exact and untrimmed, so "Rest" and "rest" are both
                        // accepted, and so are "Rest" and "Rest ".
                        if (!string.IsNullOrWhiteSpace(cellValue) && editStr == cellValue)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.exist, cellValue));
                            // Cancelling keeps focus in the cell, so the user must change or undo
                            // the name before leaving it.
                            e.Cancel = true;
                            return;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and the edit is then allowed through.
                Common.LogFile.LogErr("dataGridViewStepType_CellValidating " + ex.ToString());
            }
        }

        // 双击修改颜色
        private void dataGridViewCtrlTypeSetStep_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1, so double-clicks on headers are ignored, as in the
                // step-type grid.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                DataGridViewRow gridRow = this.dataGridViewCtrlTypeSetStep.Rows[e.RowIndex];
                //设置工步名称背景色前设置字体颜色
                if (e.ColumnIndex == this.colCtrlType.Index)
                {
                    DataGridViewCell gridCell = this.dataGridViewCtrlTypeSetStep.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    ColorDialog dlgClr = new ColorDialog();
                    dlgClr.Color = gridCell.Style.ForeColor;
                    if (dlgClr.ShowDialog() == DialogResult.OK)
                    {
                        gridCell.Style.ForeColor = dlgClr.Color;
                        gridCell.Style.SelectionForeColor = dlgClr.Color;

                        // The colour column's text follows the new control-type name colour,
                        // keeping the preview consistent.
                        gridRow.Cells[this.colBackColor.Index].Style.ForeColor = dlgClr.Color;
                        gridRow.Cells[this.colBackColor.Index].Style.SelectionForeColor = dlgClr.Color;
                    }
                }
                //设置工步背景色
                else if (e.ColumnIndex == this.colBackColor.Index)
                {
                    DataGridViewCell gridCell = this.dataGridViewCtrlTypeSetStep.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    ColorDialog dlgClr = new ColorDialog();
                    dlgClr.Color = gridCell.Style.BackColor;
                    if (dlgClr.ShowDialog() == DialogResult.OK)
                    {
                        // The same disabled-colour rule as the step-type grid: the colour is
                        // refused and the old background stays.
                        if (dlgClr.Color == Common.SystemSet.StepDisableBackColor)
                        {
                            MessageBox.Show(String.Format(Common.Resource.Resource1.disableSetColor, dlgClr.Color.ToString()));
                            return;
                        }
                        gridCell.Style.BackColor = dlgClr.Color;
                        gridCell.Style.SelectionBackColor = dlgClr.Color;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the cell keeps whatever style it had before the failing
                // step.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        // 自定义名称不允许重复
        private void dataGridViewCtrlTypeSetStep_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.FormattedValue == null ||
                    string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    return;
                }
                string editStr = e.FormattedValue.ToString();

                // 检测是否有相同名称
                for (int i = 0; i < this.dataGridViewCtrlTypeSetStep.RowCount; i++)
                {
                    // Only this grid's own rows are checked, so a control-type name may repeat a
                    // custom name used in the step-type grid.
                    if (i == e.RowIndex)
                    {
                        continue;
                    }
                    DataGridViewCell gridCell = this.dataGridViewCtrlTypeSetStep.Rows[i].Cells[this.colCustomVarName.Index];
                    if (gridCell.Value != null)
                    {
                        string cellValue = gridCell.Value.ToString();
                        if (!string.IsNullOrWhiteSpace(cellValue) && editStr == cellValue)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.exist, cellValue));
                            // Cancelling holds the user in the cell until the duplicate name is
                            // changed or undone.
                            e.Cancel = true;
                            return;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
