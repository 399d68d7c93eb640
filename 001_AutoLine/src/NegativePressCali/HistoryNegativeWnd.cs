/*
 * Lists the .NePC files found one folder level below a given directory in a virtual-mode grid,
 * newest first, and lets the user open or delete them. UpdataNePCFileDic rebuilds dicNePCFile
 * (file name to full path) from disk, then UpdataDataGridViewHistort copies its keys into strDirs
 * and sets the row count. The grid then pulls each cell through CellValueNeeded, which indexes
 * strDirs by row and looks up dicNePCFile. A double-click raises UpdataNegaPressCailInterface with
 * the chosen file's full path and closes the window. Delete removes the file's whole folder from
 * disk and refreshes the rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Common;
using CommonCtrl;
using System.Drawing;

namespace AutoLine.NegativePressCali
{
    /// <summary>
    /// 历史测试窗体
    /// </summary>
    public partial class HistoryNegativeWnd : Form
    {
        /// <summary>
        /// 负压校准文件集   Key=负压校准文件名，Value=全路径
        /// </summary>
        private Dictionary<string, string> dicNePCFile;

        /// <summary>
        /// Subscribers receive the full path of the file chosen by double-click.
        /// </summary>
        public delegate void UpdataNegaPressCailGridDelegate(string strPath);
        public event UpdataNegaPressCailGridDelegate UpdataNegaPressCailInterface;

        /// <summary>
        /// 负压文件存放的目录
        /// </summary>
        private string DefaultNegativePath = string.Empty;

        /// <summary>
        /// 所有负压文件
        /// </summary>
        private string[] strDirs = new string[] { };

        /// <summary>
        /// DefaultPath is the root whose subfolders are scanned for .NePC files.
        /// </summary>
        public HistoryNegativeWnd(string DefaultPath)
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;

            //负压校准文件目录路径
            DefaultNegativePath = DefaultPath; 
            // Loading here fills the grid before the window is first shown.
            UpdataNePCFileDic();
        }

        /// <summary>
        /// Copies the dictionary keys into strDirs so rows can be addressed by index. In virtual
        /// mode, setting RowCount makes the grid request each visible cell again through
        /// CellValueNeeded. A null dictionary leaves the grid untouched.
        /// </summary>
        private void UpdataDataGridViewHistort()
        {
            if (dicNePCFile == null)
                return;
            strDirs = dicNePCFile.Keys.ToArray();
            dataGridViewHistort.RowCount = strDirs.Length;
        }

        /// <summary>
        /// 更新文件集事件
        /// </summary>
        public void UpdataNePCFileDic()
        {
            // Any failure while scanning or sorting, such as a path that cannot be accessed, is
            // logged rather than thrown.
            try
            {
                dicNePCFile = new Dictionary<string, string>(); 
                string filePath = DefaultNegativePath;//获取负压历史路径
                // Creates the root if it is missing, so the scan below finds no subfolders instead
                // of failing. Only subfolders are searched: root\A\x.NePC is listed, but
                // root\x.NePC is not.
                Directory.CreateDirectory(filePath);
                DirectoryInfo TheFolder = new DirectoryInfo(filePath);
                //遍历文件夹
                foreach (DirectoryInfo NextFolder in TheFolder.GetDirectories())
                {
                    // 获得本文件夹的文件
                    foreach (string NextFile in Directory.GetFiles(NextFolder.FullName, "*.NePC"))
                    {
                        string strfileName = Path.GetFileName(NextFile);
                        // A file name already found in another subfolder is skipped; the first
                        // one found is kept.
                        if (!dicNePCFile.ContainsKey(strfileName))
                            dicNePCFile.Add(strfileName, NextFile);
                    }
                }

                //负压文件按时间排序
                var index = from objDic in dicNePCFile
                            orderby (new FileInfo(objDic.Value)).LastWriteTime descending
                            select objDic;
                // 将查询结果重新生成字典
                dicNePCFile = index.ToDictionary(pair => pair.Key,
                                                 pair => pair.Value);

                // Only a completed scan refreshes the rows.
                UpdataDataGridViewHistort();
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError(string.Format("负压历史窗体--更新获取负压目录下*.NePC文件集：{0}", ex.Message));
            }

        }

        /// <summary>
        /// 虚拟模式方法
        /// </summary>
        private void dataGridViewHistort_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Negative indexes belong to header cells, which get no value here.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                // Skips rows that have no entry in strDirs, for example when the row count and the
                // snapshot are briefly out of step.
                if (e.RowIndex >= strDirs.Length)
                    return;
                var cell = this.dataGridViewHistort.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Rows alternate colours: rows 0, 2, 4 get the tinted colour and rows 1, 3, 5 get
                // white.
                if (e.RowIndex % 2 == 0)
                    cell.Style.BackColor = Color.FromArgb(243, 251, 255);
                else
                    cell.Style.BackColor = Color.FromArgb(255, 255, 255);

                int nCol = e.ColumnIndex;
                int nRow = e.RowIndex;

                // The serial number is 1-based, so row 0 shows 1.
                if (nCol == this.colSerial.Index)
                    e.Value = nRow + 1;
                else if (nCol == this.colNPFileName.Index)
                    e.Value = strDirs[nRow];
                else if (nCol == this.colTime.Index)
                {
                    // The time is read from disk each time the cell is drawn, so it reflects the
                    // file's current last-write time.
                    FileInfo fileinfo = new FileInfo(dicNePCFile[strDirs[nRow]]);
                    e.Value = fileinfo.LastWriteTime;
                }
                return;
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError(string.Format("负压历史窗体--更新表格界面异常：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 右键菜单 删除
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception er)
            {
                LogNegaPress.LogError(er.ToString());
            }
        }

        protected void DeleteDataGridViewRow(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // The grid is found through the menu that raised the click, not through the field.
                DataGridView dgv = GetMenuDataGridView(sender);
                if (dgv == null)
                    return;
                List<DataGridViewRow> lstrows = new List<DataGridViewRow>();
                foreach (DataGridViewRow temp in dgv.SelectedRows)
                {
                    // In virtual mode, Cells[0].Value is fetched through CellValueNeeded, so this
                    // keeps only rows that have a serial number. Collecting them first avoids
                    // changing the selection while looping over it.
                    if (temp.Cells[0].Value != null && !string.IsNullOrWhiteSpace(temp.Cells[0].Value.ToString()))
                        lstrows.Add(temp);
                }
                foreach (DataGridViewRow temp in lstrows)
                {
                    string strFileName = temp.Cells[colNPFileName.Index].Value.ToString();
                    // The whole folder that holds the file is deleted recursively, together with
                    // every other file in that folder.
                    DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(dicNePCFile[strFileName]));
                    di.Delete(true);

                    this.dicNePCFile.Remove(strFileName);
                }
                // Shrinks the row count to the files that remain.
                UpdataDataGridViewHistort();
            }
            catch (Exception er)
            {
                LogNegaPress.LogError("负压历史窗体--删除数据时异常：" + er.ToString());
            }
        }

        /// <summary>
        /// 获取直接菜单的DataGridView
        /// </summary>
        protected DataGridView GetMenuDataGridView(object sender)
        {
            // Returns null unless the sender is a menu item on a context menu that was opened over
            // a DataGridView.
            var m = sender as ToolStripMenuItem;
            if (m == null) return null;
            var c = m.Owner as ContextMenuStrip;
            if (c == null) return null;
            var d = c.SourceControl as DataGridView;
            if (d == null) return null;
            return d;
        }

        /// <summary>
        /// Uses the current row, not the row under the mouse pointer. A name missing from the
        /// dictionary is ignored.
        /// </summary>
        private void dataGridViewHistort_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewRow currrow = dataGridViewHistort.CurrentRow;
            if (currrow == null)
                return;
            string strFileName = currrow.Cells[this.colNPFileName.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(strFileName))
                return;
            if (!dicNePCFile.ContainsKey(strFileName))
                return;

            // With no subscriber, nothing happens and the window stays open.
            if (this.UpdataNegaPressCailInterface != null)
            {
                this.UpdataNegaPressCailInterface(dicNePCFile[strFileName]);
                this.Close();
            }
        }
    }
}
