/*
 * A dialog for viewing and editing one step's extra settings, held in the OtherValue object passed
 * to the constructor: step values, protection and record rows, If conditions, advanced protection,
 * DBC and SMBus, each on its own tab. The caller sets the configuration properties after
 * construction; the Load handler then reads them to fill the grids, label the apply controls and
 * remove tabs the system settings hide. OK reads each tab back in a fixed order and stops at the
 * first one that fails, so the dialog stays open. Bulk delete and apply actions raise events so
 * the owner can change other steps, and each delete action also clears or trims the matching grid
 * here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Common;
using Common.Resource;
using CommonCtrl;

namespace Steps
{
    public partial class StepOtherView : Form
    {
        /// <summary>
        /// Container for components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised by ToolStripMenuItemDeleteAllThisPrt_Click, and only when GetMenuEvent returns a
        /// value and the protection tab is selected.
        /// </summary>
        public event MenuMsg DeleteAllThisPrt;
        /// <summary>
        /// Protection group: the five Apply events cover all steps, charge steps, discharge steps,
        /// steps of the same type and a designated step, matching the apply buttons and menu items;
        /// DeleteAllPrt is raised by OnDeleteAllPrt before the protection grid is cleared.
        /// </summary>
        public event MenuMsg ApplyPrtToAllStep;
        public event MenuMsg ApplyPrtToAllChgStep;
        public event MenuMsg ApplyPrtToAllDChgStep;
        public event MenuMsg ApplyPrtToSameStepType;
        public event MenuMsg ApplyPrtToDesignatedStep;
        public event EventHandler DeleteAllPrt;

        /// <summary>
        /// If-condition group with the same five scopes; DeleteAllIf is raised by OnDeleteAllIf
        /// before the If grid is cleared.
        /// </summary>
        public event MenuMsg ApplyIfToAllStep;
        public event MenuMsg ApplyIfToAllChgStep;
        public event MenuMsg ApplyIfToAllDChgStep;
        public event MenuMsg ApplyIfToSameStepType;
        public event MenuMsg ApplyIfToDesignatedStep;
        public event EventHandler DeleteAllIf;

        /// <summary>
        /// Advanced-protection group with the same five scopes plus a delete-all event.
        /// </summary>
        public event MenuMsg ApplyAtlToAllStep;
        public event MenuMsg ApplyAtlToAllChgStep;
        public event MenuMsg ApplyAtlToAllDChgStep;
        public event MenuMsg ApplyAtlToSameStepType;
        public event MenuMsg ApplyAtlToDesignatedStep; 
        public event EventHandler DeleteAllAtlPrt;

        /// <summary>
        /// DBC group; DeleteAllDBC is passed to OnDeleteAll by the DBC delete-all menu item.
        /// </summary>
        public event MenuMsg ApplyDBCToAllStep;
        public event MenuMsg ApplyDBCToAllChgStep;
        public event MenuMsg ApplyDBCToAllDChgStep;
        public event MenuMsg ApplyDBCToSameStepType;
        public event MenuMsg ApplyDBCToDesignatedStep;
        public event EventHandler DeleteAllDBC;

        /// <summary>
        /// SMBus group; DeleteAllSmbus is passed to OnDeleteAll by the SMBus delete-all menu item.
        /// </summary>
        public event MenuMsg ApplySmbusToAllStep;
        public event MenuMsg ApplySmbusToAllChgStep;
        public event MenuMsg ApplySmbusToAllDChgStep;
        public event MenuMsg ApplySmbusToSameStepType;
        public event MenuMsg ApplySmbusToDesignatedStep;
        public event EventHandler DeleteAllSmbus;

        private bool _isBuildTest = false;
        public bool IsBuildTest
        {
            get { return _isBuildTest; }
            set { _isBuildTest = value; }
        }
        /// <summary>
        /// Starts at the enum value 0 until the caller assigns a device type.
        /// </summary>
        private Common.DevType.type _devType = 0;
        public Common.DevType.type DevTypee
        {
            get { return _devType; }
            set { _devType = value; }
        }
        private Common.Channel _currChl = null;
        public Common.Channel CurrChl
        {
            get { return _currChl; }
            set { _currChl = value; }
        }
        private int _stepID = 0;
        public int StepID
        {
            get { return _stepID; }
            set { _stepID = value; }
        }
        /// <summary>
        /// Starts null; btnOK_Click collects advanced protection from it only when it is non-null
        /// and AllowAtlPrtInSingleStep is set.
        /// </summary>
        private AtlPrtItem _atlPrtWnd = null;
        /// <summary>
        /// Defaults to CY; AllowAtlPrt and InitApplyMenu read it during Load, so it must be set
        /// before the form is shown.
        /// </summary>
        private StepType.type _stepType = Common.StepType.type.CY;
        public StepType.type StepType
        {
            get { return _stepType; }
            set { _stepType = value; }
        }
        private List<float> _listStepRange = new List<float>();
        public List<float> ListStepRange
        {
            get { return _listStepRange; }
            set { _listStepRange = value; }
        }
        /// <summary>
        /// Its sysSet values decide which tabs Load and InitVisible remove, so a replacement must
        /// be assigned before Load runs.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        /// <summary>
        /// When false the dialog is read-only: both context menus are cancelled, btnApplyTo is
        /// hidden and OK closes without reading the tabs or setting DialogResult.OK.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        /// <summary>
        /// Assigned only by the constructor and exposed without a setter; Load reads its list
        /// counts and btnOK_Click writes AtlPrt back into it.
        /// </summary>
        private OtherValue _otherValue = null;
        public OtherValue OtherValueParam
        {
            get { return _otherValue; }
        }
        private bool _haveAux = true;
        public bool HaveAux
        {
            get { return _haveAux; }
            set { _haveAux = value; }
        }
        /// <summary>
        /// Current and voltage ranges default to 1000 and the aux ranges to 0 unless the caller
        /// sets them.
        /// </summary>
        private float _currRange = 1000;
        public float CurrRange
        {
            get { return _currRange; }
            set { _currRange = value; }
        }
        private int _voltRange = 1000;
        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }
        private int _auxVoltRange = 0;
        public int AuxVoltRange
        {
            get { return _auxVoltRange; }
            set { _auxVoltRange = value; }
        }
        private int _auxTempRange = 0;
        public int AuxTempRange
        {
            get { return _auxTempRange; }
            set { _auxTempRange = value; }
        }
        private List<Common.DBC> _listDbc = new List<Common.DBC>();
        public List<Common.DBC> ListDbc
        {
            get { return _listDbc; }
            set { _listDbc = value; }
        }
        private Grouping _cusVarGroup = new Grouping();
        public Grouping CusVarGroup
        {
            get { return _cusVarGroup; }
            set { _cusVarGroup = value; }
        }
        private List<string> ListDbcIfStr = new List<string>();
        private List<string> ListDbcGotoStr = new List<string>();
        private List<string> ListSmbusIfStr = new List<string>();
        private List<string> ListSmbusGotoStr = new List<string>();
        private SMBUS _smbus = new SMBUS();
        public SMBUS Smbus
        {
            get { return _smbus; }
            set { _smbus = value; }
        }
        private Common.Device _StartDev = null;
        public Common.Device StartDev
        {
            get { return _StartDev; }
            set { _StartDev = value; }
        }

        /// <summary>
        /// InitializeComponent must run before RefreshLanguage because the labelled controls are
        /// created there. The DBC and SMBus tabs are forced visible here, but InitVisible may still
        /// remove them during Load. The grids are filled from otherValue only at Load, so
        /// properties set between construction and showing still take effect.
        /// </summary>
        public StepOtherView(OtherValue otherValue)
        {            
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
            superTabItemDBC.Visible = true;
            superTabItemSMBUS.Visible = true;

            _otherValue = otherValue;

        }

        /// <summary>
        /// Fills captions and headers from Resource; the three protection value columns share one
        /// header. InitApplyMenu later overwrites the same-step texts and the btnApplyTo caption.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.other;
            tabItemStepValue.Text = Resource.stepValue;
            tabItemProtect.Text = Resource.prtAndRecord;
            tabItemIf.Text = Resource.If;
            tabItemAtlPrt.Text = Resource.highPrt;

            colStepValueType.HeaderText = Resource.param;
            colStepValue.HeaderText = Resource.value;

            colPrtType.HeaderText = Resource.param;
            colPrtValue1.HeaderText = Resource.value;
            colPrtValue2.HeaderText = Resource.value;
            colPrtValue3.HeaderText = Resource.value;

            colIfValueType.HeaderText = Resource.param;
            colIfFunc.HeaderText = Resource.func;
            colIfCompareValue.HeaderText = Resource.ComparisonValue;
            colIfOperator.HeaderText = Resource.ComparisonOperators;

            btnApplyTo.Text = Resource.applyToAllStep;
            btnApplyToAllStep.Text = Resource.applyToAllStep;
            btnApplyToChgStep.Text = Resource.applyToAllChgStep;
            btnApplyToDChgStep.Text = Resource.applyToAllDChgStep;
            btnApplyToSameStep.Text = Resource.applyToAllSameStep;
            btnDelete.Text = Resource.deleteCurrStepValue;
            btnDeleteAll.Text = Resource.deleteAllStepValue;
            btnApplyToDesignatedStep.Text = Resource.applyToDesignatedStep;

            ToolStripMenuItemDel.Text = Resource.delete;
            ToolStripMenuItemDelete.Text = Resource.delete;
            ToolStripMenuItemDeleteAllThisPrt.Text = Resource.deleteAllStepThisPrt;
            ToolStripMenuItemDeleteAllPrt.Text = Resource.deleteAllStepPrtAndRecord;
            ToolStripMenuItemDeleteAllIf.Text = Resource.deleteAllStepValue;
            ToolStripMenuItemApplyToAllChgStep.Text = Resource.applyToAllChgStep;
            ToolStripMenuItemApplyToAllDChgStep.Text = Resource.applyToAllDChgStep;
            ToolStripMenuItemApplyToAllSameStep.Text = Resource.applyToAllSameStep;
            ToolStripMenuItemApplyToAllStep.Text = Resource.applyToAllStep;
            MenuItemToDesignatedStep.Text = Resource.applyToDesignatedStep;

            colDBCSignal.HeaderText = Resource.SignalName;
            colDBCOperator.HeaderText = Resource.ComparisonOperators;
            colDBCCompareValue.HeaderText = Resource.ComparisonValue;
            colDBCComment.HeaderText = Resource.comment;


            colName.HeaderText = Resource.Name;
            colSmbusOperator.HeaderText = Resource.ComparisonOperators;
            colSmbusCompareValue.HeaderText = Resource.ComparisonValue;
            colComment.HeaderText = Resource.comment;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// InitVisible runs first so hidden tabs are removed before any grid is filled, and
        /// InitApplyMenu runs last once the menus exist.
        /// </summary>
        private void StepOtherView_Load(object sender, EventArgs e)
        {
            InitVisible();
            InitStepValueCombBox();
            InitStepValue();
            InitPrtValueCombBox();
            InitPrtValue();
            InitIfCombBox();
            InitIfValue();

            InitDBCCombBox();
            InitDBCValue();
            InitSmbusComBox();
            InitSmbusValue();
            InitApplyMenu();

            // Tab choice: step values present selects index 0; otherwise protection rows present
            // selects index 1; with neither, index 0.
            if (_otherValue.ListStepValue.Count > 0)
            {
                superTabControl.SelectedTabIndex = 0;
            }
            else if (_otherValue.ListStepPrt.Count > 0)
            {
                superTabControl.SelectedTabIndex = 1;
            }
            else
            {
                superTabControl.SelectedTabIndex = 0;
            }

            // && binds tighter than ||, so the advanced tab is kept either when the config allows
            // it and AllowAtlPrt accepts the step type, or when the dialog is read-only and
            // entries already exist. Example: a read-only STATIC step with AllowAtlPrtInSingleStep
            // off but GetAtlPrtCount() returning 2 still calls InitAtlPrtWnd.
            if ((_sysConfig.sysSet.AllowAtlPrtInSingleStep && AllowAtlPrt(_stepType))
             || !_enableEdit && _otherValue.GetAtlPrtCount() > 0)
            {
                InitAtlPrtWnd();
            }
            else if (superTabControl.Tabs.Contains(tabItemAtlPrt))
            {
                superTabControl.Tabs.Remove(tabItemAtlPrt);
            }
            if (!_enableEdit)
            {
                btnApplyTo.Visible = false;
            }

            // APP start mode removes the advanced, If and step-value tabs regardless of the
            // earlier choices; the Contains checks keep removal from running twice on one tab.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.APP)
            {
                if (superTabControl.Tabs.Contains(tabItemAtlPrt))
                {
                    superTabControl.Tabs.Remove(tabItemAtlPrt);
                }

                if (superTabControl.Tabs.Contains(tabItemIf))
                {
                    superTabControl.Tabs.Remove(tabItemIf);
                }

                if (superTabControl.Tabs.Contains(tabItemStepValue))
                {
                    superTabControl.Tabs.Remove(tabItemStepValue);
                }

            }
        }


        // 还有其他功能的 配方，需要隐藏
        public void InitVisible()
        {
            // Each of the four hide flags in ListSysHideItem removes its tab if still present; an
            // exception is logged and Load continues with whatever tabs remain.
            try
            {
                // 隐藏 步参数
                if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.stepValueTab))
                {
                    if (superTabControl.Tabs.Contains(tabItemStepValue))
                    {
                        superTabControl.Tabs.Remove(tabItemStepValue);
                    }
                }
    
                // 隐藏 逻辑判定
                if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.stepIfTab))
                {
                    if (superTabControl.Tabs.Contains(tabItemIf))
                    {
                        superTabControl.Tabs.Remove(tabItemIf);
                    }
                }
    
                // 隐藏 Can通讯
                if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.stepDBCTab))
                {
                    if (superTabControl.Tabs.Contains(superTabItemDBC))
                    {
                        superTabControl.Tabs.Remove(superTabItemDBC);
                    }
                }
   
                // 隐藏 SMBus
                if (_sysConfig.sysSet.ListSysHideItem.Contains(SysHideItem.HideType.stepSMBusTab))
                {
                    if (superTabControl.Tabs.Contains(superTabItemSMBUS))
                    {
                        superTabControl.Tabs.Remove(superTabItemSMBUS);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Returns true for exactly ten step types: CY, CV, CYS, DM, STATIC, SIM, SIM_PV, SIM_CC,
        /// WHILE_DECIDE and END_DECIDE; every other type gets false.
        /// </summary>
        private bool AllowAtlPrt(StepType.type stepType)
        {
            if (stepType == Common.StepType.type.CY || stepType == Common.StepType.type.CV
             || stepType == Common.StepType.type.CYS || stepType == Common.StepType.type.DM
             || stepType == Common.StepType.type.STATIC || stepType == Common.StepType.type.SIM
             || stepType == Common.StepType.type.SIM_PV || stepType == Common.StepType.type.SIM_CC
             || stepType == Common.StepType.type.WHILE_DECIDE || stepType == Common.StepType.type.END_DECIDE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clicking the form surface itself calls dataGridViewLoseFouse.
        /// </summary>
        private void StepOtherView_Click(object sender, EventArgs e)
        {
            dataGridViewLoseFouse();
        }

        /// <summary>
        /// Tabs are read in order step value, protection, If, DBC, SMBus; the first false return
        /// leaves the dialog open and later tabs are not read. When editing is off, Close runs
        /// without setting OK, so a modal caller sees Cancel.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                if (!GetStepValue())
                {
                    return;
                }

                if (!GetPrtValue())
                {
                    return;
                }

                if (!GetIfValue())
                {
                    return;
                }

                if (!GetDBCValue())
                {
                    return;
                }

                if (!GetSmbusValue())
                {
                    return;
                }

                // Advanced protection is gathered into a fresh StepAtlPrt and copied to
                // _otherValue.AtlPrt only after GetPrt succeeds, so a failed read leaves the old
                // value and keeps the dialog open.
                if (_sysConfig.sysSet.AllowAtlPrtInSingleStep
                && null != _atlPrtWnd)
                {
                    StepAtlPrt atlPrt = new StepAtlPrt();
                    if (!_atlPrtWnd.GetPrt(atlPrt))
                    {
                        return;
                    }
                    _otherValue.AtlPrt = atlPrt.Atl;
                }
                
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows only the delete-all item that belongs to the grid the menu opened on; opening from
        /// any other control, or in read-only mode, cancels the menu.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (!_enableEdit)
            {
                e.Cancel = true;
                return;
            }
            ContextMenuStrip strip = sender as ContextMenuStrip;
            if (strip == null)
            {
                e.Cancel = true;
                return;
            }
            // SourceControl is the control that opened the menu; if it is not a DataGridView the
            // cast yields null and the final else cancels.
            DataGridView view = strip.SourceControl as DataGridView;
            if (view == dataGridViewProtect)
            {
                ToolStripMenuItemDeleteAllThisPrt.Visible = true;
                ToolStripMenuItemDeleteAllPrt.Visible = true;
                ToolStripMenuItemDeleteAllIf.Visible = false;
                ToolStripMenuItemDeleteAllDBC.Visible = false;
                ToolStripMenuItemDeleteAllSmbus.Visible = false;
            }
            else if (view == dataGridViewIf)
            {
                ToolStripMenuItemDeleteAllThisPrt.Visible = false;
                ToolStripMenuItemDeleteAllPrt.Visible = false;
                ToolStripMenuItemDeleteAllIf.Visible = true;
                ToolStripMenuItemDeleteAllDBC.Visible = false;
                ToolStripMenuItemDeleteAllSmbus.Visible = false;
            }
            else if (view == dataGridViewOtherDBC)
            {
                ToolStripMenuItemDeleteAllThisPrt.Visible = false;
                ToolStripMenuItemDeleteAllPrt.Visible = false;
                ToolStripMenuItemDeleteAllIf.Visible = false;
                ToolStripMenuItemDeleteAllDBC.Visible = true;
                ToolStripMenuItemDeleteAllSmbus.Visible = false;
            }
            else if (view == dataGridViewSmbus)
            {
                ToolStripMenuItemDeleteAllThisPrt.Visible = false;
                ToolStripMenuItemDeleteAllPrt.Visible = false;
                ToolStripMenuItemDeleteAllIf.Visible = false;
                ToolStripMenuItemDeleteAllDBC.Visible = false;
                ToolStripMenuItemDeleteAllSmbus.Visible = true;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This menu has no per-grid items to switch and is blocked only in read-only mode.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            if (!_enableEdit)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The same-step caption is built from the step type's text. Charge steps hide the
        /// discharge items, discharge steps hide the charge items, and any other type hides both.
        /// After RefreshApplyButton, btnApplyTo takes the caption of its first visible sub-item; if
        /// none is visible it keeps the text from RefreshLanguage.
        /// </summary>
        private void InitApplyMenu()
        {
            string strTxt = string.Format(Resource1.applyToSameStep, Common.StepType.Text(_stepType));

            ToolStripMenuItemApplyToAllSameStep.Text = strTxt;
            btnApplyToSameStep.Text = strTxt;
            if (Common.StepType.IsCharge(_stepType))
            {
                ToolStripMenuItemApplyToAllDChgStep.Visible = false;
                btnApplyToDChgStep.Visible = false;
            }
            else if (Common.StepType.IsDisCharge(_stepType))
            {
                ToolStripMenuItemApplyToAllChgStep.Visible = false;
                btnApplyToChgStep.Visible = false;
            }
            else
            {
                ToolStripMenuItemApplyToAllDChgStep.Visible = false;
                ToolStripMenuItemApplyToAllChgStep.Visible = false;
                btnApplyToChgStep.Visible = false;
                btnApplyToDChgStep.Visible = false;
            }
            RefreshApplyButton();
            foreach (ButtonItem item in btnApplyTo.SubItems)
            {
                if (true == item.Visible)
                {
                    btnApplyTo.Text = item.Text;
                    break;
                }
            }
        }

        /// <summary>
        /// After confirmation, removes the selected rows of the grid that opened the menu, always
        /// skipping the grid's last row. Rows are copied to a list first because removing them
        /// while enumerating SelectedRows would change that collection mid-loop. Exceptions are
        /// logged.
        /// </summary>
        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes != MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                DataGridView view = GetMenuDataGridView(sender);
                if (view == null)
                {
                    return;
                }
                List<DataGridViewRow> listRow = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in view.SelectedRows)
                {
                    if (row.Index == view.RowCount - 1)
                    {
                        continue;
                    }
                    listRow.Add(row);
                }
                foreach (DataGridViewRow row in listRow)
                {
                    view.Rows.Remove(row);
                }
            }
            catch (Exception exc)
            {
                LogFile.LogErr(string.Format("StepOtherView.ToolStripMenuItemDelete_Click:{0}", exc.ToString()));
            }
        }

        /// <summary>
        /// The owner is notified only when GetMenuEvent returns a value and the protection tab is
        /// selected. The selected rows are removed locally either way, again skipping the last row.
        /// </summary>
        private void ToolStripMenuItemDeleteAllThisPrt_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes != MessageBox.Show(Resource.makesureDelAllStepThisParam, Resource.ask,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                DataGridView view = GetMenuDataGridView(sender);
                if (view == null)
                {
                    return;
                }
                MenuEvent m = GetMenuEvent(view, true);
                if (m != null && superTabControl.SelectedTab == tabItemProtect)
                {
                    if (DeleteAllThisPrt != null)
                    {
                        DeleteAllThisPrt(this, m);
                    }
                }

                List<DataGridViewRow> listRow = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in view.SelectedRows)
                {
                    if (row.Index == view.RowCount - 1)
                    {
                        continue;
                    }
                    listRow.Add(row);
                }
                foreach (DataGridViewRow row in listRow)
                {
                    view.Rows.Remove(row);
                }
            }
            catch (Exception exc)
            {
                LogFile.LogErr("ToolStripMenuItemDeleteAllThisPrt_Click " + exc.ToString());
            }
        }

        /// <summary>
        /// Wraps OnDeleteAllPrt so that any exception from the dialog, the event handlers or
        /// clearing the grid is logged.
        /// </summary>
        private void ToolStripMenuItemDeleteAllPrt_Click(object sender, EventArgs e)
        {
            try
            {
                OnDeleteAllPrt();
            }
            catch (Exception exc)
            {
                LogFile.LogErr("ToolStripMenuItemDeleteAllPrt_Click " + exc.ToString());
            }
        }

        /// <summary>
        /// Asks first; on Yes, subscribers to DeleteAllPrt run before the protection grid is
        /// cleared, and on No nothing changes.
        /// </summary>
        private void OnDeleteAllPrt()
        {
            if (DialogResult.Yes != MessageBox.Show(Resource.makesureDelAllStepPrt, Resource.ask,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            if (DeleteAllPrt != null)
            {
                DeleteAllPrt(this, new EventArgs());
            }

            dataGridViewProtect.Rows.Clear();
        }

        /// <summary>
        /// Unlike the protection handler, this has no try/catch, so exceptions from OnDeleteAllIf
        /// or the DeleteAllIf handlers propagate.
        /// </summary>
        private void ToolStripMenuItemDeleteAllIf_Click(object sender, EventArgs e)
        {
            OnDeleteAllIf();
        }

        private void OnDeleteAllIf()
        {
            if (DialogResult.Yes != MessageBox.Show(Resource.makesureDelAllStepIf, Resource.ask,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            if (DeleteAllIf != null)
            {
                DeleteAllIf(this, new EventArgs());
            }

            dataGridViewIf.Rows.Clear();
        }

        private void ToolStripMenuItemDeleteAllDBC_Click(object sender, EventArgs e)
        {
            OnDeleteAll(dataGridViewOtherDBC, DeleteAllDBC, Resource.makesureDelAllStepDbc);
        }

        /// <summary>
        /// Shared by the DBC and SMBus items. The grid is passed in explicitly rather than taken
        /// from the menu sender; the event fires before the grid is cleared, and a sender that is
        /// not a DataGridView gets only the event.
        /// </summary>
        private void OnDeleteAll(object sender, EventHandler deleteAll, string strAsk)
        {
            if (DialogResult.Yes != MessageBox.Show(strAsk, Resource.ask,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            if (deleteAll != null)
            {
                deleteAll(this, new EventArgs());
            }

            DataGridView view = sender as DataGridView;
            if (view != null)
            {
                view.Rows.Clear();
            }
        }

        private void ToolStripMenuItemDeleteAllSmbus_Click(object sender, EventArgs e)
        {
            OnDeleteAll(dataGridViewSmbus, DeleteAllSmbus, Resource.makesureDelAllStepSmbus);
        }

        /// <summary>
        /// Finds the grid that opened the menu and passes it with true to OnApplyPrtToAllStep.
        /// </summary>
        private void ToolStripMenuItemApplyToAllStep_Click(object sender, EventArgs e)
        {
            DataGridView view = GetMenuDataGridView(sender);
            OnApplyPrtToAllStep(view, true);
        }


    }
}
