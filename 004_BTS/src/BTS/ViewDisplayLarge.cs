/*
 * User control for choosing what the enlarged channel view shows: which main-channel view items,
 * which finish-state items and which auxiliary parameters, plus toggles for hiding auxiliaries,
 * showing DBC or SMBus comments and the ShowFreeWhenPrt setting. Every edit is written straight
 * into the assigned SysConfigParam and announced through OnHideAuxChanged, OnDisplayChanged or
 * OnAuxDBCShowComment. Settings are copied into the controls when the control becomes visible, and
 * into the auxiliary list when RefreshAuxListBox is called. The _isRefreshing flag keeps those
 * programmatic updates from being treated as user edits. A user toggle is kept only when the mouse
 * pointer is over the item's check box strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using CommonCtrl;

namespace BTS
{
    /// <summary>
    /// 二级界面放大显示 是否显示辅助通道
    /// </summary>
    public class ViewDisplayLarge : RegionControlAboveLeft
    {
        #region 控件
        /// <summary>
        /// Main-channel view items, filled from ChlViewDisplay.AllView; checked items are mirrored
        /// in ListLargeChlViewDisplay.
        /// </summary>
        private System.Windows.Forms.CheckedListBox listBoxAdv1;
        private DevComponents.DotNetBar.LabelX lblMain;
        private DevComponents.DotNetBar.LabelX lblAux;
        /// <summary>
        /// Auxiliary parameter names for one channel; an unchecked item has its text stored in
        /// ListHideLargeAuxParam.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxAux;
        private System.Windows.Forms.CheckedListBox checkedListBoxFinish;
        private DevComponents.DotNetBar.LabelX lblFinish;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDBCShowComment;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStopAndPrt;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHideAux;
        #endregion

        #region 属性
        /// <summary>
        /// 系统配置参数
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get
            {
                return _sysConfig;
            }
            set
            {
                _sysConfig = value;
            }
        }
        /// <summary>
        /// Handlers mutate this instance in place, so an owner that assigned SysConfig sees each
        /// change without reading it back; until then a private default instance is edited.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        #endregion
        #region 变量
        /// <summary>
        /// Set while config values are being pushed into the controls, so the change handlers
        /// neither write back nor raise events for those updates.
        /// </summary>
        private bool _isRefreshing = false;
        #endregion
        #region 事件
        /// <summary>
        /// 回调是否隐藏辅助通道事件
        /// </summary>
        public event System.EventHandler OnHideAuxChanged;
        /// <summary>
        /// 回调主辅通道配置更改事件
        /// </summary>
        public event System.EventHandler OnDisplayChanged;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public ViewDisplayLarge()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it writes into the created controls and
            // fills the lists.
            RefreshLanguage();
        }
        /// <summary>
        /// 语言更新
        /// </summary>
        public void RefreshLanguage()
        {
            // Clearing and refilling drops every check mark in both lists; they come back only on
            // the next VisibleChanged.
            InitListBox();
            checkBoxHideAux.Text = Common.Resource.Resource.hide;
            lblMain.Text = Common.Resource.Resource.mainChl + ":";
            lblAux.Text = Common.Resource.Resource.auxChl + ":";
            lblFinish.Text = Common.Resource.Resource.mainFinishStatus + ":";
           
            checkBoxStopAndPrt.Text = Common.Resource.Resource.StopAndPrt;
            checkBoxDBCShowComment.Text = Common.Resource.Resource.DbcTip;

        }
        #endregion
        /// <summary>
        /// 回调辅助通道显示注释更改事件
        /// </summary>
        public event EventHandler OnAuxDBCShowComment;

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.checkBoxHideAux = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.listBoxAdv1 = new System.Windows.Forms.CheckedListBox();
            this.lblMain = new DevComponents.DotNetBar.LabelX();
            this.lblAux = new DevComponents.DotNetBar.LabelX();
            this.checkedListBoxAux = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxFinish = new System.Windows.Forms.CheckedListBox();
            this.lblFinish = new DevComponents.DotNetBar.LabelX();
            this.checkBoxDBCShowComment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStopAndPrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // checkBoxHideAux
            // 
            this.checkBoxHideAux.AutoSize = true;
            this.checkBoxHideAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxHideAux.Location = new System.Drawing.Point(445, 11);
            this.checkBoxHideAux.Name = "checkBoxHideAux";
            this.checkBoxHideAux.Size = new System.Drawing.Size(51, 18);
            this.checkBoxHideAux.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxHideAux.TabIndex = 0;
            this.checkBoxHideAux.Text = "隐藏";
            this.checkBoxHideAux.CheckedChanged += new System.EventHandler(this.checkBoxHideAux_CheckedChanged);
            // 
            // listBoxAdv1
            // 
            this.listBoxAdv1.CheckOnClick = true;
            this.listBoxAdv1.FormattingEnabled = true;
            this.listBoxAdv1.Location = new System.Drawing.Point(27, 55);
            this.listBoxAdv1.Name = "listBoxAdv1";
            this.listBoxAdv1.Size = new System.Drawing.Size(153, 180);
            this.listBoxAdv1.TabIndex = 3;
            this.listBoxAdv1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listBoxAdv1_ItemCheck);
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;
            this.lblMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMain.Location = new System.Drawing.Point(27, 11);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(44, 18);
            this.lblMain.TabIndex = 4;
            this.lblMain.Text = "主通道";
            // 
            // lblAux
            // 
            this.lblAux.AutoSize = true;
            this.lblAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAux.Location = new System.Drawing.Point(372, 11);
            this.lblAux.Name = "lblAux";
            this.lblAux.Size = new System.Drawing.Size(56, 18);
            this.lblAux.TabIndex = 5;
            this.lblAux.Text = "辅助通道";
            // 
            // checkedListBoxAux
            // 
            this.checkedListBoxAux.CheckOnClick = true;
            this.checkedListBoxAux.FormattingEnabled = true;
            this.checkedListBoxAux.HorizontalScrollbar = true;
            this.checkedListBoxAux.Location = new System.Drawing.Point(368, 55);
            this.checkedListBoxAux.Name = "checkedListBoxAux";
            this.checkedListBoxAux.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxAux.TabIndex = 6;
            this.checkedListBoxAux.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAux_ItemCheck);
            // 
            // checkedListBoxFinish
            // 
            this.checkedListBoxFinish.CheckOnClick = true;
            this.checkedListBoxFinish.FormattingEnabled = true;
            this.checkedListBoxFinish.Location = new System.Drawing.Point(196, 55);
            this.checkedListBoxFinish.Name = "checkedListBoxFinish";
            this.checkedListBoxFinish.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxFinish.TabIndex = 3;
            this.checkedListBoxFinish.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFinish_ItemCheck);
            // 
            // lblFinish
            // 
            this.lblFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinish.Location = new System.Drawing.Point(196, 11);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(153, 18);
            this.lblFinish.TabIndex = 4;
            this.lblFinish.Text = "主通道空闲状态";
            this.lblFinish.WordWrap = true;
            // 
            // checkBoxDBCShowComment
            // 
            this.checkBoxDBCShowComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDBCShowComment.Location = new System.Drawing.Point(366, 32);
            this.checkBoxDBCShowComment.Name = "checkBoxDBCShowComment";
            this.checkBoxDBCShowComment.Size = new System.Drawing.Size(177, 18);
            this.checkBoxDBCShowComment.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDBCShowComment.TabIndex = 7;
            this.checkBoxDBCShowComment.Text = "DBC显示注释";
            this.checkBoxDBCShowComment.CheckedChanged += new System.EventHandler(this.checkBoxDBCShowComment_CheckedChanged);
            // 
            // checkBoxStopAndPrt
            // 
            this.checkBoxStopAndPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStopAndPrt.Location = new System.Drawing.Point(196, 32);
            this.checkBoxStopAndPrt.Name = "checkBoxStopAndPrt";
            this.checkBoxStopAndPrt.Size = new System.Drawing.Size(153, 18);
            this.checkBoxStopAndPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStopAndPrt.TabIndex = 8;
            this.checkBoxStopAndPrt.Text = "停止&&保护";
            this.checkBoxStopAndPrt.CheckedChanged += new System.EventHandler(this.checkBoxStopAndPrt_CheckedChanged);
            // 
            // ViewDisplayLarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.checkBoxStopAndPrt);
            this.Controls.Add(this.checkBoxDBCShowComment);
            this.Controls.Add(this.checkedListBoxAux);
            this.Controls.Add(this.lblAux);
            this.Controls.Add(this.lblFinish);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.checkedListBoxFinish);
            this.Controls.Add(this.listBoxAdv1);
            this.Controls.Add(this.checkBoxHideAux);
            this.Name = "ViewDisplayLarge";
            this.Size = new System.Drawing.Size(550, 276);
            this.Load += new System.EventHandler(this.ViewZoom_Load);
            this.VisibleChanged += new System.EventHandler(this.ViewDisplayLarge_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 列表
        /// <summary>
        /// 初始化主通道及空闲状态列表项
        /// </summary>
        private void InitListBox()
        {
            // Items are added as display text; the ItemCheck handlers turn the text back into a
            // type with ChlViewDisplay.Type.
            listBoxAdv1.Items.Clear();
            foreach (Common.ChlViewDisplay.type t in Common.ChlViewDisplay.AllView)
            {
                listBoxAdv1.Items.Add(Common.ChlViewDisplay.Text(t));
            }
            checkedListBoxFinish.Items.Clear();
            foreach (Common.ChlViewDisplay.type t in Common.ChlViewDisplay.FinishAllView)
            {
                checkedListBoxFinish.Items.Add(Common.ChlViewDisplay.Text(t));
            }
        }

        /// <summary>
        /// 刷新辅助通道列表
        /// </summary>
        /// <param name="chl"></param>
        public void RefreshAuxListBox(Common.Channel chl)
        {
            try
            {
                // Clearing and SetItemChecked below raise ItemCheck; the flag tells OnItemChecked
                // not to revert them.
                _isRefreshing = true;
                checkedListBoxAux.Items.Clear();
                if (null != chl)
                {
                    // The strings depend on the start mode and on the comment setting, and the
                    // hide list is matched against this exact text.
                    foreach (string strAuxParam in chl.GetAuxDataList(_sysConfig.sysSet.StartModee, _sysConfig.AuxDBCShowCommentInLarge))
                    {
                        checkedListBoxAux.Items.Add(strAuxParam);
                        // Looks the item up again by exact text so its check state can be set from
                        // the hide list.
                        int index = checkedListBoxAux.FindStringExact(strAuxParam);
                        if (index >= 0)
                        {
                            // Shown by default: an item is unchecked only when its text is in
                            // ListHideLargeAuxParam.
                            if (_sysConfig.ListHideLargeAuxParam.Contains(strAuxParam))
                            {
                                checkedListBoxAux.SetItemChecked(index, false);
                            }
                            else
                            {
                                checkedListBoxAux.SetItemChecked(index, true);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            // Reached even after a logged exception, because the catch handles every Exception.
            _isRefreshing = false;
        }
        #endregion

        #region 窗体
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewZoom_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 可见性改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewDisplayLarge_VisibleChanged(object sender, EventArgs e)
        {
            // Nothing is loaded when the control is being hidden.
            if (!base.Visible) return;
            try
            {
                // Setting Checked below raises CheckedChanged; the flag makes those handlers
                // return early.
                _isRefreshing = true;
                //全局是否隐藏
                checkBoxHideAux.Checked = _sysConfig.HideAuxDefaultInLarge;

                //显示注释
                checkBoxDBCShowComment.Checked = _sysConfig.AuxDBCShowCommentInLarge;

                //停止和保护状态  
                checkBoxStopAndPrt.Checked = _sysConfig.ShowFreeWhenPrt;

                foreach (Common.ChlViewDisplay.type t in Common.ChlViewDisplay.AllView)
                {
                    // FindString matches by prefix and returns the first item whose text starts
                    // with the given text.
                    int index = listBoxAdv1.FindString(Common.ChlViewDisplay.Text(t));
                    if (index >= 0)
                    {
                        if (_sysConfig.ListLargeChlViewDisplay.Contains(t))
                        {
                            //有该项
                            listBoxAdv1.SetItemChecked(index, true);
                        }
                        else
                        {
                            listBoxAdv1.SetItemChecked(index, false);
                        }
                    }
                }
                // Same sync as above for the finish-state list against ListBigFinishViewDisplay.
                foreach (Common.ChlViewDisplay.type t in Common.ChlViewDisplay.FinishAllView)
                {
                    int index = checkedListBoxFinish.FindString(Common.ChlViewDisplay.Text(t));
                    if (index >= 0)
                    {
                        if (_sysConfig.ListBigFinishViewDisplay.Contains(t))
                        {
                            //有该项
                            checkedListBoxFinish.SetItemChecked(index, true);
                        }
                        else
                        {
                            checkedListBoxFinish.SetItemChecked(index, false);
                        }
                    }
                }
              

            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _isRefreshing = false;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 隐藏辅助通道配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxHideAux_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores the change made by VisibleChanged while it loads the config.
            if (_isRefreshing) return;
            try
            {
                _sysConfig.HideAuxDefaultInLarge = checkBoxHideAux.Checked;
                if (this.OnHideAuxChanged != null)
                {
                    EventArgs e1 = new EventArgs();
                    this.OnHideAuxChanged(this, e1);
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 过程数据显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxAdv1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_isRefreshing) return;
            try
            {
       
                // May reset e.NewValue to e.CurrentValue, so the code below must read NewValue
                // only after this call.
                OnItemChecked(sender, e);

                Common.ChlViewDisplay.type t = Common.ChlViewDisplay.Type(listBoxAdv1.GetItemText(listBoxAdv1.Items[e.Index]));
                // Text that maps to no known type is left out of the config and no event is
                // raised.
                if (t == Common.ChlViewDisplay.type.None) return;

                // NewValue is the state about to be applied; Contains guards keep the list free of
                // duplicates and make a reverted click a no-op.
                if (e.NewValue == CheckState.Checked)
                {
                    if (!_sysConfig.ListLargeChlViewDisplay.Contains(t))
                        _sysConfig.ListLargeChlViewDisplay.Add(t);
                }
                else
                {
                    if (_sysConfig.ListLargeChlViewDisplay.Contains(t))
                        _sysConfig.ListLargeChlViewDisplay.Remove(t);
                }

                if (this.OnDisplayChanged != null)
                {
                    EventArgs e1 = new EventArgs();
                    this.OnDisplayChanged(this, e1);
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Cancels a toggle unless the mouse is over the leftmost 15 pixels of the item, the check
        /// box area. Example: an item rectangle at X 0, width 153 shrinks to X 0 to 14; a click at
        /// X 60 lands on the text, so NewValue is set back to CurrentValue. Keyboard toggles are
        /// also reverted unless the pointer happens to be in that strip.
        /// </summary>
        private void OnItemChecked(object sender, ItemCheckEventArgs e)
        {
            Rectangle r = (sender as CheckedListBox).GetItemRectangle(e.Index);
            r = new Rectangle(r.X, r.Y, 15, r.Height);

            // MousePosition is in screen coordinates and must be converted before comparing with
            // the item rectangle.
            Point p = (sender as CheckedListBox).PointToClient(Control.MousePosition);

            if (!r.Contains(p))
            {
                // During a refresh the programmatic SetItemChecked must pass, wherever the mouse
                // is.
                if (!_isRefreshing)
                {
                    e.NewValue = e.CurrentValue;
                }
            }
        }

        /// <summary>
        /// 辅助通道显示配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBoxAux_ItemCheck(object sender, ItemCheckEventArgs e)
        {
         
            try
            {
                // There is no _isRefreshing guard here, so this also runs during
                // RefreshAuxListBox. Items are then checked only when absent from the hide list
                // and unchecked only when present, so the list updates below change nothing,
                // though OnDisplayChanged is still raised.
                OnItemChecked(sender, e);

                string strAuxParam = checkedListBoxAux.GetItemText(checkedListBoxAux.Items[e.Index]);
                // Checked means shown, so the parameter leaves the hide list; unchecked adds it.
                if (e.NewValue == CheckState.Checked)
                {
                    if (_sysConfig.ListHideLargeAuxParam.Contains(strAuxParam))
                        _sysConfig.ListHideLargeAuxParam.Remove(strAuxParam);
                }
                else
                {
                    if (!_sysConfig.ListHideLargeAuxParam.Contains(strAuxParam))
                        _sysConfig.ListHideLargeAuxParam.Add(strAuxParam);
                }

                if (this.OnDisplayChanged != null)
                {
                    EventArgs e1 = new EventArgs();
                    this.OnDisplayChanged(this, e1);
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void checkedListBoxFinish_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            try
            {
                OnItemChecked(sender, e);

                // Same mapping as the main list, with results kept in ListBigFinishViewDisplay.
                Common.ChlViewDisplay.type t = Common.ChlViewDisplay.Type( checkedListBoxFinish.GetItemText(checkedListBoxFinish.Items[e.Index]));
                if (t == Common.ChlViewDisplay.type.None) return;

                if (e.NewValue == CheckState.Checked)
                {
                    if (!_sysConfig.ListBigFinishViewDisplay.Contains(t))
                        _sysConfig.ListBigFinishViewDisplay.Add(t);
                }
                else
                {
                    if (_sysConfig.ListBigFinishViewDisplay.Contains(t))
                        _sysConfig.ListBigFinishViewDisplay.Remove(t);
                }


         

                if (this.OnDisplayChanged != null)
                {
                    EventArgs e1 = new EventArgs();
                    this.OnDisplayChanged(this, e1);
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void checkBoxDBCShowComment_CheckedChanged(object sender, EventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                // Listeners read the new value from the shared config.
                _sysConfig.AuxDBCShowCommentInLarge = checkBoxDBCShowComment.Checked;
                if (null != this.OnAuxDBCShowComment)
                {
                    EventArgs eArgs = new EventArgs();
                    this.OnAuxDBCShowComment(this, eArgs);
                }
            }
            catch (System.Exception ex) 
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }



        private void checkBoxStopAndPrt_CheckedChanged(object sender, EventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                // Only the config value is stored here; listeners are notified through
                // OnAuxDBCShowComment.
                _sysConfig.ShowFreeWhenPrt = checkBoxStopAndPrt.Checked;
                if (null != this.OnAuxDBCShowComment)
                {
                    EventArgs eArgs = new EventArgs();
                    this.OnAuxDBCShowComment(this, eArgs);
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 按通道类型刷新注释复选框
        /// </summary>
        /// <param name="chl"></param>
        public void checkBoxDBCShowCommentRefresh(Common.Channel chl)
        {
            try
            {
                // With a null channel the checkbox keeps its current text and visibility.
                if (null != chl)
                {
                    this.checkBoxDBCShowComment.Visible = true;
                    // SMBus chips take precedence: a channel with both chips and DBC files gets
                    // the SMBus text.
                    if (chl.Smbus.listChip.Count > 0)
                    {
                        checkBoxDBCShowComment.Text = Common.Resource.Resource.SmbusTip;
                    }
                    else if (chl.ListDbc.Count > 0)
                    {
                        checkBoxDBCShowComment.Text = Common.Resource.Resource.DbcTip;
                    }
                    else
                    {
                        // Hidden when the channel has neither SMBus chips nor DBC files.
                        checkBoxDBCShowComment.Visible = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
