/*
 * Settings dialog for editing steps. The constructor builds the controls, fills each unit
 * drop-down by sorting every Unit.UnitIndex by its unit type, and sets the captions from Resource.
 * On Load it creates one CheckBoxStartMode for each SystemSet.StartMode value, passes the stored
 * SysConfigParam to InitSysSet, and opens the first tab. SysConfig is where callers exchange data
 * with the form: the setter keeps the result of Serializer.CloneObject, and the getter returns
 * that stored object. _isLoading is true only while the unit boxes are being filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Common.Resource;
namespace Steps
{
    public partial class StepConfigSet : FormEx
    {
        /// <summary>
        /// Exclusive upper bound of the unit scan in InitUnitComboBox: the integers 0 through 213
        /// are each cast to Unit.UnitIndex and classified with Unit.GetUnitType.
        /// </summary>
        private const int UnitIndexCount = 214;
        /// <summary>
        /// Cutoff that AddComboBoxItem applies only to comboBoxTime. Time-type indexes 0 through 7
        /// go into that box, while time-type indexes of 8 and above reach comboBoxStepTime only.
        /// </summary>
        private const int TimeUnitIndexLimit = 8;
        /// <summary>
        /// Number of SystemSet.StartMode values that InitStartMode walks: 0 through 105 are each
        /// cast to the enum and passed to Init.
        /// </summary>
        private const int StartModeCount = 106;

        /// <summary>
        /// Set to true before InitUnitComboBox starts adding items and set back to false after its
        /// loop ends, so it is true only while the unit boxes are being filled.
        /// </summary>
        bool _isLoading = false;

        /// <summary>
        /// Designer container. This field and the control fields below have no initializers, so
        /// they hold null until InitializeComponent assigns them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CommonCtrl.ButtonEx btnOK;
        private CommonCtrl.ButtonEx btnCancel;
        private System.Windows.Forms.Panel panelStay;
        private System.Windows.Forms.Panel panelStepValue;
        private System.Windows.Forms.Panel panelUnit;
        private CommonCtrl.ButtonEx btnStepColToRightAll;
        private CommonCtrl.ButtonEx btnStepColToRigth;
        private CommonCtrl.ButtonEx btnStepColToLeftAll;
        private CommonCtrl.ButtonEx btnStepColToLeft;
        private CommonCtrl.DataGridViewNF dataGridViewStepColHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepColHide;
        private CommonCtrl.DataGridViewNF dataGridViewStepColShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepColShow;
        private CommonCtrl.DataGridViewNF dataGridViewStepType;
        private CommonCtrl.LimitTextBox txtStepMinRecord;
        private System.Windows.Forms.Label lblStepMinRecord;
        private DevComponents.DotNetBar.PanelEx panelStepCCToCV;
        private System.Windows.Forms.RadioButton checkBoxStepCCToCVNo;
        private System.Windows.Forms.RadioButton checkBoxStepCCToCVYes;
        private System.Windows.Forms.Label lblStepCCToCV;
        private DevComponents.DotNetBar.PanelEx panelStepRecordRangeLimit;
        private System.Windows.Forms.RadioButton checkBoxStepRecordRangeLimitForbit;
        private System.Windows.Forms.RadioButton checkBoxStepRecordRangeLimitTip;
        private System.Windows.Forms.RadioButton checkBoxStepRecordRangeLimitNoTip;
        private System.Windows.Forms.Label lblStepRecordRangeLimit;
        private DevComponents.DotNetBar.PanelEx panelStepRangeLimit;
        private System.Windows.Forms.RadioButton checkBoxStepRangeLimitForbit;
        private System.Windows.Forms.RadioButton checkBoxStepRangeLimitTip;
        private System.Windows.Forms.RadioButton checkBoxStepRangeLimitNoTip;
        private System.Windows.Forms.Label lblStepRangeLimit;
        private System.Windows.Forms.Label lblStepRangePercentUnit;
        private CommonCtrl.LimitTextBox txtStepRangePercent;
        private System.Windows.Forms.Label lblStepRangePercent;
        private DevComponents.DotNetBar.PanelEx panelStepPCCCVChg;
        private System.Windows.Forms.RadioButton checkBoxStepPCCCVChgNoCutoffCurr;
        private System.Windows.Forms.RadioButton checkBoxStepPCCCVChgCutoffCurr;
        private System.Windows.Forms.Label lblStepPCCCVChg;
        private DevComponents.DotNetBar.PanelEx panelStepCVDChg;
        private System.Windows.Forms.RadioButton checkBoxStepCVDChgNoCutoffCurr;
        private System.Windows.Forms.RadioButton checkBoxStepCVDChgCutoffCurr;
        private System.Windows.Forms.Label lblStepCVDChg;
        private DevComponents.DotNetBar.PanelEx panelStepCVChg;
        private System.Windows.Forms.RadioButton checkBoxStepCVChgNoCutoffCurr;
        private System.Windows.Forms.RadioButton checkBoxStepCVChgCutoffCurr;
        private System.Windows.Forms.Label lblStepCVChg;
        private DevComponents.DotNetBar.PanelEx panelStepCCCVChg;
        private System.Windows.Forms.RadioButton checkBoxStepCCCVChgNoCutoffCurr;
        private System.Windows.Forms.RadioButton checkBoxStepCCCVChgCutoffCurr;
        private System.Windows.Forms.Label lblStepCCCVChg;
        private CommonCtrl.LimitTextBox txtStepDefaultRecord;
        private System.Windows.Forms.Label lblStepDefaultRecord;
        private System.Windows.Forms.Label lblPa;
        private System.Windows.Forms.ComboBox comboBoxPa;
        private System.Windows.Forms.Label lblF;
        private System.Windows.Forms.ComboBox comboBoxF;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.ComboBox comboBoxWeight;
        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.ComboBox comboBoxTemp;
        private System.Windows.Forms.Label lblIR;
        private System.Windows.Forms.ComboBox comboBoxIR;
        private System.Windows.Forms.Label lblPow;
        private System.Windows.Forms.ComboBox comboBoxPow;
        private System.Windows.Forms.Label lblEng;
        private System.Windows.Forms.ComboBox comboBoxEng;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.ComboBox comboBoxCap;
        private System.Windows.Forms.Label lblCurr;
        private System.Windows.Forms.ComboBox comboBoxCurr;
        private System.Windows.Forms.Label lblVolt;
        private System.Windows.Forms.ComboBox comboBoxVolt;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.ComboBox comboBoxTime;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblRangeAuxTemp;
        private System.Windows.Forms.Label lblRangeAuxVolt;
        private System.Windows.Forms.Label lblRangeVolt;
        private System.Windows.Forms.Label lblRangeCurr;
        private CommonCtrl.LimitTextBox txtRangeAuxTemp;
        private CommonCtrl.LimitTextBox txtRangeCurr;
        private CommonCtrl.LimitTextBox txtRangeAuxVolt;
        private CommonCtrl.LimitTextBox txtRangeVolt;
        private System.Windows.Forms.Label lblRangeVoltUnit;
        private System.Windows.Forms.Label lblRangeAuxTempUnit;
        private System.Windows.Forms.Label lblRangeCurrUnit;
        private System.Windows.Forms.Label lblUnitAuxVoltUnit;
        private CommonCtrl.ButtonEx btnStepColDown;
        private CommonCtrl.ButtonEx btnStepColUp;
        private System.Windows.Forms.CheckBox checkBoxStepLoadTelletiaPrtInSingleStep;
        private System.Windows.Forms.Label lblStepTime;
        private System.Windows.Forms.ComboBox comboBoxStepTime;
        private System.Windows.Forms.Label lblStepMustSet;
        private CommonCtrl.DataGridViewNF dataGridViewMustSet;
        private System.Windows.Forms.CheckBox checkBoxStepMustSetRemark;
        private System.Windows.Forms.CheckBox checkBoxStepMustSetSn;
        private System.Windows.Forms.CheckBox checkBoxStepMustSetCreator;
        /// <summary>
        /// These four columns get their header text in RefreshLanguage. The tip-only column is the
        /// only one that also gets a tooltip, taken from Resource.TipOnlyMessage.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepMustStepCheckGloble;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepMustSetCheckSingle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepMustSetTipOnly;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepMustSetValueType;
        /// <summary>
        /// Default high and low voltage and current boxes. RefreshLanguage labels each one with the
        /// localized name plus a literal "(V):" or "(A):".
        /// </summary>
        private CommonCtrl.LimitTextBox txtStepDefaultCurrL;
        private System.Windows.Forms.Label lblStepDefaultCurrL;
        private CommonCtrl.LimitTextBox txtStepDefaultCurrH;
        private System.Windows.Forms.Label lblStepDefaultCurrH;
        private CommonCtrl.LimitTextBox txtStepDefaultVoltL;
        private System.Windows.Forms.Label lblStepDefaultVoltL;
        private CommonCtrl.LimitTextBox txtStepDefaultVoltH;
        private System.Windows.Forms.Label lblStepDefaultVoltH;
        private System.Windows.Forms.Button btnStepPTN;
        private System.Windows.Forms.TextBox txtStepPTN;
        private System.Windows.Forms.Label lblStepPTN;
        private System.Windows.Forms.CheckBox checkBoxStepPTN;
        private System.Windows.Forms.CheckBox checkBoxStepHideCtrlStepID;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.PanelEx panelStepCCCVDCChg;
        private System.Windows.Forms.RadioButton checkBoxStepCCCVDCChgNoCutoffCurr;
        private System.Windows.Forms.RadioButton checkBoxStepCCCVDCChgCutoffCurr;
        private System.Windows.Forms.Label lblStepCCCVDCChg;
        private System.Windows.Forms.CheckBox checkBoxCheckWhenSave;
        /// <summary>
        /// RefreshLanguage sets no text on these two radio buttons, so they keep whatever caption
        /// they were given when they were created.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton0001;
        private CommonCtrl.ButtonEx btnImport;
        private CommonCtrl.ButtonEx btnExport;
        private DevComponents.DotNetBar.PanelEx panelMagnification;
        private System.Windows.Forms.RadioButton checkBoxNominalSpecificCap;
        private System.Windows.Forms.RadioButton checkBoxNominalCap;
        private System.Windows.Forms.Label lblMagnificationValue;
        private DevComponents.DotNetBar.PanelEx panelbignessJudge;
        private System.Windows.Forms.RadioButton checkBoxcutofflimitNO;
        private System.Windows.Forms.RadioButton checkcutofflimit;
        private System.Windows.Forms.Label lblcutofflimitJudge;
        private DevComponents.DotNetBar.SuperTabControl tabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelUnit;
        private DevComponents.DotNetBar.SuperTabItem superTabItemUnit;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelStay;
        private DevComponents.DotNetBar.SuperTabItem superTabItemStay;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelStep;
        private DevComponents.DotNetBar.SuperTabItem superTabItemStep;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelStepType;
        private DevComponents.DotNetBar.SuperTabItem superTabItemStepType;
        private DevComponents.DotNetBar.PanelEx panelStepCCToCVCurr;
        private System.Windows.Forms.RadioButton checkBoxStepCCToCVCurrNo;
        private System.Windows.Forms.RadioButton checkBoxStepCCToCVCurrYes;
        private System.Windows.Forms.Label lblStepCCToCVCurr;
        /// <summary>
        /// Both decimal-point labels get the same Resource.decimalPoint string, so they look the
        /// same in every language.
        /// </summary>
        private System.Windows.Forms.Label lblRadio1;
        private System.Windows.Forms.Label lblRadio2;
        private CommonCtrl.LimitTextBox txtRadioPa;
        private CommonCtrl.LimitTextBox txtRadioF;
        private CommonCtrl.LimitTextBox txtRadioWeight;
        private CommonCtrl.LimitTextBox txtRadioTemp;
        private CommonCtrl.LimitTextBox txtRadioIr;
        private CommonCtrl.LimitTextBox txtRadioPow;
        private CommonCtrl.LimitTextBox txtRadioEng;
        private CommonCtrl.LimitTextBox txtRadioCap;
        private CommonCtrl.LimitTextBox txtRadioCurr;
        private CommonCtrl.LimitTextBox txtRadioVolt;
        private CommonCtrl.LimitTextBox txtRadioTime;
        private CommonCtrl.LimitTextBox txtRadioLength;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.ComboBox comboBoxLength;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.RadioButton checkBoxStepDCToDVCurrNo;
        private System.Windows.Forms.RadioButton checkBoxStepDCToDVCurrYes;
        private System.Windows.Forms.Label lblStepDCToDVCurr;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.RadioButton checkBoxStepDCToDVNo;
        private System.Windows.Forms.RadioButton checkBoxStepDCToDVYes;
        private System.Windows.Forms.Label lblStepDCToDV;
        private CommonCtrl.LimitTextBox txtRs485Count;
        private System.Windows.Forms.Label labRs485Count;
        private CommonCtrl.LimitTextBox txtCanDbcCount;
        private System.Windows.Forms.Label labCanDbcCount;
        private CommonCtrl.LimitTextBox txtStepCurrAbsDefault;
        private System.Windows.Forms.Label lblStepCurrAbsDefault;
        private System.Windows.Forms.Label lblStepCurrAbsDefaultUnit;
        private System.Windows.Forms.Label lblRange4Unit;
        /// <summary>
        /// The four multi-range boxes are labelled by RefreshLanguage as Resource.range followed by
        /// the digits 1 to 4.
        /// </summary>
        private CommonCtrl.LimitTextBox txtRange4;
        private System.Windows.Forms.Label lblRange4;
        private System.Windows.Forms.Label lblRange3Unit;
        private CommonCtrl.LimitTextBox txtRange3;
        private System.Windows.Forms.Label lblRange3;
        private System.Windows.Forms.Label lblRange2Unit;
        private CommonCtrl.LimitTextBox txtRange2;
        private System.Windows.Forms.Label lblRange2;
        private System.Windows.Forms.Label lblRange1Unit;
        private CommonCtrl.LimitTextBox txtRange1;
        private System.Windows.Forms.Label lblRange1;
        private System.Windows.Forms.Label lblMultiRange;
        private System.Windows.Forms.Label label2;
        private CommonCtrl.DataGridViewNF dataGridViewTabHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        /// <summary>
        /// colHide is a combo-box column, while colName is a text column. Both headers are set in
        /// RefreshLanguage, and colHide uses the same Resource.hide string as colStepColHide.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colHide;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepTypeCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepBackColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTypeCustom;
        
        /// <summary>
        /// InitializeComponent has to run first because every later call writes to controls it
        /// creates. The unit boxes are filled here in the constructor, so they already hold their
        /// items before the Load handler runs.
        /// </summary>
        public StepConfigSet()
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;
            this.Image = ProgramImage.Image;

            InitUnitComboBox();
            
            RefreshLanguage();
        }

        /// <summary>
        /// Sets the form's captions, column headers and one tooltip from Resource properties. It
        /// keeps no state of its own, so running it again after the resource culture changes
        /// relabels the form in place.
        /// </summary>
        private void RefreshLanguage()
        {
            // The form title and the button captions come first. The four tab captions follow, so
            // the tab strip shows localized names as well.
            this.Text = Resource.set;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;

            btnImport.Text = Resource.import;
            btnExport.Text = Resource.export;
            superTabItemUnit.Text = Resource.unitSet;
            superTabItemStay.Text = Resource.staySet;
            superTabItemStep.Text = Resource.stepValueSet;
            superTabItemStepType.Text = Resource.stepTypeSet;

            //unit
            lblUnit.Text = Resource.unit;
            //step
            lblTime.Text = Resource.time;
            lblVolt.Text = Resource.volt;
            lblCurr.Text = Resource.curr;
            lblCap.Text = Resource.cap;
            lblEng.Text = Resource.eng;
            lblPow.Text = Resource.pow;
            lblIR.Text = Resource.ir;
            lblTemp.Text = Resource.temp;
            lblWeight.Text = Resource.weight;
            lblF.Text = Resource.capacitance;
            lblPa.Text = Resource.airPressure;
            lblLength.Text = Resource.length;
            lblRadio1.Text = Resource.decimalPoint;
            lblRadio2.Text = Resource.decimalPoint;

            lblRange.Text = Resource.range;
            lblRangeVolt.Text = Resource.volt;
            lblRangeCurr.Text = Resource.curr;
            lblRangeAuxVolt.Text = Resource.auxVolt;
            lblRangeAuxTemp.Text = Resource.auxTemp;
            //
            lblMultiRange.Text = Resource.multRange;
            // Range captions are Resource.range with a digit added and no separator: if
            // Resource.range were "Range", the four labels would read "Range1" to "Range4".
            lblRange1.Text = Resource.range + "1";
            lblRange2.Text = Resource.range + "2";
            lblRange3.Text = Resource.range + "3";
            lblRange4.Text = Resource.range + "4";
            // Only the name part is localized here. The unit suffixes "(ms):", "(V):" and "(A):"
            // are literal text added after the localized name.
            lblStepDefaultRecord.Text = Resource.defaultRecordTime + "(ms):";
            lblStepMinRecord.Text = Resource.minRecordTime + "(ms):";
            lblStepDefaultVoltH.Text = Resource.defaultVoltH + "(V):";
            lblStepDefaultVoltL.Text = Resource.defaultVoltL + "(V):";
            lblStepDefaultCurrH.Text = Resource.defaultCurrH + "(A):";
            lblStepDefaultCurrL.Text = Resource.defaultCurrL + "(A):";
            lblStepRangePercent.Text = Resource.prtRange;
            lblStepCurrAbsDefault.Text = Resource.currAbsDefalut;
            //
            lblStepCCCVChg.Text = Resource.CCCVChg + ":";
            lblStepCCCVDCChg.Text = Resource.CCCVDChg + ":";
            lblStepCVChg.Text = Resource.CVChg + ":";
            lblStepCVDChg.Text = Resource.CVDChg + ":";
            lblStepPCCCVChg.Text = Resource.PCCCVChg + ":";
            // The five cutoff-current choices use the same two strings, Resource.mustSetCurrCutoff
            // and Resource.canNotSetCurrCutoff. Only the label in front of each pair tells them
            // apart.
            checkBoxStepCCCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepCCCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            checkBoxStepCCCVDCChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepCCCVDCChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            checkBoxStepPCCCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepPCCCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            checkBoxStepCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            checkBoxStepCVDChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepCVDChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            // Three-way choice for a step value that is too small: Resource.noAction, Resource.tip
            // or Resource.forbit. The record-time choice below uses the same three strings.
            lblStepRangeLimit.Text = Resource.stepValueTooSmall + ":";
            checkBoxStepRangeLimitNoTip.Text = Resource.noAction;
            checkBoxStepRangeLimitTip.Text = Resource.tip;
            checkBoxStepRangeLimitForbit.Text = Resource.forbit;

            //
            lblStepRecordRangeLimit.Text = Resource.recordTooSmall + ":";
            checkBoxStepRecordRangeLimitNoTip.Text = Resource.noAction;
            checkBoxStepRecordRangeLimitTip.Text = Resource.tip;
            checkBoxStepRecordRangeLimitForbit.Text = Resource.forbit;
            // Each of the four yes/no pairs uses Resource.yes and Resource.no. Only the label
            // before each pair says which limit rule it controls.
            lblStepCCToCV.Text = Resource.CCChgVoltCutoffToCVChgVoltLimit;
            checkBoxStepCCToCVYes.Text = Resource.yes;
            checkBoxStepCCToCVNo.Text = Resource.no;
            lblStepCCToCVCurr.Text = Resource.CCChgCurrToCVChgCurrLimit;
            checkBoxStepCCToCVCurrYes.Text = Resource.yes;
            checkBoxStepCCToCVCurrNo.Text = Resource.no;
            lblStepDCToDV.Text = Resource.CCDChgVoltCutoffToCVDChgVoltLimit;
            checkBoxStepDCToDVYes.Text = Resource.yes;
            checkBoxStepDCToDVNo.Text = Resource.no;
            lblStepDCToDVCurr.Text = Resource.CCDChgCurrToCVDChgCurrLimit;
            checkBoxStepDCToDVCurrYes.Text = Resource.yes;
            checkBoxStepDCToDVCurrNo.Text = Resource.no;
            checkBoxStepLoadTelletiaPrtInSingleStep.Text = Resource.allowPrtInSingleStep;
            checkBoxStepHideCtrlStepID.Text = Resource.hideCtrlStepID;
            lblStepTime.Text = Resource.stepEditTime;
            lblcutofflimitJudge.Text = Resource.mustJudgeCutofflimitWhenCVChg;
            checkcutofflimit.Text = Resource.yes;
            checkBoxcutofflimitNO.Text = Resource.no;
            lblMagnificationValue.Text = Resource.MagnificationValue;
            checkBoxNominalCap.Text = Resource.capMult;
            checkBoxNominalSpecificCap.Text = Resource.NominalSpecificCap;
            // Captions for the must-set area: a label with a trailing colon, the four grid column
            // headers, and the three checkboxes for creator, serial number and remark.
            lblStepMustSet.Text = Resource.stepValueMustSet + ":";
            this.colStepMustSetCheckSingle.HeaderText = Resource.singleStep;
            this.colStepMustStepCheckGloble.HeaderText = Resource.globle;
            this.colStepMustSetTipOnly.HeaderText = Resource.tipOnly;
            this.colStepMustSetTipOnly.ToolTipText = Resource.TipOnlyMessage;
            this.colStepMustSetValueType.HeaderText = Resource.valueType;
            checkBoxStepMustSetCreator.Text = Resource.mustSetCreator;
            checkBoxStepMustSetSn.Text = Resource.mustSetSn;
            checkBoxStepMustSetRemark.Text = Resource.mustSetRemark;

            this.checkBoxCheckWhenSave.Text = Resource.checkStepWhenSave;

            // colStepColHide here and colHide further down both display Resource.hide.
            this.colStepColShow.HeaderText = Resource.display;
            this.colStepColHide.HeaderText = Resource.hide;
            this.colStepTypeCheck.HeaderText = Resource.select;
            this.colStepType.HeaderText = Resource.stepType;
            this.colStepBackColor.HeaderText = Resource.balckColor;
            this.colStepTypeCustom.HeaderText = Resource.customName;
            this.checkBoxStepPTN.Text = Resource.stepManagerPTNPath;
            this.labCanDbcCount.Text = Resource.CANBusNumber;
            this.labRs485Count.Text = Resource.RS485BusNumber;

            this.colName.HeaderText = Resource.Name;
            this.colHide.HeaderText = Resource.hide;
        }

        #region 单步设置

        /// <summary>
        /// Called from the Load handler, not the constructor. Every enum value from 0 to
        /// StartModeCount − 1 goes through Init in ascending order.
        /// </summary>
        private void InitStartMode()
        {
            for (int i = 0; i < StartModeCount; i++)
            {
                Init((SystemSet.StartMode)i);
            }
        }

        /// <summary>
        /// Builds a hidden, auto-sized CheckBoxStartMode for one start mode, named with the enum
        /// value's ToString, and hooks its CheckedChanged event to the shared
        /// radioButtonNormal_CheckedChanged handler. If a cast value has no named enum member,
        /// ToString returns the number itself, so the Name for 105 in that case would be "105".
        /// </summary>
        void Init(SystemSet.StartMode t)
        {
            var radioButton = new CheckBoxStartMode(t)
            {
                Name = t.ToString(),
                AutoSize = true,
                TabStop = true,
                Visible = false,
            };
            radioButton.CheckedChanged += radioButtonNormal_CheckedChanged;
        }
        #endregion
        
        /// <summary>
        /// InitSysSet receives the _sysConfig field as it is when the form loads, so SysConfig must
        /// be assigned before the form is shown for the caller's settings to reach the controls.
        /// Tab 0 is then selected whatever tab the designer left active.
        /// </summary>
        private void StepConfigSet_Load(object sender, EventArgs e)
        {
            InitStartMode();

            InitSysSet(_sysConfig);

            tabControl.SelectedTabIndex = 0;
        }

        /// <summary>
        /// Starts as a newly constructed SysConfigParam, so if SysConfig is never assigned, Load
        /// passes these default settings to InitSysSet.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// The setter stores what Serializer.CloneObject returns rather than the caller's
        /// reference. The getter returns that stored instance, so a caller reads back whatever the
        /// form has changed on it.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = Serializer.CloneObject(value); }
        }

        /// <summary>
        /// 可隐藏参数信息
        /// </summary>
        private List<SysHideItem> _listSysHide = new List<SysHideItem>();

        /// <summary>
        /// 初始化单位下拉列表
        /// </summary>
        private void InitUnitComboBox()
        {
            // Raised for the whole fill and cleared only after the loop has added every item.
            _isLoading = true;

            // Each index is asked for its unit type and routed to the box for that quantity. Types
            // without a case fall to default and are not added anywhere.
            for (int i = 0; i < UnitIndexCount; i++)
            {
                switch (Unit.GetUnitType((Unit.UnitIndex)i))
                {
                    // Time units are the only type that feeds two boxes. AddComboBoxItem limits
                    // comboBoxTime to indexes below TimeUnitIndexLimit but leaves comboBoxStepTime
                    // complete, so a time-type index of 9 would appear in the step-time box only.
                    case Unit.type.TIME:
                        AddComboBoxItem(comboBoxTime, i);
                        AddComboBoxItem(comboBoxStepTime, i);
                        break;
                    // From here on, each unit type maps to exactly one drop-down.
                    case Unit.type.VOLT: 
                        AddComboBoxItem(comboBoxVolt, i);
                        break;
                    case Unit.type.CURR: 
                        AddComboBoxItem(comboBoxCurr, i);
                        break;
                    case Unit.type.CAP: 
                        AddComboBoxItem(comboBoxCap, i);
                        break;
                    case Unit.type.ENERGY:
                        AddComboBoxItem(comboBoxEng, i);
                        break;
                    case Unit.type.POW: 
                        AddComboBoxItem(comboBoxPow, i);
                        break;
                    case Unit.type.IR: 
                        AddComboBoxItem(comboBoxIR, i);
                        break;
                    case Unit.type.TEMP: 
                        AddComboBoxItem(comboBoxTemp, i);
                        break;
                    case Unit.type.WEIGHT: 
                        AddComboBoxItem(comboBoxWeight, i);
                        break;
                    case Unit.type.F: 
                        AddComboBoxItem(comboBoxF, i);
                        break;
                    case Unit.type.PA:
                        AddComboBoxItem(comboBoxPa, i);
                        break;
                    case Unit.type.LENGTH: 
                        AddComboBoxItem(comboBoxLength, i);
                        break;
                    // Indexes whose type has no matching box are skipped quietly, with no item
                    // added and no error.
                    default:
                        break;
                }
            }
            // Cleared only here, after the loop, so the flag stays true until every box is filled.
            _isLoading = false;
        }

        /// <summary>
        /// Appends the display string for one unit index to a box. It skips an index in two cases:
        /// the box is comboBoxTime and the index is TimeUnitIndexLimit or higher, or Unit.GetUnit
        /// returns null or empty. Because skipped indexes and indexes of other types take no slot,
        /// an item's position in a box is not its Unit.UnitIndex value. For example, if indexes 2
        /// and 3 were the first two voltage units, they would land at positions 0 and 1 of
        /// comboBoxVolt.
        /// </summary>
        private void AddComboBoxItem(ComboBox combBox, int nUnitIndex)
        {
            // Compares the control reference itself, so only comboBoxTime is limited, and
            // comboBoxStepTime receives the same indexes with no cutoff.
            if (combBox == comboBoxTime && nUnitIndex >= TimeUnitIndexLimit)
            {
                return;
            }
            // The text for the index is fetched after the time limit check, so indexes cut off
            // from comboBoxTime never have their text looked up for that box.
            string strUnit = Unit.GetUnit((Unit.UnitIndex) nUnitIndex);
            // A unit with no display text is left out instead of being added as a blank entry.
            if (string.IsNullOrEmpty(strUnit))
            {
                return;
            }
            // ComboBox.Items.Add does not reject duplicates, so two indexes that return the same
            // unit string would both appear as separate entries.
            combBox.Items.Add(strUnit);
        }
    }
}
