/*
 * Turns the rows of the step grid into a numbered list of StepItem9 objects and then works out how
 * the loop steps nest. GetStep walks the rows and, depending on _isSimpleEditMode, either takes
 * whole StepValue, cutoff and OtherValue9 objects straight from their cells or builds them field
 * by field through SetStepValueToStepSimple and GetCutoffValueSimple. Those two read the volt,
 * current, rate, time and capacity columns and convert typed text to base units through
 * _sysConfig.SysUnit. Both paths then pass through SetOtherValueToStep for record and protection
 * settings. Once the steps are numbered, each loop step gets a nesting layer, a per-layer counter
 * and a stack of counters, and that stack is copied onto every step the loop encloses. Variable
 * names starting with AuxVolt_ or AuxTemp_ are checked, and their channel number is stored, before
 * a variable is accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Common;
using CommonCtrl;

namespace Steps
{
    public partial class StepListWnd : Form
    {
        #region 成员函数
        /// <summary>
        /// Returns the steps in grid order, up to and including the first StepEnd row; rows after
        /// it are never read. StepIDs are 1-based positions in the returned list, not grid row
        /// indices, because idle rows and rows that produce no step are left out. The step argument
        /// is only handed on to SetOtherValueToStep for merging protection values. Loop layers and
        /// CycleStackID are derived afterwards from each loop step's CycleStartID, which is
        /// compared against those list-based StepIDs.
        /// </summary>
        public List<StepItem9> GetStep(Step9 step)
        {
            dataGridViewLoseFouse();
            List<StepItem9> listStep = new List<StepItem9>();
            for (int rowIndex = 0; rowIndex < dataGridView1.RowCount; rowIndex++)
            {
                StepType.type stepType = GetStepType(rowIndex);

                // A StepEnd row yields a new item with only its type set here, and the break ends
                // the scan.
                if (stepType == StepType.type.StepEnd)
                {
                    StepItem9 stepItem = new StepItem9();
                    stepItem.StepValuee.StepType = StepType.type.StepEnd;
                    listStep.Add(stepItem);
                    break;
                }
                else if (stepType != StepType.type.STIDLE)
                {
                    DataGridViewRow row = dataGridView1.Rows[rowIndex];

                    // In full edit mode each row's cells hold ready-made objects (StepValue,
                    // CutoffValueItem, OtherValue9) that are taken over as they are.
                    if (!_isSimpleEditMode)
                    {
                        // This relies on the enum's declared order: only types ordered before
                        // Holder create a new step. Types from Holder onward never do, except that
                        // STCutoffConti adds to the previous step.
                        if (stepType < StepType.type.Holder)
                        {
                            StepItem9 stepItem = new StepItem9();
                            // StepValue is a reference type, so the object stored in the cell
                            // itself becomes the step's value, and the type set below is written
                            // into that cell object too. If the cell is empty, the step keeps the
                            // StepValue that StepItem9 was constructed with.
                            StepValue stepValue = row.Cells[colStepValue.Index].Value as StepValue;
                            if (stepValue != null)
                            {
                                stepItem.StepValuee = stepValue;
                            }
                            stepItem.StepValuee.StepType = stepType;//基类会操作这玩意所以得单独覆盖一下
                            // In full mode this cell supplies at most one cutoff for the row; any
                            // further cutoffs come from STCutoffConti rows that follow.
                            CutoffValueItem cutoffValue = row.Cells[colCutoff.Index].Value as CutoffValueItem;
                            if (cutoffValue != null)
                            {
                                stepItem.Cutoff.ListCutoff.Add(cutoffValue);
                            }
                            OtherValue9 otherValue = row.Cells[colOther.Index].Value as OtherValue9;
                            // A null OtherValue9 is allowed, because SetOtherValueToStep then
                            // falls back to defaults built from _sysConfig.
                            SetOtherValueToStep(otherValue, stepItem, step);
                            listStep.Add(stepItem);
                        }
                        else if (stepType == StepType.type.STCutoffConti)//连续截止
                        {
                            // A continuation row that comes before any kept step has nothing to
                            // attach to, so it is logged and skipped. This also happens when only
                            // idle rows come before it.
                            if (listStep.Count == 0)
                            {
                                LogFile.LogErr("首工步不能为" + stepType.ToString());
                                continue;
                            }
                            // listStep is not empty here, so this is the last step already added.
                            StepItem9 stepItem = listStep[listStep.Count - 1];
                            CutoffValueItem cutoffValue = row.Cells[colCutoff.Index].Value as CutoffValueItem;
                            // The cutoff is appended to the last step added, so consecutive
                            // STCutoffConti rows build up one step's cutoff list, and a cell whose
                            // text is blank is ignored. Example: a charge row followed by two
                            // filled STCutoffConti rows gives one step with three cutoffs.
                            if (cutoffValue != null && !string.IsNullOrWhiteSpace(cutoffValue.ToString()))
                            {
                                stepItem.Cutoff.ListCutoff.Add(cutoffValue);
                            }
                        }
                        else if (rowIndex == 0)
                        {
                            // Any other type from Holder onward produces no step. Only row 0 gets
                            // a log line; elsewhere the row is dropped silently.
                            LogFile.LogErr("首工步不能为" + stepType.ToString());
                        }
                    }
                    else
                    {
                        // In simple edit mode the step is put together from the separate value
                        // columns. STCutoffConti rows get no special handling here and produce no
                        // step.
                        if (stepType < StepType.type.Holder)
                        {
                            StepItem9 stepItem = new StepItem9();
                            // SetStepValueToStepSimple runs first and may replace StepValuee for
                            // aux steps. GetCutoffValueSimple then sets the step type again on
                            // whichever object is in place, so this order keeps the type correct.
                            SetStepValueToStepSimple(row, stepItem);
                            GetCutoffValueSimple(row, stepItem);
                            OtherValue9 otherValue = row.Cells[colOther.Index].Value as OtherValue9;
                            SetOtherValueToStep(otherValue, stepItem, step);
                            listStep.Add(stepItem);
                        }
                        else if (rowIndex == 0)
                        {
                            // As in full mode, a rejected type is only logged when it is in the
                            // first row.
                            LogFile.LogErr("首工步不能为" + stepType.ToString());
                        }
                    }
                }
            }
            //设置stepID
            for (int i = 0; i < listStep.Count; i++)
            {
                // Numbering is 1-based over the kept steps only. Example: rows charge, idle,
                // discharge, StepEnd give StepIDs 1, 2 and 3.
                listStep[i].StepID = i + 1;
            }
            //循环层数处理
            List<CycleLayerData> ListCycle = new List<CycleLayerData>();
            // Each loop step becomes one CycleLayerData entry spanning from its CycleStartID to
            // its own StepID. Entries are added in ascending StepID order, that is, in order of
            // where each loop ends, and the later passes depend on this order.
            foreach (StepItem9 stepItem in listStep)
            {
                if (stepItem.StepValuee.StepType == StepType.type.STLoop)
                {
                    CycleLayerData cycleItem = new CycleLayerData();
                    cycleItem.dwBgnStepId = (uint)stepItem.StepValuee.CycleStartID;
                    cycleItem.dwStepID = (uint)stepItem.StepID;
                    // LayerValue starts at 0 but is raised to 1 just below. cycStack must already
                    // hold at least four slots, since indices 0 to 3 are written and read
                    // throughout.
                    cycleItem.LayerValue = (uint)0;
                    for (int i = 0; i < 4; i++)//(stepItem.CycleStackID 4个层的赋初值为0
                    {
                        cycleItem.cycStack[i] = (uint)0;
                    }
                    ListCycle.Add(cycleItem);
                    // Each time an entry is added, every entry so far is set to layer 1, so after
                    // this loop all loops start at layer 1. Copying the entry out, changing it and
                    // writing it back keeps the change even if CycleLayerData is a value type.
                    for (int j = 0; j < ListCycle.Count; j++)
                    {
                        CycleLayerData item = ListCycle[j];
                        item.LayerValue = 1;
                        ListCycle[j] = item;

                    }
                }
            }
            // Assigns nesting depth. Entries are visited from the last-ending loop backwards, and
            // an entry only raises earlier entries. So by the time entry i is visited, every later
            // loop has already raised it, and its layer is final before it is passed on. Loops
            // that contain others end up with smaller layer numbers than the loops inside them.
            for (int i = ListCycle.Count - 1; ListCycle.Count > 0 && i >= 0; i--)
            {//ListCycle中的所有循环步骤，将每一个循环步骤与其上层循环步骤的层数进行比较和更新
                for (int j = i - 1; j >= 0; j--)
                {
                    // Entry j counts as inside entry i when it starts at or after i's start, or
                    // when it starts before i's start but ends after it. Example: loop A covers
                    // steps 1 to 3 and loop B covers steps 1 to 5. A starts where B starts, so A
                    // gets layer 2 and B keeps layer 1.
                    if (ListCycle[j].dwBgnStepId >= ListCycle[i].dwBgnStepId || ((ListCycle[j].dwStepID > ListCycle[i].dwBgnStepId) && (ListCycle[j].dwBgnStepId < ListCycle[i].dwBgnStepId)))
                    {
                        CycleLayerData item = ListCycle[j];
                        item.LayerValue = ListCycle[i].LayerValue + 1;
                        // A layer is only ever raised, so a loop found inside several others keeps
                        // the deepest depth.
                        if (ListCycle[j].LayerValue < item.LayerValue)
                        {
                            ListCycle[j] = item;
                        }
                    }
                }
            }
            // One counter per layer, for layers 1 to 4. A loop with a LayerValue above 4 gets no
            // CycleID and no stack entry in the pass below.
            List<uint> appearLayerCount = new List<uint>();
            for (int i = 0; i < 4; i++)
            {
                appearLayerCount.Add(0);
            }
            // Numbers the loops within each layer in StepID order. CycleID is the loop's ordinal
            // among loops of the same layer, and it is also stored at index LayerValue - 1 of that
            // loop's own cycStack. In the example, A gets CycleID 1 with cycStack [0,1,0,0], and B
            // gets CycleID 1 with cycStack [1,0,0,0].
            for (int i = 0; i < ListCycle.Count; i++)
            {
                CycleLayerData item = ListCycle[i];
                if (item.LayerValue == 1)
                {
                    item.CycleID = appearLayerCount[0] + 1;
                    item.cycStack[0] = item.CycleID;
                    appearLayerCount[0]++;
                }
                else if (item.LayerValue == 2)
                {
                    item.CycleID = appearLayerCount[1] + 1;
                    item.cycStack[1] = item.CycleID;
                    appearLayerCount[1]++;
                }
                else if (item.LayerValue == 3)
                {
                    item.CycleID = appearLayerCount[2] + 1;
                    item.cycStack[2] = item.CycleID;
                    appearLayerCount[2]++;
                }
                else if (item.LayerValue == 4)
                {
                    item.CycleID = appearLayerCount[3] + 1;
                    item.cycStack[3] = item.CycleID;
                    appearLayerCount[3]++;
                }
                ListCycle[i] = item;
            }
            // Copies each loop's counters into the loops it contains, using the same containment
            // test. Going backwards handles a loop that ends later first, so an enclosing loop's
            // stack is already filled when it is copied further inward. A third-level loop
            // therefore receives both outer counters. In the example, A ends with cycStack
            // [1,1,0,0].
            for (int i = ListCycle.Count - 1; ListCycle.Count > 0 && i >= 0; i--)
            {
                CycleLayerData curItem = ListCycle[i];
                for (int j = i - 1; j >= 0; j--)
                {
                    if (ListCycle[j].dwBgnStepId >= ListCycle[i].dwBgnStepId || ((ListCycle[j].dwStepID > ListCycle[i].dwBgnStepId) && (ListCycle[j].dwBgnStepId < ListCycle[i].dwBgnStepId)))
                    {
                        CycleLayerData updateItem = ListCycle[j];
                        // Only the entries up to the containing loop's own layer are copied, and
                        // only for layers 1 to 3. A layer-4 loop passes nothing on.
                        if (curItem.LayerValue == 1)
                        {
                            updateItem.cycStack[0] = curItem.cycStack[0];
                        }
                        else if (curItem.LayerValue == 2)
                        {
                            updateItem.cycStack[0] = curItem.cycStack[0];
                            updateItem.cycStack[1] = curItem.cycStack[1];
                        }
                        else if (curItem.LayerValue == 3)
                        {
                            updateItem.cycStack[0] = curItem.cycStack[0];
                            updateItem.cycStack[1] = curItem.cycStack[1];
                            updateItem.cycStack[2] = curItem.cycStack[2];
                        }
                        ListCycle[j] = updateItem;
                    }
                }
            }

            // A loop step's CycleLayer is its nesting depth, looked up by matching StepID; if no
            // entry matches, CycleLayer is left as it was.
            if (ListCycle.Count > 0)
            {
                foreach (StepItem9 item in listStep)
                {
                    if (item.StepValuee.StepType == StepType.type.STLoop)
                    {
                        List<CycleLayerData> list = ListCycle.Where(f => f.dwStepID == item.StepID).ToList();
                        if (list.Count > 0)
                        {
                            item.CycleLayer = list[0].LayerValue;
                        }
                    }
                }
            }

            //显示循环数
            foreach (CycleLayerData cycleItem in ListCycle)
            {
                // Gives every step inside a loop's range, including the loop step itself, that
                // loop's counter stack. ListCycle is in ascending order of loop end, so an inner
                // loop that ends first claims its steps before the outer loop reaches them.
                foreach (StepItem9 stepItem in listStep)
                {
                    if (stepItem.StepID <= cycleItem.dwStepID && stepItem.StepID >= cycleItem.dwBgnStepId)
                    {
                        // A first entry still at zero marks a step that no loop has claimed yet;
                        // once it is set, later loops leave the step alone. In the example, steps
                        // 1 to 3 get [1,1,0,0] from A, and steps 4 and 5 get [1,0,0,0] from B.
                        if (stepItem.CycleStackID[0] <= 0)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                stepItem.CycleStackID[i] = (byte)cycleItem.cycStack[i];
                            }
                        }
                    }
                }
            }
            return listStep;
        }
        /// <summary>
        /// Copies record and protection limits from an OtherValue9 into the step's Prt fields,
        /// converting each one to base units. It then merges them with the protection of the whole
        /// program through Step9.MergeWholePrt. In simple edit mode the same object also carries
        /// step values and extra cutoffs, which are added to the step. Any exception is logged and
        /// swallowed, which leaves the step partly filled but still in the caller's list.
        /// </summary>
        private void SetOtherValueToStep(OtherValue9 otherValue, StepItem9 stepItem, Step9 step)
        {
            try
            {
                // A missing cell object is replaced by a default built from _sysConfig, so the
                // merge and the simple-mode copies below still run.
                if (otherValue == null)
                {
                    otherValue = new OtherValue9(_sysConfig);
                }
                // Parameter types without a case here are ignored. Each case passes the Prt field
                // by ref, so the helper can either overwrite it or leave it untouched.
                foreach (StepValueParam stepValueParam in otherValue.ListPrtAndRecord)
                {
                    switch (stepValueParam.Type)
                    {
                        case SysStepLimit.type.curveRecordTime:
                            SetOtherValueItemToStep(ref stepItem.Prt.RecordTime, stepValueParam);
                            break;
                        case SysStepLimit.type.curveRecordVol:
                            SetOtherValueItemToStep(ref stepItem.Prt.RecordVolt, stepValueParam);
                            break;
                        case SysStepLimit.type.curveRecordCur:
                            SetOtherValueItemToStep(ref stepItem.Prt.RecordCurr, stepValueParam);
                            break;
                        case SysStepLimit.type.prtVoltH:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtVoltH, stepValueParam);
                            break;
                        case SysStepLimit.type.prtVoltL:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtVoltL, stepValueParam);
                            break;
                        case SysStepLimit.type.prtCurrH:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtCurrH, stepValueParam);
                            break;
                        case SysStepLimit.type.prtCurrL:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtCurrL, stepValueParam);
                            break;
                        case SysStepLimit.type.prtCapH:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtCapH, stepValueParam);
                            break;
                        case SysStepLimit.type.prtEngH:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtEngH, stepValueParam);
                            break;
                        case SysStepLimit.type.prtTempH:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtTempH, stepValueParam);
                            break;
                        case SysStepLimit.type.prtTempL:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtTempL, stepValueParam);
                            break;
                        case SysStepLimit.type.prtSingleVoltH:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtSingleVoltH, stepValueParam);
                            break;
                        case SysStepLimit.type.prtSingleVoltL:
                            SetOtherValueItemToStep(ref stepItem.Prt.PrtSingleVoltL, stepValueParam);
                            break;
                    }
                }
                // Runs after this row's own limits are set, so MergeWholePrt sees them.
                Step9.MergeWholePrt(step, stepItem);
                // Only simple mode takes values and cutoffs from this object; in full mode they
                // come from their own cells in GetStep.
                if (_isSimpleEditMode)
                {
                    foreach (StepValueItem stepValueItem in otherValue.ListStepValue)
                    {
                        stepItem.StepValuee.SetValue(stepValueItem);
                    }
                    foreach(CutoffValueItem cutoffItem in otherValue.ListCutoff)
                    {
                        stepItem.Cutoff.ListCutoff.Add(cutoffItem);
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// A blank entry leaves the field as it was, so an unset limit never clears a value already
        /// there. Otherwise the text is converted to the base unit that SysStepLimit.UnitType gives
        /// for the parameter type.
        /// </summary>
        private void SetOtherValueItemToStep(ref string strValue, StepValueParam item)
        {
            if (string.IsNullOrWhiteSpace(item.Value))
            {
                return;
            }
            strValue = _sysConfig.SysUnit.ToBaseValueStr(item.Value, SysStepLimit.UnitType(item.Type));
        }
        /// <summary>
        /// Builds the simple-mode step value from the row. It sets the step type first, then runs
        /// the aux object, loop setting and voltage/current set-point readers in that order.
        /// Exceptions are logged, not thrown.
        /// </summary>
        private void SetStepValueToStepSimple(DataGridViewRow row, StepItem9 stepItem)
        {
            try
            {
                // Uses the row overload of GetStepType rather than the row index used in GetStep.
                StepType.type stepType = GetStepType(row);
                if (stepItem.StepValuee == null)
                {
                    stepItem.StepValuee = new StepValue();
                }
                stepItem.StepValuee.StepType = stepType;
                // GetObjectValue can swap in a whole StepValue from the time cell for aux steps.
                // It must run before the two calls that add values to StepValuee, or those values
                // would be lost along with the replaced object.
                GetObjectValue(row, stepItem);
                GetCycleValue(row, stepItem);
                GetSingleValue(row, stepItem);
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// Reads the voltage and current (or rate) set points for ordinary steps. A cell may hold a
        /// variable object (ParamValueBase), which is stored as it is once CheckStepValueParamVar
        /// passes. It may instead hold text, which is converted to a base-unit string. Blank cells
        /// and blank conversions set nothing.
        /// </summary>
        private void GetSingleValue(DataGridViewRow row, StepItem9 item)
        {
            try
            {
                // Loop and end rows are left out because GetCycleValue reads the loop's cycle
                // count from the volt column.
                if (item.StepValuee.StepType == StepType.type.STLoop || item.StepValuee.StepType == StepType.type.StepEnd)
                {
                    return;
                }
                // Besides loop and end, STWaitAux, STOutputAux and STWaitCV also take no voltage
                // or current set point here.
                if (((((item.StepValuee.StepType != StepType.type.STLoop) && (item.StepValuee.StepType != StepType.type.StepEnd)) && (item.StepValuee.StepType != StepType.type.STWaitAux)) && (item.StepValuee.StepType != StepType.type.STOutputAux)) && (item.StepValuee.StepType != StepType.type.STWaitCV))
                {
                    DataGridViewCell cell = row.Cells[colVolt.Index];
                    if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        ParamValueBase param = cell.Value as ParamValueBase;
                        if (param != null)
                        {
                            // If the variable name fails the check, an error box has already been
                            // shown and the set point is simply left out.
                            if (CheckStepValueParamVar(param, StepValueItem.Type.VOLT))
                            {
                                item.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.VOLT)
                                {
                                    Value = param,
                                    SysUnit = _sysConfig.SysUnit
                                });
                            }
                        }
                        else
                        {
                            // Typed voltage text is read as millivolts (Unit.type.mV) and
                            // converted to the base unit.
                            string strValue = _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), Unit.type.mV);
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                item.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.VOLT)
                                {
                                    Value = strValue,
                                    SysUnit = _sysConfig.SysUnit
                                });
                            }
                        }
                    }
                }
                if (((((item.StepValuee.StepType != StepType.type.STLoop) && (item.StepValuee.StepType != StepType.type.StepEnd)) && (item.StepValuee.StepType != StepType.type.STWaitAux)) && (item.StepValuee.StepType != StepType.type.STOutputAux)) && (item.StepValuee.StepType != StepType.type.STWaitCV))
                {
                    // The rate mode chosen by _rateType decides which column is read: colCurrRate
                    // as a RATE value, or colCurr as a CURR value. The other column is ignored.
                    // The unit used for conversion comes from StepValueItem.GetUnit for that value
                    // type.
                    if (!Common.Step.IsRateModee(_rateType))
                    {
                        DataGridViewCell cell = row.Cells[colCurr.Index];
                        StepValueItem.Type valueType = StepValueItem.Type.CURR;
                        if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                        {
                            ParamValueBase param = cell.Value as ParamValueBase;
                            if (param != null)
                            {
                                if (CheckStepValueParamVar(param, valueType))
                                {
                                    item.StepValuee.SetValue(new StepValueItem(valueType)
                                    {
                                        Value = param,
                                        SysUnit = _sysConfig.SysUnit
                                    });
                                }
                            }
                            else
                            {
                                string strValue = _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), StepValueItem.GetUnit(valueType));
                                if (!string.IsNullOrWhiteSpace(strValue))
                                {
                                    item.StepValuee.SetValue(new StepValueItem(valueType)
                                    {
                                        Value = strValue,
                                        SysUnit = _sysConfig.SysUnit
                                    });
                                }
                            }
                        }
                    }
                    else
                    {
                        DataGridViewCell cell = row.Cells[colCurrRate.Index];
                        StepValueItem.Type valueType = StepValueItem.Type.RATE;
                        if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                        {
                            ParamValueBase param = cell.Value as ParamValueBase;
                            if (param != null)
                            {
                                if (CheckStepValueParamVar(param, valueType))
                                {
                                    item.StepValuee.SetValue(new StepValueItem(valueType)
                                    {
                                        Value = param,
                                        SysUnit = _sysConfig.SysUnit
                                    });
                                }
                            }
                            else
                            {
                                string strValue = _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), StepValueItem.GetUnit(valueType));
                                if (!string.IsNullOrWhiteSpace(strValue))
                                {
                                    item.StepValuee.SetValue(new StepValueItem(valueType)
                                    {
                                        Value = strValue,
                                        SysUnit = _sysConfig.SysUnit
                                    });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Only loop rows are read here. The time column gives CYCLE_TIME and the volt column gives
        /// CYCLE_NUM, each passed through ValueValidate.GetCycleValue with its own second argument.
        /// </summary>
        private void GetCycleValue(DataGridViewRow row, StepItem9 item)
        {
            if (item.StepValuee.StepType == StepType.type.STLoop)
            {
                string strTime = ValueValidate.GetCycleValue(row.Cells[colTime.Index].Value?.ToString(), 1);
                uint tValue = 0;
                // A failed parse leaves tValue at 0, so a result that is not a uint and an
                // explicit 0 both leave the value unset.
                uint.TryParse(strTime, out tValue);
                if (tValue > 0)
                {
                    item.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.CYCLE_TIME)
                    {
                        Value = tValue,
                        SysUnit = _sysConfig.SysUnit
                    });
                }
                string strCycle = ValueValidate.GetCycleValue(row.Cells[colVolt.Index].Value?.ToString(), 2);
                tValue = 0;
                uint.TryParse(strCycle, out tValue);
                if (tValue > 0)
                {
                    item.StepValuee.SetValue(new StepValueItem(StepValueItem.Type.CYCLE_NUM)
                    {
                        Value = tValue,
                        SysUnit = _sysConfig.SysUnit
                    });
                }
            }
        }

        /// <summary>
        /// For aux wait, output and goto steps, the time column holds a whole StepValue that
        /// replaces the step's value object entirely. ToolTip is called on the old object before
        /// the swap. The replacement keeps whatever StepType it carries until GetCutoffValueSimple
        /// sets the type again.
        /// </summary>
        private void GetObjectValue(DataGridViewRow row, StepItem9 item)
        {
            try
            {
                if (item.StepValuee.StepType == StepType.type.STWaitAux || item.StepValuee.StepType == StepType.type.STOutputAux || item.StepValuee.StepType == StepType.type.STGotoAux)
                {
                    item.StepValuee.ToolTip(_sysConfig.SysUnit);
                    // Without a StepValue in the cell, the step keeps the object it already had.
                    if (row.Cells[colTime.Index].Value != null && row.Cells[colTime.Index].Value is StepValue)
                    {
                        item.StepValuee = row.Cells[colTime.Index].Value as StepValue;
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// Builds the simple-mode cutoffs from the time, cutoff-volt, cutoff-current and capacity
        /// columns, each with the step type's default operator and the BREAK_GO_NEXT action.
        /// Whether a column is read depends on the step type: a fixed list decides for time, and
        /// the AllowEditCutoff... methods decide for the others. Exceptions are logged, so a
        /// failure part way through keeps the cutoffs added before it.
        /// </summary>
        private void GetCutoffValueSimple(DataGridViewRow row, StepItem9 item)
        {
            try
            {
                StepType.type stepType = GetStepType(row);
                if (item.StepValuee == null)
                {
                    item.StepValuee = new StepValue();
                }
                // Resets the type on the current StepValuee. This matters when GetObjectValue has
                // just swapped in the object from the time cell.
                item.StepValuee.StepType = stepType;
                CompareBase.compareType compareType = CompareBase.compareType.LARGER_THAN;
                DataGridViewCell cell;
                // For loop rows the time column holds cycle time, and for the three aux types it
                // holds a StepValue. Those rows, together with end and STWaitCV rows, get no time
                // cutoff.
                if (((((((item.StepValuee.StepType != StepType.type.STLoop) && (item.StepValuee.StepType != StepType.type.StepEnd)) && (item.StepValuee.StepType != StepType.type.STGotoAux)) && (item.StepValuee.StepType != StepType.type.STWaitAux)) && (item.StepValuee.StepType != StepType.type.STOutputAux)) && (item.StepValuee.StepType != StepType.type.STWaitCV)))
                {
                    cell = row.Cells[colTime.Index];
                    if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        compareType = CutoffValueItem.DefaultOperator(stepType, CutoffValueItem.Type.TIME);
                        // A variable in the time cell is stored as the variable itself.
                        if (cell.Value is ParamValueBase)
                        {
                            item.Cutoff.ListCutoff.Add(new CutoffValueItem()
                            {
                                T = CutoffValueItem.Type.TIME,
                                Operator = compareType,
                                Value = (ParamValueBase)cell.Value,
                                Actionn = Common.CutoffValueItem.Action.BREAK_GO_NEXT,
                                SysUnit = _sysConfig.SysUnit
                            });
                        }
                        else
                        {
                            // Plain text is read in seconds (Unit.type.S_TIME) and stored as a
                            // base-unit string.
                            string strValue = _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), Unit.type.S_TIME);
                            item.Cutoff.ListCutoff.Add(new CutoffValueItem()
                            {
                                T = CutoffValueItem.Type.TIME,
                                Operator = compareType,
                                Value = strValue,
                                Actionn = Common.CutoffValueItem.Action.BREAK_GO_NEXT,
                                SysUnit = _sysConfig.SysUnit
                            });
                        }
                    }
                }
                cell = row.Cells[colCutoffVolt.Index];
                // The operator is looked up as soon as the step type allows this column, before
                // the cell is checked for content.
                if (AllowEditCutoffVoltInSimpleEditMode(item.StepValuee.StepType))
                {
                    compareType = CutoffValueItem.DefaultOperator(stepType, CutoffValueItem.Type.VOLT);
                    if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        ParamValueBase param = cell.Value as ParamValueBase;
                        if (param != null)
                        {
                            // A variable goes through SetStepCutoffParamVar, which validates the
                            // name and adds the cutoff itself. If the check fails, no voltage
                            // cutoff is added.
                            SetStepCutoffParamVar(param, item, CutoffValueItem.Type.VOLT);
                        }
                        else
                        {
                            // As with the set point, typed cutoff voltage is read as millivolts.
                            string strValue = _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), Unit.type.mV);
                            item.Cutoff.ListCutoff.Add(new CutoffValueItem()
                            {
                                T = CutoffValueItem.Type.VOLT,
                                Operator = compareType,
                                Value = strValue,
                                Actionn = Common.CutoffValueItem.Action.BREAK_GO_NEXT,
                                SysUnit = _sysConfig.SysUnit
                            });
                        }
                    }
                }
                cell = row.Cells[colCutoffCurr.Index];
                if (AllowEditCutoffCurrInSimpleEditMode(item.StepValuee.StepType))
                {
                    compareType = CutoffValueItem.DefaultOperator(stepType, CutoffValueItem.Type.CURR);
                    if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        ParamValueBase param = cell.Value as ParamValueBase;
                        if (param != null)
                        {
                            SetStepCutoffParamVar(param, item, CutoffValueItem.Type.CURR);
                        }
                        else
                        {
                            // The current cutoff is stored with a sign: the magnitude is taken
                            // first, and the operator then decides the sign. LARGER_THAN always
                            // gives a negative value, LESS_THAN gives a negative value only for
                            // STWaitDCCV, and any other operator keeps it positive. Example: with
                            // LARGER_THAN, a converted value v is stored as the string of -v.
                            double value = _sysConfig.SysUnit.ToBaseValue(cell.Value.ToString(),Unit.type.mA);
                            value = Math.Abs(value);
                            if (compareType == CompareBase.compareType.LESS_THAN)
                            {
                                if (item.StepValuee.StepType == StepType.type.STWaitDCCV)
                                {
                                    value *= -1;
                                }
                            }
                            else if (compareType == CompareBase.compareType.LARGER_THAN)
                            {
                                value *= -1;
                            }
                            item.Cutoff.ListCutoff.Add(new CutoffValueItem()
                            {
                                T = CutoffValueItem.Type.CURR,
                                Operator = compareType,
                                Value = value.ToString(),
                                Actionn = Common.CutoffValueItem.Action.BREAK_GO_NEXT,
                                SysUnit = _sysConfig.SysUnit
                            });
                        }
                    }
                }
                cell = row.Cells[colCap.Index];
                if (AllowEditCutoffCapInSimpleEditMode(item.StepValuee.StepType))
                {
                    compareType = CutoffValueItem.DefaultOperator(stepType, CutoffValueItem.Type.CAP);
                    if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        ParamValueBase param = cell.Value as ParamValueBase;
                        if (param != null)
                        {
                            SetStepCutoffParamVar(param, item, CutoffValueItem.Type.CAP);
                        }
                        else
                        {
                            // Capacity is read with Unit.type.uAH and also stored with a sign:
                            // negative only for LESS_THAN. Variables in this column and the
                            // current column are stored without any change of sign.
                            double value = _sysConfig.SysUnit.ToBaseValue(cell.Value.ToString(), Unit.type.uAH);
                            value = Math.Abs(value);
                            if (compareType == CompareBase.compareType.LESS_THAN)
                            {
                                value *= -1;
                            }
                            item.Cutoff.ListCutoff.Add(new CutoffValueItem()
                            {
                                T = CutoffValueItem.Type.CAP,
                                Operator = compareType,
                                Value = value.ToString(),
                                Actionn = Common.CutoffValueItem.Action.BREAK_GO_NEXT,
                                SysUnit = _sysConfig.SysUnit
                            });
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Checks a variable name before it is used as a set point. A name starting with AuxVolt_
        /// or AuxTemp_ must be followed by a number, which is parsed and written into param.AuxID,
        /// so this call changes param. Example: "AuxTemp_12" sets AuxID to 12 and returns true,
        /// while "AuxVolt_" shows an error box and returns false. Any other name, including one
        /// shorter than eight characters, returns true and leaves param untouched.
        /// </summary>
        public static bool CheckStepValueParamVar(ParamValueBase param, StepValueItem.Type type)
        {
            try
            {
                string varName = param.VarName;
                // Names shorter than eight characters skip every check.
                if (varName.Length >= 8)
                {
                    string sub = varName.Substring(0, 8);
                    if (sub == "AuxVolt_")
                    {
                        uint varID = 0;
                        string varVolt = varName;
                        // A name that is exactly the prefix has no channel number and is rejected
                        // with a modal error box.
                        if (varVolt.Length < 9)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, varVolt), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        string strVoltSub = varVolt.ToString().Substring(0, 8);
                        string strVoltChID = varVolt.ToString().Substring(8);
                        if (strVoltSub != "AuxVolt_" || !ValueValidate.IsNumber(strVoltChID))
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, varVolt), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        try
                        {
                            // If parsing fails, for instance for a number too large for uint, the
                            // failure is logged and the name is rejected without a message box.
                            varID = uint.Parse(strVoltChID);
                            param.AuxID = varID;
                        }
                        catch (Exception exp)
                        {
                            LogFile.LogErr(exp.ToString());
                            return false;
                        }
                    }
                    else if (sub == "AuxTemp_")
                    {
                        uint varID = 0;
                        string varTemp = varName;
                        if (varTemp.Length < 9)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, varTemp), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        string strTempSub = varTemp.ToString().Substring(0, 8);
                        string strTempChID = varTemp.ToString().Substring(8);
                        if (strTempSub != "AuxTemp_" || !ValueValidate.IsNumber(strTempChID))
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, varTemp), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        try
                        {
                            varID = uint.Parse(strTempChID);
                            param.AuxID = varID;
                        }
                        catch (Exception exp)
                        {
                            LogFile.LogErr(exp.ToString());
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                // This also catches a null VarName, whose Length access throws, so such a variable
                // is rejected.
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// Runs the same name check and AuxID assignment as CheckStepValueParamVar. It then adds a
        /// cutoff of the given type whose value is the variable itself, with the default operator
        /// for the step type and BREAK_GO_NEXT. A failed check returns false before anything is
        /// added; the callers in this class ignore the result, so the cutoff is simply absent.
        /// </summary>
        private bool SetStepCutoffParamVar(ParamValueBase param, StepItem9 item, CutoffValueItem.Type type)
        {
            try
            {
                string varName = param.VarName;
                if (varName.Length >= 8)
                {
                    string sub = varName.Substring(0, 8);
                    if (sub == "AuxVolt_")
                    {
                        uint varID = 0;
                        string varVolt = varName;
                        if (varVolt.Length < 9)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, varVolt), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        string strVoltSub = varVolt.ToString().Substring(0, 8);
                        string strVoltChID = varVolt.ToString().Substring(8);
                        if (strVoltSub != "AuxVolt_" || !ValueValidate.IsNumber(strVoltChID))
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxVoltVarNameErrTopFormat, varVolt), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        try
                        {
                            varID = uint.Parse(strVoltChID);

                            param.AuxID = varID;
                        }
                        catch (Exception exp)
                        {
                            LogFile.LogErr(exp.ToString());
                            return false;
                        }
                    }
                    else if (sub == "AuxTemp_")
                    {
                        uint varID = 0;
                        string varTemp = varName;
                        if (varTemp.Length < 9)
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, varTemp), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        string strTempSub = varTemp.ToString().Substring(0, 8);
                        string strTempChID = varTemp.ToString().Substring(8);
                        if (strTempSub != "AuxTemp_" || !ValueValidate.IsNumber(strTempChID))
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource1.auxTempVarNameErrTopFormat, varTemp), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        try
                        {
                            varID = uint.Parse(strTempChID);
                            param.AuxID = varID;
                        }
                        catch (Exception exp)
                        {
                            LogFile.LogErr(exp.ToString());
                            return false;
                        }
                    }
                }
                CompareBase.compareType compareType = CompareBase.compareType.LARGER_THAN;
                // The operator comes from the step's current type, which GetCutoffValueSimple sets
                // before it calls here.
                compareType = CutoffValueItem.DefaultOperator(item.StepValuee.StepType, type);
                item.Cutoff.ListCutoff.Add(new CutoffValueItem()
                {
                    T = type,
                    Operator = compareType,
                    Value = param,
                    Actionn = Common.CutoffValueItem.Action.BREAK_GO_NEXT,
                    SysUnit = _sysConfig.SysUnit
                });
                return true;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        #endregion
    }
}
