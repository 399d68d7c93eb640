/*
 * Moves step settings between the step grid and StepItem objects. GetSingleValue walks one grid
 * row column by column, maps each column Name to a SysStepLimit.type and writes the cell into the
 * step's Limit or Prt item, mostly as text passed through _sysConfig.SysUnit.ToBaseValueStr.
 * GetOtherStepValue and GetSingleStepPrtValue do the same from an OtherValue's parameter lists,
 * and three smaller helpers append clones of its condition lists. SetStepLimit runs the other way:
 * with _isLoading raised it empties every row, grows the grid when needed, registers unseen step
 * types in the step-type combo column and hands each step to SetSingleLimit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using CommonCtrl;

namespace Steps
{
    public partial class StepListPanel : Panel
    {
        #region 生成Datagridview的行
        /// <summary>
        /// Fills stepItem.Limit and stepItem.Prt from grid row nRow, one column at a time, keyed by
        /// the column Name rather than its position. Only non-blank cells are read, so an empty
        /// cell leaves the matching field as it already was instead of clearing it. Column order
        /// matters for the COUNTER case, which consumes limitTime. That value is only present if
        /// the TIME column was handled earlier in the same loop, which means it must sit to the
        /// left of the COUNTER column.
        /// </summary>
        private void GetSingleValue(int nRow, StepType.type t, StepItem stepItem)
        {
            // Group and operation rows carry no limit or print values, so the step objects are
            // left untouched for them.
            if(t==StepType.type.GROUP || t==StepType.type.OPERATION)
            {
                return;
            }
            // The row and both target objects are fetched once before the loop. Every case below
            // writes through these references straight into the StepItem passed in.
            DataGridViewRow row = dataGridView1.Rows[nRow];
            StepLimitItem stepLimitItem = stepItem.Limit;
            StepPrtItem stepPrtItem = stepItem.Prt;
            // Starts at index 2, so columns 0 and 1 are never read back into the step here.
            for (int i = 2; i < dataGridView1.Columns.Count; i++)
            {
                // The comparison t > StepType.type.DHP uses enum order, so it catches every step
                // type declared after DHP. For example, a C_CYCLE or GOTO row skips columns 2, 3
                // and 4 and is read from column 5 onwards, while a charge row is read from column
                // 2.
                if (t == StepType.type.OPERATION || t == StepType.type.C_CYCLE || t == StepType.type.GOTO
                    || t == StepType.type.AUX_TIMER || t == StepType.type.JUMP || t == StepType.type.BUZZER
                    || t > StepType.type.DHP)
                {
                    // Columns 2 to 4 are skipped for these row types whatever they contain, so
                    // stale text left in them cannot leak into the step.
                    if (i <= 4)
                    {
                        continue;
                    }
                }
                DataGridViewColumn col = dataGridView1.Columns[i];
                DataGridViewCell cell = row.Cells[i];

                // Blank or null cells are dropped before any column-specific handling. This is why
                // later null checks on cell.Value inside the switch are only a second guard.
                if (!Validate(cell))
                {
                    continue;
                }

                // The column Name is turned into a limit kind. A name that maps to a kind not
                // listed below falls through both defaults and is ignored, although GetValue is
                // still called for it.
                SysStepLimit.type sysLimit = SysStepLimit.TextToType(col.Name);
                switch (sysLimit)
                {
                    case SysStepLimit.type.TIME://限制时间
                        {
                            // The time limit always goes through the HMS unit, not through
                            // SysStepLimit.UnitType, so the cell's hour-minute-second text is
                            // handled by its own unit path. The result stays in limitTime, where a
                            // later COUNTER column may pick it up.
                            stepLimitItem.limitTime = _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), Unit.type.HMS);
                        }
                        break;
                    case SysStepLimit.type.COUNTER://计时计数器
                        {
                            //只有循环步的次数需要判断，其他步的计时计数器不需要保存
                            if (cell.Value != null && SysStepLimit.TextToTimeToType(cell.Value.ToString()) != SysStepLimit.TimeToType.COUNTER)
                            {
                                // Runs only when the counter cell's text does not map to
                                // TimeToType.COUNTER. The time limit read earlier from the TIME
                                // column is then moved into a variable condition that compares for
                                // equality and jumps to the next step. If the text does map to
                                // COUNTER, limitTime is left exactly as the TIME column set it.
                                ConditionStep condition = new ConditionStep();
                                condition.ConditionType = ConditionStep.type.VARIABLE;
                                condition.CompareType = CompareBase.compareType.EQUAL;
                                condition.JumpLine = ConditionStep.jumpType.NEXT_STEP;

                                // If no TIME column was read before this point, or it was blank,
                                // limitTime is empty and the condition keeps its default Value.
                                if (!string.IsNullOrWhiteSpace(stepLimitItem.limitTime))
                                {
                                    // double.Parse uses the current culture and throws on text
                                    // that is not a number; nothing in this method catches it.
                                    // Example: limitTime "3600" gives condition.Value 3600.
                                    condition.Value = double.Parse(stepLimitItem.limitTime);//upload 时的值
                                }

                                // Marks the condition as a time-driven jump, which is what sets it
                                // apart from other conditions in ListCondition.
                                condition.TimeGoTo = true;
                                // The condition is appended, not inserted. It joins whatever
                                // ListCondition already holds, including any conditions
                                // GetIfStepValue adds.
                                stepLimitItem.ListCondition.Add(condition);
                                // Emptying limitTime leaves the time only in the new condition, so
                                // the same value is not held in two places. Example: limitTime
                                // "3600" becomes a condition with Value 3600 and limitTime "".
                                stepLimitItem.limitTime = string.Empty;
                            }
                        }
                        break;
                    case SysStepLimit.type.AUX_EXPRESSION://辅助通道表达式
                        {
                            // The as cast yields null when the cell holds something other than a
                            // ConditionStep, which clears the slot. Otherwise the cell's own
                            // object is stored, not a copy. The auxiliary expression lands in slot
                            // 1 here and is tagged PreElectrode.
                            stepLimitItem.LimitExpression1 = cell.Value as ConditionStep;
                            if (stepLimitItem.LimitExpression1 != null)
                            {
                                // Setting the type mutates the ConditionStep that is still
                                // referenced by the grid cell, because the as cast does not copy
                                // it.
                                stepLimitItem.LimitExpression1.LimitExpressionType = ConditionStep.LimitConditionType.PreElectrode;
                            }
                        }
                        break;
                    case SysStepLimit.type.MAIN_EXPRESSION://主通道表达式
                        {
                            // The main-channel expression lands in slot 2 and is tagged
                            // CndElectrode. The tag is again written onto the object shared with
                            // the cell.
                            stepLimitItem.LimitExpression2 = cell.Value as ConditionStep;
                            if (stepLimitItem.LimitExpression2 != null)
                            {
                                stepLimitItem.LimitExpression2.LimitExpressionType = ConditionStep.LimitConditionType.CndElectrode;
                            }
                        }
                        break;
                    case SysStepLimit.type.WATERCOOLER:
                        {
                            // Stored by reference, with no Clone, unlike the BMS cases below.
                            // Later changes to the cell's object therefore also show in the step,
                            // and a cell of another type leaves the field null.
                            stepLimitItem.WaterCooler = cell.Value as WaterCoolerParam;
                        }
                        break;
                    case SysStepLimit.type.LIMIT_BMS:
                        {
                            // The three BMS kinds share one pattern: a matching object is stored
                            // as a Clone so the step does not keep the cell's instance, and
                            // anything else stores null.
                            BmsLimitParam limitBmsParam = cell.Value as BmsLimitParam;
                            if (limitBmsParam != null)
                            {
                                // Clone is only called on a non-null object, so a cell holding
                                // some other type never reaches a method call on null.
                                stepLimitItem.BmsLimit = limitBmsParam.Clone();
                            }
                            else
                            {
                                // This branch can only assign null, so a cell holding the wrong
                                // type clears BmsLimit rather than keeping the old value.
                                stepLimitItem.BmsLimit = limitBmsParam;
                            }
                        }
                        break;
                    case SysStepLimit.type.SETVALUE_BMS:
                        {
                            BmsPrtSetValue prtBmsParam = cell.Value as BmsPrtSetValue;
                            if (prtBmsParam != null)
                            {
                                stepLimitItem.BmsPrtValue = prtBmsParam.Clone();
                            }
                            else
                            {
                                stepLimitItem.BmsPrtValue = prtBmsParam;
                            }
                        }
                        break;
                    case SysStepLimit.type.BMS_COMM_TIME:
                        {
                            BmsCommTimeParam commTimeBms = cell.Value as BmsCommTimeParam;
                            if (commTimeBms != null)
                            {
                                stepLimitItem.BmsCommTime = commTimeBms.Clone();
                            }
                            else
                            {
                                stepLimitItem.BmsCommTime = commTimeBms;
                            }
                        }
                        break;
                    case SysStepLimit.type.PRT_DESCRIPTION:
                        {
                            // The remark is copied as raw text with no unit handling. Validate has
                            // already ensured it is not blank.
                            stepPrtItem.Remark = cell.Value.ToString();
                        }
                        break;
                    default:
                        {
                            // str is computed once, before the kind is known, with the unit from
                            // SysStepLimit.UnitType. Most cases below just store it, while the
                            // pressure, SOC, record, interval, enable and range cases read
                            // cell.Value themselves.
                            string str = GetValue(cell, SysStepLimit.UnitType(sysLimit));
                            switch (sysLimit)
                            {
                                //BDT-4000 新增主通道截止电压
                                case SysStepLimit.type.LIMIT_VOLT://限制电压
                                    // An example of the common shape: the converted str is stored
                                    // as is, so every plain limit and print field holds text, not
                                    // a number.
                                    stepLimitItem.limitVolt = str;
                                    break;
                                case SysStepLimit.type.CUTOFF_VOLT://截止电压
                                    stepLimitItem.cutoffVolt = str;
                                    break;
                                case SysStepLimit.type.LIMIT_PRESSURE://化成压力
                                    // Inside a switch, continue applies to the enclosing for loop,
                                    // so a null cell moves straight on to the next column.
                                    // Pressure is stored as raw cell text without ToBaseValueStr.
                                    if (cell.Value == null) continue;
                                    stepLimitItem.FormationPressure = cell.Value.ToString();
                                    break;
                                case SysStepLimit.type.CUTOFF_SOC://截止SOC
                                    // Same as pressure: the SOC text skips ToBaseValueStr, and
                                    // continue jumps to the next column.
                                    if (cell.Value == null) continue;
                                    stepLimitItem.cutoffSOC = cell.Value.ToString();
                                    break;
                                case SysStepLimit.type.LIMIT_CURR://限制电流
                                    stepLimitItem.limitCurr = str;
                                    break;
                                case SysStepLimit.type.LIMIT_RATE://倍率
                                    stepLimitItem.limitRate = str;
                                    break;
                                case SysStepLimit.type.MAX_CAP://限制容量
                                    stepLimitItem.limitCap = str;
                                    break;
                                case SysStepLimit.type.MAX_ENG://限制能量
                                    stepLimitItem.limitEng = str;
                                    break;
                                case SysStepLimit.type.CUTOFF_DV://截止电压变化率
                                    stepLimitItem.cutoffDV = str;
                                    break;
                                case SysStepLimit.type.LIMIT_POW://限制功率
                                    stepLimitItem.limitPow = str;
                                    break;
                                case SysStepLimit.type.LIMIT_IR://限制内阻
                                    stepLimitItem.limitIr = str;
                                    break;
                                case SysStepLimit.type.CUTOFF_CURR://截止电流
                                    stepLimitItem.cutoffCurr = str;
                                    break;
                                case SysStepLimit.type.CUTOFF_RATE://截止倍率
                                    stepLimitItem.cutoffRate = str;
                                    break;
                                case SysStepLimit.type.AUX_LIMIT_VOLT_H://辅通道最大电压
                                    stepLimitItem.auxLimitVoltH = str;
                                    break;
                                case SysStepLimit.type.AUX_LIMIT_VOLT_L://辅通道最小电压
                                    stepLimitItem.auxLimitVoltL = str;
                                    break;
                                case SysStepLimit.type.AUX_LIMIT_TEMP_H://辅通道最大温度
                                    stepLimitItem.auxLimitTempH = str;
                                    break;
                                case SysStepLimit.type.AUX_LIMIT_TEMP_L://辅通道最小温度
                                    stepLimitItem.auxLimitTempL = str;
                                    break;
                                case SysStepLimit.type.AUX_LIMIT_VOLT://辅通道限制电压
                                    stepLimitItem.auxLimitVolt = str;
                                    break;
                                case SysStepLimit.type.RECORD_TIME://自定义记录数据时间
                                    stepPrtItem.recordTime = str;
                                    break;
                                case SysStepLimit.type.RECORD_VOLT://自定义记录数据电压
                                    stepPrtItem.recordVolt = str;
                                    break;
                                case SysStepLimit.type.RECORD_CURR://自定义记录数据电流
                                    stepPrtItem.recordCurr = str;
                                    break;
                                case SysStepLimit.type.AUX_RECORD_TIME://辅通道自定义记录数据时间
                                    stepPrtItem.auxRecordTime = str;
                                    break;
                                case SysStepLimit.type.AUX_RECORD_VOLT://辅通道自定义记录数据电压
                                    stepPrtItem.auxRecordVolt = str;
                                    break;
                                case SysStepLimit.type.AUX_RECORD_TEMP://辅通道自定义记录数据温度
                                    stepPrtItem.auxRecordTemp = str;
                                    break;
                                case SysStepLimit.type.RECORD1://300-捕获数据1
                                    // Record columns hold RecordStep objects, not text. The
                                    // reference is stored without a copy, and any other cell value
                                    // stores null.
                                    stepLimitItem.record1 = cell.Value as RecordStep;
                                    break;
                                case SysStepLimit.type.RECORD2://300-捕获数据2
                                    stepLimitItem.record2 = cell.Value as RecordStep;
                                    break;
                                case SysStepLimit.type.RECORD3://300-捕获数据3
                                    stepLimitItem.record3 = cell.Value as RecordStep;
                                    break;
                                case SysStepLimit.type.PRT_VOLT_L://打点最小电压
                                    stepPrtItem.prtVoltL = str;
                                    break;
                                case SysStepLimit.type.PRT_VOLT_H://打点最大电压
                                    stepPrtItem.prtVoltH = str;
                                    break;
                                case SysStepLimit.type.PRT_END_VOLT_L://打点截止电压下限
                                    stepPrtItem.prtEndVoltL = str;
                                    break;
                                case SysStepLimit.type.PRT_END_VOLT_H://打点截止电压上限
                                    stepPrtItem.prtEndVoltH = str;
                                    break;
                                case SysStepLimit.type.PRT_CV_DELTAI_DELAY://恒压恒流电流曲线换向判定延迟
                                    stepPrtItem.prtCVDeltaIDelay = str;
                                    break;
                                case SysStepLimit.type.PRT_CURR_L://打点最小电流
                                    stepPrtItem.prtCurrL = str;
                                    break;
                                case SysStepLimit.type.PRT_CURR_H://打点最大电流
                                    stepPrtItem.prtCurrH = str;
                                    break;
                                case SysStepLimit.type.PRT_CAPACITY_L://打点容量限制下限
                                    stepPrtItem.prtCapL = str;
                                    break;
                                case SysStepLimit.type.PRT_CAP_H://打点最大容量
                                    stepPrtItem.prtCapH = str;
                                    break;
                                case SysStepLimit.type.DELAY_TIME://延时时间
                                    stepPrtItem.delayTime = str;
                                    break;
                                case SysStepLimit.type.AUX_PRT_VOLT_L://辅通道打点最小电压
                                    stepPrtItem.auxPrtVoltL = str;
                                    break;
                                case SysStepLimit.type.AUX_PRT_VOLT_H://辅通道打点最大电压
                                    stepPrtItem.auxPrtVoltH = str;
                                    break;
                                case SysStepLimit.type.AUX_PRT_TEMP_L://辅通道打点最小温度
                                    stepPrtItem.auxPrtTempL = str;
                                    break;
                                case SysStepLimit.type.AUX_PRT_TEMP_H://辅通道打点最大温度
                                    stepPrtItem.auxPrtTempH = str;
                                    break;
                                case SysStepLimit.type.AUX_PRT_DIFF_VOLT://辅通道打点电压差
                                    stepPrtItem.auxPrtDiffVolt = str;
                                    break;
                                case SysStepLimit.type.DELAY_STEP://步间延时
                                    stepPrtItem.delayStep = str;
                                    break;
                                case SysStepLimit.type.DELAY_CONTINUE://延时延续
                                    stepPrtItem.delayContinue = str;
                                    break;
                                case SysStepLimit.type.DELAY_MAIN_AUX://主辅通道打点时长差
                                    stepPrtItem.delayMainAux = str;
                                    break;
                                case SysStepLimit.type.TEMP_CONTINUE_H://辅通道上限温度打点时间延续
                                    stepPrtItem.auxTempContinueH = str;
                                    break;
                                case SysStepLimit.type.TEMP_CONTINUE_L://辅通道下限温度打点时间延续
                                    stepPrtItem.auxTempContinueL = str;
                                    break;
                                case SysStepLimit.type.BMS_PRT_TEMP_HIGH://BMS打点时长(温箱温度上限)
                                    stepPrtItem.TempBoxTempH = str;
                                    break;
                                case SysStepLimit.type.BMS_PRT_TEMP_LOW://BMS打点时长(温箱温度下限)
                                    stepPrtItem.TempBoxTempL = str;
                                    break;
                                case SysStepLimit.type.BMS_PRT_PRESS_HIGH://BMS打点时长(压力上限)
                                    stepPrtItem.TempBoxPressH = str;
                                    break;
                                case SysStepLimit.type.BMS_PRT_PRESS_LOW://BMS打点时长(压力下限)
                                    stepPrtItem.TempBoxPressL = str;
                                    break;
                                case SysStepLimit.type.VOLT_JUMP://电压跳变
                                    stepPrtItem.voltJumpValue = str;
                                    break;
                                case SysStepLimit.type.VOLT_INSPECT://电压巡检
                                    stepPrtItem.voltInspect = str;
                                    break;
                                case SysStepLimit.type.VOLT_INSPECT_CND://电压巡检条件
                                    stepPrtItem.voltInspectCnd = str;
                                    break;
                                case SysStepLimit.type.PRT_VOLT_L_CONTINUE_DELAY_TIME://电压下限延续时间
                                    stepPrtItem.prtVoltLContinueDelayTime = str;
                                    break;
                                case SysStepLimit.type.DELTA_V_UPPER://△V充电上限
                                    stepPrtItem.DeltaVUpper = str;
                                    break;
                                case SysStepLimit.type.DELTA_V_LOWER://△V充电下限
                                    stepPrtItem.DeltaVLower = str;
                                    break;
                                case SysStepLimit.type.DELTA_I_UPPER://△I充电上限
                                    stepPrtItem.DeltaIUpper = str;
                                    break;
                                case SysStepLimit.type.DELTA_I_LOWER://△I充电下限
                                    stepPrtItem.DeltaILower = str;
                                    break;
                                case SysStepLimit.type.PRESET_RESERVE_TIMEPAUSE://预约步骤暂停时间
                                    stepPrtItem.PresetReserveTimePause = str;
                                    break;
                                case SysStepLimit.type.VOLT_INTERVALS_DIFF:
                                    // The interval object is taken from the cell by reference. str
                                    // is ignored here, and a cell of another type gives null.
                                    stepPrtItem.VoltIntervalDiff = cell.Value as VoltIntervalDiffParam;
                                    break;
                                case SysStepLimit.type.STEP_BEGIN_VOLT_JUMP://步骤初压延时 4000
                                    stepPrtItem.StepStartVoltDelay = str;
                                    break;
                                case SysStepLimit.type.STEP_BEGIN_CURR_JUMP://步骤初流延时
                                    stepPrtItem.StepStartCurrDelay = str;
                                    break;
                                case SysStepLimit.type.CHG_DCHG_TIME_PRT://4000恒压恒流充放电时间打点(打点：min)
                                    stepPrtItem.ChgDchgTimePrt = str;
                                    break;
                                case SysStepLimit.type.CHG_DCHG_START_VOLT_RATE://4000充放电曲线初始电压比率
                                    stepPrtItem.ChgDchgStartVoltRate = str;
                                    break;
                                case SysStepLimit.type.CYCLE_C_CAP_CHANGE://4000容量保持率(循环步内充电步) 
                                    stepPrtItem.CycleCCapChange = str;
                                    break;
                                case SysStepLimit.type.CYCLE_D_CAP_CHANGE://4000容量保持率(循环步内放电步)
                                    stepPrtItem.CycleDCapChange = str;
                                    break;
                                case SysStepLimit.type.CYCLE_END_C_CAP://4000循环内充电截止容量
                                    stepPrtItem.CycleEndCCap = str;
                                    break;
                                case SysStepLimit.type.PLATVOLT://自定义参数(客户指定)
                                    stepPrtItem.platVolt1 = str;
                                    break;
                                case SysStepLimit.type.PLATVOLT2://自定义参数(客户指定)
                                    stepPrtItem.platVolt2 = str;
                                    break;
                                case SysStepLimit.type.PLATVOLT3://自定义参数(客户指定)
                                    stepPrtItem.platVolt3 = str;
                                    break;
                                case SysStepLimit.type.CURR_RANGE://量程切换
                                    {
                                        // The range case ignores str and rebuilds its value from
                                        // the raw cell text. A blank cell stores an empty string
                                        // rather than leaving the old range.
                                        if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                                        {
                                            stepPrtItem.CurrRange = string.Empty;
                                        }
                                        else
                                        {
                                            // str is overwritten with the unconverted cell text,
                                            // so the parse below sees the number as the user typed
                                            // it.
                                            str = cell.Value.ToString();
                                            // double.Parse follows the current culture and throws
                                            // on non-numeric text, which escapes this method.
                                            double curr = double.Parse(str);
                                            // The number goes through ToBaseValue with
                                            // Unit.type.MA explicitly, not through the UnitType
                                            // mapping used by the other cases.
                                            curr = _sysConfig.SysUnit.ToBaseValue(curr, Unit.type.MA);
                                            // GetBaseCurrRange receives the value and whether
                                            // _currRange is negative. Its integer result is stored
                                            // as a string in CurrRange.
                                            stepPrtItem.CurrRange = Unit.GetBaseCurrRange(curr, _currRange < 0).ToString();
                                        }
                                    }
                                    break;
                                case SysStepLimit.type.CYCLE_CAP_ENABLE://4000循环结束判定条件使能
                                    // The enable objects are stored by reference, and a cell of
                                    // another type gives null. The same two kinds are read from
                                    // Value3 in GetSingleStepPrtValue.
                                    stepPrtItem.CycleCapEnable = cell.Value as CycleCapEnableType;
                                    break;
                                case SysStepLimit.type.CAP_COUNT_ENABLE://4000容量计数使能
                                    stepPrtItem.CapCountEnable = cell.Value as CapCountEnableType;
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Copies main-limit settings from otherValue.ListStepValue into limitItem. Text values go
        /// through ToBaseValueStr with the kind's unit, while expression, water-cooler and BMS
        /// settings come from the Value2 object. Kinds missing from the switch are ignored. Here
        /// the main-channel expression fills LimitExpression1 tagged CndElectrode and the auxiliary
        /// one fills LimitExpression2 tagged PreElectrode, so the slots are assigned by this
        /// method's own mapping, not by GetSingleValue's.
        /// </summary>
        private void GetOtherStepValue(OtherValue otherValue, StepLimitItem limitItem)
        {
            // Entries are applied in list order. If two entries share a Type, the later one wins
            // for that field.
            foreach (StepValueParam param in otherValue.ListStepValue)
            {
                // An entry is kept if it has text or an object. Example: Value "  " with Value2
                // null is skipped, while Value "" with a ConditionStep in Value2 is processed.
                if (string.IsNullOrWhiteSpace(param.Value) && param.Value2 == null)
                {
                    continue;
                }
                
                // The unit kind comes from the entry's Type, so each field gets the unit
                // SysStepLimit assigns to that kind.
                Unit.type t = SysStepLimit.UnitType(param.Type);
                // Runs for every kept entry before the switch, including object-only kinds whose
                // converted text is never used.
                string value = _sysConfig.SysUnit.ToBaseValueStr(param.Value, t);
                switch (param.Type)
                {
                    case SysStepLimit.type.MAX_CAP://限制容量
                        limitItem.limitCap = value;
                        break;
                    case SysStepLimit.type.MAX_ENG://限制能量
                        limitItem.limitEng = value;
                        break;
                    case SysStepLimit.type.CUTOFF_DV://截止电压变化率
                        limitItem.cutoffDV = value;
                        break;
                    case SysStepLimit.type.LIMIT_POW://限制功率
                        limitItem.limitPow = value;
                        break;
                    case SysStepLimit.type.LIMIT_IR://限制内阻
                        limitItem.limitIr = value;
                        break;
                    case SysStepLimit.type.CUTOFF_CURR://截止电流
                        limitItem.cutoffCurr = value;
                        break;
                    //BDT-4000 新增主通道截止电压
                    case SysStepLimit.type.CUTOFF_VOLT://截止电压
                        limitItem.cutoffVolt = value;
                        break;
                    case SysStepLimit.type.AUX_LIMIT_VOLT_H:
                        limitItem.auxLimitVoltH = value;
                        break;
                    case SysStepLimit.type.AUX_LIMIT_VOLT_L:
                        limitItem.auxLimitVoltL = value;
                        break;
                    case SysStepLimit.type.AUX_LIMIT_TEMP_H:
                        limitItem.auxLimitTempH = value;
                        break;
                    case SysStepLimit.type.AUX_LIMIT_TEMP_L:
                        limitItem.auxLimitTempL = value;
                        break;
                    case SysStepLimit.type.AUX_LIMIT_VOLT:
                        limitItem.auxLimitVolt = value;
                        break;
                    case SysStepLimit.type.LIMIT_PRESSURE://化成压力
                        // Pressure and SOC take the raw param.Value, bypassing the converted
                        // value, as in the grid path.
                        limitItem.FormationPressure = param.Value;
                        break;
                    case SysStepLimit.type.CUTOFF_SOC://截止SOC
                        limitItem.cutoffSOC = param.Value;
                        break;
                    case SysStepLimit.type.MAIN_EXPRESSION://主通道表达式
                        // The expression object is shared with the parameter entry, not copied, so
                        // setting LimitExpressionType also changes that entry's object.
                        limitItem.LimitExpression1 = param.Value2 as ConditionStep;
                        if (limitItem.LimitExpression1 != null)
                        {
                            limitItem.LimitExpression1.LimitExpressionType = ConditionStep.LimitConditionType.CndElectrode;
                        }
                        break;
                    case SysStepLimit.type.AUX_EXPRESSION://辅助通道表达式
                        limitItem.LimitExpression2 = param.Value2 as ConditionStep;
                        if (limitItem.LimitExpression2 != null)
                        {
                            limitItem.LimitExpression2.LimitExpressionType = ConditionStep.LimitConditionType.PreElectrode;
                        }
                        break;
                    case SysStepLimit.type.WATERCOOLER://水冷机
                        // Stored by reference without Clone. An entry whose Value2 is not a
                        // WaterCoolerParam clears the field.
                        limitItem.WaterCooler = param.Value2 as WaterCoolerParam;
                        break;
                    case SysStepLimit.type.LIMIT_BMS://定时计数BMS
                        {
                            // The BMS kinds store a Clone when Value2 matches and null otherwise,
                            // mirroring the grid path.
                            BmsLimitParam limitBmsParam = param.Value2 as BmsLimitParam;
                            if (limitBmsParam != null)
                            {
                                limitItem.BmsLimit = limitBmsParam.Clone();
                            }
                            else
                            {
                                limitItem.BmsLimit = limitBmsParam;
                            }
                        }
                        break;
                    case SysStepLimit.type.SETVALUE_BMS:
                        {
                            BmsPrtSetValue prtBmsParam = param.Value2 as BmsPrtSetValue;
                            if (prtBmsParam != null)
                            {
                                limitItem.BmsPrtValue = prtBmsParam.Clone();
                            }
                            else
                            {
                                limitItem.BmsPrtValue = prtBmsParam;
                            }
                        }
                        break;
                    case SysStepLimit.type.BMS_COMM_TIME:
                        {
                            BmsCommTimeParam commTimeBms = param.Value2 as BmsCommTimeParam;
                            if (commTimeBms != null)
                            {
                                limitItem.BmsCommTime = commTimeBms.Clone();
                            }
                            else
                            {
                                limitItem.BmsCommTime = commTimeBms;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 打点参数（含记录数据）
        /// </summary>
        /// <param name="otherValue"></param>
        /// <param name="stepItem"></param>
        private void GetSingleStepPrtValue(OtherValue otherValue, StepItem stepItem)
        {
            // Writes print and record settings from otherValue.ListStepPrt into the step. Kinds
            // that carry several values or an object are handled first in the if chain. Everything
            // else is a single text value in Value1, passed through ToBaseValueStr and stored by
            // Type.
            StepPrtItem stepPrtItem = stepItem.Prt;
            // As in the other readers, a later entry with the same Type overwrites an earlier one.
            foreach (StepPrtParam param in otherValue.ListStepPrt)
            {
                // t is worked out for every entry but only used in the final else branch. The
                // multi-value kinds pick their units explicitly.
                Unit.type t = SysStepLimit.UnitType(param.Type);
                

                // The two halves are set independently, and a blank half leaves its field
                // unchanged. Time uses seconds and voltage uses the VOLT unit.
                if (param.Type == SysStepLimit.type.PRT_BFGS)
                {
                    if (!string.IsNullOrWhiteSpace(param.Value1))
                    {
                        stepPrtItem.prtBfgsTime = _sysConfig.SysUnit.ToBaseValueStr(param.Value1, Unit.type.S);
                    }
                    if (!string.IsNullOrWhiteSpace(param.Value2))
                    {
                        stepPrtItem.prtBfgsVolt = _sysConfig.SysUnit.ToBaseValueStr(param.Value2, Unit.type.VOLT);
                    }
                }
                else if (param.Type == SysStepLimit.type.RECORD1)
                {
                    // Record settings go into stepItem.Limit, not Prt, which is why this method
                    // takes the whole StepItem. They are stored by reference, and a non-RecordStep
                    // Value3 gives null.
                    stepItem.Limit.record1 = param.Value3 as RecordStep;
                }
                else if (param.Type == SysStepLimit.type.RECORD2)
                {
                    stepItem.Limit.record2 = param.Value3 as RecordStep;
                }
                else if (param.Type == SysStepLimit.type.RECORD3)
                {
                    stepItem.Limit.record3 = param.Value3 as RecordStep;
                }
                else if (param.Type == SysStepLimit.type.CYCLE_IR)//循环内的IR
                {
                    // No blank check here: all three values are always passed through
                    // ToBaseValueStr. Value3 is read with ToString, so it must be set for this
                    // kind or the call throws.
                    stepPrtItem.CycleIRDiffVolt = _sysConfig.SysUnit.ToBaseValueStr(param.Value1, Unit.type.VOLT);
                    stepPrtItem.CycleIRMainAuxDiffVolt = _sysConfig.SysUnit.ToBaseValueStr(param.Value2, Unit.type.VOLT);
                    stepPrtItem.CycleIR = _sysConfig.SysUnit.ToBaseValueStr(param.Value3.ToString(), Unit.type.CURR);
                }
                else if (param.Type == SysStepLimit.type.DHP_TEMP)//DHP工步
                {
                    // The DHP entry holds a temperature in Value1 and a time in seconds in Value2,
                    // each with its own unit.
                    stepPrtItem.DTemp = _sysConfig.SysUnit.ToBaseValueStr(param.Value1, Unit.type.TEMP);
                    stepPrtItem.DTime = _sysConfig.SysUnit.ToBaseValueStr(param.Value2, Unit.type.S);
                }
                else if (param.Type == SysStepLimit.type.CHG_DCHG_START_VOLT_RATE)
                {
                    // The rate in Value1 goes through the seconds unit and the voltage in Value2
                    // through VOLT, with no blank checks.
                    stepPrtItem.ChgDchgStartVoltRate = _sysConfig.SysUnit.ToBaseValueStr(param.Value1, Unit.type.S);
                    stepPrtItem.ChgDchgStartVoltRateVolt = _sysConfig.SysUnit.ToBaseValueStr(param.Value2, Unit.type.VOLT);
                }
                else if (param.Type == SysStepLimit.type.VOLT_INTERVALS_DIFF)
                {
                    // The interval and enable settings are objects in Value3, stored by reference.
                    // A value of another type stores null.
                    stepPrtItem.VoltIntervalDiff = param.Value3 as VoltIntervalDiffParam;
                }
                else if (param.Type == SysStepLimit.type.CYCLE_CAP_ENABLE)//循环容量计数使能
                {
                    stepPrtItem.CycleCapEnable = param.Value3 as CycleCapEnableType;
                }
                else if (param.Type == SysStepLimit.type.CAP_COUNT_ENABLE)//容量计数使能
                {
                    stepPrtItem.CapCountEnable = param.Value3 as CapCountEnableType;
                }
                else if (param.Type == SysStepLimit.type.PRT_DESCRIPTION)
                {
                    // The remark is taken as is, blank or not, so an empty Value1 does overwrite
                    // the previous remark.
                    stepPrtItem.Remark = param.Value1;
                }
                else
                {
                    // For the single-value kinds below, a blank Value1 skips the entry, so the
                    // field keeps its earlier value instead of being cleared.
                    if (string.IsNullOrWhiteSpace(param.Value1))
                    {
                        continue;
                    }
                    // Every single-value kind shares this one conversion with the unit picked from
                    // its Type, and the switch only decides the target field.
                    string str = _sysConfig.SysUnit.ToBaseValueStr(param.Value1, t);
                    switch (param.Type)
                    {
                        case SysStepLimit.type.RECORD_TIME://自定义记录数据时间
                            stepPrtItem.recordTime = str;
                            break;
                        case SysStepLimit.type.RECORD_VOLT://自定义记录数据电压
                            stepPrtItem.recordVolt = str;
                            break;
                        case SysStepLimit.type.RECORD_CURR://自定义记录数据电流
                            stepPrtItem.recordCurr = str;
                            break;
                        case SysStepLimit.type.AUX_RECORD_TIME://辅通道自定义记录数据时间
                            stepPrtItem.auxRecordTime = str;
                            break;
                        case SysStepLimit.type.AUX_RECORD_VOLT://辅通道自定义记录数据电压
                            stepPrtItem.auxRecordVolt = str;
                            break;
                        case SysStepLimit.type.AUX_RECORD_TEMP://辅通道自定义记录数据温度
                            stepPrtItem.auxRecordTemp = str;
                            break;
                        case SysStepLimit.type.PRT_VOLT_L://打点最小电压
                            stepPrtItem.prtVoltL = str;
                            break;
                        case SysStepLimit.type.PRT_VOLT_H://打点最大电压
                            stepPrtItem.prtVoltH = str;
                            break;
                        case SysStepLimit.type.PRT_END_VOLT_L://打点截止电压下限
                            stepPrtItem.prtEndVoltL = str;
                            break;
                        case SysStepLimit.type.PRT_END_VOLT_H://打点截止电压上限
                            stepPrtItem.prtEndVoltH = str;
                            break;
                        case SysStepLimit.type.PRT_CV_DELTAI_DELAY://恒压恒流电流曲线换向判定延迟
                            stepPrtItem.prtCVDeltaIDelay = str;
                            break;
                        case SysStepLimit.type.PRT_CURR_L://打点最小电流
                            stepPrtItem.prtCurrL = str;
                            break;
                        case SysStepLimit.type.PRT_CURR_H://打点最大电流
                            stepPrtItem.prtCurrH = str;
                            break;
                        case SysStepLimit.type.PRT_CAP_H://打点最大容量
                            stepPrtItem.prtCapH = str;
                            break;
                        case SysStepLimit.type.PRT_CAPACITY_L://打点容量下限
                            stepPrtItem.prtCapL = str;
                            break;
                        case SysStepLimit.type.DELAY_TIME://延时时间
                            stepPrtItem.delayTime = str;
                            break;
                        case SysStepLimit.type.AUX_PRT_VOLT_L://辅通道打点最小电压
                            stepPrtItem.auxPrtVoltL = str;
                            break;
                        case SysStepLimit.type.AUX_PRT_VOLT_H://辅通道打点最大电压
                            stepPrtItem.auxPrtVoltH = str;
                            break;
                        case SysStepLimit.type.AUX_PRT_TEMP_L://辅通道打点最小温度
                            stepPrtItem.auxPrtTempL = str;
                            break;
                        case SysStepLimit.type.AUX_PRT_TEMP_H://辅通道打点最大温度
                            stepPrtItem.auxPrtTempH = str;
                            break;
                        case SysStepLimit.type.AUX_PRT_DIFF_VOLT://辅通道打点电压差
                            stepPrtItem.auxPrtDiffVolt = str;
                            break;
                        case SysStepLimit.type.DELAY_STEP://步间延时
                            stepPrtItem.delayStep = str;
                            break;
                        case SysStepLimit.type.DELAY_CONTINUE://延时延续
                            stepPrtItem.delayContinue = str;
                            break;
                        case SysStepLimit.type.DELAY_MAIN_AUX://主辅通道打点时长差
                            stepPrtItem.delayMainAux = str;
                            break;
                        case SysStepLimit.type.TEMP_CONTINUE_H://辅通道上限温度打点时间延续
                            stepPrtItem.auxTempContinueH = str;
                            break;
                        case SysStepLimit.type.TEMP_CONTINUE_L://辅通道下限温度打点时间延续
                            stepPrtItem.auxTempContinueL = str;
                            break;
                        case SysStepLimit.type.BMS_PRT_TEMP_HIGH://BMS打点时长(温箱温度上限)
                            stepPrtItem.TempBoxTempH = str;
                            break;
                        case SysStepLimit.type.BMS_PRT_TEMP_LOW://BMS打点时长(温箱温度下限)
                            stepPrtItem.TempBoxTempL = str;
                            break;
                        case SysStepLimit.type.BMS_PRT_PRESS_HIGH://BMS打点时长(压力上限)
                            stepPrtItem.TempBoxPressH = str;
                            break;
                        case SysStepLimit.type.BMS_PRT_PRESS_LOW://BMS打点时长(压力下限)
                            stepPrtItem.TempBoxPressL = str;
                            break;
                        case SysStepLimit.type.VOLT_JUMP://电压跳变
                            stepPrtItem.voltJumpValue = str;
                            break;
                        case SysStepLimit.type.VOLT_INSPECT://电压巡检
                            stepPrtItem.voltInspect = str;
                            break;
                        case SysStepLimit.type.VOLT_INSPECT_CND://电压巡检条件
                            stepPrtItem.voltInspectCnd = str;
                            break;
                        case SysStepLimit.type.PRT_VOLT_L_CONTINUE_DELAY_TIME://电压下限延续时间
                            stepPrtItem.prtVoltLContinueDelayTime = str;
                            break;
                        case SysStepLimit.type.DELTA_V_UPPER://△V充电上限
                            stepPrtItem.DeltaVUpper = str;
                            break;
                        case SysStepLimit.type.DELTA_V_LOWER://△V充电下限
                            stepPrtItem.DeltaVLower = str;
                            break;
                        case SysStepLimit.type.DELTA_I_UPPER://△I充电上限
                            stepPrtItem.DeltaIUpper = str;
                            break;
                        case SysStepLimit.type.DELTA_I_LOWER://△I充电下限
                            stepPrtItem.DeltaILower = str;
                            break;
                        case SysStepLimit.type.PRESET_RESERVE_TIMEPAUSE://预约暂停时间
                            stepPrtItem.PresetReserveTimePause = str;
                            break;
                        case SysStepLimit.type.SWITCH_AUX_ELECTRODE://预约切换通道
                            // This method also handles SWITCH_AUX_ELECTRODE, a kind for which
                            // GetSingleValue has no case.
                            stepPrtItem.SwitchAuxElectrode = str;
                            break;
                        case SysStepLimit.type.STEP_BEGIN_VOLT_JUMP:
                            stepPrtItem.StepStartVoltDelay = str;
                            break;
                        case SysStepLimit.type.STEP_BEGIN_CURR_JUMP:
                            stepPrtItem.StepStartCurrDelay = str;
                            break;
                        case SysStepLimit.type.CHG_DCHG_TIME_PRT://4000恒压恒流充放电时间打点(打点：min)
                            stepPrtItem.ChgDchgTimePrt = str;
                            break;
                        case SysStepLimit.type.CHG_DCHG_START_VOLT_RATE://恒压恒流充放电曲线起始电压比率
                            stepPrtItem.ChgDchgStartVoltRate = str;
                            break;
                        case SysStepLimit.type.CYCLE_C_CAP_CHANGE://循环内充电步容量保持率
                            stepPrtItem.CycleCCapChange = str;
                            break;
                        case SysStepLimit.type.CYCLE_D_CAP_CHANGE://循环内放电步容量保持率
                            stepPrtItem.CycleDCapChange = str;
                            break;
                        case SysStepLimit.type.CYCLE_END_C_CAP://循环内充电截止容量
                            stepPrtItem.CycleEndCCap = str;
                            break;
                        case SysStepLimit.type.PLATVOLT://客户自定义参数
                            stepPrtItem.platVolt1 = str;
                            break;
                        case SysStepLimit.type.PLATVOLT2://客户自定义参数
                            stepPrtItem.platVolt2 = str;
                            break;
                        case SysStepLimit.type.PLATVOLT3://客户自定义参数
                            stepPrtItem.platVolt3 = str;
                            break;
                        case SysStepLimit.type.CURR_RANGE://量程切换
                            {
                                // Unlike the grid path, the range is parsed from str, which has
                                // already been through ToBaseValueStr with the unit UnitType gives
                                // CURR_RANGE. double.Parse throws if that text is not a number in
                                // the current culture.
                                int curr = Unit.GetBaseCurrRange(double.Parse(str), _currRange < 0);
                                stepPrtItem.CurrRange = curr.ToString();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a Clone of each If condition, not the instance itself, to limitItem.ListCondition.
        /// The list is not cleared first, so calling this twice on the same limit item duplicates
        /// the conditions.
        /// </summary>
        private void GetIfStepValue(OtherValue otherValue, StepLimitItem limitItem )
        {
            foreach(ConditionStep condition in otherValue.ListIf)
            {
                // Order is kept: conditions are appended in ListIf order after any already
                // present.
                limitItem.ListCondition.Add(condition.Clone());                
            }

        }


        /// <summary>
        /// Same append-a-clone pattern for the DBC conditions. The cast is needed because Clone
        /// returns a wider type, and it throws InvalidCastException if the clone is not a
        /// DBCcndStep.
        /// </summary>
        private void GetDBCStepValue(OtherValue otherValue, StepLimitItem limitItem)
        {
            foreach (DBCcndStep condition in otherValue.ListDBC)
            {
                limitItem.ListDBC.Add((DBCcndStep)condition.Clone());
            }

        }

        /// <summary>
        /// Same pattern for the SMBus conditions: each is cloned, cast back to SmbusCnd and
        /// appended without clearing ListSmbusCnd.
        /// </summary>
        private void GetSmbusCndValue(OtherValue otherValue, StepLimitItem limitItem)
        {
            foreach (SmbusCnd condition in otherValue.ListSmbusCnd)
            {
                limitItem.ListSmbusCnd.Add((SmbusCnd)condition.Clone());
            }

        }
        #endregion 生成Datagridview的行

        /// <summary>
        /// True only when the cell holds a value whose text has a non-whitespace character.
        /// Example: null gives false, "  " gives false, "0" gives true.
        /// </summary>
        private bool Validate(DataGridViewCell cell)
        {
            if (cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns a cell into converted text: a null value gives an empty string, and anything else
        /// goes through _sysConfig.SysUnit.ToBaseValueStr. An empty-string value is not caught here
        /// and is passed on to the converter.
        /// </summary>
        private string GetValue(DataGridViewCell cell, Unit.type t)
        {
            if (cell.Value == null)
            {
                return string.Empty;
            }

            return _sysConfig.SysUnit.ToBaseValueStr(cell.Value.ToString(), t);
        }

        /// <summary>
        /// Same as the overload above, but the unit is given as a Unit.UnitIndex and the conversion
        /// goes through SystemUnit rather than _sysConfig.SysUnit.
        /// </summary>
        private string GetValue(DataGridViewCell cell, Unit.UnitIndex t)
        {
            if (cell.Value == null)
            {
                return string.Empty;
            }

            return SystemUnit.ToBaseValueStr(cell.Value.ToString(), t);
        }

        /// <summary>
        /// Translates a jump target that holds a displayed step number into the real step ID
        /// through the dictionary. Values outside the checked range, or with no entry, come back
        /// unchanged.
        /// </summary>
        public ConditionStep.jumpType GetHideCtrlStepID(ConditionStep.jumpType jumpLine, Dictionary<int, int> dicDisplayToRealStepID)
        {
            ConditionStep.jumpType type = jumpLine;
            try
            {
                // Both bounds are exclusive and the range test runs before the lookup. Example:
                // jumpLine 5 with an entry 5 to 7 returns 7, while jumpLine 0, a negative value or
                // 60672 returns unchanged without touching the dictionary.
                if (0 < (int)jumpLine && (int)jumpLine < 60672 && dicDisplayToRealStepID.ContainsKey((int)jumpLine))
                {
                    // The mapped int is cast back to jumpType, so a real ID is carried in the same
                    // enum type as the special jump values.
                    type = (ConditionStep.jumpType)dicDisplayToRealStepID[(int)jumpLine];
                }
                return type;
            }
            catch (Exception ex)
            {
                // The error is logged and the method still returns. With a null dictionary and
                // jumpLine 5, ContainsKey throws, and 5 is returned after logging.
                LogFile.LogErr(ex.ToString());
                return type;
            }
        }

        /// <summary>
        /// Loads listStep into the grid. It clears all rows, makes sure there are enough of them,
        /// adds missing step types to the step-type combo list and writes each step through
        /// SetSingleLimit. bFreeCurrCell controls whether the current cell ends up empty or at the
        /// top-left cell.
        /// </summary>
        public void SetStepLimit(List<StepItem> listStep,bool bFreeCurrCell,bool bRefreshWhenCapRateChanged)
        {
            // A fresh load starts unchanged, and _isLoading stays true for the whole fill until
            // the final line, even if the fill fails.
            IsStepChanged = false;
            _isLoading = true;
            try
            {
                // The current cell is cleared before any value is rewritten, so no cell stays
                // selected during the load.
                dataGridView1.CurrentCell = null;
                if (!bFreeCurrCell)
                {
                    // Rows[0] throws if the grid has no rows. The catch below then logs it, and
                    // the whole fill is skipped.
                    dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
                }

                // Runs over every grid row, not just the rows that will receive steps, so rows
                // left over from a longer previous list end up empty.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells[1].Value = null;
                    // ClearStepValue(i) is called for each row index after column 1 is set to
                    // null.
                    ClearStepValue(i);
                }
                // Rows are only ever added here, never removed, and a grid with zero rows is left
                // as it is. Example: 100 rows and 120 steps gives 170 rows.
                if (dataGridView1.RowCount != 0 && listStep.Count > dataGridView1.RowCount)
                {
                    //BSPK-1048 防止虚拟步改行数导致崩溃
                    dataGridView1.RowCount = listStep.Count + 50;
                }
                else if (dataGridView1.RowCount != 0 && listStep.Count == dataGridView1.RowCount)
                {
                    //BDT-3150 通道行数跟设备通道行数相等时，又会执行此条件判断语句进行增加行数导致BUG                
                    //bug-5208
                    if (_devType == DevType.type.BDT_ARM || _devType >= DevType.type.BDT_ARM_V5)
                    {
                        // With equal counts, only these device types get the extra rows, judged by
                        // enum order. Example: 100 rows and 100 steps on BDT_ARM gives 150, while
                        // other types keep 100.
                        dataGridView1.RowCount = listStep.Count + 50;
                    }
                }

                // Row colours are reset after the resize, so the added rows are included.
                InitStepBackgroundColor();

                // row is shared with SetSingleLimit by ref, so each call starts from where the
                // previous one left the row index rather than from i.
                int row = 0;
                for (int i = 0; i < listStep.Count; i++)
                {
                   // Step types already offered in the combo list are remembered in _allStepType,
                   // so each new type is inserted once.
                   if(!_allStepType.Contains(listStep[i].StepTypee) )
                   {
                       foreach(var obj in dataGridView1.Columns)
                       {
                           DataGridViewComboBoxColumn comboBoxColumn = obj as DataGridViewComboBoxColumn;
                           // The combo column is found by its Name, and the loop stops at the
                           // first match.
                           if(comboBoxColumn != null && comboBoxColumn.Name == SysStepLimit.Text(SysStepLimit.type.STEP_TYPE))
                           {
                               string str = Text(listStep[i].StepTypee);
                               // A type with no display text is neither inserted nor remembered,
                               // so it is checked again on the next load.
                               if (string.IsNullOrWhiteSpace(str))
                               {
                                   break;
                               }
                               // Inserting at Count - 1 keeps the list's last existing item at the
                               // end. On an empty Items list the index is -1, Insert throws, and
                               // the catch ends the fill.
                               comboBoxColumn.Items.Insert(comboBoxColumn.Items.Count - 1, str);
                               // Recording the type only after a successful insert keeps
                               // _allStepType in step with the combo items.
                               _allStepType.Add(listStep[i].StepTypee);
                               break;
                           }
                       }
                   }
                    //先都设置下，解决早起的step因为特殊性，导致某些值赋值有问题。
                    SetSingleLimit(ref row, listStep, listStep[i], bRefreshWhenCapRateChanged);
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the fill at the current step and is only logged. Rows
                // written so far keep their values.
                LogFile.LogErr(ex.ToString());
            }
            // Runs outside the try, so step IDs are refreshed and _isLoading is lowered after
            // success and after a caught exception alike.
            RefreshStepID();
            _isLoading = false;
        }        
    }
}
