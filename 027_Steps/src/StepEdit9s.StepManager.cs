/*
 * Runs the step-manager pane of the step editor. A root folder holds one subfolder per project:
 * the combo box lists those subfolders, and the grid lists the .xmlx and .njob step files of the
 * selected one. InitStepManager rebuilds the combo from _sysConfig.sysSet.StepManagerDir, and
 * changing the folder refills the grid and stores the choice through BTSAuto under
 * DefaultStepManagerFolder. Selecting a grid cell loads that file through SetStep and records it
 * in StepFilePath, which the rename handlers keep matched to the disk. Copy only remembers a path
 * in _copyFilePath, and paste copies that file later. Handlers build file paths by joining
 * txtStepRoot.Text, the combo text and the cell value with backslashes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Diagnostics;
using Common;
using Common.Resource;

namespace Steps
{
    public partial class StepEdit9s : System.Windows.Forms.Form
    {
        #region StepManager
        /// <summary>
        /// Rebuilds the project list from the configured root, creating the root, and a "Test"
        /// project when it has no subfolders. It is called again whenever the root is re-picked, so
        /// every step clears the combo and grid before filling them.
        /// </summary>
        private void InitStepManager()
        {
            try
            {
                txtStepRoot.Text = _sysConfig.sysSet.StepManagerDir;
                if (string.IsNullOrWhiteSpace(txtStepRoot.Text) || !Directory.Exists(txtStepRoot.Text))
                {
                    // Only the text box falls back to the startup folder. Once the folder scan
                    // below creates StepManagerDir, the text box is set back to it.
                    txtStepRoot.Text = Application.StartupPath + "\\StepManager";
                }

                // With an empty configured root the combo and grid are left untouched, and only
                // the text box shows the startup fallback.
                if (string.IsNullOrWhiteSpace(_sysConfig.sysSet.StepManagerDir) == false)
                {
                    DirectoryInfo dInfo = new DirectoryInfo(_sysConfig.sysSet.StepManagerDir);
                    dInfo.Create();
                    txtStepRoot.Text = _sysConfig.sysSet.StepManagerDir;
                    DirectoryInfo[] dFolders = dInfo.GetDirectories();
                    comboBaoxStepFolder.Items.Clear();
                    dataGridViewStep.Rows.Clear();
                    if (dFolders.Count() > 0)
                    {
                        foreach (DirectoryInfo dFolder in dFolders)
                        {
                            comboBaoxStepFolder.Items.Add(dFolder.Name);
                            // Setting Text to a listed name selects that item, so the stored
                            // default wins over the index-0 fallback below. The stored value is
                            // read once per folder in the loop.
                            if (dFolder.Name == BTSAuto.Read("DefaultStepManagerFolder", "", 1024))
                            {
                                comboBaoxStepFolder.Text = dFolder.Name;
                            }
                        }
                    }
                    else
                    {
                        DirectoryInfo d = new DirectoryInfo(_sysConfig.sysSet.StepManagerDir + "\\Test");
                        d.Create();
                        comboBaoxStepFolder.Items.Add("Test");
                    }

                    // Only when no folder matched the stored default does the first item get
                    // selected. Either the scanned folders or the created "Test" guarantees at
                    // least one item here.
                    if (comboBaoxStepFolder.SelectedIndex < 0)
                    {
                        comboBaoxStepFolder.SelectedIndex = 0;
                    }

                    // Saves whatever ended up selected, so the next start reopens the same
                    // project.
                    BTSAuto.Write("DefaultStepManagerFolder", comboBaoxStepFolder.Text);
                }

                // 复制Application.StartupPath\StepManager\Template下的文件到新的项目目录
                
                var destTempFolder = _sysConfig.sysSet.StepManagerDir + "\\Template";
                var srcFolder = Application.StartupPath + "\\StepManager\\Template";
                // The copy runs only once per root: when the destination Template already exists
                // it was listed by the folder scan, and adding it again would duplicate the combo
                // entry. The path comparison is an exact string match.
                if (destTempFolder != srcFolder && Directory.Exists(srcFolder) && !Directory.Exists(destTempFolder))
                {
                    var d = new DirectoryInfo(destTempFolder);
                    d.Create();
                    comboBaoxStepFolder.Items.Add("Template");

                    DirectoryInfo destInfo = new DirectoryInfo(srcFolder);
                    // Only top-level files are copied, because GetFiles does not recurse into
                    // subfolders of the template.
                    foreach (FileInfo srcFile in destInfo.GetFiles())
                    {
                        var destFilePath = Path.Combine(destTempFolder, srcFile.Name);

                        File.Copy(srcFile.FullName, destFilePath);
                    }
                }

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Refills the grid with the step files of the chosen project and stores that project as
        /// the default. Files are listed from the configured root, while loading and editing use
        /// txtStepRoot.Text; InitStepManager keeps the two equal.
        /// </summary>
        private void OnComboBoxStepFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dataGridViewStep.Rows.Clear();
                if (string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text))
                    return;

                DirectoryInfo dInfo = new DirectoryInfo(_sysConfig.sysSet.StepManagerDir + "\\" + comboBaoxStepFolder.Text);
                foreach (FileInfo fi in dInfo.GetFiles())
                {
                    string strFileExtension = Path.GetExtension(fi.Name).ToLower();
                    // The extension is lowered first, so "A.XMLX" is listed the same as "a.xmlx",
                    // and any other file type is hidden.
                    if (strFileExtension != ".xmlx" && strFileExtension != ".njob")
                    {
                        continue;
                    }

                    dataGridViewStep.Rows.Add();
                    // The new cell is deselected so that filling the grid does not select a step
                    // and load it through the selection handler.
                    dataGridViewStep.Rows[dataGridViewStep.RowCount - 1].Cells[0].Selected = false;
                    dataGridViewStep.Rows[dataGridViewStep.RowCount - 1].Cells[0].Value = fi.Name;
                }

                BTSAuto.Write("DefaultStepManagerFolder", comboBaoxStepFolder.Text);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the step file behind the selected cell into the editor. Each guard returns before
        /// anything changes: no selection, a blank name, the file already open, reset mode, or
        /// CheckStepSave returning false.
        /// </summary>
        private void OnDataGridViewStep_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewStep.SelectedCells.Count <= 0)
                    return;

                if (dataGridViewStep.SelectedCells[0].Value == null || string.IsNullOrWhiteSpace(dataGridViewStep.SelectedCells[0].Value.ToString()))
                    return;

                string strStepFilePath = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text + "\\" + dataGridViewStep.SelectedCells[0].Value.ToString();

                // Re-selecting the open file returns here, so it is neither reloaded nor put
                // through the save check.
                if (strStepFilePath == StepFilePath)
                {
                    return;
                }

                if (_wndType == StepEdit.type.stepReset)
                {
                    MessageBox.Show(Resource.stepResetModeNoChangeFile, Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (!CheckStepSave())
                    return;

                Step9 stepLoad = null;
                // The extension decides the loader: .njob files are read by BTS9.NjobFile and
                // converted into a Step9, and any other name goes to the XML loader.
                if (Path.GetExtension(strStepFilePath).ToLower() == ".njob")
                {
                    BTS9.NjobFile filePneula = new BTS9.NjobFile();
                    filePneula.LoadStep(strStepFilePath);

                    stepLoad = new Step9();
                    stepLoad.ChangeFromNjob(filePneula,false);
                }
                else
                {
                    stepLoad = new XmlStep9().LoadStep(strStepFilePath);
                }
                
                // Only the XML branch can reach this, because the .njob branch always assigns a
                // newly constructed Step9.
                if (stepLoad == null)
                {
                    MessageBox.Show(Resource.loadStepFileFailed + ":" + XmlStep.ErrCode);
                    return;
                }

                // The changed flags of both the form and the step window are cleared, so the
                // freshly loaded step does not start out as unsaved.
                _isStepChanged = false;
                _stepWnd.IsStepChanged = false;
                // StepFilePath is assigned before RefreshTitle, so the title shows the new file.
                StepFilePath = strStepFilePath;
                SetStep(stepLoad);
                RefreshTitle();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A click in the empty area below the last row drops the current cell. Example: if the
        /// last row ends at Y=120, a click at Y=150 clears it, while a click at Y=100 does nothing.
        /// </summary>
        private void OnDataGridViewStep_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewStep.RowCount > 0)
                {
                    Rectangle rect = dataGridViewStep.GetRowDisplayRectangle(dataGridViewStep.RowCount - 1, false);
                    // GetRowDisplayRectangle returns an empty rectangle when the last row is
                    // scrolled out of view, and the Bottom > 0 test skips that case.
                    if (rect.Bottom > 0 && e.Y > rect.Bottom)
                    {
                        dataGridViewStepLoseFouse();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the current cell here and in the step window. With no current cell, the context
        /// menu disables copy, open, rename and delete.
        /// </summary>
        public void dataGridViewStepLoseFouse()
        {
            try
            {

                dataGridViewStep.CurrentCell = null;

                _stepWnd.dataGridViewLoseFouse();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lets the user pick a new root folder, starting in the folder last stored under
        /// StepEditRoot in BTS.ini when that folder still exists.
        /// </summary>
        private void OnBtnStepSelectRoot_Click(object sender, EventArgs e)
        {
            try
            {
                CommonOpenFileDialog dlg = new CommonOpenFileDialog();
                dlg.IsFolderPicker = true;
                dlg.DefaultFileName = txtStepRoot.Text;

                string strStepEditRootPath = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "StepEditRoot", "", 1024);
                if (string.IsNullOrWhiteSpace(strStepEditRootPath) == false && Directory.Exists(strStepEditRootPath))
                {
                    dlg.InitialDirectory = strStepEditRootPath;
                }

                if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    // On OK the choice is written to the ini file and to the config, and
                    // InitStepManager rescans it. This rescan also creates the Template folder
                    // under the new root when the source template exists.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "StepEditRoot", dlg.FileName);
                    _sysConfig.sysSet.StepManagerDir = dlg.FileName;
                    InitStepManager();
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Creates a project folder under the current root from the name entered in
        /// CreateStepProject, trimmed of spaces.
        /// </summary>
        private void OnBtnStepFolderAdd_Click(object sender, EventArgs e)
        {
            try
            {
                CreateStepProject dlg = new CreateStepProject(txtStepRoot.Text);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DirectoryInfo dInfo = new DirectoryInfo(txtStepRoot.Text + "\\" + dlg.ProjectName.Trim());
                    dInfo.Create();

                    dataGridViewStep.Rows.Clear();
                    comboBaoxStepFolder.Items.Add(dlg.ProjectName.Trim());
                    // Selecting the new last item triggers the listing of the still empty folder
                    // and makes it the stored default.
                    comboBaoxStepFolder.SelectedIndex = comboBaoxStepFolder.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Resource1.createProjectFailed, ex.Message));
            }
        }

        /// <summary>
        /// Sends the selected project folder to the recycle bin after a yes/no confirmation.
        /// </summary>
        private void OnBtnStepFolderDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text))
                {
                    return;
                }

                if (MessageBox.Show(Resource.makesureToDelProject, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // Any failure here is caught by the inner catch and shown to the user,
                        // before the combo or grid are changed.
                        FileSystem.DeleteDirectory(txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text,
                            UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);

                        dataGridViewStep.Rows.Clear();
                        int index = comboBaoxStepFolder.SelectedIndex;
                        comboBaoxStepFolder.Items.RemoveAt(index);
                        // Keeps the selection near the removed item. Example: with three items,
                        // deleting index 1 selects the item that moved into index 1. Deleting
                        // index 2 leaves a count of 2, so index 1 is selected. Deleting the only
                        // item selects -1, which leaves nothing selected.
                        if (index < comboBaoxStepFolder.Items.Count)
                        {
                            comboBaoxStepFolder.SelectedIndex = index;
                        }
                        else if (index - 1 < comboBaoxStepFolder.Items.Count)
                        {
                            comboBaoxStepFolder.SelectedIndex = index - 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Resource1.deleteFailed, ex.Message));
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Renames or copies the selected project, depending on the Resultt chosen in
        /// ResetStepProject. An unchanged trimmed name does nothing.
        /// </summary>
        private void OnBtnStepFolderSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text))
                {
                    return;
                }
                ResetStepProject dlg = new ResetStepProject(txtStepRoot.Text);
                dlg.ProjectName = comboBaoxStepFolder.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.ProjectName.Trim() == comboBaoxStepFolder.Text)
                        return;

                    string strSrcPath = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text;
                    string strDestPath = txtStepRoot.Text + "\\" + dlg.ProjectName.Trim();

                    if (dlg.Resultt == ResetStepProject.Result.rename)
                    {
                        Directory.Move(strSrcPath, strDestPath);

                        // When the open file was in the renamed project, the editor path and title follow it.
                        if (!string.IsNullOrEmpty(StepFilePath) && StepFilePath.StartsWith(strSrcPath + "\\"))
                        {
                            // The old root prefix is replaced and the rest is kept. Example:
                            // C:\R\A\x.xmlx with project A renamed to B becomes C:\R\B\x.xmlx. The
                            // trailing backslash in the test stops project "A" from matching "AB".
                            StepFilePath = strDestPath + StepFilePath.Substring(strSrcPath.Length);
                            RefreshTitle();
                        }

                        // The entry is replaced in place, and the grid is not refilled because the
                        // file names inside the folder are unchanged.
                        comboBaoxStepFolder.Items[comboBaoxStepFolder.SelectedIndex] = dlg.ProjectName.Trim();
                    }
                    else if (dlg.Resultt == ResetStepProject.Result.copy)
                    {
                        DirectoryInfo dInfo = new DirectoryInfo(strSrcPath);
                        DirectoryInfo targetInfo = new DirectoryInfo(strDestPath);
                        targetInfo.Create();

                        // Only top-level .xmlx and .njob files are copied. File.Copy without
                        // overwrite throws if the target already holds a file of the same name,
                        // and that error reaches the message box below.
                        foreach (FileInfo fi in dInfo.GetFiles())
                        {
                            var fileExtension = Path.GetExtension(fi.Name).ToLower();
                            if (fileExtension != ".xmlx" && fileExtension != ".njob")
                            {
                                continue;
                            }
                            
                            string srcFilePath = strSrcPath + "\\" + fi.Name;
                            string destFilePath = strDestPath + "\\" + fi.Name;

                            File.Copy(srcFilePath, destFilePath);
                        }

                        dataGridViewStep.Rows.Clear();
                        comboBaoxStepFolder.Items.Add(dlg.ProjectName.Trim());
                        comboBaoxStepFolder.SelectedIndex = comboBaoxStepFolder.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Resource1.setProjectFailed, ex.Message));
            }
        }

        /// <summary>
        /// Cancels the menu when no root or project is set. Paste is enabled only while a copied
        /// path is stored, and the file actions are enabled only while a current cell has a value.
        /// </summary>
        private void contextMenuStripStepManager_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtStepRoot.Text) || string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text))
                {
                    e.Cancel = true;
                    return;
                }

                if (string.IsNullOrWhiteSpace(_copyFilePath))
                {
                    MenuItemPaseStep.Enabled = false;
                }
                else
                {
                    MenuItemPaseStep.Enabled = true;
                }

                if (dataGridViewStep.CurrentCell == null || dataGridViewStep.CurrentCell.Value == null)
                {
                    MenuItemCopyStep.Enabled = false;
                    MenuItemOpenDir.Enabled = false;
                    MenuItemModifyStepName.Enabled = false;
                    MenuItemDeleteStep.Enabled = false;
                }
                else
                {
                    MenuItemCopyStep.Enabled = true;
                    MenuItemOpenDir.Enabled = true;
                    MenuItemModifyStepName.Enabled = true;
                    MenuItemDeleteStep.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the selected step file to the recycle bin after confirmation.
        /// </summary>
        private void OnMenuItemDeleteStep_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewStep.SelectedCells.Count == 0 || dataGridViewStep.SelectedCells[0].Value == null || string.IsNullOrWhiteSpace(dataGridViewStep.SelectedCells[0].Value.ToString()))
                {
                    return;
                }

                if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                string deleteFilePath = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text + "\\" + dataGridViewStep.SelectedCells[0].Value.ToString();
                // The row is removed only after DeleteFile returns, so a failed delete leaves the
                // grid row in place.
                var rowIndex = dataGridViewStep.SelectedCells[0].RowIndex;
                FileSystem.DeleteFile(deleteFilePath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);

                dataGridViewStep.Rows.RemoveAt(rowIndex);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnMenuItemModifyStepName_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewStep.SelectedCells.Count == 0 || dataGridViewStep.SelectedCells[0].Value == null || string.IsNullOrWhiteSpace(dataGridViewStep.SelectedCells[0].Value.ToString()))
                {
                    return;
                }

                // Collects every cell value in the grid, including the current name. The list is
                // handed to RenameStep as the existing file names.
                List<string> listStep = new List<string>();
                // 获取已存在的Step文件名
                foreach (DataGridViewRow dgvr in dataGridViewStep.Rows)
                {
                    foreach (DataGridViewCell cell in dgvr.Cells)
                    {
                        listStep.Add(cell.Value.ToString());
                    }
                }

                RenameStep dlg = new RenameStep();
                dlg.ListExistStepFileName = listStep;
                dlg.StepName = dataGridViewStep.SelectedCells[0].Value.ToString();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string strSrcPath = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text + "\\" + dataGridViewStep.SelectedCells[0].Value.ToString();
                        string strDestPath = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text + "\\" + dlg.StepName;

                        // File.Move throws if the new name already exists on disk, and the inner
                        // catch reports that error.
                        File.Move(strSrcPath, strDestPath);

                        dataGridViewStep.SelectedCells[0].Value = dlg.StepName;

                        // When the renamed file is the one open in the editor, the editor follows
                        // it. This uses an exact string comparison with the path built above.
                        if (StepFilePath == strSrcPath)
                        {
                            StepFilePath = strDestPath;
                            RefreshTitle();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Resource1.modifyStepFailed, ex.Message));
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnDataGridViewStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Control.ModifierKeys must equal Control alone, so Ctrl+Shift+C and Ctrl+Shift+V
                // fall through to the next test. The no-modifier test then rejects them as well.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C)
                {
                    OnCopyStep();
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V)
                {
                    OnPaseStep();
                }
                else if (!e.Control && !e.Alt && !e.Shift)
                {
                    // 查找名称是以当前按下的键开始的Step,作为选中项
                    int nNewCurRow = -1;
                    if (dataGridViewStep.CurrentCell != null)
                    {
                        for (int i = 0; i < dataGridViewStep.RowCount; i++)
                        {
                            // The search starts below the current row and wraps around, checking
                            // the current row last. Example: with 5 rows and current row 3, the
                            // rows tried are 4, 0, 1, 2, 3.
                            int nCurRow = dataGridViewStep.CurrentCell.RowIndex + i + 1;
                            nCurRow = nCurRow % dataGridViewStep.RowCount;
                            if (dataGridViewStep.Rows[nCurRow].Cells[colStep.Index].Value != null)
                            {
                                string str = dataGridViewStep.Rows[nCurRow].Cells[colStep.Index].Value.ToString().ToUpper();
                                if (str.Length > 0 && str.Substring(0, 1) == Key(e.KeyCode))
                                {
                                    nNewCurRow = nCurRow;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a current cell, the first match from the top wins.
                        for (int i = 0; i < dataGridViewStep.RowCount; i++)
                        {
                            if (dataGridViewStep.Rows[i].Cells[colStep.Index].Value != null)
                            {
                                string str = dataGridViewStep.Rows[i].Cells[colStep.Index].Value.ToString().ToUpper();
                                if (str.Length > 0 && str.Substring(0, 1) == Key(e.KeyCode))
                                {
                                    nNewCurRow = i;
                                    break;
                                }
                            }
                        }
                    }

                    // A key that Key maps to "" never matches, because the compared substring is
                    // always one character, so the current cell stays put.
                    if (nNewCurRow >= 0)
                    {
                        dataGridViewStep.CurrentCell = dataGridViewStep.Rows[nNewCurRow].Cells[colStep.Index];
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Maps a key to the character it types: top-row and numpad digits give "0" to "9", letters
        /// give their enum name "A" to "Z", and any other key gives "". Example: NumPad7 minus
        /// NumPad0 is 7, which gives "7".
        /// </summary>
        string Key(Keys key)
        {
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                return ((int)key - (int)Keys.D0).ToString();
            }
            else if (key >= Keys.A && key <= Keys.Z)
            {
                return key.ToString();
            }
            else if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return ((int)key - (int)Keys.NumPad0).ToString();
            }

            return "";
        }

        private void OnMenuItemCopyStep_Click(object sender, EventArgs e)
        {
            try
            {
                OnCopyStep();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copy only stores the full path of the current step. The file is read when pasting, so a
        /// file deleted or renamed in between makes the later File.Copy throw.
        /// </summary>
        private void OnCopyStep()
        {
            if (dataGridViewStep.CurrentCell != null
                    && dataGridViewStep.CurrentCell.Value != null
                    && !string.IsNullOrWhiteSpace(txtStepRoot.Text)
                    && !string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text))
            {
                _copyFilePath = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text + "\\" + dataGridViewStep.CurrentCell.Value.ToString();
            }
        }

        private void OnMenuItemPaseStep_Click(object sender, EventArgs e)
        {
            try
            {
                OnPaseStep();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pastes the stored file into the current project. Callers catch any IO error from the
        /// copies.
        /// </summary>
        private void OnPaseStep()
        {
            var pasteFilePath = string.Empty;
            if (!string.IsNullOrWhiteSpace(_copyFilePath)
                && !string.IsNullOrWhiteSpace(txtStepRoot.Text)
                    && !string.IsNullOrWhiteSpace(comboBaoxStepFolder.Text))
            {
                string strDestFolder = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text;
                string strSrcFolder = Path.GetDirectoryName(_copyFilePath);

                // 粘贴到本目录中,新建副本文件
                if (strDestFolder == strSrcFolder)
                {
                    pasteFilePath = GetCounterpartPath(_copyFilePath);
                    File.Copy(_copyFilePath, pasteFilePath);
                }
                else
                {
                    pasteFilePath = strDestFolder + "\\" + Path.GetFileName(_copyFilePath);
                    if (File.Exists(pasteFilePath))
                    {
                        if (MessageBox.Show(Resource.overWriteExistFile, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            File.Copy(_copyFilePath, pasteFilePath, true);
                        }

                        // After an overwrite or a refusal, the file already has a grid row, so
                        // clearing the path stops a duplicate row from being added.
                        pasteFilePath = string.Empty;
                    }
                    else
                    {
                        File.Copy(_copyFilePath, pasteFilePath);
                    }

                }

                if (!string.IsNullOrWhiteSpace(pasteFilePath))
                {
                    // The new row is appended at the end, not in any sorted position.
                    dataGridViewStep.Rows.Add();
                    dataGridViewStep.Rows[dataGridViewStep.RowCount - 1].Cells[0].Value = System.IO.Path.GetFileName(pasteFilePath);
                }

            }
        }

        /// <summary>
        /// Builds an unused name for a copy in the same folder: the base name plus " - " and the
        /// counterpart resource string, then " (2)", " (3)" and so on. Example: if a - X.xmlx
        /// exists, a - X (2).xmlx is tried next. The counter starts at 2 because it is incremented
        /// before its first use.
        /// </summary>
        private string GetCounterpartPath(string strPath)
        {
            string strExtension = Path.GetExtension(strPath);
            // Removing the extension by length keeps the directory part. A name with no extension
            // has an empty extension and stays whole.
            string strPathNoExtension = strPath.Substring(0, strPath.Length - strExtension.Length);
            strPathNoExtension = strPathNoExtension + " - " + Resource.counterpart;
            string strNewPath = strPathNoExtension + strExtension;
            if (File.Exists(strNewPath) == false)
            {
                return strNewPath;
            }

            int i = 1;
            while (File.Exists(strNewPath))
            {
                i++;
                strNewPath = strPathNoExtension + " (" + i.ToString() + ")" + strExtension;
            }

            return strNewPath;
        }

        /// <summary>
        /// Opens Explorer with the selected step file highlighted, or opens only its folder when
        /// the file no longer exists. With no selected cell, SelectedCells[0] throws and the error
        /// is logged.
        /// </summary>
        private void OnMenuItemOpenDir_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = txtStepRoot.Text + "\\" + comboBaoxStepFolder.Text + "\\" + dataGridViewStep.SelectedCells[0].Value.ToString();
                if (File.Exists(filePath))
                {
                    string path = "explorer";

                    Process prc = new Process();
                    prc.StartInfo.FileName = path;
                    if (File.Exists(filePath))
                    {
                        // The /select switch makes Explorer open the containing folder with this
                        // file highlighted.
                        prc.StartInfo.Arguments = "/select,\"" + filePath + "\"";
                    }
                    else
                    {
                        prc.StartInfo.Arguments = "\"" + Path.GetDirectoryName(filePath) + "\"";
                    }

                    prc.Start();
                }
                else if (Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    Process.Start("explorer.exe", "\"" + Path.GetDirectoryName(filePath) + "\"");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            
        }
        #endregion StepManager
    }
}
