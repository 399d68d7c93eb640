/*
 * Handles the buttons and grids of a settings dialog. OK and Export both run CheckDisplay and then
 * OnApplay, and only after both pass do they read the form with GetSysSetFromDisplay: OK reads it
 * into _sysConfig, and Export reads it into a new object written as a binary .StepConfig file.
 * Import reads such a file and re-shows it with InitSysSet, and ticking a start mode rebuilds that
 * mode's limit and step-type lists and re-shows them the same way. The hide-item grid keeps no
 * cell values of its own; it reads and writes _listSysHide through CellValueNeeded and
 * CellValuePushed.
 */
namespace Steps
{
    using Common;
    using Common.Resource;
    using CommonCtrl;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class StepConfigSet : FormEx
    {
        /// <summary>
        /// Selected rows are collected first because ToLeft removes each row from the grid, which
        /// would change the selection being walked.
        /// </summary>
        private void btnToLeft_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> listHideRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in (IEnumerable)this.dataGridViewStepColHide.SelectedRows)
            {
                listHideRow.Add(row);
            }
            foreach (DataGridViewRow hideRow in listHideRow)
            {
                this.ToLeft(hideRow);
            }
        }

        /// <summary>
        /// Same as moving the selection, but for every row; rows whose first cell is blank stay
        /// where they are.
        /// </summary>
        private void btnToLeftAll_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> listHideRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in (IEnumerable)this.dataGridViewStepColHide.Rows)
            {
                listHideRow.Add(row);
            }
            foreach (DataGridViewRow hideRow in listHideRow)
            {
                this.ToLeft(hideRow);
            }
        }

        /// <summary>
        /// Moves one row: it appends a row to the shown grid, copies the first cell's value into it
        /// and removes the source row. A value that is null, blank or not a string counts as blank,
        /// and nothing moves.
        /// </summary>
        private void ToLeft(DataGridViewRow row)
        {
            if (!string.IsNullOrWhiteSpace(row.Cells[0].Value as string))
            {
                this.dataGridViewStepColShow.Rows.Add();
                this.dataGridViewStepColShow.Rows[this.dataGridViewStepColShow.RowCount - 1].Cells[0].Value = row.Cells[0].Value;
                this.dataGridViewStepColHide.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Checks only that the four range boxes are filled, not that they hold numbers. The first
        /// empty one, in the order voltage, current, aux voltage, aux temperature, gets its message
        /// and false.
        /// </summary>
        private bool CheckDisplay()
        {
            if (string.IsNullOrWhiteSpace(this.txtRangeVolt.Text))
            {
                MessageBox.Show(Resource.voltRangeEmpty);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtRangeCurr.Text))
            {
                MessageBox.Show(Resource.currRangeEmpty);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(this.txtRangeAuxVolt.Text))
            {
                MessageBox.Show(Resource.auxVoltRangeEmpty);
                return false;
            }
            else if (!string.IsNullOrWhiteSpace(this.txtRangeAuxTemp.Text))
            {
                return true;
            }
            else
            {
                MessageBox.Show(Resource.auxTempRangeEmpty);
                return false;
            }
        }

        /// <summary>
        /// Checks each default high/low pair only when both boxes are filled; the low value must be
        /// strictly below the high one.
        /// </summary>
        private bool OnApplay()
        {
            if (!string.IsNullOrWhiteSpace(this.txtStepDefaultVoltH.Text) &&
                 !string.IsNullOrWhiteSpace(this.txtStepDefaultVoltL.Text))
            {
                double voltH = 0.0;
                // TryParse uses the current culture and leaves 0 on failure. High "abc" with low
                // "3" compares 3 >= 0 and is refused, while high "5" with low "abc" compares 0 < 5
                // and passes.
                double.TryParse(this.txtStepDefaultVoltH.Text, out voltH);

                double voltL = 0.0;
                double.TryParse(this.txtStepDefaultVoltL.Text, out voltL);

                // Equal values are refused too: 4 and 4 fail.
                if (voltL >= voltH)
                {
                    MessageBox.Show(Resource.defaultVoltErr);
                    return false;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.txtStepDefaultCurrH.Text) &&
                !string.IsNullOrWhiteSpace(this.txtStepDefaultCurrL.Text))
            {
                double currH = 0.0;
                double.TryParse(this.txtStepDefaultCurrH.Text, out currH);

                double currL = 0.0;
                double.TryParse(this.txtStepDefaultCurrL.Text, out currL);

                // Same rule for current: low 2 with high 1.5 is refused.
                if (currL >= currH)
                {
                    MessageBox.Show(Resource.defaultCurrErr);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Order matters: nothing is written to _sysConfig unless both checks pass.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.CheckDisplay() == false)
            {
                return;
            }
            if (this.OnApplay() == false)
            {
                return;
            }
            this.GetSysSetFromDisplay(this._sysConfig);
            base.Close();
            base.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Clicking the panel gives it focus, taking focus away from the control that held it.
        /// </summary>
        private void panelStay_Click(object sender, EventArgs e)
        {
            this.panelStay.Focus();
        }

        /// <summary>
        /// Reacts only to a start-mode box becoming checked, and not while the form is loading, so
        /// filling the form doesn't rebuild its lists.
        /// </summary>
        private void radioButtonNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isLoading)
            {
                return;
            }
            try
            {
                CheckBoxStartMode mode = sender as CheckBoxStartMode;
                // The cast filters out any sender that isn't a CheckBoxStartMode; mode.T picks the
                // group below.
                if ((mode != null) && mode.Checked)
                {
                    SysConfigParam param = new SysConfigParam();
                    // Starts from the current display, so settings other than the ones set below
                    // are passed on as they were read.
                    this.GetSysSetFromDisplay(param);
                    // Each group sets whether the control step ID is hidden, and it replaces,
                    // rather than merges, the shown limit types and step types.
                    switch (mode.T)
                    {
                        case SystemSet.StartMode.MiniCell:
                        case SystemSet.StartMode.GBT_31485TEST_DISCHARGE:
                        case SystemSet.StartMode.GBT_31485TEST_CHARGE:
                        case SystemSet.StartMode.ELECTRIC_VEHICLE_DISCHARGE_CURVE:
                        case SystemSet.StartMode.ELECTRIC_VEHICLE_CHARGE_CURVE:
                        case SystemSet.StartMode.ELECTRIC_VEHICLE_CYCLE_EVALUATE:
                        case SystemSet.StartMode.BATTERY_MINCELL_10A_CAPACITY:
                        case SystemSet.StartMode.BATTERY_MINCELL_10A_ENERGY:
                        case SystemSet.StartMode.BATTERY_MINCELL_100A_CAPACITY:
                        case SystemSet.StartMode.BATTERY_MINCELL_100A_ENERGY:
                        case SystemSet.StartMode.BATTERY_MINCELL_ACIR_OCV:
                        case SystemSet.StartMode.BATTERY_MINCELL_HPPC:
                        case SystemSet.StartMode.BATTERY_MINCELL_DOD:
                        case SystemSet.StartMode.BATTERY_MINCELL_10A_CAPACITY_N2:
                        case SystemSet.StartMode.BATTERY_MINCELL_10A_ENERGY_N2:
                        case SystemSet.StartMode.BATTERY_MINCELL_ACIR_CURR:
                        case SystemSet.StartMode.BATTERY_MINCELL_10A_CAPACITY_GROUP:
                        case SystemSet.StartMode.BATTERY_MINCELL_GBT_CAPACITY:
                        case SystemSet.StartMode.BATTERY_MINCELL_GBT_ENERGY:
                        case SystemSet.StartMode.BATTERY_MINCELL_COMPLEX_CAPACITY:
                        case SystemSet.StartMode.BATTERY_MINCELL_HG_ENERGY:
                        case SystemSet.StartMode.BATTERY_POWERTEST_CAPACITY:
                        case SystemSet.StartMode.ESS_MINCELL_CAPACITY:
                        case SystemSet.StartMode.ESS_MINCELL_ENERGY:
                        case SystemSet.StartMode.ESS_MINCELL_DCIR:
                        case SystemSet.StartMode.ESS_MINCELL_HPPC:
                        case SystemSet.StartMode.ESS_MINCELL_OCV:
                        case SystemSet.StartMode.ESS_MINCELL_PULSE:
                        case SystemSet.StartMode.SUPERCAPACITOR_DETECT_100A:
                        case SystemSet.StartMode.SUPERCAPACITOR_LEAKAGE_CURRENT_DETECTION:
                        case SystemSet.StartMode.SUPERCAPACITOR_INTERNAL_RESISTANCE_DETECTION:
                        case SystemSet.StartMode.SUPERCAPACITOR_START_DETECTION:
                        case SystemSet.StartMode.SUPERCAPACITOR_CHARGE_DISCHARGE_PULSE_1S_TEST:
                        case SystemSet.StartMode.SUPERCAPACITOR_CHARGE_DISCHARGE_PULSE_10S_TEST:
                        case SystemSet.StartMode.SUPERCAPACITOR_CHARGE_DISCHARGE_TEST:
                        case SystemSet.StartMode.SUPERCAPACITOR_CONSTANT_POWER_CHARGE_DISCHARGE_TEST:
                        case SystemSet.StartMode.SUPERCAPACITOR_ESR:
                        case SystemSet.StartMode.NBC_SUPERCAPACITANCE:
                        case SystemSet.StartMode.NBC_CHaDISPULSE_LEAK:
                        case SystemSet.StartMode.GBT_18467_MBJCS:
                        case SystemSet.StartMode.GBT_18467_PJ:
                        case SystemSet.StartMode.GBT_18467_DLBC:
                        case SystemSet.StartMode.NBC_DOUBLELAYER:
                        case SystemSet.StartMode.ELECTRIC_MOTOR_CAR:
                        case SystemSet.StartMode.OFFICE_SUPPLIES:
                        case SystemSet.StartMode.ESS_MINCELL_OCV_DOD:
                        case SystemSet.StartMode.CAPACITY_INTERNAL_RESISTOR:
                        case SystemSet.StartMode.BATTERY_STACK_CAPACITY:
                        case SystemSet.StartMode.BATTERY_ENERGY_PACK_CAPACITY_IR:
                        case SystemSet.StartMode.NBC_PJDBC:
                        case SystemSet.StartMode.SUPERCAPACITOR_ESR_ACIR:
                        case SystemSet.StartMode.ELECTRIC_VEHICLE_DISCHARGE_CURVE_RalroLia:
                        case SystemSet.StartMode.MINICELL_MODE_96:
                        case SystemSet.StartMode.MINICELL_MODE_97:
                        case SystemSet.StartMode.MINICELL_MODE_99:
                        case SystemSet.StartMode.MINICELL_MODE_100:
                        case SystemSet.StartMode.MINICELL_MODE_101:
                        case SystemSet.StartMode.MINICELL_MODE_102:
                        case SystemSet.StartMode.MINICELL_MODE_103:
                            {
                                // MiniCell-style modes: the control step ID is hidden, with the
                                // MiniCell352 limit and step-type lists.
                                param.sysSet.HideCtrlStepID = true;
                                param.sysSet.ListSysStepLimit.Clear();
                                param.sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

                                param.sysSet.ListStepType.Clear();
                                param.sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                                break;
                            }

                        case SystemSet.StartMode.ELECTRIC_VEHICLE:
                        case SystemSet.StartMode.SOFTWARE_CX:
                            {
                                // Control step ID shown, default limits, Lg step types.
                                param.sysSet.HideCtrlStepID = false;
                                param.sysSet.ListSysStepLimit.Clear();
                                param.sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);

                                param.sysSet.ListStepType.Clear();
                                param.sysSet.ListStepType.AddRange(StepType.DisplayStepTypeLg);
                                break;
                            }

                        case SystemSet.StartMode.WHOLECELL:
                        case SystemSet.StartMode.STACKJD_ESS:
                        case SystemSet.StartMode.STACKJD_LSN:
                        case SystemSet.StartMode.ENERGY_MINCELL:
                            {
                                // Hidden ID with N2 limits, but the same MiniCell352 step types as
                                // the first group.
                                param.sysSet.HideCtrlStepID = true;
                                param.sysSet.ListSysStepLimit.Clear();
                                param.sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

                                param.sysSet.ListStepType.Clear();
                                param.sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
                                break;
                            }
                        case SystemSet.StartMode.PH_MCU:
                        case SystemSet.StartMode.BELBENOR_MCU:
                        case SystemSet.StartMode.BELBENOR_RELAY:
                        case SystemSet.StartMode.LITHIUM_MCU_CONTROL_CX:
                        case SystemSet.StartMode.BATTERY_MCU_CHECK_CLASSIFY:
                            {
                                // WX limit and step-type lists, with the ID hidden.
                                param.sysSet.HideCtrlStepID = true;
                                param.sysSet.ListSysStepLimit.Clear();
                                param.sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeWX);

                                param.sysSet.ListStepType.Clear();
                                param.sysSet.ListStepType.AddRange(StepType.DisplayStepTypeWX);
                                break;
                            }
                        default:
                            {
                                // Any mode not listed: ID shown, default limits and default step
                                // types. This matches the ELECTRIC_VEHICLE group except for the
                                // step types.
                                param.sysSet.HideCtrlStepID = false;

                                param.sysSet.ListSysStepLimit.Clear();
                                param.sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);

                                param.sysSet.ListStepType.Clear();
                                param.sysSet.ListStepType.AddRange(StepType.DisplayStepType);
                                break;
                            }
                    }

                    // Re-shows the form from the rebuilt settings.
                    this.InitSysSet(param);
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged; the user sees no message.
                LogFile.LogErr(exception.ToString());
            }
        }

        private void btnStepPTN_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            // The browser opens at the path currently typed, and the box changes only if a folder
            // is chosen.
            dialog.SelectedPath = this.txtStepPTN.Text;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtStepPTN.Text = dialog.SelectedPath;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                // Only files ending in .StepConfig are listed.
                dialog.Filter = "*.StepConfig|*.StepConfig";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // A null result is reported as a load failure, and exceptions from reading
                    // show their message. An import only changes what the form shows; _sysConfig
                    // is written only by OK.
                    SysConfigParam sysConfig = Serializer.DeserializeBinary<SysConfigParam>(dialog.FileName, Encoding.UTF8, "Steps.StepConfigSet.btnImport_Click");
                    if (sysConfig != null)
                    {
                        this.InitSysSet(sysConfig);
                    }
                    else
                    {
                        MessageBox.Show(Resource.loadFailed);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Validation errors that throw are shown and stop the export before any file dialog opens.
        /// The file gets a fresh SysConfigParam read from the form, so _sysConfig is left
        /// unchanged.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckDisplay() == false)
                {
                    return;
                }
                if (this.OnApplay() == false)
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return;
            }
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "*.StepConfig|*.StepConfig";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SysConfigParam sysConfig = new SysConfigParam();
                    this.GetSysSetFromDisplay(sysConfig);

                    Serializer.SerializeBinary<SysConfigParam>(sysConfig, dialog.FileName, Encoding.UTF8);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Builds one entry per default hide type except Star and StarEnd, marks it hidden when
        /// sysSet lists that type, then sizes the grid to match. Errors are logged.
        /// </summary>
        private void InitHideItem(SystemSet sysSet)
        {
            try
            {
                this._listSysHide = new List<SysHideItem>();
                foreach (SysHideItem.HideType type in SysHideItem.DefaultHideItem)
                {
                    if ((type != SysHideItem.HideType.Star) && (type != SysHideItem.HideType.StarEnd))
                    {
                        SysHideItem item = new SysHideItem();
                        item.bHide = false;
                        item.HideItem = type;

                        if (sysSet.ListSysHideItem.Contains(type))
                        {
                            item.bHide = true;
                        }

                        this._listSysHide.Add(item);
                    }
                }

                // The combo offers the no and yes texts, which are the exact strings
                // CellValueNeeded shows and CellValuePushed compares against.
                this.colHide.Items.Clear();
                this.colHide.Items.Add(Resource.no);
                this.colHide.Items.Add(Resource.yes);

                // Setting the count to 0 first drops all rows, so the new rows ask CellValueNeeded
                // for fresh values even when the count is unchanged.
                this.dataGridViewTabHide.RowCount = 0;
                this.dataGridViewTabHide.RowCount = this._listSysHide.Count;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Supplies each cell from _listSysHide: the name column gets the item's text, and the hide
        /// column gets yes or no. Row indexes outside the list get nothing.
        /// </summary>
        private void dataGridViewTabHide_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0) && (e.RowIndex < this._listSysHide.Count))
                {
                    SysHideItem hideItem = this._listSysHide[e.RowIndex];
                    if (e.ColumnIndex == this.colName.Index)
                    {
                        e.Value = hideItem.Text();
                    }
                    else if (e.ColumnIndex == this.colHide.Index)
                    {
                        e.Value = hideItem.bHide ? Resource.yes : Resource.no;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Stores an edit of the hide column back into the list; anything other than the yes text,
        /// including null, means not hidden. Edits to other columns are not stored.
        /// </summary>
        private void dataGridViewTabHide_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0) && (e.RowIndex < this._listSysHide.Count))
                {
                    if (e.ColumnIndex == this.colHide.Index)
                    {
                        string strValue = string.Empty;

                        if (e.Value != null)
                        {
                            strValue = e.Value.ToString();
                        }

                        if (strValue.Equals(Resource.yes))
                        {
                            this._listSysHide[e.RowIndex].bHide = true;
                        }
                        else
                        {
                            this._listSysHide[e.RowIndex].bHide = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Double-clicking picks colours. On the step-type column it picks a text colour, applied
        /// to that cell and to the back-colour cell of the same row; on the back-colour column it
        /// picks a background colour. Normal and selected styles get the same colour, so selection
        /// doesn't hide it.
        /// </summary>
        private void dataGridViewStepType_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                {
                    return;
                }

                DataGridViewRow row = this.dataGridViewStepType.Rows[e.RowIndex];

                if (e.ColumnIndex == this.colStepType.Index)
                {
                    DataGridViewCell cell1 = this.dataGridViewStepType.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    ColorDialog dialog1 = new ColorDialog();
                    // The dialog opens on the cell's current colour; Cancel changes nothing.
                    dialog1.Color = cell1.Style.ForeColor;

                    if (dialog1.ShowDialog() == DialogResult.OK)
                    {
                        cell1.Style.ForeColor = dialog1.Color;
                        cell1.Style.SelectionForeColor = dialog1.Color;

                        row.Cells[this.colStepBackColor.Index].Style.ForeColor = dialog1.Color;
                        row.Cells[this.colStepBackColor.Index].Style.SelectionForeColor = dialog1.Color;
                    }
                }
                else if (e.ColumnIndex == this.colStepBackColor.Index)
                {
                    DataGridViewCell cell2 = this.dataGridViewStepType.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    ColorDialog dialog2 = new ColorDialog();
                    dialog2.Color = cell2.Style.BackColor;

                    if (dialog2.ShowDialog() == DialogResult.OK)
                    {
                        // A colour equal to SystemSet.StepDisableBackColor is refused with a
                        // message, and the cell keeps its colour.
                        if (dialog2.Color == SystemSet.StepDisableBackColor)
                        {
                            MessageBox.Show(string.Format(Resource1.disableSetColor, dialog2.Color.ToString()));
                            return;
                        }

                        cell2.Style.BackColor = dialog2.Color;
                        cell2.Style.SelectionBackColor = dialog2.Color;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("dataGridViewStepType_CellDoubleClick {0}", exception.ToString()));
            }
        }

        /// <summary>
        /// Paints the cell itself and sets Handled, so the default painting doesn't run. The
        /// background is always the style's BackColor, not the selection colour, so a chosen back
        /// colour stays visible; a selected cell is marked by a dim grey frame instead.
        /// </summary>
        private void dataGridViewStepType_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }

            DataGridView grid = sender as DataGridView;
            if (grid == null)
            {
                return;
            }

            // rect starts one pixel narrower and shorter than the cell, leaving the right and
            // bottom grid lines uncovered by content.
            Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y,
                                           e.CellBounds.Width - 1, e.CellBounds.Height - 1);

            Brush brush = new SolidBrush(e.CellStyle.BackColor);

            e.Graphics.FillRectangle(brush, e.CellBounds);

            Pen pen = new Pen(grid.GridColor, 1);

            // The first row gets no top line; other rows draw one a pixel above their top, over
            // the bottom edge of the row above.
            if (e.RowIndex != 0)
            {
                e.Graphics.DrawLine(
                    pen,
                    e.CellBounds.Left,
                    e.CellBounds.Top - 1,
                    e.CellBounds.Right - 1,
                    e.CellBounds.Top - 1);
            }

            e.Graphics.DrawLine(
                    pen,
                    e.CellBounds.Left,
                    e.CellBounds.Bottom - 1,
                    e.CellBounds.Right - 1,
                    e.CellBounds.Bottom - 1);

            e.Graphics.DrawLine(
                pen,
                e.CellBounds.Right - 1,
                e.CellBounds.Top,
                e.CellBounds.Right - 1,
                e.CellBounds.Bottom - 1);

            // Selection is read from the cell itself, since the fill above ignores selection
            // colours.
            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                pen = new Pen(Color.DimGray, 1);

                // The frame is two pixels smaller than the cell so it stays inside the grid lines:
                // a 100 by 22 cell gets a 98 by 20 frame, while unselected content uses 99 by 21.
                rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y,
                                     e.CellBounds.Width - 2, e.CellBounds.Height - 2);

                e.Graphics.DrawRectangle(pen, rect);
            }

            // Draws only the content, in rect; the background is already filled.
            if (e.Value != null)
            {
                e.PaintContent(rect);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Refuses a value already held in the custom step-type column of another row, using an
        /// exact, case-sensitive compare: "CC1" twice is refused, but "cc1" beside "CC1" is not.
        /// Blank values are never checked, so many rows may stay empty.
        /// </summary>
        private void dataGridViewStepType_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.FormattedValue == null || string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    return;
                }

                string strCustomStepType = e.FormattedValue.ToString();

                // Every row but the one being edited is compared; rows without a custom value are
                // skipped.
                for (int iCnt = 0; iCnt < this.dataGridViewStepType.RowCount; iCnt++)
                {
                    if (iCnt == e.RowIndex)
                    {
                        continue;
                    }

                    DataGridViewCell cell = this.dataGridViewStepType.Rows[iCnt].Cells[this.colStepTypeCustom.Index];

                    if (cell.Value == null)
                    {
                        continue;
                    }

                    string strType = cell.Value.ToString();
                    if (string.IsNullOrWhiteSpace(strType))
                    {
                        continue;
                    }

                    if (strCustomStepType == strType)
                    {
                        MessageBox.Show(string.Format(Resource1.exist, strType));
                        // Cancel keeps the edit open in the cell until the value is changed.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure is logged, and the edit is let through.
                LogFile.LogErr("dataGridViewStepType_CellValidating " + exception.ToString());
            }
        }

        /// <summary>
        /// Disposes the components container, if it was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
