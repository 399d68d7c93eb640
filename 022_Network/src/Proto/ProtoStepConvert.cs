/*
 * Copies a test step's protection settings into a BTSPLUS.TProtoStepProtect builder. The settings
 * are stored as text, and a builder field is filled only when its text is not blank. Two overloads
 * share each protection area: the StepItem overload reads the settings block chosen by the step
 * type, and the StepPrtItem overload reads one flat protection record. Most values pass through
 * SystemUnit.ToDisplayValue with a unit index, then a numeric cast, before being wrapped in a
 * google.protobuf wrapper message; percent fields are divided by 100 instead. Repeated fields are
 * appended in a fixed order, so calling the same method twice on one builder adds the entries
 * twice.
 */
using System;
using System.Linq;
using Common;

namespace Proto
{
    /// <summary>
    /// 步次保护条件协议转换类
    /// </summary>
    public partial class ProtoStep
    {
        #region To Proto
        /// <summary>
        /// 转换保护条件
        /// </summary>
        static private void ToProtoTelletiaPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //充电时间保护
            string strTelletia = string.Empty;

            // Fills the step-protection builder from the settings block that matches the step
            // type. A field is set only when its text is not blank, and step types that are not
            // listed leave it unset. stepItem.Telletia and its Whole block are dereferenced for
            // every step type, so they must not be null.
            if (stepItem.StepTypee == StepType.type.Chg)
            {
                // Plain charge reads the CCChg block and constant-current/constant-voltage charge
                // reads the CCCVChg block. Any other step type leaves the text empty, so CCCTime
                // stays unset.
                strTelletia = stepItem.Telletia.CCChg.chg_time;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.chg_time;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                // The converted time is cast to ulong, which drops any fraction (12.7 becomes 12)
                // before it is wrapped as a UInt64Value.
                build.CCCTime = google.protobuf.UInt64Value.CreateBuilder().SetValue(
                    (ulong)SystemUnit.ToDisplayValue(Convert.ToString(
                    strTelletia), (Common.Unit.UnitIndex.time_total_safty_prt))).Build();
            }

            //电压上限保护	edtUpperLimitTelletia
            strTelletia = string.Empty;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                strTelletia = stepItem.Telletia.CCChg.prtTelletiaVoltH;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.prtTelletiaVoltH;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                // The upper voltage limit is converted with the Voltage unit and narrowed from
                // double to float, so values keep only single precision.
                build.CCCVolUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                                    strTelletia, (Common.Unit.UnitIndex.Voltage))).Build();
            }

            //电压下限保护	edtLowerLimitTelletia
            strTelletia = string.Empty;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                strTelletia = stepItem.Telletia.CCChg.prtTelletiaVoltL;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.prtTelletiaVoltL;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                build.CCCVolLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                                                        strTelletia, (Common.Unit.UnitIndex.Voltage))).Build();
            }

            //各电压段升压速率1
            TelletiaVoltSectionPrt voltSection = null;

            // Up to three voltage-rise-rate sections go into CCVolRiseRateList in the order 1, 2,
            // 3. A null section is skipped rather than sent as a placeholder, so the index does
            // not mark the section: if section 1 is null and section 2 is set, section 2 lands at
            // index 0.
            if (stepItem.StepTypee == StepType.type.Chg)
            {
                voltSection = stepItem.Telletia.CCChg.chgVoltRiseSpeed1;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                voltSection = stepItem.Telletia.CCCVChg.chgVoltRiseSpeed1;
            }

            if (voltSection != null)
            {
                // Each section is converted by ToProtoVoltSpeed and appended, so list order
                // follows the order of these three blocks.
                build.CCVolRiseRateList.Add(ToProtoVoltSpeed(voltSection));
            }

            //各电压段升压速率2			
            voltSection = null;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                voltSection = stepItem.Telletia.CCChg.chgVoltRiseSpeed2;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                voltSection = stepItem.Telletia.CCCVChg.chgVoltRiseSpeed2;
            }

            if (voltSection != null)
            {
                build.CCVolRiseRateList.Add(ToProtoVoltSpeed(voltSection));
            }

            //各电压段升压速率3
            voltSection = null;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                voltSection = stepItem.Telletia.CCChg.chgVoltRiseSpeed3;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                voltSection = stepItem.Telletia.CCCVChg.chgVoltRiseSpeed3;
            }

            if (voltSection != null)
            {
                build.CCVolRiseRateList.Add(ToProtoVoltSpeed(voltSection));
            }

            // Descend rates apply only to discharge steps. The type test comes first, so CCDChg is
            // read only for DChg steps and must then be non-null. Null sections are skipped, and
            // the remaining ones keep the order 1, 2, 3.
            if ((stepItem.StepTypee == StepType.type.DChg) && (stepItem.Telletia.CCDChg.dchgVoltDescend1 != null))
            {
                build.DCVolDescendRateList.Add(ToProtoVoltSpeed(stepItem.Telletia.CCDChg.dchgVoltDescend1));
            }

            if ((stepItem.StepTypee == StepType.type.DChg) && (stepItem.Telletia.CCDChg.dchgVoltDescend2 != null))
            {
                build.DCVolDescendRateList.Add(ToProtoVoltSpeed(stepItem.Telletia.CCDChg.dchgVoltDescend2));
            }

            if ((stepItem.StepTypee == StepType.type.DChg) && (stepItem.Telletia.CCDChg.dchgVoltDescend3 != null))
            {
                build.DCVolDescendRateList.Add(ToProtoVoltSpeed(stepItem.Telletia.CCDChg.dchgVoltDescend3));
            }

            //绝对电流保护
            strTelletia = string.Empty;

            // Absolute current protection is shared by the three charge and discharge types, each
            // reading its own block; every other type leaves CurAbsSuperDiff unset.
            if (stepItem.StepTypee == StepType.type.Chg)
            {
                strTelletia = stepItem.Telletia.CCChg.prtCurrAbs;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.prtCurrAbs;
            }
            else if (stepItem.StepTypee == StepType.type.DChg)
            {
                strTelletia = stepItem.Telletia.CCDChg.prtCurrAbs;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                build.CurAbsSuperDiff = google.protobuf.FloatValue.CreateBuilder().SetValue(
                                    (float)SystemUnit.ToDisplayValue(strTelletia, Common.Unit.UnitIndex.Current_Abs)).Build();
            }

            //百分比电流保护
            strTelletia = string.Empty;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                strTelletia = stepItem.Telletia.CCChg.prtCurrPercent;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.prtCurrPercent;
            }
            else if (stepItem.StepTypee == StepType.type.DChg)
            {
                strTelletia = stepItem.Telletia.CCDChg.prtCurrPercent;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                // Percent values skip unit conversion: the text is parsed with float.Parse and
                // divided by 100, so "5" becomes 0.05. Text that is not a number makes float.Parse
                // throw a FormatException.
                build.CurPerSuperDiff = google.protobuf.FloatValue.CreateBuilder().SetValue(float.Parse(strTelletia) / 100).Build();
            }

            //偏移电压
            TelletiaWaveSectionPrt weveSection = null;

            // Bias sections for Chg are taken even when null, while the other types test for null
            // inside the branch condition. The null check below still skips a missing section in
            // every branch, so all three types behave the same.
            if (stepItem.StepTypee == StepType.type.Chg)
            {
                weveSection = stepItem.Telletia.CCChg.voltWaveBias1;
            }
            else if ((stepItem.StepTypee == StepType.type.CCCVChg) && (stepItem.Telletia.CCCVChg.voltWaveBias1 != null))
            {
                weveSection = stepItem.Telletia.CCCVChg.voltWaveBias1;
            }
            else if ((stepItem.StepTypee == StepType.type.DChg) && (stepItem.Telletia.CCDChg.voltWaveBias1 != null))
            {
                weveSection = stepItem.Telletia.CCDChg.voltWaveBias1;
            }

            if (weveSection != null)
            {
                // Voltage bias sections are converted with the Voltage unit index; the current
                // bias sections further down use Current_Abs with the same helper.
                build.VolViasDeviateList.Add(ToProtoWaveBias(weveSection, Common.Unit.UnitIndex.Voltage));
            }

            //偏移电压
            weveSection = null;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                weveSection = stepItem.Telletia.CCChg.voltWaveBias2;
            }
            else if ((stepItem.StepTypee == StepType.type.CCCVChg) && (stepItem.Telletia.CCCVChg.voltWaveBias2 != null))
            {
                weveSection = stepItem.Telletia.CCCVChg.voltWaveBias2;
            }
            else if ((stepItem.StepTypee == StepType.type.DChg) && (stepItem.Telletia.CCDChg.voltWaveBias2 != null))
            {
                weveSection = stepItem.Telletia.CCDChg.voltWaveBias2;
            }

            if (weveSection != null)
            {
                build.VolViasDeviateList.Add(ToProtoWaveBias(weveSection, Common.Unit.UnitIndex.Voltage));
            }

            //偏移电压
            weveSection = null;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                weveSection = stepItem.Telletia.CCChg.voltWaveBias3;
            }
            else if ((stepItem.StepTypee == StepType.type.CCCVChg) && (stepItem.Telletia.CCCVChg.voltWaveBias3 != null))
            {
                weveSection = stepItem.Telletia.CCCVChg.voltWaveBias3;
            }
            else if ((stepItem.StepTypee == StepType.type.DChg) && (stepItem.Telletia.CCDChg.voltWaveBias3 != null))
            {
                weveSection = stepItem.Telletia.CCDChg.voltWaveBias3;
            }

            if (weveSection != null)
            {
                build.VolViasDeviateList.Add(ToProtoWaveBias(weveSection, Common.Unit.UnitIndex.Voltage));
            }

            //压降连续错误次数
            ErrorCount errorCount = null;

            // Voltage-drop error counts come only from the two charge blocks. Every entry of Count
            // is cast to uint and appended in its stored order.
            if (stepItem.StepTypee == StepType.type.Chg)
            {
                errorCount = stepItem.Telletia.CCChg.VoltDropErrCount;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                errorCount = stepItem.Telletia.CCCVChg.VoltDropErrCount;
            }

            if (errorCount != null)
            {
                foreach (var item in errorCount.Count)
                {
                    build.VolDescendErrorCountList.Add((uint)item);
                }
            }

            //绝对电压保护
            strTelletia = string.Empty;

            // Absolute and percent voltage protection apply to the CCVChg step type, which reads
            // the CVChg block, and to CCCVChg; other types leave both fields unset.
            if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                strTelletia = stepItem.Telletia.CVChg.prtVoltAbs;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.prtVoltAbs;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                build.VolAbsSupperDiff = google.protobuf.FloatValue.CreateBuilder().SetValue(
                                        (float)(SystemUnit.ToDisplayValue(strTelletia, Common.Unit.UnitIndex.Voltage))).Build();
            }

            //1.2.5 百分比电压保护	prtVoltPerSafty_edtVoltPercent
            strTelletia = string.Empty;

            if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                strTelletia = stepItem.Telletia.CVChg.prtVoltPercent;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.prtVoltPercent;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                // This uses the same percent rule as the current field above: "2.5" becomes 0.025,
                // with no unit conversion.
                build.VolPerSuperDiff = google.protobuf.FloatValue.CreateBuilder().SetValue(float.Parse(strTelletia) / 100).Build();
            }

            //恒压电流偏移电流段1
            TelletiaWaveSectionPrt telletiaVoltWpSection = null;

            // Current bias sections for the constant-voltage step types are converted with the
            // Current_Abs unit. They follow the same skip-null, keep-order rule as the voltage
            // sections, so a missing section shifts the later ones down.
            if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                telletiaVoltWpSection = stepItem.Telletia.CVChg.currWaveBias1;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                telletiaVoltWpSection = stepItem.Telletia.CCCVChg.currWaveBias1;
            }

            if (telletiaVoltWpSection != null)
            {
                build.CurBiasDeviateList.Add(ToProtoWaveBias(telletiaVoltWpSection, Common.Unit.UnitIndex.Current_Abs));
            }

            //恒压电流偏移电流段2
            telletiaVoltWpSection = null;

            if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                telletiaVoltWpSection = stepItem.Telletia.CVChg.currWaveBias2;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                telletiaVoltWpSection = stepItem.Telletia.CCCVChg.currWaveBias2;
            }

            if (telletiaVoltWpSection != null)
            {
                build.CurBiasDeviateList.Add(ToProtoWaveBias(telletiaVoltWpSection, Common.Unit.UnitIndex.Current_Abs));
            }

            //恒压电流偏移电流段3
            telletiaVoltWpSection = null;

            if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                telletiaVoltWpSection = stepItem.Telletia.CVChg.currWaveBias3;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                telletiaVoltWpSection = stepItem.Telletia.CCCVChg.currWaveBias3;
            }

            if (telletiaVoltWpSection != null)
            {
                build.CurBiasDeviateList.Add(ToProtoWaveBias(telletiaVoltWpSection, Common.Unit.UnitIndex.Current_Abs));
            }

            // errorCount must be cleared here. Otherwise a Chg step, which matches neither branch
            // below, would resend its voltage-drop counts as CurRiseErrorCountList entries.
            errorCount = null;

            //电流连续上升超标次数
            if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                errorCount = stepItem.Telletia.CVChg.CurrRiseErrCount;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                errorCount = stepItem.Telletia.CCCVChg.CurrRiseErrCount;
            }

            if (errorCount != null)
            {
                foreach (var item in errorCount.Count)
                {
                    build.CurRiseErrorCountList.Add((uint)item);
                }
            }

            //电压连续上升超标次数
            if (stepItem.StepTypee == StepType.type.DChg && (stepItem.Telletia.CCDChg.VoltRiseErrCount != null))
            {
                // Only discharge steps report voltage-rise error counts. The type test runs first,
                // so the CCDChg block is touched only for DChg.
                foreach (var item in stepItem.Telletia.CCDChg.VoltRiseErrCount.Count)
                {
                    build.VolRiseErrorCountList.Add((uint)item);
                }
            }

            //功率电压上限
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.poVoltH))
            {
                // The power voltage limits come from the Whole block and do not depend on the step
                // type. Whole must therefore be non-null for every step.
                build.PowerVolUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    Convert.ToString(stepItem.Telletia.Whole.poVoltH), Common.Unit.UnitIndex.Voltage)).Build();
            }

            //功率电压下限
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.poVoltL))
            {
                build.PowerVolLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                                   Convert.ToString(stepItem.Telletia.Whole.poVoltL), Common.Unit.UnitIndex.Voltage)).Build();
            }

            // The text is cleared so that the absolute voltage value read above is not sent again
            // as the current-rise limit for types that match neither branch below.
            strTelletia = string.Empty;

            //电流上限超差保护(CCCVC)
            if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                // The current-rise limit is read for CCCVChg and CCVChg only and converted with
                // the Current_Abs unit.
                strTelletia = stepItem.Telletia.CCCVChg.prtCurrRise;
            }
            else if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                strTelletia = stepItem.Telletia.CVChg.prtCurrRise;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                build.CurSuperDiffCCCVC = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    strTelletia, Common.Unit.UnitIndex.Current_Abs)).Build();
            }

            //电流上限超差保护(%)
            strTelletia = string.Empty;

            if (stepItem.StepTypee == StepType.type.CCVChg)
            {
                // Only CCVChg has a percent current-rise limit. Unlike the other percent fields,
                // it goes through ToDisplayValue with Current_Percent instead of a plain divide by
                // 100.
                strTelletia = stepItem.Telletia.CVChg.prtCurrRisePer;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                build.CurSuperDiffPer = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    strTelletia, Common.Unit.UnitIndex.Current_Percent)).Build();
            }

            //电压下限超差保护(CCCVC)
            strTelletia = string.Empty;

            // One builder field, VolSuperDiffCCCVC, collects a different setting for each step
            // type. Charge types send their voltage-drop limit, DChg sends its voltage-rise limit,
            // and both Rest and OriginalOCV_3 read the Rest block's voltage-drop limit.
            if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.prtVoltDrop;
            }
            else if (stepItem.StepTypee == StepType.type.Chg)
            {
                strTelletia = stepItem.Telletia.CCChg.prtVoltDrop;
            }
            else if (stepItem.StepTypee == StepType.type.DChg)
            {
                strTelletia = stepItem.Telletia.CCDChg.prtVoltRise;
            }
            else if (stepItem.StepTypee == StepType.type.Rest || stepItem.StepTypee == StepType.type.OriginalOCV_3)
            {
                strTelletia = stepItem.Telletia.Rest.prtVoltDrop;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                build.VolSuperDiffCCCVC = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    strTelletia, Common.Unit.UnitIndex.Voltage)).Build();
            }

            //电压自动调整
            byte v_OpenNeedleBedWhenVoltChange = 0;
            // The flag is read together with VoltChange but is used only when the voltage-change
            // text is present. A flag without a voltage value is ignored.
            strTelletia = string.Empty;

            if (stepItem.StepTypee == StepType.type.Chg)
            {
                strTelletia = stepItem.Telletia.CCChg.VoltChange;
                v_OpenNeedleBedWhenVoltChange = stepItem.Telletia.CCChg.OpenNeedleBedWhenVoltChange;
            }
            else if (stepItem.StepTypee == StepType.type.CCCVChg)
            {
                strTelletia = stepItem.Telletia.CCCVChg.VoltChange;
                v_OpenNeedleBedWhenVoltChange = stepItem.Telletia.CCCVChg.OpenNeedleBedWhenVoltChange;
            }

            if (!string.IsNullOrWhiteSpace(strTelletia))
            {
                build.VolChangeSud = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    strTelletia, Common.Unit.UnitIndex.Voltage)).Build();

                // Any nonzero byte turns the open flag on. Zero leaves HasVolChangeOpen unset
                // rather than sending false.
                if (v_OpenNeedleBedWhenVoltChange != 0)
                {
                    build.HasVolChangeOpen = google.protobuf.BoolValue.CreateBuilder().SetValue(true).Build();
                }
            }

            //如果电流自动调整到某值时进入自由态，那么下放全部台体停止工作指令
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.WholeStopAndPrt))
            {
                // Only the presence of WholeStopAndPrt text matters; its content is never parsed,
                // and any non-blank value sends 1.
                build.AllStopWhenFree = google.protobuf.Int32Value.CreateBuilder().SetValue(1).Build();
            }
        }

        /// <summary>
        /// This overload fills the two voltage-jump fields from a flat protection record, with no
        /// step-type branching. Both values use the Voltage unit.
        /// </summary>
        static private void ToProtoTelletiaPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //电压跃升保护值
            if (!string.IsNullOrWhiteSpace(prt.voltJumpValue))
            {
                build.VolJumpValue = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    prt.voltJumpValue, Common.Unit.UnitIndex.Voltage)).Build();
            }

            //压升跃超差保护滤
            if (!string.IsNullOrWhiteSpace(prt.voltInspect))
            {
                build.VolInspect = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                     prt.voltInspect, Common.Unit.UnitIndex.Voltage)).Build();
            }
        }

        /// <summary>
        /// 转换容量保护项
        /// </summary>
        static private void ToProtoCapPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build, int nStandardCap)
        {
            //折算倍率 ex:标称有效数据量值 单位默认为0.001            
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.capMult))
            {
                // The text is parsed as a double before it is multiplied, so the arithmetic stays
                // in double and no integer division occurs. For example, "1.5" with nStandardCap
                // 2000 gives 1.5 × 2000 / 1000 = 3.
                double value = double.Parse(stepItem.Telletia.Whole.capMult) * nStandardCap / 1000;
                build.CapMult = google.protobuf.DoubleValue.CreateBuilder().SetValue(value).Build();
            }

            //折算倍率 上限
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.capMultH))
            {
                // The upper and lower multipliers are scaled by nStandardCap / 1000 in the same
                // way as CapMult above.
                double value = double.Parse(stepItem.Telletia.Whole.capMultH) * nStandardCap / 1000;
                build.CapMultUpper = google.protobuf.DoubleValue.CreateBuilder().SetValue(value).Build();
            }

            //折算倍率 下限
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.capMultL))
            {
                double value = double.Parse(stepItem.Telletia.Whole.capMultL) * nStandardCap / 1000;
                build.CapMultLower = google.protobuf.DoubleValue.CreateBuilder().SetValue(value).Build();
            }
        }

        /// <summary>
        /// These capacity limits are converted with the Capability unit and take no step-type
        /// branching.
        /// </summary>
        static private void ToProtoCapPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //容量上限保
            if (!string.IsNullOrWhiteSpace(prt.prtCapH))
            {
                build.CapUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    prt.prtCapH, Common.Unit.UnitIndex.Capability)).Build();
            }

            //容量下限保
            if (!string.IsNullOrWhiteSpace(prt.prtCapL))
            {
                // The lower capacity limit is wrapped as a DoubleValue without a float cast, so it
                // keeps double precision while the upper limit is narrowed to float.
                build.EndCapLower = google.protobuf.DoubleValue.CreateBuilder().SetValue(SystemUnit.ToDisplayValue(
                     prt.prtCapL, Common.Unit.UnitIndex.Capability)).Build();
            }
        }

        /// <summary>
        /// Step delay and resume delay are cast to uint, which drops the fraction. The V-lower
        /// resume delay is sent as a float and keeps it.
        /// </summary>
        static private void ToProtoDelayPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //延时判断值设置 延时步次
            if (!string.IsNullOrWhiteSpace(prt.delayStep))
            {
                // Times use the time_total_safty_prt unit index. For example, a converted value of
                // 3.9 is sent as 3.
                build.StepDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(
                    prt.delayStep, Common.Unit.UnitIndex.time_total_safty_prt)).Build();
            }

            //延时判断值设置 恢复延时
            if (!string.IsNullOrWhiteSpace(prt.delayContinue))
            {
                build.ResumeDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(
                    prt.delayContinue, Common.Unit.UnitIndex.time_total_safty_prt)).Build();
            }

            //延时判断值设置 V下限恢复延时
            if (!string.IsNullOrWhiteSpace(prt.prtVoltLContinueDelayTime))
            {
                build.VLowerResumeDelayTime = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    prt.prtVoltLContinueDelayTime, Common.Unit.UnitIndex.time_total_safty_prt)).Build();
            }
        }

        static private void ToProtoAuxPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // The Safe block is dereferenced directly, so it must be non-null even when none of
            // its fields are set.
            Common.TelletiaPrtSafe telletiaPrtSafe = stepItem.Telletia.Safe;

            //温度变化时间及通道数
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.TempChangeTime))
            {
                // The temperature-change message is built only when a time is given. The channel
                // count is then copied unchecked and cast to uint, and HasMultTempOper is always
                // set to true alongside it.
                BTSPLUS.TProtoMultTemp.Builder ins = BTSPLUS.TProtoMultTemp.CreateBuilder();
                ins.MultTemp = (float)SystemUnit.ToDisplayValue(telletiaPrtSafe.TempChangeTime, Common.Unit.UnitIndex.time_total_safty_prt);
                ins.MultChNum = (uint)telletiaPrtSafe.TempChangeChlCount;
                ins.HasMultTempOper = true;
                build.MultTemp = ins.Build();
            }

            //辅助通道温升保护(一个数据量)
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.auxTempRise))
            {
                // The temperature rise limit is read from the Whole block rather than Safe and is
                // converted with the Temperature unit.
                build.AuxTempRiseSud = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    stepItem.Telletia.Whole.auxTempRise, Common.Unit.UnitIndex.Temperature)).Build();
            }
        }

        /// <summary>
        /// Six independent auxiliary-channel limits are set, each only when its text is present.
        /// Temperatures use the Temperature unit, voltages and the max-minus-min voltage difference
        /// use Voltage, and the main/aux delay uses the time unit.
        /// </summary>
        static private void ToProtoAuxPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //辅助保护 辅助保护-温度 上限
            if (!string.IsNullOrWhiteSpace(prt.auxPrtTempH))
            {
                build.AuxTempUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                   prt.auxPrtTempH, Common.Unit.UnitIndex.Temperature)).Build();
            }

            //辅助保护 辅助保护-温度 下限
            if (!string.IsNullOrWhiteSpace(prt.auxPrtTempL))
            {
                build.AuxTempLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    prt.auxPrtTempL, Common.Unit.UnitIndex.Temperature)).Build();
            }

            //辅助保护 辅助保护-电压 上限
            if (!string.IsNullOrWhiteSpace(prt.auxPrtVoltH))
            {
                build.AuxVolUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    prt.auxPrtVoltH, Common.Unit.UnitIndex.Voltage)).Build();
            }

            //辅助保护 辅助保护-电压 下限
            if (!string.IsNullOrWhiteSpace(prt.auxPrtVoltL))
            {
                build.AuxVolLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    prt.auxPrtVoltL, Common.Unit.UnitIndex.Voltage)).Build();
            }

            //辅助保护 辅助保护-主副延时
            if (!string.IsNullOrWhiteSpace(prt.delayMainAux))
            {
                // The main/aux delay is cast to uint like the other step delays, so any fraction
                // is dropped.
                build.MainAuxDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(
                    prt.delayMainAux, Common.Unit.UnitIndex.time_total_safty_prt)).Build();
            }

            //辅助保护 辅助保护-电压压差
            if (!string.IsNullOrWhiteSpace(prt.auxPrtDiffVolt))
            {
                build.AuxMaxMinVol = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(
                    prt.auxPrtDiffVolt, Common.Unit.UnitIndex.Voltage)).Build();
            }
        }

        /// <summary>
        /// Up to three upper and three lower lead temperatures are appended in order, and blank
        /// entries are skipped without a placeholder. If H1 is blank and H2 is "45", the converted
        /// H2 value sits at index 0 of LeadTempUpperList.
        /// </summary>
        static private void ToProtoLeadTempPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Lead.prtLeadTempH1))
            {
                build.LeadTempUpperList.Add((float)SystemUnit.ToDisplayValue(
                    stepItem.Telletia.Lead.prtLeadTempH1, Common.Unit.UnitIndex.Temperature)); //温度保护上限
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Lead.prtLeadTempH2))
            {
                build.LeadTempUpperList.Add((float)SystemUnit.ToDisplayValue(
                    stepItem.Telletia.Lead.prtLeadTempH2, Common.Unit.UnitIndex.Temperature));
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Lead.prtLeadTempH3))
            {
                build.LeadTempUpperList.Add((float)SystemUnit.ToDisplayValue(
                    stepItem.Telletia.Lead.prtLeadTempH3, Common.Unit.UnitIndex.Temperature));
            }

            // The lower limits go into a separate list, so their count and order do not depend on
            // how many upper limits were set.
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Lead.prtLeadTempL1))
            {
                build.LeadTempLowerList.Add((float)SystemUnit.ToDisplayValue(
                    stepItem.Telletia.Lead.prtLeadTempL1, Common.Unit.UnitIndex.Temperature));
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Lead.prtLeadTempL2))
            {
                build.LeadTempLowerList.Add((float)SystemUnit.ToDisplayValue(
                    stepItem.Telletia.Lead.prtLeadTempL2, Common.Unit.UnitIndex.Temperature));
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Lead.prtLeadTempL3))
            {
                build.LeadTempLowerList.Add((float)SystemUnit.ToDisplayValue(
                    stepItem.Telletia.Lead.prtLeadTempL3, Common.Unit.UnitIndex.Temperature));
            }
        }
        #endregion
    }
}
