/*
 * Shows the download save-as settings of a SystemSet in this form and writes the user's edits back
 * into it. SetConfigToDisplay fills the radio buttons and the parameter grid, and
 * GetConfigFromDisplay copies them back; OnApply is the validation gate between the two. The
 * custom file name is rebuilt into a read-only text box from the checked grid rows, in row order,
 * joined by the chosen separator. The arrow buttons reorder rows, and the _isSetting flag keeps
 * change handlers quiet while the form is being filled. Clicks on most controls are passed to
 * subscribers through OnClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using CommonCtrl.NwCtrlEx;
using Common.Resource;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigDownload : Form
    {
        /// <summary>
        /// True only while SetConfigToDisplay is setting controls, so the grid and separator change
        /// handlers skip rebuilding the custom name once per row; the name is rebuilt once at the
        /// end instead.
        /// </summary>
        private bool _isSetting = false;

        /// <summary>
        /// Raised by ConfigDownload_Click with the original sender, for clicks on the form, labels,
        /// panels and most radio buttons, and by OnApply when validation fails.
        /// </summary>
        public event EventHandler OnClicked;

        public ConfigDownload()
        {
            InitializeComponent();

            // Replaces the designer texts with localized resource strings right after the controls
            // exist.
            RefreshLanguage();
        }

        /// <summary>
        /// Assigns resource strings to the labels, radio buttons, grid column headers and separator
        /// buttons.
        /// </summary>
        private void RefreshLanguage()
        {
            //文件下载
            lblDownload.Text = global::Common.Resource.Resource.dataDownload;

            //数据另存文件类型
            lblDownloadSaveAsFileType.Text = global::Common.Resource.Resource.saveAsFileType;
            checkBoxDownloadSaveAsTestID.Text = global::Common.Resource.Resource.fileNameDevUnitChlTestID;
            checkBoxDownloadSaveAsBarcode.Text = global::Common.Resource.Resource.fileNameBarcode;
            checkBoxDownloadSaveAsRemark.Text = global::Common.Resource.Resource.fileNameRemark;
            checkBoxDownloadSaveAsStepFileName.Text = global::Common.Resource.Resource.fileNameStepFileName;
            //if_ File Exist
            lblDownloadIfFileExist.Text = global::Common.Resource.Resource.fiFileExist;
            checkBoxDownloadRename.Text = global::Common.Resource.Resource.renameAddTime;
            checkBoxDownloadOverWrite.Text = global::Common.Resource.Resource.overwrite;
            //save as filename_mode
            lblDownloadSaveAsMode.Text = global::Common.Resource.Resource.saveAsFileNameMode;
            checkBoxlblDownloadSaveAsDefault.Text = global::Common.Resource.Resource.Default;
            checkBoxlblDownloadSaveAsCustom.Text = global::Common.Resource.Resource.custom;

            cbFileNameCustom.Text = global::Common.Resource.Resource.custom;
            this.colCheck.HeaderText = global::Common.Resource.Resource.select;
            this.colParam.HeaderText = global::Common.Resource.Resource.param;
            cbMiddleLine.Text = global::Common.Resource.Resource.middleLine;
            cbDownLine.Text = global::Common.Resource.Resource.downLine;
        }



        /// <summary>
        /// Fills the controls from sysSet inside an _isSetting window. Grid rows come first from
        /// sysSet.AllCustomFileNameTypee in its stored order, checked when the type is in
        /// SelectCustomFileNameType. Then each type of the static SystemSet.AllCustomFileNameType
        /// that is missing is appended unchecked. Example: saved [B, A] with static [A, B, C] gives
        /// rows B, A, C, with C unchecked.
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            // Must be set before any Checked or cell value changes below so their handlers return
            // early.
            _isSetting = true;

            //数据另存文件类型
            if (sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.TestID)
            {
                checkBoxDownloadSaveAsTestID.Checked = true;
            }
            else if (sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.Barcode)
            {
                checkBoxDownloadSaveAsBarcode.Checked = true;
            }
            else if (sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.Remark)
            {
                checkBoxDownloadSaveAsRemark.Checked = true;

            }
            else if (sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.StepFileName)
            {
                checkBoxDownloadSaveAsStepFileName.Checked = true;
            }
            else if (sysSet.SaveAsNdaTypee == SystemSet.SaveAsNdaType.Custom)
            {
                // This raises cbFileNameCustom_CheckedChanged, which ignores _isSetting and
                // enables the grid, the separator panel and the arrow buttons.
                cbFileNameCustom.Checked = true;
            }

            foreach (SystemSet.CustomFileNameType t in sysSet.AllCustomFileNameTypee)
            {
                this.dataGridViewFileName.Rows.Add();
                // The added row is the last one because the designer sets AllowUserToAddRows to
                // false, so there is no trailing new-row placeholder.
                DataGridViewRow row = this.dataGridViewFileName.Rows[this.dataGridViewFileName.RowCount - 1];
                // The cell holds a wrapper object: the grid shows its localized ToString text, and
                // the later code casts it back to read T.
                row.Cells[this.colParam.Name].Value = new CustomFileNameTypeItem(t);
                if (sysSet.SelectCustomFileNameType.Contains(t))
                {
                    row.Cells[this.colCheck.Name].Value = true;
                }
                else
                {
                    row.Cells[this.colCheck.Name].Value = false;
                }
            }
            // Appends the types that the saved list lacks, so every known parameter is offered
            // even if the saved list is older or shorter.
            foreach (SystemSet.CustomFileNameType t in SystemSet.AllCustomFileNameType)
            {
                if (!sysSet.AllCustomFileNameTypee.Contains(t))
                {
                    this.dataGridViewFileName.Rows.Add();
                    DataGridViewRow row = this.dataGridViewFileName.Rows[this.dataGridViewFileName.RowCount - 1];
                    row.Cells[this.colParam.Name].Value = new CustomFileNameTypeItem(t);
                    row.Cells[this.colCheck.Name].Value = false;
                }
            }

            if (sysSet.SaveFileNameMiddleLine)
            {//中划线间隔符
                cbMiddleLine.Checked = true;
            }
            else
            {//下划线间隔符
                // A false SaveFileNameMiddleLine selects the underscore separator.
                cbDownLine.Checked = true;
            }

            //若文件存在
            if (sysSet.RenameIfNdaExist)
            {
                checkBoxDownloadRename.Checked = true;
            }
            else
            {
                checkBoxDownloadOverWrite.Checked = true;
            }
            if (sysSet.IsCustomNdaFileName)
            {
                checkBoxlblDownloadSaveAsCustom.Checked = true;
            }
            else
            {
                checkBoxlblDownloadSaveAsDefault.Checked = true;
            }
            _isSetting = false;
            // Builds the custom name once, now that all rows and the separator are set.
            RefreshCustomName();
            // Runs after the rows exist so the arrow states match the current selection.
            EnableUpDownBtn();
        }



        /// <summary>
        /// Copies the controls back into sysSet. If no format button is checked, SaveAsNdaTypee
        /// keeps its previous value. Both custom-name lists are cleared and rebuilt in grid row
        /// order, so reordering with the arrows becomes the saved order; a type already added is
        /// skipped.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            //数据另存文件类型
            if (checkBoxDownloadSaveAsTestID.Checked)
            {
                sysSet.SaveAsNdaTypee = SystemSet.SaveAsNdaType.TestID;
            }
            else if (checkBoxDownloadSaveAsBarcode.Checked)
            {
                sysSet.SaveAsNdaTypee = SystemSet.SaveAsNdaType.Barcode;
            }
            else if (checkBoxDownloadSaveAsRemark.Checked)
            {
                sysSet.SaveAsNdaTypee = SystemSet.SaveAsNdaType.Remark;
            }
            else if (checkBoxDownloadSaveAsStepFileName.Checked)
            {
                sysSet.SaveAsNdaTypee = SystemSet.SaveAsNdaType.StepFileName;
            }
            else if (cbFileNameCustom.Checked)
            {
                sysSet.SaveAsNdaTypee = SystemSet.SaveAsNdaType.Custom;
            }

            sysSet.AllCustomFileNameTypee.Clear();
            sysSet.SelectCustomFileNameType.Clear();
            foreach (DataGridViewRow row in this.dataGridViewFileName.Rows)
            {
                // The cast relies on every param cell holding a CustomFileNameTypeItem, which
                // holds because only SetConfigToDisplay adds rows.
                SystemSet.CustomFileNameType type = ((CustomFileNameTypeItem)row.Cells[this.colParam.Name].Value).T;
                if (!sysSet.AllCustomFileNameTypee.Contains(type))
                {
                    sysSet.AllCustomFileNameTypee.Add(type);
                }
                // A null check cell counts as unchecked.
                if (row.Cells[this.colCheck.Name].Value != null
                    && (bool)row.Cells[this.colCheck.Name].Value
                    && !sysSet.SelectCustomFileNameType.Contains(type))
                {
                    sysSet.SelectCustomFileNameType.Add(type);
                }
            }
            //中划线间隔符
            sysSet.SaveFileNameMiddleLine = cbMiddleLine.Checked;

            //若文件存在
            if (checkBoxDownloadRename.Checked)
            {
                // Rename is stored only when its button is checked; any other state stores
                // overwrite.
                sysSet.RenameIfNdaExist = true;
            }
            else
            {
                sysSet.RenameIfNdaExist = false;
            }
            if (checkBoxlblDownloadSaveAsCustom.Checked)
            {
                // Same pattern: only a checked custom-mode button stores true.
                sysSet.IsCustomNdaFileName = true;
            }
            else
            {
                sysSet.IsCustomNdaFileName = false;
            }
        }

        /// <summary>
        /// 点击确定，会执行该函数
        /// </summary>
        /// <returns></returns>
        public bool OnApply()
        {
            //数据下载 - 数据另存为文件命名格式 - 自定义 - 自定义文件名不能为空
            if (this.cbFileNameCustom.Checked && String.IsNullOrWhiteSpace(this.txtFileNameCustom.Text))
            {
                // The text box is read-only and filled only by RefreshCustomName, so it is blank
                // when the custom format is chosen but no row is checked; apply is then refused.
                MessageBox.Show(Common.Resource.Resource.customFileNameEmpty);
                // Raises OnClicked with the custom-format button as sender so the host sees which
                // control the message concerns.
                ConfigDownload_Click(this.cbFileNameCustom, new EventArgs());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Forwards the click with its original sender; does nothing when there are no subscribers.
        /// </summary>
        private void ConfigDownload_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        #region 
        /// <summary>
        /// Fires for check-box edits as soon as they change, because CurrentCellDirtyStateChanged
        /// commits them immediately.
        /// </summary>
        void dataGridViewFileName_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isSetting)
                {
                    return;
                }

                RefreshCustomName();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewFileName_CellValueChanged " + ex.ToString());
            }
        }
        /// <summary>
        /// Joins the localized texts of the checked rows from top to bottom, using "-" or "_" when
        /// the underscore button is checked. Example: rows A checked, B unchecked, C checked, with
        /// underscore, gives "A_C". Errors are logged and the text box is left unchanged.
        /// </summary>
        private void RefreshCustomName()
        {
            try
            {
                string str = string.Empty;
                //划线间隔符选择
                string fileNameLine = "-";
                if (this.cbDownLine.Checked)
                {
                    fileNameLine = "_";
                }
                for (int i = 0; i < this.dataGridViewFileName.RowCount; i++)
                {
                    DataGridViewRow r = this.dataGridViewFileName.Rows[i];
                    if (r.Cells[this.colCheck.Name].Value != null && (bool)r.Cells[this.colCheck.Name].Value)
                    {
                        // The separator goes only between items, never before the first one.
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            str += fileNameLine;
                        }
                        str += SystemSet.Text(((CustomFileNameTypeItem)r.Cells[this.colParam.Name].Value).T);
                    }
                }
                this.txtFileNameCustom.Text = str;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewFileName_CellValueChanged " + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Both separator buttons share this handler, and it fires for unchecking too. Only
        /// cbDownLine is read when rebuilding the name.
        /// </summary>
        private void cbMiddleLine_CheckedChanged(object sender, EventArgs e)
        {
            if (_isSetting)
            {
                return;
            }
            RefreshCustomName();
        }

        /// <summary>
        /// A check-box cell would otherwise commit only when focus leaves it; committing on the
        /// dirty state makes CellValueChanged fire on each click, so the name updates live.
        /// </summary>
        private void dataGridViewFileName_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewFileName.IsCurrentCellDirty)
            {
                this.dataGridViewFileName.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Turns the grid, the separator panel and both arrows on or off together with the
        /// custom-format button. EnableUpDownBtn narrows the arrow state when the selection
        /// changes.
        /// </summary>
        private void cbFileNameCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool b = cbFileNameCustom.Checked;
                dataGridViewFileName.Enabled = b;
                panelSaveAsFileNameLine.Enabled = b;
                btnUp.Enabled = b;
                btnDown.Enabled = b;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("cbFileNameCustom_CheckedChanged " + ex.ToString());
            }
        }

        /// <summary>
        /// Moves the single selected row up one place by removing the same row object and
        /// reinserting it at index - 1. Its check value and item move with it. Example: index 2
        /// becomes index 1. Setting CurrentCell keeps the moved row selected.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewFileName.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow r = this.dataGridViewFileName.SelectedRows[0];
                int index = r.Index;
                // The first row cannot move up.
                if (index <= 0)
                {
                    return;
                }
                this.dataGridViewFileName.Rows.Remove(r);
                this.dataGridViewFileName.Rows.Insert(index - 1, r);
                this.dataGridViewFileName.CurrentCell = r.Cells[0];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ConfigDownload.btnUp_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click for moving the selected row down.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridViewFileName.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow r = this.dataGridViewFileName.SelectedRows[0];
                int index = r.Index;
                // The last row cannot move down. Example: with RowCount 4, index 3 returns here.
                if (index >= this.dataGridViewFileName.RowCount - 1)
                {
                    return;
                }
                this.dataGridViewFileName.Rows.Remove(r);
                this.dataGridViewFileName.Rows.Insert(index + 1, r);
                this.dataGridViewFileName.CurrentCell = r.Cells[0];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ConfigDownload.btnUp_Click {0}", ex.ToString()));
            }
        }

        private void dataGridViewFileName_SelectionChanged(object sender, EventArgs e)
        {
            EnableUpDownBtn();
        }

        /// <summary>
        /// Disables both arrows unless exactly one row is selected. Up is off on the first row and
        /// down is off on the last, so a single-row grid disables both.
        /// </summary>
        private void EnableUpDownBtn()
        {
            try
            {
                if (this.dataGridViewFileName.SelectedRows.Count != 1)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                }
                else
                {
                    // Reads the current cell's row, which matches the selected row because the
                    // grid uses full-row selection with MultiSelect off.
                    if (this.dataGridViewFileName.CurrentCell.RowIndex == 0)
                    {
                        btnUp.Enabled = false;
                    }
                    else
                    {
                        btnUp.Enabled = true;
                    }
                    if (this.dataGridViewFileName.CurrentCell.RowIndex == this.dataGridViewFileName.RowCount - 1)
                    {
                        btnDown.Enabled = false;
                    }
                    else
                    {
                        btnDown.Enabled = true;
                    }
                }
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewFileName_SelectionChanged " + ex.ToString());
            }
        }

        /// <summary>
        /// Wraps one file-name parameter for a grid cell: ToString supplies the displayed localized
        /// text, and T gives back the enum value when reading the grid.
        /// </summary>
        private class CustomFileNameTypeItem
        {
            public SystemSet.CustomFileNameType T
            {
                get;
                private set;
            }
            public CustomFileNameTypeItem(SystemSet.CustomFileNameType t)
            {
                this.T = t;
            }

            public override string ToString()
            {
                return SystemSet.Text(this.T);
            }
        }
    }
}
