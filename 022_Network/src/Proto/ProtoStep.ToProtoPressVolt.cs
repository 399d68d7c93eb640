/*
 * Copies a test step's protection settings, held as strings in StepItem, into a shared
 * TProtoStepProtect builder as protobuf values. Each method handles one group: pressure and
 * vacuum, pre-start voltage flags, second-level limits, idle and rest sudden-change limits,
 * end-voltage limits, or loop resistance. All of them write to the builder the caller passes in,
 * and no two methods set the same field, so their order does not change the result. A blank or
 * whitespace setting leaves its field unset rather than sending zero. Most values go through
 * SystemUnit.ToDisplayValue with a UnitIndex before being cast to float or uint.
 */
using google.protobuf;
using BTSPLUS;
using static Common.Unit;
using Common;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills the air-pressure and vacuum protections. Times in UInt32Value fields take a (uint)
        /// cast, which truncates the converted value toward zero, so 2.9 becomes 2. VacuumTime is a
        /// FloatValue and keeps the fraction. Both pressure limits and the vacuum value are
        /// converted with UnitIndex.PrtPressureH.
        /// </summary>
        private static void ToProtoAirPressPrt(StepItem stepItem, TProtoStepProtect.Builder build)
        {

            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.prtPressureH))
            {
                // Each field gets its own wrapper message only when its string is present, so the
                // receiver can tell an unset limit from a limit of zero.
                build.AuxPressUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.prtPressureH, UnitIndex.PrtPressureH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.prtPressureL))
            {
                build.AuxPressLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.prtPressureL, UnitIndex.PrtPressureH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.pressureLeakageRate))
            {
                //第一版本以万分之单位显示,服务器显示不变
                float rate = float.Parse(stepItem.Telletia.Whole.pressureLeakageRate) / 10000f;
                // The leak rate skips SystemUnit and uses float.Parse, which follows the current
                // culture and throws on non-numeric text. A stored "25" is sent as 25 / 10000 =
                // 0.0025.
                build.VacuumLeakRate = FloatValue.CreateBuilder().SetValue(rate).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.pressureLeakageRateTime))
            {
                // The leak-rate time is converted with PrtTime, then truncated to a whole number
                // by the uint cast.
                build.VacuumLeakRateTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.pressureLeakageRateTime, UnitIndex.PrtTime)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.vacuumValue))
            {
                build.VacuumValue = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.vacuumValue, UnitIndex.PrtPressureH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.vacuumTime))
            {
                build.VacuumTime = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.vacuumTime, UnitIndex.PrtTime)).Build();
            }


            // The release, hold-delay, steady-pressure, pressure-delay and hold-duration times
            // below all follow the same pattern: PrtTime conversion, then truncation to uint.
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.releaseTime))
            {
                build.ReleaseTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.releaseTime, UnitIndex.PrtTime)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.beginHoldAfterATime))
            {
                build.HoldAirDelayTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.beginHoldAfterATime, UnitIndex.PrtTime)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.PressStayTime))
            {
                build.SteadyPressTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.PressStayTime, UnitIndex.PrtTime)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.delayPressure))
            {
                build.AirPressDelayTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.delayPressure, UnitIndex.PrtTime)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.pressureContimueTime))
            {
                build.AirPressHoldTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.pressureContimueTime, UnitIndex.PrtTime)).Build();
            }

        }
        /// <summary>
        /// Sends only whether the pre-start voltage limits are configured, not their values. A
        /// non-blank string sets a true BoolValue. A blank one leaves the field absent, so false is
        /// never sent explicitly.
        /// </summary>
        private static void ToProtoPrtBefStart(StepItem stepItem, TProtoStepProtect.Builder build)
        {
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.prtVoltUpperBeginStep))
            {
                build.HasVolUpperBefStart = google.protobuf.BoolValue.CreateBuilder().SetValue(true).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.prtVoltLowerBeginStep))
            {
                build.HasVolLowerBefStart = google.protobuf.BoolValue.CreateBuilder().SetValue(true).Build();
            }
        }

        /// <summary>
        /// Reads second-level limits from Telletia.Safe. Main and auxiliary voltages are converted
        /// with PrtVoltH and auxiliary temperatures with Temp, and each limit is set independently
        /// of the others.
        /// </summary>
        private static void ToProtoSecondPrt(StepItem stepItem, TProtoStepProtect.Builder build)
        {
            // Caches Safe so that every check below reads the same object.
            TelletiaPrtSafe telletiaPrtSafe = stepItem.Telletia.Safe;
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.prtVoltUpperFree))
            {
                build.SecondVoltUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.prtVoltUpperFree, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.prtVoltLowerFree))
            {
                build.SecondVoltLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.prtVoltLowerFree, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.auxPrtVoltUpperFree))
            {
                build.AuxSecondVoltUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.auxPrtVoltUpperFree, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.auxPrtVoltLowerFree))
            {
                build.AuxSecondVoltLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.auxPrtVoltLowerFree, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.auxPrtTempUpperFree))
            {
                build.AuxSecondTempUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.auxPrtTempUpperFree, UnitIndex.Temp)).Build();
            }
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.auxPrtTempLowerFree))
            {
                build.AuxSecondTempLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.auxPrtTempLowerFree, UnitIndex.Temp)).Build();
            }
            TProtoPrtVoltDrop.Builder dropBuilder;
            // The voltage-drop message is built only when both the value and the time are filled
            // in. If only one is present, PrtVoltDrop stays unset and that single value is not
            // sent at all.
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.prtVoltDropValue)
                && !string.IsNullOrWhiteSpace(telletiaPrtSafe.PrtVoltDropTime))
            {
                dropBuilder = TProtoPrtVoltDrop.CreateBuilder();
                dropBuilder.Value = (float)SystemUnit.ToDisplayValue(telletiaPrtSafe.prtVoltDropValue, UnitIndex.PrtVoltH);
                // The drop time is converted with PrtTime but stored as a float, so it is not
                // truncated the way the uint time fields are.
                dropBuilder.Time = (float)SystemUnit.ToDisplayValue(telletiaPrtSafe.PrtVoltDropTime, UnitIndex.PrtTime);
                build.PrtVoltDrop = dropBuilder.Build();
            }

            // This group is keyed on the object rather than on strings. Whenever SecondPrtAuxTempH
            // is non-null, the temperature and both counts are always written together, even if
            // they are zero.
            if (telletiaPrtSafe.SecondPrtAuxTempH != null)
            {
                SecondPrtAuxTempUpper tempUnion = telletiaPrtSafe.SecondPrtAuxTempH;
                TProtoSecTempUnion.Builder secTempBuilder = TProtoSecTempUnion.CreateBuilder();
                // The temperature goes through the Temp conversion. The two counts are copied from
                // ErrorCount and SmokeCount without unit conversion.
                secTempBuilder.SecondTempUpper = (float)SystemUnit.ToDisplayValue(tempUnion.TempH, UnitIndex.Temp);
                secTempBuilder.SecondTempUpperCnt = (uint)tempUnion.ErrorCount;
                secTempBuilder.SecondTempUpperSmokeCnt = (uint)tempUnion.SmokeCount;
                build.SecTempUnion = secTempBuilder.Build();
            }



        }
        /// <summary>
        /// Combines idle limits from Telletia.Safe (the Free* settings) with rest limits from
        /// Telletia.Rest. Rise and drop voltages use PrtVoltH and temperatures use Temp.
        /// </summary>
        private static void ToProtoFreeVoltPrt(StepItem stepItem, TProtoStepProtect.Builder build)
        {
            StepTelletiaPrtItem stepParam = stepItem.Telletia;
            TelletiaPrtSafe telletiaPrtSafe = stepItem.Telletia.Safe;
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.FreeVoltRise))
            {
                build.IdleVolRiseSud = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.FreeVoltRise, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.FreeVoltDrop))
            {
                build.IdleVolDesendSud = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.FreeVoltDrop, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepParam.Rest.RestVoltRise))
            {
                build.RestVolRiseSud = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepParam.Rest.RestVoltRise, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepParam.Rest.RestVoltDrop))
            {
                build.RestVolDesendSud = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepParam.Rest.RestVoltDrop, UnitIndex.PrtVoltH)).Build();
            }
            // The rest rise/drop time is the only time value here, and it is truncated to uint
            // after the PrtTime conversion.
            if (!string.IsNullOrWhiteSpace(stepParam.Rest.RestVoltRiseDropTime))
            {
                build.RestVolSudTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepParam.Rest.RestVoltRiseDropTime, UnitIndex.PrtTime)).Build();
            }
            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.FreeTempRise))
            {
                build.AuxIdleTempRiseSud = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.FreeTempRise, UnitIndex.Temp)).Build();
            }

            if (!string.IsNullOrWhiteSpace(telletiaPrtSafe.FreeTempDrop))
            {
                build.AuxIdleTempDesendSud = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(telletiaPrtSafe.FreeTempDrop, UnitIndex.Temp)).Build();
            }
        }
        /// <summary>
        /// Sets the end-voltage upper and lower limits from a StepPrtItem rather than the StepItem.
        /// Each bound is written on its own, so one can be present without the other.
        /// </summary>
        private static void ToProtoOtherVolt(StepPrtItem prt, TProtoStepProtect.Builder build)
        {
            if (!string.IsNullOrWhiteSpace(prt.prtEndVoltH))
            {
                build.ThridPartyVolUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtEndVoltH, UnitIndex.PrtVoltH)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.prtEndVoltL))
            {
                build.ThridPartyVolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtEndVoltL, UnitIndex.PrtVoltH)).Build();
            }
        }
        /// <summary>
        /// Loop resistance is all or nothing: a blank CycleIR, CycleIRDiffVolt or
        /// CycleIRMainAuxDiffVolt skips the whole message.
        /// </summary>
        private static void ToProtoLoopResi(StepPrtItem prt, TProtoStepProtect.Builder build)
        {
            if (!string.IsNullOrWhiteSpace(prt.CycleIR)
                && !string.IsNullOrWhiteSpace(prt.CycleIRDiffVolt)
                && !string.IsNullOrWhiteSpace(prt.CycleIRMainAuxDiffVolt))
            {
                TProtoLoopResi.Builder loopResi = TProtoLoopResi.CreateBuilder();
                // Unlike the other methods, the strings are first parsed with double.Parse, so
                // non-numeric text throws FormatException here. The resistance is converted with
                // the Resi index and stored as a plain float.
                loopResi.LoopResi = (float)SystemUnit.ToDisplayValue(double.Parse(prt.CycleIR), UnitIndex.Resi);
                // The two voltage differences use PrtVoltH and are wrapped in FloatValue, whereas
                // LoopResi itself is a bare float.
                loopResi.LoopResiDetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(double.Parse(prt.CycleIRDiffVolt), UnitIndex.PrtVoltH)).Build();
                loopResi.LoopResiDiffVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(double.Parse(prt.CycleIRMainAuxDiffVolt), UnitIndex.PrtVoltH)).Build();
                build.LoopResi = loopResi.Build();
            }

        }

    }
}
