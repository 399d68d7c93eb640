/*
 * Turns a recipe step into its protobuf TStepInfo. StepItemToProto gathers the set values, the
 * cut-off conditions, the record and protection parts and the conditions from the helpers below.
 * Each helper tests the step's text fields one by one and writes only those that are not blank, so
 * an absent wrapper means "not set". Most values go through SystemUnit.ToDisplayValue with that
 * field's unit before they are stored as float, double or UInt64 wrappers. Step numbers and counts
 * are parsed with the invariant culture and truncated to uint.
 */
using BTSPLUS;
using Common;
using google.protobuf;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// One step of a recipe as the Plus start sends it (TStepInfo): its set values, its
        /// cut-off conditions, its record and protection settings and its conditions, each field
        /// the converse of what the ...FromProto readers take back. Fields left blank on the step
        /// stay out of the message. StepID, StepIndex and StepType are set by the caller.
        /// </summary>
        public static TStepInfo.Builder StepItemToProto(StepItem stepItem, int nStandardCap)
        {
            // The set and cut-off builders are finished with Build() here. ToProtoStepCnd is
            // called for its effect on info itself, so it runs on the same builder after the other
            // parts are in place.
            TStepInfo.Builder info = TStepInfo.CreateBuilder();
            info.StepSet = StepLimitToProto(stepItem).Build();
            info.StepCut = StepCutoffToProto(stepItem).Build();
            info.StepRecord = StepRecordToProto(stepItem);
            // nStandardCap only reaches the protection part.
            info.StepProtect = StepPrtToProto(stepItem, nStandardCap);
            ToProtoStepCnd(info, stepItem);
            return info;
        }

        /// <summary>
        /// A number kept as text on the step; text that is not a number counts as 0.
        /// </summary>
        private static double ParseDouble(string str)
        {
            double value;
            // With the invariant culture, "1.5" reads as 1.5 whatever the machine's locale. "1,5"
            // fails and gives 0. NumberStyles.Float also accepts exponents and surrounding spaces,
            // so " 2e3 " gives 2000.
            return double.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static FloatValue ToFloatValue(string strBase, Unit.UnitIndex unit)
        {
            // ToDisplayValue converts the step text for the given unit, and the result is then
            // narrowed to float. Digits beyond float precision (about seven) are lost.
            return FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(strBase, unit)).Build();
        }

        /// <summary>
        /// The set values of a step: current, voltage, power, resistance, current range, the cycle
        /// and jump targets, aux voltage, the reserved pause, water cooler and follow settings
        /// (the converse of StepLimitFromProto).
        /// </summary>
        private static TProtoStepSet.Builder StepLimitToProto(StepItem stepItem)
        {
            TProtoStepSet.Builder set = TProtoStepSet.CreateBuilder();
            // Whitespace-only text counts as blank, just like null or empty, so the proto field
            // stays unset.
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
            {
                set.Current = ToFloatValue(stepItem.Limit.limitCurr, Unit.UnitIndex.CurrentIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
            {
                set.Voltage = ToFloatValue(stepItem.Limit.limitVolt, Unit.UnitIndex.VoltIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitPow))
            {
                set.Power = ToFloatValue(stepItem.Limit.limitPow, Unit.UnitIndex.PowIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitIr))
            {
                set.Resistance = ToFloatValue(stepItem.Limit.limitIr, Unit.UnitIndex.ResIndex);
            }
            // The current range is kept multiplied by 1000 on the step ("500" for 0.5).
            if (!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
            {
                // This value goes through ParseDouble, not the unit conversion. Text that is not a
                // number still writes the field, as 0.
                set.CurRange = FloatValue.CreateBuilder().SetValue((float)(ParseDouble(stepItem.Prt.CurrRange) / 1000)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.startStepID))
            {
                // The number is parsed as a double and truncated toward zero, so "3.7" gives 3.
                // Unparsable text still writes the field, as 0. The same holds for the loop count
                // and the jump step below.
                set.CycleStartNo = (uint)ParseDouble(stepItem.Limit.startStepID);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cycleCount))
            {
                set.CycleLoopCnt = (uint)ParseDouble(stepItem.Limit.cycleCount);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.jumpStepID))
            {
                set.JempStepNo = (uint)ParseDouble(stepItem.Limit.jumpStepID);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVolt))
            {
                // The aux voltage uses the same voltage unit as the main voltage.
                set.AuxVol = ToFloatValue(stepItem.Limit.auxLimitVolt, Unit.UnitIndex.VoltIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Prt.PresetReserveTimePause))
            {
                set.PresetReserveTimePause = ToFloatValue(stepItem.Prt.PresetReserveTimePause, Unit.UnitIndex.ReserveTimeIndex);
            }
            // The cooler is tested for null, not for blank text. Its temperature goes through the
            // temperature unit, and its flow is sent divided by 100.
            if (stepItem.Limit.WaterCooler != null)
            {
                TProtoWaterCooler.Builder cooler = TProtoWaterCooler.CreateBuilder();
                cooler.Temp = (float)SystemUnit.ToDisplayValue(stepItem.Limit.WaterCooler.Temp, Unit.UnitIndex.TemperatureIndex);
                cooler.Flow = (float)(stepItem.Limit.WaterCooler.Flow / 100);
                set.WaterCooler = cooler.Build();
            }
            if (stepItem.Limit.followValue != null)
            {
                FollowStep follow = stepItem.Limit.followValue;
                TProtoFollowParam.Builder param = TProtoFollowParam.CreateBuilder();
                // The follow type and the global signal id are sent as their numeric values.
                param.FollowType = (uint)follow.FolType;
                param.DBCGlobalID = (uint)follow.SigGlobal;
                // The follow limits are parsed directly, with no unit conversion. Blank text gives
                // 0 and is still written.
                param.MaxValue = (float)ParseDouble(follow.OutputMax);
                param.MinValue = (float)ParseDouble(follow.OutputMin);
                param.CutoffValue = (float)ParseDouble(follow.Cutoff);
                param.DiffValue = (float)ParseDouble(follow.CutoffDeviation);
                // The unit is sent one higher than the step's index: index 0 goes out as 1.
                param.MsgUnit = (uint)(follow.UnitIndex + 1);
                set.FollowParam = param.Build();
            }
            return set;
        }

        /// <summary>
        /// The cut-off conditions of a step: current, voltage (for a pulse its upper and lower
        /// voltage), time, capacity, energy, voltage drop, the aux limits and the SOC (the converse
        /// of StepCutoffFromProto).
        /// </summary>
        private static TProtoStepCutoff.Builder StepCutoffToProto(StepItem stepItem)
        {
            TProtoStepCutoff.Builder cut = TProtoStepCutoff.CreateBuilder();
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
            {
                cut.Current = ToFloatValue(stepItem.Limit.cutoffCurr, Unit.UnitIndex.CurrentIndex);
            }
            // For a pulse step with pulse values, the voltage cut-off is the pulse's high voltage
            // and cutoffVolt is ignored. A pulse step without pulseValue falls through to
            // cutoffVolt.
            if (stepItem.StepTypee == Common.StepType.type.Pulse && stepItem.Limit.pulseValue != null)
            {
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.pulseValue.VoltH))
                {
                    cut.Voltage = ToFloatValue(stepItem.Limit.pulseValue.VoltH, Unit.UnitIndex.VoltIndex);
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.pulseValue.VoltL))
                {
                    cut.PulseVolLower = ToFloatValue(stepItem.Limit.pulseValue.VoltL, Unit.UnitIndex.VoltIndex);
                }
            }
            else if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffVolt))
            {
                cut.Voltage = ToFloatValue(stepItem.Limit.cutoffVolt, Unit.UnitIndex.VoltIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitTime))
            {
                // The converted time is cast to ulong, which drops any fractional part: 12.9
                // becomes 12.
                cut.Time = UInt64Value.CreateBuilder().SetValue((ulong)SystemUnit.ToDisplayValue(stepItem.Limit.limitTime, Unit.UnitIndex.TimeIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCap))
            {
                // Capacity and energy stay double end to end, so no narrowing happens here, unlike
                // the float fields.
                cut.Capacity = DoubleValue.CreateBuilder().SetValue(SystemUnit.ToDisplayValue(stepItem.Limit.limitCap, Unit.UnitIndex.CapIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitEng))
            {
                cut.Energy = DoubleValue.CreateBuilder().SetValue(SystemUnit.ToDisplayValue(stepItem.Limit.limitEng, Unit.UnitIndex.EnergyIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffDV))
            {
                cut.DetalVol = ToFloatValue(stepItem.Limit.cutoffDV, Unit.UnitIndex.VoltIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitTempH))
            {
                cut.AuxTempUpper = ToFloatValue(stepItem.Limit.auxLimitTempH, Unit.UnitIndex.TemperatureIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitTempL))
            {
                cut.AuxTempLower = ToFloatValue(stepItem.Limit.auxLimitTempL, Unit.UnitIndex.TemperatureIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVoltH))
            {
                cut.AuxVolUpper = ToFloatValue(stepItem.Limit.auxLimitVoltH, Unit.UnitIndex.VoltIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVoltL))
            {
                cut.AuxVolLower = ToFloatValue(stepItem.Limit.auxLimitVoltL, Unit.UnitIndex.VoltIndex);
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffSOC))
            {
                // The SOC is a plain parsed number with no unit conversion. Unparsable text is
                // written as 0.
                cut.SOCCutOff = FloatValue.CreateBuilder().SetValue((float)ParseDouble(stepItem.Limit.cutoffSOC)).Build();
            }
            return cut;
        }
    }
}
