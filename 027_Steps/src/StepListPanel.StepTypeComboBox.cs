/*
 * Manages the step grid's step-type dropdown. It fills the step-name and time-go-to combo columns
 * from configuration, attaches owner-draw and selection handlers to the grid's shared editing
 * combo box, and clears parameter cells that no longer apply when a row's type changes.
 * OnStepChange keeps _stepList in line with the grid rows and writes a ClearData marker after the
 * last step, adding 50 rows when the device type allows. InitStepTypeCombBox fills _allStepType,
 * which BeginEditStepType reads, so it must run before editing begins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;

namespace Steps
{
    public partial class StepListPanel : Panel
    {
        /// <summary>
        /// A serializable holder for a Step. ToString returns the step's Remark, or an empty string
        /// when no Step is set, so any list showing it displays the remark.
        /// </summary>
        [Serializable]
        public class SubStepParam
        {
            public Step Step { get; set; }
            public override string ToString()
            {
                if (Step != null)
                {
                    return Step.Remark;
                }

                return string.Empty;
            }
        }

        #region Win Event
        /// <summary>
        /// Converts a 1-based jump target into the displayed step ID when the HideCtrlStepID
        /// setting is on. For example, jumpLine 3 with 10 steps returns the third entry of
        /// GetDisplayStepIDs. In every other case, including an exception (which is logged), the
        /// input comes back unchanged.
        /// </summary>
        public ConditionStep.jumpType SetHideCtrlStepID(ConditionStep.jumpType jumpLine, List<StepItem> listStep)
        {
            ConditionStep.jumpType result = jumpLine;
            try
            {
                // Only targets from 1 up to listStep.Count, and below 60672, are remapped. Values
                // outside that range pass through as they are.
                if (_sysConfig.sysSet.HideCtrlStepID && (int)jumpLine > 0 && (int)jumpLine < 60672 && (int)jumpLine >= 0 && (int)jumpLine <= (int)listStep.Count)
                {
                    result = (ConditionStep.jumpType)GetDisplayStepIDs(listStep)[(int)jumpLine - 1];
                }
                return result;
            }
            catch (Exception innerEx)
            {
                LogFile.LogErr(innerEx.ToString());
                return result;
            }
        }
        /// <summary>
        /// Rebuilds the items of both combo columns. In the step-name column, each added item name
        /// is matched by an _allStepType entry at the same position, because both lists are cleared
        /// and filled together.
        /// </summary>
        private void InitStepTypeCombBox()
        {
            _allStepType.Clear();
            foreach (var item in dataGridView1.Columns)
            {
                DataGridViewComboBoxColumn combox = item as DataGridViewComboBoxColumn;
                if (combox != null)
                {
                    if (combox.Name == SysStepLimit.Text(SysStepLimit.type.步骤名称))
                    {
                        combox.Items.Clear();
                        // isAdd stays true only when every default control type has a matching
                        // step type in the configured list. In that case JumpLineByTestTimes is
                        // left out of the dropdown.
                        bool isAdd = true;

                        foreach (var ctlType in ControlStep.DefaultCtlType)
                        {
                            // A control type k places after CtrlType.VfComp maps to the step type
                            // k places after StepType.type.VfComp. This depends on both enums
                            // listing these members in the same order.
                            var type = (StepType.type)(ctlType - ControlStep.CtrlType.VfComp + (int)StepType.type.VfComp);
                            if (!_sysConfig.sysSet.ListStepType.Contains(type))
                            {
                                isAdd = false;
                            }
                        }
                        foreach (StepType.type type in _sysConfig.sysSet.ListStepType)
                        {
                            if (type == StepType.type.LabelUnitStart)
                            {
                                // LabelUnitStart is dropped when SubStepLevel is 4 or more. It is
                                // also dropped when the device is not Comm and its numeric value
                                // is below 27.
                                if (SubStepLevel >= 4 || (_devType != DevType.type.Comm && (int)_devType < 27))
                                {
                                    continue;
                                }
                            }
                            if (type == StepType.type.JumpLineByTestTimes && isAdd)
                            {
                                continue;
                            }

                            string stepName = Text(type);
                            // Types with blank display text are skipped entirely, so they never
                            // enter _allStepType and BeginEditStepType treats them as unavailable.
                            if (string.IsNullOrWhiteSpace(stepName))
                            {
                                continue;
                            }

                            combox.Items.Add(stepName);
                            _allStepType.Add(type);
                        }
                    }
                    else if (combox.Name == SysStepLimit.Text(SysStepLimit.type.jumpTimeGoTo))
                    {
                        // The go-to column lists the text of each DefaultTimeGoToType entry. It
                        // has no parallel type list.
                        combox.Items.Clear();
                        foreach (var item2 in SysStepLimit.DefaultTimeGoToType)
                        {
                            string text = SysStepLimit.Text(item2);
                            combox.Items.Add(text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The grid reuses one editing combo box across cells. Both handlers are removed first and
        /// re-added only for the matching columns. Without the removal, handlers would stack up
        /// with each edit, and the step-type logic would also run in unrelated combo columns.
        /// </summary>
        private void ResetStepTypeComboBox(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is ComboBox ctrCbo))
            {
                return;
            }
            ctrCbo.SelectedIndexChanged -= OnStepTypeComboBoxIndexChanged;

            ctrCbo.DrawItem -= comboBox_DrawItem;
            int nCol = dataGridView1.CurrentCell.ColumnIndex;
            if (SysStepLimit.Text(SysStepLimit.type.步骤名称) == dataGridView1.Columns[nCol].Name)
            {
                // ClearData is removed from the editor's item list only, so the user cannot choose
                // it by hand. Code elsewhere still writes it into cells.
                ctrCbo.Items.Remove(Text(StepType.type.ClearData));
                ctrCbo.DrawMode = DrawMode.OwnerDrawFixed;

                ctrCbo.SelectedIndexChanged += OnStepTypeComboBoxIndexChanged;
                ctrCbo.DrawItem += comboBox_DrawItem;
            }
            else if (SysStepLimit.Text(SysStepLimit.type.jumpTimeGoTo) == dataGridView1.Columns[nCol].Name)
            {
                ctrCbo.DrawMode = DrawMode.OwnerDrawFixed;
                ctrCbo.DrawItem += comboBox_DrawItem;
            }
        }

        /// <summary>
        /// Runs while the step-name editor is open. If the chosen text differs from the cell's
        /// committed value, parameter cells from column 2 onward are reset to suit the new type.
        /// </summary>
        private void OnStepTypeComboBoxIndexChanged(object sender, EventArgs e)
        {
            ComboBox ctrCbo = (ComboBox)sender;
            int nCol = dataGridView1.CurrentCell.ColumnIndex;
            int nRow = dataGridView1.CurrentCell.RowIndex;
            if (SysStepLimit.Text(SysStepLimit.type.步骤名称) == dataGridView1.Columns[nCol].Name)
            {
                string curText = ctrCbo.Text;
                string previousText = dataGridView1.CurrentCell.Value.ToString();
                if (curText != previousText)
                {
                    var newType = StepType.GetStepType(curText);
                    for (int i = 2; i < dataGridView1.Columns.Count; i++)
                    {
                        var limitType = SysStepLimit.TextToType(dataGridView1.Columns[i].Name);
                        if (limitType == SysStepLimit.type.PrtParam)
                        {
                            // The OtherValue cell is kept, but its value lists and AtlPrt are
                            // reset. Only those ListStepPrt entries visible for the new type on
                            // the current device survive.
                            var otherValue = dataGridView1.Rows[nRow].Cells[i].Value as OtherValue;
                            if (otherValue != null)
                            {
                                otherValue.ListStepValue.Clear();
                                otherValue.ListDBC.Clear();

                                otherValue.ListSmbusCnd.Clear();
                                otherValue.AtlPrt = new StepAtlPrtItem();

                                var listPrt = new List<StepPrtParam>();
                                foreach (var item in otherValue.ListStepPrt)
                                {
                                    if (SysStepLimit.IsVisableInStep(item.Type, newType, _devType))
                                    {
                                        listPrt.Add(item);
                                    }
                                }
                                otherValue.ListStepPrt = listPrt;

                                SetOtherValueDisplay(dataGridView1.Rows[nRow].Cells[i], otherValue); //更换步骤类型，清除原先的参数
                            }
                        }
                        else if (limitType == SysStepLimit.type.StepID)
                        {
                            // The step ID cell is cleared whenever the type changes.
                            dataGridView1.Rows[nRow].Cells[i].Value = null;
                            dataGridView1.Rows[nRow].Cells[i].ToolTipText = string.Empty;
                        }
                        else if (!SysStepLimit.AllPrtType.Contains(limitType) || !SysStepLimit.IsVisableInStep(limitType, newType, _devType))//不包含在当前步骤中
                        {
                            // A column is cleared if it is not one of AllPrtType or is not visible
                            // for the new type.
                            dataGridView1.Rows[nRow].Cells[i].Value = null;
                            dataGridView1.Rows[nRow].Cells[i].ToolTipText = string.Empty;
                        }
                    }
                }

                // This runs even when the text is unchanged. Choosing JumpLineByControl fills the
                // row with a fresh ControlStep whose type is JumpLine.
                if (ctrCbo.Text.Equals(Text(StepType.type.JumpLineByControl)))
                {
                    ControlStep ctrl = new ControlStep();
                    ctrl.ControlType = ControlStep.CtrlType.JumpLine;
                    SetCtrlValueDisplay(ctrl, nRow);
                }
            }
        }
        //重绘下拉框
        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 means there is no item to draw, for example when the edit area is empty.
            if (e.Index < 0)
            {
                return;
            }

            int nCol = dataGridView1.CurrentCell.ColumnIndex;
            if (SysStepLimit.Text(SysStepLimit.type.步骤名称) == dataGridView1.Columns[nCol].Name)
            {
                if (_colStepName == null)
                {
                    return;
                }

                // The item text is read from the column's Items at e.Index, not from the sender
                // combo's own items.
                string text = _colStepName.Items[e.Index].ToString();

                // The text is mapped back to a step type to choose its color. The go-to branch
                // below does the same lookup on the go-to text.
                StepType.type type = GetStepType(text);
                Color color = GetForeColor(type);

                //设置下拉项的背景和字体颜色
                Font font = null;
                if (dataGridView1.RowsDefaultCellStyle.Font != null)
                {
                    font = dataGridView1.RowsDefaultCellStyle.Font;
                }
                else
                {
                    font = this.Font;
                }
                // The background is painted white, then the text is drawn inset by 2 pixels at the
                // top and bottom.
                e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                e.Graphics.DrawString(text, font, new SolidBrush(color), new Rectangle(e.Bounds.X, e.Bounds.Y + 2, e.Bounds.Width, e.Bounds.Height - 4));
            }
            else if (SysStepLimit.Text(SysStepLimit.type.jumpTimeGoTo) == dataGridView1.Columns[nCol].Name)
            {
                if (_colTimeGoTo == null)
                {
                    return;
                }
                string text = _colTimeGoTo.Items[e.Index].ToString();
                StepType.type type = GetStepType(text);
                Color color = GetForeColor(type);

                Font font = null;
                if (dataGridView1.RowsDefaultCellStyle.Font != null)
                {
                    font = dataGridView1.RowsDefaultCellStyle.Font;
                }
                else
                {
                    font = this.Font;
                }
                e.Graphics.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                e.Graphics.DrawString(text, font, new SolidBrush(color), new Rectangle(e.Bounds.X, e.Bounds.Y + 2, e.Bounds.Width, e.Bounds.Height - 4));
            }

            // A border 1 pixel inside the item is drawn in blue when focused. Otherwise it is
            // drawn in white, which covers any earlier focus border. This runs for every column,
            // matched or not.
            if (e.Index >= 0)
            {
                Rectangle rect = e.Bounds;
                rect.Inflate(-1, -1);
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    e.Graphics.DrawRectangle(Pens.Blue, rect);
                }
                else
                {
                    e.Graphics.DrawRectangle(Pens.White, rect);
                }
            }
        }

        //步骤字体颜色
        private void StepTypeFont(int nRow)
        {
            // Rows whose type is None keep their current style.
            StepType.type stepType = GetStepType(nRow);

            if (stepType == StepType.type.None)
            {
                return;
            }

            // The color comes from DicStepColor, with black as the fallback. The selected text
            // always uses CtrlParameter.FontColor.
            var color = Color.Black;
            if (_sysConfig.sysSet.DicStepColor.ContainsKey(stepType))
            {
                color = _sysConfig.sysSet.DicStepColor[stepType];
            }

            dataGridView1.Rows[nRow].Cells[1].Style.ForeColor = color;
            dataGridView1.Rows[nRow].Cells[1].Style.SelectionForeColor = CtrlParameter.FontColor;
        }

        /// <summary>
        /// Presets the type cell before editing when the row's type is not offered in the dropdown,
        /// or when the row index equals GetStepCount() - 1. Row 260 on a non-Comm device below ETS2
        /// gets ClearData; any other such row gets Label.
        /// </summary>
        private void BeginEditStepType(int nRow)
        {
            StepType.type stepType = GetStepType(nRow);
            if (!_allStepType.Contains(stepType) || nRow == GetStepCount() - 1)
            {
                if (nRow >= 254 && (int)_devType < (int)DevType.type.ETS2 && _devType != DevType.type.Comm)
                {
                    dataGridView1.Rows[nRow].Cells[1].Value = Text(StepType.type.ClearData);
                }
                else
                {
                    dataGridView1.Rows[nRow].Cells[1].Value = Text(StepType.type.Label);
                }
            }
        }

        private void OnStepChange(object sender, DataGridViewCellEventArgs e)
        {
            // The background is recolored even during loading. The remaining work is skipped while
            // loading.
            InitStepBackgroundColor(e.RowIndex);

            if (_isLoading)
            {
                return;
            }

            // Step IDs are refreshed first, so GetStepID reads the numbering that includes this
            // change.
            RefreshStepID();

            int stepID = GetStepID(e.RowIndex, true);

            StepType.type stepType = GetZwjStepType(e.RowIndex);

            // Rows from index 254 onward are forced to ClearData on devices below ETS2 other than
            // Comm.
            if (e.RowIndex >= 254 && (int)_devType < (int)DevType.type.ETS2 && _devType != DevType.type.Comm && stepType != StepType.type.ClearData)
            {
                dataGridView1.Rows[e.RowIndex].Cells[1].Value = Text(StepType.type.ClearData);
            }

            // Keeps _stepList aligned with the grid. With 5 items, stepID 6 appends a new item and
            // stepID 3 updates the type of item 3. An ID of 0, or one above Count + 1, leaves the
            // list unchanged.
            if (stepType != StepType.type.None)
            {
                if ((int)stepID == _stepList.Count + 1)
                {
                    _stepList.Add(new StepItem(stepType));
                }
                else if ((int)stepID <= _stepList.Count && (int)stepID > 0)
                {
                    _stepList[(int)stepID - 1].StepTypee = stepType;
                }
                if ((int)stepID > 0 && (int)stepID <= _stepList.Count)
                {
                    _stepList[(int)stepID - 1].StepID = (int)stepID;
                }
            }
            // CurrRowChanged is called only when the changed row is the current one.
            if (dataGridView1.CurrentCell != null && e.RowIndex == dataGridView1.CurrentCell.RowIndex)
            {
                CurrRowChanged();
            }
            // The type is read again because the cell may have just been overwritten with
            // ClearData.
            stepType = GetStepType(e.RowIndex);
            switch (stepType)
            {
                case StepType.type.None:
                    break;
                case StepType.type.ClearData:
                    break;
                default:
                    {
                        // When this row is the last step, the next row becomes the ClearData
                        // marker. If this row is also within the grid's final two rows, Comm and
                        // ETS2-or-later devices get 50 more rows.
                        if ((int)e.RowIndex == GetStepCount() - 1)
                        {
                            dataGridView1.Rows[e.RowIndex + 1].Cells[1].Value = Text(StepType.type.ClearData);
                            if (e.RowIndex >= (int)(dataGridView1.RowCount - 2) && (_devType == DevType.type.Comm || (int)_devType >= (int)DevType.type.ETS2))
                            {
                                // The resize runs after the current event finishes, so the grid is
                                // not resized while it is still raising this cell change.
                                dataGridView1.BeginInvoke((Action)delegate
                                {
                                    dataGridView1.RowCount = dataGridView1.RowCount + 50;
                                    InitStepBackgroundColor();
                                });
                            }
                        }
                        break;
                    }
            }
        }
        #endregion
    }
}
