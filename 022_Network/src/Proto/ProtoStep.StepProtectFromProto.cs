/*
 * Copies a protobuf step-protection message (TProtoStepProtect) into a step's model: the Telletia
 * blocks of a StepItem and the limit strings of its StepPrtItem. The three-argument
 * StepProtectFromProto runs a fixed list of FromProto helpers over the Telletia side. It then
 * hands stepItem.Prt to the two-argument overload, which runs the Prt helpers on the same message.
 * Each helper writes a field only when the message marks it present, through a Has flag or a
 * non-zero list count, so absent values leave whatever the step already held. Most numbers pass
 * through SystemUnit with a unit index and are stored as strings, and the Telletia helpers route
 * values by StepTypee, so the step type must be set before these calls.
 */
using Common;
using System;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// 步骤保护 Proto - OCV
        /// </summary>
        private static void StepProtectFromProto(global::BTSPLUS.TProtoStepProtect pro, StepItem stepItem, int nStandardCap)
        {

            // With a StepItem as first argument this resolves to the Telletia overload of
            // FromProtoTelletiaPrt, which places each charge or discharge limit in the block
            // chosen by stepItem.StepTypee.
            FromProtoTelletiaPrt(stepItem, pro);                         // Telletia 保护（工步数据Proto、步骤保护） - 容量比批量增加 巡检异常 保护设置
            FromProtoTelletiaPrt(stepItem, pro);                         // Telletia 保护（工步数据Proto、步骤保护）- 电压超高超低 积累容量保护
            // nStandardCap is passed on only to this helper, which divides the capacity-ratio
            // values by it and skips all of them when it is zero.
            FromProtoCapPrtTelletia(stepItem, pro, nStandardCap);        // Telletia 保护（工步数据Proto、步骤保护）- 累计容量保护 保护上下限
            FromProtoAuxPrtTelletia(stepItem, pro);                      // Telletia 保护（工步数据Proto、步骤保护）- AUX 多点温度步骤   
            FromProtoLeadTempPrt(stepItem, pro);                    // Telletia 保护（工步数据Proto、步骤保护）- 极耳温度上下限 
            FromProtoAirPressPrt(stepItem, pro);                    // Telletia 保护（工步数据Proto、步骤保护）- 上下压力、漏气率、漏气率时间
            FromProtoPrtBefStart(stepItem, pro);                    // Telletia 保护（工步数据Proto、步骤保护）- 电压过高过低开始工步前保护 
            FromProtoSecondPrt(stepItem, pro);                      // Telletia 保护（工步数据Proto、步骤保护）- 二次下放电压
            FromProtoFreeVoltPrt(stepItem, pro);                    // Telletia 保护（工步数据Proto、步骤保护）- 静置自放电 保护开始静置电压差
            FromProtoN2Group(stepItem, pro);                        // Telletia 保护（工步数据Proto、步骤保护）- N2组与N2组比较值、差值保护设置
            FromProtoPPMGroup(stepItem, pro);                       // Telletia 保护（工步数据Proto、步骤保护）- PPM组与PPM组比较值、差值保护设置
            // The flag is only ever set to true here; when HasUseBedTempRange is false,
            // UsingTempRange keeps its current value and is not cleared.
            if (pro.HasUseBedTempRange)
            {                                                       // Telletia 保护（工步数据Proto、步骤保护）- 保护使用箱温的范围 
                stepItem.Telletia.Whole.UsingTempRange = true;
            }
            FromProtoCCDC(stepItem, pro);                           // Telletia 保护（工步数据Proto、步骤保护）- 分容（CCDC）保护设置
            FromProtoFireTempPrt(stepItem, pro);                    // Telletia 保护（工步数据Proto、步骤保护）- 起火温度补偿差
            FromProtoCVCurRiseRate(stepItem, pro);                  // Telletia 保护（工步数据Proto、步骤保护）- CV电流上升速率
            FromProtoCurAbnormalProtect(stepItem, pro);             // Telletia 保护（工步数据Proto、步骤保护）- 电流异常保护
            FromProtoStepPrtErrTimeInterval(stepItem, pro);         // Telletia 保护（工步数据Proto、步骤保护）- 保护报错的间隔时间时希望和客户统一 
            FromProtoTailBattery(stepItem, pro);                    // Telletia 保护（工步数据Proto、步骤保护）- 从PrtUpperBatTail解析到Proto
            FromProtoBMSCommunicationErr(stepItem, pro);            // Telletia 保护（工步数据Proto、步骤保护）- BMS通信异常
            FromProtoAdjacentVoltDrop(stepItem, pro);               // Telletia 保护（工步数据Proto、步骤保护）- 邻点电压差
            // Passing stepItem.Prt selects the two-argument overload below, which fills the
            // StepPrtItem limits. The calls above fill the Telletia block of the same step.
            StepProtectFromProto(pro, stepItem.Prt);                //小程序上传保护  OCV  第三位和第四位的区别
        }

        /// <summary>
        /// 步骤保护 Proto - 小程序上传保护  OCV  第三位和第四位的区别
        /// </summary>
        private static void StepProtectFromProto(global::BTSPLUS.TProtoStepProtect pro, StepPrtItem prt)
        {
            // Fills the main current and voltage bounds and the global voltage fluctuation values;
            // like every helper in this overload it assigns only the fields the message carries.
            FromProtoMainPrt(prt, pro);                             // Prt       保护（工步数据Proto、步骤保护 主保护）
            FromProtoTempBox(prt, pro);                             // Prt       保护（工步数据Proto、步骤保护 箱外温度等）
            // Because prt is a StepPrtItem, this resolves to the overload that sets only
            // voltJumpValue and voltInspect, not the step-type routing done by the StepItem
            // overload of the same name.
            FromProtoTelletiaPrt(prt, pro);                              // Prt       保护（工步数据Proto、步骤保护 CC/CV）
            FromProtoCapPrt(prt, pro);                              // Prt       保护（工步数据Proto、步骤保护 累计容量）
            FromProtoDelayPrt(prt, pro);                            // Prt       保护（工步数据Proto、步骤保护 延迟时间）
            FromProtoAuxPrt(prt, pro);                              // Prt       保护（工步数据Proto、步骤保护 Aux保护）
            FromProtoOtherVolt(prt, pro);                           // Prt       保护（工步数据Proto、步骤保护 新增和充电结束等上下限） 
            FromProtoLoopResi(prt, pro);                            // Prt       保护（工步数据Proto、步骤保护 内阻保护）
            FromProtoTempResumAuto(prt, pro);                       // Prt       保护（工步数据Proto、步骤保护 温度保护设置）
            FromProtoDtdt(prt, pro);                                // Prt       保护（工步数据Proto、步骤保护 Dt/dt）
            FromProtoDetalI(prt, pro);                              // Prt       保护（工步数据Proto、步骤保护 DetalI保护 IctMax和IctMin）
            if (pro.HasVolInspectCond)
            {                                                       // Prt - 75  巡检条件
                // Unlike the ToBaseValueStr calls elsewhere, this passes the numeric Value
                // straight to ToBaseValue and formats the converted result with ToString.
                prt.voltInspectCnd = SystemUnit.ToBaseValue(pro.VolInspectCond.Value, Unit.UnitIndex.IV).ToString();
            }
            FromProtoVoltIntervalDiff(prt, pro);                    // Prt        保护（工步数据Proto、步骤保护 电压不一致保护） 
            FromProtoPopUp(prt, pro);                               // Prt        保护（工步数据Proto、步骤保护 弹窗保护）PopoUp  
            FromProtoWxCapEnable(prt, pro);                         // Prt        保护（工步数据Proto、步骤保护 层间容量使能）
        }

        /// <summary>
        /// 步骤保护 Proto - 保护（工步数据Proto、步骤保护 主保护）
        /// </summary>
        private static void FromProtoMainPrt(StepPrtItem prt, global::BTSPLUS.TProtoStepProtect pro)
        {
            // Each limit is first formatted from the protobuf value to a string, then converted by
            // SystemUnit.ToBaseValueStr with the unit index of its quantity: IA for current here,
            // IV for voltage and ISEC for time below.
            if (pro.HasCurUpper)
            {                                                       // Prt - 1  电流上线
                prt.prtCurrH = SystemUnit.ToBaseValueStr(pro.CurUpper.Value.ToString(), Unit.UnitIndex.IA);
            }
            if (pro.HasCurLower)
            {                                                       // Prt - 2  电流下限
                prt.prtCurrL = SystemUnit.ToBaseValueStr(pro.CurLower.Value.ToString(), Unit.UnitIndex.IA);
            }
            if (pro.HasVolUpper)
            {                                                       // Prt - 3  电压上限
                // Voltage bounds use IV; the upper and lower limits are copied independently, so a
                // message may set one without touching the other.
                prt.prtVoltH = SystemUnit.ToBaseValueStr(pro.VolUpper.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasVolLower)
            {                                                       // Prt - 4  电压下限
                prt.prtVoltL = SystemUnit.ToBaseValueStr(pro.VolLower.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasDetalVolTime)
            {                                                       // Prt - 16 全局电压波动时间                                // 保护步骤不修改ATL结构
                // The fluctuation time is converted with ISEC while the matching fluctuation value
                // below uses IV; each is copied on its own Has flag.
                prt.prtBfgsTime = SystemUnit.ToBaseValueStr(pro.DetalVolTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasDetalVol)
            {                                                       // Prt - 17 全局电压波动值
                prt.prtBfgsVolt = SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Unit.UnitIndex.IV);
            }
        }

        /// <summary>
        /// 步骤保护 Proto - 保护（工步数据Proto、步骤保护 箱外温度等）
        /// </summary>
        private static void FromProtoTempBox(StepPrtItem prt, global::BTSPLUS.TProtoStepProtect pro)
        {
            // Box temperature bounds use ITEMP and box pressure bounds use IPRESSURE; the Telletia
            // pressure bounds in FromProtoAirPressPrt convert with IPRESSURE_KPA instead.
            if (pro.HasWXTempUpper)
            {                                                       // Prt - 21 温箱温度上限
                prt.TempBoxTempH = SystemUnit.ToBaseValueStr(pro.WXTempUpper.Value.ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.HasWXTempLower)
            {                                                       // Prt - 22 温箱温度下限
                prt.TempBoxTempL = SystemUnit.ToBaseValueStr(pro.WXTempLower.Value.ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.HasPressUpper)
            {                                                       // Prt - 23 温箱压力上限
                prt.TempBoxPressH = SystemUnit.ToBaseValueStr(pro.PressUpper.Value.ToString(), Unit.UnitIndex.IPRESSURE);
            }
            if (pro.HasPressLower)
            {                                                       // Prt - 24 温箱压力下限
                prt.TempBoxPressL = SystemUnit.ToBaseValueStr(pro.PressLower.Value.ToString(), Unit.UnitIndex.IPRESSURE);
            }
        }

        /// <summary>
        /// 步骤保护 Proto - 保护（工步数据Proto、步骤保护 CC/CV）
        /// </summary>
        private static void FromProtoTelletiaPrt(StepPrtItem prt, global::BTSPLUS.TProtoStepProtect pro)
        {
            // Both inspection values are voltages and use IV; this overload does not look at the
            // step type.
            if (pro.HasVolJumpValue)
            {                                                       // Prt - 67  巡检电压跳变值
                prt.voltJumpValue = SystemUnit.ToBaseValueStr(pro.VolJumpValue.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasVolInspect)
            {                                                       // Prt - 74  巡检电压
                prt.voltInspect = SystemUnit.ToBaseValueStr(pro.VolInspect.Value.ToString(), Unit.UnitIndex.IV);
            }
        }

        /// <summary>
        /// This is the Telletia overload, picked when the first argument is a StepItem. Most values
        /// land in the charge or discharge block that matches StepTypee, and other step types
        /// ignore them. The poVoltH, poVoltL and WholeStopAndPrt fields go into the Whole block for
        /// every step type.
        /// </summary>
        private static void FromProtoTelletiaPrt(StepItem stepItem, global::BTSPLUS.TProtoStepProtect pro)
        {
            // chg_time exists only in the CC and CCCV blocks; the string is converted for every
            // step type, and on any other type it is dropped.
            if (pro.HasCCCTime)
            {                                                       // Telletia 6 恒流保持时间
                string chgTime = SystemUnit.ToBaseValueStr(pro.CCCTime.Value.ToString(), Unit.UnitIndex.ISEC);
                if (stepItem.StepTypee == StepType.type.CC)
                    stepItem.Telletia.CCChg.chg_time = chgTime;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.chg_time = chgTime;
            }
            // The CC upper and lower voltages follow the same routing as the hold time: CC steps
            // write CCChg, CCCV steps write CCCVChg, other types keep nothing.
            if (pro.HasCCCVolUpper)
            {                                                       // Telletia 7 CC上限电压
                string voltH = SystemUnit.ToBaseValueStr(pro.CCCVolUpper.Value.ToString(), Unit.UnitIndex.IV);
                if (stepItem.StepTypee == StepType.type.CC)
                    stepItem.Telletia.CCChg.prtTelletiaVoltH = voltH;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtTelletiaVoltH = voltH;
            }
            if (pro.HasCCCVolLower)
            {                                                       // Telletia 8 CC下限电压
                string voltL = SystemUnit.ToBaseValueStr(pro.CCCVolLower.Value.ToString(), Unit.UnitIndex.IV);
                if (stepItem.StepTypee == StepType.type.CC)
                    stepItem.Telletia.CCChg.prtTelletiaVoltL = voltL;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtTelletiaVoltL = voltL;
            }
            // Rising-rate sections map by list position to chgVoltRiseSpeed1, 2 and 3.
            // FromProtoVoltSpeed converts every entry, but entries from index 3 on, or any entry
            // on a step that is neither CC nor CCCV, are discarded. Example: four entries on a
            // CCCV step fill sections 1 to 3 and ignore the fourth.
            for (int i = 0; i < pro.CCVolRiseRateCount; i++)
            {                                                       // Telletia 10-12 CC电压上升速率 - 第1,2,3组
                Common.TelletiaVoltSectionPrt data = FromProtoVoltSpeed(pro.CCVolRiseRateList[i]);
                if (i == 0)
                {
                    if (stepItem.StepTypee == StepType.type.CC)
                        stepItem.Telletia.CCChg.chgVoltRiseSpeed1 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.chgVoltRiseSpeed1 = data;
                }
                else if (i == 1)
                {
                    if (stepItem.StepTypee == StepType.type.CC)
                        stepItem.Telletia.CCChg.chgVoltRiseSpeed2 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.chgVoltRiseSpeed2 = data;
                }
                else if (i == 2)
                {
                    if (stepItem.StepTypee == StepType.type.CC)
                        stepItem.Telletia.CCChg.chgVoltRiseSpeed3 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.chgVoltRiseSpeed3 = data;
                }
            }
            // Descending-rate sections apply only to CCDC steps, filling dchgVoltDescend1 to 3 by
            // index; on other step types the loop still converts each entry and stores nothing.
            for (int i = 0; i < pro.DCVolDescendRateCount; i++)
            {                                                       // Telletia 16-18 CC电压下降速率 - 第1,2,3组
                Common.TelletiaVoltSectionPrt data = FromProtoVoltSpeed(pro.DCVolDescendRateList[i]);
                if (stepItem.StepTypee == StepType.type.CCDC)
                {
                    if (i == 0)
                        stepItem.Telletia.CCDChg.dchgVoltDescend1 = data;
                    else if (i == 1)
                        stepItem.Telletia.CCDChg.dchgVoltDescend2 = data;
                    else if (i == 2)
                        stepItem.Telletia.CCDChg.dchgVoltDescend3 = data;
                }
            }
            // The absolute current deviation reaches all three current-controlled blocks, CC, CCCV
            // and CCDC; CV and rest steps do not keep it.
            if (pro.HasCurAbsSuperDiff)
            {                                                       // Telletia 21 电流绝对偏差
                string currAbs = SystemUnit.ToBaseValueStr(pro.CurAbsSuperDiff.Value.ToString(), Unit.UnitIndex.IA);
                if (stepItem.StepTypee == StepType.type.CC)
                    stepItem.Telletia.CCChg.prtCurrAbs = currAbs;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtCurrAbs = currAbs;
                else if (stepItem.StepTypee == StepType.type.CCDC)
                    stepItem.Telletia.CCDChg.prtCurrAbs = currAbs;
            }
            if (pro.HasCurPerSuperDiff)
            {                                                       // Telletia 22 电流比例偏差
                // The ratio is multiplied by 100 and not passed through SystemUnit, so a message
                // value of 0.5 is stored as "50".
                string currPercent = (pro.CurPerSuperDiff.Value * 100).ToString();
                if (stepItem.StepTypee == StepType.type.CC)
                    stepItem.Telletia.CCChg.prtCurrPercent = currPercent;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtCurrPercent = currPercent;
                else if (stepItem.StepTypee == StepType.type.CCDC)
                    stepItem.Telletia.CCDChg.prtCurrPercent = currPercent;
            }
            // Voltage wave-bias sections are converted with IV and reach CC, CCCV and CCDC blocks
            // by index 0 to 2; CV steps take none of them, and entries beyond the third are
            // converted then dropped.
            for (int i = 0; i < pro.VolViasDeviateCount; i++)
            {                                                       // Telletia 23-25 电压波动率偏差保护 - 第1,2,3组
                Common.TelletiaWaveSectionPrt data = FromProtoWaveBias(pro.VolViasDeviateList[i], Unit.UnitIndex.IV);
                if (i == 0)
                {
                    if (stepItem.StepTypee == StepType.type.CC)
                        stepItem.Telletia.CCChg.voltWaveBias1 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.voltWaveBias1 = data;
                    else if (stepItem.StepTypee == StepType.type.CCDC)
                        stepItem.Telletia.CCDChg.voltWaveBias1 = data;
                }
                else if (i == 1)
                {
                    if (stepItem.StepTypee == StepType.type.CC)
                        stepItem.Telletia.CCChg.voltWaveBias2 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.voltWaveBias2 = data;
                    else if (stepItem.StepTypee == StepType.type.CCDC)
                        stepItem.Telletia.CCDChg.voltWaveBias2 = data;
                }
                else if (i == 2)
                {
                    if (stepItem.StepTypee == StepType.type.CC)
                        stepItem.Telletia.CCChg.voltWaveBias3 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.voltWaveBias3 = data;
                    else if (stepItem.StepTypee == StepType.type.CCDC)
                        stepItem.Telletia.CCDChg.voltWaveBias3 = data;
                }
            }
            // Only the first three counts are copied, each cast to byte, so values must lie in 0
            // to 255 to keep their value. A fresh ErrorCount replaces any earlier one; with a list
            // of [2, 5], Count[0] is 2, Count[1] is 5 and Count[2] keeps the value ErrorCount is
            // constructed with.
            if (pro.VolDescendErrorCountCount > 0)
            {                                                       // Telletia 26 电压下降错误保护次数
                Common.ErrorCount data = new Common.ErrorCount();
                for (int i = 0; i < Math.Min(3, pro.VolDescendErrorCountCount); ++i)
                {
                    data.Count[i] = (byte)pro.VolDescendErrorCountList[i];
                }
                // Voltage-drop error counts are kept only for CC and CCCV steps; the object is
                // built first and dropped for other types.
                if (stepItem.StepTypee == StepType.type.CC)
                    stepItem.Telletia.CCChg.VoltDropErrCount = data;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.VoltDropErrCount = data;
            }
            if (pro.HasVolAbsSupperDiff)
            {                                                       // Telletia 31 电压绝对偏差
                string voltAbs = SystemUnit.ToBaseValueStr(pro.VolAbsSupperDiff.Value.ToString(), Unit.UnitIndex.IV);
                // The absolute voltage deviation applies to voltage-controlled steps only, CV and
                // CCCV.
                if (stepItem.StepTypee == StepType.type.CV)
                    stepItem.Telletia.CVChg.prtVoltAbs = voltAbs;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtVoltAbs = voltAbs;
            }
            if (pro.HasVolPerSuperDiff)
            {                                                       // Telletia 32 电压比例偏差
                // Same scaling as the current ratio above: a message value of 0.5 becomes "50",
                // with no SystemUnit conversion.
                string voltPercent = (pro.VolPerSuperDiff.Value * 100).ToString();
                if (stepItem.StepTypee == StepType.type.CV)
                    stepItem.Telletia.CVChg.prtVoltPercent = voltPercent;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtVoltPercent = voltPercent;
            }
            // Current wave-bias sections use IA and reach only the CV and CCCV blocks, again by
            // index 0 to 2.
            for (int i = 0; i < pro.CurBiasDeviateCount; i++)
            {                                                       // Telletia 33-35 电流波动率偏差保护 - 第1,2,3组
                Common.TelletiaWaveSectionPrt data = FromProtoWaveBias(pro.CurBiasDeviateList[i], Unit.UnitIndex.IA);
                if (i == 0)
                {
                    if (stepItem.StepTypee == StepType.type.CV)
                        stepItem.Telletia.CVChg.currWaveBias1 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.currWaveBias1 = data;
                }
                else if (i == 1)
                {
                    if (stepItem.StepTypee == StepType.type.CV)
                        stepItem.Telletia.CVChg.currWaveBias2 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.currWaveBias2 = data;
                }
                else if (i == 2)
                {
                    if (stepItem.StepTypee == StepType.type.CV)
                        stepItem.Telletia.CVChg.currWaveBias3 = data;
                    else if (stepItem.StepTypee == StepType.type.CCCV)
                        stepItem.Telletia.CCCVChg.currWaveBias3 = data;
                }
            }
            // Current-rise error counts follow the same first-three, byte-cast pattern as the
            // voltage-drop counts, but land in the CV and CCCV blocks.
            if (pro.CurRiseErrorCountCount > 0)
            {                                                       // Telletia 34 电流上升错误保护次数
                Common.ErrorCount data = new Common.ErrorCount();
                for (int i = 0; i < Math.Min(3, pro.CurRiseErrorCountCount); ++i)
                {
                    data.Count[i] = (byte)pro.CurRiseErrorCountList[i];
                }
                if (stepItem.StepTypee == StepType.type.CV)
                    stepItem.Telletia.CVChg.CurrRiseErrCount = data;
                else if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.CurrRiseErrCount = data;
            }
            // Voltage-rise error counts are kept only for CCDC steps, the discharge counterpart of
            // the voltage-drop counts above.
            if (pro.VolRiseErrorCountCount > 0)
            {                                                       // Telletia 20 电压上升错误保护次数
                Common.ErrorCount data = new Common.ErrorCount();
                for (int i = 0; i < Math.Min(3, pro.VolRiseErrorCountCount); ++i)
                {
                    data.Count[i] = (byte)pro.VolRiseErrorCountList[i];
                }
                if (stepItem.StepTypee == StepType.type.CCDC)
                    stepItem.Telletia.CCDChg.VoltRiseErrCount = data;
            }
            // Power supply voltage bounds go into the Whole block on every step type, with no
            // StepTypee check.
            if (pro.HasPowerVolUpper)
            {                                                       // Telletia 106 电源上限电压
                stepItem.Telletia.Whole.poVoltH = SystemUnit.ToBaseValueStr(pro
                    .PowerVolUpper.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasPowerVolLower)
            {                                                       // Telletia 107 电源下限电压
                stepItem.Telletia.Whole.poVoltL = SystemUnit.ToBaseValueStr(pro
                    .PowerVolLower.Value.ToString(), Unit.UnitIndex.IV);
            }
            // CurSuperDiffCCCVC becomes prtCurrRise on CCCV and CV steps only; CC and CCDC steps
            // leave it unset.
            if (pro.HasCurSuperDiffCCCVC)
            {                                                       // Telletia 113 电流环绝对上限偏差 
                string currRise = SystemUnit.ToBaseValueStr(pro.CurSuperDiffCCCVC.Value.ToString(), Unit.UnitIndex.IA);
                if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtCurrRise = currRise;
                else if (stepItem.StepTypee == StepType.type.CV)
                    stepItem.Telletia.CVChg.prtCurrRise = currRise;
            }
            if (pro.HasCurSuperDiffPer)
            {                                                       // Telletia 33 电流上升速率(1级)V/s
                // This value is converted with IGW_VARIABLE rather than IA, and only CV steps keep
                // it.
                string currRisePer = SystemUnit.ToBaseValueStr(pro.CurSuperDiffPer.Value.ToString(), Unit.UnitIndex.IGW_VARIABLE);
                if (stepItem.StepTypee == StepType.type.CV)
                    stepItem.Telletia.CVChg.prtCurrRisePer = currRisePer;
            }
            // One message value feeds several destinations: prtVoltDrop on CCCV and CC,
            // prtVoltRise on CCDC, and Rest.prtVoltDrop shared by R and OCV steps.
            if (pro.HasVolSuperDiffCCCVC)
            {                                                       // Telletia 115 电压环绝对下限偏差
                string voltDrop = SystemUnit.ToBaseValueStr(pro.VolSuperDiffCCCVC.Value.ToString(), Unit.UnitIndex.IV);
                if (stepItem.StepTypee == StepType.type.CCCV)
                    stepItem.Telletia.CCCVChg.prtVoltDrop = voltDrop;
                else if (stepItem.StepTypee == StepType.type.CC)
                    stepItem.Telletia.CCChg.prtVoltDrop = voltDrop;
                else if (stepItem.StepTypee == StepType.type.CCDC)
                    stepItem.Telletia.CCDChg.prtVoltRise = voltDrop;
                else if (stepItem.StepTypee == StepType.type.R || stepItem.StepTypee == StepType.type.OCV)
                    stepItem.Telletia.Rest.prtVoltDrop = voltDrop;
            }
            // The voltage-change threshold and its needle-bed flag are stored together for CC and
            // CCCV steps; the flag is read only when HasVolChangeSud is set.
            if (pro.HasVolChangeSud)
            {                                                       // Telletia 125 电压切换保护
                string voltChange = SystemUnit.ToBaseValueStr(pro.VolChangeSud.Value.ToString(), Unit.UnitIndex.IV);
                if (stepItem.StepTypee == StepType.type.CC)
                {
                    stepItem.Telletia.CCChg.VoltChange = voltChange;
                    // HasVolChangeOpen.Value is read as a boolean and mapped to byte 1 for true
                    // and 0 for false.
                    stepItem.Telletia.CCChg.OpenNeedleBedWhenVoltChange = (byte)(pro.HasVolChangeOpen.Value ? 1 : 0);
                }
                else if (stepItem.StepTypee == StepType.type.CCCV)
                {
                    stepItem.Telletia.CCCVChg.VoltChange = voltChange;
                    stepItem.Telletia.CCCVChg.OpenNeedleBedWhenVoltChange = (byte)(pro.HasVolChangeOpen.Value ? 1 : 0);
                }
            }
            // Presence alone sets the flag to "1"; nothing here writes "0", so an absent field
            // leaves the earlier value.
            if (pro.HasAllStopWhenFree)
            {                                                       // Telletia 208 电压保护时整柜停止
                stepItem.Telletia.Whole.WholeStopAndPrt = "1";
            }
        }

        /// <summary>
        /// 步骤保护 Proto - - 保护（工步数据Proto、步骤保护 累计容量）
        /// </summary>
        private static void FromProtoCapPrt(StepPrtItem prt, global::BTSPLUS.TProtoStepProtect pro)
        {
            // Accumulated capacity bounds convert with I_CapAh; the lower bound is read from
            // EndCapLower, not from a CapLower field.
            if (pro.HasCapUpper)
            {                                                       // Prt - 5  累计容量上限
                prt.prtCapH = SystemUnit.ToBaseValueStr(pro.CapUpper.Value.ToString(), Unit.UnitIndex.I_CapAh);
            }
            if (pro.HasEndCapLower)
            {                                                       // Prt - 6  累计容量下限
                prt.prtCapL = SystemUnit.ToBaseValueStr(pro.EndCapLower.Value.ToString(), Unit.UnitIndex.I_CapAh);
            }
        }

        /// <summary>
        /// Fills the Telletia capacity-ratio fields, each relative to nStandardCap. It is called
        /// from the StepItem overload of StepProtectFromProto with the caller's standard capacity.
        /// </summary>
        private static void FromProtoCapPrtTelletia(StepItem stepItem, global::BTSPLUS.TProtoStepProtect pro, int nStandardCap)
        {
            // Each ratio is the message value times 1000 divided by the standard capacity.
            // Example: CapMult 2.5 with nStandardCap 5000 gives 2500 / 5000 = 0.5, stored as
            // "0.5". A zero nStandardCap skips all three ratios, since the double division would
            // otherwise yield Infinity or NaN.
            if (pro.HasCapMult && nStandardCap != 0)
            {                                                       // Telletia 66 累计容量比批量值
                stepItem.Telletia.Whole.capMult = ((pro.CapMult.Value * 1000.0) / nStandardCap).ToString();
            }
            if (pro.HasCapMultUpper && nStandardCap != 0)
            {                                                       // Telletia 67 累计容量比批量值上限比值
                stepItem.Telletia.Whole.capMultH = ((pro.CapMultUpper.Value * 1000.0) / nStandardCap).ToString();
            }
            if (pro.HasCapMultLower && nStandardCap != 0)
            {                                                       // Telletia 68 累计容量比批量值下限比值
                stepItem.Telletia.Whole.capMultL = ((pro.CapMultLower.Value * 1000.0) / nStandardCap).ToString();
            }
        }


        /// <summary>
        /// 步骤保护 Proto - 保护（工步数据Proto、步骤保护 延迟时间）
        /// </summary>
        private static void FromProtoDelayPrt(StepPrtItem prt, global::BTSPLUS.TProtoStepProtect pro)
        {
            // All delay values in this helper are times and convert with ISEC into separate prt
            // fields, each on its own Has flag.
            if (pro.HasDelayTime)
            {                                                       // Prt - 9  延迟启动
                prt.delayTime = SystemUnit.ToBaseValueStr(pro.DelayTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasStepDelayTime)
            {                                                       // Prt - 13 步骤延时
                prt.delayStep = SystemUnit.ToBaseValueStr(pro.StepDelayTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }

            if (pro.HasResumeDelayTime)
            {                                                       // Prt - 14 异常分容时步骤开始延时
                prt.delayContinue = SystemUnit.ToBaseValueStr(pro.ResumeDelayTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }

            // 主从同步功能
            if (pro.HasMainAuxDelayTime)
            {                                                       // Prt - 15 主、从机步骤不同步的最大等待时间
                prt.delayMainAux = SystemUnit.ToBaseValueStr(pro.MainAuxDelayTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            // Uses the numeric ToBaseValue path followed by ToString, as the inspection condition
            // does, instead of ToBaseValueStr.
            if (pro.HasVLowerResumeDelayTime)
            {                                                       // Prt - 16 电芯电压判定时间
                prt.prtVoltLContinueDelayTime = SystemUnit.ToBaseValue(pro.VLowerResumeDelayTime.Value, Unit.UnitIndex.ISEC).ToString();
            }
        }
        /// <summary>
        /// 步骤保护 Proto - - 保护（工步数据Proto、步骤保护 Aux保护）
        /// </summary>
        private static void FromProtoAuxPrtTelletia(StepItem stepItem, global::BTSPLUS.TProtoStepProtect pro)
        {
            // MultTemp carries two parts: its MultTemp member is converted as a time with ISEC
            // into TempChangeTime, and MultChNum is cast to byte as the channel count.
            if (pro.HasMultTemp)
            {                                                       // Telletia 145 AUX 多点温度步骤
                stepItem.Telletia.Safe.TempChangeTime = SystemUnit.ToBaseValue(pro.MultTemp.MultTemp, Unit.UnitIndex.ISEC).ToString();
                stepItem.Telletia.Safe.TempChangeChlCount = (byte)pro.MultTemp.MultChNum;
            }
            // The AUX temperature-rise limit goes into the Whole block with ITEMP, independent of
            // step type.
            if (pro.HasAuxTempRiseSud)
            {                                                       // Telletia 158 Aux温升保护值
                stepItem.Telletia.Whole.auxTempRise = SystemUnit.ToBaseValueStr(pro.AuxTempRiseSud.Value.ToString(), Unit.UnitIndex.ITEMP);
            }
        }

        /// <summary>
        /// Copies the AUX temperature and voltage limits and the largest allowed AUX voltage
        /// difference into prt; it is the StepPrtItem counterpart of FromProtoAuxPrtTelletia and is
        /// called from the two-argument StepProtectFromProto.
        /// </summary>
        private static void FromProtoAuxPrt(StepPrtItem prt, global::BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasAuxTempUpper)
            {                                                       // Prt - 26 AUX温度上限
                // AUX temperatures use ITEMP and AUX voltages, including the difference value, use
                // IV.
                prt.auxPrtTempH = SystemUnit.ToBaseValueStr(pro.AuxTempUpper.Value.ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.HasAuxTempLower)
            {                                                       // Prt - 27 AUX温度下限
                prt.auxPrtTempL = SystemUnit.ToBaseValueStr(pro.AuxTempLower.Value.ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.HasAuxVolUpper)
            {                                                       // Prt - 28 AUX电压上限
                prt.auxPrtVoltH = SystemUnit.ToBaseValueStr(pro.AuxVolUpper.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasAuxVolLower)
            {                                                       // Prt - 29 AUX电压下限
                prt.auxPrtVoltL = SystemUnit.ToBaseValueStr(pro.AuxVolLower.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasAuxMaxMinVol)
            {                                                       // Prt - 30 AUX最大电压差
                prt.auxPrtDiffVolt = SystemUnit.ToBaseValueStr(pro.AuxMaxMinVol.Value.ToString(), Unit.UnitIndex.IV);
            }
        }
        /// <summary>
        /// 步骤保护 Proto - - 保护（工步数据Proto、步骤保护 极耳温度）
        /// </summary>
        private static void FromProtoLeadTempPrt(StepItem stepItem, global::BTSPLUS.TProtoStepProtect pro)
        {
            // Tab temperatures arrive as lists whose first three positions map to fields 1, 2 and
            // 3; each count check guards its index read, so a list of two fills only slots 1 and
            // 2, and entries past the third are ignored.
            if (pro.LeadTempUpperCount > 0)
            {                                                       // Telletia 103 极耳温度上限1
                stepItem.Telletia.Lead.prtLeadTempH1 = SystemUnit.ToBaseValueStr(pro.LeadTempUpperList[0].ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.LeadTempUpperCount > 1)
            {                                                       // Telletia 104 极耳温度上限2
                stepItem.Telletia.Lead.prtLeadTempH2 = SystemUnit.ToBaseValueStr(pro.LeadTempUpperList[1].ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.LeadTempUpperCount > 2)
            {                                                       // Telletia 105 极耳温度上限3
                stepItem.Telletia.Lead.prtLeadTempH3 = SystemUnit.ToBaseValueStr(pro.LeadTempUpperList[2].ToString(), Unit.UnitIndex.ITEMP);
            }
            // Lower limits repeat the same count-guarded pattern on LeadTempLowerList, independent
            // of how many upper limits were sent.
            if (pro.LeadTempLowerCount > 0)
            {                                                       // Telletia 107 极耳温度下限1
                stepItem.Telletia.Lead.prtLeadTempL1 = SystemUnit.ToBaseValueStr(pro.LeadTempLowerList[0].ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.LeadTempLowerCount > 1)
            {                                                       // Telletia 108 极耳温度下限2
                stepItem.Telletia.Lead.prtLeadTempL2 = SystemUnit.ToBaseValueStr(pro.LeadTempLowerList[1].ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.LeadTempLowerCount > 2)
            {                                                       // Telletia 109 极耳温度下限3
                stepItem.Telletia.Lead.prtLeadTempL3 = SystemUnit.ToBaseValueStr(pro.LeadTempLowerList[2].ToString(), Unit.UnitIndex.ITEMP);
            }
        }
        /// <summary>
        /// 步骤保护 Proto - - 保护（工步数据Proto、步骤保护 上下压力、漏气率、漏气率时间）
        /// </summary>
        private static void FromProtoAirPressPrt(StepItem stepItem, global::BTSPLUS.TProtoStepProtect pro)
        {
            // Pressure bounds and the vacuum value in this helper convert with IPRESSURE_KPA,
            // unlike the IPRESSURE bounds set on prt.
            if (pro.HasAuxPressUpper)
            {                                                       // Telletia 127 压力上限
                stepItem.Telletia.Whole.prtPressureH = SystemUnit.ToBaseValueStr(pro.AuxPressUpper.Value.ToString(), Unit.UnitIndex.IPRESSURE_KPA);
            }
            if (pro.HasAuxPressLower)
            {                                                       // Telletia 128 压力下限
                stepItem.Telletia.Whole.prtPressureL = SystemUnit.ToBaseValueStr(pro.AuxPressLower.Value.ToString(), Unit.UnitIndex.IPRESSURE_KPA);
            }
            if (pro.HasVacuumLeakRate)
            {                                                       // Telletia 129 真空漏气率
                // The leak rate is multiplied by 10000 without SystemUnit, so 0.5 is stored as
                // "5000".
                stepItem.Telletia.Whole.pressureLeakageRate = (pro.VacuumLeakRate.Value * 10000).ToString();
            }
            if (pro.HasVacuumLeakRateTime)
            {                                                       // Telletia 130 真空漏气率测试时间
                // Every time value in this helper, from leak test time to hold time, converts with
                // ISEC into the Whole block.
                stepItem.Telletia.Whole.pressureLeakageRateTime = SystemUnit.ToBaseValueStr(pro.VacuumLeakRateTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasVacuumValue)
            {                                                       // Telletia 132 真空下限
                stepItem.Telletia.Whole.vacuumValue = SystemUnit.ToBaseValueStr(pro.VacuumValue.Value.ToString(), Unit.UnitIndex.IPRESSURE_KPA);
            }
            if (pro.HasVacuumTime)
            {                                                       // Telletia 133 抽真空时间            
                stepItem.Telletia.Whole.vacuumTime = SystemUnit.ToBaseValueStr(pro.VacuumTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasReleaseTime)
            {                                                       // Telletia 134 放气时间
                stepItem.Telletia.Whole.releaseTime = SystemUnit.ToBaseValueStr(pro.ReleaseTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasHoldAirDelayTime)
            {                                                       // Telletia 137 进气后稳压重新开始延时时间
                stepItem.Telletia.Whole.beginHoldAfterATime = SystemUnit.ToBaseValueStr(pro.HoldAirDelayTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasSteadyPressTime)
            {                                                       // Telletia 139 稳压稳定时间
                stepItem.Telletia.Whole.PressStayTime = SystemUnit.ToBaseValueStr(pro.SteadyPressTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasAirPressDelayTime)
            {                                                       // Telletia 140 气压变大延时时间
                stepItem.Telletia.Whole.delayPressure = SystemUnit.ToBaseValueStr(pro.AirPressDelayTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
            if (pro.HasAirPressHoldTime)
            {                                                       // Telletia 142 恒气压持续时间
                stepItem.Telletia.Whole.pressureContimueTime = SystemUnit.ToBaseValueStr(pro.AirPressHoldTime.Value.ToString(), Unit.UnitIndex.ISEC);
            }
        }
        /// <summary>
        /// 步骤保护 Proto - - 保护（工步数据Proto、步骤保护 电压过高过低开始工步前保护）
        /// </summary>
        private static void FromProtoPrtBefStart(StepItem stepItem, global::BTSPLUS.TProtoStepProtect pro)
        {
            // This reads HasVolUpperBefStart.Value rather than a plain Has flag; when true the
            // field becomes "1", and when false nothing is written, so a previous "1" stays.
            if (pro.HasVolUpperBefStart.Value)
            {                                                       // Telletia 215 电压过高开始工步前保护关闭一级过压
                stepItem.Telletia.Whole.prtVoltUpperBeginStep = "1";
            }
            // Same rule for the low-voltage check: only true writes "1".
            if (pro.HasVolLowerBefStart.Value)
            {                                                       // Telletia 213 电压过低开始工步前保护关闭一级过压
                stepItem.Telletia.Whole.prtVoltLowerBeginStep = "1";
            }
        }
        /// <summary>
        /// 步骤保护 Proto - - 保护（工步数据Proto、步骤保护  二次下放电压）
        /// </summary>
        private static void FromProtoSecondPrt(StepItem stepItem, global::BTSPLUS.TProtoStepProtect pro)
        {
            // Second-release voltage bounds use IV and go into the Safe block, separate from the
            // main prt voltage limits.
            if (pro.HasSecondVoltUpper)
            {                                                       // Telletia 150 二次下放电压上限
                stepItem.Telletia.Safe.prtVoltUpperFree = SystemUnit.ToBaseValueStr(pro.SecondVoltUpper.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasSecondVoltLower)
            {                                                       // Telletia 151 二次下放电压下限
                stepItem.Telletia.Safe.prtVoltLowerFree = SystemUnit.ToBaseValueStr(pro.SecondVoltLower.Value.ToString(), Unit.UnitIndex.IV);
            }
            // AUX second-release voltages use IV and AUX second-release temperatures below use
            // ITEMP.
            if (pro.HasAuxSecondVoltUpper)
            {                                                       // Telletia 154 Aux二次下放电压上限
                stepItem.Telletia.Safe.auxPrtVoltUpperFree = SystemUnit.ToBaseValueStr(pro.AuxSecondVoltUpper.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasAuxSecondVoltLower)
            {                                                       // Telletia 155 Aux二次下放电压下限
                stepItem.Telletia.Safe.auxPrtVoltLowerFree = SystemUnit.ToBaseValueStr(pro.AuxSecondVoltLower.Value.ToString(), Unit.UnitIndex.IV);
            }
            if (pro.HasAuxSecondTempUpper)
            {                                                       // Telletia 156 Aux二次下放温度上限
                stepItem.Telletia.Safe.auxPrtTempUpperFree = SystemUnit.ToBaseValueStr(pro.AuxSecondTempUpper.Value.ToString(), Unit.UnitIndex.ITEMP);
            }
            if (pro.HasAuxSecondTempLower)
            {                                                       // Telletia 157 Aux二次下放温度下限
                stepItem.Telletia.Safe.auxPrtTempLowerFree = SystemUnit.ToBaseValueStr(pro.AuxSecondTempLower.Value.ToString(), Unit.UnitIndex.ITEMP);
            }
            // PrtVoltDrop carries both a value and a time: Value becomes prtVoltDropValue with IV,
            // and Time becomes PrtVoltDropTime with ISEC, always written together.
            if (pro.HasPrtVoltDrop)
            {                                                       // Telletia 164 二次下放电压下降判断时间保护值
                stepItem.Telletia.Safe.prtVoltDropValue = SystemUnit.ToBaseValueStr(pro.PrtVoltDrop.Value.ToString(), Unit.UnitIndex.IV);
                stepItem.Telletia.Safe.PrtVoltDropTime = SystemUnit.ToBaseValueStr(pro.PrtVoltDrop.Time.ToString(), Unit.UnitIndex.ISEC);
            }
            // A new SecondPrtAuxTempUpper replaces the whole object, so TempH, ErrorCount and
            // SmokeCount are always set from the message together.
            if (pro.HasSecTempUnion)
            {                                                       // Telletia 232-235二次下放的温度判定优化 二次保护温度界限、二次保护发生错误判定的次数
                SecondPrtAuxTempUpper secTelletiaTempH = new SecondPrtAuxTempUpper();
                // TempH takes the numeric result of ToBaseValue, not a string, while both counts
                // below are cast to byte.
                secTelletiaTempH.TempH = SystemUnit.ToBaseValue(pro.SecTempUnion.SecondTempUpper, Unit.UnitIndex.ITEMP);
                secTelletiaTempH.ErrorCount = (byte)pro.SecTempUnion.SecondTempUpperCnt;
                secTelletiaTempH.SmokeCount = (byte)pro.SecTempUnion.SecondTempUpperSmokeCnt;
                stepItem.Telletia.Safe.SecondPrtAuxTempH = secTelletiaTempH;
            }
        }
    }

}
