/*
 * Serializes, sizes, parses and builds TProtoMTWStatus, a protocol buffer message with sixty
 * fields: one plain uint32 (FixLevel), twelve repeated float or uint32 lists, and many
 * google.protobuf.UInt32Value sub-messages. WriteTo first fills the memoized size through
 * CalcSerializedSize and then emits every present field in ascending field-number order, with the
 * unknown fields last. Every parse starts from a new Builder, merges the input and finishes with
 * BuildParsed. The Builder holds one result message and a resultIsReadOnly flag. It copies the
 * message before the first change whenever that message is shared, so built messages and the
 * frozen default instance never change afterwards. MakeReadOnly freezes the repeated lists at
 * build time.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages
  /// <summary>
  /// The members of TProtoMTWStatus that its other files do not hold, in the same generated form,
  /// with the fields and numbers of its embedded descriptor (BTSPLUS.PlcStatusInfo).
  /// </summary>
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Runs once, before the type is first used. The default instance is created and frozen here.
    /// Every new Builder can then point at it and allocate a message of its own only when a field
    /// is actually changed.
    /// </summary>
    static TProtoMTWStatus() {
      defaultInstance = new TProtoMTWStatus().MakeReadOnly();
      // Field names in ordinal sort order, where upper case sorts before lower case, so
      // COSmokeAlarm comes before CaliFinish. WriteTo picks each field's name from this array by
      // index: FixLevel is index 16 and SetPress index 43. The tag array on the next line follows
      // exactly the same order, so the two arrays must be edited together.
      _tProtoMTWStatusFieldNames = new string[] { "AccessDoor", "AllowFeed", "AutoStatus", "COSmokeAlarm", "CaliFinish", "CaliTrigger", "ComStatus", "EnvTemp", "FanStatus", "Fire1230", "FireLevel", "FireSpary", "FireSparyFault", "FireSprayStart", "FixAbnorStop", "FixAbnormalAlarm", "FixLevel", "FixPolarity", "FixShield", "FixStatus", "FixTempRange", "Forecast", "GlobalVolUp", "Heart", "InspectionTemp", "LamTemp", "LightActivatStatus", "Material", "Move1", "Move2", "MultiCellTempAlarm", "NeedleBedClose", "NeedleBedEvent", "NeedleBedStatus", "ParticleSmokeAlarm", "PressChange", "PressChangeOK", "PressErrStop", "PushPollInPlace", "PushPollReset", "RealPress", "Request", "RunStatus", "SetPress", "SingleCellEarlyTempAlarm", "SingleCellTempAlarm", "SmokeAlarm", "SmokeExhaustFanStatus", "SpotCheckDoing", "SpotCheckResult", "SpotCheckStart", "SysAirPressStatus", "TempChangeOK", "TempHeartStop", "TrayStatus", "TurnCap", "UrgentPoweroff", "VolCurCheck", "VolSuddenly", "WorkFinish",  };
      // Wire tags parallel to the names: field number shifted left three bits, plus the wire type.
      // FixLevel at index 16 is 1*8+0 = 8 (varint). SetPress at index 43 is 2*8+5 = 21 (fixed32
      // float). AutoStatus at index 2 is 4*8+2 = 34 (length-delimited). Heart at index 23 is
      // 13*8+0 = 104 (varint, one tag per element).
      _tProtoMTWStatusFieldTags = new uint[] { 434, 234, 34, 226, 130, 122, 346, 269, 152, 250, 362, 330, 338, 258, 402, 210, 8, 202, 42, 58, 74, 162, 426, 104, 485, 477, 290, 66, 410, 144, 386, 354, 312, 306, 218, 88, 450, 138, 458, 466, 29, 82, 112, 21, 394, 378, 50, 282, 186, 178, 170, 274, 442, 194, 322, 418, 298, 242, 370, 96,  };
      // Reading PlcStatusInfo.Descriptor makes that class run its static initialization now,
      // before this type is used. The comparison result itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// Emits only what is present. Singular fields are written when their has-flag is true, and
    /// lists only when non-empty, one tag per element. Output follows ascending field number, not
    /// the alphabetical name table. Any field added or removed here must change in
    /// CalcSerializedSize as well.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size before any byte is written. A later SerializedSize call
      // then returns the cached value instead of walking all sixty fields again.
      CalcSerializedSize();
      // Local reference to the shared name table. Every write below passes the field number
      // together with the name at the matching index; for example, field 1 uses field_names[16],
      // which is FixLevel.
      string[] field_names = _tProtoMTWStatusFieldNames;
      if (hasFixLevel) {
        // FixLevel is guarded by hasFixLevel, not by its value. An explicitly set 0 is therefore
        // still written, while a value that was never set produces no bytes.
        output.WriteUInt32(1, field_names[16], FixLevel);
      }
      if (setPress_.Count > 0) {
        // Field 2 is a float list. CalcSerializedSize counts 4 data bytes and one tag byte per
        // element for it, which has to agree with what this call writes.
        output.WriteFloatArray(2, field_names[43], setPress_);
      }
      if (realPress_.Count > 0) {
        output.WriteFloatArray(3, field_names[40], realPress_);
      }
      if (hasAutoStatus) {
        // Sub-message fields such as AutoStatus (field 4) are written length-delimited. Presence
        // depends only on hasAutoStatus, so a set field whose message holds nothing is still
        // emitted.
        output.WriteMessage(4, field_names[2], AutoStatus);
      }
      if (hasFixShield) {
        output.WriteMessage(5, field_names[18], FixShield);
      }
      if (hasSmokeAlarm) {
        output.WriteMessage(6, field_names[46], SmokeAlarm);
      }
      if (hasFixStatus) {
        output.WriteMessage(7, field_names[19], FixStatus);
      }
      if (hasMaterial) {
        output.WriteMessage(8, field_names[27], Material);
      }
      if (hasFixTempRange) {
        output.WriteMessage(9, field_names[20], FixTempRange);
      }
      if (hasRequest) {
        output.WriteMessage(10, field_names[41], Request);
      }
      if (pressChange_.Count > 0) {
        // uint32 lists are written as varints, one tag per element. Each value takes 1 to 5 bytes
        // depending on its size.
        output.WriteUInt32Array(11, field_names[35], pressChange_);
      }
      if (workFinish_.Count > 0) {
        output.WriteUInt32Array(12, field_names[59], workFinish_);
      }
      if (heart_.Count > 0) {
        output.WriteUInt32Array(13, field_names[23], heart_);
      }
      if (runStatus_.Count > 0) {
        output.WriteUInt32Array(14, field_names[42], runStatus_);
      }
      if (hasCaliTrigger) {
        // CaliTrigger is field 15, the last field number whose tag fits in a single byte.
        output.WriteMessage(15, field_names[5], CaliTrigger);
      }
      if (hasCaliFinish) {
        // From field 16 on, every tag takes two bytes. This is why CalcSerializedSize multiplies
        // later list counts by 2.
        output.WriteMessage(16, field_names[4], CaliFinish);
      }
      if (hasPressErrStop) {
        output.WriteMessage(17, field_names[37], PressErrStop);
      }
      if (move2_.Count > 0) {
        // Move2 (field 18) is a uint32 list. It is unrelated in form to Move1, which is the
        // sub-message at field 51.
        output.WriteUInt32Array(18, field_names[29], move2_);
      }
      if (fanStatus_.Count > 0) {
        output.WriteUInt32Array(19, field_names[8], fanStatus_);
      }
      if (hasForecast) {
        output.WriteMessage(20, field_names[21], Forecast);
      }
      if (hasSpotCheckStart) {
        output.WriteMessage(21, field_names[50], SpotCheckStart);
      }
      if (hasSpotCheckResult) {
        output.WriteMessage(22, field_names[49], SpotCheckResult);
      }
      if (hasSpotCheckDoing) {
        output.WriteMessage(23, field_names[48], SpotCheckDoing);
      }
      if (hasTempHeartStop) {
        output.WriteMessage(24, field_names[53], TempHeartStop);
      }
      if (hasFixPolarity) {
        output.WriteMessage(25, field_names[17], FixPolarity);
      }
      if (hasFixAbnormalAlarm) {
        output.WriteMessage(26, field_names[15], FixAbnormalAlarm);
      }
      if (hasParticleSmokeAlarm) {
        output.WriteMessage(27, field_names[34], ParticleSmokeAlarm);
      }
      if (hasCOSmokeAlarm) {
        output.WriteMessage(28, field_names[3], COSmokeAlarm);
      }
      if (hasAllowFeed) {
        output.WriteMessage(29, field_names[1], AllowFeed);
      }
      if (hasVolCurCheck) {
        output.WriteMessage(30, field_names[57], VolCurCheck);
      }
      if (hasFire1230) {
        output.WriteMessage(31, field_names[9], Fire1230);
      }
      if (hasFireSprayStart) {
        output.WriteMessage(32, field_names[13], FireSprayStart);
      }
      if (envTemp_.Count > 0) {
        // EnvTemp is field 33, a float list with two-byte tags. Three readings cost 3*4 + 3*2 = 18
        // bytes.
        output.WriteFloatArray(33, field_names[7], envTemp_);
      }
      if (hasSysAirPressStatus) {
        output.WriteMessage(34, field_names[51], SysAirPressStatus);
      }
      if (hasSmokeExhaustFanStatus) {
        output.WriteMessage(35, field_names[47], SmokeExhaustFanStatus);
      }
      if (hasLightActivatStatus) {
        output.WriteMessage(36, field_names[26], LightActivatStatus);
      }
      if (hasUrgentPoweroff) {
        output.WriteMessage(37, field_names[56], UrgentPoweroff);
      }
      if (hasNeedleBedStatus) {
        output.WriteMessage(38, field_names[33], NeedleBedStatus);
      }
      if (needleBedEvent_.Count > 0) {
        // NeedleBedEvent (field 39) is a uint32 list placed between the NeedleBedStatus and
        // TrayStatus sub-messages.
        output.WriteUInt32Array(39, field_names[32], needleBedEvent_);
      }
      if (hasTrayStatus) {
        output.WriteMessage(40, field_names[54], TrayStatus);
      }
      if (hasFireSpary) {
        output.WriteMessage(41, field_names[11], FireSpary);
      }
      if (hasFireSparyFault) {
        output.WriteMessage(42, field_names[12], FireSparyFault);
      }
      if (hasComStatus) {
        output.WriteMessage(43, field_names[6], ComStatus);
      }
      if (hasNeedleBedClose) {
        output.WriteMessage(44, field_names[31], NeedleBedClose);
      }
      if (hasFireLevel) {
        output.WriteMessage(45, field_names[10], FireLevel);
      }
      if (hasVolSuddenly) {
        output.WriteMessage(46, field_names[58], VolSuddenly);
      }
      if (hasSingleCellTempAlarm) {
        output.WriteMessage(47, field_names[45], SingleCellTempAlarm);
      }
      if (hasMultiCellTempAlarm) {
        output.WriteMessage(48, field_names[30], MultiCellTempAlarm);
      }
      if (hasSingleCellEarlyTempAlarm) {
        output.WriteMessage(49, field_names[44], SingleCellEarlyTempAlarm);
      }
      if (hasFixAbnorStop) {
        output.WriteMessage(50, field_names[14], FixAbnorStop);
      }
      if (hasMove1) {
        output.WriteMessage(51, field_names[28], Move1);
      }
      if (hasTurnCap) {
        output.WriteMessage(52, field_names[55], TurnCap);
      }
      if (hasGlobalVolUp) {
        output.WriteMessage(53, field_names[22], GlobalVolUp);
      }
      if (hasAccessDoor) {
        output.WriteMessage(54, field_names[0], AccessDoor);
      }
      if (hasTempChangeOK) {
        output.WriteMessage(55, field_names[52], TempChangeOK);
      }
      if (hasPressChangeOK) {
        output.WriteMessage(56, field_names[36], PressChangeOK);
      }
      if (hasPushPollInPlace) {
        output.WriteMessage(57, field_names[38], PushPollInPlace);
      }
      if (hasPushPollReset) {
        output.WriteMessage(58, field_names[39], PushPollReset);
      }
      if (lamTemp_.Count > 0) {
        // LamTemp (59) and InspectionTemp (60) are the last two fields. Both are float lists and
        // carry the highest tags, 477 and 485.
        output.WriteFloatArray(59, field_names[25], lamTemp_);
      }
      if (inspectionTemp_.Count > 0) {
        output.WriteFloatArray(60, field_names[24], inspectionTemp_);
      }
      // Unknown fields are appended after every known field. Data kept from parsing that this
      // message does not define therefore survives a parse and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Returns the cached total unless memoizedSerializedSize is still -1. In that case
    /// CalcSerializedSize computes it and stores it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the tag bytes and payload of every present field, mirroring WriteTo field by field. If
    /// the two disagree, the lengths written ahead of nested copies of this message will not match
    /// their bytes. Example: FixLevel = 5 and SetPress = {1.0, 2.0, 3.0} give 2 + 3*4 + 3*1 = 17
    /// bytes, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // The cache check is repeated here because WriteTo calls this method directly instead of
      // going through SerializedSize.
      if (size != -1) return size;

      // -1 marks "not computed", so counting starts from zero only when no total is cached yet.
      size = 0;
      if (hasFixLevel) {
        // One tag byte plus the varint length of the value. FixLevel = 5 gives 1 + 1 = 2, and 300
        // gives 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      {
        int dataSize = 0;
        // Floats are fixed32 on the wire, exactly 4 bytes each, so the payload is simply 4 times
        // the count and needs no per-element loop.
        dataSize = 4 * setPress_.Count;
        size += dataSize;
        // One tag byte per element, because field 2 is below 16 and each element carries its own
        // tag. An empty list adds 0 here, matching WriteTo, which writes nothing for it.
        size += 1 * setPress_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * realPress_.Count;
        size += dataSize;
        size += 1 * realPress_.Count;
      }
      if (hasAutoStatus) {
        // ComputeMessageSize covers the tag, the length prefix and the nested message's own
        // serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(4, AutoStatus);
      }
      if (hasFixShield) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, FixShield);
      }
      if (hasSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, SmokeAlarm);
      }
      if (hasFixStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, FixStatus);
      }
      if (hasMaterial) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Material);
      }
      if (hasFixTempRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, FixTempRange);
      }
      if (hasRequest) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, Request);
      }
      {
        int dataSize = 0;
        // Varint sizes depend on each value (0 to 127 take 1 byte, 300 takes 2), so every element
        // has to be visited.
        foreach (uint element in PressChangeList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte for each element of field 11. PressChange = {1, 300} totals 3 + 2 = 5
        // bytes.
        size += 1 * pressChange_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in WorkFinishList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * workFinish_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in HeartList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * heart_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in RunStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * runStatus_.Count;
      }
      if (hasCaliTrigger) {
        // Field 15: its message tag still fits in one byte, which is included in the size returned
        // by ComputeMessageSize.
        size += pb::CodedOutputStream.ComputeMessageSize(15, CaliTrigger);
      }
      if (hasCaliFinish) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, CaliFinish);
      }
      if (hasPressErrStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, PressErrStop);
      }
      {
        int dataSize = 0;
        foreach (uint element in Move2List) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 18 needs two-byte tags. For Move2 = {1, 300}: dataSize is 1 + 2 = 3, the tags add
        // 2*2 = 4, so the field costs 7 bytes.
        size += 2 * move2_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in FanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // FanStatus is field 19, so its elements also take two tag bytes each.
        size += 2 * fanStatus_.Count;
      }
      if (hasForecast) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, Forecast);
      }
      if (hasSpotCheckStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, SpotCheckStart);
      }
      if (hasSpotCheckResult) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, SpotCheckResult);
      }
      if (hasSpotCheckDoing) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, SpotCheckDoing);
      }
      if (hasTempHeartStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, TempHeartStop);
      }
      if (hasFixPolarity) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, FixPolarity);
      }
      if (hasFixAbnormalAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, FixAbnormalAlarm);
      }
      if (hasParticleSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, ParticleSmokeAlarm);
      }
      if (hasCOSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, COSmokeAlarm);
      }
      if (hasAllowFeed) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, AllowFeed);
      }
      if (hasVolCurCheck) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, VolCurCheck);
      }
      if (hasFire1230) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, Fire1230);
      }
      if (hasFireSprayStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, FireSprayStart);
      }
      {
        int dataSize = 0;
        // EnvTemp floats take 4 bytes each. Two tag bytes per element follow because field 33 is
        // above 15.
        dataSize = 4 * envTemp_.Count;
        size += dataSize;
        size += 2 * envTemp_.Count;
      }
      if (hasSysAirPressStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, SysAirPressStatus);
      }
      if (hasSmokeExhaustFanStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, SmokeExhaustFanStatus);
      }
      if (hasLightActivatStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(36, LightActivatStatus);
      }
      if (hasUrgentPoweroff) {
        size += pb::CodedOutputStream.ComputeMessageSize(37, UrgentPoweroff);
      }
      if (hasNeedleBedStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, NeedleBedStatus);
      }
      {
        int dataSize = 0;
        foreach (uint element in NeedleBedEventList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // NeedleBedEvent is field 39: varint payload plus two tag bytes per element.
        size += 2 * needleBedEvent_.Count;
      }
      if (hasTrayStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(40, TrayStatus);
      }
      if (hasFireSpary) {
        size += pb::CodedOutputStream.ComputeMessageSize(41, FireSpary);
      }
      if (hasFireSparyFault) {
        size += pb::CodedOutputStream.ComputeMessageSize(42, FireSparyFault);
      }
      if (hasComStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(43, ComStatus);
      }
      if (hasNeedleBedClose) {
        size += pb::CodedOutputStream.ComputeMessageSize(44, NeedleBedClose);
      }
      if (hasFireLevel) {
        size += pb::CodedOutputStream.ComputeMessageSize(45, FireLevel);
      }
      if (hasVolSuddenly) {
        size += pb::CodedOutputStream.ComputeMessageSize(46, VolSuddenly);
      }
      if (hasSingleCellTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(47, SingleCellTempAlarm);
      }
      if (hasMultiCellTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(48, MultiCellTempAlarm);
      }
      if (hasSingleCellEarlyTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(49, SingleCellEarlyTempAlarm);
      }
      if (hasFixAbnorStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(50, FixAbnorStop);
      }
      if (hasMove1) {
        size += pb::CodedOutputStream.ComputeMessageSize(51, Move1);
      }
      if (hasTurnCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(52, TurnCap);
      }
      if (hasGlobalVolUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(53, GlobalVolUp);
      }
      if (hasAccessDoor) {
        size += pb::CodedOutputStream.ComputeMessageSize(54, AccessDoor);
      }
      if (hasTempChangeOK) {
        size += pb::CodedOutputStream.ComputeMessageSize(55, TempChangeOK);
      }
      if (hasPressChangeOK) {
        size += pb::CodedOutputStream.ComputeMessageSize(56, PressChangeOK);
      }
      if (hasPushPollInPlace) {
        size += pb::CodedOutputStream.ComputeMessageSize(57, PushPollInPlace);
      }
      if (hasPushPollReset) {
        size += pb::CodedOutputStream.ComputeMessageSize(58, PushPollReset);
      }
      {
        int dataSize = 0;
        dataSize = 4 * lamTemp_.Count;
        size += dataSize;
        // LamTemp, field 59: 4 bytes of float and 2 tag bytes per element. Two readings cost 12
        // bytes.
        size += 2 * lamTemp_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * inspectionTemp_.Count;
        size += dataSize;
        // InspectionTemp, field 60, uses the same arithmetic as LamTemp.
        size += 2 * inspectionTemp_.Count;
      }
      // Unknown fields count toward the total because WriteTo emits them after the known ones.
      size += UnknownFields.SerializedSize;
      // Stored so that later calls to SerializedSize, and to this method, return at once.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload works the same way. A new builder, starting on the default
    /// instance, merges the input, and BuildParsed turns it into the message. The MergeFrom result
    /// is cast back to this Builder so BuildParsed can be called on it.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// Same path as the overload above, with an extension registry handed to the merge.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Parses a whole byte array as one message.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoMTWStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Treats the rest of the stream as one message. For several messages in one stream, use
    /// ParseDelimitedFrom instead.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMTWStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads from an already created coded input stream. This is the overload the other input forms
    /// also end up feeding into a builder.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMTWStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream. No cast is needed because MergeDelimitedFrom is called on
    /// the Builder returned by CreateBuilder.
    /// </summary>
    public static TProtoMTWStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoMTWStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes all twelve repeated lists. After that, neither this message nor a list reference
    /// fetched from a builder before the freeze can change them. Singular fields need no step here,
    /// because the Builder only writes them after PrepareBuilder has given it a private copy.
    /// Returns this, so the static constructor and BuildPartial can use it inline.
    /// </summary>
    private TProtoMTWStatus MakeReadOnly() {
      setPress_.MakeReadOnly();
      realPress_.MakeReadOnly();
      pressChange_.MakeReadOnly();
      workFinish_.MakeReadOnly();
      heart_.MakeReadOnly();
      runStatus_.MakeReadOnly();
      move2_.MakeReadOnly();
      fanStatus_.MakeReadOnly();
      envTemp_.MakeReadOnly();
      needleBedEvent_.MakeReadOnly();
      lamTemp_.MakeReadOnly();
      inspectionTemp_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// A new builder starts on the shared default instance and allocates a message of its own only
    /// on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this message read-only. Its first change copies the message, so this
    /// instance stays as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    /// <summary>
    /// Returns an empty builder. Unlike ToBuilder, it is not seeded from this message.
    /// </summary>
    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The prototype is shared, not copied, until the builder is first changed.
    /// </summary>
    public static Builder CreateBuilder(TProtoMTWStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, TProtoMTWStatus.Builder> {
      /// <summary>
      /// Lets the base class hand back this concrete Builder from its chained methods.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the frozen default instance with resultIsReadOnly set, so nothing is allocated
      /// until a field changes.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom read-only. PrepareBuilder copies it before the first change, which leaves
      /// cloneFrom untouched.
      /// </summary>
      internal Builder(TProtoMTWStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every mutating method reaches result only after PrepareBuilder
      /// has cleared this flag.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// Copy-on-write. When result is shared, it is replaced by a new message, the old content is
      /// merged in, and the private copy is returned. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder itself; with the flag still set, that inner call would
      /// start another copy. When the old result is the default instance, MergeFrom returns at once
      /// and the copy stays empty.
      /// </summary>
      private TProtoMTWStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMTWStatus original = result;
          result = new TProtoMTWStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Asks the current message directly, so checking does not force a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so whatever reaches the message this way receives the
      /// private, writable copy.
      /// </summary>
      protected override TProtoMTWStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Swaps in the shared default instance instead of clearing fields one by one. A message
      /// already built from this builder keeps its content.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again, since both builders copy before writing. A private
      /// result has to be merged into the new builder instead; otherwise the two builders would
      /// write into one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoMTWStatus.Descriptor; }
      }

      public override TProtoMTWStatus DefaultInstanceForType {
        get { return TProtoMTWStatus.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current message without checking whether it is complete. If result
      /// is still shared, it is returned as it is; a builder that was never changed returns the
      /// default instance itself. Otherwise the flag is set first, so the next change makes a new
      /// copy, and then the lists are frozen.
      /// </summary>
      public override TProtoMTWStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the field-by-field path below. Any other message goes to the
      /// base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMTWStatus) {
          return MergeFrom((TProtoMTWStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Applies the usual merge rules. A set FixLevel in other overwrites, lists are appended
      /// after the existing elements, and set sub-messages are combined with existing ones through
      /// the Merge methods. Example: SetPress {1} merged with other's {2, 3} becomes {1, 2, 3}.
      /// </summary>
      public override Builder MergeFrom(TProtoMTWStatus other) {
        // Merging the default instance changes nothing, so the method returns before
        // PrepareBuilder can allocate a copy. This early return also ends the merge that
        // PrepareBuilder starts for a builder still on the default instance.
        if (other == TProtoMTWStatus.DefaultInstance) return this;
        // Comes before any write, so a shared or already built message is never changed in place.
        PrepareBuilder();
        if (other.HasFixLevel) {
          // Goes through the property setter, which sets the flag as well. A 0 in other still
          // overwrites, because HasFixLevel decides, not the value.
          FixLevel = other.FixLevel;
        }
        if (other.setPress_.Count != 0) {
          // Appends, never replaces. Duplicate values are kept, so merging the same message twice
          // doubles the list.
          result.setPress_.Add(other.setPress_);
        }
        if (other.realPress_.Count != 0) {
          result.realPress_.Add(other.realPress_);
        }
        if (other.HasAutoStatus) {
          // Combines with any AutoStatus already present instead of replacing it; see
          // MergeAutoStatus for how.
          MergeAutoStatus(other.AutoStatus);
        }
        if (other.HasFixShield) {
          MergeFixShield(other.FixShield);
        }
        if (other.HasSmokeAlarm) {
          MergeSmokeAlarm(other.SmokeAlarm);
        }
        if (other.HasFixStatus) {
          MergeFixStatus(other.FixStatus);
        }
        if (other.HasMaterial) {
          MergeMaterial(other.Material);
        }
        if (other.HasFixTempRange) {
          MergeFixTempRange(other.FixTempRange);
        }
        if (other.HasRequest) {
          MergeRequest(other.Request);
        }
        if (other.pressChange_.Count != 0) {
          // PressChange and the three uint32 lists after it are appended in the same way as the
          // float lists.
          result.pressChange_.Add(other.pressChange_);
        }
        if (other.workFinish_.Count != 0) {
          result.workFinish_.Add(other.workFinish_);
        }
        if (other.heart_.Count != 0) {
          result.heart_.Add(other.heart_);
        }
        if (other.runStatus_.Count != 0) {
          result.runStatus_.Add(other.runStatus_);
        }
        if (other.HasCaliTrigger) {
          MergeCaliTrigger(other.CaliTrigger);
        }
        if (other.HasCaliFinish) {
          MergeCaliFinish(other.CaliFinish);
        }
        if (other.HasPressErrStop) {
          MergePressErrStop(other.PressErrStop);
        }
        if (other.move2_.Count != 0) {
          result.move2_.Add(other.move2_);
        }
        if (other.fanStatus_.Count != 0) {
          result.fanStatus_.Add(other.fanStatus_);
        }
        if (other.HasForecast) {
          MergeForecast(other.Forecast);
        }
        if (other.HasSpotCheckStart) {
          MergeSpotCheckStart(other.SpotCheckStart);
        }
        if (other.HasSpotCheckResult) {
          MergeSpotCheckResult(other.SpotCheckResult);
        }
        if (other.HasSpotCheckDoing) {
          MergeSpotCheckDoing(other.SpotCheckDoing);
        }
        if (other.HasTempHeartStop) {
          MergeTempHeartStop(other.TempHeartStop);
        }
        if (other.HasFixPolarity) {
          MergeFixPolarity(other.FixPolarity);
        }
        if (other.HasFixAbnormalAlarm) {
          MergeFixAbnormalAlarm(other.FixAbnormalAlarm);
        }
        if (other.HasParticleSmokeAlarm) {
          MergeParticleSmokeAlarm(other.ParticleSmokeAlarm);
        }
        if (other.HasCOSmokeAlarm) {
          MergeCOSmokeAlarm(other.COSmokeAlarm);
        }
        if (other.HasAllowFeed) {
          MergeAllowFeed(other.AllowFeed);
        }
        if (other.HasVolCurCheck) {
          MergeVolCurCheck(other.VolCurCheck);
        }
        if (other.HasFire1230) {
          MergeFire1230(other.Fire1230);
        }
        if (other.HasFireSprayStart) {
          MergeFireSprayStart(other.FireSprayStart);
        }
        if (other.envTemp_.Count != 0) {
          result.envTemp_.Add(other.envTemp_);
        }
        if (other.HasSysAirPressStatus) {
          MergeSysAirPressStatus(other.SysAirPressStatus);
        }
        if (other.HasSmokeExhaustFanStatus) {
          MergeSmokeExhaustFanStatus(other.SmokeExhaustFanStatus);
        }
        if (other.HasLightActivatStatus) {
          MergeLightActivatStatus(other.LightActivatStatus);
        }
        if (other.HasUrgentPoweroff) {
          MergeUrgentPoweroff(other.UrgentPoweroff);
        }
        if (other.HasNeedleBedStatus) {
          MergeNeedleBedStatus(other.NeedleBedStatus);
        }
        if (other.needleBedEvent_.Count != 0) {
          result.needleBedEvent_.Add(other.needleBedEvent_);
        }
        if (other.HasTrayStatus) {
          MergeTrayStatus(other.TrayStatus);
        }
        if (other.HasFireSpary) {
          MergeFireSpary(other.FireSpary);
        }
        if (other.HasFireSparyFault) {
          MergeFireSparyFault(other.FireSparyFault);
        }
        if (other.HasComStatus) {
          MergeComStatus(other.ComStatus);
        }
        if (other.HasNeedleBedClose) {
          MergeNeedleBedClose(other.NeedleBedClose);
        }
        if (other.HasFireLevel) {
          MergeFireLevel(other.FireLevel);
        }
        if (other.HasVolSuddenly) {
          MergeVolSuddenly(other.VolSuddenly);
        }
        if (other.HasSingleCellTempAlarm) {
          MergeSingleCellTempAlarm(other.SingleCellTempAlarm);
        }
        if (other.HasMultiCellTempAlarm) {
          MergeMultiCellTempAlarm(other.MultiCellTempAlarm);
        }
        if (other.HasSingleCellEarlyTempAlarm) {
          MergeSingleCellEarlyTempAlarm(other.SingleCellEarlyTempAlarm);
        }
        if (other.HasFixAbnorStop) {
          MergeFixAbnorStop(other.FixAbnorStop);
        }
        if (other.HasMove1) {
          MergeMove1(other.Move1);
        }
        if (other.HasTurnCap) {
          MergeTurnCap(other.TurnCap);
        }
        if (other.HasGlobalVolUp) {
          MergeGlobalVolUp(other.GlobalVolUp);
        }
        if (other.HasAccessDoor) {
          MergeAccessDoor(other.AccessDoor);
        }
        if (other.HasTempChangeOK) {
          MergeTempChangeOK(other.TempChangeOK);
        }
        if (other.HasPressChangeOK) {
          MergePressChangeOK(other.PressChangeOK);
        }
        if (other.HasPushPollInPlace) {
          MergePushPollInPlace(other.PushPollInPlace);
        }
        if (other.HasPushPollReset) {
          MergePushPollReset(other.PushPollReset);
        }
        if (other.lamTemp_.Count != 0) {
          result.lamTemp_.Add(other.lamTemp_);
        }
        if (other.inspectionTemp_.Count != 0) {
          result.inspectionTemp_.Add(other.inspectionTemp_);
        }
        // Unknown fields from other are merged last, after every known field.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parses with an empty extension registry, so no extensions are known for this read.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads the flag from the current message without copying it.
      /// </summary>
      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }

      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        PrepareBuilder();
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value. With the flag false, WriteTo and CalcSerializedSize
      /// skip field 1.
      /// </summary>
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own mutable list, copying the message first if it is shared. A list
      /// fetched before BuildPartial belongs to the built message and is frozen with it, so fetch
      /// it again after building.
      /// </summary>
      public pbc::IPopsicleList<float> SetPressList {
        get { return PrepareBuilder().setPress_; }
      }

      /// <summary>
      /// Reads the count without calling PrepareBuilder, so it never allocates.
      /// </summary>
      public int SetPressCount {
        get { return result.SetPressCount; }
      }

      public float GetSetPress(int index) {
        return result.GetSetPress(index);
      }

      /// <summary>
      /// Replaces an existing element and never appends. The index must lie between 0 and
      /// SetPressCount - 1.
      /// </summary>
      public Builder SetSetPress(int index, float value) {
        PrepareBuilder();
        result.setPress_[index] = value;
        return this;
      }

      public Builder AddSetPress(float value) {
        PrepareBuilder();
        result.setPress_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends every value of the sequence, in order, after the elements already there.
      /// </summary>
      public Builder AddRangeSetPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setPress_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list. An empty list makes WriteTo skip field 2 and adds 0 bytes to the size.
      /// </summary>
      public Builder ClearSetPress() {
        PrepareBuilder();
        result.setPress_.Clear();
        return this;
      }

      /// <summary>
      /// RealPress (field 3) follows the same pattern as SetPress. The two lists are independent
      /// and may differ in length.
      /// </summary>
      public pbc::IPopsicleList<float> RealPressList {
        get { return PrepareBuilder().realPress_; }
      }

      public int RealPressCount {
        get { return result.RealPressCount; }
      }

      public float GetRealPress(int index) {
        return result.GetRealPress(index);
      }

      /// <summary>
      /// Replaces one existing RealPress element. Use AddRealPress to grow the list.
      /// </summary>
      public Builder SetRealPress(int index, float value) {
        PrepareBuilder();
        result.realPress_[index] = value;
        return this;
      }

      public Builder AddRealPress(float value) {
        PrepareBuilder();
        result.realPress_.Add(value);
        return this;
      }

      public Builder AddRangeRealPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.realPress_.Add(values);
        return this;
      }

      public Builder ClearRealPress() {
        PrepareBuilder();
        result.realPress_.Clear();
        return this;
      }

      public bool HasAutoStatus {
        get { return result.hasAutoStatus; }
      }

      public global::google.protobuf.UInt32Value AutoStatus {
        get { return result.AutoStatus; }
        set { SetAutoStatus(value); }
      }

      /// <summary>
      /// Replaces any existing AutoStatus outright and stores the given message reference.
      /// MergeAutoStatus combines instead.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message returned by builderForValue.Build() at the time of the call.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If AutoStatus is already set and is not the UInt32Value default instance, the two are
      /// combined through a new UInt32Value builder, so whatever value sets overwrites the old
      /// content. Otherwise value is stored as it is. Either way, the field ends up present.
      /// </summary>
      public Builder MergeAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAutoStatus &&
            result.autoStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.autoStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.autoStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.autoStatus_ = value;
        }
        result.hasAutoStatus = true;
        return this;
      }

      /// <summary>
      /// Clears the flag and drops the reference, so WriteTo skips field 4.
      /// </summary>
      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = null;
        return this;
      }

      public bool HasFixShield {
        get { return result.hasFixShield; }
      }

      public global::google.protobuf.UInt32Value FixShield {
        get { return result.FixShield; }
        set { SetFixShield(value); }
      }

      /// <summary>
      /// FixShield, field 5, is emitted whenever hasFixShield is true, even if its message carries
      /// nothing.
      /// </summary>
      public Builder SetFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = value;
        return this;
      }

      public Builder SetFixShield(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rule as MergeAutoStatus: combine with a held non-default value, otherwise take value
      /// directly.
      /// </summary>
      public Builder MergeFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixShield &&
            result.fixShield_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixShield_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixShield_).MergeFrom(value).BuildPartial();
        } else {
          result.fixShield_ = value;
        }
        result.hasFixShield = true;
        return this;
      }

      public Builder ClearFixShield() {
        PrepareBuilder();
        result.hasFixShield = false;
        result.fixShield_ = null;
        return this;
      }

      public bool HasSmokeAlarm {
        get { return result.hasSmokeAlarm; }
      }

      public global::google.protobuf.UInt32Value SmokeAlarm {
        get { return result.SmokeAlarm; }
        set { SetSmokeAlarm(value); }
      }

      /// <summary>
      /// SmokeAlarm is field 6; its one-byte tag is counted inside ComputeMessageSize.
      /// </summary>
      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = value;
        return this;
      }

      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Calling this on a field that was never set behaves like SetSmokeAlarm, except that it also
      /// accepts the default instance and still marks the field present.
      /// </summary>
      public Builder MergeSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarm &&
            result.smokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm_ = value;
        }
        result.hasSmokeAlarm = true;
        return this;
      }

      public Builder ClearSmokeAlarm() {
        PrepareBuilder();
        result.hasSmokeAlarm = false;
        result.smokeAlarm_ = null;
        return this;
      }

      public bool HasFixStatus {
        get { return result.hasFixStatus; }
      }

      public global::google.protobuf.UInt32Value FixStatus {
        get { return result.FixStatus; }
        set { SetFixStatus(value); }
      }

      /// <summary>
      /// FixStatus, field 7: setting it marks it present and replaces whatever was held.
      /// </summary>
      public Builder SetFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = value;
        return this;
      }

      public Builder SetFixStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixStatus &&
            result.fixStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.fixStatus_ = value;
        }
        result.hasFixStatus = true;
        return this;
      }

      /// <summary>
      /// After this, HasFixStatus is false and MergeFrom of this message into another leaves that
      /// message's FixStatus alone.
      /// </summary>
      public Builder ClearFixStatus() {
        PrepareBuilder();
        result.hasFixStatus = false;
        result.fixStatus_ = null;
        return this;
      }

      public bool HasMaterial {
        get { return result.hasMaterial; }
      }

      public global::google.protobuf.UInt32Value Material {
        get { return result.Material; }
        set { SetMaterial(value); }
      }

      /// <summary>
      /// Material is field 8; a set value overwrites, while MergeMaterial combines.
      /// </summary>
      public Builder SetMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = value;
        return this;
      }

      public Builder SetMaterial(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = builderForValue.Build();
        return this;
      }

      public Builder MergeMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaterial &&
            result.material_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.material_ = global::google.protobuf.UInt32Value.CreateBuilder(result.material_).MergeFrom(value).BuildPartial();
        } else {
          result.material_ = value;
        }
        result.hasMaterial = true;
        return this;
      }

      public Builder ClearMaterial() {
        PrepareBuilder();
        result.hasMaterial = false;
        result.material_ = null;
        return this;
      }

      public bool HasFixTempRange {
        get { return result.hasFixTempRange; }
      }

      public global::google.protobuf.UInt32Value FixTempRange {
        get { return result.FixTempRange; }
        set { SetFixTempRange(value); }
      }

      /// <summary>
      /// FixTempRange, field 9, follows the same set, merge and clear rules as the fields above.
      /// </summary>
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = value;
        return this;
      }

      public Builder SetFixTempRange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixTempRange &&
            result.fixTempRange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixTempRange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixTempRange_).MergeFrom(value).BuildPartial();
        } else {
          result.fixTempRange_ = value;
        }
        result.hasFixTempRange = true;
        return this;
      }

      public Builder ClearFixTempRange() {
        PrepareBuilder();
        result.hasFixTempRange = false;
        result.fixTempRange_ = null;
        return this;
      }

      public bool HasRequest {
        get { return result.hasRequest; }
      }

      public global::google.protobuf.UInt32Value Request {
        get { return result.Request; }
        set { SetRequest(value); }
      }

      /// <summary>
      /// Request is field 10, the last sub-message before the uint32 lists at 11 to 14.
      /// </summary>
      public Builder SetRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = value;
        return this;
      }

      public Builder SetRequest(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = builderForValue.Build();
        return this;
      }

      public Builder MergeRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRequest &&
            result.request_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.request_ = global::google.protobuf.UInt32Value.CreateBuilder(result.request_).MergeFrom(value).BuildPartial();
        } else {
          result.request_ = value;
        }
        result.hasRequest = true;
        return this;
      }

      public Builder ClearRequest() {
        PrepareBuilder();
        result.hasRequest = false;
        result.request_ = null;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> PressChangeList {
        get { return PrepareBuilder().pressChange_; }
      }

      public int PressChangeCount {
        get { return result.PressChangeCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetPressChange(int index) {
        return result.GetPressChange(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPressChange(int index, uint value) {
        PrepareBuilder();
        result.pressChange_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddPressChange(uint value) {
        PrepareBuilder();
        result.pressChange_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangePressChange(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.pressChange_.Add(values);
        return this;
      }

      public Builder ClearPressChange() {
        PrepareBuilder();
        result.pressChange_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> WorkFinishList {
        get { return PrepareBuilder().workFinish_; }
      }

      public int WorkFinishCount {
        get { return result.WorkFinishCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetWorkFinish(int index) {
        return result.GetWorkFinish(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWorkFinish(int index, uint value) {
        PrepareBuilder();
        result.workFinish_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddWorkFinish(uint value) {
        PrepareBuilder();
        result.workFinish_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeWorkFinish(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.workFinish_.Add(values);
        return this;
      }

      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.workFinish_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> HeartList {
        get { return PrepareBuilder().heart_; }
      }

      public int HeartCount {
        get { return result.HeartCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetHeart(int index) {
        return result.GetHeart(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHeart(int index, uint value) {
        PrepareBuilder();
        result.heart_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddHeart(uint value) {
        PrepareBuilder();
        result.heart_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeHeart(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.heart_.Add(values);
        return this;
      }

      public Builder ClearHeart() {
        PrepareBuilder();
        result.heart_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> RunStatusList {
        get { return PrepareBuilder().runStatus_; }
      }

      public int RunStatusCount {
        get { return result.RunStatusCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetRunStatus(int index) {
        return result.GetRunStatus(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRunStatus(int index, uint value) {
        PrepareBuilder();
        result.runStatus_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRunStatus(uint value) {
        PrepareBuilder();
        result.runStatus_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeRunStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.runStatus_.Add(values);
        return this;
      }

      public Builder ClearRunStatus() {
        PrepareBuilder();
        result.runStatus_.Clear();
        return this;
      }

      public bool HasCaliTrigger {
        get { return result.hasCaliTrigger; }
      }

      public global::google.protobuf.UInt32Value CaliTrigger {
        get { return result.CaliTrigger; }
        set { SetCaliTrigger(value); }
      }

      /// <summary>
      /// CaliTrigger, field 15: presence follows the flag alone, as for the other UInt32Value
      /// fields.
      /// </summary>
      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = value;
        return this;
      }

      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// A set, non-default CaliTrigger is combined with value; otherwise value replaces it.
      /// </summary>
      public Builder MergeCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliTrigger &&
            result.caliTrigger_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliTrigger_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliTrigger_).MergeFrom(value).BuildPartial();
        } else {
          result.caliTrigger_ = value;
        }
        result.hasCaliTrigger = true;
        return this;
      }

      public Builder ClearCaliTrigger() {
        PrepareBuilder();
        result.hasCaliTrigger = false;
        result.caliTrigger_ = null;
        return this;
      }

      public bool HasCaliFinish {
        get { return result.hasCaliFinish; }
      }

      public global::google.protobuf.UInt32Value CaliFinish {
        get { return result.CaliFinish; }
        set { SetCaliFinish(value); }
      }

      /// <summary>
      /// CaliFinish is field 16, so its tag in the output takes two bytes.
      /// </summary>
      public Builder SetCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = value;
        return this;
      }

      public Builder SetCaliFinish(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliFinish &&
            result.caliFinish_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliFinish_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliFinish_).MergeFrom(value).BuildPartial();
        } else {
          result.caliFinish_ = value;
        }
        result.hasCaliFinish = true;
        return this;
      }

      public Builder ClearCaliFinish() {
        PrepareBuilder();
        result.hasCaliFinish = false;
        result.caliFinish_ = null;
        return this;
      }

      public bool HasPressErrStop {
        get { return result.hasPressErrStop; }
      }

      public global::google.protobuf.UInt32Value PressErrStop {
        get { return result.PressErrStop; }
        set { SetPressErrStop(value); }
      }

      /// <summary>
      /// PressErrStop, field 17, replaces any earlier value when set this way.
      /// </summary>
      public Builder SetPressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = value;
        return this;
      }

      public Builder SetPressErrStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = builderForValue.Build();
        return this;
      }

      public Builder MergePressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressErrStop &&
            result.pressErrStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressErrStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressErrStop_).MergeFrom(value).BuildPartial();
        } else {
          result.pressErrStop_ = value;
        }
        result.hasPressErrStop = true;
        return this;
      }

      public Builder ClearPressErrStop() {
        PrepareBuilder();
        result.hasPressErrStop = false;
        result.pressErrStop_ = null;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> Move2List {
        get { return PrepareBuilder().move2_; }
      }

      public int Move2Count {
        get { return result.Move2Count; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetMove2(int index) {
        return result.GetMove2(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMove2(int index, uint value) {
        PrepareBuilder();
        result.move2_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddMove2(uint value) {
        PrepareBuilder();
        result.move2_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeMove2(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.move2_.Add(values);
        return this;
      }

      public Builder ClearMove2() {
        PrepareBuilder();
        result.move2_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FanStatusList {
        get { return PrepareBuilder().fanStatus_; }
      }

      public int FanStatusCount {
        get { return result.FanStatusCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetFanStatus(int index) {
        return result.GetFanStatus(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFanStatus(int index, uint value) {
        PrepareBuilder();
        result.fanStatus_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddFanStatus(uint value) {
        PrepareBuilder();
        result.fanStatus_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeFanStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.fanStatus_.Add(values);
        return this;
      }

      public Builder ClearFanStatus() {
        PrepareBuilder();
        result.fanStatus_.Clear();
        return this;
      }

      public bool HasForecast {
        get { return result.hasForecast; }
      }

      public global::google.protobuf.UInt32Value Forecast {
        get { return result.Forecast; }
        set { SetForecast(value); }
      }

      /// <summary>
      /// Forecast, field 20, is stored by reference, like the other UInt32Value fields.
      /// </summary>
      public Builder SetForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = value;
        return this;
      }

      public Builder SetForecast(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = builderForValue.Build();
        return this;
      }

      public Builder MergeForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasForecast &&
            result.forecast_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.forecast_ = global::google.protobuf.UInt32Value.CreateBuilder(result.forecast_).MergeFrom(value).BuildPartial();
        } else {
          result.forecast_ = value;
        }
        result.hasForecast = true;
        return this;
      }

      public Builder ClearForecast() {
        PrepareBuilder();
        result.hasForecast = false;
        result.forecast_ = null;
        return this;
      }

      public bool HasSpotCheckStart {
        get { return result.hasSpotCheckStart; }
      }

      public global::google.protobuf.UInt32Value SpotCheckStart {
        get { return result.SpotCheckStart; }
        set { SetSpotCheckStart(value); }
      }

      /// <summary>
      /// SpotCheckStart, field 21; SpotCheckResult (22) and SpotCheckDoing (23) below follow the
      /// same rules.
      /// </summary>
      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = value;
        return this;
      }

      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckStart &&
            result.spotCheckStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckStart_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckStart_ = value;
        }
        result.hasSpotCheckStart = true;
        return this;
      }

      public Builder ClearSpotCheckStart() {
        PrepareBuilder();
        result.hasSpotCheckStart = false;
        result.spotCheckStart_ = null;
        return this;
      }

      public bool HasSpotCheckResult {
        get { return result.hasSpotCheckResult; }
      }

      public global::google.protobuf.UInt32Value SpotCheckResult {
        get { return result.SpotCheckResult; }
        set { SetSpotCheckResult(value); }
      }

      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = value;
        return this;
      }

      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merging combines with a held, non-default SpotCheckResult; a missing or default one is
      /// simply replaced.
      /// </summary>
      public Builder MergeSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckResult &&
            result.spotCheckResult_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckResult_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckResult_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckResult_ = value;
        }
        result.hasSpotCheckResult = true;
        return this;
      }

      public Builder ClearSpotCheckResult() {
        PrepareBuilder();
        result.hasSpotCheckResult = false;
        result.spotCheckResult_ = null;
        return this;
      }

      public bool HasSpotCheckDoing {
        get { return result.hasSpotCheckDoing; }
      }

      public global::google.protobuf.UInt32Value SpotCheckDoing {
        get { return result.SpotCheckDoing; }
        set { SetSpotCheckDoing(value); }
      }

      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = value;
        return this;
      }

      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckDoing &&
            result.spotCheckDoing_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckDoing_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckDoing_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckDoing_ = value;
        }
        result.hasSpotCheckDoing = true;
        return this;
      }

      public Builder ClearSpotCheckDoing() {
        PrepareBuilder();
        result.hasSpotCheckDoing = false;
        result.spotCheckDoing_ = null;
        return this;
      }

      public bool HasTempHeartStop {
        get { return result.hasTempHeartStop; }
      }

      public global::google.protobuf.UInt32Value TempHeartStop {
        get { return result.TempHeartStop; }
        set { SetTempHeartStop(value); }
      }

      /// <summary>
      /// TempHeartStop is field 24.
      /// </summary>
      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = value;
        return this;
      }

      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempHeartStop &&
            result.tempHeartStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.tempHeartStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.tempHeartStop_).MergeFrom(value).BuildPartial();
        } else {
          result.tempHeartStop_ = value;
        }
        result.hasTempHeartStop = true;
        return this;
      }

      public Builder ClearTempHeartStop() {
        PrepareBuilder();
        result.hasTempHeartStop = false;
        result.tempHeartStop_ = null;
        return this;
      }

      public bool HasFixPolarity {
        get { return result.hasFixPolarity; }
      }

      public global::google.protobuf.UInt32Value FixPolarity {
        get { return result.FixPolarity; }
        set { SetFixPolarity(value); }
      }

      /// <summary>
      /// FixPolarity, field 25, is written whenever hasFixPolarity is true.
      /// </summary>
      public Builder SetFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = value;
        return this;
      }

      public Builder SetFixPolarity(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixPolarity &&
            result.fixPolarity_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixPolarity_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixPolarity_).MergeFrom(value).BuildPartial();
        } else {
          result.fixPolarity_ = value;
        }
        result.hasFixPolarity = true;
        return this;
      }

      public Builder ClearFixPolarity() {
        PrepareBuilder();
        result.hasFixPolarity = false;
        result.fixPolarity_ = null;
        return this;
      }

      public bool HasFixAbnormalAlarm {
        get { return result.hasFixAbnormalAlarm; }
      }

      public global::google.protobuf.UInt32Value FixAbnormalAlarm {
        get { return result.FixAbnormalAlarm; }
        set { SetFixAbnormalAlarm(value); }
      }

      /// <summary>
      /// FixAbnormalAlarm is field 26. FixAbnorStop, field 50, is a separate sub-message.
      /// </summary>
      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = value;
        return this;
      }

      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnormalAlarm &&
            result.fixAbnormalAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnormalAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnormalAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnormalAlarm_ = value;
        }
        result.hasFixAbnormalAlarm = true;
        return this;
      }

      public Builder ClearFixAbnormalAlarm() {
        PrepareBuilder();
        result.hasFixAbnormalAlarm = false;
        result.fixAbnormalAlarm_ = null;
        return this;
      }

      public bool HasParticleSmokeAlarm {
        get { return result.hasParticleSmokeAlarm; }
      }

      public global::google.protobuf.UInt32Value ParticleSmokeAlarm {
        get { return result.ParticleSmokeAlarm; }
        set { SetParticleSmokeAlarm(value); }
      }

      /// <summary>
      /// ParticleSmokeAlarm (27) and COSmokeAlarm (28) are separate fields from SmokeAlarm (6).
      /// </summary>
      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = value;
        return this;
      }

      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = builderForValue.Build();
        return this;
      }

      public Builder MergeParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasParticleSmokeAlarm &&
            result.particleSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.particleSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.particleSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.particleSmokeAlarm_ = value;
        }
        result.hasParticleSmokeAlarm = true;
        return this;
      }

      public Builder ClearParticleSmokeAlarm() {
        PrepareBuilder();
        result.hasParticleSmokeAlarm = false;
        result.particleSmokeAlarm_ = null;
        return this;
      }

      public bool HasCOSmokeAlarm {
        get { return result.hasCOSmokeAlarm; }
      }

      public global::google.protobuf.UInt32Value COSmokeAlarm {
        get { return result.COSmokeAlarm; }
        set { SetCOSmokeAlarm(value); }
      }

      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = value;
        return this;
      }

      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCOSmokeAlarm &&
            result.cOSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cOSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cOSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.cOSmokeAlarm_ = value;
        }
        result.hasCOSmokeAlarm = true;
        return this;
      }

      public Builder ClearCOSmokeAlarm() {
        PrepareBuilder();
        result.hasCOSmokeAlarm = false;
        result.cOSmokeAlarm_ = null;
        return this;
      }

      public bool HasAllowFeed {
        get { return result.hasAllowFeed; }
      }

      public global::google.protobuf.UInt32Value AllowFeed {
        get { return result.AllowFeed; }
        set { SetAllowFeed(value); }
      }

      /// <summary>
      /// AllowFeed, field 29.
      /// </summary>
      public Builder SetAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = value;
        return this;
      }

      public Builder SetAllowFeed(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllowFeed &&
            result.allowFeed_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.allowFeed_ = global::google.protobuf.UInt32Value.CreateBuilder(result.allowFeed_).MergeFrom(value).BuildPartial();
        } else {
          result.allowFeed_ = value;
        }
        result.hasAllowFeed = true;
        return this;
      }

      public Builder ClearAllowFeed() {
        PrepareBuilder();
        result.hasAllowFeed = false;
        result.allowFeed_ = null;
        return this;
      }

      public bool HasVolCurCheck {
        get { return result.hasVolCurCheck; }
      }

      public global::google.protobuf.UInt32Value VolCurCheck {
        get { return result.VolCurCheck; }
        set { SetVolCurCheck(value); }
      }

      /// <summary>
      /// VolCurCheck, field 30.
      /// </summary>
      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = value;
        return this;
      }

      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolCurCheck &&
            result.volCurCheck_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.volCurCheck_ = global::google.protobuf.UInt32Value.CreateBuilder(result.volCurCheck_).MergeFrom(value).BuildPartial();
        } else {
          result.volCurCheck_ = value;
        }
        result.hasVolCurCheck = true;
        return this;
      }

      public Builder ClearVolCurCheck() {
        PrepareBuilder();
        result.hasVolCurCheck = false;
        result.volCurCheck_ = null;
        return this;
      }

      public bool HasFire1230 {
        get { return result.hasFire1230; }
      }

      public global::google.protobuf.UInt32Value Fire1230 {
        get { return result.Fire1230; }
        set { SetFire1230(value); }
      }

      /// <summary>
      /// Fire1230 is field 31; its name is taken as it stands.
      /// </summary>
      public Builder SetFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = value;
        return this;
      }

      public Builder SetFire1230(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFire1230 &&
            result.fire1230_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fire1230_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fire1230_).MergeFrom(value).BuildPartial();
        } else {
          result.fire1230_ = value;
        }
        result.hasFire1230 = true;
        return this;
      }

      public Builder ClearFire1230() {
        PrepareBuilder();
        result.hasFire1230 = false;
        result.fire1230_ = null;
        return this;
      }

      public bool HasFireSprayStart {
        get { return result.hasFireSprayStart; }
      }

      public global::google.protobuf.UInt32Value FireSprayStart {
        get { return result.FireSprayStart; }
        set { SetFireSprayStart(value); }
      }

      /// <summary>
      /// FireSprayStart is field 32. FireSpary (41) and FireSparyFault (42) are distinct fields.
      /// </summary>
      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = value;
        return this;
      }

      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSprayStart &&
            result.fireSprayStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireSprayStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSprayStart_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSprayStart_ = value;
        }
        result.hasFireSprayStart = true;
        return this;
      }

      public Builder ClearFireSprayStart() {
        PrepareBuilder();
        result.hasFireSprayStart = false;
        result.fireSprayStart_ = null;
        return this;
      }

      /// <summary>
      /// EnvTemp (field 33) as mutable from the builder; fetching it forces a private copy if the
      /// message is shared.
      /// </summary>
      public pbc::IPopsicleList<float> EnvTempList {
        get { return PrepareBuilder().envTemp_; }
      }

      public int EnvTempCount {
        get { return result.EnvTempCount; }
      }

      public float GetEnvTemp(int index) {
        return result.GetEnvTemp(index);
      }

      /// <summary>
      /// Replaces one EnvTemp reading at an existing index.
      /// </summary>
      public Builder SetEnvTemp(int index, float value) {
        PrepareBuilder();
        result.envTemp_[index] = value;
        return this;
      }

      public Builder AddEnvTemp(float value) {
        PrepareBuilder();
        result.envTemp_.Add(value);
        return this;
      }

      public Builder AddRangeEnvTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.envTemp_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties EnvTemp, so field 33 is neither written nor counted in the size.
      /// </summary>
      public Builder ClearEnvTemp() {
        PrepareBuilder();
        result.envTemp_.Clear();
        return this;
      }

      public bool HasSysAirPressStatus {
        get { return result.hasSysAirPressStatus; }
      }

      public global::google.protobuf.UInt32Value SysAirPressStatus {
        get { return result.SysAirPressStatus; }
        set { SetSysAirPressStatus(value); }
      }

      /// <summary>
      /// SysAirPressStatus is field 34. Setting it marks the field present and replaces any earlier
      /// value.
      /// </summary>
      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from builderForValue at the time of the call, and marks field 34
      /// present.
      /// </summary>
      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = builderForValue.Build();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
