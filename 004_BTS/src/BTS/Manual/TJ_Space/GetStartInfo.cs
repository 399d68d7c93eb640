/*
 * Edits per-fixture start settings (process folder, left and right tray codes, formation or
 * capacity) held in the DicStartInfo dictionary of the MiniCell's AutoLineConfig. The constructor
 * fills the dictionary with defaults if it is missing or too small, and Init builds one grid row
 * per fixture from it. OK copies the grid back into the dictionary, writes the config file and
 * minimizes the form. The form cannot be closed. A 5-second timer clears the tray codes of
 * fixtures whose entry has IsStart set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using System;
using Microsoft.WindowsAPICodePack.Dialogs;
using AutoLine;
using BTS.MiniCell352;

namespace BTS.Manual.TJ_Space
{
    /// <summary>
    /// 起始信息
    /// </summary>
    public partial class GetStartInfo : Form
    {
        /// <summary>
        /// 禁止关闭
        /// </summary>
        #region 禁止关闭
        const int CP_NOCLOSE_BUTTON = 0x200;

        /// <summary>
        /// Adding CP_NOCLOSE_BUTTON to the window class style disables the title-bar close button;
        /// FormClosing also cancels every close request.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Owner of the shared AutoLineConfig; this form reads and replaces its DicStartInfo and
        /// saves it to the file named by AutoLinee.
        /// </summary>
        private MiniCell _miniCellWnd;
        private SystemSet.StartMode _startMode;
        /// <summary>
        /// Read in the Load handler to hide columns, so it has to be set before the form is shown.
        /// </summary>
        public SystemSet.StartMode StartModee
        {
            get { return _startMode; }
            set { _startMode = value; }
        }

        //化成/容量
        private List<string> FixFormOrCapText
        {
            // A new list is built on each access. Index 0 is the formation text (FromOrCap true)
            // and index 1 the capacity text (FromOrCap false).
            get
            {
                List<string> retList = new List<string>
                {
                    Common.Resource.Resource.formation,
                    Common.Resource.Resource.cap
                };

                return retList;
            }
        }

        //默认值
        private Dictionary<int,StartInfo> FixDefaultValue
        {
            // Keys run from 1 to TotalFixCount, each with a new StartInfo; a count of 3 gives keys
            // 1, 2 and 3, and a count of 0 gives an empty dictionary.
            get
            {
                Dictionary<int, StartInfo> retDic = new Dictionary<int, StartInfo>();

                for (int i = 0; i < _miniCellWnd.AutoLineConfig.TotalFixCount; i++)
                {
                    StartInfo tempStartInfo = new StartInfo();
                    if (!retDic.ContainsKey(i + 1))
                    {
                        retDic.Add(i + 1, tempStartInfo);
                    }
                }

                return retDic;
            }
        }
        #endregion
        #region 构造函数

        /// <summary>
        /// 起始信息
        /// </summary>
        public GetStartInfo(MiniCell MiniCellWnd)
        {
            InitializeComponent();
            this.InitFormOrCapCombBox();
            this._miniCellWnd = MiniCellWnd;
            this.Icon = ProgramImage.Icon;
            // The timer starts here and keeps polling IsStart every 5 seconds for as long as the
            // form exists.
            this.timer1.Interval = 5000;
            this.timer1.Enabled = true;

            // Defaults have to be in place before Init, which reads the dictionary's Count.
            if (this._miniCellWnd.AutoLineConfig.DicStartInfo == null || this._miniCellWnd.AutoLineConfig.DicStartInfo.Count == 0)
            {
                this._miniCellWnd.AutoLineConfig.DicStartInfo = this.FixDefaultValue;
            }

            this.Init();
        }

        #endregion
        #region 窗口Load事件

        /// <summary>
        /// 窗口Load事件
        /// </summary>
        private void GetStartInfo_Load(object sender, EventArgs e)
        {
            //EXV无登录，进站流程路径兼容为以前方式
            if (this._startMode == SystemSet.StartMode.EivLine)
            {
                // EivLine keeps the process path but hides the mode and right tray columns, and
                // relabels the left tray column.
                this.colFormOrCap.Visible = false;
                this.RightTray.Visible = false;
                this.LeftTray.HeaderText = Common.Resource.Resource.TrayCode2;
            }
            if (this._startMode == SystemSet.StartMode.EIV ||
                this._startMode == SystemSet.StartMode.EIV2 ||
                this._startMode == SystemSet.StartMode.EivLoop)
            {
                // The three EIV modes also hide the process path, so only the fixture ID and one
                // tray code are left.
                this.colFormOrCap.Visible = false;
                this.RightTray.Visible = false;
                this.ProcessPath.Visible = false;
                this.LeftTray.HeaderText = Common.Resource.Resource.TrayCode2;
            }
        }
        #endregion
        #region 窗体函数

        /// <summary>
        /// 初始化化成/容量列
        /// </summary>
        public void InitFormOrCapCombBox()
        {
            try
            {

                // Clearing first means a second call does not duplicate the combo items.
                this.colFormOrCap.Items.Clear();
                foreach (string item in FixFormOrCapText)
                {
                    this.colFormOrCap.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the column may be left empty.
                LogFile.LogErr(string.Format("InitFormOrCapCombBox函数异常:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 获取DataGridView数值
        /// </summary>
        public void SaveDataGridView()
        {
            try
            {
                // Rows with no fixture ID, mode or path, or with both tray cells null, are
                // skipped. An empty string is not null, so a row whose trays were blanked by the
                // timer is still saved, with empty codes.
                foreach (DataGridViewRow item in this.dataGridViewTestSet.Rows)
                {
                    StartInfo startInfo = new StartInfo();
                    if (item.Cells[colFixtrueID.Name].Value == null ||
                      item.Cells[colFormOrCap.Name].Value == null ||
                      item.Cells[ProcessPath.Name].Value == null)
                        continue;

                    if (item.Cells[LeftTray.Name].Value == null &&
                       item.Cells[RightTray.Name].Value == null)
                        continue;

                    int fixtureID = int.Parse(item.Cells[colFixtrueID.Name].Value.ToString());
                    // Any mode text other than the capacity text counts as formation.
                    startInfo.FromOrCap = true;
                    if (string.Equals(item.Cells[colFormOrCap.Name].Value.ToString(), FixFormOrCapText[1]))
                    {
                        startInfo.FromOrCap = false;
                    }
                    startInfo.StepFolder = item.Cells[ProcessPath.Name].Value.ToString();
                    if (item.Cells[LeftTray.Name].Value != null)
                    {
                        startInfo.LeftTrayCode = item.Cells[LeftTray.Name].Value.ToString();
                    }
                    if (item.Cells[RightTray.Name].Value != null)
                    {
                        startInfo.RightTrayCode = item.Cells[RightTray.Name].Value.ToString();
                    }
                    ////修改工步
                    if (_miniCellWnd.AutoLineConfig.DicStartInfo.ContainsKey(fixtureID))
                    {
                        _miniCellWnd.AutoLineConfig.DicStartInfo[fixtureID] = startInfo;
                    }
                    else
                    {
                        _miniCellWnd.AutoLineConfig.DicStartInfo.Add(fixtureID, startInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // If a row fails, for example on int.Parse, the rows before it are already written
                // to the dictionary.
                LogFile.LogErr(string.Format("SaveDataGridView函数异常:{0}", ex.ToString()));
            }
        }

        #endregion
        #region 窗口关闭

        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void GetStartInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request is cancelled, so the form stays alive and the timer keeps
            // running; OK minimizes instead.
            e.Cancel = true;
        }

        #endregion
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Init adds an entry for each row number, so this lookup finds one unless the
            // dictionary was replaced afterwards. Only the grid cells are blanked; the dictionary
            // keeps its tray codes until the next save.
            foreach (DataGridViewRow item in this.dataGridViewTestSet.Rows)
            {
                StartInfo info = new StartInfo();
                int fixtureID = int.Parse(item.Cells[colFixtrueID.Name].Value.ToString());
                if (_miniCellWnd.AutoLineConfig.DicStartInfo[fixtureID].IsStart)
                {
                    _miniCellWnd.AutoLineConfig.DicStartInfo[fixtureID].IsStart = false;
                    item.Cells[LeftTray.Name].Value = "";
                    item.Cells[RightTray.Name].Value = "";
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveDataGridView();
            // The grid has to be copied into the dictionary before it is written to the config
            // file.
            AutoLineSysConfig.SaveConfig(_miniCellWnd.AutoLineConfig, _miniCellWnd.AutoLinee.ConfigFileName);
            this.WindowState = FormWindowState.Minimized;
        }

        private void dataGridViewTestSet_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell cell = this.dataGridViewTestSet.CurrentCell;
            if (cell == null )
            {
                return;
            }

            // Only the process path column reacts. A cancelled folder picker leaves the old value.
            if (cell.ColumnIndex == this.ProcessPath.Index)
            {
                CommonOpenFileDialog fileDialog = new CommonOpenFileDialog();
                fileDialog.IsFolderPicker = true;
                if (fileDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    cell.Value = fileDialog.FileName;
                }

                // Takes focus back from the dialog.
                this.Focus();
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The row count is the larger of TotalFixCount and the DicFixFormOrCap count. A
            // smaller dictionary is replaced by defaults, and its old entries are lost. Example: 4
            // fixtures, 6 DicFixFormOrCap entries and 5 start entries; 5 < 6, so 4 defaults are
            // used, and rows 5 and 6 get new entries below.
            StartInfo tempStartInfo = new StartInfo();

            if (this._miniCellWnd.AutoLineConfig.DicStartInfo.Count < 
                Math.Max(this._miniCellWnd.AutoLineConfig.TotalFixCount,this._miniCellWnd.AutoLineConfig.DicFixFormOrCap.Count))
            {
                this._miniCellWnd.AutoLineConfig.DicStartInfo = this.FixDefaultValue;
            }


            for (int i = 1; i <= Math.Max(this._miniCellWnd.AutoLineConfig.TotalFixCount, this._miniCellWnd.AutoLineConfig.DicFixFormOrCap.Count); i++)
            {
                this.dataGridViewTestSet.Rows.Add();
                DataGridViewRow row = (this.dataGridViewTestSet.Rows[this.dataGridViewTestSet.RowCount - 1]);
                // The fixture ID is the 1-based row number, which matches the dictionary keys.
                row.Cells[colFixtrueID.Name].Value = i;
                // A row number without an entry shows the values of an empty StartInfo.
                StartInfo rowInfo = this._miniCellWnd.AutoLineConfig.DicStartInfo.ContainsKey(i) ? this._miniCellWnd.AutoLineConfig.DicStartInfo[i] : tempStartInfo;
                row.Cells[ProcessPath.Name].Value = rowInfo.StepFolder;
                row.Cells[LeftTray.Name].Value = rowInfo.LeftTrayCode;
                row.Cells[RightTray.Name].Value = rowInfo.RightTrayCode;

                ////化成或者容量
                if (this._miniCellWnd.AutoLineConfig.DicStartInfo.ContainsKey(i))
                {
                    // FromOrCap true shows the formation text.
                    if (this._miniCellWnd.AutoLineConfig.DicStartInfo[i].FromOrCap)
                    {
                        row.Cells[colFormOrCap.Name].Value = FixFormOrCapText[0];
                    }
                    else
                    {
                        row.Cells[colFormOrCap.Name].Value = FixFormOrCapText[1];
                    }
                }
                else
                {
                    // A missing entry is shown as capacity and then added, so timer lookups for
                    // this row find it.
                    row.Cells[colFormOrCap.Name].Value = FixFormOrCapText[1];
                    this._miniCellWnd.AutoLineConfig.DicStartInfo.Add(i, new StartInfo());
                }
            }
        }
    }
}
