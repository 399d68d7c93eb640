/*
 * Converts a step's protection settings from the editing model (StepItem, StepPrtItem and the
 * SecondGroup objects) into BTSPLUS protobuf messages. Each helper reads optional inputs and skips
 * any blank string or null object. It converts each value with Common.SystemUnit.ToDisplayValue,
 * using the unit index that matches the quantity: temperature, pressure, voltage, current, time or
 * capacity. Most helpers write into a builder passed in by the caller, while ToProtoPPMGroup
 * builds and returns a finished message. Optional scalars are wrapped in google.protobuf wrapper
 * types, so a skipped input leaves the field unset rather than zero. The helpers share no state,
 * and several act only for particular step types.
 */
using Common;
namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// 温度/时间边界判断
        /// </summary>
        static BTSPLUS.TProtoPPMCond ToProtoPPMGroup(SecondGroupFT1 T1, SecondGroupFT1 T2, SecondGroupFT3 T3, SecondGroupFT4 T4, SecondGroupFT4 T5)
        {
            // Both overloads fill the same five slots F1 to F5: two upper/lower limit windows, one
            // continuous-change rule and two sudden-change rules. Each null argument leaves its
            // slot unset, so passing five nulls yields an empty condition message.
            BTSPLUS.TProtoPPMCond.Builder build = BTSPLUS.TProtoPPMCond.CreateBuilder();
            if (T1 != null)
            {
                BTSPLUS.TProtoUpLowerLimit.Builder b1 = BTSPLUS.TProtoUpLowerLimit.CreateBuilder();
                // Temperature bounds are converted with U_TEMP_START and narrowed to float. The
                // dwell time is converted with U_TIME and then turned into an unsigned integer by
                // Common.BTS.ToUInt32.
                b1.Upper = (float)Common.SystemUnit.ToDisplayValue(T1.TempH, Common.Unit.UnitIndex.U_TEMP_START);
                b1.Lower = (float)Common.SystemUnit.ToDisplayValue(T1.TempL, Common.Unit.UnitIndex.U_TEMP_START);
                b1.LiveTime = Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(T1.Time, Common.Unit.UnitIndex.U_TIME));
                build.F1 = b1.Build();
            }
            if (T2 != null)
            {
                BTSPLUS.TProtoUpLowerLimit.Builder b2 = BTSPLUS.TProtoUpLowerLimit.CreateBuilder();
                b2.Upper = (float)Common.SystemUnit.ToDisplayValue(T2.TempH ,Common.Unit.UnitIndex.U_TEMP_START);
                b2.Lower = (float)Common.SystemUnit.ToDisplayValue(T2.TempL, Common.Unit.UnitIndex.U_TEMP_START);
                b2.LiveTime = Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(T2.Time, Common.Unit.UnitIndex.U_TIME));
                build.F2 = b2.Build();
            }
            if (T3 != null)
            {
                BTSPLUS.TProtoContinuous.Builder b3 = BTSPLUS.TProtoContinuous.CreateBuilder();
                b3.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(T3.DT,Common.Unit.UnitIndex.U_TEMP_START);
                // ErrCount is cast directly to uint with no unit conversion, unlike every other
                // value in this method.
                b3.AbnormalCnt = (uint)T3.ErrCount;
                // The continuous and sudden-change messages take LiveTime as a UInt32Value
                // wrapper, so the converted time must be wrapped here. The limit windows in F1 and
                // F2 take it as a plain uint instead.
                b3.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(T3.Time, Common.Unit.UnitIndex.U_TIME))).Build();
                build.F3 = b3.Build();
            }
            if (T4 != null)
            {
                BTSPLUS.TProtoSuddenChange.Builder b4 = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // T4 and T5 produce the same message type and differ only in the slot they fill
                // (F4 or F5).
                b4.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(T4.Temp, Common.Unit.UnitIndex.U_TEMP_START);
                b4.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(T4.Time, Common.Unit.UnitIndex.U_TIME))).Build();
                build.F4 = b4.Build();
            }
            if (T5 != null)
            {
                BTSPLUS.TProtoSuddenChange.Builder b5 = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                b5.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(T5.Temp ,Common.Unit.UnitIndex.U_TEMP_START); 
                b5.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(T5.Time, Common.Unit.UnitIndex.U_TIME))).Build();
                build.F5 = b5.Build();
            }

            return build.Build();
        }
        /// <summary>
        /// This is the pressure counterpart, with the same slot layout and the same null handling
        /// as the temperature overload. Pressure values use U_PRE_START, and the times still use
        /// U_TIME.
        /// </summary>
        static BTSPLUS.TProtoPPMCond ToProtoPPMGroup(SecondGroupFP1 p1, SecondGroupFP1 p2, SecondGroupFP3 p3, SecondGroupFP4 p4, SecondGroupFP4 p5)
        {
            BTSPLUS.TProtoPPMCond.Builder build = BTSPLUS.TProtoPPMCond.CreateBuilder();
            if (p1 != null)
            {
                BTSPLUS.TProtoUpLowerLimit.Builder b1 = BTSPLUS.TProtoUpLowerLimit.CreateBuilder();
                b1.Upper = (float)Common.SystemUnit.ToDisplayValue(p1.PressH, Common.Unit.UnitIndex.U_PRE_START);
                b1.Lower = (float)Common.SystemUnit.ToDisplayValue(p1.PressL, Common.Unit.UnitIndex.U_PRE_START);
                b1.LiveTime = Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(p1.Time, Common.Unit.UnitIndex.U_TIME));
                build.F1 = b1.Build();
            }
            if (p2 != null)
            {
                BTSPLUS.TProtoUpLowerLimit.Builder b2 = BTSPLUS.TProtoUpLowerLimit.CreateBuilder();
                b2.Upper = (float)Common.SystemUnit.ToDisplayValue(p2.PressH ,Common.Unit.UnitIndex.U_PRE_START); ;
                b2.Lower = (float)Common.SystemUnit.ToDisplayValue(p2.PressL, Common.Unit.UnitIndex.U_PRE_START);
                b2.LiveTime = Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(p2.Time, Common.Unit.UnitIndex.U_TIME));
                build.F2 = b2.Build();
            }
            if (p3 != null)
            {
                BTSPLUS.TProtoContinuous.Builder b3 = BTSPLUS.TProtoContinuous.CreateBuilder();
                b3.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(p3.DP , Common.Unit.UnitIndex.U_PRE_START);
                // As in the temperature overload, the abnormal count is cast straight to uint
                // without unit conversion.
                b3.AbnormalCnt = (uint)p3.ErrCount;
                b3.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(p3.Time, Common.Unit.UnitIndex.U_TIME))).Build();
                build.F3 = b3.Build();
            }
            if (p4 != null)
            {
                BTSPLUS.TProtoSuddenChange.Builder b4 = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                b4.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(p4.Press , Common.Unit.UnitIndex.U_PRE_START);
                b4.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(p4.Time, Common.Unit.UnitIndex.U_TIME))).Build();
                build.F4 = b4.Build();
            }
            if (p5 != null)
            {
                BTSPLUS.TProtoSuddenChange.Builder b5 = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                b5.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(p5.Press,Common.Unit.UnitIndex.U_PRE_START);
                b5.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(p5.Time, Common.Unit.UnitIndex.U_TIME))).Build();
                build.F5 = b5.Build();
            }

            return build.Build();
        }

        /// <summary>
        /// DT/DT限制设定
        /// </summary>
        static void ToProtoDtdt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Both the temperature delta and the time window must be non-blank. If only one of
            // them is filled, Dtdt stays unset rather than being sent half-filled.
            if (!string.IsNullOrWhiteSpace(prt.DTemp) && !string.IsNullOrWhiteSpace(prt.DTime))
            {
                BTSPLUS.TProtoDTdtSetting.Builder b = BTSPLUS.TProtoDTdtSetting.CreateBuilder();
                b.TheDT = (float)Common.SystemUnit.ToDisplayValue(prt.DTemp , Common.Unit.UnitIndex.U_TEMP_START);
                // Timedt goes through ToDisplayValue, like the temperature above and the time
                // fields in the other methods. Keep the direction of
                // each conversion in mind when changing either one.
                b.Timedt = Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(prt.DTime, Common.Unit.UnitIndex.U_TIME));
                build.Dtdt = b.Build();
            }
        }

        /// <summary>
        /// CC/DC截止交流压差设定
        /// </summary>
        static void ToProtoCCDC(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Only constant-current charge and discharge steps get this setting. For any other
            // step type the two Safe fields are ignored even when filled.
            if (stepItem.StepTypee == Common.StepType.type.CC_CHG || stepItem.StepTypee == Common.StepType.type.CC_DCHG)
            {
                // Both the interval and the bias are required. The interval is converted as a
                // time, and the bias uses U_VOLT_LIMIT like the other voltage limits.
                if (!string.IsNullOrWhiteSpace(stepItem.Atl.Safe.prtCCDCDVInterval) && !string.IsNullOrWhiteSpace(stepItem.Atl.Safe.prtCCDCDVValue))
                {
                    BTSPLUS.TProtoVoltBiasByTime.Builder b = BTSPLUS.TProtoVoltBiasByTime.CreateBuilder();
                    b.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(stepItem.Atl.Safe.prtCCDCDVInterval, Common.Unit.UnitIndex.U_TIME));
                    b.Bias = (float)Common.SystemUnit.ToDisplayValue( stepItem.Atl.Safe.prtCCDCDVValue , Common.Unit.UnitIndex.U_VOLT_LIMIT);
                    build.VBBT = b.Build();
                }
            }
        }

        /// <summary>
        /// ΔV/ΔI设定
        /// </summary>
        static void ToProtoDetalI(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Each of the five bounds is independent, and a blank string leaves only that wrapper
            // field unset. Voltage bounds use U_VOLT_LIMIT, current bounds use U_CURR_LIMIT, and
            // the delay uses U_TIME.
            if (!string.IsNullOrWhiteSpace(prt.DeltaVUpper))
            {
                build.DeltaVUp = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.DeltaVUpper, Common.Unit.UnitIndex.U_VOLT_LIMIT)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.DeltaVLower))
            {
                build.DeltaVDown =google.protobuf.FloatValue.CreateBuilder().SetValue( (float)Common.SystemUnit.ToDisplayValue(prt.DeltaVLower , Common.Unit.UnitIndex.U_VOLT_LIMIT)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.DeltaIUpper))
            {
                build.DeltaIUp = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.DeltaIUpper, Common.Unit.UnitIndex.U_CURR_LIMIT)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.DeltaILower))
            {
                build.DeltaIDown = google.protobuf.FloatValue.CreateBuilder().SetValue( (float)Common.SystemUnit.ToDisplayValue(prt.DeltaILower , Common.Unit.UnitIndex.U_CURR_LIMIT)).Build();
            }
            // This delay is written for every step type, because no step-type check is made here.
            if (!string.IsNullOrWhiteSpace(prt.prtCVDeltaIDelay))
            {
                build.DeltaIDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(prt.prtCVDeltaIDelay, Common.Unit.UnitIndex.U_TIME))).Build();
            }
        }

        /// <summary>
        ///电压区间判断
        /// </summary>
        static void ToProtoVoltInspect(StepPrtItem prt, Common.StepType.type stepType, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Only LY_CHG and LXH_CHG steps can set VolInspectCond; for all other step types it
            // stays unset.
            if (stepType == Common.StepType.type.LY_CHG || stepType == Common.StepType.type.LXH_CHG)
            {
                if (!string.IsNullOrWhiteSpace(prt.voltInspectCnd))
                {
                    build.VolInspectCond = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.voltInspectCnd, Common.Unit.UnitIndex.U_VOLT_LIMIT)).Build();
                }
            }
        }

        /// <summary>
        /// 防火防爆温度边界
        /// </summary>
        static void ToProtoFireTempPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // There are two independent temperature windows, TP1 and TP2, each converted with
            // U_TEMP_START. Every bound is set only when its string is non-blank, so a window may
            // carry just an upper or just a lower bound.
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Safe.fireTempH))
            {
                build.TP1Up =google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Safe.fireTempH,Common.Unit.UnitIndex.U_TEMP_START)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Safe.fireTempL))
            {
                build.TP1Down = google.protobuf.FloatValue.CreateBuilder().SetValue( (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Safe.fireTempL ,Common.Unit.UnitIndex.U_TEMP_START)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Safe.fireTempH2))
            {
                build.TP2Up =google.protobuf.FloatValue.CreateBuilder().SetValue( (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Safe.fireTempH2 , Common.Unit.UnitIndex.U_TEMP_START)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Safe.fireTempL2))
            {
                build.TP2Down =google.protobuf.FloatValue.CreateBuilder().SetValue( (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Safe.fireTempL2,Common.Unit.UnitIndex.U_TEMP_START)).Build();
            }
        }

        /// <summary>
        /// 电流上升速率限制
        /// </summary>
        static void ToProtoCVCurRiseRate(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Each list entry appends a new TProtoSpeedSetting to CVCurRiseRateList. Calling this
            // twice on the same builder therefore adds the entries twice.
            if (stepItem.Atl.CVChg.ListCurrRiseSpeed.Count > 0)
            {
                foreach(var item in stepItem.Atl.CVChg.ListCurrRiseSpeed)
                {
                    BTSPLUS.TProtoSpeedSetting.Builder bt = BTSPLUS.TProtoSpeedSetting.CreateBuilder();
                    bt.ValueLower = (float)Common.SystemUnit.ToDisplayValue(item.Low, Common.Unit.UnitIndex.U_CURR_LIMIT);
                    bt.ValueUpper = (float)Common.SystemUnit.ToDisplayValue(item.Upper, Common.Unit.UnitIndex.U_CURR_LIMIT);
                    // The interval is cast to float before its time conversion. The lower bound,
                    // upper bound and delta all use U_CURR_LIMIT.
                    bt.TimeInterval = Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)item.Interval, Common.Unit.UnitIndex.U_TIME));
                    // Compare is sent as its numeric value in Opration, with no conversion.
                    bt.Opration = (uint)item.Compare;
                    bt.DetalValue = (float)Common.SystemUnit.ToDisplayValue(item.Value,Common.Unit.UnitIndex.U_CURR_LIMIT);
                    build.CVCurRiseRateList.Add(bt.Build());
                }
            }
        }

        /// <summary>
        /// 电流异常处理设定
        /// </summary>
        static void ToProtoCurAbnormalProtect(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // The string starts empty, so step types other than the four checked below leave it
            // blank and CurAbnormalProtect stays unset.
            string curAbnormalProtect = string.Empty;
            if (stepItem.StepTypee == StepType.type.CC_CHG)
            {
                curAbnormalProtect = stepItem.Atl.CCChg.PrtCurrSafe;
            }
            else if (stepItem.StepTypee == StepType.type.CC_DCHG)
            {
                curAbnormalProtect = stepItem.Atl.CCDChg.PrtCurrSafe;
            }
            else if (stepItem.StepTypee == StepType.type.CCCV_CHG)
            {
                curAbnormalProtect = stepItem.Atl.CCCVChg.PrtCurrSafe;
            }
            else if (stepItem.StepTypee == StepType.type.CV_CHG)
            {
                curAbnormalProtect = stepItem.Atl.CVChg.PrtCurrSafe;
            }
            // Only presence matters here. Any non-blank PrtCurrSafe text sets the flag to 1, and
            // the text itself is never sent.
            if (!string.IsNullOrWhiteSpace(curAbnormalProtect))
            {
                build.CurAbnormalProtect = google.protobuf.UInt32Value.CreateBuilder().SetValue(0x01).Build();
            }
        }

        /// <summary>
        /// 分段压差时间间隔
        /// </summary>
        static void ToProtoVoltIntervalDiff(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Only the object is null-checked; its three members are converted without further
            // checks. The two times use a plain (uint) cast of the converted value, which drops
            // any fraction, so 2.7 becomes 2.
            if (prt.VoltIntervalDiff != null)
            {
                BTSPLUS.TProtoVoltIntervalDeviation.Builder b = BTSPLUS.TProtoVoltIntervalDeviation.CreateBuilder();
                b.RecordTime = (uint)Common.SystemUnit.ToDisplayValue(prt.VoltIntervalDiff.RecordTime, Common.Unit.UnitIndex.U_TIME);
                b.IntervalTime = (uint)Common.SystemUnit.ToDisplayValue(prt.VoltIntervalDiff.IntervalTime, Common.Unit.UnitIndex.U_TIME);
                b.DiffVolt = (float)Common.SystemUnit.ToDisplayValue(prt.VoltIntervalDiff.DiffVolt, Common.Unit.UnitIndex.U_VOLT_LIMIT);
                build.VoltIntervalDeviation = b.Build();
            }
        }

        /// <summary>
        /// 弹窗保护字段
        /// </summary>
        static void ToProtoPopUp(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Each delay is converted with U_TIME and cast to uint. A blank string leaves that
            // wrapper unset.
            if (!string.IsNullOrWhiteSpace(prt.StepStartVoltDelay))
            {
                build.StepStartVoltDelay = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(prt.StepStartVoltDelay, Common.Unit.UnitIndex.U_TIME)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.StepStartCurrDelay))
            {
                build.StepStartCurrDelay = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(prt.StepStartCurrDelay, Common.Unit.UnitIndex.U_TIME)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.ChgDchgTimePrt))
            {
                build.ChgDchgTimePrt = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(prt.ChgDchgTimePrt, Common.Unit.UnitIndex.U_TIME)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.ChgDchgStartVoltRate))
            {
                BTSPLUS.TProtoChgDchgStartVoltRate.Builder b = BTSPLUS.TProtoChgDchgStartVoltRate.CreateBuilder();
                // The time comes from ChgDchgStartVoltRate itself, while the voltage comes from
                // the companion field ChgDchgStartVoltRateVolt.
                b.Time = (uint)Common.SystemUnit.ToDisplayValue(prt.ChgDchgStartVoltRate, Unit.UnitIndex.U_TIME);
                int ir = 0;
                // A filled voltage string is parsed with double.Parse, which throws on non-numeric
                // text, and is not passed through ToBaseValue. A blank string falls back to
                // ToBaseValue(1.0f, U_VOLT_RATE) instead.
                if (!string.IsNullOrWhiteSpace(prt.ChgDchgStartVoltRateVolt))
                {
                    ir = Common.BTS.ToInt32(double.Parse(prt.ChgDchgStartVoltRateVolt));
                }
                else
                {
                    ir = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(1.0f, Common.Unit.UnitIndex.U_VOLT_RATE));
                }
                // Because ir is an int, the value handed to ToDisplayValue never has a fractional
                // part in either branch. It is then converted as a voltage limit.
                b.Volt = (float)Common.SystemUnit.ToDisplayValue((float)ir, Unit.UnitIndex.U_VOLT_LIMIT);
                build.ChgDchgStartVoltRate = b.Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.CycleCCapChange))
            {
                BTSPLUS.TProtoCycleCap.Builder b = BTSPLUS.TProtoCycleCap.CreateBuilder();
                // All three cycle-capacity messages use the same CycleMode 0x02 and the same U_CAP
                // conversion; only the target field differs.
                b.CycleMode = 0x02;
                b.Cap = (float)Common.SystemUnit.ToDisplayValue(prt.CycleCCapChange, Unit.UnitIndex.U_CAP);
                build.CycleCCapChange = b.Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.CycleDCapChange))
            {
                BTSPLUS.TProtoCycleCap.Builder b = BTSPLUS.TProtoCycleCap.CreateBuilder();
                b.CycleMode = 0x02;
                b.Cap = (float)Common.SystemUnit.ToDisplayValue(prt.CycleDCapChange, Unit.UnitIndex.U_CAP);
                build.CycleDCapChange = b.Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.CycleEndCCap))
            {
                BTSPLUS.TProtoCycleCap.Builder b = BTSPLUS.TProtoCycleCap.CreateBuilder();
                b.CycleMode = 0x02;
                b.Cap = (float)Common.SystemUnit.ToDisplayValue(prt.CycleEndCCap, Unit.UnitIndex.U_CAP);
                build.CycleEndCCap = b.Build();
            }
            // The enable object's T member is cast to uint and sent only when the object is
            // non-null.
            if(prt.CycleCapEnable!=null)
            {
                build.CycleCapStatisticsEnable = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)prt.CycleCapEnable.T).Build();
            }
        }

        /// <summary>
        /// CapCountEnable follows the same null rule as CycleCapEnable. Remark is sent as raw text
        /// in a StringValue, with no conversion.
        /// </summary>
        static void ToWxCapEnable(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (prt.CapCountEnable != null)
            {
                build.CapStatisticsEnable = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)prt.CapCountEnable.T).Build();
            }
            //备注
            if (!string.IsNullOrWhiteSpace( prt.Remark))
            {
                build.Remark = google.protobuf.StringValue.CreateBuilder().SetValue(prt.Remark).Build();
            }
        }

        /// <summary>
        /// 速度模式下CCCV分开
        /// </summary>
        static void ToProtoIsSpeedCCCV(StepItem stepItem, BTSPLUS.TProtoStepSet.Builder build)
        {
            // This method writes into a TProtoStepSet builder, not the protection builder. The
            // flag is set to 1 only when SplitCCCV is true and the step is a CCCV charge or
            // discharge; otherwise it is left unset rather than set to 0.
            if (stepItem.Other.SplitCCCV == true)
            {
                if (stepItem.StepTypee == StepType.type.CCCV_CHG || stepItem.StepTypee == StepType.type.CCCV_DCHG)
                {
                    build.IsSplitCCCVC = google.protobuf.UInt32Value.CreateBuilder().SetValue(0x01).Build();
                }
            }
        }

        /// <summary>
        /// 压降异常时间间隔
        /// 压升异常时间间隔
        /// </summary>
        static void ToProtoStepPrtErrTimeInterval(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // The two if-chains are independent. A CCCV_CHG step matches both, so it fills the
            // voltage-descend list and also the current-rise list. CC_CHG fills only the descend
            // list, CC_DCHG only the voltage-rise list, and CV_CHG only the current-rise list.
            if (stepItem.StepTypee == StepType.type.CC_CHG)
            {
                var prt = stepItem.Atl.CCChg;
                // The three voltage bias settings are passed to the four-argument overload
                // together with the builder's repeated field that matches this step type.
                ToProtoStepPrtErrTimeInterval(prt.voltWaveBias1, prt.voltWaveBias2, prt.voltWaveBias3, build.VolDescendAbnormalList);
            }
            else if (stepItem.StepTypee == StepType.type.CCCV_CHG)
            {
                var prt = stepItem.Atl.CCCVChg;
                ToProtoStepPrtErrTimeInterval(prt.voltWaveBias1, prt.voltWaveBias2, prt.voltWaveBias3, build.VolDescendAbnormalList);
            }
            if (stepItem.StepTypee == StepType.type.CC_DCHG)
            {
                var prt = stepItem.Atl.CCDChg;
                ToProtoStepPrtErrTimeInterval(prt.voltWaveBias1, prt.voltWaveBias2, prt.voltWaveBias3, build.VolRiseAbnormalList);
            }
            if (stepItem.StepTypee == StepType.type.CV_CHG)
            {
                var prt = stepItem.Atl.CVChg;
                // CV and CCCV charge steps pass their current bias settings, not their voltage
                // ones.
                ToProtoStepPrtErrTimeInterval(prt.currWaveBias1, prt.currWaveBias2, prt.currWaveBias3, build.CurRiseAbnormalList);
            }
            else if (stepItem.StepTypee == StepType.type.CCCV_CHG)
            {
                var prt = stepItem.Atl.CCCVChg;
                ToProtoStepPrtErrTimeInterval(prt.currWaveBias1, prt.currWaveBias2, prt.currWaveBias3, build.CurRiseAbnormalList);
            }
        }

        /// <summary>
        /// 尾失
        /// </summary>
        static void ToProtoTailBattery(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Both strings are required and are read with double.Parse, which throws on
            // non-numeric text. Neither is unit-converted, and the count goes through
            // Common.BTS.ToUInt16 before being widened to uint.
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.TailBatteryCount) && !string.IsNullOrWhiteSpace(stepItem.Atl.Whole.TailBatteryTimeOut))
            {
                BTSPLUS.TProtoTailBattery.Builder b = BTSPLUS.TProtoTailBattery.CreateBuilder();
                b.FinishedChlCount = (uint)Common.BTS.ToUInt16(double.Parse(stepItem.Atl.Whole.TailBatteryCount));
                b.TimeOut = Common.BTS.ToUInt32(double.Parse(stepItem.Atl.Whole.TailBatteryTimeOut));
                build.TailBattery = b.Build();
            }
        }

        /// <summary>
        /// 通信异常
        /// </summary>
        static void ToProtoBMSCommunicationErr(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // This needs a non-null BmsPrtValue with at least one entry in ListPrtSet. Even then,
            // only ParaValue is sent, not the list itself.
            if (stepItem.Limit.BmsPrtValue != null && stepItem.Limit.BmsPrtValue.ListPrtSet.Count > 0)
            {
                build.BMSCommunicationErr = google.protobuf.UInt32Value.CreateBuilder().SetValue(stepItem.Limit.BmsPrtValue.ParaValue).Build();
            }
        }
    }
}
