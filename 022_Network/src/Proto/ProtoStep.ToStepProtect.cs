/*
 * Copies protection settings and step conditions from received protocol message objects into the
 * step model. Optional scalar fields are copied only when the message's Has flag is set, so an
 * absent field keeps whatever the target already held; repeated fields are walked in list order.
 * Most numbers pass through SystemUnit.ToBaseValue with a unit index chosen per field (time,
 * voltage or capacity) before being stored, many of them as strings. The helpers share no state:
 * each writes only into the StepPrtItem or StepItem it is given, or returns a new section object.
 */
using BTSPLUS;
using Common;
using StepType = Common.StepType;

namespace Proto {
    public partial class ProtoStep {
        /// <summary>
        /// Fills the pop-up protection fields of prt. Time delays and limits go through the Time
        /// unit and capacity changes through Cap, and each converted number is stored with
        /// ToString; a field missing from the message leaves the old text in prt.
        /// </summary>
        private static void FromProtoPopUp(StepPrtItem prt, TProtoStepProtect pro) {
            bool hasStepStartVoltDelay = pro.HasStepStartVoltDelay;
            if (hasStepStartVoltDelay) {
                prt.StepStartVoltDelay = SystemUnit.ToBaseValue((float)pro.StepStartVoltDelay.Value, Unit.UnitIndex.Time).ToString();
            }
            bool hasStepStartCurrDelay = pro.HasStepStartCurrDelay;
            if (hasStepStartCurrDelay) {
                prt.StepStartCurrDelay = SystemUnit.ToBaseValue((float)pro.StepStartCurrDelay.Value, Unit.UnitIndex.Time).ToString();
            }
            bool hasChgDchgTimePrt = pro.HasChgDchgTimePrt;
            if (hasChgDchgTimePrt) {
                prt.ChgDchgTimePrt = SystemUnit.ToBaseValue((float)pro.ChgDchgTimePrt.Value, Unit.UnitIndex.Time).ToString();
            }
            bool hasChgDchgStartVoltRate = pro.HasChgDchgStartVoltRate;
            // One message entry carries both a time and a voltage, so it fills two properties,
            // each converted with its own unit.
            if (hasChgDchgStartVoltRate) {
                prt.ChgDchgStartVoltRate = SystemUnit.ToBaseValue(pro.ChgDchgStartVoltRate.Time, Unit.UnitIndex.Time).ToString();
                prt.ChgDchgStartVoltRateVolt = SystemUnit.ToBaseValue(pro.ChgDchgStartVoltRate.Volt, Unit.UnitIndex.Volt).ToString();
            }
            bool hasCycleCCapChange = pro.HasCycleCCapChange;
            if (hasCycleCCapChange) {
                prt.CycleCCapChange = SystemUnit.ToBaseValue(pro.CycleCCapChange.Cap, Unit.UnitIndex.Cap).ToString();
            }
            bool hasCycleDCapChange = pro.HasCycleDCapChange;
            if (hasCycleDCapChange) {
                prt.CycleDCapChange = SystemUnit.ToBaseValue(pro.CycleDCapChange.Cap, Unit.UnitIndex.Cap).ToString();
            }
            bool hasCycleEndCCap = pro.HasCycleEndCCap;
            if (hasCycleEndCCap) {
                prt.CycleEndCCap = SystemUnit.ToBaseValue(pro.CycleEndCCap.Cap, Unit.UnitIndex.Cap).ToString();
            }
            bool hasCycleCapStatisticsEnable = pro.HasCycleCapStatisticsEnable;
            if (hasCycleCapStatisticsEnable) {
                // The wire number is cast straight to the enum, so both sides must number the
                // values alike; a number with no matching member still casts without error and
                // yields an unnamed enum value.
                prt.CycleCapEnable = new CycleCapEnableType {
                    T = (CycleCapEnableType.Type)pro.CycleCapStatisticsEnable.Value
                };
            }
        }

        /// <summary>
        /// Copies the capacity-count enable flag by the same direct enum cast, and the remark text
        /// as it arrives, with no unit conversion.
        /// </summary>
        private static void FromProtoWxCapEnable(StepPrtItem prt, TProtoStepProtect pro) {
            bool hasCapStatisticsEnable = pro.HasCapStatisticsEnable;
            if (hasCapStatisticsEnable) {
                prt.CapCountEnable = new CapCountEnableType {
                    T = (CapCountEnableType.Type)pro.CapStatisticsEnable.Value
                };
            }
            bool hasRemark = pro.HasRemark;
            if (hasRemark) {
                prt.Remark = pro.Remark.Value;
            }
        }

        /// <summary>
        /// Spreads three repeated interval lists onto the step's numbered bias slots by position:
        /// entry 0 goes to slot 1, entry 1 to slot 2 and entry 2 to slot 3, while later entries are
        /// converted but not stored. StepTypee picks the slots: voltage-descend entries reach the
        /// voltWaveBias slots of CC or CCCV charge steps, voltage-rise entries the CV currWaveBias
        /// slots, and current-rise entries the currWaveBias slots of CV or CCCV steps. Null slots
        /// and other step types are skipped.
        /// </summary>
        private static void FromProtoStepPrtErrTimeInterval(StepItem stepItem, TProtoStepProtect pro) {
            int index = 0;
            foreach(uint rawInterval in pro.VolDescendAbnormalList) {
                // Each raw interval is widened to float, converted as a time, and turned back into
                // an unsigned integer before being written as text.
                uint voltDescendInterval = BTS.ToUInt32(SystemUnit.ToBaseValue((float)rawInterval, Unit.UnitIndex.Time));
                bool isCCChg = stepItem.StepTypee == StepType.type.CCChgtype;
                if (isCCChg) {
                    bool hasCCBias1 = index == 0 && stepItem.Telletia.CCChg.voltWaveBias1 != null;
                    if (hasCCBias1) {
                        stepItem.Telletia.CCChg.voltWaveBias1.TimeInterval = voltDescendInterval.ToString();
                    }
                    bool hasCCBias2 = index == 1 && stepItem.Telletia.CCChg.voltWaveBias2 != null;
                    if (hasCCBias2) {
                        stepItem.Telletia.CCChg.voltWaveBias2.TimeInterval = voltDescendInterval.ToString();
                    }
                    bool hasCCBias3 = index == 2 && stepItem.Telletia.CCChg.voltWaveBias3 != null;
                    if (hasCCBias3) {
                        stepItem.Telletia.CCChg.voltWaveBias3.TimeInterval = voltDescendInterval.ToString();
                    }
                } else {
                    bool isCCCVChg = stepItem.StepTypee == StepType.type.CCCVChgtype;
                    if (isCCCVChg) {
                        bool hasCCCVBias1 = index == 0 && stepItem.Telletia.CCCVChg.voltWaveBias1 != null;
                        if (hasCCCVBias1) {
                            stepItem.Telletia.CCCVChg.voltWaveBias1.TimeInterval = voltDescendInterval.ToString();
                        }
                        bool hasCCCVBias2 = index == 1 && stepItem.Telletia.CCCVChg.voltWaveBias2 != null;
                        if (hasCCCVBias2) {
                            stepItem.Telletia.CCCVChg.voltWaveBias2.TimeInterval = voltDescendInterval.ToString();
                        }
                        bool hasCCCVBias3 = index == 2 && stepItem.Telletia.CCCVChg.voltWaveBias3 != null;
                        if (hasCCCVBias3) {
                            stepItem.Telletia.CCCVChg.voltWaveBias3.TimeInterval = voltDescendInterval.ToString();
                        }
                    }
                }

                // The counter advances for every entry, matched or not, so the slot number always
                // follows the entry's position in the list.
                index++;
            }

            // Reset so the next list is numbered from zero on its own.
            index = 0;
            // For a CV charge step this loop and the current-rise loop below write the same
            // currWaveBias slots, and the current-rise loop runs second, so at a shared position
            // its value is the one that remains. Example: voltage-rise [10] and current-rise [20]
            // leave currWaveBias1 holding the converted 20.
            foreach (uint rawInterval in pro.VolRiseAbnormalList) {
                uint voltRiseInterval = BTS.ToUInt32(SystemUnit.ToBaseValue((float)rawInterval, Unit.UnitIndex.Time));
                bool isCVChg = stepItem.StepTypee == StepType.type.CVChgtype;
                if (isCVChg) {
                    bool hasCVBias1 = index == 0 && stepItem.Telletia.CVChg.currWaveBias1 != null;
                    if (hasCVBias1) {
                        stepItem.Telletia.CVChg.currWaveBias1.TimeInterval = voltRiseInterval.ToString();
                    }

                    bool hasCVBias2 = index == 1 && stepItem.Telletia.CVChg.currWaveBias2 != null;
                    if (hasCVBias2) {
                        stepItem.Telletia.CVChg.currWaveBias2.TimeInterval = voltRiseInterval.ToString();
                    }

                    bool hasCVBias3 = index == 2 && stepItem.Telletia.CVChg.currWaveBias3 != null;
                    if (hasCVBias3) {
                        stepItem.Telletia.CVChg.currWaveBias3.TimeInterval = voltRiseInterval.ToString();
                    }
                }

                index++;
            }

            index = 0;
            foreach (uint rawInterval in pro.CurRiseAbnormalList) {
                uint currRiseInterval = BTS.ToUInt32(SystemUnit.ToBaseValue((float)rawInterval, Unit.UnitIndex.Time));
                bool isCVChg = stepItem.StepTypee == StepType.type.CVChgtype;
                if (isCVChg) {
                    bool hasCVBias1 = index == 0 && stepItem.Telletia.CVChg.currWaveBias1 != null;
                    if (hasCVBias1) {
                        stepItem.Telletia.CVChg.currWaveBias1.TimeInterval = currRiseInterval.ToString();
                    }

                    bool hasCVBias2 = index == 1 && stepItem.Telletia.CVChg.currWaveBias2 != null;
                    if (hasCVBias2) {
                        stepItem.Telletia.CVChg.currWaveBias2.TimeInterval = currRiseInterval.ToString();
                    }

                    bool hasCVBias3 = index == 2 && stepItem.Telletia.CVChg.currWaveBias3 != null;
                    if (hasCVBias3) {
                        stepItem.Telletia.CVChg.currWaveBias3.TimeInterval = currRiseInterval.ToString();
                    }
                } else {
                    bool isCCCVChg = stepItem.StepTypee == StepType.type.CCCVChgtype;
                    if (isCCCVChg) {
                        bool hasCCCVBias1 = index == 0 && stepItem.Telletia.CCCVChg.currWaveBias1 != null;
                        if (hasCCCVBias1) {
                            stepItem.Telletia.CCCVChg.currWaveBias1.TimeInterval = currRiseInterval.ToString();
                        }

                        bool hasCCCVBias2 = index == 1 && stepItem.Telletia.CCCVChg.currWaveBias2 != null;
                        if (hasCCCVBias2) {
                            stepItem.Telletia.CCCVChg.currWaveBias2.TimeInterval = currRiseInterval.ToString();
                        }

                        bool hasCCCVBias3 = index == 2 && stepItem.Telletia.CCCVChg.currWaveBias3 != null;
                        if (hasCCCVBias3) {
                            stepItem.Telletia.CCCVChg.currWaveBias3.TimeInterval = currRiseInterval.ToString();
                        }
                    }
                }

                index++;
            }
        }

        /// <summary>
        /// Channel count and timeout are copied as text straight from the message, without the time
        /// conversion used for the other intervals.
        /// </summary>
        private static void FromProtoTailBattery(StepItem stepItem, TProtoStepProtect pro) {
            bool hasTailBattery = pro.HasTailBattery;
            if (hasTailBattery) {
                stepItem.Telletia.Whole.TailBatteryCount = pro.TailBattery.FinishedChlCount.ToString();
                stepItem.Telletia.Whole.TailBatteryTimeOut = pro.TailBattery.TimeOut.ToString();
            }
        }

        /// <summary>
        /// The BMS communication error value is copied unchanged into the limit parameter.
        /// </summary>
        private static void FromProtoBMSCommunicationErr(StepItem stepItem, TProtoStepProtect pro) {
            bool hasBMSCommunicationErr = pro.HasBMSCommunicationErr;
            if (hasBMSCommunicationErr) {
                stepItem.Limit.BmsPrtValue.ParaValue = pro.BMSCommunicationErr.Value;
            }
        }

        /// <summary>
        /// Appends one section per adjacent-voltage-drop entry to the CC charge list whatever the
        /// step type; the list is not cleared here, so a second call on the same step adds the
        /// entries again. Bounds use the Cap unit and the drop value uses Volt, while the error
        /// count and interval are copied without conversion.
        /// </summary>
        private static void FromProtoAdjacentVoltDrop(StepItem stepItem, TProtoStepProtect pro) {
            foreach(TProtoBiasDeviateCond tprotoBiasDeviateCond in pro.AdjacentVoltDropList) {
                TelletiaWaveSectionPrt telletiaWaveSectionPrt = new TelletiaWaveSectionPrt();
                telletiaWaveSectionPrt.Low = SystemUnit.ToBaseValue(tprotoBiasDeviateCond.BiasDeviate.ValueLower, Unit.UnitIndex.Cap);
                telletiaWaveSectionPrt.Upper = SystemUnit.ToBaseValue(tprotoBiasDeviateCond.BiasDeviate.ValueUpper, Unit.UnitIndex.Cap);
                telletiaWaveSectionPrt.Value = (float)SystemUnit.ToBaseValue(tprotoBiasDeviateCond.BiasDeviate.DetalValue, Unit.UnitIndex.Volt);
                telletiaWaveSectionPrt.ErrCount = (int)tprotoBiasDeviateCond.ErrCount.Value;
                telletiaWaveSectionPrt.TimeInterval = tprotoBiasDeviateCond.TimeInterval.Value.ToString();
                stepItem.Telletia.CCChg.ListAdjacentVoltDrop.Add(telletiaWaveSectionPrt);
            }
        }

        /// <summary>
        /// Builds a voltage-speed section: bounds and delta go through the Volt unit and the
        /// interval through Time, and the BTS integer conversions turn the results into the target
        /// field types. The operation number is cast directly to CompareType.
        /// </summary>
        private static TelletiaVoltSectionPrt FromProtoVoltSpeed(TProtoSpeedSetting pro) {
            return new TelletiaVoltSectionPrt {
                Low = BTS.ToInt32(SystemUnit.ToBaseValue(pro.ValueLower, Unit.UnitIndex.Volt)),
                Upper = BTS.ToInt32(SystemUnit.ToBaseValue(pro.ValueUpper, Unit.UnitIndex.Volt)),
                Interval = BTS.ToUInt32(SystemUnit.ToBaseValue((float)pro.TimeInterval, Unit.UnitIndex.Time)),
                Compare = (TelletiaVoltSectionPrt.CompareType)pro.Opration,
                Value = BTS.ToUInt32(SystemUnit.ToBaseValue(pro.DetalValue, Unit.UnitIndex.Volt))
            };
        }

        /// <summary>
        /// Bounds always use the Cap unit, while the caller picks the unit for the delta through
        /// uDetal, so one message shape can describe either a voltage or a current bias. Only Low,
        /// Upper and Value are set; the other fields keep what the constructor gives them.
        /// </summary>
        private static TelletiaWaveSectionPrt FromProtoWaveBias(TProtoBiasDeviate pro, Unit.UnitIndex uDetal) {
            return new TelletiaWaveSectionPrt {
                Low = SystemUnit.ToBaseValue(pro.ValueLower, Unit.UnitIndex.Cap),
                Upper = SystemUnit.ToBaseValue(pro.ValueUpper, Unit.UnitIndex.Cap),
                Value = (float)SystemUnit.ToBaseValue(pro.DetalValue, uDetal)
            };
        }

        /// <summary>
        /// Turns each step condition of the message into a ConditionStep, casting its numeric codes
        /// directly to the matching enums, and chooses how to read the compare value from the
        /// condition type.
        /// </summary>
        private static void FromProtoStepCnd(TStepInfo proStep, StepItem stepItem) {
            foreach(TProtoStepCondition tprotoStepCondition in proStep.StepConditionList) {
                ConditionStep conditionStep = new ConditionStep();
                conditionStep.ConditionType = (ConditionStep.type)tprotoStepCondition.CmpType;
                conditionStep.ExpressionName = tprotoStepCondition.ExpCodeName;
                conditionStep.Expression = tprotoStepCondition.ExpCode;
                conditionStep.ArrayType = (ushort)tprotoStepCondition.ArrayType;
                conditionStep.ArrayCount = (byte)tprotoStepCondition.ArrayNum;
                conditionStep.CompareType = (CompareBase.compareType)tprotoStepCondition.OperatorCondition;
                conditionStep.JumpLine = (ConditionStep.jumpType)tprotoStepCondition.JumpStepNo;
                conditionStep.GlobleType = (ConditionStep.SetType)tprotoStepCondition.GlobalType;
                conditionStep.GlobleVarUserID = (Expression.ValueType)tprotoStepCondition.GlobalUserID;
                conditionStep.ISGlobleVarID = (Expression.ValueType)tprotoStepCondition.GlobalVarID;
                conditionStep.AuxID = (int)tprotoStepCondition.AuxID;
                // Event conditions carry their compare value in the integer CmpData field; every
                // other type reads the float CmpDataF.
                bool isEventCondition = conditionStep.ConditionType == ConditionStep.type.AuxEvent || conditionStep.ConditionType == ConditionStep.type.AstChgStartEvent || conditionStep.ConditionType == ConditionStep.type.AstIndirectEvent || conditionStep.ConditionType == ConditionStep.type.AstOutputEnableEvent || conditionStep.ConditionType == ConditionStep.type.AstDisEnEvent;
                if (isEventCondition) {
                    conditionStep.Value = (double)tprotoStepCondition.CmpData;
                } else {
                    // SmbCtrlAux and VarExpvalue values are kept as sent; every other non-event
                    // type is converted with the unit that ConditionStep.UnitIndex gives for that
                    // type.
                    bool isNotSmbCtrlAux = conditionStep.ConditionType != ConditionStep.type.SmbCtrlAux;
                    if (isNotSmbCtrlAux) {
                        bool isVarExpValue = conditionStep.ConditionType == ConditionStep.type.VarExpvalue;
                        if (isVarExpValue) {
                            conditionStep.Value = tprotoStepCondition.CmpDataF;
                        } else {
                            conditionStep.Value = SystemUnit.ToBaseValue(tprotoStepCondition.CmpDataF, ConditionStep.UnitIndex(conditionStep.ConditionType));
                        }
                    } else {
                        conditionStep.Value = tprotoStepCondition.CmpDataF;
                    }
                }

                // UserCmd and SmbAuxCmd conditions are built but not added to the step's limit
                // list; every other condition is appended in message order.
                bool addToLimit = conditionStep.ConditionType != ConditionStep.type.UserCmd && conditionStep.ConditionType != ConditionStep.type.SmbAuxCmd;
                if (addToLimit) {
                    stepItem.Limit.ListCondition.Add(conditionStep);
                }
            }
        }
    }
}
