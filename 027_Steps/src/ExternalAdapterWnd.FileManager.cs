/*
 * Manages adapter definition files under a root directory and shows the read and write function
 * lists of the loaded adapter. Subfolders of the root are listed in comboBoxFileFolder as
 * projects. Choosing a folder fills _listFile with that folder's .json and .xml names, and the
 * virtual-mode dataGridViewFile draws its rows from that list through CellValueNeeded. Selecting a
 * row loads the file into _allPlc and records its path in _filePath, which the rename handlers
 * keep up to date. Copy, paste, rename and delete change the disk first, then update _listFile and
 * the grid's RowCount together so that row i keeps showing _listFile[i].
 */
using CommonCtrl;
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Linq;
using Common;
using System.Diagnostics;
using Newtonsoft.Json;
using Common.Resource;

namespace Steps
{
    public partial class ExternalAdapterWnd : FormEx
    {


        #region function menu

        /// <summary>
        /// Sends the selected files to the recycle bin after a Yes/No confirmation and removes
        /// their rows. Nothing happens when the folder is empty or the user declines.
        /// </summary>
        private void MenuItemDeleteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (_listFile.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask,
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }


                // Rows are handled in descending index order so that each removal leaves the lower
                // indexes still to be processed unchanged. For example, with rows 1 and 3
                // selected, row 3 is removed first and row 1 still points at the same file.
                foreach (KeyValuePair<int, DataGridViewRow> pair in NetCommWnd.GetSelectRow(dataGridViewFile, false).OrderByDescending(p => p.Key))
                {
                    // The path is built as root\folder\name from the text boxes, so it matches the
                    // folder the list was filled from.
                    FileSystem.DeleteFile(txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + _listFile[pair.Key], UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);


                    dataGridViewFile.Rows.RemoveAt(pair.Key);
                    _listFile.RemoveAt(pair.Key);
                }
                // Re-syncs the virtual grid's row count with the backing list after the removals.
                dataGridViewFile.RowCount = _listFile.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Renames the file in the first selected cell through the RenameStep dialog, moves it on
        /// disk, and updates the list, the grid and, when it is the open file, _filePath and the
        /// title.
        /// </summary>
        private void MenuItemModifyFileName_Click(object sender, EventArgs e)
        {
            try
            {
                if (_listFile.Count <= 0)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> sel = NetCommWnd.GetSelectRow(dataGridViewFile, true);
                if (sel.Count <= 0) return;

                // Collects the non-empty names of the selected rows and passes them to the dialog.
                // The bounds check skips any selected index that has no entry in _listFile.
                List<string> ListExistStepFileName = new List<string>();
                foreach (KeyValuePair<int, DataGridViewRow> pair in sel)
                {
                    if (_listFile.Count > pair.Key && !string.IsNullOrWhiteSpace(_listFile[pair.Key]))
                    {
                        ListExistStepFileName.Add(_listFile[pair.Key]);
                    }
                }
                if (ListExistStepFileName.Count <= 0) return;

                RenameStep m_IPv4List = new RenameStep();
                m_IPv4List.IsNewFileName = true;
                m_IPv4List.ListExistStepFileName = ListExistStepFileName;
                // The dialog starts from the name in the first selected cell, and that same cell
                // is the one renamed below.
                m_IPv4List.StepName = dataGridViewFile.SelectedCells[0].Value.ToString();

                if (m_IPv4List.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Both paths sit in the current folder, so only the file name changes.
                        string strOldFilePath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.SelectedCells[0].Value.ToString();
                        string strNewFilePath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + m_IPv4List.StepName;

                        // File.Move throws if the target already exists or the source is gone. The
                        // inner catch reports that in a message box, and the list and grid are
                        // left unchanged.
                        File.Move(strOldFilePath, strNewFilePath);


                        // The backing list and the grid cell both take the new name.
                        _listFile[dataGridViewFile.SelectedCells[0].RowIndex] = m_IPv4List.StepName;
                        dataGridViewFile.SelectedCells[0].Value = m_IPv4List.StepName;

                        // If the renamed file is the one being edited, _filePath follows the new
                        // name so that later saves and the title use the new path.
                        if (_filePath == strOldFilePath)
                        {
                            _filePath = strNewFilePath;
                            RefreshTitle();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format(Common.Resource.Resource1.ChangeAdapterFileFail, ex.Message));
                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Menu entry for copy. It shares OnCopyFile with the Ctrl+C key handler.
        /// </summary>
        private void MenuItemCopyFile_Click(object sender, EventArgs e)
        {
            try
            {
                OnCopyFile();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Remembers only the full path of the current cell's file in _copyFilePath, with nothing
        /// copied yet. OnPaseFile does the copy later, possibly after the user has switched to
        /// another folder.
        /// </summary>
        private void OnCopyFile()
        {
            // Requires a current cell with a value and non-blank root and folder text. Otherwise
            // the previous _copyFilePath is kept.
            if (dataGridViewFile.CurrentCell != null && dataGridViewFile.CurrentCell.Value != null
                    && !string.IsNullOrWhiteSpace(txtFileRoot.Text) && !string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
            {
                _copyFilePath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.CurrentCell.Value.ToString();
            }
        }



        private void MenuItemPaseFile_Click(object sender, EventArgs e)
        {
            try
            {
                OnPaseFile();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Copies the remembered file into the current folder and adds the new name to the grid.
        /// </summary>
        private void OnPaseFile()
        {
            string strTargetPath = string.Empty;
            if (!string.IsNullOrWhiteSpace(_copyFilePath) && !string.IsNullOrWhiteSpace(txtFileRoot.Text) && !string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
            {
                // strNodePath is the folder now shown. It is compared with the folder the file was
                // copied from.
                string strNodePath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;
                string strPaseDirectory = Path.GetDirectoryName(_copyFilePath);

                // Pasting into the source folder cannot reuse the name, so GetCounterpartPath
                // picks a free one and a new row is always added.
                if (strNodePath == strPaseDirectory)
                {
                    strTargetPath = GetCounterpartPath(_copyFilePath);
                    File.Copy(_copyFilePath, strTargetPath);
                }
                else
                {
                    // Pasting into another folder keeps the file name.
                    strTargetPath = strNodePath + "\\" + Path.GetFileName(_copyFilePath);
                    // If that name already exists, the user may overwrite it. Either way
                    // strTargetPath is cleared, because the name is already in _listFile and must
                    // not be added again.
                    if (File.Exists(strTargetPath))
                    {
                        if (MessageBox.Show(Common.Resource.Resource.overWriteExistFile, Common.Resource.Resource.ask,
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            File.Copy(_copyFilePath, strTargetPath, true);
                        }
                        strTargetPath = string.Empty;
                    }
                    else
                    {
                        File.Copy(_copyFilePath, strTargetPath);
                    }
                }


                // Only a newly created file reaches this point with a non-empty target. Appending
                // to _listFile and raising RowCount shows it as the last row.
                if (!string.IsNullOrWhiteSpace(strTargetPath))
                {
                    _listFile.Add(Path.GetFileName(strTargetPath));
                    dataGridViewFile.RowCount = _listFile.Count;
                }

            }
        }

        /// <summary>
        /// Builds a free name next to strPath by inserting " - " and the localized counterpart
        /// resource text before the extension.
        /// </summary>
        string GetCounterpartPath(string strPath)
        {
            string strEx = Path.GetExtension(strPath);
            // strNoEx is the full path without its extension, so the suffix goes before ".json" or
            // ".xml".
            string strNoEx = strPath.Substring(0, strPath.Length - strEx.Length);
            strNoEx = strNoEx + " - " + Common.Resource.Resource.counterpart;
            string strRet = strNoEx + strEx;

            if (!File.Exists(strRet))
            {
                return strRet;
            }
            // Numbering starts at 2 because the counter is incremented before first use. For
            // "a.json", the tries are "a - <counterpart>.json", then "a - <counterpart> (2).json",
            // "a - <counterpart> (3).json", and so on until a name is not found on disk.
            int i = 1;
            while (File.Exists(strRet))
            {
                i++;
                strRet = strNoEx + " (" + i.ToString() + ")" + strEx;
            }
            return strRet;
        }

        /// <summary>
        /// Opens Windows Explorer on the selected file, with the file highlighted. If the file does
        /// not exist, it opens the containing folder instead, provided that folder exists.
        /// </summary>
        private void MenuItemOpenDir_Click(object sender, EventArgs e)
        {
            try
            {

                string strSelPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.SelectedCells[0].Value.ToString();

                if (File.Exists(strSelPath))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = "explorer";

                    if (File.Exists(strSelPath))
                    {
                        // The explorer "/select," argument opens the parent folder with this file
                        // highlighted.
                        p.StartInfo.Arguments = "/select," + strSelPath;
                    }
                    else
                    {
                        p.StartInfo.Arguments = Path.GetDirectoryName(strSelPath) ?? "";
                    }

                    p.Start();
                }
                else if (Directory.Exists(Path.GetDirectoryName(strSelPath)))
                {
                    // Fallback when the file itself is missing but its folder is present.
                    System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(strSelPath));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Virtual-mode value provider for the file grid. Only the file column has a value, taken
        /// from _listFile at the same row index, and out-of-range rows are left blank.
        /// </summary>
        private void dataGridViewFile_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex != colFile.Index)
                {
                    return;
                }

                if (this._listFile == null || e.RowIndex >= this._listFile.Count)
                {
                    return;
                }
                e.Value = _listFile[e.RowIndex];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Loads the adapter file of the newly selected row, unless the selection change was caused
        /// by a folder reset or points at the file already open.
        /// </summary>
        private void dataGridViewFile_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // comboBoxFileFolder_SelectedIndexChanged sets this flag while it resets the rows.
                // The first selection change after that is consumed here and the flag is cleared,
                // so resetting the rows does not load a file.
                if (_boolLostFocus)
                {
                    _boolLostFocus = false;
                    return;
                }

                if (dataGridViewFile.SelectedCells.Count <= 0)
                {
                    return;
                }
                if (dataGridViewFile.SelectedCells[0].Value == null || string.IsNullOrWhiteSpace(dataGridViewFile.SelectedCells[0].Value.ToString()))
                {
                    return;
                }
                string strFile = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.SelectedCells[0].Value.ToString();
                // Reselecting the open file does nothing, which avoids reloading it and discarding
                // unsaved edits.
                if (strFile.Equals(_filePath))
                {
                    return;
                }

                // CheckSave is consulted before the current adapter is replaced. If it returns
                // false, the switch is abandoned and the current adapter stays loaded.
                if (!CheckSave())
                {
                    return;
                }


                // The extension is lower-cased, so ".XML" also goes to the XML loader. Every other
                // extension is parsed as JSON.
                string strEx = Path.GetExtension(strFile).ToLower();
                AdapterInfo info = null;

                if (strEx.Equals(".xml"))
                {
                    info = XmlAdapter.LoadFile(strFile);
                }
                else
                {
                    string str = File.ReadAllText(strFile);
                    info = JsonConvert.DeserializeObject<AdapterInfo>(str);
                }

                // A null result leaves _filePath and _allPlc unchanged and reports the path that
                // failed.
                if (info == null)
                {
                    MessageBox.Show(Common.Resource.Resource.LoadAdapterFileFail + ":" + strFile);
                    return;
                }

                // State is updated only after a successful load. SetAdapterInfo and RefreshTitle
                // then work from the new _allPlc and _filePath.
                _filePath = strFile;
                _allPlc = info;
                SetAdapterInfo();
                RefreshTitle();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Ctrl+C and Ctrl+V copy and paste files. A key pressed without modifiers jumps to the
        /// first file whose name starts with that letter or digit.
        /// </summary>
        private void dataGridViewFile_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Control.ModifierKeys must equal Keys.Control exactly, so Ctrl+Shift+C does not
                // count as copy.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.C)
                {
                    OnCopyFile();
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V)
                {
                    OnPaseFile();
                }
                else if (e.Control == false && e.Alt == false && e.Shift == false)
                {
                    int index = -1;
                    string strKeyCode = Key(e.KeyCode);
                    if (this._listFile.Count > 0)
                    {
                        // The first character is upper-cased, so pressing B matches "b.json" as
                        // well as "B.xml". An empty key string never matches, because a
                        // one-character substring cannot be empty.
                        index = _listFile.FindIndex(p => p.Length > 0 && p.Substring(0, 1).ToUpper() == strKeyCode);
                    }
                    if (index >= 0)
                    {
                        // Setting CurrentCell moves the selection, which raises SelectionChanged
                        // and loads the matched file.
                        dataGridViewFile.CurrentCell = dataGridViewFile.Rows[index].Cells[colFile.Index];
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Maps a key to the one-character text that Key's caller compares with file names. Keys.D0
        /// to D9 have values 48 to 57, so D7 gives "7".
        /// </summary>
        string Key(Keys key)
        {
            //字母大小写问题已无视  
            //数字/字母Key值直接转换  
            if (key >= Keys.D0 && key <= Keys.D9)//主键盘上的0-9  
            {
                return ((int)key - 48).ToString();
            }

            // Letter keys' enum names are the letters themselves, so Keys.Q gives "Q".
            if (key >= Keys.A && key <= Keys.Z)
            {
                return key.ToString();
            }
            // Keypad digits are offset from NumPad0, so NumPad4 gives "4". Any other key gives "",
            // which matches no file.
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return ((int)key - (int)Keys.NumPad0).ToString();
            }
            return "";
        }

        /// <summary>
        /// A click below the last row clears the current cell. GetRowDisplayRectangle returns an
        /// empty rectangle when that row is scrolled out of view, and the Bottom &gt; 0 test skips
        /// that case.
        /// </summary>
        private void dataGridViewFile_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                if (dataGridViewFile.RowCount > 0)
                {
                    Rectangle rectangle = dataGridViewFile.GetRowDisplayRectangle(dataGridViewFile.RowCount - 1, false);
                    if (rectangle.Bottom > 0 && e.Y > rectangle.Bottom)
                    {
                        dataGridView1LoseFouse();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region dataGridViewFile

        /// <summary>
        /// With no current cell, no file row stays highlighted. The loaded adapter stays as it is.
        /// </summary>
        private void dataGridView1LoseFouse()
        {
            dataGridViewFile.CurrentCell = null;
        }

        /// <summary>
        /// Empty handler. While it is attached, the grid does not show its default error dialog for
        /// data errors.
        /// </summary>
        private void dataGridViewFile_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// Lets the user choose a new root folder, starting in the folder last stored in BTS.ini
        /// when that folder still exists. A confirmed choice is stored back and the file manager is
        /// rebuilt for it.
        /// </summary>
        private void btnSelectRoot_Click(object sender, EventArgs e)
        {
            try
            {
                CommonOpenFileDialog dialog = new CommonOpenFileDialog();
                dialog.IsFolderPicker = true;
                dialog.DefaultFileName = txtFileRoot.Text;


                string strDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "AdapterEditRoot", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDir) && Directory.Exists(strDir))
                {
                    dialog.InitialDirectory = strDir;
                }

                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "AdapterEditRoot", dialog.FileName);
                    txtFileRoot.Text = dialog.FileName;
                    InitFileManager();

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the folder list for the root in txtFileRoot and selects a folder, which fills
        /// the file grid. With bLoad true, it reselects the last opened adapter file instead of the
        /// first row.
        /// </summary>
        private void InitFileManager(bool bLoad = false)
        {
            try
            {
                // A blank or missing root falls back to the AdapterFileManager folder beside the
                // executable. Create() makes it if needed and does nothing if it already exists.
                if (string.IsNullOrWhiteSpace(txtFileRoot.Text) || !Directory.Exists(txtFileRoot.Text))
                {
                    txtFileRoot.Text = Application.StartupPath + @"\AdapterFileManager";
                }
                if (!string.IsNullOrWhiteSpace(txtFileRoot.Text))
                {
                    DirectoryInfo dir = new DirectoryInfo(txtFileRoot.Text);
                    dir.Create();
                    List<DirectoryInfo> listDir = dir.GetDirectories().ToList();
                    comboBoxFileFolder.Items.Clear();
                    _listFile.Clear();
                    dataGridViewFile.RowCount = 0;

                    if (listDir.Count > 0)
                    {
                        // The folder remembered under DefaultAdapterFileManagerFolder is selected
                        // again when a subfolder of that name is found.
                        string strKeep = BTSAuto.Read(@"DefaultAdapterFileManagerFolder", "", 1024);
                        foreach (var d in listDir)
                        {
                            comboBoxFileFolder.Items.Add(d.Name);
                            if (d.Name.Equals(strKeep))
                            {
                                comboBoxFileFolder.Text = d.Name;
                            }
                        }
                    }
                    else
                    {
                        // An empty root gets a "Test" project, so there is always at least one
                        // folder to select.
                        DirectoryInfo d = new DirectoryInfo(txtFileRoot.Text + "\\" + "Test");
                        d.Create();
                        comboBoxFileFolder.Items.Add("Test");
                    }
                    // If no saved folder matched, the first folder is chosen. Setting
                    // SelectedIndex raises SelectedIndexChanged, which lists that folder's files.
                    if (comboBoxFileFolder.SelectedIndex < 0)
                    {
                        comboBoxFileFolder.SelectedIndex = 0;
                    }

                    BTSAuto.Write(@"DefaultAdapterFileManagerFolder", comboBoxFileFolder.Text);
                    // Selecting the first row on a plain refresh loads that file through
                    // SelectionChanged. On a load, the bLoad block below makes the choice instead.
                    if (dataGridViewFile.RowCount > 0 && !bLoad)
                    {
                        dataGridViewFile.CurrentCell = dataGridViewFile.Rows[0].Cells[0];
                    }
                }
                // When the root is not the default AdapterFileManager folder, the Template files
                // shipped under the default folder are copied into a new Template project. This
                // happens only once, because it is skipped as soon as the target folder exists.
                string targetFolder = txtFileRoot.Text + "\\" + "Template";
                string sourceFolder = Application.StartupPath + "\\AdapterFileManager" + "\\" + "Template";
                if (targetFolder != sourceFolder && Directory.Exists(sourceFolder) && !Directory.Exists(targetFolder))
                {
                    DirectoryInfo tt = new DirectoryInfo(targetFolder);
                    tt.Create();
                    comboBoxFileFolder.Items.Add("Template");

                    DirectoryInfo sourceFolderInfo = new DirectoryInfo(sourceFolder);
                    foreach (FileInfo fi in sourceFolderInfo.GetFiles())
                    {
                        string path2 = Path.Combine(targetFolder, fi.Name);
                        File.Copy(fi.FullName, path2);
                    }
                }


                // Restores the last opened file from LastAdapterFile, but only when it lies in the
                // folder now shown. Otherwise the first row is selected if any rows exist.
                if (bLoad)
                {
                    string strFile = BTSAuto.Read(@"LastAdapterFile", "", 1024);

                    string strDir = Path.GetDirectoryName(strFile);
                    string strDefDir = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;

                    if (strDir.Equals(strDefDir))
                    {
                        string strName = Path.GetFileName(strFile);
                        int index = _listFile.IndexOf(strName);
                        if (index != -1)
                        {
                            dataGridViewFile.CurrentCell = dataGridViewFile.Rows[index].Cells[colFile.Name];
                        }
                        else
                        {
                            dataGridViewFile.CurrentCell = dataGridViewFile.Rows[0].Cells[0];
                        }
                    }
                    else if (dataGridViewFile.RowCount > 0)
                    {
                        dataGridViewFile.CurrentCell = dataGridViewFile.Rows[0].Cells[0];
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Lists the .json and .xml files (extension case ignored) of the chosen folder into
        /// _listFile, resizes the grid to match, leaves no row current, and remembers the folder
        /// for the next start.
        /// </summary>
        private void comboBoxFileFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing before the blank-text check means a blank folder leaves an empty grid
                // rather than the previous folder's files.
                _listFile.Clear();
                dataGridViewFile.RowCount = 0;
                dataGridViewFile.CurrentCell = null;

                if (string.IsNullOrWhiteSpace(this.comboBoxFileFolder.Text))
                {
                    return;
                }
                DirectoryInfo dir = new DirectoryInfo(txtFileRoot.Text + "\\" + comboBoxFileFolder.Text);

                foreach (var f in dir.GetFiles())
                {
                    string strEx = Path.GetExtension(f.Name).ToLower();
                    if (!strEx.Equals(".json") && !strEx.Equals(".xml"))
                    {
                        continue;

                    }
                    _listFile.Add(f.Name);
                }
                // Raises the flag while RowCount and CurrentCell change, so that SelectionChanged
                // does not load a file from the new folder just because the rows changed.
                _boolLostFocus = true;

                dataGridViewFile.RowCount = _listFile.Count;
                dataGridViewFile.CurrentCell = null;

                _boolLostFocus = false;

                BTSAuto.Write(@"DefaultAdapterFileManagerFolder", comboBoxFileFolder.Text);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }



        /// <summary>
        /// Creates a new project subfolder from the CreateStepProject dialog and selects it. The
        /// new folder is added at the end of the list and selected, which lists its files through
        /// SelectedIndexChanged. Failures are shown to the user instead of being logged.
        /// </summary>
        private void btnFolderAdd_Click(object sender, EventArgs e)
        {
            try
            {
                CreateStepProject project = new CreateStepProject(txtFileRoot.Text);
                if (project.ShowDialog() == DialogResult.OK)
                {
                    DirectoryInfo dir = new DirectoryInfo(txtFileRoot.Text + "\\" + project.ProjectName.Trim());
                    dir.Create();
                    _listFile.Clear();
                    dataGridViewFile.RowCount = 0;

                    comboBoxFileFolder.Items.Add(project.ProjectName.Trim());
                    comboBoxFileFolder.SelectedIndex = comboBoxFileFolder.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.createProjectFailed, ex.Message));
            }
        }

        /// <summary>
        /// Sends the selected project folder to the recycle bin after confirmation, then selects a
        /// neighbouring folder.
        /// </summary>
        private void btnFolderDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.comboBoxFileFolder.Text))
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makesureToDelProject, Common.Resource.Resource.ask,
                   System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        FileSystem.DeleteDirectory(txtFileRoot.Text + "\\" + comboBoxFileFolder.Text, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                        _listFile.Clear();
                        dataGridViewFile.RowCount = 0;

                        // After removal, the item that moved into the old index is selected, or
                        // else the previous one. For example, removing index 2 of three leaves two
                        // items and selects index 1. Removing the only item sets index -1, which
                        // leaves nothing selected.
                        int index = comboBoxFileFolder.SelectedIndex;
                        comboBoxFileFolder.Items.RemoveAt(index);
                        if (index < comboBoxFileFolder.Items.Count)
                        {
                            comboBoxFileFolder.SelectedIndex = index;
                        }
                        else if (index - 1 < comboBoxFileFolder.Items.Count)
                        {
                            comboBoxFileFolder.SelectedIndex = index - 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format(Common.Resource.Resource1.deleteFailed, ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Renames or copies the current project folder under a new name from the ResetStepProject
        /// dialog. An unchanged name does nothing.
        /// </summary>
        private void btnFolderSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.comboBoxFileFolder.Text))
                {
                    return;
                }
                ResetStepProject project = new ResetStepProject(txtFileRoot.Text);
                project.ProjectName = comboBoxFileFolder.Text;
                if (project.ShowDialog() == DialogResult.OK)
                {
                    if (project.ProjectName.Trim() == comboBoxFileFolder.Text)
                    {
                        return;
                    }
                    string strSourceDir = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;
                    string strTargetDir = txtFileRoot.Text + "\\" + project.ProjectName.Trim();
                    if (project.Resultt == ResetStepProject.Result.rename)
                    {
                        Directory.Move(strSourceDir, strTargetDir);
                        // Renaming keeps an open file's path valid by swapping the folder prefix.
                        // For example, root\A\x.json becomes root\B\x.json when A is renamed to B.
                        if (!string.IsNullOrEmpty(_filePath) && _filePath.StartsWith(strSourceDir + "\\"))
                        {
                            _filePath = strTargetDir + _filePath.Substring(strSourceDir.Length);
                            RefreshTitle();
                        }
                        // Replacing the combo item in place keeps the same index selected under
                        // the new name.
                        comboBoxFileFolder.Items[comboBoxFileFolder.SelectedIndex] = project.ProjectName.Trim();
                    }
                    else if (project.Resultt == ResetStepProject.Result.copy)
                    {
                        // The copy takes only the top-level .json and .xml files. File.Copy
                        // without overwrite throws if the target folder already holds a file of
                        // the same name.
                        DirectoryInfo sourceDir = new DirectoryInfo(strSourceDir);
                        DirectoryInfo targetDir = new DirectoryInfo(strTargetDir);
                        targetDir.Create();
                        foreach (var f in sourceDir.GetFiles())
                        {
                            string strEx = Path.GetExtension(f.Name).ToLower();
                            if (!strEx.Equals(".json") && !strEx.Equals(".xml"))
                            {
                                continue;

                            }
                            string path = strSourceDir + "\\" + f.Name;
                            string path2 = strTargetDir + "\\" + f.Name;

                            File.Copy(path, path2);
                        }
                        _listFile.Clear();
                        dataGridViewFile.Rows.Clear();
                        // The copy is added as the last project and selected, which lists its
                        // files.
                        comboBoxFileFolder.Items.Add(project.ProjectName.Trim());
                        comboBoxFileFolder.SelectedIndex = comboBoxFileFolder.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.setProjectFailed, ex.Message));
            }
        }

        #endregion



        /// <summary>
        /// Edits the adapter's read functions in GlobalFunCmdSet. The dialog receives
        /// ListReadElement and the result of ReadFuns.Clone(), and its ReadFun result replaces
        /// ReadFuns only when OK is returned.
        /// </summary>
        private void btnGlobalFunCmdRead_Click(object sender, EventArgs e)
        {
            try
            {
                _allPlc.GetElement();
                var wnd = new GlobalFunCmdSet(_allPlc.ListReadElement, _allPlc.ReadFuns.Clone());
                wnd.EnableEdit = this._enableEdit;
                if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _allPlc.ReadFuns = wnd.ReadFun;
                    if (wnd.IsChanged)
                    {
                        // A reported change is routed through the same handler as text edits.
                        txt_TextChanged(sender, e);
                    }
                    // Setting RowCount to 0 and back makes the virtual grid ask again for every
                    // cell, even when the count is unchanged.
                    dataGridViewFunRead.RowCount = 0;
                    dataGridViewFunRead.RowCount = _allPlc.ReadFuns.ListReadFunItem.Count;
                    // The current read item is taken again from the new list at the current row,
                    // or cleared when that row no longer exists. This keeps _currReadFunItem
                    // pointing into the replaced ReadFuns.
                    if (dataGridViewFunRead.CurrentCell != null && _allPlc.ReadFuns.ListReadFunItem.Count > dataGridViewFunRead.CurrentCell.RowIndex)
                    {
                        _currReadFunItem = _allPlc.ReadFuns.ListReadFunItem[dataGridViewFunRead.CurrentCell.RowIndex];
                    }
                    else
                    {
                        _currReadFunItem = null;
                    }
                    RefreshFunRead();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode values for the read-function grid: a 1-based row number, the function name
        /// and the unit. Columns from colFunReadFill onward and rows past the list stay blank.
        /// </summary>
        private void dataGridViewFunRead_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= colFunReadFill.Index)
                {
                    return;
                }
                if (_allPlc == null || _allPlc.ReadFuns == null || !_allPlc.ReadFuns.HasValue())
                {
                    return;
                }
                var list = _allPlc.ReadFuns.ListReadFunItem;
                if (e.RowIndex >= list.Count)
                {
                    return;
                }
                ReadFunItems item = list[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colFunReadFunName.Index)
                {
                    e.Value = item.FunName;
                }
                else if (e.ColumnIndex == colFunReadUnit.Index)
                {
                    e.Value = item.Unit;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clicking a read-function row makes it the current item. RefreshFunRead then redisplays
        /// the views for that item.
        /// </summary>
        private void dataGridViewFunRead_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                _currReadFunItem = _allPlc.ReadFuns.ListReadFunItem[e.RowIndex];
                RefreshFunRead();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        private void dataGridViewFunRead_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// Virtual-mode values for the elements of _currReadFunItem: a 1-based row number, the PLC
        /// text, the level index and the name. The grid stays blank when no function item is
        /// current.
        /// </summary>
        private void dataGridViewFunReadCollection_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= colFunReadCollectionFill.Index)
                {
                    return;
                }
                if (_currReadFunItem == null)
                {
                    return;
                }

                if (e.RowIndex >= _currReadFunItem.ListReadItem.Count)
                {
                    return;
                }
                AdapterReadElement item = _currReadFunItem.ListReadItem[e.RowIndex];
                if (e.ColumnIndex == colFunReadCollectionIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colFunReadCollectionPlc.Index)
                {
                    e.Value = item.GetPlcString();
                }
                else if (e.ColumnIndex == colFunReadCollectionLevelIndex.Index)
                {
                    e.Value = item.LevelIndex.ToString();
                }
                else if (e.ColumnIndex == colFunReadCollectionName.Index)
                {
                    e.Value = item.Name;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void dataGridViewFunReadCollection_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// The write-function counterpart of btnGlobalFunCmdRead_Click. It passes ListWriteElement
        /// and the result of WriteFuns.Clone(), and assigns WriteFun back only on OK.
        /// </summary>
        private void btnGlobalFunCmdWrite_Click(object sender, EventArgs e)
        {
            try
            {
                _allPlc.GetElement();
                var wnd = new GlobalFunCmdSet(_allPlc.ListWriteElement, _allPlc.WriteFuns.Clone());
                wnd.EnableEdit = this._enableEdit;
                if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _allPlc.WriteFuns = wnd.WriteFun;
                    if (wnd.IsChanged)
                    {
                        txt_TextChanged(sender, e);
                    }
                    // Resetting RowCount through 0 forces every cell to be requested again.
                    // _currWriteItem is then taken again from the replaced list, or set to null.
                    dataGridViewFunWrite.RowCount = 0;
                    dataGridViewFunWrite.RowCount = _allPlc.WriteFuns.ListWriteFunItem.Count;
                    if (dataGridViewFunWrite.CurrentCell != null && _allPlc.WriteFuns.ListWriteFunItem.Count > dataGridViewFunWrite.CurrentCell.RowIndex)
                    {
                        _currWriteItem = _allPlc.WriteFuns.ListWriteFunItem[dataGridViewFunWrite.CurrentCell.RowIndex];
                    }
                    else
                    {
                        _currWriteItem = null;
                    }
                    RefreshFunWrite();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode values for the write-function grid: a 1-based row number, the function name
        /// and the unit. Columns from colFunWriteFill onward and rows past the list stay blank.
        /// </summary>
        private void dataGridViewFunWrite_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= colFunWriteFill.Index)
                {
                    return;
                }
                if (_allPlc == null)
                {
                    return;
                }
                var list = _allPlc.WriteFuns.ListWriteFunItem;


                if (e.RowIndex >= list.Count)
                {
                    return;
                }
                WriteFunItems item = list[e.RowIndex];

                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colFunWriteFunName.Index)
                {
                    e.Value = item.FunName;
                }
                else if (e.ColumnIndex == colFunWriteUnit.Index)
                {
                    e.Value = item.Unit;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clicking a write-function row makes it _currWriteItem, and RefreshFunWrite redisplays
        /// the views for that item.
        /// </summary>
        private void dataGridViewFunWrite_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                _currWriteItem = _allPlc.WriteFuns.ListWriteFunItem[e.RowIndex];
                RefreshFunWrite();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        private void dataGridViewFunWrite_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
