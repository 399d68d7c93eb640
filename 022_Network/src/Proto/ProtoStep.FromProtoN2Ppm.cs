/*
 * Copies the protection settings of a BTSPLUS.TProtoStepProtect message into a step's model,
 * either into sections of StepItem.Telletia or into a StepPrtItem. Every helper checks the
 * message's Has* presence flags and writes only what is present, so an absent setting leaves the
 * target field as it was. Each value goes through SystemUnit.ToBaseValue or ToBaseValueStr with a
 * unit index chosen per field. The result is then either kept as a string or narrowed through a
 * BTS conversion into a numeric field of a group object. The helpers share no state except the
 * objects they write, and a few branches also read stepItem.StepTypee to choose which section
 * receives a copy.
 */
using Common;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills idle and rest voltage thresholds and auxiliary idle temperature thresholds into
        /// the Safe and Rest sections. Each present value is formatted with ToString and the text
        /// is handed to ToBaseValueStr with its unit index, so the stored field is a string. The
        /// seven checks are independent, so a message that carries only some of them updates only
        /// those fields.
        /// </summary>
        private static void FromProtoFreeVoltPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasIdleVolRiseSud)
            {
                stepItem.Telletia.Safe.FreeVoltRise = SystemUnit.ToBaseValueStr(pro.IdleVolRiseSud.Value.ToString(), Unit.UnitIndex.Volt);
            }

            if (pro.HasIdleVolDesendSud)
            {
                stepItem.Telletia.Safe.FreeVoltDrop = SystemUnit.ToBaseValueStr(pro.IdleVolDesendSud.Value.ToString(), Unit.UnitIndex.Volt);
            }

            if (pro.HasRestVolRiseSud)
            {
                stepItem.Telletia.Rest.RestVoltRise = SystemUnit.ToBaseValueStr(pro.RestVolRiseSud.Value.ToString(), Unit.UnitIndex.Volt);
            }

            if (pro.HasRestVolDesendSud)
            {
                stepItem.Telletia.Rest.RestVoltDrop = SystemUnit.ToBaseValueStr(pro.RestVolDesendSud.Value.ToString(), Unit.UnitIndex.Volt);
            }

            // This one value uses the Time unit index instead of Volt; it sits in the Rest section
            // next to the rest voltage rise and drop limits above.
            if (pro.HasRestVolSudTime)
            {
                stepItem.Telletia.Rest.RestVoltRiseDropTime = SystemUnit.ToBaseValueStr(pro.RestVolSudTime.Value.ToString(),Unit.UnitIndex.Time);
            }

            // The auxiliary temperature limits go to the Safe section next to the idle voltage
            // limits, and they use the Temperature unit index.
            if (pro.HasAuxIdleTempRiseSud)
            {
                stepItem.Telletia.Safe.FreeTempRise = SystemUnit.ToBaseValueStr(pro.AuxIdleTempRiseSud.Value.ToString(), Unit.UnitIndex.Temperature);
            }

            if (pro.HasAuxIdleTempDesendSud)
            {
                stepItem.Telletia.Safe.FreeTempDrop = SystemUnit.ToBaseValueStr(pro.AuxIdleTempDesendSud.Value.ToString(), Unit.UnitIndex.Temperature);
            }
        }

        /// <summary>
        /// Maps the third-party voltage upper and lower limits onto prtEndVoltH and prtEndVoltL as
        /// base-unit strings; the two limits are checked and written separately.
        /// </summary>
        private static void FromProtoOtherVolt(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasThridPartyVolUpper)
            {
                prt.prtEndVoltH = SystemUnit.ToBaseValueStr(pro.ThridPartyVolUpper.Value.ToString(), Unit.UnitIndex.Volt);
            }

            if (pro.HasThridPartyVolLower)
            {
                prt.prtEndVoltL =SystemUnit.ToBaseValueStr( pro.ThridPartyVolLower.Value.ToString(), Unit.UnitIndex.Volt);
            }
        }

        /// <summary>
        /// Fills the three loop resistance fields under a single presence check on the whole
        /// LoopResi block, with no separate flags for its parts.
        /// </summary>
        private static void FromProtoLoopResi(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasLoopResi)
            {
                // The resistance itself uses the ResiResult unit index, while the two voltage
                // differences below use Volt.
                prt.CycleIR = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResi.ToString(), Unit.UnitIndex.ResiResult);
                prt.CycleIRDiffVolt = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResiDetalVol.Value.ToString(),Unit.UnitIndex.Volt);
                prt.CycleIRMainAuxDiffVolt = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResiDiffVol.Value.ToString(), Unit.UnitIndex.Volt);
            }
        }

        /// <summary>
        /// Builds the N2 user-defined protection groups and puts each one on the Safe section. Each
        /// group that is present is built as a new object, filled and then assigned, so it replaces
        /// whatever object the field held before. A group that is absent leaves its field
        /// untouched. Inside a group, an optional LiveTime that is missing leaves Time at the new
        /// object's initial value.
        /// </summary>
        private static void FromProtoN2Group(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            // With no N2User block nothing in Safe is changed, and any groups set earlier stay as
            // they were.
            if (!pro.HasN2User)
            {
                return;
            }

            BTSPLUS.TProtoN2UserDefinedCombination n2 = pro.N2User;
            if (n2.HasV1)
            {
                SecondGroupV1 v1 = new SecondGroupV1();
                // ChangeVal is converted with the Volt unit index and then narrowed to int through
                // BTS.ToInt32.
                v1.DV = BTS.ToInt32(SystemUnit.ToBaseValue(n2.V1.ChangeVal, Unit.UnitIndex.Volt));
                // In C#'s default unchecked context, a count that does not fit in ushort wraps
                // around: 65536 becomes 0 and 70000 becomes 4464.
                v1.ErrCount = (ushort)n2.V1.AbnormalCnt;
                if (n2.V1.HasLiveTime)
                {
                    v1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V1.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.V1 = v1;
            }

            if (n2.HasV2)
            {
                SecondGroupV2 v2 = new SecondGroupV2();
                v2.VoltDrop = BTS.ToInt32(SystemUnit.ToBaseValue(n2.V2.ChangeVal, Unit.UnitIndex.Volt));
                if (n2.V2.HasLiveTime)
                {
                    v2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V2.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.V2 = v2;
            }

            // V3List entries map by position: entry 0 goes to V3_1, entry 1 to V3_2 and entry 2 to
            // V3_3. With V3Count of 2, V3_1 and V3_2 are replaced and V3_3 keeps its old object.
            // Entries after the third are never read.
            if (n2.V3Count > 0)
            {
                SecondGroupV3 v31 = new SecondGroupV3();
                if (n2.V3List[0].HasErrCount)
                {
                    v31.ErrCount = (ushort)n2.V3List[0].ErrCount.Value;
                }

                if (n2.V3List[0].HasLiveTime)
                {
                    v31.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[0].LiveTime.Value, Unit.UnitIndex.Time));
                }

                if (n2.V3List[0].HasBiasDeviate)
                {
                    // CapH and CapL use the Capacity unit index and are stored as 64-bit unsigned
                    // values. DV uses Volt and is stored as 32-bit unsigned, unlike the signed DV
                    // of V1.
                    v31.CapH = BTS.ToUInt64(SystemUnit.ToBaseValue(n2.V3List[0].BiasDeviate.ValueUpper, Unit.UnitIndex.Capacity));
                    v31.CapL = BTS.ToUInt64(SystemUnit.ToBaseValue(n2.V3List[0].BiasDeviate.ValueLower, Unit.UnitIndex.Capacity));
                    v31.DV = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[0].BiasDeviate.DetalValue, Unit.UnitIndex.Volt));
                }

                stepItem.Telletia.Safe.V3_1 = v31;
            }

            // Second V3 entry; the same per-field rules apply as for the first.
            if (n2.V3Count > 1)
            {
                SecondGroupV3 v32 = new SecondGroupV3();
                if (n2.V3List[1].HasErrCount)
                {
                    v32.ErrCount = (ushort)n2.V3List[1].ErrCount.Value;
                }

                if (n2.V3List[1].HasLiveTime)
                {
                    v32.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[1].LiveTime.Value, Unit.UnitIndex.Time));
                }

                if (n2.V3List[1].HasBiasDeviate)
                {
                    v32.CapH = BTS.ToUInt64(SystemUnit.ToBaseValue(n2.V3List[1].BiasDeviate.ValueUpper, Unit.UnitIndex.Capacity));
                    v32.CapL = BTS.ToUInt64(SystemUnit.ToBaseValue(n2.V3List[1].BiasDeviate.ValueLower, Unit.UnitIndex.Capacity));
                    v32.DV = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[1].BiasDeviate.DetalValue, Unit.UnitIndex.Volt));
                }

                stepItem.Telletia.Safe.V3_2 = v32;
            }

            // Third V3 entry; this is the last position that is mapped.
            if (n2.V3Count > 2)
            {
                SecondGroupV3 v33 = new SecondGroupV3();
                if (n2.V3List[2].HasErrCount)
                {
                    v33.ErrCount = (ushort)n2.V3List[2].ErrCount.Value;
                }

                if (n2.V3List[2].HasLiveTime)
                {
                    v33.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[2].LiveTime.Value, Unit.UnitIndex.Time));
                }

                if (n2.V3List[2].HasBiasDeviate)
                {
                    v33.CapH = BTS.ToUInt64(SystemUnit.ToBaseValue(n2.V3List[2].BiasDeviate.ValueUpper, Unit.UnitIndex.Capacity));
                    v33.CapL = BTS.ToUInt64(SystemUnit.ToBaseValue(n2.V3List[2].BiasDeviate.ValueLower, Unit.UnitIndex.Capacity));
                    v33.DV = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[2].BiasDeviate.DetalValue, Unit.UnitIndex.Volt));
                }

                stepItem.Telletia.Safe.V3_3 = v33;
            }

            if (n2.HasV4)
            {
                SecondGroupV4 v4 = new SecondGroupV4();
                v4.VoltDrop = BTS.ToInt32(SystemUnit.ToBaseValue(n2.V4.ChangeVal, Unit.UnitIndex.Volt));
                if (n2.V4.HasLiveTime)
                {
                    v4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V4.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.V4 = v4;
            }

            // All four V5 fields are optional; a V5 block with none of them set still puts a
            // freshly created V5 object on Safe.
            if (n2.HasV5)
            {
                SecondGroupV5 v5 = new SecondGroupV5();
                if (n2.V5.HasChangeUp)
                {
                    v5.VoltRise = BTS.ToInt32(SystemUnit.ToBaseValue(n2.V5.ChangeUp.Value, Unit.UnitIndex.Volt));
                }

                if (n2.V5.HasChangeDown)
                {
                    v5.VoltDrop = BTS.ToInt32(SystemUnit.ToBaseValue(n2.V5.ChangeDown.Value, Unit.UnitIndex.Volt));
                }

                // ChangeTime fills Delay and LiveTime fills TimeInterval; both use the Time unit
                // index.
                if (n2.V5.HasChangeTime)
                {
                    v5.Delay = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V5.ChangeTime.Value, Unit.UnitIndex.Time));
                }

                if (n2.V5.HasLiveTime)
                {
                    v5.TimeInterval = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V5.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.V5 = v5;
            }

            if (n2.HasV6)
            {
                SecondGroupV6 v6 = new SecondGroupV6();
                v6.VoltJump = BTS.ToInt32(SystemUnit.ToBaseValue(n2.V6.ChangeVal, Unit.UnitIndex.Volt));
                if (n2.V6.HasLiveTime)
                {
                    v6.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V6.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.V6 = v6;
            }

            if (n2.HasV7)
            {
                SecondGroupV7 v7 = new SecondGroupV7();
                // The absolute voltage difference and the percentage are independent of each
                // other, and either can be present without the other.
                if (n2.V7.HasVolAbs)
                {
                    v7.VoltDiffAbs = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V7.VolAbs.Value, Unit.UnitIndex.Volt));
                }

                if (n2.V7.HasVolPer)
                {
                    // The percentage gets no unit conversion; it is only scaled by 100, so a
                    // VolPer of 1.25 becomes 125 before BTS.ToUInt32.
                    v7.VoltDiffPercent = BTS.ToUInt32(n2.V7.VolPer.Value * 100);
                }

                if (n2.V7.HasLiveTime)
                {
                    v7.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V7.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.V7 = v7;
            }

            if (n2.HasT1)
            {
                SecondGroupT1 t1 = new SecondGroupT1();
                // Temperature groups follow the voltage pattern, using the Temperature unit index
                // for ChangeVal and a ushort cast for the count.
                t1.DT = BTS.ToInt32(SystemUnit.ToBaseValue(n2.T1.ChangeVal, Unit.UnitIndex.Temperature));
                t1.ErrCount = (ushort)n2.T1.AbnormalCnt;
                if (n2.T1.HasLiveTime)
                {
                    t1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T1.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.T1 = t1;
            }

            if (n2.HasT2)
            {
                SecondGroupT2 t2 = new SecondGroupT2();
                t2.TempRise = BTS.ToInt32(SystemUnit.ToBaseValue(n2.T2.ChangeVal, Unit.UnitIndex.Temperature));
                if (n2.T2.HasLiveTime)
                {
                    t2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T2.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.T2 = t2;
            }

            if (n2.HasT3)
            {
                SecondGroupT3 t3 = new SecondGroupT3();
                t3.AuxTempH = BTS.ToInt32(SystemUnit.ToBaseValue(n2.T3.ChangeVal, Unit.UnitIndex.Temperature));
                if (n2.T3.HasLiveTime)
                {
                    t3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T3.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.T3 = t3;
            }

            if (n2.HasT4)
            {
                SecondGroupT4 t4 = new SecondGroupT4();
                t4.TempRise = BTS.ToInt32(SystemUnit.ToBaseValue(n2.T4.ChangeVal, Unit.UnitIndex.Temperature));
                if (n2.T4.HasLiveTime)
                {
                    t4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T4.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.T4 = t4;

                // Besides Safe.T4, the converted TempRise is copied as text into the section that
                // matches the step type. REST and NExt both use the Rest section. Any other step
                // type gets only Safe.T4. The copy is the integer after conversion, not the
                // message's raw value.
                if (stepItem.StepTypee == StepType.type.REST || stepItem.StepTypee == StepType.type.NExt)
                {
                    stepItem.Telletia.Rest.T4Temp = t4.TempRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_Chg)
                {
                    stepItem.Telletia.CCChg.T4Temp = t4.TempRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CCCV_Chg)
                {
                    stepItem.Telletia.CCCVChg.T4Temp = t4.TempRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CV_Chg)
                {
                    stepItem.Telletia.CVChg.T4Temp = t4.TempRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_DChg)
                {
                    stepItem.Telletia.CCDChg.T4Temp = t4.TempRise.ToString();
                }
            }

            if (n2.HasP1)
            {
                SecondGroupP1 p1 = new SecondGroupP1();
                // P1 and P2 use the SafetyValvePressure unit index, which is a different index
                // from the Pressure index used by the PPM pressure groups further down.
                p1.PressH = BTS.ToInt32(SystemUnit.ToBaseValue(n2.P1.ChangeVal, Unit.UnitIndex.SafetyValvePressure));
                if (n2.P1.HasLiveTime)
                {
                    p1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.P1.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.P1 = p1;
            }

            if (n2.HasP2)
            {
                SecondGroupP2 p2 = new SecondGroupP2();
                // PressRise is narrowed to an unsigned int, while P1's PressH is narrowed to a
                // signed one.
                p2.PressRise = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.P2.ChangeVal, Unit.UnitIndex.SafetyValvePressure));
                if (n2.P2.HasLiveTime)
                {
                    p2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.P2.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.P2 = p2;

                // Mirrors P2 into the matching step section with the same step-type rules as T4
                // above.
                if (stepItem.StepTypee == StepType.type.REST || stepItem.StepTypee == StepType.type.NExt)
                {
                    stepItem.Telletia.Rest.P2Press = p2.PressRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_Chg)
                {
                    stepItem.Telletia.CCChg.P2Press = p2.PressRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CCCV_Chg)
                {
                    stepItem.Telletia.CCCVChg.P2Press = p2.PressRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CV_Chg)
                {
                    stepItem.Telletia.CVChg.P2Press = p2.PressRise.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_DChg)
                {
                    stepItem.Telletia.CCDChg.P2Press = p2.PressRise.ToString();
                }
            }

            if (n2.HasS1)
            {
                SecondGroupS1 s1 = new SecondGroupS1();
                // The S1 ChangeVal is cast straight to ushort with no unit conversion, so the
                // count is taken as sent.
                s1.SmokeCount = (ushort)n2.S1.ChangeVal;
                if (n2.S1.HasLiveTime)
                {
                    s1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.S1.LiveTime.Value, Unit.UnitIndex.Time));
                }

                stepItem.Telletia.Safe.S1 = s1;
            }
        }

        /// <summary>
        /// Writes the auxiliary temperature continue limits as strings of the converted value. The
        /// outer flag guards the block, and each bound has its own flag inside it.
        /// </summary>
        private static void FromProtoTempResumAuto(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasTResumAuto)
            {
                if (pro.TResumAuto.HasUpTemp)
                {
                    prt.auxTempContinueH = SystemUnit.ToBaseValue(pro.TResumAuto.UpTemp.Value, Unit.UnitIndex.Temperature).ToString();
                }

                if (pro.TResumAuto.HasLowTemp)
                {
                    prt.auxTempContinueL = SystemUnit.ToBaseValue(pro.TResumAuto.LowTemp.Value, Unit.UnitIndex.Temperature).ToString();
                }
            }
        }

        /// <summary>
        /// Passes each PPM condition block present in the message to FromProtoPPM, together with
        /// the five Safe fields for that block. The compiler picks the overload from the types of
        /// those ref fields. The four resistance-named blocks land on the temperature-typed FT
        /// fields, and Press lands on the FP fields.
        /// </summary>
        private static void FromProtoPPMGroup(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (!pro.HasPPMUser)
            {
                return;
            }

            if (pro.PPMUser.HasLResi)
            {
                // Passing the fields by ref lets FromProtoPPM replace only those whose F entry is
                // present; the other fields keep their current objects.
                FromProtoPPM(pro.PPMUser.LResi, ref stepItem.Telletia.Safe.FTL1, ref stepItem.Telletia.Safe.FTL2, ref stepItem.Telletia.Safe.FTL3, ref stepItem.Telletia.Safe.FTL4, ref stepItem.Telletia.Safe.FTL5);
            }

            if (pro.PPMUser.HasRResi)
            {
                FromProtoPPM(pro.PPMUser.RResi, ref stepItem.Telletia.Safe.FTR1, ref stepItem.Telletia.Safe.FTR2, ref stepItem.Telletia.Safe.FTR3, ref stepItem.Telletia.Safe.FTR4, ref stepItem.Telletia.Safe.FTR5);
            }

            if (pro.PPMUser.HasUResi)
            {
                FromProtoPPM(pro.PPMUser.UResi, ref stepItem.Telletia.Safe.FTU1, ref stepItem.Telletia.Safe.FTU2, ref stepItem.Telletia.Safe.FTU3, ref stepItem.Telletia.Safe.FTU4, ref stepItem.Telletia.Safe.FTU5);
            }

            if (pro.PPMUser.HasDResi)
            {
                FromProtoPPM(pro.PPMUser.DResi, ref stepItem.Telletia.Safe.FTD1, ref stepItem.Telletia.Safe.FTD2, ref stepItem.Telletia.Safe.FTD3, ref stepItem.Telletia.Safe.FTD4, ref stepItem.Telletia.Safe.FTD5);
            }

            if (pro.PPMUser.HasPress)
            {
                FromProtoPPM(pro.PPMUser.Press, ref stepItem.Telletia.Safe.FP1, ref stepItem.Telletia.Safe.FP2, ref stepItem.Telletia.Safe.FP3, ref stepItem.Telletia.Safe.FP4, ref stepItem.Telletia.Safe.FP5);
            }
        }

        /// <summary>
        /// Temperature overload. F1 and F2 both carry upper and lower bounds plus a LiveTime and
        /// share SecondGroupFT1. F3 carries a change value with an error count. F4 and F5 carry a
        /// single value and share SecondGroupFT4. Each present entry creates a new object and
        /// assigns it through the ref parameter.
        /// </summary>
        private static void FromProtoPPM(BTSPLUS.TProtoPPMCond cnd, ref SecondGroupFT1 T1, ref SecondGroupFT1 T2, ref SecondGroupFT3 T3, ref SecondGroupFT4 T4, ref SecondGroupFT4 T5)
        {
            if (cnd.HasF1)
            {
                T1 = new SecondGroupFT1();
                T1.TempH = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F1.Upper, Unit.UnitIndex.Temperature));
                T1.TempL = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F1.Lower, Unit.UnitIndex.Temperature));
                // F1's LiveTime is read directly, with no presence flag, unlike the optional
                // LiveTime of F3 to F5.
                T1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F1.LiveTime, Unit.UnitIndex.Time));
            }

            if (cnd.HasF2)
            {
                T2 = new SecondGroupFT1();
                T2.TempH = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F2.Upper, Unit.UnitIndex.Temperature));
                T2.TempL = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F2.Lower, Unit.UnitIndex.Temperature));
                T2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F2.LiveTime, Unit.UnitIndex.Time));
            }

            if (cnd.HasF3)
            {
                T3 = new SecondGroupFT3();
                T3.DT = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F3.ChangeVal, Unit.UnitIndex.Temperature));
                // The same ushort narrowing as the N2 counts applies here.
                T3.ErrCount = (ushort)cnd.F3.AbnormalCnt;
                if (cnd.F3.HasLiveTime)
                {
                    T3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F3.LiveTime.Value, Unit.UnitIndex.Time));
                }
            }

            if (cnd.HasF4)
            {
                T4 = new SecondGroupFT4();
                T4.Temp = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F4.ChangeVal, Unit.UnitIndex.Temperature));
                if (cnd.F4.HasLiveTime)
                {
                    T4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F4.LiveTime.Value, Unit.UnitIndex.Time));
                }
            }

            if (cnd.HasF5)
            {
                T5 = new SecondGroupFT4();
                T5.Temp = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F5.ChangeVal, Unit.UnitIndex.Temperature));
                if (cnd.F5.HasLiveTime)
                {
                    T5.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F5.LiveTime.Value, Unit.UnitIndex.Time));
                }
            }
        }

        /// <summary>
        /// Pressure overload. It follows the temperature overload entry for entry but uses the
        /// Pressure unit index and the FP group types, with DP, PressH, PressL and Press as the
        /// value fields.
        /// </summary>
        private static void FromProtoPPM(BTSPLUS.TProtoPPMCond cnd, ref SecondGroupFP1 p1, ref SecondGroupFP1 p2, ref SecondGroupFP3 p3, ref SecondGroupFP4 p4, ref SecondGroupFP4 p5)
        {
            if (cnd.HasF1)
            {
                p1 = new SecondGroupFP1();
                p1.PressH = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F1.Upper, Unit.UnitIndex.Pressure));
                p1.PressL = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F1.Lower, Unit.UnitIndex.Pressure));
                // As in the temperature overload, the F1 and F2 live times are read without a
                // presence check.
                p1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F1.LiveTime, Unit.UnitIndex.Time));
            }

            if (cnd.HasF2)
            {
                p2 = new SecondGroupFP1();
                p2.PressH = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F2.Upper, Unit.UnitIndex.Pressure));
                p2.PressL = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F2.Lower, Unit.UnitIndex.Pressure));
                p2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F2.LiveTime, Unit.UnitIndex.Time));
            }

            if (cnd.HasF3)
            {
                p3 = new SecondGroupFP3();
                p3.DP = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F3.ChangeVal, Unit.UnitIndex.Pressure));
                p3.ErrCount = (ushort)cnd.F3.AbnormalCnt;
                if (cnd.F3.HasLiveTime)
                {
                    p3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F3.LiveTime.Value, Unit.UnitIndex.Time));
                }

            }

            if (cnd.HasF4)
            {
                p4 = new SecondGroupFP4();
                p4.Press = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F4.ChangeVal, Unit.UnitIndex.Pressure));
                if (cnd.F4.HasLiveTime)
                {
                    p4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F4.LiveTime.Value, Unit.UnitIndex.Time));
                }
            }

            if (cnd.HasF5)
            {
                p5 = new SecondGroupFP4();
                p5.Press = BTS.ToInt32(SystemUnit.ToBaseValue(cnd.F5.ChangeVal, Unit.UnitIndex.Pressure));
                if (cnd.F5.HasLiveTime)
                {
                    p5.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F5.LiveTime.Value, Unit.UnitIndex.Time));
                }
            }
        }
        /// <summary>
        /// Stores the dT and dt pair of the Dtdt block as strings of their converted values; both
        /// fields are written together when the block is present.
        /// </summary>
        private static void FromProtoDtdt(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasDtdt)
            {
                prt.DTemp = SystemUnit.ToBaseValue(pro.Dtdt.TheDT, Unit.UnitIndex.Temperature).ToString();
                prt.DTime = SystemUnit.ToBaseValue(pro.Dtdt.Timedt, Unit.UnitIndex.Time).ToString();
            }
        }
        /// <summary>
        /// VBBT supplies a time interval and a voltage bias. Both are written to the Safe CCDC
        /// fields as strings and are converted with Time and Volt respectively.
        /// </summary>
        private static void FromProtoCCDC(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasVBBT)
            {
                stepItem.Telletia.Safe.prtCCDCDVInterval = SystemUnit.ToBaseValue(pro.VBBT.Time, Unit.UnitIndex.Time).ToString();
                stepItem.Telletia.Safe.prtCCDCDVValue = SystemUnit.ToBaseValue(pro.VBBT.Bias, Unit.UnitIndex.Volt).ToString();
            }
        }

        /// <summary>
        /// Writes the delta voltage bounds with the Volt unit index and the delta current bounds
        /// with Current. The delay time uses Time and goes to prtCVDeltaIDelay. Each of the five
        /// values has its own presence check.
        /// </summary>
        private static void FromProtoDetalI(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasDeltaVUp)
            {
                prt.DeltaVUpper = SystemUnit.ToBaseValue(pro.DeltaVUp.Value, Unit.UnitIndex.Volt).ToString();
            }

            if (pro.HasDeltaVDown)
            {
                prt.DeltaVLower = SystemUnit.ToBaseValue(pro.DeltaVDown.Value, Unit.UnitIndex.Volt).ToString();
            }

            if (pro.HasDeltaIUp)
            {
                prt.DeltaIUpper = SystemUnit.ToBaseValue(pro.DeltaIUp.Value, Unit.UnitIndex.Current).ToString();
            }

            if (pro.HasDeltaIDown)
            {
                prt.DeltaILower = SystemUnit.ToBaseValue(pro.DeltaIDown.Value, Unit.UnitIndex.Current).ToString();
            }

            if (pro.HasDeltaIDelayTime)
            {
                prt.prtCVDeltaIDelay = SystemUnit.ToBaseValue(pro.DeltaIDelayTime.Value, Unit.UnitIndex.Time).ToString();
            }
        }

        /// <summary>
        /// 转化二级过温
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoFireTempPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            // Each of the four bounds is optional and written on its own, so a message can set
            // only the upper limit of one level.
            if (pro.HasTP1Up)
                stepItem.Telletia.Safe.fireTempH = SystemUnit.ToBaseValue(pro.TP1Up.Value, Unit.UnitIndex.Temperature).ToString();

            if (pro.HasTP1Down)
                stepItem.Telletia.Safe.fireTempL = SystemUnit.ToBaseValue(pro.TP1Down.Value, Unit.UnitIndex.Temperature).ToString();

            if (pro.HasTP2Up)
                stepItem.Telletia.Safe.fireTempH2 = SystemUnit.ToBaseValue(pro.TP2Up.Value, Unit.UnitIndex.Temperature).ToString();

            if (pro.HasTP2Down)
                stepItem.Telletia.Safe.fireTempL2 = SystemUnit.ToBaseValue(pro.TP2Down.Value, Unit.UnitIndex.Temperature).ToString();
        }

        /// <summary>
        /// 转换CV设定电流下的电流上升速率保护 20150323
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoCVCurRiseRate(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            // Each speed-setting entry becomes a new section object that is appended to the CV
            // charge list. The list is not cleared first, so running this twice on the same step
            // adds the entries twice. An empty list adds nothing.
            foreach (BTSPLUS.TProtoSpeedSetting p in pro.CVCurRiseRateList)
            {
                TelletiaCurrSectionPrt r = new TelletiaCurrSectionPrt();
                // Low and Upper keep the unrounded base values from ToBaseValue, while Interval is
                // narrowed to uint.
                r.Low = SystemUnit.ToBaseValue(p.ValueLower, Unit.UnitIndex.Current);
                r.Upper = SystemUnit.ToBaseValue(p.ValueUpper, Unit.UnitIndex.Current);
                r.Interval = BTS.ToUInt32(SystemUnit.ToBaseValue(p.TimeInterval, Unit.UnitIndex.Time));
                // Casting a number to an enum does not check it, so an Opration value that matches
                // no CompareType member is stored as is.
                r.Compare = (TelletiaCurrSectionPrt.CompareType)p.Opration;
                r.Value= SystemUnit.ToBaseValue(p.DetalValue, Unit.UnitIndex.Current);

                stepItem.Telletia.CVChg.ListCurrRiseSpeed.Add(r);
            }
        }

        /// <summary>
        /// 转化设定电流在上限电流和下限电流的倍数内保护时间
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoCurAbnormalProtect(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasCurAbnormalProtect)
            {
                // The value is stored as its plain ToString text with no unit conversion, and it
                // is not written to the Safe section.
                string str = pro.CurAbnormalProtect.Value.ToString();
                // Only the four CC and CV step types receive the value; REST, NExt and any other
                // step type drop it.
                if (stepItem.StepTypee == StepType.type.CC_Chg)
                {
                    stepItem.Telletia.CCChg.PrtCurrSafe = str;
                }
                else if (stepItem.StepTypee == StepType.type.CC_DChg)
                {
                    stepItem.Telletia.CCDChg.PrtCurrSafe = str;
                }
                else if (stepItem.StepTypee == StepType.type.CCCV_Chg)
                {
                    stepItem.Telletia.CCCVChg.PrtCurrSafe = str;
                }
                else if (stepItem.StepTypee == StepType.type.CV_Chg)
                {
                    stepItem.Telletia.CVChg.PrtCurrSafe = str;
                }
            }
        }


        /// <summary>
        /// 电压区间差异
        /// </summary>
        /// <param name="prt"></param>
        /// <param name="pro"></param>
        private static void FromProtoVoltIntervalDiff(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            // A present deviation block produces a new parameter object that replaces
            // prt.VoltIntervalDiff. RecordTime and IntervalTime are converted with the Time unit
            // index and DiffVolt with Volt. All three keep the results of ToBaseValue with no BTS
            // narrowing.
            if (pro.HasVoltIntervalDeviation)
            {
                VoltIntervalDiffParam para = new VoltIntervalDiffParam();
                para.RecordTime= SystemUnit.ToBaseValue(pro.VoltIntervalDeviation.RecordTime, Unit.UnitIndex.Time);
                para.IntervalTime = SystemUnit.ToBaseValue(pro.VoltIntervalDeviation.IntervalTime, Unit.UnitIndex.Time);
                para.DiffVolt= SystemUnit.ToBaseValue(pro.VoltIntervalDeviation.DiffVolt, Unit.UnitIndex.Volt);
                prt.VoltIntervalDiff = para;
            }
        }
    }
}
