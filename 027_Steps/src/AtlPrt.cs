/*
 * Hosts the protection settings as four tabs: formation, capacity, formation retest and capacity
 * retest. Each tab holds an embedded AtlPrtItem form that InitFlows creates. GetPrt and SetPrt
 * hand StepAtlPrt values to and from those child forms, either the main pair or the retest pair.
 * The flow lists and the start mode must be in place when InitFlows runs, and GetPrt and SetPrt
 * depend on the children it creates. Tab switches are reported through PrtTabSelectChanged as
 * either the main pair or the retest pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common;
using Common.Resource;
using StartMode = Common.SystemSet.StartMode;

namespace Steps
{
    public partial class AtlPrt : Form
    {
        /// <summary>
        /// Stays at its default until InitFlows sets it; RefreshLanguage reads it to choose the
        /// formation tab caption.
        /// </summary>
        StartMode _startMode;
        AtlPrtItem _wndForm;
        AtlPrtItem _wndCap;

        /// <summary>
        /// These stay null unless IsSetRetestPrt allowed retest tabs during InitFlows; GetPrt and
        /// SetPrt skip them when null.
        /// </summary>
        AtlPrtItem _wndFormRetest;
        AtlPrtItem _wndCapRetest;

        /// <summary>
        /// Raised only when the user switches tabs, and only if a handler is attached.
        /// </summary>
        public event ProtectSelectedTabChanged PrtTabSelectChanged;

        #region 流程设定
        // 化成流程
        private List<string> _listFormFlows = new List<string>();
        /// <summary>
        /// Read only inside InitFlows, where its items are added to each formation child's
        /// ListFlows, so it must be filled before that call.
        /// </summary>
        public List<string> ListFormFlows
        {
            get { return this._listFormFlows; }
            set { this._listFormFlows = value; }
        }

        // 容量分档流程
        private List<string> _listCapFlows = new List<string>();
        /// <summary>
        /// Likewise copied into the capacity children only during InitFlows.
        /// </summary>
        public List<string> ListCapFlows
        {
            get { return this._listCapFlows; }
            set { this._listCapFlows = value; }
        }

        #endregion

        #region 构造&Load
        public AtlPrt()
        {
            InitializeComponent();
            // Runs before any start mode is known, so the formation tab gets the FormationPrt
            // caption unless the default mode happens to be LY7 or LY7_T.
            RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            if ((StartMode.LY7 == this._startMode || StartMode.LY7_T == this._startMode))
            {
                tabItemFormation.Text = Resource.DcrProtect;
            }
            else
            {
                tabItemFormation.Text = Resource.FormationPrt;
            }
            tabItemCap.Text = Resource.CapGradingPrt;

            tabItemFormationRetest.Text = Resource.RetestFormationPrt;
            tabItemCapRetest.Text = Resource.RetestCapPrt;
        }

        private void AtlPrt_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region 外部方法
        /// <summary>
        /// Must run once before GetPrt or SetPrt, because the main child forms are created only
        /// here.
        /// </summary>
        public void InitFlows(StartMode startMode, bool bPresChge, List<Common.ComEnumerate.advProDisaPerm> listNoPerm = null, bool bRetestUseRestFlow = false)
        {
            this._startMode = startMode;

            if (SystemSet.IsCap(this._startMode))
            {
                // Capacity-type start modes open on the capacity tab, which is index 1.
                this.tabControl1.SelectedTabIndex = 1;
            }

            this._wndForm = new AtlPrtItem(StepType.type.Formation, true, false, listNoPerm);
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection, so this comes before the Add.
            this._wndForm.TopLevel = false;
            this._wndForm.PrtType = SystemSet.AdvancedType.Formation;
            this.tabControlPanelForm.Controls.Add(this._wndForm);
            this._wndForm.Dock = DockStyle.Fill;
            this._wndForm.Init(this._startMode, bPresChge, SystemSet.AdvancedType.Formation);
            this._wndForm.Show();

            // Both children are built with StepType.type.Formation; PrtType and the AdvancedType
            // given to Init are what make this one the capacity editor.
            this._wndCap = new AtlPrtItem(StepType.type.Formation, true, false, listNoPerm);
            this._wndCap.PrtType = SystemSet.AdvancedType.Cap;
            this._wndCap.TopLevel = false;
            this.tabControlPanelCap.Controls.Add(this._wndCap);
            this._wndCap.Dock = DockStyle.Fill;
            // The capacity child always receives false for bPresChge, whatever the caller passed.
            this._wndCap.Init(this._startMode, false, SystemSet.AdvancedType.Cap);
            this._wndCap.Show();

            // The flows are added only after Init and Show, and InitFlows then loads them into
            // each child.
            this._wndForm.ListFlows.AddRange(this._listFormFlows);
            this._wndForm.InitFlows();
            this._wndCap.ListFlows.AddRange(this._listCapFlows);
            this._wndCap.InitFlows();

            if (IsSetRetestPrt(startMode, bRetestUseRestFlow))
            {
                this._wndFormRetest = new AtlPrtItem(StepType.type.Formation, true, false, listNoPerm);
                this._wndFormRetest.TopLevel = false;
                this._wndFormRetest.PrtType = SystemSet.AdvancedType.Formation;
                this.tabControlPanelFormRetest.Controls.Add(this._wndFormRetest);
                this._wndFormRetest.Dock = DockStyle.Fill;
                this._wndFormRetest.Init(this._startMode, bPresChge, SystemSet.AdvancedType.Formation);
                this._wndFormRetest.Show();

                this._wndCapRetest = new AtlPrtItem(StepType.type.Formation, true, false, listNoPerm);
                this._wndCapRetest.PrtType = SystemSet.AdvancedType.Cap;
                this._wndCapRetest.TopLevel = false;
                this.tabControlPanelCapRetest.Controls.Add(this._wndCapRetest);
                this._wndCapRetest.Dock = DockStyle.Fill;
                this._wndCapRetest.Init(this._startMode, false, SystemSet.AdvancedType.Cap);
                this._wndCapRetest.Show();

                this._wndFormRetest.ListFlows.AddRange(this._listFormFlows);
                this._wndFormRetest.InitFlows();
                this._wndCapRetest.ListFlows.AddRange(this._listCapFlows);
                this._wndCapRetest.InitFlows();
            }
            else
            {
                // Without retest support, both retest tabs and their panels are hidden and the
                // retest fields stay null.
                tabControlPanelFormRetest.Visible = false;
                tabControlPanelCapRetest.Visible = false;
                tabItemFormationRetest.Visible = false;
                tabItemCapRetest.Visible = false;
            }


            // In YB mode the capacity tab is hidden, but its child form is still created and still
            // read by GetPrt.
            if (startMode == StartMode.YB)
            {
                this.tabItemCap.Visible = false;
                this.tabControlPanelCap.Visible = false;
            }

            

            //注意第一次Load多语言资源需要时间，所以需要先显示界面，再加载多语言
            RefreshLanguage();
        }

        /// <summary>
        /// Both outputs start as new objects, so a caller always gets non-null values, even on
        /// failure. With bRetestPrt set and no retest children, it returns true and leaves them
        /// empty. It stops at the first child that fails, so a formation failure leaves prtCap
        /// unread.
        /// </summary>
        public bool GetPrt(out StepAtlPrt prtForm, out StepAtlPrt prtCap, bool bRetestPrt = false)
        {
            prtForm = new StepAtlPrt();
            prtCap = new StepAtlPrt();

            if (bRetestPrt)
            {
                if (this._wndFormRetest != null)
                {
                    if (!this._wndFormRetest.GetPrt(prtForm))
                    {
                        return false;
                    }
                }

                if (this._wndCapRetest != null)
                {
                    if (!this._wndCapRetest.GetPrt(prtCap))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (!this._wndForm.GetPrt(prtForm))
                {
                    return false;
                }
                if (!this._wndCap.GetPrt(prtCap))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Mirrors GetPrt: the formation side is written first, and a failure there returns false
        /// before the capacity side is touched. Retest calls with no retest children succeed
        /// without writing anything.
        /// </summary>
        public bool SetPrt(StepAtlPrt prtForm, StepAtlPrt prtCap, bool bRetest = false)
        {
            if (bRetest)
            {
                if (this._wndFormRetest != null)
                {
                    if (!this._wndFormRetest.SetPrt(prtForm))
                    {
                        return false;
                    }
                }

                if (this._wndCapRetest != null)
                {
                    if (!this._wndCapRetest.SetPrt(prtCap))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (!this._wndForm.SetPrt(prtForm))
                {
                    return false;
                }
                if (!this._wndCap.SetPrt(prtCap))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// For example, TTFB with bRetestUseRestFlow false returns false unless
        /// SystemSet.IsLY3PtProj also accepts that mode. Any LY3 point project returns true
        /// regardless of the flag.
        /// </summary>
        public static bool IsSetRetestPrt(StartMode StartMode, bool bRetestUseRestFlow = false)
        {
            if ((StartMode.TTFB == StartMode || StartMode.FuturaA_H == StartMode || StartMode.FuturaA_T == StartMode)
                && bRetestUseRestFlow)
            {
                return true;
            }

            if (SystemSet.IsLY3PtProj(StartMode))
            {
                return true;
            }

            return false;
        }

        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (this.PrtTabSelectChanged == null)
            {
                return;
            }

            // Any tab other than the two main ones counts as a retest selection.
            if (tabControl1.SelectedTab == tabItemCap || tabControl1.SelectedTab == tabItemFormation)
            {
                this.PrtTabSelectChanged(Enum.ProtectSelectedTabChanged.FormCap);
            }
            else
            {
                this.PrtTabSelectChanged(Enum.ProtectSelectedTabChanged.RetestFormCap);
            }
        }
    }
}
