/*
 * Converts a battery-test step's record and protection settings into BTSPLUS protocol-buffer
 * messages. Each text setting that is not blank is converted with SystemUnit.ToDisplayValue under
 * its unit and put in a wrapper value. A blank or whitespace setting leaves its field unset rather
 * than zero, so the message can tell "not configured" from a real 0. The StepItem overloads first
 * build a message from the step's StepPrtItem, then add step-level fields to that builder.
 * Protection helpers all write into one shared builder in a fixed order, so a later helper can
 * overwrite a field set by an earlier one.
 */
using Common;
using Google.ProtocolBuffers;
using google.protobuf;

namespace Proto
{
    public partial class ProtoStep
    {
        static BTSPLUS.TProtoStepRecord StepRecordToProto(StepItem stepItem)
        {
            // Starts from the record message built from stepItem.Prt (empty when Prt is null), so
            // its interval, delta, plateau-voltage and aux fields are kept and the whole-step time
            // fields below are added on top.
            var protoStepRecord = BTSPLUS.TProtoStepRecord.CreateBuilder(StepRecordToProto(stepItem.Prt));

            // The four record times and the four record intervals below follow one pattern: each
            // Telletia.Whole string is converted under the Time unit and cast to uint, and a blank
            // string leaves that wrapper absent.
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.recordWhenStop))
            {
                protoStepRecord.StopTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.recordWhenStop, Unit.UnitIndex.Time)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.recordWhenPrt))
            {
                protoStepRecord.ProtectTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.recordWhenPrt, Unit.UnitIndex.Time)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.recordWhenPause))
            {
                protoStepRecord.PauseTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.recordWhenPause, Unit.UnitIndex.Time)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.recordWhenFinish))
            {
                protoStepRecord.FinishTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.recordWhenFinish, Unit.UnitIndex.Time)).Build();
            }


            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.RecordIntervalWhenStop))
            {
                protoStepRecord.StopInterval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.RecordIntervalWhenStop, Unit.UnitIndex.Time)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.RecordIntervalWhenPrt))
            {
                protoStepRecord.ProtectInterval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.RecordIntervalWhenPrt, Unit.UnitIndex.Time)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.RecordIntervalWhenPause))
            {
                protoStepRecord.PauseInterval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.RecordIntervalWhenPause, Unit.UnitIndex.Time)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.RecordIntervalWhenFinish))
            {
                protoStepRecord.FinishInterval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.RecordIntervalWhenFinish, Unit.UnitIndex.Time)).Build();
            }

            // Segments are appended in the order record1, record2, record3, and null ones are
            // skipped, so SegList holds zero to three entries and an index does not name a fixed
            // slot. With record1 null and record2 and record3 set, record2 ends up at index 0.
            if (stepItem.Limit.record1 != null)
            {
                protoStepRecord.SegList.Add(StepDetalRecordToProto(stepItem.Limit.record1));
            }
            if (stepItem.Limit.record2 != null)
            {
                protoStepRecord.SegList.Add(StepDetalRecordToProto(stepItem.Limit.record2));
            }
            if (stepItem.Limit.record3 != null)
            {
                protoStepRecord.SegList.Add(StepDetalRecordToProto(stepItem.Limit.record3));
            }
            return protoStepRecord.Build();
        }

        /// <summary>
        /// Public overload that builds a record message from a protection item alone; the StepItem
        /// overload uses it as its starting point.
        /// </summary>
        public static BTSPLUS.TProtoStepRecord StepRecordToProto(StepPrtItem prt)
        {
            var protoStepRecord = BTSPLUS.TProtoStepRecord.CreateBuilder();
            // A null item gives an empty message, not an exception, so callers can pass a step
            // with no protection item.
            if (prt == null)
            {
                return protoStepRecord.Build();
            }

            if (!string.IsNullOrWhiteSpace(prt.recordTime))
            {
                protoStepRecord.Interval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.recordTime, Unit.UnitIndex.Time)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.recordCurr))
            {
                protoStepRecord.DetalCur = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.recordCurr, Unit.UnitIndex.Curr)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.recordVolt))
            {
                protoStepRecord.DetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.recordVolt, Unit.UnitIndex.Volt)).Build();
            }
            // Plateau voltages are appended only when set, so blank entries close up. If platVolt1
            // is blank and platVolt2 and platVolt3 are set, the list has two entries and the
            // platVolt2 value comes first.
            if (!string.IsNullOrWhiteSpace(prt.platVolt1))
            {
                protoStepRecord.PlatVolList.Add((float)SystemUnit.ToDisplayValue(prt.platVolt1, Unit.UnitIndex.Volt));
            }
            if (!string.IsNullOrWhiteSpace(prt.platVolt2))
            {
                protoStepRecord.PlatVolList.Add((float)SystemUnit.ToDisplayValue(prt.platVolt2, Unit.UnitIndex.Volt));
            }
            if (!string.IsNullOrWhiteSpace(prt.platVolt3))
            {
                protoStepRecord.PlatVolList.Add((float)SystemUnit.ToDisplayValue(prt.platVolt3, Unit.UnitIndex.Volt));
            }

            if (!string.IsNullOrWhiteSpace(prt.auxRecordVolt))
            {
                protoStepRecord.AuxVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.auxRecordVolt, Unit.UnitIndex.Volt)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.auxRecordTemp))
            {
                protoStepRecord.AuxTemp = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.auxRecordTemp, Unit.UnitIndex.Temperature)).Build();
            }
            return protoStepRecord.Build();
        }

        /// <summary>
        /// Callers check for null before calling, so record is never null here; nothing in this
        /// method guards against it.
        /// </summary>
        static BTSPLUS.TProtoSegRecord StepDetalRecordToProto(RecordStep record)
        {
            var protoSegRecord = BTSPLUS.TProtoSegRecord.CreateBuilder();
            // RecordType chooses which pair of bounds is filled: time bounds, voltage bounds or
            // current bounds. Any other type fills no bounds. Upper and Low are converted with no
            // blank check, unlike the string settings elsewhere.
            if (record.RecordType == RecordStep.type.Time)
            {
                protoSegRecord.TimeUpper = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(record.Upper, Unit.UnitIndex.Time)).Build();
                protoSegRecord.TimeLower = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(record.Low, Unit.UnitIndex.Time)).Build();
            }
            else if (record.RecordType == RecordStep.type.Volt)
            {
                protoSegRecord.VolUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Upper, Unit.UnitIndex.Volt)).Build();
                protoSegRecord.VolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Low, Unit.UnitIndex.Volt)).Build();
            }
            else if (record.RecordType == RecordStep.type.Curr)
            {
                protoSegRecord.CurUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Upper, Unit.UnitIndex.Curr)).Build();
                protoSegRecord.CurLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Low, Unit.UnitIndex.Curr)).Build();
            }
            // The three per-segment record steps are nullable values read through .Value. They are
            // independent of RecordType, so a voltage-bounded segment can still carry a time
            // interval or a current delta.
            if (record.TimeRecord != null)
            {
                protoSegRecord.Interval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(record.TimeRecord.Value, Unit.UnitIndex.Time)).Build();
            }
            if (record.VoltRecord != null)
            {
                protoSegRecord.DetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.VoltRecord.Value, Unit.UnitIndex.Volt)).Build();
            }
            if (record.CurrRecord != null)
            {
                protoSegRecord.DetalCur = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.CurrRecord.Value, Unit.UnitIndex.Curr)).Build();
            }
            return protoSegRecord.Build();
        }

        /// <summary>
        /// Seeds the builder with the protection message built from stepItem.Prt, then runs the
        /// step-level helpers on the same builder. nStandardCap is passed only to ToProtoCapPrt.
        /// The call order matters because each helper can overwrite fields set before it.
        /// </summary>
        static BTSPLUS.TProtoStepProtect StepPrtToProto(StepItem stepItem, int nStandardCap)
        {
            var protoStepProtect = BTSPLUS.TProtoStepProtect.CreateBuilder(StepPrtToProto(stepItem.Prt));

            // Voltage inspection needs the step type as well as the protection item, because the
            // same item can mean different checks for different step kinds.
            ToProtoVoltInspect(stepItem.Prt, stepItem.StepTypee, protoStepProtect);
            ToProtoTelletiaPrt(stepItem, protoStepProtect);
            ToProtoCapPrt(stepItem, protoStepProtect, nStandardCap);

            ToProtoAuxPrt(stepItem, protoStepProtect);
            ToProtoLeadTempPrt(stepItem, protoStepProtect);
            ToProtoAirPressPrt(stepItem, protoStepProtect);
            ToProtoPrtBefStart(stepItem, protoStepProtect);

            ToProtoSecondPrt(stepItem, protoStepProtect);
            ToProtoFreeVoltPrt(stepItem, protoStepProtect);
            ToProtoN2Group(stepItem, protoStepProtect);
            ToProtoPPMGroup(stepItem, protoStepProtect);
            // The bed-temperature-range flag is sent as 1 when enabled. When it is disabled the
            // field is left unset, not set to 0.
            if (stepItem.Telletia.Whole.UsingTempRange)
            {
                protoStepProtect.UseBedTempRange = UInt32Value.CreateBuilder().SetValue(1u).Build();
            }
            ToProtoCCDC(stepItem, protoStepProtect);
            ToProtoFireTempPrt(stepItem, protoStepProtect);
            ToProtoCVCurRiseRate(stepItem, protoStepProtect);

            ToProtoCurAbnormalProtect(stepItem, protoStepProtect);
            ToProtoStepPrtErrTimeInterval(stepItem, protoStepProtect);
            ToProtoTailBattery(stepItem, protoStepProtect);
            ToProtoBMSCommunicationErr(stepItem, protoStepProtect);
            ToProtoAdjacentVoltDrop(stepItem, protoStepProtect);

            // Fallback runs last, after every helper: a CCD step whose protection left the lower
            // voltage unset takes it from the CCD charge setting. If the protection item or any
            // earlier helper already set VolLower, that value wins. For example, a blank
            // Prt.prtVoltL with a filled CCDChg.prtVoltL gives VolLower from CCDChg.
            if (!protoStepProtect.HasVolLower && stepItem.StepTypee == StepType.type.CCD && !string.IsNullOrWhiteSpace(stepItem.Telletia.CCDChg.prtVoltL))
            {
                protoStepProtect.VolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.CCDChg.prtVoltL, Unit.UnitIndex.Volt)).Build();
            }
            return protoStepProtect.Build();
        }
        /// <summary>
        /// Public overload building protection from the item alone; the StepItem overload uses its
        /// result as the base it builds on.
        /// </summary>
        public static BTSPLUS.TProtoStepProtect StepPrtToProto(StepPrtItem prt)
        {
            var protoStepProtect = BTSPLUS.TProtoStepProtect.CreateBuilder();

            // A null item yields an empty protection message, so every field reads as unset
            // downstream.
            if (prt == null)
            {
                return protoStepProtect.Build();
            }

            // Main limits are written first. A later helper that sets the same field replaces
            // them, because all helpers share this builder.
            ToProtoMainPrt(prt, protoStepProtect);
            ToProtoTempBox(prt, protoStepProtect);
            ToProtoTelletiaPrt(prt, protoStepProtect);
            ToProtoCapPrt(prt, protoStepProtect);

            ToProtoDelayPrt(prt, protoStepProtect);
            ToProtoAuxPrt(prt, protoStepProtect);
            ToProtoOtherVolt(prt, protoStepProtect);
            ToProtoLoopResi(prt, protoStepProtect);

            ToFromProtoTempResumAuto(prt, protoStepProtect);
            ToProtoDtdt(prt, protoStepProtect);
            ToProtoDetalI(prt, protoStepProtect);
            ToProtoVoltIntervalDiff(prt, protoStepProtect);

            ToProtoPopUp(prt, protoStepProtect);
            ToWxCapEnable(prt, protoStepProtect);

            return protoStepProtect.Build();
        }

        /// <summary>
        /// Each helper repeats the null guard so that it can also be called on its own without the
        /// overload's check.
        /// </summary>
        static void ToProtoMainPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (prt == null)
            {
                return;
            }
            // Current and voltage limits become upper and lower float wrappers. A lower voltage
            // set here is what HasVolLower sees in the CCD fallback.
            if (!string.IsNullOrWhiteSpace(prt.prtCurrH))
            {
                build.CurUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtCurrH, Unit.UnitIndex.Curr)).Build();
            }

            if (!string.IsNullOrWhiteSpace(prt.prtCurrL))
            {
                build.CurLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtCurrL, Unit.UnitIndex.Curr)).Build();
            }

            if (!string.IsNullOrWhiteSpace(prt.prtVoltH))
            {
                build.VolUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtVoltH, Unit.UnitIndex.Volt)).Build();
            }

            if (!string.IsNullOrWhiteSpace(prt.prtVoltL))
            {
                build.VolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtVoltL, Unit.UnitIndex.Volt)).Build();
            }

            // The delay time is converted under the Time unit and cast to uint, like every time
            // field in these messages.
            if (!string.IsNullOrWhiteSpace(prt.delayTime))
            {
                build.DelayTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.delayTime, Unit.UnitIndex.Time)).Build();
            }

            // The two prtBfgs settings form a pair: prtBfgsTime goes to DetalVolTime and
            // prtBfgsVolt goes to DetalVol. Each is set only when its own string is filled, so one
            // can be present without the other.
            if (!string.IsNullOrWhiteSpace(prt.prtBfgsTime))
            {
                build.DetalVolTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.prtBfgsTime, Unit.UnitIndex.Time)).Build();
            }

            if (!string.IsNullOrWhiteSpace(prt.prtBfgsVolt))
            {
                build.DetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtBfgsVolt, Unit.UnitIndex.Volt)).Build();
            }
        }
        /// <summary>
        /// Fills the WX temperature and pressure limit fields from the four TempBox settings.
        /// Temperatures use the Temperature unit and pressures use the Pressure unit.
        /// </summary>
        static void ToProtoTempBox(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (prt == null)
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(prt.TempBoxTempH))
            {
                build.WXTempUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxTempH, Unit.UnitIndex.Temperature)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.TempBoxTempL))
            {
                build.WXTempLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxTempL, Unit.UnitIndex.Temperature)).Build();
            }
            // Pressure bounds are converted under the Pressure unit. Each bound is set
            // independently, so an upper limit can be sent without a lower one.
            if (!string.IsNullOrWhiteSpace(prt.TempBoxPressH))
            {
                build.PressUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxPressH, Unit.UnitIndex.Pressure)).Build();
            }

            if (!string.IsNullOrWhiteSpace(prt.TempBoxPressL))
            {
                build.PressLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxPressL, Unit.UnitIndex.Pressure)).Build();
            }
        }
    }
}
