/*
 * Carries a step's whole-protection settings as one flat object: mostly string properties, one
 * bool, and twenty-four nested objects, each of its own TelletiaPrtWhole type. Every string starts
 * as "" and every nested object is created with the instance, so only a value a caller sets to
 * null can be null. Related values often sit in several independent properties (a plain name, a
 * txt-prefixed one, a lbl-prefixed one, a Retest twin); the class never copies one into another,
 * so whoever writes them keeps them in step. Nothing is parsed or validated here.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtWhole.
    /// </summary>
    public class TelletiaPrtWhole
    {
        /// <summary>
        /// A public property despite the leading underscore; reflection and name-based mapping see
        /// it under the exact name _startMode.
        /// </summary>
        public string _startMode { get; set; } = "";

        public string auxPrtTempH { get; set; } = "";

        public string auxPrtTempL { get; set; } = "";

        public string auxPrtVoltH { get; set; } = "";

        public string auxPrtVoltL { get; set; } = "";

        public string auxTempRise { get; set; } = "";

        public string beginHoldAfterATime { get; set; } = "";

        public string capMult { get; set; } = "";

        public string capMultH { get; set; } = "";

        public string capMultL { get; set; } = "";

        public string cbWholePrt { get; set; } = "";

        /// <summary>
        /// The checkBox members are strings, not bools; only UsingTempRange is typed as bool, so
        /// these hold whatever text is assigned.
        /// </summary>
        public string checkBoxTempRange { get; set; } = "";

        public string checkBoxVoltCutoff { get; set; } = "";

        public string checkBoxVoltH { get; set; } = "";

        public string checkBoxVoltL { get; set; } = "";

        public string components { get; set; } = "";

        public string cutoffVoltBeginStep { get; set; } = "";

        public string delayPressure { get; set; } = "";

        public string delayStep { get; set; } = "";

        public string delayTime { get; set; } = "";

        /// <summary>
        /// gbTail and gbTailRetest are distinct types and distinct instances, so a change to the
        /// first leaves the Retest twin untouched.
        /// </summary>
        public TelletiaPrtWholeGbTail gbTail { get; set; } = new TelletiaPrtWholeGbTail();

        public TelletiaPrtWholeGbTailRetest gbTailRetest { get; set; } = new TelletiaPrtWholeGbTailRetest();

        public string groupPanelPoVolt { get; set; } = "";

        public TelletiaPrtWholeGroupSaveBefore groupSaveBefore { get; set; } = new TelletiaPrtWholeGroupSaveBefore();

        public TelletiaPrtWholeGroupWholeAuxPrt groupWholeAuxPrt { get; set; } = new TelletiaPrtWholeGroupWholeAuxPrt();

        /// <summary>
        /// Under the same prefix some members are plain strings (groupWholeCapMultEnd,
        /// groupWholeCapPrt) while their neighbours are nested objects (groupWholeCurrPrt,
        /// groupWholeVoltPrt); code walking these members must check each one's type rather than
        /// assume one kind per prefix.
        /// </summary>
        public string groupWholeCapMultEnd { get; set; } = "";

        public string groupWholeCapPrt { get; set; } = "";

        public TelletiaPrtWholeGroupWholeCurrPrt groupWholeCurrPrt { get; set; } = new TelletiaPrtWholeGroupWholeCurrPrt();

        public string groupWholeDfRecord { get; set; } = "";

        public string groupWholeVoltInspect { get; set; } = "";

        public TelletiaPrtWholeGroupWholeVoltPrt groupWholeVoltPrt { get; set; } = new TelletiaPrtWholeGroupWholeVoltPrt();

        public string lblAuxPrt { get; set; } = "";

        public string lblCapMultEnd { get; set; } = "";

        public string lblCapMultEndH { get; set; } = "";

        public string lblCapMultEndL { get; set; } = "";

        public string lblCapPrt { get; set; } = "";

        public string lblCurrPrt { get; set; } = "";

        public string lblDfRecord { get; set; } = "";

        public string lblPoVolt { get; set; } = "";

        public string lblPoVoltH { get; set; } = "";

        public string lblPoVoltHUnit { get; set; } = "";

        public string lblPoVoltL { get; set; } = "";

        public string lblPoVoltLUnit { get; set; } = "";

        public string lblRecordIntervalUnitWhenFinish { get; set; } = "";

        public string lblRecordIntervalUnitWhenPause { get; set; } = "";

        public string lblRecordIntervalUnitWhenPrt { get; set; } = "";

        public string lblRecordIntervalUnitWhenStop { get; set; } = "";

        public string lblRecordIntervalWhenFinish { get; set; } = "";

        public string lblRecordIntervalWhenPause { get; set; } = "";

        public string lblRecordIntervalWhenPrt { get; set; } = "";

        public string lblRecordIntervalWhenStop { get; set; } = "";

        public string lblSaveBefore { get; set; } = "";

        /// <summary>
        /// The step delay appears as sets of strings suffixed H, Min and S (the lblStepDelay units
        /// here, txtStepDelay and txtWholeDelayTime below); no member adds them into one duration.
        /// </summary>
        public string lblStepDelay { get; set; } = "";

        public string lblStepDelayHUnit { get; set; } = "";

        public string lblStepDelayMinUnit { get; set; } = "";

        public string lblStepDelaySUnit { get; set; } = "";

        public string lblTail { get; set; } = "";

        public string lblTailBatteryCount { get; set; } = "";

        public string lblTailBatteryCountRetest { get; set; } = "";

        public string lblTailBatteryTimeOut { get; set; } = "";

        public string lblTailBatteryTimeOutRetest { get; set; } = "";

        public string lblTailBatteryTimeOutUnit { get; set; } = "";

        public string lblTailBatteryTimeOutUnitRetest { get; set; } = "";

        public string lblTailRetest { get; set; } = "";

        public string lblTempRise { get; set; } = "";

        public string lblTempRiseUnit { get; set; } = "";

        public string lblVoltInspect { get; set; } = "";

        public string lblVoltPrt { get; set; } = "";

        /// <summary>
        /// These four lbl-prefixed aux members are nested objects of their own types, while
        /// lblAuxPrt and most other lbl members are strings.
        /// </summary>
        public TelletiaPrtWholeLblWholeAuxTempH lblWholeAuxTempH { get; set; } = new TelletiaPrtWholeLblWholeAuxTempH();

        public TelletiaPrtWholeLblWholeAuxTempL lblWholeAuxTempL { get; set; } = new TelletiaPrtWholeLblWholeAuxTempL();

        public TelletiaPrtWholeLblWholeAuxVoltH lblWholeAuxVoltH { get; set; } = new TelletiaPrtWholeLblWholeAuxVoltH();

        public TelletiaPrtWholeLblWholeAuxVoltL lblWholeAuxVoltL { get; set; } = new TelletiaPrtWholeLblWholeAuxVoltL();

        public string lblWholeCapMultH { get; set; } = "";

        public string lblWholeCurrH { get; set; } = "";

        public string lblWholeCurrL { get; set; } = "";

        public string lblWholeDelayTime { get; set; } = "";

        public string lblWholeRecordWhenFinish { get; set; } = "";

        public string lblWholeRecordWhenPause { get; set; } = "";

        public string lblWholeRecordWhenPrt { get; set; } = "";

        public string lblWholeRecordWhenStop { get; set; } = "";

        /// <summary>
        /// The lblWholeUnitAux set mirrors the lblWholeAux set above, again as four separate object
        /// types rather than strings.
        /// </summary>
        public TelletiaPrtWholeLblWholeUnitAuxTempH lblWholeUnitAuxTempH { get; set; } = new TelletiaPrtWholeLblWholeUnitAuxTempH();

        public TelletiaPrtWholeLblWholeUnitAuxTempL lblWholeUnitAuxTempL { get; set; } = new TelletiaPrtWholeLblWholeUnitAuxTempL();

        public TelletiaPrtWholeLblWholeUnitAuxVoltH lblWholeUnitAuxVoltH { get; set; } = new TelletiaPrtWholeLblWholeUnitAuxVoltH();

        public TelletiaPrtWholeLblWholeUnitAuxVoltL lblWholeUnitAuxVoltL { get; set; } = new TelletiaPrtWholeLblWholeUnitAuxVoltL();

        public string lblWholeUnitCapMultCapL { get; set; } = "";

        public string lblWholeUnitCapMultEndH { get; set; } = "";

        public string lblWholeUnitCapMultH { get; set; } = "";

        public string lblWholeUnitCurrH { get; set; } = "";

        public string lblWholeUnitCurrL { get; set; } = "";

        public string lblWholeUnitDelayTimeH { get; set; } = "";

        public string lblWholeUnitDelayTimeMin { get; set; } = "";

        public string lblWholeUnitDelayTimeS { get; set; } = "";

        public string lblWholeUnitRecordWhenFinish { get; set; } = "";

        public string lblWholeUnitRecordWhenPause { get; set; } = "";

        public string lblWholeUnitRecordWhenPrt { get; set; } = "";

        public string lblWholeUnitRecordWhenStop { get; set; } = "";

        public string lblWholeUnitVoltH { get; set; } = "";

        public string lblWholeUnitVoltInspect { get; set; } = "";

        public string lblWholeUnitVoltL { get; set; } = "";

        public string lblWholeVoltH { get; set; } = "";

        public string lblWholeVoltInspect { get; set; } = "";

        public string lblWholeVoltL { get; set; } = "";

        /// <summary>
        /// panelAuxPrt, panelCurrPrt, panelDfRecord, panelPoVolt, panelSaveBefore and panelVoltPrt
        /// are objects, while panelCapMultEnd, panelCapPrt, panelPrtDelay, panelTail,
        /// panelTailRetest, panelTempRange, panelVoltInspect and panelWhole are strings.
        /// </summary>
        public TelletiaPrtWholePanelAuxPrt panelAuxPrt { get; set; } = new TelletiaPrtWholePanelAuxPrt();

        public string panelCapMultEnd { get; set; } = "";

        public string panelCapPrt { get; set; } = "";

        public TelletiaPrtWholePanelCurrPrt panelCurrPrt { get; set; } = new TelletiaPrtWholePanelCurrPrt();

        public TelletiaPrtWholePanelDfRecord panelDfRecord { get; set; } = new TelletiaPrtWholePanelDfRecord();

        public TelletiaPrtWholePanelPoVolt panelPoVolt { get; set; } = new TelletiaPrtWholePanelPoVolt();

        public string panelPrtDelay { get; set; } = "";

        public TelletiaPrtWholePanelSaveBefore panelSaveBefore { get; set; } = new TelletiaPrtWholePanelSaveBefore();

        public string panelTail { get; set; } = "";

        public string panelTailRetest { get; set; } = "";

        public string panelTempRange { get; set; } = "";

        public string panelVoltInspect { get; set; } = "";

        public TelletiaPrtWholePanelVoltPrt panelVoltPrt { get; set; } = new TelletiaPrtWholePanelVoltPrt();

        public string panelWhole { get; set; } = "";

        /// <summary>
        /// poVoltH and poVoltL are independent of txtPoVoltH/txtPoVoltL and lblPoVoltH/lblPoVoltL;
        /// writing one pair leaves the others unchanged.
        /// </summary>
        public string poVoltH { get; set; } = "";

        public string poVoltL { get; set; } = "";

        public string PressStayTime { get; set; } = "";

        public string pressureContimueTime { get; set; } = "";

        public string pressureLeakageRate { get; set; } = "";

        public string pressureLeakageRateTime { get; set; } = "";

        public string prtCurrH { get; set; } = "";

        public string prtCurrL { get; set; } = "";

        /// <summary>
        /// Member names are case-sensitive and the casing here is mixed (prtDeviationCurrH beside
        /// PrtDeviationCurrL, prtDeviationVoltH beside PrtDeviationVoltL), so any lookup by name,
        /// such as reflection or a case-sensitive serializer, must use each spelling exactly.
        /// </summary>
        public string prtDeviationCurrH { get; set; } = "";

        public string PrtDeviationCurrL { get; set; } = "";

        public string prtDeviationVoltH { get; set; } = "";

        public string PrtDeviationVoltL { get; set; } = "";

        public string prtPressureH { get; set; } = "";

        public string prtPressureL { get; set; } = "";

        public string PrtType { get; set; } = "";

        public string prtVoltH { get; set; } = "";

        public string prtVoltL { get; set; } = "";

        public string prtVoltLowerBeginStep { get; set; } = "";

        public string prtVoltUpperBeginStep { get; set; } = "";

        /// <summary>
        /// The Finish, Pause, Prt and Stop variants recur under several prefixes
        /// (RecordIntervalWhen, recordWhen, txtRecordIntervalWhen, lblRecordIntervalWhen and
        /// others); all are separate strings that nothing here keeps in step.
        /// </summary>
        public string RecordIntervalWhenFinish { get; set; } = "";

        public string RecordIntervalWhenPause { get; set; } = "";

        public string RecordIntervalWhenPrt { get; set; } = "";

        public string RecordIntervalWhenStop { get; set; } = "";

        public string recordWhenFinish { get; set; } = "";

        public string recordWhenPause { get; set; } = "";

        public string recordWhenPrt { get; set; } = "";

        public string recordWhenStop { get; set; } = "";

        public string releaseTime { get; set; } = "";

        public string releaseValue { get; set; } = "";

        /// <summary>
        /// Each Tail value has a Retest twin (TailBatteryCount and TailBatteryCountRetest,
        /// TailBatteryTimeOut and TailBatteryTimeOutRetest); the twins are separate strings and
        /// neither takes its value from the other.
        /// </summary>
        public string TailBatteryCount { get; set; } = "";

        public string TailBatteryCountRetest { get; set; } = "";

        public string TailBatteryTimeOut { get; set; } = "";

        public string TailBatteryTimeOutRetest { get; set; } = "";

        public string toolTip1 { get; set; } = "";

        public string txtPoVoltH { get; set; } = "";

        public string txtPoVoltL { get; set; } = "";

        public string txtRecordIntervalWhenFinish { get; set; } = "";

        public string txtRecordIntervalWhenPause { get; set; } = "";

        public string txtRecordIntervalWhenPrt { get; set; } = "";

        public string txtRecordIntervalWhenStop { get; set; } = "";

        /// <summary>
        /// txtStepDelayH, txtStepDelayMin and txtStepDelayS are kept apart from txtWholeDelayTimeH,
        /// Min and S; the class does not copy between the two sets.
        /// </summary>
        public string txtStepDelayH { get; set; } = "";

        public string txtStepDelayMin { get; set; } = "";

        public string txtStepDelayS { get; set; } = "";

        public string txtTailBatteryCount { get; set; } = "";

        public string txtTailBatteryCountRetest { get; set; } = "";

        public string txtTailBatteryTimeOut { get; set; } = "";

        public string txtTailBatteryTimeOutRetest { get; set; } = "";

        public string txtTempRise { get; set; } = "";

        /// <summary>
        /// The four txtWholeAux members are objects, unlike the other txtWhole members, which are
        /// strings.
        /// </summary>
        public TelletiaPrtWholeTxtWholeAuxTempH txtWholeAuxTempH { get; set; } = new TelletiaPrtWholeTxtWholeAuxTempH();

        public TelletiaPrtWholeTxtWholeAuxTempL txtWholeAuxTempL { get; set; } = new TelletiaPrtWholeTxtWholeAuxTempL();

        public TelletiaPrtWholeTxtWholeAuxVoltH txtWholeAuxVoltH { get; set; } = new TelletiaPrtWholeTxtWholeAuxVoltH();

        public TelletiaPrtWholeTxtWholeAuxVoltL txtWholeAuxVoltL { get; set; } = new TelletiaPrtWholeTxtWholeAuxVoltL();

        public string txtWholeCapMultEndH { get; set; } = "";

        public string txtWholeCapMultEndL { get; set; } = "";

        public string txtWholeCapMultH { get; set; } = "";

        public string txtWholeCurrH { get; set; } = "";

        public string txtWholeCurrL { get; set; } = "";

        public string txtWholeDelayTimeH { get; set; } = "";

        public string txtWholeDelayTimeMin { get; set; } = "";

        public string txtWholeDelayTimeS { get; set; } = "";

        public string txtWholeRecordWhenFinish { get; set; } = "";

        public string txtWholeRecordWhenPause { get; set; } = "";

        public string txtWholeRecordWhenPrt { get; set; } = "";

        public string txtWholeRecordWhenStop { get; set; } = "";

        public string txtWholeVoltH { get; set; } = "";

        public string txtWholeVoltInspect { get; set; } = "";

        public string txtWholeVoltL { get; set; } = "";

        /// <summary>
        /// The only bool and the only member without an initializer, so it starts false; every
        /// other member starts as "" or a new object.
        /// </summary>
        public bool UsingTempRange { get; set; }

        public string vacuumTime { get; set; } = "";

        public string vacuumValue { get; set; } = "";

        public string voltInspect { get; set; } = "";

        /// <summary>
        /// Stored as given text, like the rest, with no check on its content.
        /// </summary>
        public string WholeStopAndPrt { get; set; } = "";
    }
}
