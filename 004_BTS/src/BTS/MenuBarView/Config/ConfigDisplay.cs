/*
 * Presents the display settings as a borderless form and moves them between the controls and a
 * SystemSet object. SetConfigToDisplay copies the values into check boxes, text boxes and two
 * grids, choosing which grid rows exist from the start mode; GetConfigFromDisplay writes the
 * edited values back into the same kind of object. The _isLoading flag is set only while loading,
 * so the hide-real-device check box's side effect runs only for user edits. Shortcut cells are
 * filled by key presses rather than typing. A click on the form or any of its controls is passed
 * on through OnClicked.
 */
using System;
using System.Windows.Forms;
using Common;
using System.Linq;
using Common.Resource;
using CommonCtrl;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigDisplay : Form
    {
        /// <summary>
        /// InitializeComponent must run first because RefreshLanguage writes to controls that it
        /// creates.
        /// </summary>
        public ConfigDisplay()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Overwrites the designer's fixed texts with resource strings; it is only called from the
        /// constructor, so these texts are set once when the form is built.
        /// </summary>
        private void RefreshLanguage()
        {
            lblDesplay.Text = Common.Resource.Resource.displaySetting;
            checkBoxDesplayShowDevType.Text = Resource.showDevType + "(BTS80 BTS81 BTSV...)";
            checkBoxDesplayHideRealDev.Text = Resource.hideRealDev;
            checkBoxShowInTaskBarWhenMin.Text = Resource.ShowInTaskBarWhenMin;
            checkBoxDesplayShowAllChl.Text = Resource.displayAllChlInService;
            lblDesplayViewType.Text = Resource.displayViewSet;
            colDisplayViewTypeSelect.HeaderText = Resource.select;
            colDesplayViewType.HeaderText = Resource.type;
            lblDesplayChlCountEachRow.Text = Resource.chlCountEachRow + ":";
            lblDesplayChlCountEachRowTip.Text = Resource.usedInFixture;
            lblDesplaySplitChlCount.Text = Resource.chlSplit;
            lblDesplaySplitChlCountTip.Text = Resource.chlSplitTip;
            lblDesplayRightMenuType.Text = Resource.rightMenuFunction;
            colDisplayRightMenuTypeSelect.HeaderText = Resource.select;
            colDisplayRightMenuType.HeaderText = Resource.type;
            colDisplayRightMenuShortCut.HeaderText = Resource.shortCutKey;
            lblCurveTime.Text = Resource.RTCurveTime;
        }

        /// <summary>
        /// True only during SetConfigToDisplay. Without it, loading HideRealDevID = true would fire
        /// CheckedChanged and force ShowDevType on, even when the stored value is false.
        /// </summary>
        bool _isLoading;
        /// <summary>
        /// Rebuilds both grids from scratch on each call. The type column holds
        /// SysConfigParam.Text(...), and GetConfigFromDisplay maps that text back with
        /// TextToViewType or TextToRightMenuType, so the text must convert back to the same value.
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            _isLoading = true;
            this.checkBoxDesplayShowDevType.Checked = sysSet.ShowDevType;
            this.checkBoxDesplayHideRealDev.Checked = sysSet.HideRealDevID;
            this.checkBoxDesplayShowAllChl.Checked = sysSet.ShowAllChls;
            this.checkBoxShowInTaskBarWhenMin.Checked = sysSet.ShowInTaskBarWhenMin;
            this.txtCurveTime.Text = sysSet.CurveTime.ToString();
            this.dataGridViewDisplayViewType.Rows.Clear();
            if (sysSet.StartModee == SystemSet.StartMode.WorkStation)
            {
                foreach (SysConfigParam.View_Type view in SysConfigParam.DefaultInquireViewType)
                {
                    // AllowUserToAddRows is false, so there is no placeholder row and RowCount - 1
                    // is the row just added.
                    this.dataGridViewDisplayViewType.Rows.Add();
                    DataGridViewRow row = this.dataGridViewDisplayViewType.Rows[this.dataGridViewDisplayViewType.RowCount - 1];
                    // The selection cell is always set, to true or false, never left null, because
                    // GetConfigFromDisplay casts it straight to bool.
                    if (sysSet.ListViewType.Contains(view))
                    {
                        row.Cells[this.colDisplayViewTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[this.colDisplayViewTypeSelect.Name].Value = false;
                    }
                    row.Cells[this.colDesplayViewType.Name].Value = SysConfigParam.Text(view);
                }
            }
            else
            {
                foreach (SysConfigParam.View_Type view in SysConfigParam.DefaultViewType)
                {
                    this.dataGridViewDisplayViewType.Rows.Add();
                    DataGridViewRow row = this.dataGridViewDisplayViewType.Rows[this.dataGridViewDisplayViewType.RowCount - 1];
                    if (sysSet.ListViewType.Contains(view))
                    {
                        row.Cells[this.colDisplayViewTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[this.colDisplayViewTypeSelect.Name].Value = false;
                    }
                    row.Cells[this.colDesplayViewType.Name].Value = SysConfigParam.Text(view);
                }
            }
            this.txtDesplayChlCountEachRow.Text = sysSet.ChlCountEachRow.ToString();
            this.txtDesplaySplitChlCount.Text = sysSet.SplitChlCount.ToString();

            this.dataGridViewDisplayRightMenuType.Rows.Clear();
            if (sysSet.StartModee == SystemSet.StartMode.WorkStation)
            {
                // NULL and TEST_CHANNEL never get a row. Since GetConfigFromDisplay rebuilds
                // ListDisplayRightMenu only from the rows, a stored entry for either is dropped on
                // the next save.
                foreach (SysConfigParam.RightMenuType right in SysConfigParam.InquireRigthMenuType)
                {
                    if (right == SysConfigParam.RightMenuType.NULL || right == SysConfigParam.RightMenuType.TEST_CHANNEL)
                        continue;
                    this.dataGridViewDisplayRightMenuType.Rows.Add();
                    DataGridViewRow row = this.dataGridViewDisplayRightMenuType.Rows[this.dataGridViewDisplayRightMenuType.RowCount - 1];
                    if (sysSet.ListDisplayRightMenu.Contains(right))
                    {
                        row.Cells[this.colDisplayRightMenuTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[this.colDisplayRightMenuTypeSelect.Name].Value = false;
                    }
                    row.Cells[this.colDisplayRightMenuType.Name].Value = SysConfigParam.Text(right);
                    // With no stored shortcut the cell stays null, which GetConfigFromDisplay
                    // reads as "no shortcut".
                    if (sysSet.DicRightMenuShortKey.ContainsKey(right))
                    {
                        row.Cells[this.colDisplayRightMenuShortCut.Name].Value = sysSet.DicRightMenuShortKey[right];
                    }
                }
            }
            else
            {
                foreach (SysConfigParam.RightMenuType right in SysConfigParam.AllRigthMenuType)
                {
                    if (right == SysConfigParam.RightMenuType.NULL || right == SysConfigParam.RightMenuType.TEST_CHANNEL)
                        continue;
                    //氛围光暂时不公开（状态图标哪里有一个类似功能的按钮来控制）
                    if (sysSet.StartModee == SystemSet.StartMode.Fixture && (right == SysConfigParam.RightMenuType.LAMP_RED ||
                        right == SysConfigParam.RightMenuType.LAMP_YELLOW || right == SysConfigParam.RightMenuType.LAMP_BLUE))
                        continue;

                    this.dataGridViewDisplayRightMenuType.Rows.Add();
                    DataGridViewRow row = this.dataGridViewDisplayRightMenuType.Rows[this.dataGridViewDisplayRightMenuType.RowCount - 1];
                    if (sysSet.ListDisplayRightMenu.Contains(right))
                    {
                        row.Cells[this.colDisplayRightMenuTypeSelect.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[this.colDisplayRightMenuTypeSelect.Name].Value = false;
                    }
                    row.Cells[this.colDisplayRightMenuType.Name].Value = SysConfigParam.Text(right);
                    if (sysSet.DicRightMenuShortKey.ContainsKey(right))
                    {
                        row.Cells[this.colDisplayRightMenuShortCut.Name].Value = sysSet.DicRightMenuShortKey[right];
                    }
                }
            }

            // Auto-line modes only disable the three check boxes and keep their loaded Checked
            // values, unlike DisableAutoLine, which also clears them.
            if (SystemSet.IsAutoLineStartMode(sysSet.StartModee))
            {
                this.checkBoxDesplayShowDevType.Enabled = false;
                this.checkBoxDesplayHideRealDev.Enabled = false;
                this.checkBoxDesplayShowAllChl.Enabled = false;
            }
            else
            {
                this.checkBoxDesplayShowDevType.Enabled = true;
                this.checkBoxDesplayHideRealDev.Enabled = true;
                this.checkBoxDesplayShowAllChl.Enabled = true;
            }

            _isLoading = false;
        }

        /// <summary>
        /// Writes into the given object in place. The curve time is parsed with uint.Parse only
        /// when the text is not blank, so a blank box keeps the old CurveTime; the control is set
        /// up for unsigned integers between 0 and 999.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.ShowDevType = checkBoxDesplayShowDevType.Checked;
            sysSet.ShowAllChls = checkBoxDesplayShowAllChl.Checked;
            sysSet.HideRealDevID = checkBoxDesplayHideRealDev.Checked;
            sysSet.ShowInTaskBarWhenMin = checkBoxShowInTaskBarWhenMin.Checked;
            if (!string.IsNullOrWhiteSpace(txtCurveTime.Text))
            {
                sysSet.CurveTime = uint.Parse(txtCurveTime.Text);
            }

            // The list is rebuilt in grid row order, and unchecked rows are left out.
            sysSet.ListViewType.Clear();
            foreach (DataGridViewRow row in this.dataGridViewDisplayViewType.Rows)
            {
                if ((bool)row.Cells[this.colDisplayViewTypeSelect.Name].Value)
                {
                    sysSet.ListViewType.Add(SysConfigParam.TextToViewType(row.Cells[this.colDesplayViewType.Name].Value.ToString()));
                }
            }
            // chlCount is reused for both parses. A row count of 0 or non-numeric text keeps the
            // old ChlCountEachRow. The split count has no such guard: "0" stores 0, and its box
            // allows signed integers.
            int chlCount = 0;
            if (int.TryParse(this.txtDesplayChlCountEachRow.Text, out chlCount))
            {
                if (chlCount != 0)//不能设置窗口显示通道个数为0，会导致窗体panel控件为0建立导致与左侧服务器树选中对应错乱如点击第二个服务器，却显示第一组通道
                {
                    sysSet.ChlCountEachRow = chlCount;
                }
            }if (int.TryParse(this.txtDesplaySplitChlCount.Text, out chlCount))
            {
                sysSet.SplitChlCount = chlCount;
            }

            // Shortcuts are saved for every row that has one, whether or not its menu entry is
            // checked, keyed by the type recovered from the row text.
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.DicRightMenuShortKey.Clear();
            foreach (DataGridViewRow row in this.dataGridViewDisplayRightMenuType.Rows)
            {
                SysConfigParam.RightMenuType menuType = SysConfigParam.TextToRightMenuType(row.Cells[this.colDisplayRightMenuType.Name].Value.ToString());
                if ((bool)row.Cells[this.colDisplayRightMenuTypeSelect.Name].Value)
                {
                    sysSet.ListDisplayRightMenu.Add(menuType);
                }
                SysConfigParam.ShortCutKey shortCutKey = row.Cells[this.colDisplayRightMenuShortCut.Name].Value as SysConfigParam.ShortCutKey;
                if (shortCutKey != null)
                {
                    sysSet.DicRightMenuShortKey[menuType] = shortCutKey;
                }
            }
            sysSet.ChlColorInfo.DicChlColor.Clear();//强制通道颜色配置里面的Dictionary初始化时必须是空,不然下载的时候回出错
        }

        /// <summary>
        /// Passes clicks from the form and from every control wired to this handler on to OnClicked
        /// subscribers, keeping the original sender.
        /// </summary>
        private void ConfigDisplay_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Acts only when exactly one cell is selected and it is in the shortcut column.
        /// </summary>
        private void dataGridViewDisplayRightMenuType_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridViewDisplayRightMenuType.SelectedCells.Count != 1)
            {
                return;
            }
            DataGridViewCell cell = dataGridViewDisplayRightMenuType.SelectedCells[0];
            if (cell.ColumnIndex != colDisplayRightMenuShortCut.Index)
            {
                return;
            }
            // A lone Ctrl, Shift or Alt press is ignored, so a combination is recorded when its
            // main key arrives, with the held modifiers read from Control.ModifierKeys.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu)
            {
                return;
            }
            // These keys can never become shortcuts. Because A is listed with no modifier check,
            // Ctrl+A cannot be assigned either.
            if (e.KeyCode == Keys.Home || e.KeyCode == Keys.End ||
                e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown ||e.KeyCode == Keys.Up
                ||  e.KeyCode == Keys.Down|| e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                ||  e.KeyCode == Keys.A || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Tab
                || e.KeyCode == Keys.CapsLock || e.KeyCode == Keys.PrintScreen|| e.KeyCode == Keys.Scroll|| e.KeyCode == Keys.Pause
                )
            {
                return;
            }
            // Delete and Backspace clear the shortcut instead of recording it.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                cell.Value = null;
            }
            else
            {
                SysConfigParam.ShortCutKey shortCut = new SysConfigParam.ShortCutKey();
                shortCut.ModifierKeys = ModifierKeys;
                shortCut.Key = e.KeyCode;
                cell.Value = shortCut;
                // Keeps each shortcut on at most one row. For example, assigning Ctrl+C to row 2
                // while row 0 holds Ctrl+C clears row 0.
                for (int i = 0; i < this.dataGridViewDisplayRightMenuType.RowCount; i++)
                {
                    if (i != cell.RowIndex)
                    {
                        DataGridViewCell dataGridViewCell = this.dataGridViewDisplayRightMenuType.Rows[i].Cells[colDisplayRightMenuShortCut.Index];
                        SysConfigParam.ShortCutKey shortCut1 = dataGridViewCell.Value as SysConfigParam.ShortCutKey;
                        if (shortCut1 != null && shortCut.Equal(shortCut1))
                        {
                            dataGridViewCell.Value = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checking hide-real-device also checks show-device-type, but unchecking leaves it alone.
        /// It does nothing while _isLoading is set.
        /// </summary>
        private void checkBoxDesplayHideRealDev_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                if (checkBoxDesplayHideRealDev.Checked)
                {
                    this.checkBoxDesplayShowDevType.Checked = true;
                }
            }
        }

        /// <summary>
        /// Re-enables the three check boxes without changing whether they are checked.
        /// </summary>
        public void EnableDevType()
        {
            this.checkBoxDesplayShowDevType.Enabled = true;
            this.checkBoxDesplayHideRealDev.Enabled = true;
            this.checkBoxDesplayShowAllChl.Enabled = true;
        }

        /// <summary>
        /// Unchecking hide-real-device here fires CheckedChanged, but the handler acts only on a
        /// checked box, so show-device-type stays cleared.
        /// </summary>
        public void DisableAutoLine()
        {
            this.checkBoxDesplayShowDevType.Checked = false;
            this.checkBoxDesplayShowDevType.Enabled = false;
            this.checkBoxDesplayHideRealDev.Checked = false;
            this.checkBoxDesplayHideRealDev.Enabled = false;
            this.checkBoxDesplayShowAllChl.Checked = false;
            this.checkBoxDesplayShowAllChl.Enabled = false;
        }

        /// <summary>
        /// Raised by ConfigDisplay_Click only when it has subscribers.
        /// </summary>
        public event EventHandler OnClicked;
    }
}
