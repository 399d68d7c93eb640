/*
 * Lets the user pick or create a formation catalog, kept as one subfolder per catalog under a root
 * path given to the constructor. The constructor loads the root's subfolders into
 * listDirFormationName, newest first, and sizes a virtual-mode grid; the grid then pulls each
 * cell's text through CellValueNeeded. Creating a name with the button or choosing one by
 * double-click both run IsUseTestID, which checks the local folder for XML files and the server's
 * test table. If the name is taken, the user is asked to confirm. The name is then handed to
 * PassByValue and the form closes. Node and Client must be set before those actions. Deleting
 * folders from the context menu reloads the list from disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BTS;
using Common;
using Common.Resource;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// 整柜启动--新建化成目录窗体
    /// </summary>
    public partial class NewICCatalog : Form
    {
        #region 成员变量...
        /// <summary>
        /// Device whose DevID the second part of a new catalog name must match; btnNewIC_Click
        /// dereferences it, so it must be set before the user clicks New.
        /// </summary>
        private NodeEx _node;
        /// <summary>
        /// 设备对象
        /// </summary>
        public NodeEx Node { get => _node; set => _node = value; }

        /// <summary>
        /// 缺省的化成文件存储路径
        /// </summary>
        private string DefaultFormPath = @"C:\Cycler_FHB";

        /// <summary>
        /// 化成名称目录下的目件文件夹
        /// </summary>
        private System.Collections.Generic.List<DirectoryInfo> listDirFormationName = new System.Collections.Generic.List<DirectoryInfo>();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_defaultFormPath">化成文件路径</param>
        public NewICCatalog(String _defaultFormPath)
        {
            // Controls must exist before RefreshLanguage writes their captions.
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;

            //初始化窗体显示方式
            RefreshLanguage();
            // Assigned before UpdateDirFormationName, which reads it; until then the field holds
            // its initializer value.
            DefaultFormPath = _defaultFormPath;

            //更新化成目录数据
            UpdateDirFormationName();
        }
        /// <summary>
        /// Server connection whose version and address IsUseTestID uses; if it is unset when a name
        /// is created or chosen, that check throws and the calling handler only logs the error.
        /// </summary>
        private Network.Client _client;

        /// <summary>
        /// The Client
        /// </summary>
        public Network.Client Client
        {
            get
            {
                return _client;
            }
            set
            {
                _client = value;
            }
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Replaces the designer's fixed captions with resource strings; the example name in
            // the hint stays literal.
            lblFormationCatalog.Text = Common.Resource.Resource.Cataloging + ":";
            btnNewFormationCatalog.Text = Common.Resource.Resource.New;
            lblReference.Text = $"({Common.Resource.Resource.ReferenceFormatSuchAs}:AG-1101-0407-1)";
        }

        /// <summary>
        /// 更新化成目录界面数据
        /// </summary>
        private void UpdateDirFormationName()
        {
            string dirPath = DefaultFormPath;
            // Creates the root if it is missing, with no effect when it exists, so GetDirectories
            // below does not fail on a first run.
            Directory.CreateDirectory(dirPath);
            DirectoryInfo path = new DirectoryInfo(dirPath);
            listDirFormationName = path.GetDirectories().ToList();
            // Only immediate subfolders count as catalogs; they are re-sorted by LastWriteTime,
            // newest first, so row 0 is the most recently changed folder.
            var _dirlist = from objDic in listDirFormationName
                           orderby objDic.LastWriteTime descending
                           select objDic;
            listDirFormationName = _dirlist.ToList();

            // Rows are not filled here; resizing RowCount makes the virtual grid ask for its
            // values again.
            UpdataDataGridViewManageICCatalog();
        }

        /// <summary>
        /// 刷新化成目录表格
        /// </summary>
        private void UpdataDataGridViewManageICCatalog()
        {
            if (listDirFormationName == null)
            {
                return;
            }
            //重新读取表格数据
            dataGridViewManageICCatalog.RowCount = listDirFormationName.Count;
        }


        /// <summary>
        /// 化成目录获取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewManageICCatalog_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                //初始化行索引和列索引
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                //判断行索引是否超出数据范围
                if (listDirFormationName == null || e.RowIndex >= listDirFormationName.Count)
                {
                    return;
                }
                // The virtual grid raises this for each cell it needs; indexes outside the list
                // are ignored above, so a RowCount larger than the list cannot index past it.
                DataGridViewCell cell = dataGridViewManageICCatalog.Rows[e.RowIndex].Cells[e.ColumnIndex];

                //设定指定行的颜色
                if (e.RowIndex % 2 == 0)
                {
                    // Backgrounds alternate by index: even rows (0, 2, …) get the tint, odd rows
                    // are white.
                    cell.Style.BackColor = System.Drawing.Color.FromArgb(243, 251, 255);

                }
                else
                {
                    cell.Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                }

                //定义单元格
                int clnIndex = e.ColumnIndex;
                int rowIndex = e.RowIndex;

                //显示化成目录
                if (clnIndex == colSerial.Index)
                {
                    // The serial is one-based: row 0 shows 1.
                    e.Value = rowIndex + 1;
                }
                else if (clnIndex == colFormationName.Index)
                {
                    e.Value = listDirFormationName[rowIndex].Name;
                }
                else if (clnIndex == colTime.Index)
                {
                    // Shows the folder's LastWriteTime, the same value the list is sorted by.
                    e.Value = listDirFormationName[rowIndex].LastWriteTime;
                }
            }
            catch (Exception objException)
            {
                // A failure is only logged, and the cell keeps whatever value was set before the
                // error.
                Common.LogNegaPress.LogError(string.Format("整柜启动-新建化成目录窗体--更新表格界面异常：{0}", objException.Message));
            }
        }

        /// <summary>
        /// 新建化成目录
        /// </summary>
        private void btnNewIC_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is used as typed, untrimmed, both as the folder name and as the name
                // passed out.
                string sICCatalogNumbel = txtFormationCatalog.Text;

                //判断是否输入目录名称
                if (string.IsNullOrWhiteSpace(sICCatalogNumbel))
                {
                    //提示不输入化成名称
                    MessageBox.Show(String.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.Cataloging), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // At least four dash-separated parts are required: "AG-1101-0407-1" gives four and
                // passes, while "AG-1101-0407" gives three and is rejected. Extra parts are
                // allowed.
                string[] strSplit = sICCatalogNumbel.Split('-');

                //判断输入的长度不小于4
                if (strSplit.Length < 4)
                {
                    //提示目录格式输入错误
                    MessageBox.Show(String.Format(Common.Resource.Resource1.inputFormatErr, Common.Resource.Resource.Cataloging), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //判断化成名称字符串中的机器ID
                string devID = _node.DevID.ToString();

                //机器号可能以机器号命名
                string deviceName = System.Environment.MachineName;
                // If the machine name contains a dash, only its second part is kept: "PC-07" and
                // "PC-07-A" both give "07", while a name without dashes is used whole.
                string[] arrDevSplit = deviceName.Split('-');
                if (arrDevSplit.Length > 1)
                {
                    deviceName = arrDevSplit[1];
                }
                string machineName = deviceName + devID;
                // The second part of the input must equal either the bare DevID or that machine
                // part followed by DevID. With DevID 3 and machine "PC-07", both "AG-3-0407-1" and
                // "AG-073-0407-1" pass. The comparison is case-sensitive.
                if (!(string.Equals(strSplit[1], devID) || string.Equals(strSplit[1], machineName)))
                {
                    MessageBox.Show(Common.Resource.Resource.CatalogingDevIDNotNorrect, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //定义化成存储路径
                string strPath = DefaultFormPath + sICCatalogNumbel;

                //判断服务器是否使用过tableID
                if (this.IsUseTestID(sICCatalogNumbel))
                {
                    // A name already in use only warns: Yes reuses it, while No returns and leaves
                    // the form open.
                    DialogResult dialogResult = MessageBox.Show(String.Format(Common.Resource.Resource1.formationNameAlreadyUsed, sICCatalogNumbel), Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // The path is the root and the name joined directly, with no separator added; an
                // existing folder is kept as it is.
                if (!Directory.Exists(strPath))
                {
                    //在文件夹下新建文件
                    Directory.CreateDirectory(strPath);
                }         

                //将化成名称传出去
                PassByValue.Invoke(sICCatalogNumbel);
                
                // Closing happens only after PassByValue returns; if the delegate is unassigned
                // its call throws, the catch below logs it, and the form stays open.
                this.Close();
            }
            catch (Exception objException)
            {
                Common.LogFile.LogErr(string.Format("整柜启动-新建化成目录窗体--新建目录时错误：{0}", objException.Message));
            }
        }

        /// <summary>
        /// 判断是否使用过目录名称
        /// </summary>
        /// <param name="strICNumbel"></param>
        /// <returns></returns>
        private Boolean IsUseTestID(string strICNumbel)
        {
            #region 判断本地化成目录中是否存在本次新建的ID
            // Builds the same root-plus-name path as the create path, so both look at the same
            // folder.
            DirectoryInfo di = new DirectoryInfo(DefaultFormPath + strICNumbel);
            //判断目录中是否存在文件
            FileInfo[] newFileInfos;
            if (di.Exists)
            {
                // Any .xml file directly in the folder marks the name as used, and the loop
                // returns on the first one. An empty or missing folder falls through to the server
                // check.
                newFileInfos = di.GetFiles("*.xml");
                foreach (FileInfo newFileInfo in newFileInfos)
                {
                    //本地化成目录中已经存在新信息，返回存在
                    return true;
                }
            }
            #endregion

            #region 判断服务器是否使用过tableID

            string strTableName = "test_note";
            // Servers reporting SvrVersion 2048 or higher keep names in table "test"; older ones
            // use "test_note".
            if (_client.SvrVersion >= 2048)
            {
                strTableName = "test";
            }
            // Backslashes and single quotes are doubled so the name sits inside the quoted SQL
            // literal as typed; a null name becomes empty.
            string strSafeName = (strICNumbel ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            string strSQL = "SELECT COUNT(*) FROM " + strTableName + " WHERE test_name='" + strSafeName + "';";
            // The result is parsed for its count(*) value, and anything other than "0" counts as
            // used. Both this and the local check return true, so callers cannot tell which one
            // matched.
            if (Sql.ParseStr(Common.MySqlHelper.Execute(_client.SvrIP, strSQL), 0, "count(*)") != "0")
            {
                return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// 删除指定余下菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the menu item on as sender, which DeleteDataGridViewRow needs to find the
                // grid the menu was opened on.
                this.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception objException)
            {
                LogNegaPress.LogError(objException.ToString());
            }
        }

        /// <summary>
        /// 删除选中行对应的化成目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DeleteDataGridViewRow(Object sender, EventArgs e)
        {
            try
            {
                //确认是否删除表格内容
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The confirmation comes first; answering No, or a sender that does not lead to a
                // grid, deletes nothing.
                DataGridView dgv = GetMenuDataGridView(sender);
                if (dgv == null)
                {
                    return;
                }

                //获取要删除的行
                System.Collections.Generic.List<DataGridViewRow> list = new System.Collections.Generic.List<DataGridViewRow>();
                System.Collections.IEnumerator enumerator = dgv.SelectedRows.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataGridViewRow row = (DataGridViewRow)enumerator.Current;
                    // In virtual mode, reading Cells[0].Value pulls the serial through
                    // CellValueNeeded, so rows inside the list pass and rows without a value are
                    // skipped.
                    if (row.Cells[0].Value != null && !string.IsNullOrWhiteSpace(row.Cells[0].Value.ToString()))
                    {
                        list.Add(row);
                    }
                }


                // Each row's name maps to root plus name, and that folder is removed with all its
                // contents, with no prompt per folder. If one delete throws, the remaining folders
                // are skipped and the list is not reloaded.
                foreach (DataGridViewRow row in list)
                {
                    string strFormationName = row.Cells[colFormationName.Index].Value.ToString();
                    string strPath = DefaultFormPath + strFormationName;
                    DirectoryInfo formationCatalog = new DirectoryInfo(strPath);

                    formationCatalog.Delete(true);
                }

                //刷新表格
                UpdateDirFormationName();

            }
            catch (Exception objException)
            {
                Common.LogNegaPress.LogError("整柜启动-新建化成目录窗体--删除数据时异常：" + objException.ToString());
            }
        }

        /// <summary>
        /// 获取菜单的DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        protected DataGridView GetMenuDataGridView(Object sender)
        {
            // Walks from the menu item to its owning ContextMenuStrip and then to SourceControl,
            // the control the menu was opened over. It returns null at the first link that is
            // missing or of another type.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return null;
            }

            ContextMenuStrip menuStrip = item.Owner as ContextMenuStrip;
            if (menuStrip == null)
            {
                return null;
            }

            DataGridView dgv = menuStrip.SourceControl as DataGridView;
            if (dgv == null)
            {
                return null;
            }

            return dgv;
        }

        /// <summary>
        /// 右键菜单复制选中单元格内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                //获取选中单元格
                DataGridViewCell cell = dataGridViewManageICCatalog.CurrentCell;
                // With no current cell, nothing is copied.
                if (cell == null)
                {
                    return;
                }

                int rowIndex = cell.RowIndex;
                // Copies the catalog name from the current cell's row, whichever column is
                // current, as the text the grid shows.
                Clipboard.SetDataObject(dataGridViewManageICCatalog.Rows[rowIndex].Cells[colFormationName.Name].EditedFormattedValue.ToString());
            }
            catch (Exception objException)
            {
                Common.LogFile.LogErr(string.Format("整柜启动-新建化成目录窗体--双击单元格--复制化成名时错误：{0}", objException.Message));
            }
        }

        /// <summary>
        /// 双击单元格选择化成名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewManageICCatalog_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //获取选中单元格
                DataGridViewCell cell = dataGridViewManageICCatalog.CurrentCell;
                if (cell == null)
                {
                    return;
                }

                int rowIndex = cell.RowIndex;
                // The name comes from the current row's name column, as the text the grid shows.
                string strFormationName = dataGridViewManageICCatalog.Rows[rowIndex].Cells[colFormationName.Name].EditedFormattedValue.ToString();

                //判断服务器是否使用过tableID
                if (this.IsUseTestID(strFormationName))
                {
                    DialogResult dialogResult = MessageBox.Show(String.Format(Common.Resource.Resource1.formationNameAlreadyUsed, strFormationName), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult != DialogResult.Yes)
                    {
                        return;
                    }
                }

                //将化成名称传出去
                PassByValue.Invoke(strFormationName);

                this.Close();
            }
            catch (Exception objException)
            {
                Common.LogFile.LogErr(string.Format("整柜启动-新建化成目录窗体--双击单元格--选择化成名时错误：{0}", objException.Message));
            }

        }

        #region 传递String参数到上一个页面
        /// <summary>
        /// Callback through which the chosen or created name leaves the form; PassByValue must be
        /// assigned before the user acts.
        /// </summary>
        public delegate void delegatePassByValue(string value);
        public delegatePassByValue PassByValue;
        #endregion

    }
}
