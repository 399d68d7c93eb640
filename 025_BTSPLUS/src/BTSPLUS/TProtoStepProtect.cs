/*
 * Serializes a TProtoStepProtect message to a protocol-buffer output stream. WriteTo first calls
 * CalcSerializedSize, then writes fields in ascending field number from 1 to 137. A singular field
 * is written only when its has-flag is set, and a repeated field only when its list is non-empty.
 * Every singular field goes through WriteMessage, so each one is a nested message; repeated fields
 * use the message, uint32 or float array writers. Field names come by index from the shared
 * _tProtoStepProtectFieldNames array, except for two fields that look up their name in the message
 * descriptor, and any unknown fields held by the message are written last.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages
  public sealed partial class TProtoStepProtect : pb::GeneratedMessage<TProtoStepProtect, TProtoStepProtect.Builder>, ProtoInterface {
    /// <summary>
    /// The output holds only what is present. A message with no has-flag set, all lists empty and
    /// no unknown fields therefore adds nothing to the stream. Because the writes run in
    /// field-number order, the encoded fields come out sorted by number, whatever order the builder
    /// set them in.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The return value is discarded, so the call is made only for its side effect. It runs
      // before any byte is written, so that size work is finished before output starts.
      CalcSerializedSize();
      // The array is read through a local copy of the reference. Its indices do not follow field
      // numbers: field 1 uses index 42, while field 125 uses index 0. Each WriteMessage call
      // therefore pairs a number with a hand-matched index, and both must agree with the property
      // being written.
      string[] field_names = _tProtoStepProtectFieldNames;
      // A has-flag separates an unset field from one set to a default-looking value. An unset
      // field writes neither a tag nor a name, so a reader sees the field as absent rather than
      // empty.
      if (hasCurUpper) {
        output.WriteMessage(1, field_names[42], CurUpper);
      }
      if (hasCurLower) {
        output.WriteMessage(2, field_names[36], CurLower);
      }
      if (hasVolUpper) {
        output.WriteMessage(3, field_names[125], VolUpper);
      }
      if (hasVolLower) {
        output.WriteMessage(4, field_names[120], VolLower);
      }
      if (hasDelayTime) {
        output.WriteMessage(5, field_names[50], DelayTime);
      }
      if (hasDetalVolTime) {
        output.WriteMessage(6, field_names[57], DetalVolTime);
      }
      if (hasDetalVol) {
        output.WriteMessage(7, field_names[56], DetalVol);
      }
      if (hasCapUpper) {
        output.WriteMessage(8, field_names[30], CapUpper);
      }
      if (hasWXTempUpper) {
        output.WriteMessage(9, field_names[134], WXTempUpper);
      }
      if (hasWXTempLower) {
        output.WriteMessage(10, field_names[133], WXTempLower);
      }
      if (hasPressUpper) {
        output.WriteMessage(11, field_names[79], PressUpper);
      }
      if (hasPressLower) {
        output.WriteMessage(12, field_names[78], PressLower);
      }
      if (hasCCCTime) {
        output.WriteMessage(13, field_names[20], CCCTime);
      }
      if (hasCCCVolUpper) {
        output.WriteMessage(14, field_names[22], CCCVolUpper);
      }
      if (hasCCCVolLower) {
        output.WriteMessage(15, field_names[21], CCCVolLower);
      }
      // Repeated fields have no has-flag, so the list count decides whether to write. With Count
      // of zero the field is skipped entirely, and an empty list and a never-filled list serialize
      // the same way.
      if (cCVolRiseRate_.Count > 0) {
        output.WriteMessageArray(16, field_names[23], cCVolRiseRate_);
      }
      if (dCVolDescendRate_.Count > 0) {
        output.WriteMessageArray(17, field_names[49], dCVolDescendRate_);
      }
      if (hasCurAbsSuperDiff) {
        output.WriteMessage(18, field_names[34], CurAbsSuperDiff);
      }
      if (hasCurPerSuperDiff) {
        output.WriteMessage(19, field_names[37], CurPerSuperDiff);
      }
      if (volViasDeviate_.Count > 0) {
        output.WriteMessageArray(20, field_names[126], volViasDeviate_);
      }
      if (volDescendErrorCount_.Count > 0) {
        // Field 21 is a list of plain uint32 values rather than messages. It goes through
        // WriteUInt32Array, and the same is true for fields 25, 26 and 102 to 104.
        output.WriteUInt32Array(21, field_names[115], volDescendErrorCount_);
      }
      if (hasVolAbsSupperDiff) {
        output.WriteMessage(22, field_names[112], VolAbsSupperDiff);
      }
      if (hasVolPerSuperDiff) {
        output.WriteMessage(23, field_names[121], VolPerSuperDiff);
      }
      if (curBiasDeviate_.Count > 0) {
        output.WriteMessageArray(24, field_names[35], curBiasDeviate_);
      }
      if (curRiseErrorCount_.Count > 0) {
        output.WriteUInt32Array(25, field_names[39], curRiseErrorCount_);
      }
      if (volRiseErrorCount_.Count > 0) {
        output.WriteUInt32Array(26, field_names[123], volRiseErrorCount_);
      }
      if (hasVolJumpValue) {
        output.WriteMessage(27, field_names[118], VolJumpValue);
      }
      if (hasPowerVolUpper) {
        output.WriteMessage(28, field_names[77], PowerVolUpper);
      }
      if (hasPowerVolLower) {
        output.WriteMessage(29, field_names[76], PowerVolLower);
      }
      if (hasCapMult) {
        output.WriteMessage(30, field_names[26], CapMult);
      }
      if (hasVolInspect) {
        output.WriteMessage(31, field_names[116], VolInspect);
      }
      if (hasCapMultUpper) {
        output.WriteMessage(32, field_names[28], CapMultUpper);
      }
      if (hasCapMultLower) {
        output.WriteMessage(33, field_names[27], CapMultLower);
      }
      if (hasCurSuperDiffCCCVC) {
        output.WriteMessage(34, field_names[40], CurSuperDiffCCCVC);
      }
      if (hasVolSuperDiffCCCVC) {
        output.WriteMessage(35, field_names[124], VolSuperDiffCCCVC);
      }
      if (hasVolChangeSud) {
        output.WriteMessage(36, field_names[113], VolChangeSud);
      }
      // The property is itself named HasVolChangeOpen, so its presence flag is
      // hasHasVolChangeOpen. The if tests whether field 37 is set, while the written value is the
      // HasVolChangeOpen message.
      if (hasHasVolChangeOpen) {
        output.WriteMessage(37, field_names[61], HasVolChangeOpen);
      }
      if (hasMultTemp) {
        output.WriteMessage(38, field_names[72], MultTemp);
      }
      if (hasStepDelayTime) {
        output.WriteMessage(39, field_names[94], StepDelayTime);
      }
      if (hasResumeDelayTime) {
        output.WriteMessage(40, field_names[88], ResumeDelayTime);
      }
      if (hasAuxTempUpper) {
        output.WriteMessage(41, field_names[16], AuxTempUpper);
      }
      if (hasAuxTempLower) {
        output.WriteMessage(42, field_names[14], AuxTempLower);
      }
      if (hasAuxVolUpper) {
        output.WriteMessage(43, field_names[18], AuxVolUpper);
      }
      if (hasAuxVolLower) {
        output.WriteMessage(44, field_names[17], AuxVolLower);
      }
      if (hasAuxPressUpper) {
        output.WriteMessage(45, field_names[9], AuxPressUpper);
      }
      if (hasAuxPressLower) {
        output.WriteMessage(46, field_names[8], AuxPressLower);
      }
      if (hasAuxMaxMinVol) {
        output.WriteMessage(47, field_names[7], AuxMaxMinVol);
      }
      if (hasMainAuxDelayTime) {
        output.WriteMessage(48, field_names[71], MainAuxDelayTime);
      }
      if (hasAuxTempRiseSud) {
        output.WriteMessage(49, field_names[15], AuxTempRiseSud);
      }
      if (hasVacuumLeakRate) {
        output.WriteMessage(50, field_names[108], VacuumLeakRate);
      }
      if (hasVacuumLeakRateTime) {
        output.WriteMessage(51, field_names[109], VacuumLeakRateTime);
      }
      if (hasVacuumValue) {
        output.WriteMessage(52, field_names[111], VacuumValue);
      }
      if (hasVacuumTime) {
        output.WriteMessage(53, field_names[110], VacuumTime);
      }
      if (hasReleaseValue) {
        output.WriteMessage(54, field_names[83], ReleaseValue);
      }
      if (hasReleaseTime) {
        output.WriteMessage(55, field_names[82], ReleaseTime);
      }
      if (hasHoldAirDelayTime) {
        output.WriteMessage(56, field_names[64], HoldAirDelayTime);
      }
      if (hasSteadyPressTime) {
        output.WriteMessage(57, field_names[93], SteadyPressTime);
      }
      if (leadTempUpper_.Count > 0) {
        // Fields 58 and 59 are the only float lists in this message. They are written with
        // WriteFloatArray, and an empty list is skipped like every other repeated field.
        output.WriteFloatArray(58, field_names[69], leadTempUpper_);
      }
      if (leadTempLower_.Count > 0) {
        output.WriteFloatArray(59, field_names[68], leadTempLower_);
      }
      if (hasAirPressDelayTime) {
        output.WriteMessage(60, field_names[2], AirPressDelayTime);
      }
      if (hasAirPressHoldTime) {
        output.WriteMessage(61, field_names[3], AirPressHoldTime);
      }
      // As with field 37, the hasHas prefix is the presence flag for a property whose own name
      // begins with Has. This applies to fields 62 and 63.
      if (hasHasVolUpperBefStart) {
        output.WriteMessage(62, field_names[63], HasVolUpperBefStart);
      }
      if (hasHasVolLowerBefStart) {
        output.WriteMessage(63, field_names[62], HasVolLowerBefStart);
      }
      if (hasSecondVoltUpper) {
        output.WriteMessage(64, field_names[92], SecondVoltUpper);
      }
      if (hasSecondVoltLower) {
        output.WriteMessage(65, field_names[91], SecondVoltLower);
      }
      if (hasAuxSecondVoltUpper) {
        output.WriteMessage(66, field_names[13], AuxSecondVoltUpper);
      }
      if (hasAuxSecondVoltLower) {
        output.WriteMessage(67, field_names[12], AuxSecondVoltLower);
      }
      if (hasAuxSecondTempUpper) {
        output.WriteMessage(68, field_names[11], AuxSecondTempUpper);
      }
      if (hasAuxSecondTempLower) {
        output.WriteMessage(69, field_names[10], AuxSecondTempLower);
      }
      if (hasSecTempUnion) {
        output.WriteMessage(70, field_names[90], SecTempUnion);
      }
      if (hasIdleVolRiseSud) {
        output.WriteMessage(71, field_names[66], IdleVolRiseSud);
      }
      if (hasIdleVolDesendSud) {
        output.WriteMessage(72, field_names[65], IdleVolDesendSud);
      }
      if (hasRestVolRiseSud) {
        output.WriteMessage(73, field_names[86], RestVolRiseSud);
      }
      if (hasRestVolDesendSud) {
        output.WriteMessage(74, field_names[85], RestVolDesendSud);
      }
      if (hasRestVolSudTime) {
        output.WriteMessage(75, field_names[87], RestVolSudTime);
      }
      if (hasAuxIdleTempRiseSud) {
        output.WriteMessage(76, field_names[6], AuxIdleTempRiseSud);
      }
      if (hasAuxIdleTempDesendSud) {
        output.WriteMessage(77, field_names[5], AuxIdleTempDesendSud);
      }
      if (hasEndCapLower) {
        output.WriteMessage(78, field_names[59], EndCapLower);
      }
      if (hasThridPartyVolUpper) {
        output.WriteMessage(79, field_names[104], ThridPartyVolUpper);
      }
      if (hasThridPartyVolLower) {
        output.WriteMessage(80, field_names[103], ThridPartyVolLower);
      }
      if (secParaType_.Count > 0) {
        // Field 81 is a repeated message field placed between singular ones. It is still written
        // at its numbered position, so the ascending order is kept.
        output.WriteMessageArray(81, field_names[89], secParaType_);
      }
      if (hasLoopResi) {
        output.WriteMessage(82, field_names[70], LoopResi);
      }
      if (hasN2User) {
        output.WriteMessage(83, field_names[73], N2User);
      }
      if (hasTResumAuto) {
        // Field 84 is the one field here, besides 126, whose name does not come from the name
        // array. Instead, the name is found at write time by looking up field number 84 in the
        // message descriptor and reading its Name.
        output.WriteMessage(84, DescriptorForType.FindFieldByNumber(84).Name, TResumAuto);
      }
      if (hasPPMUser) {
        output.WriteMessage(85, field_names[74], PPMUser);
      }
      if (hasDtdt) {
        output.WriteMessage(86, field_names[58], Dtdt);
      }
      if (hasUseBedTempRange) {
        output.WriteMessage(87, field_names[105], UseBedTempRange);
      }
      if (hasVLowerResumeDelayTime) {
        output.WriteMessage(88, field_names[107], VLowerResumeDelayTime);
      }
      if (hasVBBT) {
        output.WriteMessage(89, field_names[106], VBBT);
      }
      if (hasDeltaVUp) {
        output.WriteMessage(90, field_names[55], DeltaVUp);
      }
      if (hasDeltaVDown) {
        output.WriteMessage(91, field_names[54], DeltaVDown);
      }
      if (hasDeltaIUp) {
        output.WriteMessage(92, field_names[53], DeltaIUp);
      }
      if (hasDeltaIDown) {
        output.WriteMessage(93, field_names[52], DeltaIDown);
      }
      if (hasDeltaIDelayTime) {
        output.WriteMessage(94, field_names[51], DeltaIDelayTime);
      }
      if (hasVolInspectCond) {
        output.WriteMessage(95, field_names[117], VolInspectCond);
      }
      if (hasTP1Up) {
        output.WriteMessage(96, field_names[99], TP1Up);
      }
      if (hasTP1Down) {
        output.WriteMessage(97, field_names[98], TP1Down);
      }
      if (hasTP2Up) {
        output.WriteMessage(98, field_names[101], TP2Up);
      }
      if (hasTP2Down) {
        output.WriteMessage(99, field_names[100], TP2Down);
      }
      if (cVCurRiseRate_.Count > 0) {
        output.WriteMessageArray(100, field_names[24], cVCurRiseRate_);
      }
      if (hasCurAbnormalProtect) {
        output.WriteMessage(101, field_names[33], CurAbnormalProtect);
      }
      if (volDescendAbnormal_.Count > 0) {
        // Fields 102, 103 and 104 are three uint32 lists written back to back. Each is guarded by
        // its own Count, so any one of them can be written while the others are skipped.
        output.WriteUInt32Array(102, field_names[114], volDescendAbnormal_);
      }
      if (volRiseAbnormal_.Count > 0) {
        output.WriteUInt32Array(103, field_names[122], volRiseAbnormal_);
      }
      if (curRiseAbnormal_.Count > 0) {
        output.WriteUInt32Array(104, field_names[38], curRiseAbnormal_);
      }
      if (hasPrtVoltDrop) {
        output.WriteMessage(105, field_names[80], PrtVoltDrop);
      }
      if (hasVoltIntervalDeviation) {
        output.WriteMessage(106, field_names[129], VoltIntervalDeviation);
      }
      if (hasStepStartVoltDelay) {
        output.WriteMessage(107, field_names[97], StepStartVoltDelay);
      }
      if (hasStepStartCurrDelay) {
        // Neighbouring field numbers do not have neighbouring indices: field 107 uses index 97,
        // while field 108 uses index 95. When a line is copied to add a field, the index has to be
        // looked up for the new name rather than counted on from the line above.
        output.WriteMessage(108, field_names[95], StepStartCurrDelay);
      }
      if (hasChgDchgTimePrt) {
        output.WriteMessage(109, field_names[32], ChgDchgTimePrt);
      }
      if (hasChgDchgStartVoltRate) {
        output.WriteMessage(110, field_names[31], ChgDchgStartVoltRate);
      }
      if (hasCycleCCapChange) {
        output.WriteMessage(111, field_names[45], CycleCCapChange);
      }
      if (hasCycleDCapChange) {
        output.WriteMessage(112, field_names[47], CycleDCapChange);
      }
      if (hasCycleEndCCap) {
        output.WriteMessage(113, field_names[48], CycleEndCCap);
      }
      if (hasCycleCapStatisticsEnable) {
        output.WriteMessage(114, field_names[46], CycleCapStatisticsEnable);
      }
      if (hasCapStatisticsEnable) {
        output.WriteMessage(115, field_names[29], CapStatisticsEnable);
      }
      if (hasRemark) {
        output.WriteMessage(116, field_names[84], Remark);
      }
      if (hasTailBattery) {
        output.WriteMessage(117, field_names[102], TailBattery);
      }
      if (hasBMSCommunicationErr) {
        output.WriteMessage(118, field_names[19], BMSCommunicationErr);
      }
      // Field 119 uses index 1, next to field 125 at index 0. This is another case where the index
      // order differs from the field-number order.
      if (adjacentVoltDrop_.Count > 0) {
        output.WriteMessageArray(119, field_names[1], adjacentVoltDrop_);
      }
      if (hasCurSuperDiffPer) {
        output.WriteMessage(120, field_names[41], CurSuperDiffPer);
      }
      if (hasAllStopWhenFree) {
        output.WriteMessage(121, field_names[4], AllStopWhenFree);
      }
      if (hasCurrErrCountPrt) {
        output.WriteMessage(122, field_names[43], CurrErrCountPrt);
      }
      if (hasIntervalVolDeviate) {
        output.WriteMessage(123, field_names[67], IntervalVolDeviate);
      }
      if (hasFreeCurr) {
        output.WriteMessage(124, field_names[60], FreeCurr);
      }
      if (hasAddVolt) {
        output.WriteMessage(125, field_names[0], AddVolt);
      }
      if (hasGlobalVoltUpLow) {
        // Field 126 gets its name from the descriptor by number, as field 84 does, rather than
        // from the array. The field number passed to WriteMessage and the one passed to
        // FindFieldByNumber must stay equal.
        output.WriteMessage(126, DescriptorForType.FindFieldByNumber(126).Name, GlobalVoltUpLow);
      }
      if (hasVoltLessOnTime) {
        output.WriteMessage(127, field_names[130], VoltLessOnTime);
      }
      if (voltRiseSpeed_.Count > 0) {
        output.WriteMessageArray(128, field_names[131], voltRiseSpeed_);
      }
      if (hasVoltDrop) {
        output.WriteMessage(129, field_names[127], VoltDrop);
      }
      if (hasCurrSurge) {
        output.WriteMessage(130, field_names[44], CurrSurge);
      }
      if (hasPowUpLow) {
        output.WriteMessage(131, field_names[75], PowUpLow);
      }
      if (hasStepStartCurrLowerDelay) {
        output.WriteMessage(132, field_names[96], StepStartCurrLowerDelay);
      }
      if (hasCapEngBaseValue) {
        output.WriteMessage(133, field_names[25], CapEngBaseValue);
      }
      if (hasVolJumpValue2) {
        output.WriteMessage(134, field_names[119], VolJumpValue2);
      }
      if (hasRateValueOnTime) {
        output.WriteMessage(135, field_names[81], RateValueOnTime);
      }
      if (hasVoltGreaterOnTime) {
        output.WriteMessage(136, field_names[128], VoltGreaterOnTime);
      }
      // Field 137 is the highest number written. Writing a new higher-numbered field after this
      // block, and before the unknown fields, keeps the output in ascending order.
      if (hasVoltWiringPrt) {
        output.WriteMessage(137, field_names[132], VoltWiringPrt);
      }
      // Unknown fields are written after all known ones. Fields this class does not recognise, but
      // that the message still carries, therefore go back out on the stream instead of being
      // dropped.
      UnknownFields.WriteTo(output);
    }
  }
  #endregion
}

#endregion
