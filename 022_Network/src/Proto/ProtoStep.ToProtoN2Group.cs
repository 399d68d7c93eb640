/*
 * Turns the protection settings of one step into fields of a protobuf step-protection builder.
 * ToProtoN2Group reads stepItem.Atl.Safe and builds a sub-message for each setting that is
 * present, then stores the assembled combination in build.N2User. ToFromProtoTempResumAuto fills
 * build.TResumAuto from two optional string thresholds. ToProtoPPMGroup passes five groups of five
 * safety entries to an overload of the same name and stores the result in build.PPMUser. Numeric
 * values go through Common.SystemUnit.ToDisplayValue with a unit index, and times are then made
 * into uint by Common.BTS.ToUInt32. The three methods write different fields of the shared
 * builder, so none overwrites another's output.
 */
namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Copies each present Safe setting into the matching slot of a user-defined combination
        /// and assigns that combination to build.N2User. stepItem.Atl and its Safe must be non-null
        /// because both are read without checks. A null setting leaves its slot unset rather than
        /// zeroed. The T4 and P2 slots also read the charge, discharge and rest settings under
        /// stepItem.Atl, so those must be non-null when their branches are reached.
        /// </summary>
        private static void ToProtoN2Group(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            var safe = stepItem.Atl.Safe;
            // This builder gathers every slot below and is built only once, at the end of the
            // method, so the order of the blocks does not affect the result.
            var colNG = BTSPLUS.TProtoN2UserDefinedCombination.CreateBuilder();

            // V1 becomes a continuous-type record with three parts: the voltage change (unit V),
            // an abnormal count, and a live time in seconds.
            if (null != safe.V1)
            {
                var val = BTSPLUS.TProtoContinuous.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.V1.DV, Common.Unit.UnitIndex.V);
                val.AbnormalCnt = (uint)safe.V1.ErrCount;
                // The live time is wrapped in UInt32Value, so a present zero stays distinct from a
                // missing value. The seconds value is converted first and then narrowed to uint by
                // Common.BTS.ToUInt32.
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V1.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.V1 = val.Build();
            }

            // V2 becomes a sudden-change record. Its VoltDrop, converted as unit V, is the change
            // value, and its Time becomes the live time.
            if (null != safe.V2)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.V2.VoltDrop, Common.Unit.UnitIndex.V);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V2.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.V2 = val.Build();
            }

            // Each of V3_1, V3_2 and V3_3 that is present is appended to the repeated V3List in
            // that order. Null entries leave no gap in the list. For example, with V3_1 null and
            // V3_2 and V3_3 set, V3_2 lands at index 0 and V3_3 at index 1.
            if (null != safe.V3_1)
            {
                var val = BTSPLUS.TProtoBiasDeviateCond.CreateBuilder();
                // The error count is wrapped in UInt32Value here, while the V1 and T1 records hold
                // their count as a plain field.
                val.ErrCount = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)safe.V3_1.ErrCount).Build();
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V3_1.Time, Common.Unit.UnitIndex.S))).Build();

                var val_bd = BTSPLUS.TProtoBiasDeviate.CreateBuilder();
                // The upper and lower bounds are converted with the Cap unit index, but the delta
                // beside them uses the voltage unit.
                val_bd.ValueUpper = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_1.CapH, Common.Unit.UnitIndex.Cap);// 显示单位 -> 保存单位
                val_bd.ValueLower = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_1.CapL, Common.Unit.UnitIndex.Cap);// 显示单位 -> 保存单位
                val_bd.DetalValue = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_1.DV, Common.Unit.UnitIndex.V);// 显示单位 -> 保存单位

                // The inner bias record must be built and attached before the outer record is
                // built and added to the list.
                val.BiasDeviate = val_bd.Build();
                colNG.V3List.Add(val.Build());
            }
            if (null != safe.V3_2)
            {
                var val = BTSPLUS.TProtoBiasDeviateCond.CreateBuilder();
                val.ErrCount = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)safe.V3_2.ErrCount).Build();
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V3_2.Time, Common.Unit.UnitIndex.S))).Build();

                var val_bd = BTSPLUS.TProtoBiasDeviate.CreateBuilder();
                val_bd.ValueUpper = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_2.CapH, Common.Unit.UnitIndex.Cap);// 显示单位 -> 保存单位
                val_bd.ValueLower = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_2.CapL, Common.Unit.UnitIndex.Cap);// 显示单位 -> 保存单位
                val_bd.DetalValue = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_2.DV, Common.Unit.UnitIndex.V);// 显示单位 -> 保存单位

                val.BiasDeviate = val_bd.Build();
                colNG.V3List.Add(val.Build());
            }
            if (null != safe.V3_3)
            {
                var val = BTSPLUS.TProtoBiasDeviateCond.CreateBuilder();
                val.ErrCount = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)safe.V3_3.ErrCount).Build();
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V3_3.Time, Common.Unit.UnitIndex.S))).Build();

                var val_bd = BTSPLUS.TProtoBiasDeviate.CreateBuilder();
                val_bd.ValueUpper = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_3.CapH, Common.Unit.UnitIndex.Cap);// 显示单位 -> 保存单位
                val_bd.ValueLower = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_3.CapL, Common.Unit.UnitIndex.Cap);// 显示单位 -> 保存单位
                val_bd.DetalValue = (float)Common.SystemUnit.ToDisplayValue((float)safe.V3_3.DV, Common.Unit.UnitIndex.V);// 显示单位 -> 保存单位

                val.BiasDeviate = val_bd.Build();
                colNG.V3List.Add(val.Build());
            }

            // V4 has the same shape as V2: its VoltDrop becomes the change value and its Time
            // becomes the live time.
            if (null != safe.V4)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.V4.VoltDrop, Common.Unit.UnitIndex.V);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V4.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.V4 = val.Build();
            }

            if (null != safe.V5)
            {
                var col = BTSPLUS.TProtoRestVolSuddenly.CreateBuilder();
                // Map is a bit mask that selects which V5 parts are written: 0x01 for the rise,
                // 0x02 for the drop, 0x04 for the delay and 0x08 for the interval. For example,
                // Map = 0x05 sets ChangeUp and ChangeTime, and ChangeDown and LiveTime stay
                // absent. Map = 0 still assigns an empty V5 record.
                if ((safe.V5.Map & 0x01) != 0)
                {
                    // 显示单位 -> 保存单位
                    col.ChangeUp = google.protobuf.FloatValue.CreateBuilder().SetValue(
                        (float)Common.SystemUnit.ToDisplayValue((float)safe.V5.VoltRise, Common.Unit.UnitIndex.V)).Build();
                }
                if ((safe.V5.Map & 0x02) != 0)
                {
                    // 显示单位 -> 保存单位
                    col.ChangeDown = google.protobuf.FloatValue.CreateBuilder().SetValue(
                        (float)Common.SystemUnit.ToDisplayValue((float)safe.V5.VoltDrop, Common.Unit.UnitIndex.V)).Build();
                }
                // Delay fills ChangeTime and TimeInterval fills LiveTime. Both are converted as
                // seconds and narrowed to uint.
                if ((safe.V5.Map & 0x04) != 0)
                {
                    col.ChangeTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                        Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V5.Delay, Common.Unit.UnitIndex.S))).Build();
                }
                if ((safe.V5.Map & 0x08) != 0)
                {
                    col.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                        Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V5.TimeInterval, Common.Unit.UnitIndex.S))).Build();
                }

                // V5 is assigned whenever safe.V5 exists, whatever the mask holds.
                colNG.V5 = col.Build();
            }

            // V6 uses its VoltJump, converted as unit V, as the change value.
            if (null != safe.V6)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.V6.VoltJump, Common.Unit.UnitIndex.V);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V6.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.V6 = val.Build();
            }

            if (null != safe.V7)
            {
                // V7 carries two thresholds. The absolute voltage difference is converted with the
                // unit V. The percentage gets no unit conversion and is only divided by 100, so 5
                // is stored as 0.05.
                var val = BTSPLUS.TProtoSuperDiff.CreateBuilder();
                val.VolAbs = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)Common.SystemUnit.ToDisplayValue((float)safe.V7.VoltDiffAbs, Common.Unit.UnitIndex.V)).Build();
                val.VolPer = google.protobuf.FloatValue.CreateBuilder().SetValue(
                    (float)safe.V7.VoltDiffPercent / 100).Build();
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.V7.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.V7 = val.Build();
            }

            // T1 has the same continuous shape as V1, but its change value is converted with the
            // temperature unit index T.
            if (null != safe.T1)
            {
                var val = BTSPLUS.TProtoContinuous.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.T1.DT, Common.Unit.UnitIndex.T);
                val.AbnormalCnt = (uint)safe.T1.ErrCount;
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.T1.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.T1 = val.Build();
            }

            // T2 stores its TempRise, converted as unit T, as the change value together with a
            // live time.
            if (null != safe.T2)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.T2.TempRise, Common.Unit.UnitIndex.T);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.T2.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.T2 = val.Build();
            }

            // T3 uses its AuxTempH threshold, converted as unit T, as the change value.
            if (null != safe.T3)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.T3.AuxTempH, Common.Unit.UnitIndex.T);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.T3.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.T3 = val.Build();
            }

            // T4 has a priority chain. A T4 set in Safe wins. Otherwise the first T4Temp string
            // that is not blank is used, checked in the order CCChg, CVChg, CCCVChg, CCDChg, Rest.
            // A string that is only whitespace counts as absent. If none matches, T4 stays unset.
            if (null != safe.T4)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.T4.TempRise, Common.Unit.UnitIndex.T);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.T4.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.T4 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CCChg.T4Temp))
            {
                // Records from this fallback chain carry only a change value. LiveTime is never
                // set, so the wrapper stays absent.
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CCChg.T4Temp, Common.Unit.UnitIndex.T);

                colNG.T4 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CVChg.T4Temp))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CVChg.T4Temp, Common.Unit.UnitIndex.T);

                colNG.T4 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CCCVChg.T4Temp))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CCCVChg.T4Temp, Common.Unit.UnitIndex.T);

                colNG.T4 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CCDChg.T4Temp))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CCDChg.T4Temp, Common.Unit.UnitIndex.T);

                colNG.T4 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.Rest.T4Temp))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Rest.T4Temp, Common.Unit.UnitIndex.T);

                colNG.T4 = val.Build();
            }

            // P1 uses its PressH upper pressure, converted with the pressure unit index P, as the
            // change value.
            if (null != safe.P1)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.P1.PressH, Common.Unit.UnitIndex.P);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.P1.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.P1 = val.Build();
            }

            // P2 follows the same priority as T4. A P2 set in Safe wins. Otherwise the first
            // non-blank P2Press string is used, checked in the order CCChg, CVChg, CCCVChg,
            // CCDChg, Rest, and that record has no live time.
            if (null != safe.P2)
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue((float)safe.P2.PressRise, Common.Unit.UnitIndex.P);
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.P2.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.P2 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CCChg.P2Press))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CCChg.P2Press, Common.Unit.UnitIndex.P);

                colNG.P2 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CVChg.P2Press))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CVChg.P2Press, Common.Unit.UnitIndex.P);

                colNG.P2 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CCCVChg.P2Press))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CCCVChg.P2Press, Common.Unit.UnitIndex.P);

                colNG.P2 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.CCDChg.P2Press))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.CCDChg.P2Press, Common.Unit.UnitIndex.P);

                colNG.P2 = val.Build();
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Atl.Rest.P2Press))
            {
                var val = BTSPLUS.TProtoSuddenChange.CreateBuilder();
                // 显示单位 -> 保存单位
                val.ChangeVal = (float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Rest.P2Press, Common.Unit.UnitIndex.P);

                colNG.P2 = val.Build();
            }

            // S1 uses the uint variant of the sudden-change record. SmokeCount goes in as a raw
            // count with no unit conversion, and only its Time is converted as seconds.
            if (null != safe.S1)
            {
                var val = BTSPLUS.TProtoSuddenChangeUint.CreateBuilder();
                val.ChangeVal = (uint)safe.S1.SmokeCount;
                val.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue(
                    Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue((float)safe.S1.Time, Common.Unit.UnitIndex.S))).Build();

                colNG.S1 = val.Build();
            }

            // N2User is assigned even when every setting was absent, so the message then carries
            // an empty combination rather than none.
            build.N2User = colNG.Build();
        }

        // 温度恢复设定转自动
        private static void ToFromProtoTempResumAuto(Common.StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // The record is created only when at least one of the two bounds is not blank. If both
            // are blank or whitespace, TResumAuto is left untouched.
            if (!string.IsNullOrWhiteSpace(prt.auxTempContinueL) || !string.IsNullOrWhiteSpace(prt.auxTempContinueH))
            {
                var val = BTSPLUS.TProtoTempResumAuto.CreateBuilder();
                // Each bound is written on its own. For example, when only auxTempContinueH is
                // set, UpTemp is present and LowTemp stays absent. The high string maps to UpTemp
                // and the low string to LowTemp, and both are converted as unit T.
                if (!string.IsNullOrWhiteSpace(prt.auxTempContinueH))
                {
                    val.UpTemp = google.protobuf.FloatValue.CreateBuilder().SetValue(
                        (float)Common.SystemUnit.ToDisplayValue(prt.auxTempContinueH, Common.Unit.UnitIndex.T)).Build();
                }
                if (!string.IsNullOrWhiteSpace(prt.auxTempContinueL))
                {
                    val.LowTemp = google.protobuf.FloatValue.CreateBuilder().SetValue(
                        (float)Common.SystemUnit.ToDisplayValue(prt.auxTempContinueL, Common.Unit.UnitIndex.T)).Build();
                }
                build.TResumAuto = val.Build();
            }
        }

        /// <summary>
        /// Builds the combination of five PPM groups from stepItem.Atl.Safe and assigns it to
        /// build.PPMUser. Like ToProtoN2Group, it needs stepItem.Atl to be non-null.
        /// </summary>
        private static void ToProtoPPMGroup(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            var colPPM = BTSPLUS.TProtoPPMUserDefinedCombination.CreateBuilder();
            var safe = stepItem.Atl.Safe;

            // Each call gets the five entries of one group in index order 1 to 5. The groups are
            // FTL, FTR, FTU, FTD and FP, and they fill LResi, RResi, UResi, DResi and Press in
            // that order.
            colPPM.LResi = ToProtoPPMGroup(safe.FTL1, safe.FTL2, safe.FTL3, safe.FTL4, safe.FTL5);
            colPPM.RResi = ToProtoPPMGroup(safe.FTR1, safe.FTR2, safe.FTR3, safe.FTR4, safe.FTR5);
            colPPM.UResi = ToProtoPPMGroup(safe.FTU1, safe.FTU2, safe.FTU3, safe.FTU4, safe.FTU5);
            colPPM.DResi = ToProtoPPMGroup(safe.FTD1, safe.FTD2, safe.FTD3, safe.FTD4, safe.FTD5);
            colPPM.Press = ToProtoPPMGroup(safe.FP1, safe.FP2, safe.FP3, safe.FP4, safe.FP5);

            // PPMUser is set on every call, whatever the five groups returned.
            build.PPMUser = colPPM.Build();
        }
    }
}
