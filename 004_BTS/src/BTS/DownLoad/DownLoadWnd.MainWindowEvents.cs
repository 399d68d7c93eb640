/*
 * Runs the borderless download-manager window: it applies the chosen language, moves and maximizes
 * the form from its own title bar, and tracks a selection over the task rows in panelTask. The
 * plain, Shift, Ctrl, right-click and Ctrl+A handlers all edit _selectedPanels and the anchor
 * _lastClickPanel. Every context-menu command then reads _selectedPanels, and the single-file
 * commands use only its first entry. Each row sits in both _listTask and panelTask.Controls, so
 * every removal path takes it out of both. Dispose only hides the window until AllowDispose is
 * set; after that it stops both worker threads and releases the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using BTS.Properties;
using System.Linq;
using System.Timers;
using System.IO;
using System.Globalization;

namespace BTS.DownLoad
{
    public partial class DownLoadWnd : Form
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public DownLoadWnd(SysConfigParam sysConfig)
        {
            // The maximum size is capped at the working area so maximizing this borderless form
            // leaves the taskbar visible.
            InitializeComponent();
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width,
                                        Screen.PrimaryScreen.WorkingArea.Height);

            // Leaves panelTask with only the rows added at runtime. The selection and clear loops
            // cast every child control to DownloadProgress.
            panelTask.Controls.Clear();
            this.Icon = Resources.download_icon;
            // Stored for later use: StripMenuItemOpen_Click reads its Language to build the
            // argument passed to BTSDAEx.
            _sysConfig = sysConfig;
            // This passes the field itself, so the window starts with the default language. Both
            // threads are started after it, and the manager thread reads _language for its
            // culture.
            RefreshLanguage(_language);
            StartTaskManagerThread();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        public void RefreshLanguage(SysConfigParam.Language_Tpye language)
        {
            // Stored first, so a thread started after this call, or a later read of _language,
            // sees the new value.
            _language = language;
            // Assigning Text goes through the override below, which also copies the caption into
            // lblTitle.
            Text = Common.Resource.Resource.downloadManager;
            this.lblBtnClear.Text = Common.Resource.Resource.clearList;
            StripMenuItemOpen.Text = Common.Resource.Resource.Open;
            StripMenuItemOpenFolder.Text = Common.Resource.Resource.openFolder;
            StripMenuItemDelete.Text = Common.Resource.Resource.deleteTask;
            StripMenuItemDeleteFile.Text = Common.Resource.Resource.deleteTaskAndFile;
            StripMenuItemReDownload.Text = Common.Resource.Resource.redownload;

            // Rows already in _listTask refresh their own captions. This loop does not touch the
            // menu items or the thread cultures.
            foreach (var task in _listTask)
            {
                task.RefreshLanguage();
            }

            // Threads already running are switched to the new culture, so later resource strings
            // use the new language.
            if (_threadAddTask != null)
            {
                // Only these four languages map to a culture. Any other Language_Tpye value leaves
                // the thread's UI culture unchanged.
                switch (language)
                {
                    case Common.SysConfigParam.Language_Tpye.Simplified:    //简体中文
                        // Neutral cultures such as "en" and "ko" are accepted as a UI culture for
                        // resource lookup.
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                        break;
                    case Common.SysConfigParam.Language_Tpye.English:  //英文
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                        break;
                    case Common.SysConfigParam.Language_Tpye.Traditional:  //繁体
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case Common.SysConfigParam.Language_Tpye.Korean:  //韩语
                        _threadAddTask.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
                        break;
                }
            }

            // Same language-to-culture mapping as above, applied to the manager thread.
            if (_threadTaskManager != null)
            {
                switch (language)
                {
                    case Common.SysConfigParam.Language_Tpye.Simplified:    //简体中文
                        _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                        break;
                    case Common.SysConfigParam.Language_Tpye.English:  //英文
                        _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                        break;
                    case Common.SysConfigParam.Language_Tpye.Traditional:  //繁体
                        _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
                        break;
                    case Common.SysConfigParam.Language_Tpye.Korean:  //韩语
                        _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
                        break;
                }
            }
        }

        /// <summary>
        /// A plain flag with no side effects when set. It only matters the next time Dispose runs,
        /// for example through Close.
        /// </summary>
        bool _allowDispose = false;
        public bool AllowDispose
        {
            get { return _allowDispose; }
            set { _allowDispose = value; }
        }

        /// <summary>
        /// The form has no border, so the title is mirrored into lblTitle to be seen.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Defaults to Simplified. The constructor passes this default to RefreshLanguage, and only
        /// later RefreshLanguage calls change it.
        /// </summary>
        SysConfigParam.Language_Tpye _language = SysConfigParam.Language_Tpye.Simplified;
        /// <summary>
        /// Set once in the constructor and read when an .ndax file is opened.
        /// </summary>
        SysConfigParam _sysConfig;

        #region 主界面事件

        private void DownLoadWnd_Load(object sender, EventArgs e)
        {
        }

        private void pictureBox_Close_Click(object sender, EventArgs e)
        {
            // For a form shown modelessly, Close leads to Dispose, and the override below turns
            // that into Hide unless AllowDispose is true.
            Close();
        }

        /// <summary>
        /// Unless AllowDispose is true, closing only hides the window and downloads keep running.
        /// When it is true, both threads are aborted before the tasks are disposed, so they stop
        /// reading _listTask first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_allowDispose)
            {
                Hide();
                return;
            }
            if (_threadAddTask != null)
            {
                // Thread.Abort raises ThreadAbortException inside the thread. Each field is set to
                // null so a second Dispose call skips the abort.
                _threadAddTask.Abort();
                _threadAddTask = null;
            }

            if (_threadTaskManager != null)
            {
                _threadTaskManager.Abort();
                _threadTaskManager = null;
            }

            foreach (var task in _listTask)
            {
                task.Dispose();
            }
            // Emptying the list keeps a repeated Dispose from disposing the same rows twice.
            _listTask.Clear();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static, so the grab offset is shared by every DownLoadWnd instance; the last MouseDown
        /// on any title bar wins.
        /// </summary>
        public static Point _pointTitle;
        private void panel_Title_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negated grab point inside the title bar. For example, grabbing at (10,5)
            // with the cursor at (300,200) places the window at (290,195), so it stays under the
            // cursor.
            _pointTitle = new Point(-e.X, -e.Y);
        }

        private void panel_Title_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags move the window. Each move recomputes the location from the
            // current cursor position, so no drift builds up.
            if (e.Button == MouseButtons.Left)
            {
                var desktopPos = System.Windows.Forms.Control.MousePosition;
                desktopPos.Offset(_pointTitle.X, _pointTitle.Y);
                DesktopLocation = desktopPos;
            }
        }

        private void pictureBox_Min_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void pictureBox_Max_Click(object sender, EventArgs e)
        {
            OnMaxClick();
        }

        /// <summary>
        /// 双击标题栏,最大化窗口(仿WINDOWS)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_Title_DoubleClick(object sender, EventArgs e)
        {
            OnMaxClick();
        }

        /// <summary>
        /// 主界面最大化事件
        /// </summary>
        private void OnMaxClick()
        {
            // The cap is recomputed on every toggle, so a change in the primary screen's working
            // area since construction is taken into account.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width,
                                        Screen.PrimaryScreen.WorkingArea.Height);

            // Any state other than Normal, including Minimized, restores to Normal instead of
            // maximizing.
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
            // Forces an immediate repaint, so OnPaint redraws the one-pixel border at the new
            // size.
            Refresh();
        }

        private void pictureBox_Max_MouseEnter(object sender, EventArgs e)
        {
            // Images are looked up by key in imageListMaxMin, so the key names must match the ones
            // added to the image list.
            pictureBox_Max.BackgroundImage = imageListMaxMin.Images["max_mousein"];
        }

        private void pictureBox_Max_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_Max.BackgroundImage = imageListMaxMin.Images["max"];
        }

        private void pictureBox_Min_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_Min.BackgroundImage = imageListMaxMin.Images["min_mousein"];
        }

        private void pictureBox_Min_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_Min.BackgroundImage = imageListMaxMin.Images["min"];
        }

        private void pictureBox_Close_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_Close.BackgroundImage = imageListMaxMin.Images["close_mousein"];
        }

        private void pictureBox_Close_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_Close.BackgroundImage = imageListMaxMin.Images["close"];
        }

        private void lblBtnClear_MouseEnter(object sender, EventArgs e)
        {
            panelBtnClear.BackgroundImage = imageListBtnClear.Images["button_mousein"];
        }

        private void lblBtnClear_MouseLeave(object sender, EventArgs e)
        {
            panelBtnClear.BackgroundImage = imageListBtnClear.Images["button"];
        }

        private void lblBtnClear_MouseDown(object sender, MouseEventArgs e)
        {
            // Moving the label one pixel right and down from its rest position (2,2) makes the
            // button look pressed. MouseUp moves it back.
            lblBtnClear.Location =new Point(3,3);
            panelBtnClear.BackColor = SystemColors.Control;
        }

        private void lblBtnClear_MouseUp(object sender, MouseEventArgs e)
        {
            lblBtnClear.Location = new Point(2, 2);
            panelBtnClear.BackColor = Color.Transparent;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WS_MINIMIZEBOX (131072) lets the borderless form minimize from the taskbar;
                // CS_DBLCLKS (8) lets it receive double-click messages.
                CreateParams zidingyi = base.CreateParams;
                //添加WS_MINIMIZEBOX属性，从而使窗口能够最小化
                zidingyi.Style = zidingyi.Style | WS_MINIMIZEBOX;
                //窗口双击的话会最大化窗口
                zidingyi.ClassStyle = zidingyi.ClassStyle | CS_DBLCLKS;
                return zidingyi;
            }
        }
        private const int WS_MINIMIZEBOX = 131072;
        private const int CS_DBLCLKS = 8;
        private void pictureBox_add_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Unlike the title-bar buttons, these hover swaps are wrapped in try/catch, and
                // any exception is only logged.
                pictureBox_add.BackgroundImage = imageListSet.Images["add_mousein"];
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void pictureBox_add_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBox_add.BackgroundImage = imageListSet.Images["add"];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void pictureBox_set_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                pictureBox_set.BackgroundImage = imageListSet.Images["set_mousein"];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void pictureBox_set_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBox_set.BackgroundImage = imageListSet.Images["set"];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Anchor for Shift ranges. It is null after a click on empty panel area, and a Shift-click
        /// with a null anchor falls through to the plain-click branch.
        /// </summary>
        DownloadProgress _lastClickPanel;
        /// <summary>
        /// The current selection in the order rows were added. Menu commands act on all of it, and
        /// Open and Open Folder use element 0.
        /// </summary>
        List<DownloadProgress> _selectedPanels = new List<DownloadProgress>();
        /// <summary>
        /// 通道项目前板鼠标单击
        /// </summary>
        private void OnItemPanelClieck( object sender,  EventArgs e)
        {
            try
            {
                // Only clicks raised by a DownloadProgress row are handled. Modifier keys are then
                // compared exactly, so Ctrl+Shift or Alt combinations take the plain-click branch.
                var panel = sender as DownloadProgress;

                if (panel == null)
                {
                    return;
                }
                // Shift-click walks panelTask.Controls in collection order. A flag toggles at each
                // endpoint and everything between is selected. Clicking the anchor itself selects
                // only it. Every control must be a DownloadProgress, or the cast throws.
                if (ModifierKeys == Keys.Shift && _lastClickPanel != null)
                {
                    //先清除之前选定的数据
                    foreach (var item in _selectedPanels)
                    {
                        // Clearing first means a Shift-click replaces the selection, even one
                        // built up with Ctrl, instead of adding to it.
                        item.Selected = false;
                    }
                    _selectedPanels.Clear();

                    // Worked example with rows A..E in panel order, anchor B and click D: at B the
                    // flag turns on and B is selected; C is selected while the flag is on; at D
                    // the flag turns off but D is still selected as an endpoint; E is skipped. The
                    // result is B, C, D whichever endpoint comes first.
                    bool bMiddleSelected = false;
                    foreach (DownloadProgress item in panelTask.Controls)
                    {
                        if (item == panel || item == _lastClickPanel)
                        {
                            if (panel != _lastClickPanel)
                            {
                                if (!bMiddleSelected)
                                {
                                    bMiddleSelected = true;
                                }
                                else
                                {
                                    bMiddleSelected = false;
                                }
                            }
                        }

                        // The endpoint test is needed because the flag is already off when the
                        // loop reaches the closing endpoint.
                        if ((item == panel || item == _lastClickPanel) || bMiddleSelected)
                        {
                            item.Selected = true;
                            _selectedPanels.Add(item);
                        }
                    }
                }
                else if (ModifierKeys == Keys.Control)
                {
                    //点击的是已选中的panel
                    if (_selectedPanels.Contains(panel))
                    {
                        // Ctrl toggles only the clicked row and leaves the rest of the selection
                        // as it was.
                        panel.Selected = false;
                        _selectedPanels.Remove(panel);
                    }
                    else
                    {
                        panel.Selected = true;
                        _selectedPanels.Add(panel);
                    }
                    // Ctrl-click moves the anchor for a later Shift range.
                    _lastClickPanel = panel;
                }
                else
                {
                    //点击的是已选中的panel
                    if (_selectedPanels.Contains(panel))
                    {
                        // A plain click on an already selected row narrows a multi-selection to
                        // that row. If it was the only one selected, the click deselects it.
                        if (_selectedPanels.Count > 1)
                        {
                            foreach (DownloadProgress item in _selectedPanels)
                            {
                                item.Selected = false;
                            }
                            _selectedPanels.Clear();

                            panel.Selected = true;
                            _selectedPanels.Add(panel);
                        }
                        else
                        {
                            foreach (DownloadProgress item in _selectedPanels)
                            {
                                item.Selected = false;
                            }
                            _selectedPanels.Clear();
                        }
                    }
                    else
                    {
                        foreach (DownloadProgress item in _selectedPanels)
                        {
                            item.Selected = false;
                        }
                        _selectedPanels.Clear();

                        panel.Selected = true;
                        _selectedPanels.Add(panel);
                    }
                    // The clicked row becomes the anchor even when the click has just deselected
                    // it.
                    _lastClickPanel = panel;
                }

                // Focus goes back to panelTask so its PreviewKeyDown receives the next key, such
                // as Ctrl+A.
                panelTask.Focus();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 任务右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void task_RightMouseClick(object sender, EventArgs e)
        {
            try
            {
                // Right-click leaves a multi-selection intact so menu commands apply to all of it.
                _selectedPanels.RemoveAll(p => p.IsDisposed);
                // Rows already disposed by a delete are dropped first, so they do not count toward
                // the multi-selection check.
                if (_selectedPanels.Count > 1)
                {
                    return;
                }
                var panel = sender as DownloadProgress;
                if (panel == null)
                {
                    return;
                }
                if (_lastClickPanel != null)
                {
                    _lastClickPanel.Selected = false;
                }
                _selectedPanels.Clear();
                panel.Selected = true;
                _lastClickPanel = panel;
                _selectedPanels.Add(panel);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 项目板鼠标单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelTask_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the anchor as well means the next Shift-click cannot extend a range
                // from a row selected before.
                _lastClickPanel = null;
                foreach (var item in _selectedPanels)
                {
                    item.Selected = false;
                }
                _selectedPanels.Clear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void DownLoadWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's KeyDown and panelTask's PreviewKeyDown both route here, so the shortcut
            // works whichever of them has focus.
            OnKeyDown(e.KeyCode);
        }

        private void panelTask_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            OnKeyDown(e.KeyCode);
        }

        /// <summary>
        /// 快捷键响应
        /// </summary>
        /// <param name="key"></param>
        private void OnKeyDown(Keys key)
        {
            try
            {
                // Ctrl+A selects every task in _listTask.
                if (key == Keys.A && ModifierKeys == Keys.Control)
                {
                    //选择所有数据
                    _selectedPanels.Clear();
                    // The selection is rebuilt from _listTask rather than panelTask.Controls, and
                    // the anchor _lastClickPanel is left as it was.
                    foreach (DownloadProgress item in _listTask)
                    {
                        item.Selected = true;
                        _selectedPanels.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 菜单打开之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripProgressItem_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // With nothing selected the menu does not open. Open and Open Folder apply to one
                // file, so they are hidden for a multi-selection.
                if (_selectedPanels.Count == 0)
                {
                    // Cancelling the event keeps the menu from appearing at all for this
                    // right-click.
                    e.Cancel = true;
                }
                else if (_selectedPanels.Count > 1)
                {
                    StripMenuItemOpen.Visible = false;
                    StripMenuItemOpenFolder.Visible = false;
                    StripSeparatorOpen.Visible = false;
                }
                else
                {
                    // Visibility is restored on every opening, because an earlier multi-selection
                    // may have hidden these items.
                    StripMenuItemOpen.Visible = true;
                    StripMenuItemOpenFolder.Visible = true;
                    StripSeparatorOpen.Visible = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 菜单项打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (_selectedPanels.Count > 0)
                {
                    // Only the first selected task opens, and only if it is finished and its file
                    // exists. An .ndax goes to BTSDAEx with the language number after
                    // "####LANGUAGE=", an .nda to BTSDA, and anything else to its default program.
                    if (_selectedPanels[0].Status == DownloadStatus.type.finish && File.Exists(_selectedPanels[0].FileName))
                    {
                        var fileName = _selectedPanels[0].FileName;
                        // Upper-casing the extension makes the test ignore case, so ".ndax" and
                        // ".NDAX" both match.
                        var extName = Path.GetExtension(fileName).ToUpper();
                        if (extName == ".NDAX")
                        {
                            // The quoted path and the suffix form one argument string. For a file
                            // a.ndax with Language value 1, the argument is "a.ndax" in quotes
                            // followed by ####LANGUAGE=1.
                            System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "BTSDAEx.exe"), "\"" + fileName + "\"####LANGUAGE=" + ((int)_sysConfig.Language));
                        }
                        else if (extName == ".NDA")
                        {
                            // The path is quoted so that spaces in it do not split it into several
                            // arguments.
                            System.Diagnostics.Process.Start(Application.StartupPath + @"\BTSDA.exe", "\"" + fileName + "\"");
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(fileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 菜单项打开文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Like Open, this uses only the first selected row. The task's status is not
                // checked here.
                if (_selectedPanels.Count > 0)
                {
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    proc.StartInfo.FileName = "explorer";
                    if (File.Exists(_selectedPanels[0].FileName))
                    {
                        // /select opens Explorer with the file highlighted; when the file is
                        // missing, the containing folder is opened instead.
                        proc.StartInfo.Arguments = @"/select," + _selectedPanels[0].FileName;
                    }
                    else
                    {
                        proc.StartInfo.Arguments = Path.GetDirectoryName(_selectedPanels[0].FileName);
                    }
                    proc.Start();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 菜单项重新下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemReDownload_Click(object sender, EventArgs e)
        {
            try
            {
                LogFile.LogDebug("点击重新下载");
                // Each selected row is restarted according to its kind. A row with a Task calls
                // RestartDownload; a row with only a TaskBtsdaEx reruns its save-as to the same
                // SaveAsPath.
                foreach (var item in _selectedPanels)
                {
                    if (item.Task != null)
                    {
                        // Rows that are running, waiting, exporting or waiting to export are left
                        // alone; rows in any other status restart.
                        if (item.Task.Status != DownloadStatus.type.running &&
                            item.Status != DownloadStatus.type.exporting &&
                            item.Status != DownloadStatus.type.waitExport &&
                            item.Task.Status != DownloadStatus.type.wait)
                        {
                            item.Task.RestartDownload();
                        }
                    }
                    else if (item.TaskBtsdaEx != null)
                    {
                        if (item.TaskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.savingAs ||
                            item.TaskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.waitSave)
                        {
                            // This return ends the whole loop, so the remaining selected items are
                            // skipped too.
                            return;
                        }
                        item.TaskBtsdaEx.StartSaveAsThrad(item.TaskBtsdaEx.SaveAsPath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 菜单项删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // No status check is made, so a running or exporting row is disposed and removed
                // like any other.
                foreach (var item in _selectedPanels)
                {
                    if (item.Task != null)
                    {
                        LogFile.LogHit(string.Format("删除下载任务:{0}", item.Task.ToString()));
                    }
                    else if (item.TaskBtsdaEx != null)
                    {
                        LogFile.LogHit(string.Format("删除下载任务:{0}", item.TaskBtsdaEx.SaveAsPath));
                    }
                    // The row is disposed before it leaves _listTask and the panel. It stays in
                    // _selectedPanels, and task_RightMouseClick later drops such rows by checking
                    // IsDisposed.
                    item.Dispose();
                    _listTask.Remove(item);
                    panelTask.Controls.Remove(item);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 菜单项删除任务和文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemDeleteFile_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var item in _selectedPanels)
                {
                    if (item.Task != null)
                    {
                        LogFile.LogHit(string.Format("删除下载任务及文件:{0}", item.Task.ToString()));
                    }
                    else if (item.TaskBtsdaEx != null)
                    {
                        LogFile.LogHit(string.Format("删除下载任务及文件:{0}", item.TaskBtsdaEx.SaveAsPath));
                    }
                    item.Dispose();

                    // The panel is disposed before the file is deleted; a delete failure skips the
                    // remaining items.
                    if (File.Exists(item.FileName))
                    {
                        File.Delete(item.FileName);
                    }
                    _listTask.Remove(item);
                    panelTask.Controls.Remove(item);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void lblBtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                LogFile.LogHit("清空下载任务");
                var listNeedDel = new List<DownloadProgress>();
                // The cast in foreach requires every child of panelTask to be a DownloadProgress,
                // which the constructor's Clear sets up.
                foreach (DownloadProgress item in panelTask.Controls)
                {
                    // Only idle rows are cleared; any queued or active download or save-as stays.
                    // Rows are collected first because removing controls while enumerating
                    // panelTask.Controls would break the enumeration.
                    if (item != null &&
                        item.Status != DownloadStatus.type.running &&
                        item.Status != DownloadStatus.type.exporting &&
                        item.Status != DownloadStatus.type.waitExport &&
                        item.Status != DownloadStatus.type.wait &&
                        item.BtsdaExStatus != BTSDALib.ChildFrame.SaveAsStatus.savingAs &&
                        item.BtsdaExStatus != BTSDALib.ChildFrame.SaveAsStatus.waitSave)
                    {
                        listNeedDel.Add(item);
                    }
                }

                foreach (var item in listNeedDel)
                {
                    // Here rows leave the panel and the list before they are disposed, the reverse
                    // of the order used by the two delete commands.
                    panelTask.Controls.Remove(item);
                    _listTask.Remove(item);
                    item.Dispose();
                }
                // Forces a full garbage collection once the rows cleared here have been released.
                GC.Collect();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void pictureBox_add_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox_set_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 转换时的进度消息
        /// </summary>
        public void OnExportProgress(int nMsgType, int nProgress)
        {
            try
            {
                // Progress is routed to the first exporting task, which the manager keeps to one.
                // A missing task is logged only below 100, so a final 100 that arrives after the
                // status has changed is not reported.
                var listExport = GetExportTask();
                if (listExport.Count >= 1)
                {
                    // Progress goes to the Task of the first exporting row; an exception here is
                    // caught and logged below.
                    listExport[0].Task.OnExportProgress(nMsgType, nProgress);
                    if (listExport.Count > 1)
                    {
                        LogFile.LogErr(string.Format("当前正在执行的导出任务个数为:{0}",listExport.Count));
                    }
                }
                else if(nProgress < 100)
                {
                    LogFile.LogErr("当前无导出任务");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, so the border is drawn on top of the background.
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // The size is reduced by one so the one-pixel border falls inside the form.
            Rectangle client = new Rectangle(0, 0, Size.Width - 1, Size.Height - 1);
            Brush borderBrush = new SolidBrush(Color.DarkGray);
            g.DrawRectangle(new Pen(borderBrush), client);
        }
    }
}
