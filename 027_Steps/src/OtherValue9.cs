/*
 * Holds one step's parameter values, protection and record limits, and cutoff conditions, and
 * renders them as display text. GetAllParamStr builds one line per entry; Text joins those lines
 * for a spreadsheet-like cell, and ToString returns either that full text or a short count
 * summary, depending on ShowAllValue. AddPrt updates or appends a single limit, and
 * SetPrtAndRecord rebuilds the whole limit list from a Step9's GlobalPrt values. All formatting
 * goes through the shared SysConfigParam's unit converter. Errors in any method are logged and
 * swallowed, so callers receive whatever was built before the failure.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;

namespace Steps
{
    public class OtherValue9
    {
        /// <summary>
        /// Protection and record limits keyed by SysStepLimit type. AddPrt keeps at most one entry
        /// per type by updating the first match; SetPrtAndRecord replaces the whole list.
        /// </summary>
        private List<StepValueParam> _listPrtAndRecord = new List<StepValueParam>();
        /// <summary>
        /// 保护和记录
        /// </summary>
        public List<StepValueParam> ListPrtAndRecord
        {
            get { return _listPrtAndRecord; }
            set { _listPrtAndRecord = value; }
        }
        /// <summary>
        /// Cutoff conditions in display order. In simple edit mode, the order matters because each
        /// line's "If" prefix depends on the action of the item before it.
        /// </summary>
        private List<CutoffValueItem> _listCutoff = new List<CutoffValueItem>();
        public List<CutoffValueItem> ListCutoff
        {
            get { return _listCutoff; }
            set { _listCutoff = value; }
        }
        /// <summary>
        /// Step parameter values. They appear in the detailed text only when Is9sSimpleEditMode is
        /// set, but ToString counts them in every mode.
        /// </summary>
        private List<StepValueItem> _listStepValue = new List<StepValueItem>();
        public List<StepValueItem> ListStepValue
        {
            get { return _listStepValue; }
            set { _listStepValue = value; }
        }
        /// <summary>
        /// Range passed to ToDisplayValueStr when formatting non-variable step values in
        /// GetAllParamStr.
        /// </summary>
        private float _currRange = 1000;
        public float CurrRange
        {
            get { return _currRange; }
            set { _currRange = value; }
        }
        /// <summary>
        /// Selects which form ToString returns: the full multi-line text when true, or the one-line
        /// count summary when false.
        /// </summary>
        private bool _showAllValue;
        public bool ShowAllValue
        {
            get { return _showAllValue; }
            set { _showAllValue = value; }
        }

        /// <summary>
        /// Supplies the edit-mode flag and the unit converter used by every formatting method.
        /// </summary>
        private SysConfigParam _sysConfig;
        public OtherValue9(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// 类Excel方式显示
        /// </summary>
        /// <returns></returns>
        public string Text()
        {
            string str = string.Empty;
            try
            {             
                List<string> list = GetAllParamStr();
                // The output is capped at 30 lines. With 35 lines, indices 0 to 29 are appended,
                // each followed by a newline, then "..." is added at i = 30. With exactly 30 lines
                // the loop ends first, so no "..." is added.
                for (int i = 0; i < list.Count; i++)
                {
                    if (i >= 30)
                    {
                        str += "...";
                        break;
                    }
                    str += list[i] + "\n";
                }

            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
            return str;
        }

        /// <summary>
        /// Builds lines in a fixed order: step values (simple mode only), then every
        /// protection/record entry, then cutoffs. If an exception occurs, the lines built so far
        /// are returned.
        /// </summary>
        public List<string> GetAllParamStr()
        {
            SystemUnit unit = _sysConfig.SysUnit;
            List<string> list = new List<string>();
            try
            {
                #region 参数
                if (_sysConfig.sysSet.Is9sSimpleEditMode)
                {
                    foreach (StepValueItem item in _listStepValue)
                    {
                        string str = string.Empty;
                        bool displayFull = true;
                        // A null value leaves str empty with displayFull still true, so the line
                        // shows just the name and the unit suffix.
                        if (item.Value != null)
                        {
                            ParamValueBase pv = item.Value as ParamValueBase;
                            // A value marked IsVar is printed through its own ToString without
                            // unit conversion. Its unit moves into parentheses after the name,
                            // giving "Name(unit):\tvalue" instead of "Name:\tvalueunit".
                            if (pv != null && pv.IsVar)
                            {
                                str = item.Value.ToString();
                                displayFull = false;
                            }
                            else
                            {
                                str = unit.ToDisplayValueStr(item.ValueStr, StepValueItem.GetUnit(item.T), CurrRange);
                            }
                        }
                        if (displayFull)
                        {
                            list.Add(string.Format("{0}:\t{1}{2}", StepValueItem.Text(item.T), str, unit.GetUnitStr(StepValueItem.GetUnit(item.T))));
                        }
                        else
                        {
                            list.Add(string.Format("{0}({1}):\t{2}", StepValueItem.Text(item.T), unit.GetUnitStr(StepValueItem.GetUnit(item.T)), str));
                        }
                    }
                }
                #endregion
                #region 保护和记录
                // Each entry's Value is printed as stored, with no unit conversion here.
                // SetPrtAndRecord has already converted the values when it built the list.
                foreach (StepValueParam item in _listPrtAndRecord)
                {
                    list.Add(string.Format("{0}:\t{1}{2}", SysStepLimit.Text(item.Type), item.Value, unit.GetUnitStr(SysStepLimit.UnitType(item.Type))));
                }
                #endregion
                #region if
                if (_sysConfig.sysSet.Is9sSimpleEditMode)
                {
                    for (int i = 0; i < _listCutoff.Count; i++)
                    {
                        string str = string.Empty;
                        CutoffValueItem item = _listCutoff[i];
                        Unit.type u = CutoffValueItem.GetUnit(item.T);
                        {
                            // Out actions are shown without the "goto " prefix. Every other action
                            // reads as "goto <action>".
                            string gotoStep = "goto ";
                            if (item.Actionn == CutoffValueItemBase.action.Out)
                            {
                                gotoStep = "";
                            }
                            // A line gets the "If" prefix unless the previous item's action is
                            // Out, in which case it is padded with spaces instead. For actions
                            // [Out, X], item 0 starts with "If" and item 1 starts with six spaces,
                            // so it reads as a continuation of item 0.
                            if (i == 0 || _listCutoff[i - 1].Actionn != CutoffValueItemBase.action.Out)
                            {
                                str += Resource.If;
                            }
                            else
                            {
                                str += "      ";
                            }
                            str += " ";
                            str += item.SimpleDisplay();
                            string sAction = CutoffValueItem.Text(item.Actionn);
                            str += string.Format(" {0}{1}", gotoStep, sAction);
                            // The extra operation is appended only when it has visible text, so
                            // blank or whitespace values add nothing.
                            if (!string.IsNullOrWhiteSpace(item.ExtraAction))
                            {
                                str += string.Format(" {0}: {1}", Resource.ExtraOperation, item.ExtraAction);
                            }
                            list.Add(str);
                        }
                    }
                }
                else
                {
                    // Outside simple edit mode, each cutoff supplies its own text through
                    // ToString, with no "If" grouping.
                    foreach (CutoffValueItem item in _listCutoff)
                    {
                        list.Add(item.ToString());
                    }
                }
                #endregion
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
            return list;
        }



        /// <summary>
        /// 简要显示
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The full text is trimmed at the end to drop the newline that Text appends after the
            // last line.
            if (_showAllValue)
            {
                string str1 = Text();
                return str1.TrimEnd();
            }
            string str = string.Empty;
            try
            {
                #region 参数
                if (_listStepValue.Count > 0)
                {
                    str += string.Format(Resource1.stepValueCount, _listStepValue.Count);
                }
                #endregion
                #region 保护、记录
                // Entries are classified by the ordering of the type enum: values in
                // [recordLowTime, prtStepChargeTime) count as records, and values in
                // [prtStepChargeTime, Prt9RecordType) count as protections. Types outside both
                // ranges are not counted.
                int recordCount = 0;
                int prtCount = 0;
                foreach (StepValueParam item in _listPrtAndRecord)
                {
                    if (item.Type >= SysStepLimit.type.recordLowTime)
                    {
                        if (item.Type < SysStepLimit.type.prtStepChargeTime)
                        {
                            recordCount++;
                        }
                        else if (item.Type < SysStepLimit.type.Prt9RecordType)
                        {
                            prtCount++;
                        }
                    }
                }
                // Each non-empty segment is preceded by a comma when earlier text exists, so
                // segments are joined without a leading comma. For 2 step values, 0 records, 1
                // protection and 3 cutoffs, the result is the step, protection and if segments
                // separated by two commas.
                if (recordCount > 0)
                {
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        str += ",";
                    }
                    str += string.Format(Resource1.recordCount, recordCount);
                }
                if (prtCount > 0)
                {
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        str += ",";
                    }
                    str += string.Format(Resource1.prtCount, prtCount);
                }
                #endregion
                #region If
                if (_listCutoff.Count > 0)
                {
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        str += ",";
                    }
                    str += string.Format(Resource1.ifCount, _listCutoff.Count);
                }
                #endregion                
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
            return str;
        }

        /// <summary>
        /// 添加保护
        /// </summary>
        /// <param name="newItem"></param>
        public void AddPrt(StepValueParam newItem)
        {
            try
            {
                // Upserts by Type: the first entry with the same Type has its Value and Value2
                // overwritten, and the loop stops there.
                bool hasPrt = false;
                for (int i = 0; i < _listPrtAndRecord.Count; i++)
                {
                    StepValueParam itemPrev = _listPrtAndRecord[i];
                    if (itemPrev.Type == newItem.Type)
                    {
                        itemPrev.Value = newItem.Value;
                        itemPrev.Value2 = newItem.Value2;
                        hasPrt = true;
                        break;
                    }
                }
                // On a miss, a fresh StepValueParam copying Type, Value and Value2 is appended, so
                // the list never holds the caller's newItem instance.
                if (!hasPrt)
                {
                    StepValueParam newItem2 = new StepValueParam();
                    newItem2.Type = newItem.Type;
                    newItem2.Value = newItem.Value;
                    newItem2.Value2 = newItem.Value2;
                    _listPrtAndRecord.Add(newItem2);
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
        }

        /// <summary>
        /// 设置保护、记录
        /// </summary>
        /// <param name="step"></param>
        public void SetPrtAndRecord(Step9 step)
        {
            try
            {
                // The list is replaced rather than cleared, so a list reference obtained earlier
                // through ListPrtAndRecord keeps its old contents.
                _listPrtAndRecord = new List<StepValueParam>();
                string str = string.Empty;

                // AllPrtType9 fixes both which types are considered and the order in which their
                // entries are added.
                foreach (SysStepLimit.type t in SysStepLimit.AllPrtType9)
                {
                    switch (t)
                    {
                        case SysStepLimit.type.RecordStepElasTime:
                            str = SetValue(step.GlobalPrt.RecordTime, Unit.type.time);
                            break;
                        case SysStepLimit.type.RecordStepMaxVolt:
                            str = SetValue(step.GlobalPrt.RecordVolt, Unit.type.Volt);
                            break;
                        case SysStepLimit.type.RecordStepMaxCurr:
                            str = SetValue(step.GlobalPrt.RecordCurr, Unit.type.Current);
                            break;

                        case SysStepLimit.type.prtStepVoltH:
                            str = SetValue(step.GlobalPrt.PrtVoltH, Unit.type.Volt);
                            break;
                        case SysStepLimit.type.prtStepVoltL:
                            str = SetValue(step.GlobalPrt.PrtVoltL, Unit.type.Volt);
                            break;
                        case SysStepLimit.type.prtStepCurrH:
                            str = SetValue(step.GlobalPrt.PrtCurrH, Unit.type.Current);
                            break;
                        case SysStepLimit.type.prtStepCurrL:
                            str = SetValue(step.GlobalPrt.PrtCurrL, Unit.type.Current);
                            break;
                        case SysStepLimit.type.prtStepCapH:
                            str = SetValue(step.GlobalPrt.PrtCapH, Unit.type.capacity);
                            break;
                        case SysStepLimit.type.prtStepPowerH:
                            str = SetValue(step.GlobalPrt.PrtEngH, Unit.type.power);
                            break;
                        case SysStepLimit.type.prtStepTempHight:
                            str = SetValue(step.GlobalPrt.PrtTempH, Unit.type.Temp);
                            break;
                        case SysStepLimit.type.prtStepTempLow:
                            str = SetValue(step.GlobalPrt.PrtTempL, Unit.type.Temp);
                            break;

                        case SysStepLimit.type.prtStepSingleVoltH:
                            str = SetValue(step.GlobalPrt.PrtSingleVoltH, Unit.type.Volt);
                            break;
                        case SysStepLimit.type.prtStepSingleVoltL:
                            str = SetValue(step.GlobalPrt.PrtSingleVoltL, Unit.type.Volt);
                            break;
                    }
                    // An entry is added only when the converted string is not blank.
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        StepValueParam item = new StepValueParam();
                        item.Type = t;
                        item.Value = str;
                        _listPrtAndRecord.Add(item);
                    }
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
        }

        /// <summary>
        /// Converts a raw GlobalPrt value to display form in unit t, always passing 0.0001f as the
        /// range argument instead of CurrRange.
        /// </summary>
        private string SetValue(string str, Unit.type t)
        {
            return _sysConfig.SysUnit.ToDisplayValueStr(str, t, 0.0001f)  ;
        }
    }
}
