/*
 * Converts step settings between the StepItem model and protocol-buffer messages. ToProtoStepCnd
 * and the ToProto helpers fill message builders from the model and convert values with
 * SystemUnit.ToDisplayValue. StepLimitFromProto, StepCutoffFromProto and StepRecordFromProto go
 * the other way, reading message fields back with SystemUnit.ToBaseValue or ToBaseValueStr.
 * Incoming fields are applied only when their Has flag or list count shows them present, so absent
 * fields keep the model's current values. StepCutoffFromProto writes pulse voltages into
 * Limit.pulseValue only if StepLimitFromProto has already created it, so the order of those two
 * calls decides where pulse voltages land.
 */
using System;
using System.Linq;
using Common;
using StepType = Common.StepType;
using BTSPLUS;
using Google.ProtocolBuffers;
namespace Proto
{
    public partial class ProtoStep
    {
        #region PC转为协议格式
        #region 限制格式加载
        /// <summary>
        /// Adds one TProtoStepCondition to proStepItem.StepConditionList for each condition in
        /// stepItem.Limit.ListCondition, keeping their order. A condition whose expression fails to
        /// compile is logged and left out, while later conditions are still added.
        /// </summary>
        private static void ToProtoStepCnd(TStepInfo.Builder proStepItem, StepItem stepItem)
        {
            foreach (var cnd in stepItem.Limit.ListCondition)
            {
                // A fresh builder per condition keeps fields from one condition from carrying over
                // into the next.
                TProtoStepCondition.Builder conditionItem = TProtoStepCondition.CreateBuilder();
                conditionItem.CmpType = (uint)cnd.ConditionType;
                // Only plain expression conditions, and DBC conditions whose global type is
                // EXPRESSION, carry compiled code. Every other condition type skips compilation
                // and sends no ExpCodeBuf.
                if (cnd.ConditionType == ConditionStep.type.ExpressCondition || (cnd.ConditionType == ConditionStep.type.DBCDataCondition && cnd.GlobleType == ConditionStep.SetType.EXPRESSION ))
                {
                    string strErr = string.Empty;
                    // strErr is passed by ref so that Complit can return the failure reason, which
                    // feeds the log message below.
                    byte[] exCode = ExpressionFile.Complit(cnd.Expression,ref strErr );
                    // A null result means compilation failed. continue skips the Build and Add at
                    // the end of the loop, so the step is sent without this condition rather than
                    // with an empty code buffer.
                    if (exCode == null )
                    {
                        LogFile.LogErr(string.Format("编译表达式{0}：{1}失败，失败原因:{2}", cnd.ExpressionName, cnd.Expression,strErr ));
                        continue;
                    }
                    // ByteString.CopyFrom copies the bytes into an immutable protobuf buffer, so
                    // later changes to exCode do not reach the message.
                    conditionItem.ExpCodeBuf = ByteString.CopyFrom(exCode);
                }
                // The expression name and source text are sent for every condition, even when a
                // compiled buffer was attached above.
                conditionItem.ExpCodeName = cnd.ExpressionName;
                conditionItem.ExpCode = cnd.Expression;
                conditionItem.Func = (uint)cnd.Function;
                conditionItem.ArrayType = (uint)cnd.ArrayType;
                conditionItem.ArrayNum = (uint)cnd.ArrayCount;
                conditionItem.OperatorCondition = (TCndOperator)cnd.CompareType;
                conditionItem.JumpStepNo = (uint)cnd.JumpLine;
                conditionItem.GlobalType = (uint)cnd.GlobleType;
                conditionItem.GlobalUserID = (uint)cnd.GlobleVarUserID;
                conditionItem.GlobalVarID = (uint)cnd.ISGlobleVarID;
                // These condition types send their value as an integer in CmpData. The DBC and
                // wave-fall branches send the raw value as a float in CmpDataF, and all remaining
                // types send it converted to display units.
                if (cnd.ConditionType == ConditionStep.type.NoOperateCondition || cnd.ConditionType == ConditionStep.type.CurrentFlagCondition 
                    || cnd.ConditionType == ConditionStep.type.PositiveCycleIndex
                     || cnd.ConditionType == ConditionStep.type.CycleSurcCondition || cnd.ConditionType == ConditionStep.type.ChAuxCondition)
                {
                    conditionItem.CmpData = BTS.ToUInt32(cnd.Value);
                }
                else if (cnd.ConditionType == ConditionStep.type.DBCDataCondition)
                {
                    conditionItem.CmpDataF = cnd.Value;
                }
                else if (cnd.ConditionType == ConditionStep.type.WaveFallValCondition)
                {
                    conditionItem.CmpDataF = cnd.Value;
                }
                else
                {
                    // The unit comes from the condition type through ConditionStep.UnitIndex, so
                    // adding a new condition type also needs its unit mapping there, or its value
                    // goes out with whatever unit that lookup returns.
                    conditionItem.CmpDataF = SystemUnit.ToDisplayValue(cnd.Value, ConditionStep.UnitIndex(cnd.ConditionType));
                }
                conditionItem.AuxID = (uint)cnd.AuxID;
                // Build freezes the condition before it is appended. Conditions that hit continue
                // above never reach this line.
                proStepItem.StepConditionList.Add(conditionItem.Build());
            }

            foreach (var n2 in stepItem.Telletia.Safe.ListN2Group)
            {
               // N2group
            }
            foreach (var dbc in stepItem.Limit.ListDBC)
            {
                //DBC
            }
        }


        /// <summary>
        /// Copies optional limit fields from a TProtoStepSet into stepItem. Each block runs only
        /// when its field is present. Pulse and slope parsing depends on stepItem.StepTypee, so the
        /// step type must be set before this is called.
        /// </summary>
        private static void StepLimitFromProto(TProtoStepSet pro, StepItem stepItem)
        {
            if (pro.HasCurrent)
            {
                // The wire value is turned into a string and converted to base units with the
                // current unit. The result is kept as a string in the model.
                stepItem.Limit.limitCurr = SystemUnit.ToBaseValueStr(pro.Current.Value.ToString(), Unit.UnitIndex.CurrentIndex);
            }
            if (pro.HasVoltage)
            {
                stepItem.Limit.limitVolt = SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.HasPower)
            {
                stepItem.Limit.limitPow = SystemUnit.ToBaseValueStr(pro.Power.Value.ToString(), Unit.UnitIndex.PowIndex);
            }
            if (pro.HasResistance)
            {
                stepItem.Limit.limitIr = SystemUnit.ToBaseValueStr(pro.Resistance.Value.ToString(), Unit.UnitIndex.ResIndex);
            }
            if (pro.HasCurRange)
            {
                // The current range is scaled by 1000 with no SystemUnit conversion. For example,
                // a wire value of 2 is stored as "2000".
                stepItem.Prt.CurrRange =((pro.CurRange.Value) * 1000).ToString();
            }
            if (pro.HasPressure)
            {
                // Pressure, cycle start, loop count and jump step are copied as text with no unit
                // conversion.
                stepItem.Limit.FormationPressure = pro.Pressure.ToString();
            }
            if (pro.HasCycleStartNo)
            {
                stepItem.Limit.startStepID = pro.CycleStartNo.ToString();
            }
            if (pro.HasCycleLoopCnt)
            {
                stepItem.Limit.cycleCount = pro.CycleLoopCnt.ToString();
            }
            if (pro.HasJempStepNo)
            {
                stepItem.Limit.jumpStepID = pro.JempStepNo.ToString();
            }
            if (pro.HasAuxVol)
            {
                stepItem.Limit.auxLimitVolt = SystemUnit.ToBaseValueStr(pro.AuxVol.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            //脉冲和等斜率
            if (pro.HasPulse)
            {
                // One pulse sub-message serves both pulse and slope steps. The step type already
                // set on stepItem chooses how it is read. For any other step type the pulse data
                // is ignored.
                if (stepItem.StepTypee == StepType.type.Pulse)
                {
                    PulseStep pluse = new PulseStep();
                    pluse.Cycle = pro.Pulse.PulseCycleNum;
                    pluse.PulseType = (PulseStep.type)pro.Pulse.PulseType;
                    foreach (var item in pro.Pulse.PulseContList)
                    {
                        PulseStepItem pulseItem = new PulseStepItem();
                        // The pulse type decides the unit of each amplitude: current for ByCurr,
                        // power for every other pulse type.
                        if (pluse.PulseType == PulseStep.type.ByCurr)
                        {
                            pulseItem.Value = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.CurrentIndex);
                        }
                        else
                        {
                            pulseItem.Value = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.PowIndex);
                        }
                        // Pulse time is converted to base time units and then truncated to int, so
                        // any fractional part is dropped.
                        pulseItem.PulseTime = (int )SystemUnit.ToBaseValue(item.PulseTime, Unit.UnitIndex.TimeIndex);
                        pluse.ListPulse.Add(pulseItem);
                    }
                    // Assigning a new PulseStep replaces any pulse definition already on the step
                    // rather than merging with it.
                    stepItem.Limit.pulseValue = pluse;
                }
                else if (stepItem.StepTypee == StepType.type.SlopeStepType)
                {
                    SlopeStep slopeStep = new SlopeStep();
                    slopeStep.Cycle = pro.Pulse.PulseCycleNum;

                    // Slope types share the wire PulseType field with an offset of 11. For
                    // example, a wire value of 12 becomes SlopeStep.type 1.
                    slopeStep.SlopeType = (SlopeStep.type)(pro.Pulse.PulseType - 11u);
                    foreach (var item in pro.Pulse.PulseContList)
                    {
                        SlopeStepItem slpItem = new SlopeStepItem();
                        // Voltage slopes convert their start and end values with the voltage unit.
                        // All other slope types use the current unit.
                        if (slopeStep.SlopeType == SlopeStep.type.Volt)
                        {
                            slpItem.StartValue = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.VoltIndex);
                            slpItem.EndValue = SystemUnit.ToBaseValue(item.EndValue, Unit.UnitIndex.VoltIndex);
                        }
                        else
                        {
                            slpItem.StartValue = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.CurrentIndex);
                            slpItem.EndValue = SystemUnit.ToBaseValue(item.EndValue, Unit.UnitIndex.CurrentIndex);
                        }
                        // Slope segment time is truncated to uint after conversion to base time
                        // units.
                        slpItem.Time = (uint)SystemUnit.ToBaseValue(item.PulseTime, Unit.UnitIndex.TimeIndex);
                        slopeStep.ListSlopeItem.Add(slpItem);
                    }
                    stepItem.Limit.SlopeValue = slopeStep;
                }
            }
            //仿真步骤
            if (pro.HasSim)
            {
                SimStepParam param = new SimStepParam();
                // The Guid(byte[]) constructor needs exactly 16 bytes and throws ArgumentException
                // for any other length.
                param.GUID = new Guid( pro.Sim.SimGuid.ToByteArray() );
                param.SimMode = (SimStepParam.type)(pro.Sim.SimMode);
                param.SimMult = pro.Sim.SimMult;
                stepItem.Limit.simStep = param;
            }
            //电压表达式
            if (pro.HasVolExpCdtCode)
            {
                // Only the expression's name and source text are restored here, not compiled code.
                // The type is fixed to ExpressCondition and it is marked as a voltage limit.
                ConditionStep cnd = new ConditionStep();
                TProtoExpressionLimit pro2 = pro.VolExpCdtCode;
                cnd.LimitExpressionType = ConditionStep.LimitConditionType.VolLim;
                cnd.ConditionType = ConditionStep.type.ExpressCondition;
                cnd.ExpressionName = pro2.ExpCodeName;
                cnd.Expression = pro2.ExpCode;
                stepItem.Limit.LimitExpression1 = cnd;
            }
            //电流表达式
            if (pro.HasCurExpCdtCode)
            {
                // Same as the voltage expression, but tagged CurrLim and stored in
                // LimitExpression2.
                ConditionStep cnd = new ConditionStep();
                TProtoExpressionLimit pro2 = pro.CurExpCdtCode;
                cnd.LimitExpressionType = ConditionStep.LimitConditionType.CurrLim;
                cnd.ConditionType = ConditionStep.type.ExpressCondition;
                cnd.ExpressionName = pro2.ExpCodeName;
                cnd.Expression = pro2.ExpCode;
                stepItem.Limit.LimitExpression2 = cnd;
            }
            //设备控制
            if (pro.HasCtrlPara)
            {
                // The control type decides which CtrlPara fields are read. A type with no branch
                // below keeps only its ControlType, and every other property stays at its default.
                ControlStep ctrlStep = new ControlStep();
                ctrlStep.ControlType = (ControlStep.CtrlType)pro.CtrlPara.CtrlType;
                if (ctrlStep.ControlType == ControlStep.CtrlType.WaitTime)
                {
                    // Wait time is converted to base time units and truncated to uint.
                    ctrlStep.WaitTime =(uint)SystemUnit.ToBaseValue(pro.CtrlPara.SyncTime, Unit.UnitIndex.TimeIndex);
                }
                //真空控制
                else if (ctrlStep.ControlType == ControlStep.CtrlType.VacuumCtrl)
                {
                    // Both the vacuum level and the valve open and close times are truncated to
                    // uint after conversion.
                    ctrlStep.VacuumValue = (uint)SystemUnit.ToBaseValue(pro.CtrlPara.VaccuumVar, Unit.UnitIndex.VacuumIndex);
                    ctrlStep.VacuumStylee = (ControlStep.VacuumStyle)pro.CtrlPara.VacuumMethod;
                    ctrlStep.VacuumTypee = (ControlStep.VacuumType)pro.CtrlPara.VacuumType;
                    ctrlStep.OpenTime =(uint)SystemUnit.ToBaseValue(pro.CtrlPara.ValveOpenTime, Unit.UnitIndex.TimeIndex);
                    ctrlStep.CloseTime = (uint)SystemUnit.ToBaseValue(pro.CtrlPara.ValveCloseTime, Unit.UnitIndex.TimeIndex);
                }
                //漏气控制
                else if (ctrlStep.ControlType == ControlStep.CtrlType.LeakCtrl)
                {
                    // Leak control reuses VacuumValue, converted with the vacuum unit, to hold the
                    // leak amount.
                    ctrlStep.VacuumValue = (uint)SystemUnit.ToBaseValue(pro.CtrlPara.LeakVar, Unit.UnitIndex.VacuumIndex);
                }
                //压力和温压控制需要进行单位转换（压力0.1Kpa温度0.1℃）
                else if (ctrlStep.ControlType == ControlStep.CtrlType.PressCtrl || ctrlStep.ControlType == ControlStep.CtrlType.PressTempInChamber)
                {
                    // The double cast truncates toward zero before storing as float. For example,
                    // a converted 12.7 is stored as 12.
                    ctrlStep.PressChange =(float) (int)SystemUnit.ToBaseValue(pro.CtrlPara.PressVar, Unit.UnitIndex.PressIndex);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.TempCtrl)
                {
                    ctrlStep.TempCtrl = (int)SystemUnit.ToBaseValue(pro.CtrlPara.TempVar, Unit.UnitIndex.TemperatureIndex);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.PressTemInTank)
                {
                    // The in-tank variant fills both pressure and temperature, truncated the same
                    // way as the branches above.
                    ctrlStep.PressChange = (float)(int)SystemUnit.ToBaseValue(pro.CtrlPara.PressVar, Unit.UnitIndex.PressIndex);
                    ctrlStep.TempCtrl = (int)SystemUnit.ToBaseValue(pro.CtrlPara.TempVar, Unit.UnitIndex.TemperatureIndex);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.Purification || ctrlStep.ControlType == ControlStep.CtrlType.VexTubeSwith)
                {
                    ctrlStep.ModeOpenClose = (ControlStep.ModeOpenCloseType)pro.CtrlPara.ModeOpenClose;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.MainBoardSwitchPolar)
                {
                    ctrlStep.PolarStatusTypee = (ControlStep.PolarStatusType)pro.CtrlPara.PolarStatus ;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.Humidity)
                {
                    // Humidity is scaled by 100 without SystemUnit conversion. For example, 3 is
                    // stored as 300.
                    ctrlStep.HumidityValue = pro.CtrlPara.HumidityVar *100;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.ThicknessSurvey)
                {
                    ctrlStep.ThickAction = (ControlStep.ThicknessAction)pro.CtrlPara.Thickness;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.SendWaterFlow)
                {
                    // Flow is converted with the flow unit and narrowed to float.
                    ctrlStep.Flow = (float)SystemUnit.ToBaseValue(pro.CtrlPara.Flow, Unit.UnitIndex.FlowIndex);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.SoftCutVoc)
                {
                    ctrlStep.Voc = pro.CtrlPara.Voc;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.OCVTest)
                {
                    // Both OCV settings are narrowed to ushort, so wire values above 65535 do not
                    // keep their magnitude.
                    ctrlStep.OcvTestMode = (ushort)pro.CtrlPara.OcvMode;
                    ctrlStep.OcvMaxTestCount=(ushort)pro.CtrlPara.OcvMaxTestCount;
                }
                // The ControlStep is attached only when CtrlPara is present, replacing any earlier
                // control settings.
                stepItem.Limit.ctrlValue = ctrlStep;
            }
            if (pro.HasIsSplitCCCVC)
            {
                // Only the field's presence is checked. The flag is set to true whenever the field
                // exists, whatever its value, and it is never cleared here.
                stepItem.Other.SplitCCCV = true ;
            }
            #region 这是什么
            if (pro.HasPresetReserveTimePause)
            {
                // The reserve pause time is converted with the reserve-time unit and stored as a
                // string in Prt.
                stepItem.Prt.PresetReserveTimePause = SystemUnit.ToBaseValueStr(pro.PresetReserveTimePause.Value.ToString(), Unit.UnitIndex.ReserveTimeIndex);
            }

            if (pro.HasSwitchAuxElectrode)
            {
                // The auxiliary electrode switch value is stored as its text form with no
                // conversion.
                stepItem.Prt.SwitchAuxElectrode =(pro.SwitchAuxElectrode.Value).ToString ();
            }
            #endregion

            //潜液泵温控参数
            if (pro.HasWaterCooler)
            {
                // A new WaterCoolerParam replaces any previous one. Temperature is unit-converted,
                // while flow is only scaled by 100.
                stepItem.Limit.WaterCooler = new WaterCoolerParam();
                stepItem.Limit.WaterCooler.Temp = SystemUnit.ToBaseValue(pro.WaterCooler.Temp,Unit.UnitIndex.TemperatureIndex );
                stepItem.Limit.WaterCooler.Flow = (pro.WaterCooler.Flow * 100);
            }
            // 跟随电源控制步骤
            if (pro.HasFollowParam)
            {
                // Follow-step limits are stored as plain strings of the wire values, with no unit
                // conversion.
                FollowStep step = new FollowStep();
                step.FolType = (FollowStep.FollowType)pro.FollowParam.FollowType;
                step.SigGlobal = pro.FollowParam.DBCGlobalID;
                step.OutputMax =pro.FollowParam.MaxValue.ToString ();
                step.OutputMin = pro.FollowParam.MinValue.ToString();
                step.Cutoff = pro.FollowParam.CutoffValue.ToString();
                step.CutoffDeviation = pro.FollowParam.DiffValue.ToString();
                // The wire unit is one-based and the model index is zero-based. For example,
                // MsgUnit 1 gives UnitIndex 0, and MsgUnit 0 gives -1 because the subtraction
                // happens after the int cast.
                step.UnitIndex= (int) pro.FollowParam.MsgUnit-1;
                stepItem.Limit.followValue = step;
            }
            // 电池管理系统相关步骤
            if (pro.BmsLimitCount > 0)
            {
                stepItem.Limit.BmsLimit = new BmsLimitParam();
                foreach (TProtoBmsLimit limit in pro.BmsLimitList )
                {
                    SignalLimit signalLimit = new SignalLimit();
                    signalLimit.LimitType = (FollowStep.FollowType)(limit.LimitType);
                    signalLimit.SigGlobal = limit.DBCGlobalID;
                    // Uses the same one-based to zero-based unit shift as the follow step above.
                    signalLimit.UnitIndex = (int)limit.MsgUnit - 1;
                    // IsAbs is narrowed to a byte before being stored as AbsCmp.
                    signalLimit.AbsCmp =(byte) limit.IsAbs;
                    signalLimit.CmpType = (CompareBase.compareType)limit.Comparison;
                    stepItem.Limit.BmsLimit.ListSigLimit.Add(signalLimit);
                }
            }
        }
        #region 截至信息
        /// <summary>
        /// Copies optional cutoff fields into stepItem. Most values go to Limit, but for pulse
        /// steps the voltage bounds go to the PulseStep, and the before-start flag goes to
        /// Telletia.Whole.
        /// </summary>
        private static void StepCutoffFromProto(TProtoStepCutoff pro, StepItem stepItem)
        {
            if (pro.HasCurrent)
            {
                stepItem.Limit.cutoffCurr = SystemUnit.ToBaseValueStr(pro.Current.Value.ToString(), Unit.UnitIndex.CurrentIndex);
            }
            if (pro.HasVoltage)
            {
                //脉冲界面的截至电压与步骤条件截至电压不是一个
                if (stepItem.StepTypee == StepType.type.Pulse && stepItem.Limit.pulseValue != null)
                {
                    stepItem.Limit.pulseValue.VoltH = SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.VoltIndex);

                }
                else
                {
                    stepItem.Limit.cutoffVolt = SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.VoltIndex);

                }

            }
            if (pro.HasTime)
            {
                // Time, capacity and energy cutoffs are stored in the limit* fields of Limit, each
                // converted with its own unit.
                stepItem.Limit.limitTime = SystemUnit.ToBaseValueStr(pro.Time.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasCapacity)
            {
                stepItem.Limit.limitCap = SystemUnit.ToBaseValueStr(pro.Capacity.Value.ToString(), Unit.UnitIndex.CapIndex);
            }
            if (pro.HasEnergy)
            {
                stepItem.Limit.limitEng = SystemUnit.ToBaseValueStr(pro.Energy.Value.ToString(), Unit.UnitIndex.EnergyIndex);
            }
            if (pro.HasDetalVol)
            {
                stepItem.Limit.cutoffDV = SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            //脉冲界面的截至电压 （下线）
            if (pro.HasPulseVolLower && stepItem.StepTypee == StepType.type.Pulse && stepItem.Limit.pulseValue != null)
            {
                stepItem.Limit.pulseValue.VoltL = SystemUnit.ToBaseValueStr(pro.PulseVolLower.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            //非表达式的电压截至 在步骤第一次执行时不执行截至条件
            if (pro.HasVolBefStart)
            {
                // Only presence matters here: the field sets the flag to "1" and never clears it.
                stepItem.Telletia.Whole.cutoffVoltBeginStep = "1";
            }
            if (pro.HasAuxTempUpper)
            {
                stepItem.Limit.auxLimitTempH = SystemUnit.ToBaseValueStr(pro.AuxTempUpper.Value.ToString(), Unit.UnitIndex.TemperatureIndex);
            }
            if (pro.HasAuxTempLower)
            {
                stepItem.Limit.auxLimitTempL = SystemUnit.ToBaseValueStr(pro.AuxTempLower.Value.ToString(), Unit.UnitIndex.TemperatureIndex);
            }
            if (pro.HasAuxVolUpper)
            {
                stepItem.Limit.auxLimitVoltH = SystemUnit.ToBaseValueStr(pro.AuxVolUpper.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.HasAuxVolLower)
            {
                stepItem.Limit.auxLimitVoltL = SystemUnit.ToBaseValueStr(pro.AuxVolLower.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.HasSOCCutOff)
            {
                // The SOC cutoff is copied as text with no unit conversion.
                stepItem.Limit.cutoffSOC = pro.SOCCutOff.Value.ToString();
            }
        }
        #endregion
        #region 记录信息  out [stepItem]
        /// <summary>
        /// Fills the step's record settings. It first delegates the shared interval and delta
        /// fields to the Prt overload, then sets the stop, protect, pause and finish times and
        /// intervals, and finally the segment records.
        /// </summary>
        private static void StepRecordFromProto(TProtoStepRecord pro, StepItem stepItem)
        {
            // Calls the StepPrtItem overload below, which is chosen by the type of the second
            // argument. It is not a recursive call.
            StepRecordFromProto(pro, stepItem.Prt);
            if (pro.HasStopTime)
            {
                stepItem.Telletia.Whole.recordWhenStop = SystemUnit.ToBaseValueStr(pro.StopTime.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasProtectTime)
            {
                stepItem.Telletia.Whole.recordWhenPrt = SystemUnit.ToBaseValueStr(pro.ProtectTime.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasPauseTime)
            {
                stepItem.Telletia.Whole.recordWhenPause = SystemUnit.ToBaseValueStr(pro.PauseTime.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasFinishTime)
            {
                stepItem.Telletia.Whole.recordWhenFinish = SystemUnit.ToBaseValueStr(pro.FinishTime.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasStopInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenStop = SystemUnit.ToBaseValueStr(pro.StopInterval.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasProtectInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenPrt = SystemUnit.ToBaseValueStr(pro.ProtectInterval.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasPauseInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenPause = SystemUnit.ToBaseValueStr(pro.PauseInterval.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasFinishInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenFinish = SystemUnit.ToBaseValueStr(pro.FinishInterval.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            // Only the first three segments map to record1 to record3. Any further segments are
            // ignored, and record slots beyond the received count keep their previous values.
            for (int i = 0; i < pro.SegList.Count(); i++)
            {
                if (i == 0)
                {
                    stepItem.Limit.record1 = StepDetalRecordFromProto(pro.SegList[i]);
                }

                if (i == 1)
                {
                    stepItem.Limit.record2 = StepDetalRecordFromProto(pro.SegList[i]);
                }

                if (i == 2)
                {
                    stepItem.Limit.record3 = StepDetalRecordFromProto(pro.SegList[i]);
                }
            }
        }
        /// <summary>
        /// Fills the record interval, delta current and voltage, up to three plateau voltages, and
        /// the auxiliary voltage and temperature on a StepPrtItem.
        /// </summary>
        private static void StepRecordFromProto(TProtoStepRecord pro, StepPrtItem Prt)
        {
            if (pro.HasInterval)
            {
                Prt.recordTime = SystemUnit.ToBaseValueStr(pro.Interval.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasDetalCur)
            {
                Prt.recordCurr = SystemUnit.ToBaseValueStr(pro.DetalCur.Value.ToString(), Unit.UnitIndex.CurrentIndex);
            }
            if (pro.HasDetalVol)
            {
                Prt.recordVolt = SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            // Plateau voltages fill platVolt1 to platVolt3 in list order. For example, a
            // two-element list sets platVolt1 and platVolt2 and leaves platVolt3 unchanged.
            if (pro.PlatVolList.Count > 0)
            {
                Prt.platVolt1 = SystemUnit.ToBaseValueStr(pro.PlatVolList[0].ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.PlatVolList.Count > 1)
            {
                Prt.platVolt2 = SystemUnit.ToBaseValueStr(pro.PlatVolList[1].ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.PlatVolList.Count > 2)
            {
                Prt.platVolt3 = SystemUnit.ToBaseValueStr(pro.PlatVolList[2].ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.HasAuxVol)
            {
                Prt.auxRecordVolt = SystemUnit.ToBaseValueStr(pro.AuxVol.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.HasAuxTemp)
            {
                Prt.auxRecordTemp = SystemUnit.ToBaseValueStr(pro.AuxTemp.Value.ToString(), Unit.UnitIndex.TemperatureIndex);
            }
        }
        /// <summary>
        /// Builds a new RecordStep from one segment. The record type is picked by precedence: time
        /// bounds, then voltage bounds, then current bounds. For example, a segment with both
        /// TimeUpper and VolUpper becomes a Time record and its VolUpper is ignored. With no bounds
        /// at all, RecordType keeps its default.
        /// </summary>
        private static RecordStep StepDetalRecordFromProto(TProtoSegRecord pro)
        {
            RecordStep record = new RecordStep();
            if (pro.HasTimeUpper || pro.HasTimeLower)
            {
                record.RecordType = RecordStep.type.Time;
                if (pro.HasTimeUpper)
                {
                    record.Upper = SystemUnit.ToBaseValueStr(pro.TimeUpper.Value.ToString(), Unit.UnitIndex.TimeIndex);
                }
                if (pro.HasTimeLower)
                {
                    record.Low = SystemUnit.ToBaseValueStr(pro.TimeLower.Value.ToString(), Unit.UnitIndex.TimeIndex);
                }
            }
            else if (pro.HasVolUpper || pro.HasVolLower)
            {
                record.RecordType = RecordStep.type.DetalVolt;
                if (pro.HasVolUpper)
                {
                    record.Upper = SystemUnit.ToBaseValueStr(pro.VolUpper.Value.ToString(), Unit.UnitIndex.VoltIndex);
                }
                if (pro.HasVolLower)
                {
                    record.Low = SystemUnit.ToBaseValueStr(pro.VolLower.Value.ToString(), Unit.UnitIndex.VoltIndex);
                }
            }
            else if (pro.HasCurUpper || pro.HasCurLower)
            {
                record.RecordType = RecordStep.type.DetalCurr;
                if (pro.HasCurUpper)
                {
                    record.Upper = SystemUnit.ToBaseValueStr(pro.CurUpper.Value.ToString(), Unit.UnitIndex.CurrentIndex);
                }
                if (pro.HasCurLower)
                {
                    record.Low = SystemUnit.ToBaseValueStr(pro.CurLower.Value.ToString(), Unit.UnitIndex.CurrentIndex);
                }
            }
            // The interval and delta items are read independently of the chosen type, so a record
            // can carry several of them. Each is created only when its field is present, and
            // otherwise stays as RecordStep initialises it.
            if (pro.HasInterval)
            {
                record.TimeRecord = new RecordStepItem();
                record.TimeRecord.Value = SystemUnit.ToBaseValue(pro.Interval.Value.ToString(), Unit.UnitIndex.TimeIndex);
            }
            if (pro.HasDetalVol)
            {
                record.VoltRecord = new RecordStepItem();
                record.VoltRecord.Value = SystemUnit.ToBaseValue(pro.DetalVol.Value.ToString(), Unit.UnitIndex.VoltIndex);
            }
            if (pro.HasDetalCur)
            {
                record.CurrRecord = new RecordStepItem();
                record.CurrRecord.Value = SystemUnit.ToBaseValue(pro.DetalCur.Value.ToString(), Unit.UnitIndex.CurrentIndex);
            }
            return record;
        }
        #endregion
        #endregion
        #region 辅助函数
        /// <summary>
        /// Appends one TProtoBiasDeviateCond per adjacent-voltage-drop entry, but only for CCChg
        /// steps that have at least one entry. Other steps add nothing to the builder.
        /// </summary>
        private static void ToProtoAdjacentVoltDrop(StepItem stepItem, TProtoStepProtect.Builder build)
        {
            if (stepItem.StepTypee == StepType.type.CCChg && stepItem.Telletia.CCChg.ListAdjacentVoltDrop.Count > 0)
            {
                foreach (var volt in stepItem.Telletia.CCChg.ListAdjacentVoltDrop)
                {
                    TProtoBiasDeviateCond.Builder condition = TProtoBiasDeviateCond.CreateBuilder();

                    TProtoBiasDeviate.Builder deviate = TProtoBiasDeviate.CreateBuilder();
                    // The lower and upper bounds are converted with the capacity unit, while the
                    // delta is converted with the voltage unit.
                    deviate.ValueLower = (float)SystemUnit.ToDisplayValue(volt.Low, Unit.UnitIndex.CapIndex);
                    deviate.ValueUpper = (float)SystemUnit.ToDisplayValue(volt.Upper, Unit.UnitIndex.CapIndex);
                    deviate.DetalValue = (float)SystemUnit.ToDisplayValue(volt.Value, Unit.UnitIndex.VoltIndex);
                    condition.BiasDeviate = deviate.Build();
                    // ErrCount is wrapped in a UInt32Value, so it is always marked present on the
                    // wire, even when it is zero.
                    condition.ErrCount = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)volt.ErrCount).Build();
                    // TimeInterval is sent without unit conversion, as FromProtoAdjacentVoltDrop
                    // reads it back; a blank value leaves the field unset.
                    if (!string.IsNullOrWhiteSpace(volt.TimeInterval))
                    {
                        // double.Parse throws FormatException on text that is not numeric, and it
                        // reads the text using the current culture.
                        condition.TimeInterval = google.protobuf.UInt32Value.CreateBuilder().SetValue(BTS.ToUInt32(double.Parse(volt.TimeInterval))).Build();
                    }

                    build.AdjacentVoltDropList.Add(condition.Build());
                }
            }
        }

        /// <summary>
        /// Appends each non-blank TimeInterval of the three wave sections, converted to display
        /// time, in order. Skipped sections leave no gap. For example, if wave1 is blank, wave2's
        /// interval lands at index 0.
        /// </summary>
        private static void ToProtoStepPrtErrTimeInterval(TelletiaWaveSectionPrt wave1, TelletiaWaveSectionPrt wave2, TelletiaWaveSectionPrt wave3, Google.ProtocolBuffers.Collections.IPopsicleList<uint> listValue)
        {
            if (wave1 != null && !string.IsNullOrWhiteSpace(wave1.TimeInterval))
            {
                listValue.Add(BTS.ToUInt32(SystemUnit.ToDisplayValue(wave1.TimeInterval, Unit.UnitIndex.TimeIndex)));
            }
            if (wave2 != null && !string.IsNullOrWhiteSpace(wave2.TimeInterval))
            {
                listValue.Add(BTS.ToUInt32(SystemUnit.ToDisplayValue(wave2.TimeInterval, Unit.UnitIndex.TimeIndex)));
            }
            if (wave3 != null && !string.IsNullOrWhiteSpace(wave3.TimeInterval))
            {
                listValue.Add(BTS.ToUInt32(SystemUnit.ToDisplayValue(wave3.TimeInterval, Unit.UnitIndex.TimeIndex)));
            }
        }

        /// <summary>
        /// Builds a speed setting from a voltage-section protection. Each value is cast to float
        /// before conversion, and the interval is truncated to uint.
        /// </summary>
        private static TProtoSpeedSetting ToProtoVoltSpeed(TelletiaVoltSectionPrt prt)
        {
            TProtoSpeedSetting.Builder setting = TProtoSpeedSetting.CreateBuilder();

            setting.ValueLower = (float)SystemUnit.ToDisplayValue((float)prt.Low, Unit.UnitIndex.VoltIndex);
            setting.ValueUpper = (float)SystemUnit.ToDisplayValue((float)prt.Upper, Unit.UnitIndex.VoltIndex);
            setting.TimeInterval = (uint)SystemUnit.ToDisplayValue((float)prt.Interval, Unit.UnitIndex.TimeIndex);
            // The comparison enum is sent as its numeric value.
            setting.Opration = (uint)prt.Compare;
            setting.DetalValue = (float)SystemUnit.ToDisplayValue((float)prt.Value, Unit.UnitIndex.VoltIndex);

            return setting.Build();
        }
        /// <summary>
        /// Builds a bias-deviation message. The caller chooses the unit of the delta through
        /// uDetal, while the lower and upper bounds always use the capacity unit.
        /// </summary>
        private static TProtoBiasDeviate ToProtoWaveBias(TelletiaWaveSectionPrt prt, Unit.UnitIndex uDetal)
        {
            TProtoBiasDeviate.Builder setting = TProtoBiasDeviate.CreateBuilder();
            setting.ValueLower = (float)SystemUnit.ToDisplayValue(prt.Low, Unit.UnitIndex.CapIndex);
            setting.ValueUpper = (float)SystemUnit.ToDisplayValue(prt.Upper, Unit.UnitIndex.CapIndex);
            setting.DetalValue = (float)SystemUnit.ToDisplayValue(prt.Value, uDetal);
            return setting.Build();
        }
        #endregion
        #endregion
    }
}
