/*
 * Hosts one embedded child form per kind of protection condition in a left-aligned tab control,
 * and moves a StepTelletiaPrt between those forms and the object. The constructor records the step
 * type, edit flag, single-step flag and permission list. The caller then sets IsInStep, PrtType,
 * HasSafe, HasSafe2 and HasSafeGroup and calls Init, which reads them to decide which tabs survive
 * and to initialise and dock each child form. InitFlows turns ListFlows into check boxes on the
 * top panel. SetPrt fills the forms of visible tabs from the object, and GetPrt copies them back,
 * validates the result and rebuilds the flow list, so each tab's Visible flag, fixed by Init,
 * decides which sections are exchanged.
 */
using Common.ComEnumerate;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steps.TelletiaProtect;

namespace Steps
{
    public partial class TelletiaPrtItem : Form
    {
        #region 变量
        /// <summary>
        /// Fixed value handed to every child form's Set call in SetPrt; nothing in this class
        /// changes it.
        /// </summary>
        private int _currRange = 2000;
        /// <summary>
        /// Flow names supplied through ListFlows; InitFlows makes one check box per entry, so the
        /// list must be filled before that call.
        /// </summary>
        private List<string> _listFlows = new List<string>();
        /// <summary>
        /// Check boxes built by InitFlows, in the same order as _listFlows; SetPrt ticks them and
        /// GetPrt reads their Text back into the object's flow list.
        /// </summary>
        private List<DevComponents.DotNetBar.Controls.CheckBoxX> _listFlowCheckBox = new List<DevComponents.DotNetBar.Controls.CheckBoxX>();
        /// <summary>
        /// Stored by Init and tested there to choose which tabs stay; until Init runs it holds the
        /// enum's default value.
        /// </summary>
        private Common.SystemSet.StartMode _startMode;
        private bool _isInStep; //是否是在步骤中添加的加保护条件
        /// <summary>
        /// When it is StepPrt and editing is enabled, Init removes the global, bed, first safety
        /// and lead tabs; Init also hands it to the global window.
        /// </summary>
        private Common.SystemSet.AdvancedType _prtType;
        /// <summary>
        /// Defaults to true, so the first safety tab stays unless a caller clears this before Init.
        /// </summary>
        private bool _hasSafe = true;
        /// <summary>
        /// Defaults to false, so in Formation mode outside ALDETOR the second safety tab is removed
        /// unless a caller sets this before Init.
        /// </summary>
        private bool _hasSafe2 = false;
        /// <summary>
        /// Copied into the first safety window during Init, before that window's own Init call.
        /// </summary>
        private bool _hasSafeGroup = false;
        /// <summary>
        /// Step kind from the constructor; Init keeps only the charge, discharge and rest tabs that
        /// match it, and the info kind keeps them all.
        /// </summary>
        private Common.StepType.type _stepType;
        /// <summary>
        /// Passed unchanged to the Init of the charge, discharge, rest, global and second safety
        /// windows.
        /// </summary>
        private bool _singleStep;
        /// <summary>
        /// May be null; handed to both safety windows' Init unchanged.
        /// </summary>
        List<Common.ComEnumerate.advProDisaPerm> _listNoPerm = null;

        //恒流
        private TelletiaPrtCCChg _ccchgWnd = new TelletiaPrtCCChg();
        //恒压
        private TelletiaPrtCVChg _cvchgWnd = new TelletiaPrtCVChg();
        //恒流恒压
        private TelletiaPrtCCCVChg _cccvchgWnd = new TelletiaPrtCCCVChg();
        //恒流放电
        private TelletiaPrtCCDChg _ccdchgWnd = new TelletiaPrtCCDChg();
        //搁置
        private TelletiaPrtRest _restWnd = new TelletiaPrtRest();
        //全局
        private TelletiaPrtWhole _wholeWnd = new TelletiaPrtWhole();
        //记录
        private TelletiaPrtRecord _recordWnd = new TelletiaPrtRecord();
        //压床保护
        private TelletiaPrtPressure _pressureWnd = new TelletiaPrtPressure();
        //安全保护
        private TelletiaPrtSafe _safeWnd = new TelletiaPrtSafe();
        /// <summary>
        /// Second safety window; SetPrt and GetPrt give it the same Safe section as _safeWnd.
        /// </summary>
        private TelletiaPrtSafe2 _safeWnd2 = new TelletiaPrtSafe2();
        //极耳温度
        private TelletiaPrtLead _leadWnd = new TelletiaPrtLead();
        /// <summary>
        /// Handed to every child form's Init; together with PrtType StepPrt it also triggers the
        /// step-only tab pruning in Init.
        /// </summary>
        private bool _enableEdit = true;
        #endregion

        /// <summary>
        /// Must be set before Init, which reads it to drop the flow panel and enlarge the tab
        /// control.
        /// </summary>
        public bool IsInStep
        {
            get { return _isInStep; }
            set { _isInStep = value; }
        }

        /// <summary>
        /// Set before Init: Init reads it for pruning and hands it to the global window, and
        /// PrtTypeStr uses it to prefix error messages.
        /// </summary>
        public Common.SystemSet.AdvancedType PrtType
        {
            get { return _prtType; }
            set { _prtType = value; }
        }
        /// <summary>
        /// Maps GradingPrt and FormationPrt to their resource captions and every other type to an
        /// empty string, so for StepPrt an error message starts with the bare separator space.
        /// </summary>
        public string PrtTypeStr
        {
            get
            {
                if (_prtType == Common.SystemSet.AdvancedType.GradingPrt)
                {
                    return Common.Resource.Resource.CapGradingPrt;
                }
                else if (_prtType == Common.SystemSet.AdvancedType.FormationPrt)
                {
                    return Common.Resource.Resource.FormationPrt;
                }
                return "";
            }
        }
        /// <summary>
        /// Replacing the list after InitFlows has run does not change the check boxes already
        /// built.
        /// </summary>
        public List<string> ListFlows
        {
            get { return _listFlows; }
            set { _listFlows = value; }
        }

        public bool HasSafe
        {
            get { return _hasSafe; }
            set { _hasSafe = value; }
        }

        public bool HasSafe2
        {
            get { return _hasSafe2; }
            set { _hasSafe2 = value; }
        }

        public bool HasSafeGroup
        {
            get { return _hasSafeGroup; }
            set { _hasSafeGroup = value; }
        }

        #region 设计器事件方法

        /// <summary>
        /// Stores its arguments and sets captions; the child windows exist as fields but are
        /// initialised and embedded only by Init.
        /// </summary>
        public TelletiaPrtItem(Common.StepType.type t,
            bool bEnableEdit,
            bool bSingleStep,
            List<advProDisaPerm> listNoPerm = null)
        {
            // Must run first, since RefreshLanguage writes the Text of tab items that
            // InitializeComponent creates.
            InitializeComponent();
            _stepType = t;
            _enableEdit = bEnableEdit;
            _singleStep = bSingleStep;
            _listNoPerm = listNoPerm;
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings.
        /// </summary>
        private void RefreshLanguage()
        {
            tabItemCCChg.Text = Common.Resource.Resource.CCChg;
            tabItemCVChg.Text = Common.Resource.Resource.CVChg;
            tabItemCCCVChg.Text = Common.Resource.Resource.CCCVChg;
            tabItemCCDChg.Text = Common.Resource.Resource.CCDChg;
            tabItemRest.Text = Common.Resource.Resource.Rest;
            tabItemWhole.Text = Common.Resource.Resource.wholePrt;
            tabItemRecord.Text = Common.Resource.Resource.record;
            tabItemBed.Text = Common.Resource.Resource.PressProtection;
            // Under ALDETOR the first safety tab is numbered to pair with the second; otherwise it
            // carries the plain caption, while the second tab always ends in 2.
            if (Common.SystemSet.IsALDETOR(_startMode))
            {
                tabItemSafe.Text = Common.Resource.Resource.safePrt + "1";
            }
            else
            {
                tabItemSafe.Text = Common.Resource.Resource.safePrt;
            }
            tabItemSafe2.Text = Common.Resource.Resource.safePrt + "2";
            tabItemLead.Text = Common.Resource.Resource.lugTemp;
        }

        /// <summary>
        /// Works in a fixed sequence: start-mode pruning, the in-step layout change, embedding each
        /// child window, step-type pruning, then the StepPrt and Telletia rules. bPresChge and
        /// strPrtType are used only to hide the global tab. Call it after the properties it reads
        /// have been set.
        /// </summary>
        public void Init(Common.SystemSet.StartMode startMode,
            bool bPresChge,
            Common.SystemSet.AdvancedType strPrtType )
        {
            // Stored first because the checks below read _startMode as well as the startMode
            // argument.
            _startMode = startMode;
            // The first safety tab can be dropped only in Formation mode without HasSafe. The
            // ALDETOR, Telletia, WX and SHENGBU modes always keep it, and only these other modes
            // pass HasSafeGroup to the safety window.
            if (!Common.SystemSet.IsALDETOR(_startMode) && !Common.SystemSet.IsTelletia(_startMode) && !Common.SystemSet.IsWX(startMode)
                && startMode != Common.SystemSet.StartMode.SHENGBU)
            {
                if (startMode == Common.SystemSet.StartMode.Formation && !_hasSafe)
                {
                    // Hiding and removing both matter: the Visible flag later gates SetPrt and
                    // GetPrt, while removal takes the tab off the strip.
                    tabItemSafe.Visible = false;
                    // The Contains test lets several rules remove the same tab, as happens to the
                    // bed tab here and again further down.
                    if (superTabControl.Tabs.Contains(tabItemSafe))
                    {
                        superTabControl.Tabs.Remove(tabItemSafe);
                    }
                }
                _safeWnd.HasSafeGroup = _hasSafeGroup;
            }

            // The second safety tab is dropped in Formation mode without HasSafe2, except for
            // ALDETOR modes.
            if (!Common.SystemSet.IsALDETOR(_startMode) && startMode == Common.SystemSet.StartMode.Formation && !_hasSafe2)
            {
                tabItemSafe2.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemSafe2))
                {
                    superTabControl.Tabs.Remove(tabItemSafe2);
                }
            }

            //是否需要压床保护
            if (!Common.SystemSet.IsNeedleBed(_startMode))
            {
                tabItemBed.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemBed))
                {
                    superTabControl.Tabs.Remove(tabItemBed);
                }
            }

            // The lead temperature tab survives only in Capacity and IR modes; every other start
            // mode loses it here.
            if (!(_startMode == Common.SystemSet.StartMode.Capacity
                || _startMode == Common.SystemSet.StartMode.IR))
            {
                tabItemLead.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemLead))
                {
                    superTabControl.Tabs.Remove(tabItemLead);
                }
            }
            
            //步骤中添加保护条件,不显示新增流程条件
            if (_isInStep)
            {
                // The tab control takes the panel's place and grows by its height: with the
                // designer sizes it moves from (0,44), 495 high, to (1,10), 528 high.
                panelFlowType.Visible = false;
                superTabControl.Location = panelFlowType.Location;
                superTabControl.Height = superTabControl.Height + panelFlowType.Height;
            }

            //这些项目不需要压床保护
            if (_startMode == Common.SystemSet.StartMode.HeatDevJst
                || _startMode == Common.SystemSet.StartMode.Team_sSample
                || _startMode == Common.SystemSet.StartMode.wx_GuiYangSecJst
                || Common.SystemSet.IsQHAutoProject(startMode)
                || Common.SystemSet.IsL52AutoProject(startMode)
                || Common.SystemSet.IsC2AutoProject(startMode))
            {
                tabItemBed.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemBed))
                {
                    superTabControl.Tabs.Remove(tabItemBed);
                }
            }
            // TopLevel must be cleared before a Form can be added to another control's Controls,
            // because WinForms rejects a top-level form as a child. Each window is embedded even
            // when its tab has already been removed.
            _ccchgWnd.TopLevel = false;
            // This call passes the startMode argument while the others pass _startMode; both hold
            // the same value by now.
            _ccchgWnd.Init(_enableEdit, _singleStep, startMode);
            tabPanelCCChg.Controls.Add(_ccchgWnd);
            _ccchgWnd.Dock = DockStyle.Fill;
            _ccchgWnd.Show();

            _cvchgWnd.TopLevel = false;
            _cvchgWnd.Init(_enableEdit, _singleStep, _startMode);
            tabPanelCVChg.Controls.Add(_cvchgWnd);
            _cvchgWnd.Dock = DockStyle.Fill;
            _cvchgWnd.Show();

            _cccvchgWnd.TopLevel = false;
            _cccvchgWnd.Init(_enableEdit, _singleStep, _startMode);
            tabPanelCCCVChg.Controls.Add(_cccvchgWnd);
            _cccvchgWnd.Dock = DockStyle.Fill;
            _cccvchgWnd.Show();

            _ccdchgWnd.TopLevel = false;
            _ccdchgWnd.Init(_enableEdit, _singleStep, _startMode);
            tabPanelCCDChg.Controls.Add(_ccdchgWnd);
            _ccdchgWnd.Dock = DockStyle.Fill;
            _ccdchgWnd.Show();

            _restWnd.TopLevel = false;
            _restWnd.Init(_enableEdit, _singleStep, _startMode);
            tabPanelRest.Controls.Add(_restWnd);
            _restWnd.Dock = DockStyle.Fill;
            _restWnd.Show();

            _wholeWnd.TopLevel = false;
            // Assigned before the window's Init so it carries the value this form received through
            // PrtType.
            _wholeWnd.PrtType = _prtType;
            _wholeWnd.Init(_enableEdit, _singleStep, _startMode);
            tabPanelWhole.Controls.Add(_wholeWnd);
            _wholeWnd.Dock = DockStyle.Fill;
            _wholeWnd.Show();

            _recordWnd.TopLevel = false;
            // The record, pressure and lead windows take only the edit flag.
            _recordWnd.Init(_enableEdit);
            tabPanelRecord.Controls.Add(_recordWnd);
            _recordWnd.Dock = DockStyle.Fill;
            _recordWnd.Show();

            _pressureWnd.TopLevel = false;
            _pressureWnd.Init(_enableEdit);
            tabPanelBed.Controls.Add(_pressureWnd);
            _pressureWnd.Dock = DockStyle.Fill;
            _pressureWnd.Show();

            //安全保护1
            _safeWnd.TopLevel = false;
            // The first safety window takes no single-step flag, unlike the second one below.
            _safeWnd.Init(_enableEdit, startMode, _listNoPerm);
            tabPanelSafe.Controls.Add(_safeWnd);
            _safeWnd.Dock = DockStyle.Fill;
            _safeWnd.Show();
            //安全保护2
            _safeWnd2.TopLevel = false;
            _safeWnd2.Init(_enableEdit, _singleStep, startMode, _listNoPerm);
            tabPanelSafe2.Controls.Add(_safeWnd2);
            _safeWnd2.Dock = DockStyle.Fill;
            _safeWnd2.Show();

            _leadWnd.TopLevel = false;
            _leadWnd.Init(_enableEdit);
            tabPanelLead.Controls.Add(_leadWnd);
            _leadWnd.Dock = DockStyle.Fill;
            _leadWnd.Show();

            //工步需要根据不同的工步类型,显示不同的条件窗口
            if (_stepType != Common.StepType.type.chg &&
                _stepType != Common.StepType.type.info)
            {
                // A chg step keeps only this tab of the four charge and discharge tabs; info keeps
                // all of them, so each test here lets info through.
                tabItemCCChg.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemCCChg))
                {
                    superTabControl.Tabs.Remove(tabItemCCChg);
                }
            }

            if (_stepType != Common.StepType.type.cv &&
                _stepType != Common.StepType.type.info)
            {
                tabItemCVChg.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemCVChg))
                {
                    superTabControl.Tabs.Remove(tabItemCVChg);
                }
            }

            if (_stepType != Common.StepType.type.cccv &&
                _stepType != Common.StepType.type.info)
            {
                tabItemCCCVChg.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemCCCVChg))
                {
                    superTabControl.Tabs.Remove(tabItemCCCVChg);
                }
            }

            if (_stepType != Common.StepType.type.dsg &&
                _stepType != Common.StepType.type.info)
            {
                tabItemCCDChg.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemCCDChg))
                {
                    superTabControl.Tabs.Remove(tabItemCCDChg);
                }
            }

            // Rest, Stop and info keep the rest tab, as does any step type whose numeric value is
            // 26 or more; a value of 30, for example, skips this block and keeps the tab.
            if (_stepType != Common.StepType.type.rest &&
                _stepType != Common.StepType.type.Stop && (int)_stepType < 26 &&
                _stepType != Common.StepType.type.info)
            {
                //搁置需要判定工步的保护条件为搁置条件和终止条件,已经在终止工件加以处理
                tabItemRest.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemRest))
                {
                    superTabControl.Tabs.Remove(tabItemRest);
                }
            }
            if (bPresChge && strPrtType == Common.SystemSet.AdvancedType.FormationPrt)
            {
                // The global tab is only hidden here, not taken off the strip; hiding is enough
                // for SetPrt and GetPrt to skip the Whole section.
                tabItemWhole.Visible = false;
            }

            //工步不需要压床保护
            if (_enableEdit && _prtType == Common.SystemSet.AdvancedType.StepPrt) // 工步
            {
                // For editable step-level protection the global, bed, first safety and lead tabs
                // go, and the second safety tab is kept only for chg and dsg steps.
                tabItemWhole.Visible = false;
                tabItemBed.Visible = false;
                tabItemSafe.Visible = false;
                tabItemLead.Visible = false;
                if (superTabControl.Tabs.Contains(tabItemWhole))
                {
                    superTabControl.Tabs.Remove(tabItemWhole);
                }
                if (superTabControl.Tabs.Contains(tabItemBed))
                {
                    superTabControl.Tabs.Remove(tabItemBed);
                }
                if (superTabControl.Tabs.Contains(tabItemSafe))
                {
                    superTabControl.Tabs.Remove(tabItemSafe);
                }
                if (superTabControl.Tabs.Contains(tabItemLead))
                {
                    superTabControl.Tabs.Remove(tabItemLead);
                }
                if (_stepType != Common.StepType.type.chg && _stepType != Common.StepType.type.dsg)
                {
                    tabItemSafe2.Visible = false;
                    if (superTabControl.Tabs.Contains(tabItemSafe2))
                    {
                        superTabControl.Tabs.Remove(tabItemSafe2);
                    }
                }
            }

            //其他版本没有记录条件选项
            if (!Common.SystemSet.IsTelletia(startMode))
            {
                // Every start mode outside Telletia loses the record tab, so SetPrt and GetPrt
                // never touch the Record section there. No earlier rule removes this tab, and
                // Remove is called without a Contains test.
                tabItemRecord.Visible = false;
                superTabControl.Tabs.Remove(tabItemRecord);
            }
        }

        /// <summary>
        /// Wired to Load by the designer; it does nothing, since all setup happens in Init.
        /// </summary>
        private void TelletiaPrtItem_Load(object sender, EventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// Appends one check box per flow name to the top panel, 60 pixels apart starting at x=20,
        /// so the third name lands at x=140. It never clears _listFlowCheckBox or the panel, so
        /// each call adds a further set.
        /// </summary>
        public void InitFlows()
        {
            for (int i = 0; i < _listFlows.Count; i++)
            {
                DevComponents.DotNetBar.Controls.CheckBoxX c = new DevComponents.DotNetBar.Controls.CheckBoxX();
                c.AutoSize = true;
                c.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                c.Location = new System.Drawing.Point(60 * i + 20, 5);
                c.Name = "checkBoxRestVoltJump";
                c.Size = new System.Drawing.Size(113, 18);
                c.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                c.TabIndex = 100 + i;
                c.Text = _listFlows[i];
                panelFlowType.Controls.Add(c);
                _listFlowCheckBox.Add(c);
            }
        }

        /// <summary>
        /// 根据保护表对象设置界面值
        /// </summary>
        /// <param name="prt"></param>
        public bool SetPrt(Common.StepTelletiaPrt prt)
        {
            // Each window is filled only while its tab is visible, so sections whose tab Init hid
            // are left untouched. Any exception is logged and shown with the PrtTypeStr prefix and
            // false is returned; windows filled before the failure keep their new values.
            try
            {
                if (tabItemCCChg.Visible)
                {
                    _ccchgWnd.SetCCChg(prt.Telletia.CCChg, _currRange);
                }
                if (tabItemCVChg.Visible)
                {
                    _cvchgWnd.SetCVChg(prt.Telletia.CVChg, _currRange);
                }
                if (tabItemCCCVChg.Visible)
                {
                    _cccvchgWnd.SetCCCVChg(prt.Telletia.CCCVChg, _currRange);
                }
                if (tabItemCCDChg.Visible)
                {
                    _ccdchgWnd.SetCCDChg(prt.Telletia.CCDChg, _currRange);
                }
                if (tabItemRest.Visible)
                {
                    _restWnd.SetRest(prt.Telletia.Rest, _currRange);
                }
                if (tabItemWhole.Visible)
                {
                    _wholeWnd.SetWhole(prt.Telletia.Whole, _currRange);
                }
                if (tabItemRecord.Visible)
                {
                    _recordWnd.SetRecord(prt.Telletia.Record, _currRange);
                }
                if (tabItemBed.Visible)
                {
                    // The bed window reads its values from the Whole section, the same object the
                    // global window uses.
                    _pressureWnd.SetBed(prt.Telletia.Whole, _currRange);
                }
                if (tabItemSafe.Visible)
                {
                    _safeWnd.SetSafe(prt.Telletia.Safe, _currRange);
                }
                if (tabItemSafe2.Visible)
                {
                    // Both safety windows are filled from the same Safe section.
                    _safeWnd2.SetSafe(prt.Telletia.Safe, _currRange);
                }
                if (tabItemLead.Visible)
                {
                    _leadWnd.SetLead(prt.Telletia.Lead, _currRange);
                }

                // A box is ticked exactly when its Text appears in prt.ListFlow; names there with
                // no box are ignored, and boxes whose name is absent are cleared.
                for (int i = 0; i < _listFlowCheckBox.Count; i++)
                {
                    if (prt.ListFlow.Contains(_listFlowCheckBox[i].Text))
                    {
                        _listFlowCheckBox[i].Checked = true;
                    }
                    else
                    {
                        _listFlowCheckBox[i].Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format("{0} {1}", PrtTypeStr, ex.Message), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 根据界面设置值取得保护表对象
        /// </summary>
        /// <param name="prt"></param>
        public bool GetPrt(Common.StepTelletiaPrt prt)
        {
            // Copies each visible tab back into prt, then validates. prt is changed in place, so
            // after a false return the sections already read keep the edited values. The flow list
            // is rebuilt only after both checks pass.
            try
            {
                if (tabItemCCChg.Visible)
                {
                    _ccchgWnd.GetCCChg(prt.Telletia.CCChg);
                }
                if (tabItemCVChg.Visible)
                {
                    _cvchgWnd.GetCVChg(prt.Telletia.CVChg);
                }
                if (tabItemCCCVChg.Visible)
                {
                    _cccvchgWnd.GetCCCVChg(prt.Telletia.CCCVChg);
                }
                if (tabItemCCDChg.Visible)
                {
                    _ccdchgWnd.GetCCDChg(prt.Telletia.CCDChg);
                }
                if (tabItemRest.Visible)
                {
                    _restWnd.GetRest(prt.Telletia.Rest);
                }
                if (tabItemWhole.Visible)
                {
                    _wholeWnd.GetWhole(prt.Telletia.Whole);
                }
                if (tabItemRecord.Visible)
                {
                    _recordWnd.GetRecord(prt.Telletia.Record);
                }
                if (tabItemBed.Visible)
                {
                    // The bed window writes into Whole after the global window, so where both set
                    // the same field the bed window's value is kept.
                    _pressureWnd.GetBed(prt.Telletia.Whole);
                }
                if (tabItemSafe.Visible)
                {
                    _safeWnd.GetSafe(prt.Telletia.Safe);
                }
                if (tabItemSafe2.Visible)
                {
                    // The second safety window writes into the same Safe object after the first,
                    // so a field both set ends with its value.
                    _safeWnd2.GetSafe(prt.Telletia.Safe);
                }
                if (tabItemLead.Visible)
                {
                    _leadWnd.GetLead(prt.Telletia.Lead);
                }

                //此处将循环IR和工步的循环IR合并，其中工步的循环IR是一个标记位 运行循环后是否清除循环IR
                if (!CheckCycleIR(prt.Telletia))
                {
                    // CheckCycleIR has already logged and shown its own message, so nothing more
                    // is reported here.
                    return false;
                }

                //判断是否勾选各种安全组  与具体设定的安全条件联动
                CheckN2Group(prt.Telletia);
                // CheckN2Group signals failure only by throwing, which the catch below turns into
                // a message and false, so reaching this line means the safety groups passed.
                prt.ListFlow.Clear();
                for (int i = 0; i < _listFlowCheckBox.Count; i++)
                {
                    if (_listFlowCheckBox[i].Checked)
                    {
                        prt.ListFlow.Add(_listFlowCheckBox[i].Text);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format("{0} {1}", PrtTypeStr, ex.Message), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        //将循环IR合并在一起，如果没有使能条件调节则提示
        private bool CheckCycleIR(Common.StepTelletiaPrtItem prt)
        {
            // Collects the caption of every charge or discharge section that has auxDiffVolt or
            // mainAuxDiffVolt filled but a blank cycleIR; null sections are skipped.
            try
            {
                List<string> strName = new List<string>();
                if (prt.CCChg != null)
                {
                    if (!string.IsNullOrWhiteSpace(prt.CCChg.auxDiffVolt) ||
                          !string.IsNullOrWhiteSpace(prt.CCChg.mainAuxDiffVolt))
                    {
                        if (string.IsNullOrWhiteSpace(prt.CCChg.cycleIR))
                        {
                            strName.Add(Common.Resource.Resource.CCChg);
                        }
                    }
                }

                //恒压
                if (prt.CVChg != null)
                {
                    if (!string.IsNullOrWhiteSpace(prt.CVChg.auxDiffVolt) ||
                          !string.IsNullOrWhiteSpace(prt.CVChg.mainAuxDiffVolt))
                    {
                        if (string.IsNullOrWhiteSpace(prt.CVChg.cycleIR))
                        {
                            strName.Add(Common.Resource.Resource.CVChg);
                        }
                    }
                }

                //恒流恒压
                if (prt.CCCVChg != null)
                {
                    if (!string.IsNullOrWhiteSpace(prt.CCCVChg.auxDiffVolt) ||
                          !string.IsNullOrWhiteSpace(prt.CCCVChg.mainAuxDiffVolt))
                    {
                        if (string.IsNullOrWhiteSpace(prt.CCCVChg.cycleIR))
                        {
                            strName.Add(Common.Resource.Resource.CCCVChg);
                        }
                    }
                }

                //恒流放电
                if (prt.CCDChg != null)
                {
                    if (!string.IsNullOrWhiteSpace(prt.CCDChg.auxDiffVolt) ||
                          !string.IsNullOrWhiteSpace(prt.CCDChg.mainAuxDiffVolt))
                    {
                        if (string.IsNullOrWhiteSpace(prt.CCDChg.cycleIR))
                        {
                            strName.Add(Common.Resource.Resource.CCDChg);
                        }
                    }
                }
                //此时cycleIR不允许为空
                if (strName.Count > 0)
                {
                    // For example, CCChg and CCDChg both having auxDiffVolt set with cycleIR blank
                    // give their two captions joined by a comma, followed by the cycleIrMustSet2
                    // text.
                    string strMsg = string.Format("{0}:{1}", string.Join(",", strName), Common.Resource.Resource.cycleIrMustSet2);
                    Common.LogFile.LogErr(strMsg);
                    MessageBox.Show(string.Format("{0}  {1}", PrtTypeStr, strMsg), Common.Resource.Resource.error,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unlike SetPrt and GetPrt, the full exception text is shown here, not just its
                // Message.
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format("{0}  {1}", PrtTypeStr, ex.ToString()), Common.Resource.Resource.error,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
        }


        //判断是否勾选各种安全组
        private void CheckN2Group(Common.StepTelletiaPrtItem prt)
        {
            // Each safety group set (non-null) in Safe requires matching fields in the step
            // sections. The first unmet rule throws, so one call reports at most one problem. The
            // sections are read without null checks.
            if (prt.Safe.V3_1 != null)
            {
                // V3_1 needs at least one of the three voltWaveBias values in both CCChg and
                // CCCVChg; these tests compare only with null, so an empty string counts as given.
                if (prt.CCChg.voltWaveBias1 == null && prt.CCChg.voltWaveBias2 == null && prt.CCChg.voltWaveBias3 == null)
                {
                    throw new Exception(Common.Resource.Resource.V3EmptyErr);
                }

                if (prt.CCCVChg.voltWaveBias1 == null && prt.CCCVChg.voltWaveBias2 == null && prt.CCCVChg.voltWaveBias3 == null)
                {
                    throw new Exception(Common.Resource.Resource.V3CCCVChgEmptyErr);
                }
            }

            if (prt.Safe.V4 != null)
            {
                // V4 needs prtVoltDrop in CCChg and then in CCCVChg, each with its own message.
                if (string.IsNullOrWhiteSpace(prt.CCChg.prtVoltDrop))
                {
                    throw new Exception(Common.Resource.Resource.V4EmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.CCCVChg.prtVoltDrop))
                {
                    throw new Exception(Common.Resource.Resource.V4CCCVChgEmptyErr);
                }
            }

            // V5 is satisfied by either RestVoltDrop or RestVoltRise; it fails only when both are
            // blank.
            if (prt.Safe.V5 != null &&
                string.IsNullOrWhiteSpace(prt.Rest.RestVoltDrop) &&
                string.IsNullOrWhiteSpace(prt.Rest.RestVoltRise))
            {
                throw new Exception(Common.Resource.Resource.V5EmptyErr);
            }

            // V6 needs the rest section's own prtVoltDrop.
            if (prt.Safe.V6 != null &&
                string.IsNullOrWhiteSpace(prt.Rest.prtVoltDrop))
            {
                throw new Exception(Common.Resource.Resource.V6EmptyErr);
            }

            if (prt.Safe.V7 != null)
            {
                // V7 needs both prtVoltAbs and prtVoltPercent, so one blank field of the pair
                // already fails, checked in CVChg and then CCCVChg.
                if (string.IsNullOrWhiteSpace(prt.CVChg.prtVoltAbs) ||
                    string.IsNullOrWhiteSpace(prt.CVChg.prtVoltPercent))
                {
                    throw new Exception(Common.Resource.Resource.V7EmptyErr);
                }
                if (string.IsNullOrWhiteSpace(prt.CCCVChg.prtVoltAbs) ||
                    string.IsNullOrWhiteSpace(prt.CCCVChg.prtVoltPercent))
                {
                    throw new Exception(Common.Resource.Resource.V7CCCVChgEmptyErr);
                }
            }
            #region T4温度
            if (prt.Safe.T4 != null)
            {
                // T4 requires T4Temp in five sections, checked as CCChg, CVChg, CCDChg, Rest, then
                // CCCVChg; that order decides which message appears when several are blank.
                if (string.IsNullOrWhiteSpace(prt.CCChg.T4Temp))
                {
                    throw new Exception(Common.Resource.Resource.T4CCEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.CVChg.T4Temp))
                {
                    throw new Exception(Common.Resource.Resource.T4CVEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.CCDChg.T4Temp))
                {
                    throw new Exception(Common.Resource.Resource.T4DCEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.Rest.T4Temp))
                {
                    throw new Exception(Common.Resource.Resource.T4RestEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.CCCVChg.T4Temp))
                {
                    throw new Exception(Common.Resource.Resource.T4CCCVChgEmptyErr);
                }
            }
            #endregion

            #region P2压力
            if (prt.Safe.P2 != null)
            {
                // P2 checks P2Press in the same five-section order as T4.
                if (string.IsNullOrWhiteSpace(prt.CCChg.P2Press))
                {
                    throw new Exception(Common.Resource.Resource.P2CCEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.CVChg.P2Press))
                {
                    throw new Exception(Common.Resource.Resource.P2CVEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.CCDChg.P2Press))
                {
                    throw new Exception(Common.Resource.Resource.P2DCEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.Rest.P2Press))
                {
                    throw new Exception(Common.Resource.Resource.P2RestEmptyErr);
                }

                if (string.IsNullOrWhiteSpace(prt.CCCVChg.P2Press))
                {
                    throw new Exception(Common.Resource.Resource.P2CCCVChgEmptyErr);
                }
            }
            #endregion
        }
    }
}
