/*
 * Settings panel for the small chart: the user picks which channel views and which auxiliary data
 * items are shown, and sets a maximum auxiliary count. Each change is written straight into the
 * shared SysConfigParam, and then OnDisplayChanged or OnMaxAuxCountChanged is raised.
 * RefreshAuxListBox fills the auxiliary list from a channel and records its device type, and the
 * VisibleChanged handler reloads the count and view ticks from the config each time the panel is
 * shown. While the code itself fills the controls, _isRefreshing is set so those changes are not
 * taken as user edits.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    public class ViewDisplaySmall : RegionControlAboveLeft
    {
        /// <summary>
        /// Set only by RefreshAuxListBox and left unchanged when it gets a null channel. It decides
        /// whether MaxAuxCountInSmall or MaxAuxCountInSmallPlus is read and written; N700S3 and
        /// above use the Plus field.
        /// </summary>
        private DevType.type _deviceType;

        private DevComponents.DotNetBar.LabelX lblMaxAuxCount;

        private CheckedListBox listBoxAdv1;

        private CheckedListBox checkedListBoxAux;
        private DevComponents.DotNetBar.LabelX lblMain;
        private DevComponents.DotNetBar.LabelX lblAux;
        private LimitTextBox txtMaxAuxCount;
        private bool _isRefreshing;

        /// <summary>
        /// Edited in place by every handler, so changes reach whoever shares this object; assigning
        /// SysConfig redirects later edits to the new object.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();

        public SysConfigParam SysConfig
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

        public event EventHandler OnMaxAuxCountChanged;

        public event EventHandler OnDisplayChanged;

        public ViewDisplaySmall()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            // Rebuilding the list drops its ticks; they come back from ListSmallChlViewDisplay the
            // next time the panel becomes visible.
            InitListBox();
            lblMaxAuxCount.Text = Resource.maxAuxCountDisplay;
            lblMain.Text = Resource.mainChl + ":";
            lblAux.Text = Resource.auxChl + ":";
        }

        private void InitializeComponent()
        {
            this.lblMaxAuxCount = new DevComponents.DotNetBar.LabelX();
            this.txtMaxAuxCount = new LimitTextBox();
            this.listBoxAdv1 = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxAux = new System.Windows.Forms.CheckedListBox();
            this.lblMain = new DevComponents.DotNetBar.LabelX();
            this.lblAux = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblMaxAuxCount
            // 
            this.lblMaxAuxCount.AutoSize = true;
            this.lblMaxAuxCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMaxAuxCount.Location = new System.Drawing.Point(21, 17);
            this.lblMaxAuxCount.Name = "lblMaxAuxCount";
            this.lblMaxAuxCount.Size = new System.Drawing.Size(130, 18);
            this.lblMaxAuxCount.TabIndex = 3;
            this.lblMaxAuxCount.Text = "显示最大辅助通道个数";

            // 
            // txtMaxAuxCount
            // 
            this.txtMaxAuxCount.Location = new System.Drawing.Point(197, 14);
            this.txtMaxAuxCount.MaxLength = 3;
            this.txtMaxAuxCount.Name = "txtMaxAuxCount";
            this.txtMaxAuxCount.Size = new System.Drawing.Size(52, 21);
            this.txtMaxAuxCount.TabIndex = 4;
            this.txtMaxAuxCount.TextInputType = LimitTextBox.InputType.IntPosZero;
            this.txtMaxAuxCount.TextChanged += new System.EventHandler(txtMaxAuxCount_TextChanged);

            // 
            // listBoxAdv1
            // 
            this.listBoxAdv1.CheckOnClick = true;
            this.listBoxAdv1.FormattingEnabled = true;
            this.listBoxAdv1.Location = new System.Drawing.Point(21, 70);
            this.listBoxAdv1.Name = "listBoxAdv1";
            this.listBoxAdv1.Size = new System.Drawing.Size(156, 180);
            this.listBoxAdv1.TabIndex = 5;
            this.listBoxAdv1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(listBoxAdv1_ItemCheck);

            // 
            // checkedListBoxAux
            // 
            this.checkedListBoxAux.CheckOnClick = true;
            this.checkedListBoxAux.FormattingEnabled = true;
            this.checkedListBoxAux.HorizontalScrollbar = true;
            this.checkedListBoxAux.Location = new System.Drawing.Point(197, 70);
            this.checkedListBoxAux.Name = "checkedListBoxAux";
            this.checkedListBoxAux.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxAux.TabIndex = 7;
            this.checkedListBoxAux.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(checkedListBoxAux_ItemCheck);
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;

            this.lblMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMain.Location = new System.Drawing.Point(21, 41);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(44, 18);
            this.lblMain.TabIndex = 8;
            this.lblMain.Text = "主通道";
            // 
            // lblAux
            // 
            this.lblAux.AutoSize = true;
            this.lblAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAux.Location = new System.Drawing.Point(197, 41);
            this.lblAux.Name = "lblAux";
            this.lblAux.Size = new System.Drawing.Size(56, 18);
            this.lblAux.TabIndex = 9;
            this.lblAux.Text = "辅助通道";
            // 
            // ViewDisplaySmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblAux);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.checkedListBoxAux);
            this.Controls.Add(this.listBoxAdv1);
            this.Controls.Add(this.txtMaxAuxCount);
            this.Controls.Add(this.lblMaxAuxCount);
            this.Name = "ViewDisplaySmall";
            this.Size = new System.Drawing.Size(372, 306);
            this.Load += new System.EventHandler(this.ViewZoom_Load);
            this.VisibleChanged += new System.EventHandler(this.ViewDisplaySmall_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitListBox()
        {
            listBoxAdv1.Items.Clear();
            foreach (ChlViewDisplay.type t in ChlViewDisplay.AllSmallView)
            {
                listBoxAdv1.Items.Add(ChlViewDisplay.Text(t));
            }
        }

        /// <summary>
        /// Hidden items are those named in ListHideSmallAuxParam; every other item is ticked.
        /// </summary>
        public void RefreshAuxListBox(Channel chl)
        {
            try
            {
                _isRefreshing = true;
                checkedListBoxAux.Items.Clear();
                if (chl != null)
                {
                    _deviceType = chl.DevType;
                    foreach (string item in chl.GetAuxDataList(_sysConfig.sysSet.StartModee, _sysConfig.AuxDBCShowCommentInLarge))
                    {
                        checkedListBoxAux.Items.Add(item);
                        // FindStringExact returns the first match, so with duplicate names only
                        // the first copy's tick is set.
                        int idx = checkedListBoxAux.FindStringExact(item);
                        if (idx >= 0)
                        {
                            if (_sysConfig.ListHideSmallAuxParam.Contains(item))
                            {
                                checkedListBoxAux.SetItemChecked(idx, false);
                            }
                            else
                            {
                                checkedListBoxAux.SetItemChecked(idx, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            // Cleared after the try/catch so the flag is reset even when filling throws.
            _isRefreshing = false;
        }

        private void ViewZoom_Load(object sender, System.EventArgs e)
        {

        }

        private void ViewDisplaySmall_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            try
            {
                _isRefreshing = true;
 
                // 小图
                if (_deviceType >= DevType.type.N700S3)
                {
                    txtMaxAuxCount.Text = Convert.ToString(_sysConfig.MaxAuxCountInSmallPlus);
                }
                else
                {
                    txtMaxAuxCount.Text = Convert.ToString(_sysConfig.MaxAuxCountInSmall);
                }

                // 曲线设置里的通道显示
                foreach (ChlViewDisplay.type ct in ChlViewDisplay.AllSmallView)
                {
                    // FindString matches by prefix, so the first item whose text starts with the
                    // view's text is the one set.
                    int idx = listBoxAdv1.FindString(ChlViewDisplay.Text(ct));
                    if (idx >= 0)
                    {
                        if (_sysConfig.ListSmallChlViewDisplay.Contains(ct))
                        {
                            listBoxAdv1.SetItemChecked(idx, true);
                        }
                        else
                        {
                            listBoxAdv1.SetItemChecked(idx, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _isRefreshing = false;
        }

        private void txtMaxAuxCount_TextChanged(object sender, EventArgs e)
        {
            // The program's own write in VisibleChanged must not be saved back or raise an event.
            if (_isRefreshing)
            {
                return;
            }
            if (!txtMaxAuxCount.IsValid(txtMaxAuxCount.Text))
                return;

            int maxAuxCount = 0;
            // A failed parse leaves the count at 0.
            Int32.TryParse(txtMaxAuxCount.Text, out maxAuxCount);
            if (_deviceType >= DevType.type.N700S3)
            {
                // An unchanged value returns before the event, so re-typing the same number
                // notifies no one.
                if (maxAuxCount == _sysConfig.MaxAuxCountInSmallPlus)
                    return;
                _sysConfig.MaxAuxCountInSmallPlus = maxAuxCount;
            }
            else
            {
                if (maxAuxCount == _sysConfig.MaxAuxCountInSmall)
                    return;
                _sysConfig.MaxAuxCountInSmall = maxAuxCount;
            }

            if (OnMaxAuxCountChanged != null)
            {
                EventArgs arg = new EventArgs();
                OnMaxAuxCountChanged(this, arg);
            }

            LogFile.LogHit(txtMaxAuxCount.Text);//写入日志记录.
        }

        /// <summary>
        /// Accepts a check change only when the mouse is over the 15-pixel strip at the item's left
        /// edge, otherwise puts NewValue back to CurrentValue. For an item rectangle at X=0, a
        /// click at x=40 is reverted and a click at x=8 is kept. Keyboard toggles are reverted too
        /// unless the pointer happens to rest on that strip. During a refresh nothing is reverted.
        /// </summary>
        private void OnItemChecked(object sender, ItemCheckEventArgs e)
        {
            Rectangle filterCheckBox = ((CheckedListBox)sender).GetItemRectangle(e.Index);
            filterCheckBox = new Rectangle(filterCheckBox.X, filterCheckBox.Y, 15, filterCheckBox.Height);
            Point mouse = ((CheckedListBox)sender).PointToClient(MousePosition);
            if (!filterCheckBox.Contains(mouse) && !_isRefreshing)
            {
                e.NewValue = e.CurrentValue;
            }
        }

        private void listBoxAdv1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_isRefreshing)
            {
                return;
            }
            try
            {
                OnItemChecked(sender, e);
                // The shown text is mapped back to its view type; None means the text matched no
                // type.
                ChlViewDisplay.type dis = ChlViewDisplay.Type(listBoxAdv1.GetItemText(listBoxAdv1.Items[e.Index]));
                if (dis == ChlViewDisplay.type.None)
                    return; //表示未找到
                // ItemCheck runs before the box changes, so NewValue is the state about to be
                // applied. After a reverted click it equals the current state, and the config is
                // rewritten to that same state before the event is still raised.
                if (e.NewValue == CheckState.Checked)
                {
                    if (!_sysConfig.ListSmallChlViewDisplay.Contains(dis))
                        _sysConfig.ListSmallChlViewDisplay.Add(dis);
                }
                else
                {
                    if (_sysConfig.ListSmallChlViewDisplay.Contains(dis))
                        _sysConfig.ListSmallChlViewDisplay.Remove(dis);
                }
                if (OnDisplayChanged != null)
                {
                    EventArgs arg = new EventArgs();
                    OnDisplayChanged(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// There is no _isRefreshing check here. Items that RefreshAuxListBox ticks run this
        /// handler too and raise OnDisplayChanged. The hide list stays the same because each call
        /// sets the state it already records.
        /// </summary>
        private void checkedListBoxAux_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                OnItemChecked(sender, e);

                // Hiding is keyed by the item's display text, so an item with the same text from
                // another channel shares the setting.
                string chlTypeString = checkedListBoxAux.GetItemText(checkedListBoxAux.Items[e.Index]);
                if (e.NewValue == CheckState.Checked)
                {
                    if (_sysConfig.ListHideSmallAuxParam.Contains(chlTypeString))
                        _sysConfig.ListHideSmallAuxParam.Remove(chlTypeString);
                }
                else
                {
                    if (!_sysConfig.ListHideSmallAuxParam.Contains(chlTypeString))
                        _sysConfig.ListHideSmallAuxParam.Add(chlTypeString);
                }
                if (OnDisplayChanged != null)
                {
                    EventArgs arg = new EventArgs();
                    OnDisplayChanged(this, arg);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
