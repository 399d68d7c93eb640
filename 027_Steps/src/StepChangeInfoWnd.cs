/*
 * Compares two step programs and fills a read-only grid with one row for each value that differs.
 * When the form loads it localises its texts, then runs Init on a thread-pool task. Init clears
 * the shared stepChangedInfoList, lets Compare walk both programs and append one StepChangedInfo
 * per difference through AddStepChangedInfo, and then sets the grid's RowCount on the UI thread.
 * The grid runs in virtual mode, so CellValueNeeded reads every cell straight from that list.
 * Structural mismatches go to the red label through SetInfolabel instead of becoming rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using static Common.Unit;

namespace Steps
{
    public partial class StepChangeInfoWnd : Form
    {
        /// <summary>
        /// Supplies the unit formatter (SysUnit) behind most displayed values, plus the sysSet
        /// flags read by RefreshStepID and the Atl row labels. It must be assigned before the form
        /// loads, because Compare reads it on the background task.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Replaces the whole configuration object; the form does not copy it, so later changes by
        /// the caller to the same instance are seen by a running comparison.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// The newer program. Its values fill the modified column, and Compare renumbers its step
        /// items in place through RefreshStepID, so the object the caller passed in has its StepID
        /// fields rewritten.
        /// </summary>
        private Step _curStep = null;
        /// <summary>
        /// Read only by Init on the background task; set it before the form is shown, because a
        /// null here ends the comparison with a message in the label.
        /// </summary>
        public Step CurStep { get { return _curStep; } set { _curStep = value; } }

        /// <summary>
        /// The older program. Its values fill the original-value column, and its StepIDs are never
        /// renumbered; every row takes its step number from the current program's item at the same
        /// position.
        /// </summary>
        private Step _lastStep = null;
        /// <summary>
        /// A null here makes Compare show a message in the label and add no rows.
        /// </summary>
        public Step LastStep { get { return _lastStep; } set { _lastStep = value; } }

        /// <summary>
        /// Channel whose ChgCurrRange is passed to many current, capacity and power conversions. A
        /// new instance is created by default, so unless the caller assigns null, curr takes that
        /// default range.
        /// </summary>
        private Channel _channel = new Channel();
        /// <summary>
        /// Setting this to null is allowed: Compare then falls back to a current range of 0.
        /// </summary>
        public Channel Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>
        /// One entry per detected change, in the order Compare found them. It is filled on the
        /// background task, while the grid's RowCount stays 0 until Init's finally block sets it,
        /// so no cell value is asked for while the list is still growing.
        /// </summary>
        List<StepChangedInfo> stepChangedInfoList = new List<StepChangedInfo>();

        /// <summary>
        /// Creates the designer controls and takes the shared program icon; no comparison happens
        /// until the Load event.
        /// </summary>
        public StepChangeInfoWnd()
        {
            InitializeComponent();
            // The icon comes from a shared static resource, so every window of this kind shows the
            // same one.
            Icon = Common.ProgramImage.Icon;
        }

        /// <summary>
        /// Replaces the designer's fixed header and title texts with the localised resource
        /// strings. The filler column keeps its empty header, and the label is left alone because
        /// Compare fills it.
        /// </summary>
        private void RefreshLanguage()
        {
            // The window title becomes the localised change-information text instead of the
            // designer's placeholder title.
            this.Text = Common.Resource.Resource.stepChangeInfo;
            colStepIndex.HeaderText = Common.Resource.Resource.stepID;
            colStepType.HeaderText = Common.Resource.Resource.stepType;
            colParamName.HeaderText = Common.Resource.Resource.param;
            colOriginalValue.HeaderText = Common.Resource.Resource.OriginalValue;
            colModifyValue.HeaderText = Common.Resource.Resource.ModifyValue;
        }

        /// <summary>
        /// Load handler. Headers are localised on the UI thread first, then the comparison runs on
        /// a thread-pool task so that a long program does not block the window. From then on, every
        /// touch of a control goes through Invoke.
        /// </summary>
        private void StepChangeInfoWnd_Load(object sender, EventArgs e)
        {
            // Must run here on the UI thread, because it writes column headers directly, without
            // Invoke.
            RefreshLanguage();
            // The task is not awaited. Its errors are caught inside Init, and the window stays
            // responsive while rows are collected.
            Task.Run(() => { Init(); });
        }

        /// <summary>
        /// Background entry point. It rebuilds the row list and publishes the list's size to the
        /// grid. If Compare throws, the error is logged and the rows gathered before the throw are
        /// still shown, because RowCount is set in the finally block in every case.
        /// </summary>
        private void Init()
        {
            try
            {
                // Clears any rows from an earlier run so that results do not pile up when Init
                // runs again on the same form.
                stepChangedInfoList.Clear();

                // Compare appends to stepChangedInfoList and may write the label; it receives the
                // current program first, so the current values go in the modified column.
                Compare(CurStep, LastStep);
            }
            catch (Exception er)
            {
                // The full exception text is logged. The user sees only whatever rows were
                // collected and no error message.
                LogFile.LogErr("StepChangeInfoWnd Init " + er.ToString());
            }
            finally
            {
                // RowCount must be set on the thread that owns the grid, so the assignment is
                // marshalled through Invoke. Invoke blocks this task until the UI thread has run
                // it.
                this.Invoke(new Action(() =>
                {
                    // Setting RowCount to the list size makes the virtual grid request values for
                    // rows 0 to Count-1; for an empty list the grid stays blank.
                    dataGridViewShow.RowCount = stepChangedInfoList.Count();
                }));
            }
        }

        /// <summary>
        /// Appends one row for each differing value between two programs, and recurses into loop
        /// sub-programs. Header fields are checked first. The step lists must then match in length
        /// and in step type at every index; only then are the items paired by position and compared
        /// block by block: limits, condition lists, type-specific settings, protection values and
        /// Atl differences. Raw strings are compared, with null mostly treated as empty, and each
        /// side is formatted only for display.
        /// </summary>
        private void Compare(Step curStep, Step lastStep)
        {
            // Charge current range of the channel. It is passed as the extra argument to the
            // current, capacity, power and some other conversions below, and stays 0 when no
            // channel is set.
            float curr = 0;
            if (Chl != null)
            {
                // The range is read once per call, including each recursive call for a loop
                // sub-program.
                curr = Chl.ChgCurrRange;
            }

            // A missing current program cannot be compared. The empty-item message is formatted
            // with the concatenated current and step texts, and no row is added.
            if (curStep == null)
            {
                // The label overwrites any earlier message; with a null program at the top level
                // nothing else is shown.
                SetInfolabel(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.current + Common.Resource.Resource.step));
                return;
            }

            // A missing previous program is reported the same way, using the front-step text in
            // the message.
            if (lastStep == null)
            {
                SetInfolabel(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.frontStep));
                return;
            }
            // Program-level settings are reported with step ID 0 and type start. CellValueNeeded
            // shows 0 as an empty step-number cell, so these rows appear without a number.
            if (curStep.StartStepID != lastStep.StartStepID)
            {
                // Start step IDs are compared as values and shown through ToString, with no unit
                // formatting.
                AddStepChangedInfo(0, Common.StepType.type.start, Common.Resource.Resource.startStep, lastStep.StartStepID.ToString(), curStep.StartStepID.ToString());
            }

            // Text fields are compared after mapping null to empty, so a field that is null in one
            // program and empty in the other adds no row. The row itself still carries the raw
            // values, which may be null.
            string curCreator = curStep.Creator ?? String.Empty;
            string lastCreator = lastStep.Creator ?? String.Empty;
            if (curCreator != lastCreator)
            {
                // The ?. calls keep a null creator from throwing; the cell then receives null.
                AddStepChangedInfo(0, Common.StepType.type.start, Common.Resource.Resource.creator, lastStep.Creator?.ToString(), curStep.Creator?.ToString());
            }

            // Battery serial number, compared as plain text with null treated as empty.
            string curSn = curStep.SN ?? String.Empty;
            string lastSn = lastStep.SN ?? String.Empty;
            if (curSn != lastSn)
            {
                AddStepChangedInfo(0, Common.StepType.type.start, Common.Resource.Resource.batterySn, lastStep.SN?.ToString(), curStep.SN?.ToString());
            }

            // Mass is stored as text, and the comparison uses the raw text, not the converted
            // number, so differently written equal numbers would also count as a change.
            string curBatteryMass = curStep.BatteryMass ?? String.Empty;
            string lastBatteryMass = lastStep.BatteryMass ?? String.Empty;
            if (curBatteryMass != lastBatteryMass)
            {
                // Mass is shown through the static SystemUnit conversion with the MassGramg index
                // and a literal "(mg)" suffix, not through the configured SysUnit. Both sides use
                // the same conversion, so the two cells stay comparable.
                AddStepChangedInfo(0, Common.StepType.type.start, Common.Resource.Resource.batteryMas,
                    SystemUnit.ToDisplayValue(lastStep.BatteryMass, UnitIndex.MassGramg).ToString() + "(mg)",
                    SystemUnit.ToDisplayValue(curStep.BatteryMass, UnitIndex.MassGramg).ToString() + "(mg)");
            }

            // Capacity multiplier, with the same raw-text comparison as mass.
            string curMultCap = curStep.MultCap ?? String.Empty;
            string lastMultCap = lastStep.MultCap ?? String.Empty;
            if (curMultCap != lastMultCap)
            {
                // Converted with the AmpereHourAHh index and given a literal "(Ah)" suffix on both
                // sides.
                AddStepChangedInfo(0, Common.StepType.type.start, Common.Resource.Resource.capMult,
                    SystemUnit.ToDisplayValue(lastStep.MultCap, UnitIndex.AmpereHourAHh).ToString() + "(Ah)",
                    SystemUnit.ToDisplayValue(curStep.MultCap, UnitIndex.AmpereHourAHh).ToString() + "(Ah)");
            }

            // Nominal specific capacity, compared as raw text before any conversion.
            string curSpec = curStep.SpecificCap ?? String.Empty;
            string lastSpec = lastStep.SpecificCap ?? String.Empty;
            if (curSpec != lastSpec)
            {
                // The stored value is first turned into a base value under the
                // SpecificCapacityAHkg index and back into text. That text is then formatted
                // through the configured units with DisplaySpecificCapUnit and the channel current
                // range, a two-stage conversion applied the same way to both sides.
                AddStepChangedInfo(0, Common.StepType.type.start, Common.Resource.Resource.NominalSpecificCap,
                    _sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(lastStep.SpecificCap, UnitIndex.SpecificCapacityAHkg).ToString(), Unit.type.DisplaySpecificCapUnit, curr),
                    _sysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(curStep.SpecificCap, UnitIndex.SpecificCapacityAHkg).ToString(), Unit.type.DisplaySpecificCapUnit, curr));
            }

            // Program remark, compared as plain text.
            string curRemark = curStep.Remark ?? String.Empty;
            string lastRemark = lastStep.Remark ?? String.Empty;
            if (curRemark != lastRemark)
            {
                AddStepChangedInfo(0, Common.StepType.type.start, Common.Resource.Resource.remark, lastStep.Remark?.ToString(), curStep.Remark?.ToString());
            }

            // The pairwise comparison below matches items by list position, so it only makes sense
            // when both lists have the same length. Otherwise the label says so and no item rows
            // are added, but header rows already collected above stay in the list and are shown.
            if (curStep.ListStep.Count != lastStep.ListStep.Count)
            {
                // Returning here skips RefreshStepID as well, so the current program's step
                // numbers are left as they were.
                SetInfolabel(Common.Resource.Resource.stepCountModified);
                return;
            }
            // Each position must also hold the same step type. A single mismatch stops item
            // comparison for the whole program: swapping two steps of different types yields only
            // the label message plus any header rows.
            for (int i = 0; i < curStep.ListStep.Count; i++)
            {
                if (curStep.ListStep[i].StepTypee != lastStep.ListStep[i].StepTypee)
                {
                    // The loop checks positions in order and stops at the first type mismatch;
                    // later positions are not examined.
                    SetInfolabel(Common.Resource.Resource.stepTypeModified);
                    return;
                }
            }
            // Refresh step id
            RefreshStepID(curStep.ListStep);

            // Both lists now have equal length and the same type at each index, so items are
            // paired by position. Every row for a pair uses the current item's StepID, which
            // RefreshStepID has just assigned.
            for (int i = 0; i < curStep.ListStep.Count; i++)
            {
                // curStepItem supplies the modified values and lastStepItem the original ones;
                // every AddStepChangedInfo call below passes the last value before the current
                // one.
                StepItem curStepItem = curStep.ListStep[i];
                StepItem lastStepItem = lastStep.ListStep[i];
                // The type labels every row of this item and selects the type-specific blocks
                // below (StepJump, Pulse, Slope, SimWork, Ctrl, Follow and Loop).
                StepType.type type = curStepItem.StepTypee; // should be the same for both
                // Limit values are stored as strings. Each pair is compared with null treated as
                // empty, then each side is formatted on its own with the unit type that fits the
                // quantity.
                string curLimitCurr = curStepItem.Limit.limitCurr ?? String.Empty;
                string lastLimitCurr = lastStepItem.Limit.limitCurr ?? String.Empty;
                if (curLimitCurr != lastLimitCurr)
                {
                    // Current values pass the channel current range into ToDisplayValueStr. The
                    // voltage, time, capacity and temperature limits below are formatted without
                    // it.
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.curr,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitCurr, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitCurr, Unit.type.DisplayCurrUnit, curr));
                }

                // Rate limits are shown as stored, with no unit conversion.
                string curLimitRate = curStepItem.Limit.limitRate ?? String.Empty;
                string lastLimitRate = lastStepItem.Limit.limitRate ?? String.Empty;
                if (curLimitRate != lastLimitRate)
                {
                    // Both cells receive the raw rate strings, so a null side shows as a null
                    // value.
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ratio, lastStepItem.Limit.limitRate, curStepItem.Limit.limitRate);
                }

                // Voltage limit, formatted with the display voltage unit.
                string curLimitVolt = curStepItem.Limit.limitVolt ?? String.Empty;
                string lastLimitVolt = lastStepItem.Limit.limitVolt ?? String.Empty;
                if (curLimitVolt != lastLimitVolt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.volt,
                      _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitVolt, Unit.type.DisplayVoltUnit),
                      _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitVolt, Unit.type.DisplayVoltUnit));
                }

                // The step time limit is formatted with the DisplayDateStepTime unit type, the
                // same one used for the auxiliary time limit further down.
                string curLimitTime = curStepItem.Limit.limitTime ?? String.Empty;
                string lastLimitTime = lastStepItem.Limit.limitTime ?? String.Empty;
                if (curLimitTime != lastLimitTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.stepTime,
                      _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitTime, Unit.type.DisplayDateStepTime),
                      _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitTime, Unit.type.DisplayDateStepTime));
                }

                // The capacity limit is formatted with the display capacity unit but, unlike
                // current, without the channel range.
                string curLimitCap = curStepItem.Limit.limitCap ?? String.Empty;
                string lastLimitCap = lastStepItem.Limit.limitCap ?? String.Empty;
                if (curLimitCap != lastLimitCap)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cap,
                      _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitCap, Unit.type.DisplayCapUnit),
                      _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitCap, Unit.type.DisplayCapUnit));
                }

                // Temperature limit, formatted with the display temperature unit.
                string curLimitTemp = curStepItem.Limit.limitTemp ?? String.Empty;
                string lastLimitTemp = lastStepItem.Limit.limitTemp ?? String.Empty;
                if (curLimitTemp != lastLimitTemp)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.temp,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitTemp, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitTemp, Unit.type.DisplayTempUnit));
                }

                // Power limit, formatted with the display power unit and no current range.
                string curLimitPow = curStepItem.Limit.limitPow ?? String.Empty;
                string lastLimitPow = lastStepItem.Limit.limitPow ?? String.Empty;
                if (curLimitPow != lastLimitPow)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.pow,
                      _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitPow, Unit.type.DisplayPowUnit),
                      _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitPow, Unit.type.DisplayPowUnit));
                }

                // Internal-resistance limit, formatted with the IR display unit.
                string curLimitIr = curStepItem.Limit.limitIr ?? String.Empty;
                string lastLimitIr = lastStepItem.Limit.limitIr ?? String.Empty;
                if (curLimitIr != lastLimitIr)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ir,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitIr, Unit.type.DisplayIRUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitIr, Unit.type.DisplayIRUnit));
                }

                // Energy limit, formatted with the energy display unit.
                string curLimitEng = curStepItem.Limit.limitEng ?? String.Empty;
                string lastLimitEng = lastStepItem.Limit.limitEng ?? String.Empty;
                if (curLimitEng != lastLimitEng)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.eng,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.limitEng, Unit.type.DisplayEngUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.limitEng, Unit.type.DisplayEngUnit));
                }

                // Formation pressure lives in the Limit object like the other limits, and its
                // label is built by joining two resource strings.
                string curPres = curStepItem.Limit.FormationPressure ?? String.Empty;
                string lastPres = lastStepItem.Limit.FormationPressure ?? String.Empty;
                if (curPres != lastPres)
                {
                    // Pressure is formatted with the BarUnit type on both sides.
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.formation + Common.Resource.Resource.press,
                      _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.FormationPressure, Unit.type.BarUnit),
                      _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.FormationPressure, Unit.type.BarUnit));
                }

                // Cutoff fields follow the same pattern as the limits above; the cutoff current
                // again receives the channel current range.
                string curCutoffCurr = curStepItem.Limit.cutoffCurr ?? string.Empty;
                string lastCutoffCurr = lastStepItem.Limit.cutoffCurr ?? string.Empty;
                if (curCutoffCurr != lastCutoffCurr)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cutoffCurr,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.cutoffCurr, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.cutoffCurr, Unit.type.DisplayCurrUnit, curr));
                }

                // The cutoff rate is shown as stored, like the limit rate.
                string curCutoffRate = curStepItem.Limit.cutoffRate ?? string.Empty;
                string lastCutoffRate = lastStepItem.Limit.cutoffRate ?? string.Empty;
                if (curCutoffRate != lastCutoffRate)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cutoffRatio, lastStepItem.Limit.cutoffRate, curStepItem.Limit.cutoffRate);
                }

                // Cutoff voltage, formatted with the display voltage unit.
                string curCutoffVolt = curStepItem.Limit.cutoffVolt ?? string.Empty;
                string lastCutoffVolt = lastStepItem.Limit.cutoffVolt ?? string.Empty;
                if (curCutoffVolt != lastCutoffVolt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cutoffVolt,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.cutoffVolt, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.cutoffVolt, Unit.type.DisplayVoltUnit));
                }

                // The voltage-difference cutoff is formatted by the static SystemUnit helper with
                // the DifferenceVoltage index, and its label is the fixed text "-ΔV" rather than a
                // resource string.
                string curCutoffDv = curStepItem.Limit.cutoffDV ?? string.Empty;
                string lastCutoffDv = lastStepItem.Limit.cutoffDV ?? string.Empty;
                if (curCutoffDv != lastCutoffDv)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, "-ΔV",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Limit.cutoffDV, UnitIndex.DifferenceVoltage),
                        SystemUnit.ToDisplayValueStr(curStepItem.Limit.cutoffDV, UnitIndex.DifferenceVoltage));
                }

                // The SOC cutoff uses the literal label "SOC" and raw values without conversion.
                string curCutoffSoc = curStepItem.Limit.cutoffSOC ?? string.Empty;
                string lastCutoffSoc = lastStepItem.Limit.cutoffSOC ?? string.Empty;
                if (curCutoffSoc != lastCutoffSoc)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, "SOC",
                        lastStepItem.Limit.cutoffSOC, curStepItem.Limit.cutoffSOC);
                }

                // Start step, cycle count and target step only matter on a StepJump item, so items
                // of other types never report these three fields, even if they hold values.
                if (type == StepType.type.StepJump)
                {
                    // Step references are compared and shown as raw strings.
                    string curParam1 = curStepItem.Limit.startStepID ?? string.Empty;
                    string lastParam1 = lastStepItem.Limit.startStepID ?? string.Empty;
                    if (curParam1 != lastParam1)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.startStep, lastStepItem.Limit.startStepID, curStepItem.Limit.startStepID);
                    }

                    // cycleCount is compared with null treated as empty, like the other jump
                    // fields.
                    string curParam2 = curStepItem.Limit.cycleCount ?? string.Empty;
                    string lastParam2 = lastStepItem.Limit.cycleCount ?? string.Empty;
                    if (curParam2 != lastParam2)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleCount, lastStepItem.Limit.cycleCount.ToString(), curStepItem.Limit.cycleCount.ToString());
                    }

                    // The jump target is shown as stored, with no lookup of the step it points to.
                    string curParam3 = curStepItem.Limit.jumpStepID ?? string.Empty;
                    string lastParam3 = lastStepItem.Limit.jumpStepID ?? string.Empty;
                    if (curParam3 != lastParam3)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.jumpStep, lastStepItem.Limit.jumpStepID, curStepItem.Limit.jumpStepID);
                    }
                }
                // Auxiliary-channel limits follow the same string comparison. Temperatures and
                // voltages are formatted without the current range, auxiliary currents with it.
                string curAuxTempH = curStepItem.Limit.auxLimitTempH ?? string.Empty;
                string lastAuxTempH = lastStepItem.Limit.auxLimitTempH ?? string.Empty;
                if (curAuxTempH != lastAuxTempH)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxTempH,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitTempH, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitTempH, Unit.type.DisplayTempUnit));
                }

                string curAuxTempL = curStepItem.Limit.auxLimitTempL ?? string.Empty;
                string lastAuxTempL = lastStepItem.Limit.auxLimitTempL ?? string.Empty;
                if (curAuxTempL != lastAuxTempL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxTempL,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitTempL, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitTempL, Unit.type.DisplayTempUnit));
                }

                // Auxiliary upper voltage limit, formatted with the display voltage unit.
                string curAuxVoltH = curStepItem.Limit.auxLimitVoltH ?? string.Empty;
                string lastAuxVoltH = lastStepItem.Limit.auxLimitVoltH ?? string.Empty;
                if (curAuxVoltH != lastAuxVoltH)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxVoltH,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitVoltH, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitVoltH, Unit.type.DisplayVoltUnit));
                }

                string curAuxVoltL = curStepItem.Limit.auxLimitVoltL ?? string.Empty;
                string lastAuxVoltL = lastStepItem.Limit.auxLimitVoltL ?? string.Empty;
                if (curAuxVoltL != lastAuxVoltL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxVoltL,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitVoltL, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitVoltL, Unit.type.DisplayVoltUnit));
                }

                // Auxiliary maximum and minimum currents both pass the channel current range.
                string curAuxCurrH = curStepItem.Limit.auxLimitCurrH ?? string.Empty;
                string lastAuxCurrH = lastStepItem.Limit.auxLimitCurrH ?? string.Empty;
                if (curAuxCurrH != lastAuxCurrH)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxMaxCurr,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitCurrH, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitCurrH, Unit.type.DisplayCurrUnit, curr));
                }

                string curAuxCurrL = curStepItem.Limit.auxLimitCurrL ?? string.Empty;
                string lastAuxCurrL = lastStepItem.Limit.auxLimitCurrL ?? string.Empty;
                if (curAuxCurrL != lastAuxCurrL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxMinCurr,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitCurrL, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitCurrL, Unit.type.DisplayCurrUnit, curr));
                }
                // The auxiliary time limit uses the DisplayDateStepTime unit type. Its label is
                // coalesced to empty, so a missing resource gives a row with an empty parameter
                // name instead of a null.
                string curAuxTime = curStepItem.Limit.auxLimitTime ?? string.Empty;
                string lastAuxTime = lastStepItem.Limit.auxLimitTime ?? string.Empty;
                if (curAuxTime != lastAuxTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxLimitTime ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitTime, Unit.type.DisplayDateStepTime),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitTime, Unit.type.DisplayDateStepTime));
                }
                // Auxiliary voltage limit, formatted with the display voltage unit.
                string curAuxVolt = curStepItem.Limit.auxLimitVolt ?? string.Empty;
                string lastAuxVolt = lastStepItem.Limit.auxLimitVolt ?? string.Empty;
                if (curAuxVolt != lastAuxVolt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxLimitVolt,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.auxLimitVolt, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.auxLimitVolt, Unit.type.DisplayVoltUnit));
                }
                // Auxiliary start step and cycle count are shown as stored. Their labels join the
                // auxiliary-channel text, a space and the field text.
                string curAuxStartStepId = curStepItem.Limit.auxStartStepID ?? string.Empty;
                string lastAuxStartStepId = lastStepItem.Limit.auxStartStepID ?? string.Empty;
                if (curAuxStartStepId != lastAuxStartStepId)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxChl + " " + Common.Resource.Resource.startStep,
                        lastStepItem.Limit.auxStartStepID, curStepItem.Limit.auxStartStepID);
                }
                string curAuxCycleCount = curStepItem.Limit.auxCycleCount ?? string.Empty;
                string lastAuxCycleCount = lastStepItem.Limit.auxCycleCount ?? string.Empty;
                if (curAuxCycleCount != lastAuxCycleCount)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxChl + " " + Common.Resource.Resource.cycleCount,
                        lastStepItem.Limit.auxCycleCount, curStepItem.Limit.auxCycleCount);
                }
                // A different number of conditions gives a single row holding the two counts and
                // no detail per condition. For example, 2 conditions before and 3 now shows "2" in
                // the original column and "3" in the modified one.
                if (curStepItem.Limit.ListCondition.Count != lastStepItem.Limit.ListCondition.Count)
                {
                    // The counts are turned into text for the value cells; the label falls back to
                    // empty if the resource is missing.
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ConditionStepCountModified ?? "", lastStepItem.Limit.ListCondition.Count.ToString(), curStepItem.Limit.ListCondition.Count.ToString());
                }
                else
                {
                    // First pass: if any position holds a different ConditionType, comparing the
                    // fields would pair unrelated conditions. In that case only one row without
                    // values is added for the whole list.
                    bool needSkip = false;
                    for (int j = 0; j < curStepItem.Limit.ListCondition.Count; j++)
                    {
                        ConditionStep a = curStepItem.Limit.ListCondition[j];
                        ConditionStep b = lastStepItem.Limit.ListCondition[j];
                        // The first type mismatch is enough; the loop breaks and the remaining
                        // positions are not examined.
                        if (a.ConditionType != b.ConditionType)
                        {
                            needSkip = true;
                            break;
                        }
                    }
                    if (needSkip)
                    {
                        // Both value cells are empty strings, because a list-wide type change has
                        // no single old or new value.
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ConditionStepTypeModified ?? "", "", "");
                    }
                    else
                    {
                        // Second pass, reached only when every position has the same type. Each
                        // field is compared on its own, so one condition can add several rows.
                        // Labels carry the 1-based position in 【】, so the third condition shows
                        // 【3】.
                        for (int j = 0; j < curStepItem.Limit.ListCondition.Count; j++)
                        {
                            ConditionStep a = curStepItem.Limit.ListCondition[j];
                            ConditionStep b = lastStepItem.Limit.ListCondition[j];
                            // The function is compared by value. For display, FuncParam's text is
                            // used when both sides have a FuncParam; otherwise ConditionStep.Text
                            // of the two function values is used.
                            if (a.Function != b.Function)
                            {
                                if ((a.FuncParam != null) && (b.FuncParam != null))
                                {
                                    AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.func}", b.FuncParam.ToString(), a.FuncParam.ToString());
                                }
                                else
                                {
                                    AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.func}", ConditionStep.Text(b.Function), ConditionStep.Text(a.Function));
                                }
                            }
                            // Comparison operators are displayed through CompareBase.Text on both
                            // sides.
                            if (a.CompareType != b.CompareType)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.ComparisonOperators}",
                                                    CompareBase.Text(b.CompareType), CompareBase.Text(a.CompareType));
                            }
                            // Jump targets are displayed through ConditionStep.Text, the same
                            // helper the DBC and Smbus blocks use for their jump lines.
                            if (a.JumpLine != b.JumpLine)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.jumpStep}",
                                    ConditionStep.Text(b.JumpLine), ConditionStep.Text(a.JumpLine));
                            }

                            // Each side's unit type is looked up from its own ConditionType. The
                            // two are equal here because of the first pass, and the channel
                            // current range goes into both conversions.
                            if (a.Value != b.Value)
                            {
                                Unit.type aUnit = ConditionStep.UnitType(a.ConditionType);
                                Unit.type bUnit = ConditionStep.UnitType(b.ConditionType);
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.ComparisonValue}",
                                    _sysConfig.SysUnit.ToDisplayValueStr(b.Value, bUnit, curr),
                                    _sysConfig.SysUnit.ToDisplayValueStr(a.Value, aUnit, curr));
                            }
                            // Optional sub-objects are compared by their ToString text. Null
                            // differs from any object, even one whose text is empty, while two
                            // objects count as equal whenever their texts match.
                            string curWater = a.WaterParamm?.ToString();
                            string lastWater = b.WaterParamm?.ToString();
                            if (curWater != lastWater)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.WaterCoolerParam}",
                                    b.WaterParamm?.ToString(), a.WaterParamm?.ToString());
                            }
                            // The environment of the condition is compared by its text, in the
                            // same way as the water-cooler parameter.
                            string curEnv = a.Environment?.ToString();
                            string lastEnv = b.Environment?.ToString();
                            if (curEnv != lastEnv)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.environment}",
                                    b.Environment?.ToString(), a.Environment?.ToString());
                            }
                            // The BMS send signal is compared and shown by its ToString text.
                            string curBms = a.BmsSendSignal?.ToString();
                            string lastBms = b.BmsSendSignal?.ToString();
                            if (curBms != lastBms)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.BmsSendSignal}",
                                    b.BmsSendSignal?.ToString(), a.BmsSendSignal?.ToString());
                            }
                            // Voltage, temperature and pressure rates are compared by their
                            // ToString text; the cells show that text, not converted numbers.
                            string curVoltRate = a.VoltRate?.ToString();
                            string lastVoltRate = b.VoltRate?.ToString();
                            if (curVoltRate != lastVoltRate)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.VoltRate}",
                                    b.VoltRate?.ToString(), a.VoltRate?.ToString());
                            }

                            string curTempRate = a.TempRate?.ToString();
                            string lastTempRate = b.TempRate?.ToString();
                            if (curTempRate != lastTempRate)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.TempRate}",
                                    b.TempRate?.ToString(), a.TempRate?.ToString());
                            }

                            string curPressRate = a.PressRate?.ToString();
                            string lastPressRate = b.PressRate?.ToString();
                            if (curPressRate != lastPressRate)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.ExPressRate}",
                                    b.PressRate?.ToString(), a.PressRate?.ToString());
                            }

                            // The PLC condition is compared by its ToString text, with null
                            // handled as above.
                            string curPlc = a.PlcCnd?.ToString();
                            string lastPlc = b.PlcCnd?.ToString();
                            if (curPlc != lastPlc)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.PlcSignalJug}",
                                    b.PlcCnd?.ToString(), a.PlcCnd?.ToString());
                            }

                            // Expression name and text are plain strings, so null and empty count
                            // as equal; the raw values go into the cells.
                            string curExpressName = a.ExpressionName ?? string.Empty;
                            string lastExpressName = b.ExpressionName ?? string.Empty;
                            if (curExpressName != lastExpressName)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.expressionName}",
                                    b.ExpressionName, a.ExpressionName);
                            }

                            string curExpress = a.Expression ?? string.Empty;
                            string lastExpress = b.Expression ?? string.Empty;
                            if (curExpress != lastExpress)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.Expression}",
                                    b.Expression, a.Expression);
                            }

                            // Global-variable identifiers are compared by value and displayed
                            // through Expression.Key. The label appends the literal suffix UserN
                            // to the resource text.
                            if (a.GlobleVarUserID != b.GlobleVarUserID)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.grobleVarant}UserN",
                                    Expression.Key(b.GlobleVarUserID), Expression.Key(a.GlobleVarUserID));
                            }
                            // The global type is shown through its ToString text; the label joins
                            // the set and type texts.
                            if (a.GlobleType != b.GlobleType)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.set}{Common.Resource.Resource.type}", b.GlobleType.ToString(),
                                    a.GlobleType.ToString());
                            }
                            // The global-variable name identifier is also displayed through
                            // Expression.Key.
                            if (a.ISGlobleVarID != b.ISGlobleVarID)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.grobleVarantName}",
                                                     Expression.Key(b.ISGlobleVarID), Expression.Key(a.ISGlobleVarID));
                            }

                            // The auxiliary channel ID is compared by value and shown as a number.
                            if (a.AuxID != b.AuxID)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 {Common.Resource.Resource.auxChlID}", b.AuxID.ToString(), a.AuxID.ToString());
                            }

                            // N2GotoStrTip is compared as a string with null treated as empty.
                            string curN2Goto = a.N2GotoStrTip ?? string.Empty;
                            string lastN2Goto = b.N2GotoStrTip ?? string.Empty;
                            if (curN2Goto != lastN2Goto)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】 N2 Goto{Common.Resource.Resource.param}",
                                    b.N2GotoStrTip?.ToString(), a.N2GotoStrTip?.ToString());
                            }

                            if (a.LimitExpressionType != b.LimitExpressionType)
                            {
                                // The limit-expression type is displayed through
                                // ConditionStep.Text; this label has two spaces after the position
                                // marker.
                                AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.ConditionStep}【{j + 1}】  {Common.Resource.Resource.LimitExpressionType}", ConditionStep.Text(b.LimitExpressionType), ConditionStep.Text(a.LimitExpressionType));

                            }
                        }
                    }
                }
                // DBC conditions follow the same three-stage scheme as the condition list: a count
                // mismatch gives one row with the counts, a type mismatch at any position gives
                // one row without values, and otherwise fields are compared position by position.
                if (curStepItem.Limit.ListDBC.Count != lastStepItem.Limit.ListDBC.Count)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.DBCstepCountModified ?? "",
                        lastStepItem.Limit.ListDBC.Count.ToString(), curStepItem.Limit.ListDBC.Count.ToString());
                }
                else
                {
                    // Pre-scan over ConditionType, stopping at the first difference.
                    bool differenceExists = false;
                    for (int j = 0; j < curStepItem.Limit.ListDBC.Count; j++)
                    {
                        DBCcndStep a = curStepItem.Limit.ListDBC[j];
                        DBCcndStep b = lastStepItem.Limit.ListDBC[j];
                        if (a.ConditionType != b.ConditionType)
                        {
                            differenceExists = true;
                            break;
                        }
                    }
                    if (differenceExists)
                    {
                        // The label is built from a literal DBC prefix, the step text and the
                        // type-modified text, separated by a space.
                        AddStepChangedInfo(curStepItem.StepID, type, "DBC" + Common.Resource.Resource.step + " " + Common.Resource.Resource.ConditionStepTypeModified, "", "");
                    }
                    else
                    {
                        // Per-position comparison. Labels start with DBC, the step text and the
                        // 1-based position in 【】.
                        for (int j = 0; j < curStepItem.Limit.ListDBC.Count; j++)
                        {
                            DBCcndStep a = curStepItem.Limit.ListDBC[j];
                            DBCcndStep b = lastStepItem.Limit.ListDBC[j];
                            string curBms = a.BmsSendSignal?.ToString();
                            string lastBms = b.BmsSendSignal?.ToString();
                            if (curBms != lastBms)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.SetBmsTriggerSendSignal}",
                                    b.BmsSendSignal?.ToString(), a.BmsSendSignal?.ToString());
                            }
                            // The DBC message and signal names are strings compared with null
                            // treated as empty; the raw values are shown.
                            string curMessage = a.DBCmessage ?? string.Empty;
                            string lastMessage = b.DBCmessage ?? string.Empty;
                            if (curMessage != lastMessage)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 DBC{Common.Resource.Resource.message}",
                                    b.DBCmessage?.ToString(), a.DBCmessage?.ToString());
                            }
                            string curSignal = a.DBCsignal ?? string.Empty;
                            string lastSignal = b.DBCsignal ?? string.Empty;
                            if (curSignal != lastSignal)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 DBC{Common.Resource.Resource.signal}",
                                    b.DBCsignal?.ToString(), a.DBCsignal?.ToString());
                            }

                            // The comparison operator is shown through CompareBase.Text, as in the
                            // condition list.
                            if (a.CompareType != b.CompareType)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.compareType}",
                                                    CompareBase.Text(b.CompareType), CompareBase.Text(a.CompareType));
                            }
                            if (a.JumpLine != b.JumpLine)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.Jump}",
                                    ConditionStep.Text(b.JumpLine), ConditionStep.Text(a.JumpLine));
                            }

                            // Value is compared with != on its own type and shown through
                            // ToString, with no unit conversion, so the cells show stored numbers.
                            if (a.Value != b.Value)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.value}", b.Value.ToString(), a.Value.ToString());
                            }
                            // Comment and unit are free text, compared with null treated as empty.
                            string curComment = a.Comment ?? string.Empty;
                            string lastComment = b.Comment ?? string.Empty;
                            if (curComment != lastComment)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.comment}", b.Comment?.ToString(),
                                    a.Comment?.ToString());
                            }
                            string curUnit = a.Unit ?? string.Empty;
                            string lastUnit = b.Unit ?? string.Empty;
                            if (curUnit != lastUnit)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.unit}",
                                    b.Unit?.ToString(), a.Unit?.ToString());
                            }

                            // The global variable is displayed through Expression.Key. Unlike the
                            // condition list, this label has no UserN suffix.
                            if (a.GlobleVarUserID != b.GlobleVarUserID)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.grobleVarant}",
                                    Expression.Key(b.GlobleVarUserID), Expression.Key(a.GlobleVarUserID));
                            }
                            // The global type is shown by its ToString text.
                            if (a.GlobleType != b.GlobleType)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"DBC{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.set}{Common.Resource.Resource.type}", b.GlobleType.ToString(),
                                    a.GlobleType.ToString());
                            }
                        }
                    }
                }
                // Smbus conditions use the same scheme once more: count, then type pre-scan, then
                // fields per position.
                if (curStepItem.Limit.ListSmbusCnd.Count != lastStepItem.Limit.ListSmbusCnd.Count)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SmbusStepCountModified ?? "",
                        lastStepItem.Limit.ListSmbusCnd.Count.ToString(), curStepItem.Limit.ListSmbusCnd.Count.ToString());
                }
                else
                {
                    bool differenceExists = false;
                    for (int j = 0; j < curStepItem.Limit.ListSmbusCnd.Count; j++)
                    {
                        SmbusCnd a = curStepItem.Limit.ListSmbusCnd[j];
                        SmbusCnd b = lastStepItem.Limit.ListSmbusCnd[j];
                        if (a.ConditionType != b.ConditionType)
                        {
                            differenceExists = true;
                            break;
                        }
                    }
                    // A type mismatch gives one row labelled with a literal Smbus prefix and no
                    // values.
                    if (differenceExists)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, "Smbus" + Common.Resource.Resource.step + " " + Common.Resource.Resource.ConditionStepTypeModified, "", "");
                    }
                    else
                    {
                        // Field comparison per position, labelled with Smbus, the step text and
                        // the 1-based position.
                        for (int j = 0; j < curStepItem.Limit.ListSmbusCnd.Count; j++)
                        {
                            SmbusCnd a = curStepItem.Limit.ListSmbusCnd[j];
                            SmbusCnd b = lastStepItem.Limit.ListSmbusCnd[j];

                            string curBms = a.BmsSendSignal?.ToString();
                            string lastBms = b.BmsSendSignal?.ToString();
                            if (curBms != lastBms)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.SetBmsTriggerSendSignal}",
                                    b.BmsSendSignal?.ToString(), a.BmsSendSignal?.ToString());
                            }
                            // Name is compared as text with null treated as empty.
                            string curName = a.Name ?? string.Empty;
                            string lastName = b.Name ?? string.Empty;
                            if (curName != lastName)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.Name}",
                                    b.Name?.ToString(), a.Name?.ToString());
                            }


                            if (a.CompareType != b.CompareType)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.compareType}",
                                                    CompareBase.Text(b.CompareType), CompareBase.Text(a.CompareType));
                            }
                            if (a.JumpLine != b.JumpLine)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.Jump}",
                                    ConditionStep.Text(b.JumpLine), ConditionStep.Text(a.JumpLine));
                            }

                            // Value is compared by value and shown through ToString without
                            // conversion.
                            if (a.Value != b.Value)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.value}", b.Value.ToString(), a.Value.ToString());
                            }
                            string curComment = a.Comment ?? string.Empty;
                            string lastComment = b.Comment ?? string.Empty;
                            if (curComment != lastComment)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.comment}", b.Comment?.ToString(),
                                    a.Comment?.ToString());
                            }
                            string curUnit = a.Unit ?? string.Empty;
                            string lastUnit = b.Unit ?? string.Empty;
                            if (curUnit != lastUnit)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.unit}",
                                    b.Unit?.ToString(), a.Unit?.ToString());
                            }

                            // The global variable is displayed through Expression.Key, the same as
                            // in the DBC block.
                            if (a.GlobleVarUserID != b.GlobleVarUserID)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.grobleVarant}",
                                    Expression.Key(b.GlobleVarUserID), Expression.Key(a.GlobleVarUserID));
                            }
                            if (a.GlobleType != b.GlobleType)
                            {
                                AddStepChangedInfo(curStepItem.StepID, type, $"Smbus{Common.Resource.Resource.step}【{j + 1}】 {Common.Resource.Resource.set}{Common.Resource.Resource.type}", b.GlobleType.ToString(),
                                    a.GlobleType.ToString());
                            }
                        }
                    }
                }

                // Pulse settings live in pulseValue, which may be null on either side. The ?.
                // comparisons treat two nulls as equal and a null on one side as a change, and
                // that side's cell then shows an empty string.
                if (type == StepType.type.Pulse)
                {
                    // Pulse type
                    if (curStepItem.Limit.pulseValue?.PulseType != lastStepItem.Limit.pulseValue?.PulseType)
                    {
                        // The pulse type is displayed through PulseStep.Text whenever the object
                        // exists.
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.pulseType, lastStepItem.Limit.pulseValue != null ? PulseStep.Text(lastStepItem.Limit.pulseValue.PulseType) : "",
                                            curStepItem.Limit.pulseValue != null ? PulseStep.Text(curStepItem.Limit.pulseValue.PulseType) : "");
                    }
                    string curVoltL = curStepItem.Limit.pulseValue?.VoltL ?? string.Empty;
                    // Pulse voltages are compared as raw strings with null treated as empty, and
                    // shown through ToDisplayVoltStr with true as its second argument.
                    if (curVoltL != (lastStepItem.Limit.pulseValue?.VoltL ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.VoltL, lastStepItem.Limit.pulseValue != null ? _sysConfig.SysUnit.ToDisplayVoltStr(lastStepItem.Limit.pulseValue.VoltL, true) : "",
                                        curStepItem.Limit.pulseValue != null ? _sysConfig.SysUnit.ToDisplayVoltStr(curStepItem.Limit.pulseValue.VoltL, true) : "");
                    }
                    string curVoltH = curStepItem.Limit.pulseValue?.VoltH ?? string.Empty;
                    if (curVoltH != (lastStepItem.Limit.pulseValue?.VoltH ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.VoltH, lastStepItem.Limit.pulseValue != null ? _sysConfig.SysUnit.ToDisplayVoltStr(lastStepItem.Limit.pulseValue.VoltH, true) : "",
                                        curStepItem.Limit.pulseValue != null ? _sysConfig.SysUnit.ToDisplayVoltStr(curStepItem.Limit.pulseValue.VoltH, true) : "");
                    }
                    // Cycle is compared through ?., so a missing pulse value on one side counts as
                    // a change.
                    if (curStepItem.Limit.pulseValue?.Cycle != lastStepItem.Limit.pulseValue?.Cycle)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CycleTime, lastStepItem.Limit.pulseValue != null ? lastStepItem.Limit.pulseValue.Cycle.ToString() : "",
                                            curStepItem.Limit.pulseValue != null ? curStepItem.Limit.pulseValue.Cycle.ToString() : "");
                    }
                    // Besides the fields above, the full ToolTip texts of both pulse settings are
                    // compared, with 1000 as the second argument to ToolTip. Any difference adds
                    // one more row, so a change to a field already listed can appear twice.
                    string lastValue = lastStepItem.Limit.pulseValue?.ToolTip(_sysConfig.SysUnit, 1000);
                    string curValue = curStepItem.Limit.pulseValue?.ToolTip(_sysConfig.SysUnit, 1000);
                    if ((lastValue ?? string.Empty) != (curValue ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.pulseValue, lastValue, curValue);
                    }
                }

                // Slope type
                if (type == StepType.type.Slope)
                {
                    // Slope Cycletime
                    if (curStepItem.Limit.SlopeValue?.Cycle != lastStepItem.Limit.SlopeValue?.Cycle)
                    {
                        // Slope settings use the same null handling as pulse settings; the cycle
                        // time is shown through ToString.
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CycleTime, lastStepItem.Limit.SlopeValue != null ? lastStepItem.Limit.SlopeValue.Cycle.ToString() : "",
                                            curStepItem.Limit.SlopeValue != null ? curStepItem.Limit.SlopeValue.Cycle.ToString() : "");
                    }
                    // The slope type is displayed through SlopeStep.Text.
                    if (curStepItem.Limit.SlopeValue?.SlopeType != lastStepItem.Limit.SlopeValue?.SlopeType)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.slopeType, lastStepItem.Limit.SlopeValue != null ? SlopeStep.Text(lastStepItem.Limit.SlopeValue.SlopeType) : "",
                                            curStepItem.Limit.SlopeValue != null ? SlopeStep.Text(curStepItem.Limit.SlopeValue.SlopeType) : "");
                    }

                    // As with pulses, the full ToolTip texts are compared as well, so a change to
                    // the cycle or the type also shows up in this summary row.
                    string lastValue = lastStepItem.Limit.SlopeValue?.ToolTip(_sysConfig.SysUnit, 1000);
                    string curValue = curStepItem.Limit.SlopeValue?.ToolTip(_sysConfig.SysUnit, 1000);
                    if ((lastValue ?? string.Empty) != (curValue ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.slopeParam, lastValue, curValue);
                    }
                }


                // The three record settings are compared by their ToString text with null treated
                // as empty, and labelled with the record text followed by the digits 1 to 3.
                string curRecord1 = curStepItem.Limit.record1?.ToString() ?? string.Empty;
                if (curRecord1 != (lastStepItem.Limit.record1?.ToString() ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.record + "1", lastStepItem.Limit.record1?.ToString(), curStepItem.Limit.record1?.ToString());
                }
                string curRecord2 = curStepItem.Limit.record2?.ToString() ?? string.Empty;
                if (curRecord2 != (lastStepItem.Limit.record2?.ToString() ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.record + "2", lastStepItem.Limit.record2?.ToString(), curStepItem.Limit.record2?.ToString());
                }
                string curRecord3 = curStepItem.Limit.record3?.ToString() ?? string.Empty;
                if (curRecord3 != (lastStepItem.Limit.record3?.ToString() ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.record + "3", lastStepItem.Limit.record3?.ToString(), curStepItem.Limit.record3?.ToString());
                }



                // SIM
                if (type == StepType.type.SimWork)
                {
                    // SIM fields are read through simStep?. so that a missing SIM setting on one
                    // side yields a null value instead of an exception; its cell then holds null.
                    if (curStepItem.Limit.simStep?.SimMode != lastStepItem.Limit.simStep?.SimMode)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.simMode ?? "", lastStepItem.Limit.simStep?.SimMode.ToString(),
                                            curStepItem.Limit.simStep?.SimMode.ToString());
                    }
                    // The multiplier is compared as a nullable value and shown through ToString.
                    if (curStepItem.Limit.simStep?.SimMult != lastStepItem.Limit.simStep?.SimMult)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SIM + Common.Resource.Resource.ratio, lastStepItem.Limit.simStep?.SimMult.ToString(),
                                            curStepItem.Limit.simStep?.SimMult.ToString());
                    }
                    if (curStepItem.Limit.simStep?.TimeCol != lastStepItem.Limit.simStep?.TimeCol)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SIM + Common.Resource.Resource.TimeCol, lastStepItem.Limit.simStep?.TimeCol.ToString(),
                                            curStepItem.Limit.simStep?.TimeCol.ToString());
                    }
                    if (curStepItem.Limit.simStep?.SimSheet != lastStepItem.Limit.simStep?.SimSheet)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SIM + Common.Resource.Resource.SimSheet, lastStepItem.Limit.simStep?.SimSheet.ToString(),
                                            curStepItem.Limit.simStep?.SimSheet.ToString());
                    }
                    if (curStepItem.Limit.simStep?.ValueCol != lastStepItem.Limit.simStep?.ValueCol)
                    {
                        // This one label covers the value column, joining the current-column and
                        // power-column texts with a slash.
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SIM + Common.Resource.Resource.CurrCol + "/" +
                           Common.Resource.Resource.PowCol, lastStepItem.Limit.simStep?.ValueCol.ToString(),
                                            curStepItem.Limit.simStep?.ValueCol.ToString());
                    }
                    if (curStepItem.Limit.simStep?.StartRow != lastStepItem.Limit.simStep?.StartRow)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SIM + Common.Resource.Resource.StartRow, lastStepItem.Limit.simStep?.StartRow.ToString(),
                                            curStepItem.Limit.simStep?.StartRow.ToString());
                    }
                    if (curStepItem.Limit.simStep?.EndRow != lastStepItem.Limit.simStep?.EndRow)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SIM + Common.Resource.Resource.endRow, lastStepItem.Limit.simStep?.EndRow.ToString(),
                                            curStepItem.Limit.simStep?.EndRow.ToString());
                    }
                    // Path and data are strings compared with null treated as empty.
                    string curSimPath = curStepItem.Limit.simStep?.SimPath ?? string.Empty;
                    if (curSimPath != (lastStepItem.Limit.simStep?.SimPath ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.simFilePath ?? "", lastStepItem.Limit.simStep?.SimPath?.ToString(),
                                            curStepItem.Limit.simStep?.SimPath?.ToString());
                    }
                    string curSimData = curStepItem.Limit.simStep?.SimData ?? string.Empty;
                    if (curSimData != (lastStepItem.Limit.simStep?.SimData ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SimData ?? "", lastStepItem.Limit.simStep?.SimData?.ToString(),
                                            curStepItem.Limit.simStep?.SimData?.ToString());
                    }
                    // SimModeStr is compared in addition to SimMode and reuses the same label
                    // text, so one mode change can show two rows with the same name.
                    string curSimModeStr = curStepItem.Limit.simStep?.SimModeStr ?? string.Empty;
                    if (curSimModeStr != (lastStepItem.Limit.simStep?.SimModeStr ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.simMode ?? "", lastStepItem.Limit.simStep?.SimModeStr?.ToString(),
                                            curStepItem.Limit.simStep?.SimModeStr?.ToString());
                    }
                }
                // Ctrl
                if (type == StepType.type.Ctrl)
                {
                    // Ctrl-specific settings. Enumerations are displayed through ControlStep.Text,
                    // times through ToDisplayTime, and measured quantities through ToDisplayValue
                    // with the matching unit type.
                    if (curStepItem.Limit.ctrlValue?.ControlType != lastStepItem.Limit.ctrlValue?.ControlType)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ctrlType, lastStepItem.Limit.ctrlValue != null ? ControlStep.Text(lastStepItem.Limit.ctrlValue.ControlType) : "",
                                            curStepItem.Limit.ctrlValue != null ? ControlStep.Text(curStepItem.Limit.ctrlValue.ControlType) : "");
                    }
                    // Wait, open and close times are converted by ToDisplayTime and then turned
                    // into text.
                    if (curStepItem.Limit.ctrlValue.WaitTime != lastStepItem.Limit.ctrlValue.WaitTime)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.waitDelayTime,
                                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayTime(lastStepItem.Limit.ctrlValue.WaitTime).ToString() : "",
                                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayTime(curStepItem.Limit.ctrlValue.WaitTime).ToString() : "");
                    }
                    // The vacuum value is converted with the VacuumUnit type before display.
                    if (curStepItem.Limit.ctrlValue.VacuumValueF != lastStepItem.Limit.ctrlValue.VacuumValueF)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.vacuumValuee,
                                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.VacuumValueF, Unit.type.VacuumUnit).ToString() : "",
                                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.VacuumValueF, Unit.type.VacuumUnit).ToString() : "");
                    }
                    if (curStepItem.Limit.ctrlValue.OpenTime != lastStepItem.Limit.ctrlValue.OpenTime)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SolenoidValveOpenTime,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayTime(lastStepItem.Limit.ctrlValue.OpenTime).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayTime(curStepItem.Limit.ctrlValue.OpenTime).ToString() : "");
                    }
                    if (curStepItem.Limit.ctrlValue.CloseTime != lastStepItem.Limit.ctrlValue.CloseTime)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SolenoidValveCloseTime,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayTime(lastStepItem.Limit.ctrlValue.CloseTime).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayTime(curStepItem.Limit.ctrlValue.CloseTime).ToString() : "");
                    }
                    // Vacuum style and type are both enumerations displayed through
                    // ControlStep.Text.
                    if (curStepItem.Limit.ctrlValue.VacuumStylee != lastStepItem.Limit.ctrlValue.VacuumStylee)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.vacuumStyle, lastStepItem.Limit.ctrlValue != null ? ControlStep.Text(lastStepItem.Limit.ctrlValue.VacuumStylee) : "",
                                            curStepItem.Limit.ctrlValue != null ? ControlStep.Text(curStepItem.Limit.ctrlValue.VacuumStylee) : "");
                    }
                    if (curStepItem.Limit.ctrlValue.VacuumTypee != lastStepItem.Limit.ctrlValue.VacuumTypee)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.vacuumType, lastStepItem.Limit.ctrlValue != null ? ControlStep.Text(lastStepItem.Limit.ctrlValue.VacuumTypee) : "",
                                            curStepItem.Limit.ctrlValue != null ? ControlStep.Text(curStepItem.Limit.ctrlValue.VacuumTypee) : "");
                    }
                    // The pressure change uses the BarUnit type and the temperature setting uses
                    // the display temperature unit.
                    if (curStepItem.Limit.ctrlValue.PressChangeF != lastStepItem.Limit.ctrlValue.PressChangeF)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.pressChange,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.PressChangeF, Unit.type.BarUnit).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.PressChangeF, Unit.type.BarUnit).ToString() : "");
                    }
                    if (curStepItem.Limit.ctrlValue.TempCtrlF != lastStepItem.Limit.ctrlValue.TempCtrlF)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.tempCtrl,
                                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.TempCtrlF, Unit.type.DisplayTempUnit).ToString() : "",
                                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.TempCtrlF, Unit.type.DisplayTempUnit).ToString() : "");
                    }
                    if (curStepItem.Limit.ctrlValue.ModeOpenClose != lastStepItem.Limit.ctrlValue.ModeOpenClose)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ModeOpenClose, lastStepItem.Limit.ctrlValue != null ? ControlStep.Text(lastStepItem.Limit.ctrlValue.ModeOpenClose) : "",
                                            curStepItem.Limit.ctrlValue != null ? ControlStep.Text(curStepItem.Limit.ctrlValue.ModeOpenClose) : "");
                    }
                    if (curStepItem.Limit.ctrlValue.PolarStatusTypee != lastStepItem.Limit.ctrlValue.PolarStatusTypee)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.polarStatus, lastStepItem.Limit.ctrlValue != null ? ControlStep.Text(lastStepItem.Limit.ctrlValue.PolarStatusTypee) : "",
                                            curStepItem.Limit.ctrlValue != null ? ControlStep.Text(curStepItem.Limit.ctrlValue.PolarStatusTypee) : "");
                    }
                    // Humidity is converted with the Humidity unit type.
                    if (curStepItem.Limit.ctrlValue.HumidityValueF != lastStepItem.Limit.ctrlValue.HumidityValueF)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.Humidity,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.HumidityValueF, Unit.type.Humidity).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.HumidityValueF, Unit.type.Humidity).ToString() : "");
                    }
                    if (curStepItem.Limit.ctrlValue.ThickAction != lastStepItem.Limit.ctrlValue.ThickAction)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ThicknessMeasurement, lastStepItem.Limit.ctrlValue != null ? ControlStep.Text(lastStepItem.Limit.ctrlValue.ThickAction) : "",
                                            curStepItem.Limit.ctrlValue != null ? ControlStep.Text(curStepItem.Limit.ctrlValue.ThickAction) : "");
                    }
                    // The Ctrl jump setting is displayed through ControlStep.Text under the
                    // step-jump label.
                    if (curStepItem.Limit.ctrlValue.CtrlJump != lastStepItem.Limit.ctrlValue.CtrlJump)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.StepJump, lastStepItem.Limit.ctrlValue != null ? ControlStep.Text(lastStepItem.Limit.ctrlValue.CtrlJump) : "",
                                            curStepItem.Limit.ctrlValue != null ? ControlStep.Text(curStepItem.Limit.ctrlValue.CtrlJump) : "");
                    }
                    // Flow uses the display flow unit and VOC uses the concentration unit; the VOC
                    // label is a literal.
                    if (curStepItem.Limit.ctrlValue.Flow != lastStepItem.Limit.ctrlValue.Flow)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.flow,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.Flow, Unit.type.DisplayFlowUnit).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.Flow, Unit.type.DisplayFlowUnit).ToString() : "");
                    }
                    if (curStepItem.Limit.ctrlValue.Voc != lastStepItem.Limit.ctrlValue.Voc)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, "VOC",
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.Voc, Unit.type.DisplayConcentration).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.Voc, Unit.type.DisplayConcentration).ToString() : "");
                    }

                    // The OCV test count and mode are shown as raw ToString values, with labels
                    // prefixed by the literal OCV.
                    if (curStepItem.Limit.ctrlValue.OcvMaxTestCount != lastStepItem.Limit.ctrlValue.OcvMaxTestCount)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, "OCV " + Common.Resource.Resource.maxTestCount,
                                            lastStepItem.Limit.ctrlValue != null ? lastStepItem.Limit.ctrlValue.OcvMaxTestCount.ToString() : "",
                                            curStepItem.Limit.ctrlValue != null ? curStepItem.Limit.ctrlValue.OcvMaxTestCount.ToString() : "");
                    }
                    if (curStepItem.Limit.ctrlValue.OcvTestMode != lastStepItem.Limit.ctrlValue.OcvTestMode)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, "OCV " + Common.Resource.Resource.mode,
                                                lastStepItem.Limit.ctrlValue != null ? lastStepItem.Limit.ctrlValue.OcvTestMode.ToString() : "",
                                                curStepItem.Limit.ctrlValue != null ? curStepItem.Limit.ctrlValue.OcvTestMode.ToString() : "");
                    }
                    // The pressure-sensor control type is shown through ToString on both sides.
                    if (curStepItem.Limit.ctrlValue.PressureSensorCtrlTypee != lastStepItem.Limit.ctrlValue.PressureSensorCtrlTypee)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.PressureSensorCtrl, lastStepItem.Limit.ctrlValue.PressureSensorCtrlTypee.ToString(),
                                            curStepItem.Limit.ctrlValue != null ? curStepItem.Limit.ctrlValue.PressureSensorCtrlTypee.ToString() : "");
                    }
                    // The N2 trigger value is shown unconverted, through ToString.
                    if (curStepItem.Limit.ctrlValue.VacuumN2TriggerValue != lastStepItem.Limit.ctrlValue.VacuumN2TriggerValue)
                    {
                        // 添加真空常值触发N2冲压参数变更记录
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.VacuumN2TriggerValue,
                                            lastStepItem.Limit.ctrlValue != null ? lastStepItem.Limit.ctrlValue.VacuumN2TriggerValue.ToString() : "",
                                            curStepItem.Limit.ctrlValue != null ? curStepItem.Limit.ctrlValue.VacuumN2TriggerValue.ToString() : "");
                    }

                    // The environment inside the Ctrl value is a set of strings compared with null
                    // treated as empty. Temperature, flow and pressure use the configured units,
                    // while air pressure and bar go through the static SystemUnit helper.
                    string curEnvironmentTemp = curStepItem.Limit.ctrlValue.Environment.Temp ?? string.Empty;
                    string lastEnvironmentTemp = lastStepItem.Limit.ctrlValue.Environment.Temp ?? string.Empty;
                    if (curEnvironmentTemp != lastEnvironmentTemp)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.EnvironmentTemp,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.Environment.Temp, Unit.type.DisplayTempUnit).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.Environment.Temp, Unit.type.DisplayTempUnit).ToString() : "");
                    }

                    string curEnvironmentFlow = curStepItem.Limit.ctrlValue.Environment.Flow ?? string.Empty;
                    string lastEnvironmentFlow = lastStepItem.Limit.ctrlValue.Environment.Flow ?? string.Empty;
                    if (curEnvironmentFlow != lastEnvironmentFlow)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.flow,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.Environment.Flow, Unit.type.DisplayFlowUnit).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.Environment.Flow, Unit.type.DisplayFlowUnit).ToString() : "");
                    }

                    string curCtrlEnvironmentPress = curStepItem.Limit.ctrlValue.Environment.Press ?? string.Empty;
                    string lastEnvironmentPress = lastStepItem.Limit.ctrlValue.Environment.Press ?? string.Empty;
                    if (curCtrlEnvironmentPress != lastEnvironmentPress)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.press,
                            lastStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.Environment.Press, Unit.type.BarUnit).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.Environment.Press, Unit.type.BarUnit).ToString() : "");
                    }

                    // Air pressure is converted with the AirPressurekPak index.
                    string curCtrlEnvironmentAirPressure = curStepItem.Limit.ctrlValue.Environment.AirPress ?? string.Empty;
                    string lastEnvironmentAirPressure = lastStepItem.Limit.ctrlValue.Environment.AirPress ?? string.Empty;
                    if (curCtrlEnvironmentAirPressure != lastEnvironmentAirPressure)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.airPressure,
                            lastStepItem.Limit.ctrlValue != null ? SystemUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.Environment.AirPress, UnitIndex.AirPressurekPak).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? SystemUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.Environment.AirPress, UnitIndex.AirPressurekPak).ToString() : "");
                    }
                    // The bar value is converted with the UsrDefine index.
                    string curCtrlEnvironmentbar = curStepItem.Limit.ctrlValue.Environment.Bar ?? string.Empty;
                    string lastEnvironmentbar = lastStepItem.Limit.ctrlValue.Environment.Bar ?? string.Empty;
                    if (curCtrlEnvironmentbar != lastEnvironmentbar)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.PressureBar,
                            lastStepItem.Limit.ctrlValue != null ? SystemUnit.ToDisplayValue(lastStepItem.Limit.ctrlValue.Environment.Bar, UnitIndex.UsrDefine).ToString() : "",
                            curStepItem.Limit.ctrlValue != null ? SystemUnit.ToDisplayValue(curStepItem.Limit.ctrlValue.Environment.Bar, UnitIndex.UsrDefine).ToString() : "");
                    }
                }

                // The two limit expressions are compared by their ToString text, with null treated
                // as empty, and labelled Expression1 and Expression2.
                string cur1 = curStepItem.Limit.LimitExpression1?.ToString();
                string last1 = lastStepItem.Limit.LimitExpression1?.ToString();
                if ((cur1 ?? string.Empty) != (last1 ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.Expression + "1", last1, cur1);
                }

                string cur2 = curStepItem.Limit.LimitExpression2?.ToString();
                string last2 = lastStepItem.Limit.LimitExpression2?.ToString();
                if ((cur2 ?? string.Empty) != (last2 ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.Expression + "2", last2, cur2);
                }

                // The accuracy flag is compared by value and shown through ToString on both sides.
                if (curStepItem.Limit.Is10000Accuracy != lastStepItem.Limit.Is10000Accuracy)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, "1%%" + Common.Resource.Resource.Precision, lastStepItem.Limit.Is10000Accuracy.ToString(),
                        curStepItem.Limit.Is10000Accuracy.ToString());
                }
                // Water-cooler settings may be absent. ?. makes two missing objects equal, and a
                // missing side is shown as an empty string. Temperature goes through ToDisplayTemp
                // and flow through the flow unit.
                if (curStepItem.Limit.WaterCooler?.Temp != lastStepItem.Limit.WaterCooler?.Temp)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.WaterCoolerTemp, lastStepItem.Limit.WaterCooler != null ? _sysConfig.SysUnit.ToDisplayTemp(lastStepItem.Limit.WaterCooler.Temp).ToString() : "",
                                        curStepItem.Limit.WaterCooler != null ? _sysConfig.SysUnit.ToDisplayTemp(curStepItem.Limit.WaterCooler.Temp).ToString() : "");
                }
                if (curStepItem.Limit.WaterCooler?.Flow != lastStepItem.Limit.WaterCooler?.Flow)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.WaterCoolerFlow, lastStepItem.Limit.WaterCooler != null ? _sysConfig.SysUnit.ToDisplayValue(lastStepItem.Limit.WaterCooler.Flow, Unit.type.DisplayFlowUnit).ToString() : "",
                                        curStepItem.Limit.WaterCooler != null ? _sysConfig.SysUnit.ToDisplayValue(curStepItem.Limit.WaterCooler.Flow, Unit.type.DisplayFlowUnit).ToString() : "");
                }
                // This environment belongs to the step's own limits, separate from the one inside
                // a Ctrl value. Missing objects or fields count as empty, and temperature is
                // formatted by ToDisplayTempStr with true.
                string curCurEnvironmentTemp = curStepItem.Limit.Environment?.Temp ?? string.Empty;
                if (curCurEnvironmentTemp != (lastStepItem.Limit.Environment?.Temp ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.EnvironmentTemp, lastStepItem.Limit.Environment != null ? _sysConfig.SysUnit.ToDisplayTempStr(lastStepItem.Limit.Environment.Temp, true).ToString() : "",
                                        curStepItem.Limit.Environment != null ? _sysConfig.SysUnit.ToDisplayTempStr(curStepItem.Limit.Environment.Temp, true).ToString() : "");
                }
                // Environment flow and pressure are formatted through ToDisplayValueStr with the
                // flow and bar unit types.
                string curEnvironmentFlpw = curStepItem.Limit.Environment?.Flow ?? string.Empty;
                if (curEnvironmentFlpw != (lastStepItem.Limit.Environment?.Flow ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.flow, lastStepItem.Limit.Environment != null ? _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.Environment.Flow, Unit.type.DisplayFlowUnit).ToString() : "",
                                        curStepItem.Limit.Environment != null ? _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.Environment.Flow, Unit.type.DisplayFlowUnit).ToString() : "");
                }
                string curEnvironmentPress = curStepItem.Limit.Environment?.Press ?? string.Empty;
                if (curEnvironmentPress != (lastStepItem.Limit.Environment?.Press ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.press, lastStepItem.Limit.Environment != null ? _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Limit.Environment.Press, Unit.type.BarUnit).ToString() : "",
                                        curStepItem.Limit.Environment != null ? _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Limit.Environment.Press, Unit.type.BarUnit).ToString() : "");
                }
                // Air pressure and bar use the same static conversions as in the Ctrl environment.
                string curEnvironmentAirPressure = curStepItem.Limit.Environment?.AirPress ?? string.Empty;
                if (curEnvironmentAirPressure != (lastStepItem.Limit.Environment?.AirPress ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.airPressure, lastStepItem.Limit.Environment != null ? SystemUnit.ToDisplayValue(lastStepItem.Limit.Environment.AirPress, UnitIndex.AirPressurekPak).ToString() : "",
                                        curStepItem.Limit.Environment != null ? SystemUnit.ToDisplayValue(curStepItem.Limit.Environment.AirPress, UnitIndex.AirPressurekPak).ToString() : "");
                }
                string curEnvironmentbar = curStepItem.Limit.Environment?.Bar ?? string.Empty;
                if (curEnvironmentbar != (lastStepItem.Limit.Environment?.Bar ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.environment + Common.Resource.Resource.PressureBar, lastStepItem.Limit.Environment != null ? SystemUnit.ToDisplayValue(lastStepItem.Limit.Environment.Bar, UnitIndex.UsrDefine).ToString() : "",
                                        curStepItem.Limit.Environment != null ? SystemUnit.ToDisplayValue(curStepItem.Limit.Environment.Bar, UnitIndex.UsrDefine).ToString() : "");
                }

                // For follow steps the type and signal-type rows come first. res becomes false
                // when either one changed, and the per-signal sub-items are then not compared.
                if (type == StepType.type.Follow)
                {
                    bool res = true;
                    if (curStepItem.Limit.followValue?.FolType != lastStepItem.Limit.followValue?.FolType)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.FollowType,
                            lastStepItem.Limit.followValue != null ? FollowStep.Text(lastStepItem.Limit.followValue.FolType) : "",
                            curStepItem.Limit.followValue != null ? FollowStep.Text(curStepItem.Limit.followValue.FolType) : "");
                        res = false; // 类型改变以后，不用再对比子类型参数
                    }
                    if (curStepItem.Limit.followValue?.SigType != lastStepItem.Limit.followValue?.SigType)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SignalType,
                            lastStepItem.Limit.followValue != null ? FollowStep.Text(lastStepItem.Limit.followValue.SigType) : "",
                            curStepItem.Limit.followValue != null ? FollowStep.Text(curStepItem.Limit.followValue.SigType) : "");
                        res = false; // 类型改变以后，不用再对比子类型参数
                    }
                    if (res)
                    {
                        // The current program's Has flags decide which sub-item pairs are
                        // compared. CompareFollowStepItem accepts either side of a pair being
                        // null.
                        if (curStepItem.Limit.followValue.HasCurrFollow)
                        {
                            CompareFollowStepItem(curStepItem, type, curStepItem.Limit.followValue.CurrFollow, lastStepItem.Limit.followValue.CurrFollow);
                        }
                        if (curStepItem.Limit.followValue.HasPowerFollow)
                        {
                            CompareFollowStepItem(curStepItem, type, curStepItem.Limit.followValue.PowerFollow, lastStepItem.Limit.followValue.PowerFollow);
                        }
                        if (curStepItem.Limit.followValue.HasVoltFollow)
                        {
                            CompareFollowStepItem(curStepItem, type, curStepItem.Limit.followValue.VoltFollow, lastStepItem.Limit.followValue.VoltFollow);
                        }
                    }

                    // The time cutoff is parsed from display form with the UsrTime index and
                    // formatted again by SetTimeDispaly, so both cells show the same time notation
                    // whatever was stored.
                    string curTime = curStepItem.Limit.followValue?.LimitTime ?? string.Empty;
                    if (curTime != (lastStepItem.Limit.followValue?.LimitTime ?? string.Empty))
                    {
                        AddStepChangedInfo(curStepItem.StepID, type
                            , Common.Resource.Resource.TimeCutoff ?? ""
                            , SystemUnit.SetTimeDispaly(SystemUnit.GetTimeFromDispaly(lastStepItem.Limit.followValue?.LimitTime, UnitIndex.UsrTime), true, true),
                            SystemUnit.SetTimeDispaly(SystemUnit.GetTimeFromDispaly(curStepItem.Limit.followValue?.LimitTime, UnitIndex.UsrTime), true, true));

                    }

                    // The voltage cutoff is formatted with the DifferenceVoltage index. Conversion
                    // only happens once a change has been found.
                    string curVolt = curStepItem.Limit.followValue?.LimitVolt ?? string.Empty;
                    if (curVolt != (lastStepItem.Limit.followValue?.LimitVolt ?? string.Empty))
                    {
                        string curV = string.Empty;
                        string lastV = string.Empty;
                        curV = SystemUnit.ToDisplayValue(curStepItem.Limit.followValue?.LimitVolt, UnitIndex.DifferenceVoltage).ToString();
                        lastV = SystemUnit.ToDisplayValue(lastStepItem.Limit.followValue?.LimitVolt, UnitIndex.DifferenceVoltage).ToString();

                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.voltCutoff ?? "", lastV, curV);
                    }
                    // 当前工步跟随截止电流，发生改变
                    string curCurrent = curStepItem.Limit.followValue?.LimitCurr ?? string.Empty;
                    // The current cutoff uses the FollowCutOff index, the same one used for the
                    // follow initial current.
                    if (curCurrent != (lastStepItem.Limit.followValue?.LimitCurr ?? string.Empty))
                    {
                        string curCurrentStr = string.Empty;
                        string lastCurrentStr = string.Empty;
                        curCurrentStr = SystemUnit.ToDisplayValue(curStepItem.Limit.followValue?.LimitCurr, UnitIndex.FollowCutOff).ToString();
                        lastCurrentStr = SystemUnit.ToDisplayValue(lastStepItem.Limit.followValue?.LimitCurr, UnitIndex.FollowCutOff).ToString();

                        AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CurrentCutoff ?? "", lastCurrentStr, curCurrentStr);
                    }
                }


                // BMS limit settings are compared by their ToString text with null treated as
                // empty, and the texts themselves fill the cells.
                string bms_limit_cur = curStepItem.Limit.BmsLimit?.ToString();
                string bms_limit_last = lastStepItem.Limit.BmsLimit?.ToString();
                if ((bms_limit_cur ?? string.Empty) != (bms_limit_last ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.BmsLimit, bms_limit_last, bms_limit_cur);
                }
                // BmsPrtValue is compared by text here and by ParaValue just below, so one change
                // can add two rows.
                string cur_bms_prt = curStepItem.Limit.BmsPrtValue?.ToString();
                string last_bms_prt = lastStepItem.Limit.BmsPrtValue?.ToString();
                if ((cur_bms_prt ?? string.Empty) != (last_bms_prt ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.BmsPrtSet, last_bms_prt, cur_bms_prt);
                }
                // ParaValue is compared through ?., so a BMS protection value missing on one side
                // counts as a change.
                if (curStepItem.Limit.BmsPrtValue?.ParaValue != lastStepItem.Limit.BmsPrtValue?.ParaValue)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.BmsPrtSet + Common.Resource.Resource.param, lastStepItem.Limit.BmsPrtValue?.ParaValue.ToString(),
                                         curStepItem.Limit.BmsPrtValue?.ParaValue.ToString());
                }

                // The BMS communication time, absolute cutoff time and dV/dt cutoff are each
                // compared and shown by their ToString text.
                string cur_bms_comm = curStepItem.Limit.BmsCommTime?.ToString();
                string last_bms_comm = lastStepItem.Limit.BmsCommTime?.ToString();
                if ((cur_bms_comm ?? string.Empty) != (last_bms_comm ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.BMSCommunicationTimeSetting, last_bms_comm, cur_bms_comm);
                }

                string cur_cutoff_abstime = curStepItem.Limit.CutoffAbsTime?.ToString();
                string last_cutoff_abstime = lastStepItem.Limit.CutoffAbsTime?.ToString();
                if ((cur_cutoff_abstime ?? string.Empty) != (last_cutoff_abstime ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cutoffAbsTime, last_cutoff_abstime, cur_cutoff_abstime);
                }

                string cur_dvdt_cutoff = curStepItem.Limit.dVdtValue?.ToString();
                string last_dvdt_cutoff = lastStepItem.Limit.dVdtValue?.ToString();
                if ((cur_dvdt_cutoff ?? string.Empty) != (last_dvdt_cutoff ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, $"dV/dt{Common.Resource.Resource.Cutoff}", last_dvdt_cutoff, cur_dvdt_cutoff);
                }
                // StepMinDuration is compared without mapping null to empty, so null and empty
                // count as different here. Values are shown as stored, with a literal (ms) suffix
                // on the label.
                string curMin = curStepItem.Limit.StepMinDuration;
                string lastMin = lastStepItem.Limit.StepMinDuration;
                if (curMin != lastMin)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.StepMinDuration + "(ms)", lastMin, curMin);
                }
                // Protection block: each Prt field is compared with null treated as empty and
                // formatted with the unit type of its quantity. Current, capacity and power values
                // also receive the channel current range.
                string curValLPrt = curStepItem.Prt.prtVoltH ?? string.Empty;
                string lastValLPrt = lastStepItem.Prt.prtVoltH ?? string.Empty;
                if (curValLPrt != lastValLPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtVoltH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtVoltH, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtVoltH, Unit.type.DisplayVoltUnit));
                }
                string curValLPrtL = curStepItem.Prt.prtVoltL ?? string.Empty;
                string lastValLPrtL = lastStepItem.Prt.prtVoltL ?? string.Empty;
                if (curValLPrtL != lastValLPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtVoltL ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtVoltL, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtVoltL, Unit.type.DisplayVoltUnit));
                }
                // The delay for continued low voltage is converted with the static StepTime index.
                string cur_volt_low_contiune = curStepItem.Prt.prtVoltLContinueDelayTime ?? string.Empty;
                string last_volt_low_contiune = lastStepItem.Prt.prtVoltLContinueDelayTime ?? string.Empty;
                if (cur_volt_low_contiune != last_volt_low_contiune)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.voltLContinueDelayTime ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.prtVoltLContinueDelayTime, UnitIndex.StepTime).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.prtVoltLContinueDelayTime, UnitIndex.StepTime).ToString());
                }

                // Upper and lower current protection pass the channel current range.
                string curCurrPrt = curStepItem.Prt.prtCurrH ?? string.Empty;
                string lastCurrPrt = lastStepItem.Prt.prtCurrH ?? string.Empty;
                if (curCurrPrt != lastCurrPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtCurrH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtCurrH, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtCurrH, Unit.type.DisplayCurrUnit, curr));
                }
                string curCurrPrtL = curStepItem.Prt.prtCurrL ?? string.Empty;
                string lastCurrPrtL = lastStepItem.Prt.prtCurrL ?? string.Empty;
                if (curCurrPrtL != lastCurrPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtCurrL ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtCurrL, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtCurrL, Unit.type.DisplayCurrUnit, curr));
                }

                // Temperature protection labels join the protect text with the upper or lower
                // temperature text.
                string tempPrt = curStepItem.Prt.prtTempH ?? string.Empty;
                string lastTempPrt = lastStepItem.Prt.prtTempH ?? string.Empty;
                if (tempPrt != lastTempPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.protect + Common.Resource.Resource.tempH,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtTempH, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtTempH, Unit.type.DisplayTempUnit));
                }
                string tempPrtL = curStepItem.Prt.prtTempL ?? string.Empty;
                string lastTempPrtL = lastStepItem.Prt.prtTempL ?? string.Empty;
                if (tempPrtL != lastTempPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.protect + Common.Resource.Resource.tempL,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtTempL, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtTempL, Unit.type.DisplayTempUnit));
                }
                // Capacity protection is formatted with the display capacity unit and the channel
                // current range.
                string capPrt = curStepItem.Prt.prtCapH ?? string.Empty;
                string lastCapPrt = lastStepItem.Prt.prtCapH ?? string.Empty;
                if (capPrt != lastCapPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtCapH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtCapH, Unit.type.DisplayCapUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtCapH, Unit.type.DisplayCapUnit, curr));
                }
                string capPrtL = curStepItem.Prt.prtCapL ?? string.Empty;
                string lastCapPrtL = lastStepItem.Prt.prtCapL ?? string.Empty;
                if (capPrtL != lastCapPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtCurrL ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtCapL, Unit.type.DisplayCapUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtCapL, Unit.type.DisplayCapUnit, curr));
                }
                // Power protection is formatted with the display power unit, also passing the
                // current range.
                string curPowerPrt = curStepItem.Prt.prtPowerH ?? string.Empty;
                string lastPowerPrt = lastStepItem.Prt.prtPowerH ?? string.Empty;
                if (curPowerPrt != lastPowerPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.PrtPowH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtPowerH, Unit.type.DisplayPowUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtPowerH, Unit.type.DisplayPowUnit, curr));
                }
                string curPowerPrtL = curStepItem.Prt.prtPowerL ?? string.Empty;
                string lastPowerPrtL = lastStepItem.Prt.prtPowerL ?? string.Empty;
                if (curPowerPrtL != lastPowerPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.PrtPowL ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtPowerL, Unit.type.DisplayPowUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtPowerL, Unit.type.DisplayPowUnit, curr));
                }
                // The voltage-difference bounds use the DifferenceVoltage index through the static
                // helper.
                string curDeltaVUpper = curStepItem.Prt.DeltaVUpper ?? string.Empty;
                string lastDeltaVUpper = lastStepItem.Prt.DeltaVUpper ?? string.Empty;
                if (curDeltaVUpper != lastDeltaVUpper)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.DeltaVUpper ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.DeltaVUpper, UnitIndex.DifferenceVoltage).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.DeltaVUpper, UnitIndex.DifferenceVoltage).ToString());
                }
                string curDeltaVLower = curStepItem.Prt.DeltaVLower ?? string.Empty;
                string lastDeltaVLower = lastStepItem.Prt.DeltaVLower ?? string.Empty;
                if (curDeltaVLower != lastDeltaVLower)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.DeltaVUpper ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.DeltaVLower, UnitIndex.DifferenceVoltage).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.DeltaVLower, UnitIndex.DifferenceVoltage).ToString());
                }

                // The current-difference bounds use the FollowCutOff index.
                string curDeltaIUpper = curStepItem.Prt.DeltaIUpper ?? string.Empty;
                string lastDeltaIUpper = lastStepItem.Prt.DeltaIUpper ?? string.Empty;
                if (curDeltaIUpper != lastDeltaIUpper)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.DeltaIUpper ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.DeltaIUpper, UnitIndex.FollowCutOff).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.DeltaIUpper, UnitIndex.FollowCutOff).ToString());
                }

                string curDeltaILower = curStepItem.Prt.DeltaILower ?? string.Empty;
                string lastDeltaILower = lastStepItem.Prt.DeltaILower ?? string.Empty;
                if (curDeltaILower != lastDeltaILower)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.DeltaILower ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.DeltaILower, UnitIndex.FollowCutOff).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.DeltaILower, UnitIndex.FollowCutOff).ToString());
                }
                // End-voltage protection labels join the protect text with the end-voltage text.
                string curEndVoltPrt = curStepItem.Prt.prtEndVoltH ?? string.Empty;
                string lastEndVoltPrt = lastStepItem.Prt.prtEndVoltH ?? string.Empty;
                if (curEndVoltPrt != lastEndVoltPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.protect + Common.Resource.Resource.endVoltH,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtEndVoltH, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtEndVoltH, Unit.type.DisplayVoltUnit));
                }
                string curEndVoltPrtL = curStepItem.Prt.prtEndVoltL ?? string.Empty;
                string lastEndVoltPrtL = lastStepItem.Prt.prtEndVoltL ?? string.Empty;
                if (curEndVoltPrtL != lastEndVoltPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.protect + Common.Resource.Resource.endVoltL,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtEndVoltL, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtEndVoltL, Unit.type.DisplayVoltUnit));
                }
                // The delay of prtCVDeltaIDelay is converted with the StepTime index.
                string curPrtCVDeltaIDelay = curStepItem.Prt.prtCVDeltaIDelay ?? string.Empty;
                string lastPrtCVDeltaIDelay = lastStepItem.Prt.prtCVDeltaIDelay ?? string.Empty;
                if (curPrtCVDeltaIDelay != lastPrtCVDeltaIDelay)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtCVDeltaIDelay ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.prtCVDeltaIDelay, UnitIndex.StepTime).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.prtCVDeltaIDelay, UnitIndex.StepTime).ToString());
                }
                // The protection delays below (main, auxiliary, main-aux, step and continue) all
                // use the display time unit.
                string curDelayTime = curStepItem.Prt.delayTime ?? string.Empty;
                string lastDelayTime = lastStepItem.Prt.delayTime ?? string.Empty;
                if (curDelayTime != lastDelayTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtDelayTime ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.delayTime, Unit.type.DisplayTimeUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.delayTime, Unit.type.DisplayTimeUnit));
                }
                string curAuxDelayTime = curStepItem.Prt.auxDelayTime ?? string.Empty;
                string lastAuxDelayTime = lastStepItem.Prt.auxDelayTime ?? string.Empty;
                if (curAuxDelayTime != lastAuxDelayTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxChl + Common.Resource.Resource.prtDelayTime,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxDelayTime, Unit.type.DisplayTimeUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxDelayTime, Unit.type.DisplayTimeUnit));
                }
                string curOrDelayTime = curStepItem.Prt.delayMainAux ?? string.Empty;
                string lastOrDelayTime = lastStepItem.Prt.delayMainAux ?? string.Empty;
                if (curOrDelayTime != lastOrDelayTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.delayMainAux ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.delayMainAux, Unit.type.DisplayTimeUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.delayMainAux, Unit.type.DisplayTimeUnit));
                }
                string curDelayStep = curStepItem.Prt.delayStep ?? string.Empty;
                string lastDelayStep = lastStepItem.Prt.delayStep ?? string.Empty;
                if (curDelayStep != lastDelayStep)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.delayStep ?? "",
                         _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.delayStep, Unit.type.DisplayTimeUnit),
                         _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.delayStep, Unit.type.DisplayTimeUnit));
                }
                string curDelayContinue = curStepItem.Prt.delayContinue ?? string.Empty;
                string lastDelayContinue = lastStepItem.Prt.delayContinue ?? string.Empty;
                if (curDelayContinue != lastDelayContinue)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.delayContinue ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.delayContinue, Unit.type.DisplayTimeUnit),
                         _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.delayContinue, Unit.type.DisplayTimeUnit));
                }
                // prtBfgsTime is formatted as a time and prtBfgsVolt with the DifferenceVoltage
                // index.
                string curBfgsTime = curStepItem.Prt.prtBfgsTime ?? string.Empty;
                string lastBfgsTime = lastStepItem.Prt.prtBfgsTime ?? string.Empty;
                if (curBfgsTime != lastBfgsTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtBfgsTime ?? "", _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.prtBfgsTime, Unit.type.DisplayTimeUnit).ToString(), _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.prtBfgsTime, Unit.type.DisplayTimeUnit).ToString());
                }
                string curBfgsVolt = curStepItem.Prt.prtBfgsVolt ?? string.Empty;
                string lastBfgsVolt = lastStepItem.Prt.prtBfgsVolt ?? string.Empty;
                if (curBfgsVolt != lastBfgsVolt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtBfgsVolt ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.prtBfgsVolt, UnitIndex.DifferenceVoltage).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.prtBfgsVolt, UnitIndex.DifferenceVoltage).ToString());
                }
                // Record time, current, voltage and temperature go through the dedicated
                // ToDisplay...Str helpers with true as the last argument. The current helper also
                // receives the channel range.
                string curRecordTime = curStepItem.Prt.recordTime ?? string.Empty;
                string lastRecordTime = lastStepItem.Prt.recordTime ?? string.Empty;
                if (curRecordTime != lastRecordTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.recordTime ?? "",
                        _sysConfig.SysUnit.ToDisplayTimeStr(lastStepItem.Prt.recordTime, true),
                        _sysConfig.SysUnit.ToDisplayTimeStr(curStepItem.Prt.recordTime, true));
                }
                string curRecordCurr = curStepItem.Prt.recordCurr ?? string.Empty;
                string lastRecordCurr = lastStepItem.Prt.recordCurr ?? string.Empty;
                if (curRecordCurr != lastRecordCurr)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.recordCurr ?? "",
                        _sysConfig.SysUnit.ToDisplayCurrStr(lastStepItem.Prt.recordCurr, curr, true),
                        _sysConfig.SysUnit.ToDisplayCurrStr(curStepItem.Prt.recordCurr, curr, true));
                }
                string curRecordVolt = curStepItem.Prt.recordVolt ?? string.Empty;
                string lastRecordVolt = lastStepItem.Prt.recordVolt ?? string.Empty;
                if (curRecordVolt != lastRecordVolt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.recordVolt ?? "",
                        _sysConfig.SysUnit.ToDisplayVoltStr(lastStepItem.Prt.recordVolt, true),
                        _sysConfig.SysUnit.ToDisplayVoltStr(curStepItem.Prt.recordVolt, true));
                }
                string curRecordTemp = curStepItem.Prt.recordTemp ?? string.Empty;
                string lastRecordTemp = lastStepItem.Prt.recordTemp ?? string.Empty;
                if (curRecordTemp != lastRecordTemp)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.temp + Common.Resource.Resource.record,
                        _sysConfig.SysUnit.ToDisplayTempStr(lastStepItem.Prt.recordTemp, true),
                        _sysConfig.SysUnit.ToDisplayTempStr(curStepItem.Prt.recordTemp, true));
                }
                // platVolt1 to platVolt3 are formatted as voltages, with the channel current range
                // passed along.
                string curPlatVolt1 = curStepItem.Prt.platVolt1 ?? string.Empty;
                string lastPlatVolt1 = lastStepItem.Prt.platVolt1 ?? string.Empty;
                if (curPlatVolt1 != lastPlatVolt1)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.PlatVolt1 ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.platVolt1, Unit.type.DisplayVoltUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.platVolt1, Unit.type.DisplayVoltUnit, curr));
                }
                string curPlatVolt2 = curStepItem.Prt.platVolt2 ?? string.Empty;
                string lastPlatVolt2 = lastStepItem.Prt.platVolt2 ?? string.Empty;
                if (curPlatVolt2 != lastPlatVolt2)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.PlatVolt2 ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.platVolt2, Unit.type.DisplayVoltUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.platVolt2, Unit.type.DisplayVoltUnit, curr));
                }
                string curPlatVolt3 = curStepItem.Prt.platVolt3 ?? string.Empty;
                string lastPlatVolt3 = lastStepItem.Prt.platVolt3 ?? string.Empty;
                if (curPlatVolt3 != lastPlatVolt3)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.PlatVolt3 ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.platVolt3, Unit.type.DisplayVoltUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.platVolt3, Unit.type.DisplayVoltUnit, curr));
                }
                // Auxiliary temperature and voltage protection use the display temperature and
                // voltage units.
                string curAuxTempPrt = curStepItem.Prt.auxPrtTempH ?? string.Empty;
                string lastAuxTempPrt = lastStepItem.Prt.auxPrtTempH ?? string.Empty;
                if (curAuxTempPrt != lastAuxTempPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtAuxTempH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxPrtTempH, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxPrtTempH, Unit.type.DisplayTempUnit));
                }
                string curAuxTempPrtL = curStepItem.Prt.auxPrtTempL ?? string.Empty;
                string lastAuxTempPrtL = lastStepItem.Prt.auxPrtTempL ?? string.Empty;
                if (curAuxTempPrtL != lastAuxTempPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtAuxTempL ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxPrtTempL, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxPrtTempL, Unit.type.DisplayTempUnit));
                }
                string curAuxVoltPrt = curStepItem.Prt.auxPrtVoltH ?? string.Empty;
                string lastAuxVoltPrt = lastStepItem.Prt.auxPrtVoltH ?? string.Empty;
                if (curAuxVoltPrt != lastAuxVoltPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtAuxVoltH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxPrtVoltH, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxPrtVoltH, Unit.type.DisplayVoltUnit));
                }
                string curAuxVoltPrtL = curStepItem.Prt.auxPrtVoltL ?? string.Empty;
                string lastAuxVoltPrtL = lastStepItem.Prt.auxPrtVoltL ?? string.Empty;
                if (curAuxVoltPrtL != lastAuxVoltPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.prtAuxVoltL ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxPrtVoltL, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxPrtVoltL, Unit.type.DisplayVoltUnit));
                }
                // Auxiliary current protection reuses the main current labels behind the
                // auxiliary-channel prefix.
                string curAuxCurrPrt = curStepItem.Prt.auxPrtCurrH ?? string.Empty;
                string lastAuxCurrPrt = lastStepItem.Prt.auxPrtCurrH ?? string.Empty;
                if (curAuxCurrPrt != lastAuxCurrPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxChl + Common.Resource.Resource.prtCurrH,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxPrtCurrH, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxPrtCurrH, Unit.type.DisplayCurrUnit, curr));
                }
                string curAuxCurrPrtL = curStepItem.Prt.auxPrtCurrL ?? string.Empty;
                string lastAuxCurrPrtL = lastStepItem.Prt.auxPrtCurrL ?? string.Empty;
                if (curAuxCurrPrtL != lastAuxCurrPrtL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxChl + Common.Resource.Resource.prtCurrL,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxPrtCurrL, Unit.type.DisplayCurrUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxPrtCurrL, Unit.type.DisplayCurrUnit, curr));
                }
                // The auxiliary difference-voltage protection is formatted with the display
                // voltage unit.
                string curAuxDiffVoltPrt = curStepItem.Prt.auxPrtDiffVolt ?? string.Empty;
                string lastAuxDiffVoltPrt = lastStepItem.Prt.auxPrtDiffVolt ?? string.Empty;
                if (curAuxDiffVoltPrt != lastAuxDiffVoltPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxChl + Common.Resource.Resource.prtAuxDiffVolt,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.auxPrtDiffVolt, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.auxPrtDiffVolt, Unit.type.DisplayVoltUnit));
                }

                // auxTempContinueL and auxTempContinueH are converted with the StepTemp index
                // through the static helper.
                string curAuxTemoLContinue = curStepItem.Prt.auxTempContinueL ?? string.Empty;
                string lastAuxTemoLContinue = lastStepItem.Prt.auxTempContinueL ?? string.Empty;
                if (curAuxTemoLContinue != lastAuxTemoLContinue)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.tempContinueL ?? "",
                        SystemUnit.ToDisplayValue(lastStepItem.Prt.auxTempContinueL, UnitIndex.StepTemp).ToString(),
                        SystemUnit.ToDisplayValue(curStepItem.Prt.auxTempContinueL, UnitIndex.StepTemp).ToString());
                }

                string curAuxTemoHContinue = curStepItem.Prt.auxTempContinueH ?? string.Empty;
                string lastAuxTemoHContinue = lastStepItem.Prt.auxTempContinueH ?? string.Empty;
                if (curAuxTemoHContinue != lastAuxTemoHContinue)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.tempContinueH ?? "",
                         SystemUnit.ToDisplayValue(lastStepItem.Prt.auxTempContinueH, UnitIndex.StepTemp).ToString(),
                         SystemUnit.ToDisplayValue(curStepItem.Prt.auxTempContinueH, UnitIndex.StepTemp).ToString());
                }

                // Auxiliary record settings use the same helpers as the main record settings,
                // including the current range for current.
                string curAuxRecordTime = curStepItem.Prt.auxRecordTime ?? string.Empty;
                string lastAuxRecordTime = lastStepItem.Prt.auxRecordTime ?? string.Empty;
                if (curAuxRecordTime != lastAuxRecordTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxRecordTime ?? "",
                        _sysConfig.SysUnit.ToDisplayTimeStr(lastStepItem.Prt.auxRecordTime, true),
                        _sysConfig.SysUnit.ToDisplayTimeStr(curStepItem.Prt.auxRecordTime, true));
                }
                string curAuxRecordCurr = curStepItem.Prt.auxRecordCurr ?? string.Empty;
                string lastAuxRecordCurr = lastStepItem.Prt.auxRecordCurr ?? string.Empty;
                if (curAuxRecordCurr != lastAuxRecordCurr)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxChl + Common.Resource.Resource.recordCurr,
                        _sysConfig.SysUnit.ToDisplayCurrStr(lastStepItem.Prt.auxRecordCurr, curr, true),
                        _sysConfig.SysUnit.ToDisplayCurrStr(curStepItem.Prt.auxRecordCurr, curr, true));
                }
                string curAuxRecordVolt = curStepItem.Prt.auxRecordVolt ?? string.Empty;
                string lastAuxRecordVolt = lastStepItem.Prt.auxRecordVolt ?? string.Empty;
                if (curAuxRecordVolt != lastAuxRecordVolt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxRecordVolt ?? "",
                        _sysConfig.SysUnit.ToDisplayVoltStr(lastStepItem.Prt.auxRecordVolt, true),
                        _sysConfig.SysUnit.ToDisplayVoltStr(curStepItem.Prt.auxRecordVolt, true));
                }
                string curAuxRecordTemp = curStepItem.Prt.auxRecordTemp ?? string.Empty;
                string lastAuxRecordTemp = lastStepItem.Prt.auxRecordTemp ?? string.Empty;
                if (curAuxRecordTemp != lastAuxRecordTemp)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.auxRecordTemp ?? "",
                        _sysConfig.SysUnit.ToDisplayTempStr(lastStepItem.Prt.auxRecordTemp, true),
                        _sysConfig.SysUnit.ToDisplayTempStr(curStepItem.Prt.auxRecordTemp, true));
                }
                // CurrRange is shown as stored, without formatting.
                string curCurrRange = curStepItem.Prt.CurrRange ?? string.Empty;
                string lastCurrRange = lastStepItem.Prt.CurrRange ?? string.Empty;
                if (curCurrRange != lastCurrRange)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.currRange ?? "",
                        lastStepItem.Prt.CurrRange, curStepItem.Prt.CurrRange);
                }
                // Cycle-IR values. Resistance uses the IR unit, the two differences the voltage
                // unit, the current difference the current unit, and the judge delay the time
                // unit.
                string curIR = curStepItem.Prt.CycleIR ?? string.Empty;
                string lastIR = lastStepItem.Prt.CycleIR ?? string.Empty;
                if (curIR != lastIR)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleIR ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleIR, Unit.type.DisplayIRUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleIR, Unit.type.DisplayIRUnit));
                }
                string curCycleDiff = curStepItem.Prt.CycleIRDiffVolt ?? string.Empty;
                string lastCycleDiff = lastStepItem.Prt.CycleIRDiffVolt ?? string.Empty;
                if (curCycleDiff != lastCycleDiff)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleIR + Common.Resource.Resource.auxDiffVolt,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleIRDiffVolt, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleIRDiffVolt, Unit.type.DisplayVoltUnit));
                }
                string curCycleMVoltDiff = curStepItem.Prt.CycleIRMainAuxDiffVolt ?? string.Empty;
                string lastCycleMVoltDiff = lastStepItem.Prt.CycleIRMainAuxDiffVolt ?? string.Empty;
                if (curCycleMVoltDiff != lastCycleMVoltDiff)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleIR + Common.Resource.Resource.mainAuxDiffVolt,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleIRMainAuxDiffVolt, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleIRMainAuxDiffVolt, Unit.type.DisplayVoltUnit));
                }


                string curIrDiffCurr = curStepItem.Prt.CycleIrDiffCurr ?? string.Empty;
                string lastIrDiffCurr = lastStepItem.Prt.CycleIrDiffCurr ?? string.Empty;
                if (curIrDiffCurr != lastIrDiffCurr)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleIR + Common.Resource.Resource.diffCurr,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleIrDiffCurr, Unit.type.DisplayCurrUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleIrDiffCurr, Unit.type.DisplayCurrUnit));
                }
                string curIrDelay = curStepItem.Prt.CycleIRDelay ?? string.Empty;
                string lastIrDelay = lastStepItem.Prt.CycleIRDelay ?? string.Empty;
                if (curIrDelay != lastIrDelay)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleIR + Common.Resource.Resource.JudgeDelay,
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleIRDelay, Unit.type.DisplayTimeUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleIRDelay, Unit.type.DisplayTimeUnit));
                }
                // Current sections may be missing on either side. The counts are compared as
                // nullable ints: two nulls count as equal, one null counts as a change and shows a
                // null value.
                if (curStepItem.Prt.CycleIrCurrSectionn?.ListSections.Count != lastStepItem.Prt.CycleIrCurrSectionn?.ListSections.Count)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleIR + Common.Resource.Resource.currSection,
                        lastStepItem.Prt.CycleIrCurrSectionn?.ListSections.Count.ToString(), curStepItem.Prt.CycleIrCurrSectionn?.ListSections.Count.ToString());
                }
                else
                {
                    // With matching counts, the sections are compared by position. When both lists
                    // are missing, j < null is false and the body never runs.
                    for (int j = 0; j < curStepItem.Prt.CycleIrCurrSectionn?.ListSections.Count; j++)
                    {
                        CycleIRCurrSectionItem pCurrValue = curStepItem.Prt.CycleIrCurrSectionn?.ListSections[j];
                        CycleIRCurrSectionItem pLastCurrValue = lastStepItem.Prt.CycleIrCurrSectionn?.ListSections[j];
                        // Each section's low current, high current and IR are compared by value
                        // and labelled with the 1-based section number, e.g. section 2's IR is
                        // labelled with 2 before the IR text.
                        if (pCurrValue.CurrL != pLastCurrValue.CurrL)
                        {
                            AddStepChangedInfo(curStepItem.StepID, type,
                                $"{Common.Resource.Resource.cycleIR}{Common.Resource.Resource.currSection}{j + 1} {Common.Resource.Resource.currL}",
                                _sysConfig.SysUnit.ToDisplayValueStr(pLastCurrValue.CurrL, Unit.type.DisplayCurrUnit, curr),
                                _sysConfig.SysUnit.ToDisplayValueStr(pCurrValue.CurrL, Unit.type.DisplayCurrUnit, curr));
                        }
                        if (pCurrValue.CurrH != pLastCurrValue.CurrH)
                        {
                            AddStepChangedInfo(curStepItem.StepID, type,
                                $"{Common.Resource.Resource.cycleIR}{Common.Resource.Resource.currSection}{j + 1} {Common.Resource.Resource.currH}",
                                _sysConfig.SysUnit.ToDisplayValueStr(pLastCurrValue.CurrH, Unit.type.DisplayCurrUnit, curr),
                                _sysConfig.SysUnit.ToDisplayValueStr(pCurrValue.CurrH, Unit.type.DisplayCurrUnit, curr));
                        }
                        if (pCurrValue.IR != pLastCurrValue.IR)
                        {
                            AddStepChangedInfo(curStepItem.StepID, type,
                                $"{Common.Resource.Resource.cycleIR}{Common.Resource.Resource.currSection}{j + 1} {Common.Resource.Resource.ir}",
                                _sysConfig.SysUnit.ToDisplayValueStr(pLastCurrValue.IR, Unit.type.DisplayIRUnit, curr),
                                _sysConfig.SysUnit.ToDisplayValueStr(pCurrValue.IR, Unit.type.DisplayIRUnit, curr));
                        }
                    }
                }

                // Temperature-box limits: temperatures use the display temperature unit, pressures
                // the BarUnit type.
                string curTempBoxTempH = curStepItem.Prt.TempBoxTempH ?? string.Empty;
                string lastTempBoxTempH = lastStepItem.Prt.TempBoxTempH ?? string.Empty;
                if (curTempBoxTempH != lastTempBoxTempH)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.tempBoxTempH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.TempBoxTempH, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.TempBoxTempH, Unit.type.DisplayTempUnit));
                }

                string curTempBoxTempL = curStepItem.Prt.TempBoxTempL ?? string.Empty;
                string lastTempBoxTempL = lastStepItem.Prt.TempBoxTempL ?? string.Empty;
                if (curTempBoxTempL != lastTempBoxTempL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.tempBoxTempL ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.TempBoxTempL, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.TempBoxTempL, Unit.type.DisplayTempUnit));
                }

                string curTempBoxPressH = curStepItem.Prt.TempBoxPressH ?? string.Empty;
                string lastTempBoxPressH = lastStepItem.Prt.TempBoxPressH ?? string.Empty;
                if (curTempBoxPressH != lastTempBoxPressH)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.tempBoxPressH ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.TempBoxPressH, Unit.type.BarUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.TempBoxPressH, Unit.type.BarUnit));
                }

                string curTempBoxPressL = curStepItem.Prt.TempBoxPressL ?? string.Empty;
                string lastTempBoxPressL = lastStepItem.Prt.TempBoxPressL ?? string.Empty;
                if (curTempBoxPressL != lastTempBoxPressL)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.tempBoxPressL ?? "",
                       _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.TempBoxPressL, Unit.type.BarUnit),
                       _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.TempBoxPressL, Unit.type.BarUnit));
                }

                // The temperature difference uses the display temperature unit, and the dT/dt
                // interval the StepTime index.
                string curDTemp = curStepItem.Prt.DTemp ?? string.Empty;
                string lastDTemp = lastStepItem.Prt.DTemp ?? string.Empty;
                if (curDTemp != lastDTemp)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.diffTemp ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.DTemp, Unit.type.DisplayTempUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.DTemp, Unit.type.DisplayTempUnit));
                }

                string curDTime = curStepItem.Prt.DTime ?? string.Empty;
                string lastDTime = lastStepItem.Prt.DTime ?? string.Empty;
                if (curDTime != lastDTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, $"dT/dt {Common.Resource.Resource.timeInterval}",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.DTime, UnitIndex.StepTime),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.DTime, UnitIndex.StepTime));
                }

                // The voltage drop is formatted with the DifferenceVoltage index. The second drop
                // value reuses the same label with a literal 2 and the display voltage unit.
                string curVoltJumpValue = curStepItem.Prt.voltJumpValue ?? string.Empty;
                string lastVoltJumpValue = lastStepItem.Prt.voltJumpValue ?? string.Empty;
                if (curVoltJumpValue != lastVoltJumpValue)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.voltDropValue ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.voltJumpValue, UnitIndex.DifferenceVoltage),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.voltJumpValue, UnitIndex.DifferenceVoltage));
                }

                string curVoltJumpDiff = curStepItem.Prt.VoltJumpDiff ?? string.Empty;
                string lastVoltJumpDiff = lastStepItem.Prt.VoltJumpDiff ?? string.Empty;
                if (curVoltJumpDiff != lastVoltJumpDiff)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, $"{Common.Resource.Resource.voltDropValue}2",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.VoltJumpDiff, Unit.type.DisplayVoltUnit),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.VoltJumpDiff, Unit.type.DisplayVoltUnit));
                }

                // The voltage inspection bias and condition both use the DifferenceVoltage index.
                string curVoltInspect = curStepItem.Prt.voltInspect ?? string.Empty;
                string lastVoltInspect = lastStepItem.Prt.voltInspect ?? string.Empty;
                if (curVoltInspect != lastVoltInspect)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.voltInspectBias ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.voltInspect, UnitIndex.DifferenceVoltage),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.voltInspect, UnitIndex.DifferenceVoltage));
                }

                string curVoltInspectCnd = curStepItem.Prt.voltInspectCnd ?? string.Empty;
                string lastVoltInspectCnd = lastStepItem.Prt.voltInspectCnd ?? string.Empty;
                if (curVoltInspectCnd != lastVoltInspectCnd)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.voltInspectCnd ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.voltInspectCnd, UnitIndex.DifferenceVoltage),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.voltInspectCnd, UnitIndex.DifferenceVoltage));
                }

                // Voltage wiring protection also uses the DifferenceVoltage index.
                string curVoltWiringPrt = curStepItem.Prt.VoltWiringPrt ?? string.Empty;
                string lastVoltWiringPrt = lastStepItem.Prt.VoltWiringPrt ?? string.Empty;
                if (curVoltWiringPrt != lastVoltWiringPrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.VoltWiringPrt ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.VoltWiringPrt, UnitIndex.DifferenceVoltage),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.VoltWiringPrt, UnitIndex.DifferenceVoltage));
                }

                // The preset reserve pause is formatted with the StepCycle index.
                string curpresetReserTime = curStepItem.Prt.PresetReserveTimePause ?? string.Empty;
                string lastpresetReserTime = lastStepItem.Prt.PresetReserveTimePause ?? string.Empty;
                if (curpresetReserTime != lastpresetReserTime)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.PresetReserveTimePause ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.PresetReserveTimePause, UnitIndex.StepCycle),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.PresetReserveTimePause, UnitIndex.StepCycle));
                }
                // SwitchAuxElectrode is shown as stored.
                string curswitchAux = curStepItem.Prt.SwitchAuxElectrode ?? string.Empty;
                string lastswitchAux = lastStepItem.Prt.SwitchAuxElectrode ?? string.Empty;
                if (curswitchAux != lastswitchAux)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.SwitchAuxElectrode ?? "",
                        lastStepItem.Prt.SwitchAuxElectrode, curStepItem.Prt.SwitchAuxElectrode);
                }

                // The voltage interval difference is compared by its ToString text, with null
                // treated as empty.
                string curVDif = curStepItem.Prt.VoltIntervalDiff?.ToString();
                string lastVDif = lastStepItem.Prt.VoltIntervalDiff?.ToString();
                if ((curVDif ?? string.Empty) != (lastVDif ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.VoltIntervalDiff ?? "", lastVDif, curVDif);
                }

                // Start delays for voltage, upper current and lower current are all converted with
                // the StepTime index.
                string curStartVoltDelay = curStepItem.Prt.StepStartVoltDelay ?? string.Empty;
                string lastStartVoltDelay = lastStepItem.Prt.StepStartVoltDelay ?? string.Empty;
                if (curStartVoltDelay != lastStartVoltDelay)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.VoltLDelayPrtTime ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.StepStartVoltDelay, UnitIndex.StepTime),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.StepStartVoltDelay, UnitIndex.StepTime));
                }
                string curStartCurrDelay = curStepItem.Prt.StepStartCurrDelay ?? string.Empty;
                string lastStartCurrDelay = lastStepItem.Prt.StepStartCurrDelay ?? string.Empty;
                if (curStartCurrDelay != lastStartCurrDelay)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CurrHDelayPrtTime ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.StepStartCurrDelay, UnitIndex.StepTime),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.StepStartCurrDelay, UnitIndex.StepTime));
                }
                string curStartCurrLowerDelay = curStepItem.Prt.StepStartCurrLowerDelay ?? string.Empty;
                string lastStartCurrLowerDelay = lastStepItem.Prt.StepStartCurrLowerDelay ?? string.Empty;
                if (curStartCurrLowerDelay != lastStartCurrLowerDelay)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CurrLDelayPrtTime ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.StepStartCurrLowerDelay, UnitIndex.StepTime),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.StepStartCurrLowerDelay, UnitIndex.StepTime));
                }
                // The charge and discharge time protection uses the StepTime index.
                string curChgDchgTimePrt = curStepItem.Prt.ChgDchgTimePrt ?? string.Empty;
                string lastChgDchgTimePrt = lastStepItem.Prt.ChgDchgTimePrt ?? string.Empty;
                if (curChgDchgTimePrt != lastChgDchgTimePrt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ChgDchgTimePrt ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.ChgDchgTimePrt, UnitIndex.StepTime),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.ChgDchgTimePrt, UnitIndex.StepTime));
                }

                // The start voltage rate is formatted with the StepTime index, and its
                // accompanying voltage with DifferenceVoltage under a label joining the rate and
                // difference-voltage texts.
                string curStartVoltRate = curStepItem.Prt.ChgDchgStartVoltRate ?? string.Empty;
                string lastStartVoltRate = lastStepItem.Prt.ChgDchgStartVoltRate ?? string.Empty;
                if (curStartVoltRate != lastStartVoltRate)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ChgDchgStartVoltRate ?? "",
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.ChgDchgStartVoltRate, UnitIndex.StepTime),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.ChgDchgStartVoltRate, UnitIndex.StepTime));
                }
                string curStartVoltRateVolt = curStepItem.Prt.ChgDchgStartVoltRateVolt ?? string.Empty;
                string lastStartVoltRateVolt = lastStepItem.Prt.ChgDchgStartVoltRateVolt ?? string.Empty;
                if (curStartVoltRateVolt != lastStartVoltRateVolt)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ChgDchgStartVoltRate + Common.Resource.Resource.diffVolt,
                        SystemUnit.ToDisplayValueStr(lastStepItem.Prt.ChgDchgStartVoltRateVolt, UnitIndex.DifferenceVoltage),
                        SystemUnit.ToDisplayValueStr(curStepItem.Prt.ChgDchgStartVoltRateVolt, UnitIndex.DifferenceVoltage));
                }
                // Cycle capacity-change limits and the end charge capacity are formatted through
                // ToDisplayValueStr with the unit type given in each call and the channel current
                // range.
                string curCycleCCapChange = curStepItem.Prt.CycleCCapChange ?? string.Empty;
                string lastCycleCCapChange = lastStepItem.Prt.CycleCCapChange ?? string.Empty;
                if (curCycleCCapChange != lastCycleCCapChange)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CycleCCapChange ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleCCapChange, Unit.type.Humidity, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleCCapChange, Unit.type.Humidity, curr));
                }
                string curCycleDCapChange = curStepItem.Prt.CycleDCapChange ?? string.Empty;
                string lastCycleDCapChange = lastStepItem.Prt.CycleDCapChange ?? string.Empty;
                if (curCycleDCapChange != lastCycleDCapChange)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CycleDCapChange ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleDCapChange, Unit.type.Humidity, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleDCapChange, Unit.type.Humidity, curr));
                }
                string curCycleEndCCap = curStepItem.Prt.CycleEndCCap ?? string.Empty;
                string lastCycleEndCCap = lastStepItem.Prt.CycleEndCCap ?? string.Empty;
                if (curCycleEndCCap != lastCycleEndCCap)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CycleEndCCap ?? "",
                        _sysConfig.SysUnit.ToDisplayValueStr(lastStepItem.Prt.CycleEndCCap, Unit.type.DisplayCapUnit, curr),
                        _sysConfig.SysUnit.ToDisplayValueStr(curStepItem.Prt.CycleEndCCap, Unit.type.DisplayCapUnit, curr));
                }
                // Enable flags, temperature flow and pressure rate are compared by their ToString
                // text with null treated as empty.
                string curCycleCapEnable = curStepItem.Prt.CycleCapEnable?.ToString();
                string lastCycleCapEnable = lastStepItem.Prt.CycleCapEnable?.ToString();
                if ((curCycleCapEnable ?? string.Empty) != (lastCycleCapEnable ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.cycleCapEnble ?? "", lastCycleCapEnable, curCycleCapEnable);
                }
                string curCapCountEnable = curStepItem.Prt.CapCountEnable?.ToString();
                string lastCapCountEnable = lastStepItem.Prt.CapCountEnable?.ToString();
                if ((curCapCountEnable ?? string.Empty) != (lastCapCountEnable ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.CapCountEnable ?? "", lastCapCountEnable, curCapCountEnable);
                }
                string curTempFlow = curStepItem.Prt.TempFloww?.ToString();
                string lastTempFlow = lastStepItem.Prt.TempFloww?.ToString();
                if ((curTempFlow ?? string.Empty) != (lastTempFlow ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.TempFlow ?? "", lastTempFlow, curTempFlow);
                }
                string curpressRate = curStepItem.Prt.PressRate?.ToString();
                string lastpressRate = lastStepItem.Prt.PressRate?.ToString();
                if ((curpressRate ?? string.Empty) != (lastpressRate ?? string.Empty))
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.ExPressRate ?? "", lastpressRate, curpressRate);
                }

                // The protection remark is labelled with the protect-condition text, a space and
                // the remark text.
                string curRemark2 = curStepItem.Prt.Remark ?? string.Empty;
                string lastRemark2 = lastStepItem.Prt.Remark ?? string.Empty;
                if (curRemark2 != lastRemark2)
                {
                    AddStepChangedInfo(curStepItem.StepID, type, Common.Resource.Resource.protectCondition + " " + Common.Resource.Resource.remark, lastStepItem.Prt.Remark, curStepItem.Prt.Remark);
                }

                // Atl differences are collected by Atl.FindDifference into a fresh list, and each
                // entry becomes one row. Its label joins the text for the entry's step type and
                // protection type, the latter also depending on the configured StartModee.
                List<ChangeInfoPrt> prtChangedList = new List<ChangeInfoPrt>();
                curStepItem.Atl.FindDifference(lastStepItem.Atl, ref prtChangedList);
                if (prtChangedList.Count > 0)
                {
                    foreach (var item in prtChangedList)
                    {
                        AddStepChangedInfo(curStepItem.StepID, type, StepChangeInfo.Text(item.stepType) + StepChangeInfo.Text(item.prtType, _sysConfig.sysSet.StartModee),
                            item.OriginalValue, item.ModifyValue);
                    }
                }

                // 循环
                if (type == StepType.type.Loop)
                {
                    // Loop items hold a nested program. Compare recurses into it and appends the
                    // nested rows right after this item's rows. A mismatch inside the nested
                    // program only returns from the nested call and rewrites the label, nested
                    // header fields are reported with step ID 0, and RefreshStepID numbers the
                    // nested list again from 1.
                    Compare(curStepItem.SubStep, lastStepItem.SubStep);
                }
            }
        }

        /// <summary>
        /// 比较二级跟随截止条件
        /// </summary>
        private void CompareFollowStepItem(Common.StepItem curStepItem, Common.StepType.type stepType,
            Common.FollowStep.FollowStepItem item, Common.FollowStep.FollowStepItem lastItem)
        {
            // Adds one row for each differing field of a pair of follow sub-items. ?. lets either
            // side be null: a null side compares unequal to any value and is shown as null.
            // Exceptions are logged and swallowed, so a failure loses only the remaining rows of
            // this pair, and Compare goes on.
            try
            {
                // Signal index. The label is formatted from the signal and index texts, and
                // ToString runs only on a side that exists.
                if (item?.SigGlobal != lastItem?.SigGlobal)
                {
                    AddStepChangedInfo(curStepItem.StepID, stepType, String.Format("{0}{1}", Common.Resource.Resource.signal, Common.Resource.Resource.index),
                                       lastItem != null ? lastItem.SigGlobal.ToString() : null, item != null ? item.SigGlobal.ToString() : null);
                }
                // Signal name, output limits, cutoff and cutoff deviation are compared through ?.
                // and shown through ToString without unit conversion.
                if (item?.SigName != lastItem?.SigName)
                {
                    AddStepChangedInfo(curStepItem.StepID, stepType, Common.Resource.Resource.SignalName ?? "",
                                       lastItem?.SigName.ToString(), item?.SigName.ToString());
                }
                if (item?.OutputMax != lastItem?.OutputMax)
                {
                    AddStepChangedInfo(curStepItem.StepID, stepType, Common.Resource.Resource.MaximumOutput ?? "",
                                       lastItem?.OutputMax.ToString(), item?.OutputMax.ToString());
                }
                if (item?.OutputMin != lastItem?.OutputMin)
                {
                    AddStepChangedInfo(curStepItem.StepID, stepType, Common.Resource.Resource.OutputMinimum ?? "",
                                       lastItem?.OutputMin.ToString(), item?.OutputMin.ToString());
                }
                if (item?.Cutoff != lastItem?.Cutoff)
                {
                    AddStepChangedInfo(curStepItem.StepID, stepType, Common.Resource.Resource.Cutoff ?? "",
                                       lastItem?.Cutoff.ToString(), item?.Cutoff.ToString());
                }
                if (item?.CutoffDeviation != lastItem?.CutoffDeviation)
                {
                    AddStepChangedInfo(curStepItem.StepID, stepType, Common.Resource.Resource.CutoffDeviation ?? "",
                                       lastItem?.CutoffDeviation.ToString(), item?.CutoffDeviation.ToString());
                }
                // Label and unit of the initial value depend on the current program's follow type:
                // Current uses FollowCutOff, Power uses FolloPower and Voltage uses
                // DifferenceVoltage. For any other type the label and both values stay empty
                // strings, yet a row is still added.
                if (item?.InitialValue != lastItem?.InitialValue)
                {
                    string curDes = string.Empty;
                    string curV = string.Empty;
                    string lastV = string.Empty;
                    if (curStepItem.Limit.followValue?.FolType == Common.FollowStep.FollowType.Current)
                    {
                        curDes = Common.Resource.Resource.InitialCurrent;
                        curV = item == null ? "" : SystemUnit.ToDisplayValue(item.InitialValue, UnitIndex.FollowCutOff).ToString();
                        lastV = lastItem == null ? "" : SystemUnit.ToDisplayValue(lastItem.InitialValue, UnitIndex.FollowCutOff).ToString();
                    }
                    else if (curStepItem.Limit.followValue?.FolType == Common.FollowStep.FollowType.Power)
                    {
                        curDes = Common.Resource.Resource.InitialPower;
                        curV = item == null ? "" : SystemUnit.ToDisplayValue(item.InitialValue, UnitIndex.FolloPower).ToString();
                        lastV = lastItem == null ? "" : SystemUnit.ToDisplayValue(lastItem.InitialValue, UnitIndex.FolloPower).ToString();
                    }
                    else if (curStepItem.Limit.followValue?.FolType == Common.FollowStep.FollowType.Voltage)
                    {
                        curDes = Common.Resource.Resource.InitVoltage;
                        curV = item == null ? "" : SystemUnit.ToDisplayValue(item.InitialValue, UnitIndex.DifferenceVoltage).ToString();
                        lastV = lastItem == null ? "" : SystemUnit.ToDisplayValue(lastItem.InitialValue, UnitIndex.DifferenceVoltage).ToString();
                    }
                    AddStepChangedInfo(curStepItem.StepID, stepType, curDes, lastV, curV);
                }
                // The signal unit is shown through ToString, under a label joining the signal and
                // unit texts.
                if (item?.SigUnit != lastItem?.SigUnit)
                {
                    AddStepChangedInfo(curStepItem.StepID, stepType, Common.Resource.Resource.signal + Common.Resource.Resource.unit,
                        lastItem?.SigUnit.ToString(), item?.SigUnit.ToString());
                }
            }
            catch (Exception er)
            {
                // Logs only the exception text, without naming the step, so the rows missing for
                // that pair leave no trace on screen.
                LogFile.LogErr(er.ToString());
            }
        }

        /// <summary>
        /// Sets the red info label from any thread. Compare calls it on the background task, where
        /// InvokeRequired is true, so the assignment is sent synchronously to the UI thread. Each
        /// call replaces the previous text, so if several loop sub-programs report mismatches, only
        /// the last message stays.
        /// </summary>
        private void SetInfolabel(string info)
        {
            // InvokeRequired is false only when the caller already runs on the thread that created
            // the label.
            if (lblInfo.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    lblInfo.Text = info;
                }));

            }
            else
            {
                lblInfo.Text = info;
            }
        }

        /// <summary>
        /// The only place rows are created. It stores the step number, the type, the label and the
        /// old and new display values, and appends them, so grid order follows the order of
        /// discovery. Callers pass the last value before the current one, matching the original and
        /// modified columns.
        /// </summary>
        private void AddStepChangedInfo(int stepID, Common.StepType.type stepType, string paramName, string lastValue, string curValue)
        {
            StepChangedInfo s = new StepChangedInfo();
            s.StepID = stepID;
            s.StepType = stepType;
            s.ParamName = paramName;
            s.LastValue = lastValue;
            s.CurValue = curValue;
            // Not locked, which relies on Init running one comparison at a time and on the grid
            // not reading the list before RowCount is set.
            stepChangedInfoList.Add(s);
        }

        /// <summary>
        /// Refresh steo id
        /// </summary>
        /// <param name="stepItems"></param>
        public void RefreshStepID(List<Common.StepItem> stepItems)
        {
            // Assigns display step numbers in place. Start items get 0, and so do Ctrl items and
            // all types from CtrlSlcdCap upward when HideCtrlStepID is set. Items accepted by
            // StepType.IsZwjStep get a running number from 1, and everything else gets 0. For
            // example, start, IsZwjStep, hidden Ctrl, IsZwjStep becomes 0, 1, 0, 2.
            int zwjStepID = 0;
            for (int i = 0; i < stepItems.Count; i++)
            {
                Common.StepType.type type = stepItems[i].StepTypee;
                if (type == StepType.type.start) // No step ID
                {
                    stepItems[i].StepID = 0;
                    continue;
                }
                // Ctrl items are numbered normally unless the configuration hides their IDs, in
                // which case they fall through to 0 here.
                if (type == Common.StepType.type.Ctrl && _sysConfig.sysSet.HideCtrlStepID) // Hide Ctrl step id
                {
                    stepItems[i].StepID = 0;
                    continue;
                }
                // Relies on the order of the enumeration: every type value from CtrlSlcdCap upward
                // is treated as a control type when hiding is on.
                if (type >= StepType.type.CtrlSlcdCap && _sysConfig.sysSet.HideCtrlStepID) // Hide New Ctrl step id ( The tpye is new add)
                {
                    stepItems[i].StepID = 0;
                    continue;
                }
                // The counter only advances for items that IsZwjStep accepts, so skipped items
                // leave no gap in the numbering.
                if (StepType.IsZwjStep(type))
                {
                    zwjStepID++;
                    stepItems[i].StepID = zwjStepID;
                }
                else
                {
                    // A zero StepID is later shown as an empty cell in the step-number column.
                    stepItems[i].StepID = 0;
                }
            }
        }

        /// <summary>
        /// Virtual-mode callback. The grid stores no values and asks for each visible cell; the row
        /// index maps directly into stepChangedInfoList and the column index picks the field.
        /// Errors are logged, so a bad row does not throw out of painting.
        /// </summary>
        private void dataGridViewShow_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Header cells use negative indices and have nothing to show.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                // Guards against a row index past the end of the list. RowCount is set from the
                // list size, so this only happens if the list changes after that.
                if (e.RowIndex >= stepChangedInfoList.Count)
                {
                    return;
                }

                StepChangedInfo item = new StepChangedInfo();
                if (e.RowIndex < stepChangedInfoList.Count)
                {
                    item = stepChangedInfoList[e.RowIndex];
                }

                // Columns are matched by their Index, so reordering the designer columns does not
                // break the mapping. The filler column has no branch and gets no value.
                if (e.ColumnIndex == colStepIndex.Index)
                {
                    // Step IDs of 0 or below, which come from header rows, start items and hidden
                    // or unnumbered steps, show as an empty cell.
                    if (item.StepID <= 0)
                    {
                        e.Value = string.Empty;
                    }
                    else
                    {
                        e.Value = item.StepID;
                    }
                }
                else if (e.ColumnIndex == colStepType.Index)
                {
                    // The type cell shows the localised type text; header rows carry the start
                    // type.
                    e.Value = StepType.Text(item.StepType);
                }
                else if (e.ColumnIndex == colParamName.Index)
                {
                    e.Value = item.ParamName;
                }
                else if (e.ColumnIndex == colOriginalValue.Index)
                {
                    // The last value goes in the original column and the current value in the
                    // modified column, as AddStepChangedInfo recorded them.
                    e.Value = item.LastValue;
                }
                else if (e.ColumnIndex == colModifyValue.Index)
                {
                    e.Value = item.CurValue;
                }
            }
            catch (Exception er)
            {
                LogFile.LogErr(er.ToString());
            }
        }
    }
}
