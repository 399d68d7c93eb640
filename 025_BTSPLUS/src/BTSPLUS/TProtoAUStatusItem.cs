/*
 * Defines a message of thirty optional fields, each a google.protobuf.UInt32Value sub-message with
 * its own presence flag, plus a nested Builder that is the only way to change one. A builder
 * shares an instance while resultIsReadOnly is set and copies it on the first change
 * (PrepareBuilder), so a built message never changes afterward. Parsing loops over tags in
 * Builder.MergeFrom. Each wire tag, or a binary-searched name for name-keyed input, maps to one
 * field, and repeated occurrences of a field merge. WriteTo and CalcSerializedSize handle only
 * flagged fields, in field-number order, and write unknown fields from parsing last. The size is
 * cached after its first computation.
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
  /// Message TProtoAUStatusItem of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAUStatusItem : pb::GeneratedMessage<TProtoAUStatusItem, TProtoAUStatusItem.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance: every has-flag is false and every sub-message field is null. Builders
    /// start from it, and MergeFrom compares against it by reference to skip merging, so it must
    /// never be mutated.
    /// </summary>
    private static readonly TProtoAUStatusItem defaultInstance;

    /// <summary>
    /// Field names in ordinal (byte-wise) sort order, not field-number order, because
    /// Builder.MergeFrom looks a name up with Array.BinarySearch under StringComparer.Ordinal. A
    /// name added out of order would make lookups miss. WriteTo picks entries by index, for example
    /// index 22 is RunStatus.
    /// </summary>
    private static readonly string[] _tProtoAUStatusItemFieldNames;

    /// <summary>
    /// Wire tags parallel to the name array: the tag at index i belongs to the name at index i, so
    /// the two arrays must always be reordered together.
    /// </summary>
    private static readonly uint[] _tProtoAUStatusItemFieldTags;

    /// <summary>
    /// Static initialization builds the default instance first, then the two lookup tables, and
    /// finally touches PlcStatusInfo.
    /// </summary>
    static TProtoAUStatusItem() {
      defaultInstance = new TProtoAUStatusItem().MakeReadOnly();
      // Ordinal order puts uppercase before lowercase, which is why MESFireAlarm ('E') comes
      // before Material ('a') and ReqStop ('S') before Request ('u').
      _tProtoAUStatusItemFieldNames = new string[] { "AllNG", "AutoStatus", "BarCodeBind", "FanStatus", "FireAlarm", "FixDoorClose", "FixOpen", "FixReqSpray", "FixShield", "FixStatus", "FixTempRange", "FixTempRangeOpp", "Form5Verr", "Heart", "MESFireAlarm", "Material", "Move2", "PowerCali", "PressAlarm", "PressChange", "ReqStop", "Request", "RunStatus", "SmokeAlarm1", "SmokeAlarm2", "SmokeAlarmOpp", "TestingAddr", "TurnCap", "WholeError", "WorkFinish",  };
      // Each tag is the field number times 8 plus 2, the length-delimited wire type used for
      // sub-messages. AllNG is field 10, so 10 × 8 + 2 = 82, the first entry.
      _tProtoAUStatusItemFieldTags = new uint[] { 82, 98, 122, 242, 178, 186, 194, 226, 130, 146, 66, 154, 170, 162, 218, 58, 42, 106, 74, 90, 34, 18, 10, 50, 210, 138, 114, 234, 202, 26,  };
      // Reading PlcStatusInfo.Descriptor makes that class run its static initialization at this
      // point. The comparison result is discarded, because only the access matters.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, from parsing, or from a
    /// Builder.
    /// </summary>
    private TProtoAUStatusItem() { }

    /// <summary>
    /// Returns the same shared empty instance every time, and all of its Has properties are false.
    /// </summary>
    public static TProtoAUStatusItem DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Instance form of DefaultInstance that the base class requires; on any instance it returns
    /// the one shared default.
    /// </summary>
    public override TProtoAUStatusItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lets the base GeneratedMessage refer to this concrete type without a cast.
    /// </summary>
    protected override TProtoAUStatusItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Schema for this message, held by PlcStatusInfo; the Builder's DescriptorForType returns the
    /// same object.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor; }
    }

    /// <summary>
    /// Reflection table from PlcStatusInfo that the base GeneratedMessage uses to reach fields by
    /// descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoAUStatusItem, TProtoAUStatusItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAUStatusItem__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 on the wire, read under tag 10 (1 × 8 + 2) and found by name at sorted index 22.
    /// </summary>
    public const int RunStatusFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from the value. It alone decides whether WriteTo,
    /// CalcSerializedSize and MergeFrom see the field, because the getter never returns null.
    /// </summary>
    private bool hasRunStatus;

    /// <summary>
    /// Null until set, and set back to null by the Builder's ClearRunStatus.
    /// </summary>
    private global::google.protobuf.UInt32Value runStatus_;

    /// <summary>
    /// True only after a Set, a Merge or a parsed occurrence on the builder that produced this
    /// instance.
    /// </summary>
    public bool HasRunStatus {
      get { return hasRunStatus; }
    }

    /// <summary>
    /// Falls back to UInt32Value.DefaultInstance when the field is null, so callers always get a
    /// value. HasRunStatus is what tells an absent field from one present with default content.
    /// </summary>
    public global::google.protobuf.UInt32Value RunStatus {
      get { return runStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, tag 18 (2 × 8 + 2), sorted index 21. Request and the twenty-eight fields after it
    /// follow RunStatus's pattern: a has-flag, a nullable value, and a getter that falls back to
    /// the default.
    /// </summary>
    public const int RequestFieldNumber = 2;

    private bool hasRequest;

    private global::google.protobuf.UInt32Value request_;

    public bool HasRequest {
      get { return hasRequest; }
    }

    public global::google.protobuf.UInt32Value Request {
      get { return request_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, tag 26, sorted index 29. WorkFinish sorts last of all the names, so it is the final
    /// entry in both lookup tables.
    /// </summary>
    public const int WorkFinishFieldNumber = 3;

    private bool hasWorkFinish;

    private global::google.protobuf.UInt32Value workFinish_;

    public bool HasWorkFinish {
      get { return hasWorkFinish; }
    }

    public global::google.protobuf.UInt32Value WorkFinish {
      get { return workFinish_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, tag 34, sorted index 20. It sits one place before Request because 'S' orders ahead
    /// of 'u' in ordinal comparison.
    /// </summary>
    public const int ReqStopFieldNumber = 4;

    private bool hasReqStop;

    private global::google.protobuf.UInt32Value reqStop_;

    public bool HasReqStop {
      get { return hasReqStop; }
    }

    public global::google.protobuf.UInt32Value ReqStop {
      get { return reqStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, tag 42, sorted index 16. The digit in Move2 is part of the name, and the lookup
    /// compares it byte by byte.
    /// </summary>
    public const int Move2FieldNumber = 5;

    private bool hasMove2;

    private global::google.protobuf.UInt32Value move2_;

    public bool HasMove2 {
      get { return hasMove2; }
    }

    public global::google.protobuf.UInt32Value Move2 {
      get { return move2_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, tag 50, sorted index 23. SmokeAlarm1, SmokeAlarm2 and SmokeAlarmOpp sort as '1'
    /// &lt; '2' &lt; 'O', giving indexes 23, 24 and 25 even though their field numbers are 6, 26
    /// and 17.
    /// </summary>
    public const int SmokeAlarm1FieldNumber = 6;

    private bool hasSmokeAlarm1;

    private global::google.protobuf.UInt32Value smokeAlarm1_;

    public bool HasSmokeAlarm1 {
      get { return hasSmokeAlarm1; }
    }

    public global::google.protobuf.UInt32Value SmokeAlarm1 {
      get { return smokeAlarm1_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, tag 58, sorted index 15. It comes after MESFireAlarm because lowercase 'a' orders
    /// above uppercase 'E'.
    /// </summary>
    public const int MaterialFieldNumber = 7;

    private bool hasMaterial;

    private global::google.protobuf.UInt32Value material_;

    public bool HasMaterial {
      get { return hasMaterial; }
    }

    public global::google.protobuf.UInt32Value Material {
      get { return material_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, tag 66, sorted index 10. It is directly before FixTempRangeOpp (field 19), since a
    /// name that is a prefix of another sorts first.
    /// </summary>
    public const int FixTempRangeFieldNumber = 8;

    private bool hasFixTempRange;

    private global::google.protobuf.UInt32Value fixTempRange_;

    public bool HasFixTempRange {
      get { return hasFixTempRange; }
    }

    public global::google.protobuf.UInt32Value FixTempRange {
      get { return fixTempRange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, tag 74, sorted index 18. PowerCali precedes it because 'o' orders before 'r'.
    /// </summary>
    public const int PressAlarmFieldNumber = 9;

    private bool hasPressAlarm;

    private global::google.protobuf.UInt32Value pressAlarm_;

    public bool HasPressAlarm {
      get { return hasPressAlarm; }
    }

    public global::google.protobuf.UInt32Value PressAlarm {
      get { return pressAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, tag 82, sorted index 0. AllNG is the first name, and 82 is the first entry of the
    /// tag table.
    /// </summary>
    public const int AllNGFieldNumber = 10;

    private bool hasAllNG;

    private global::google.protobuf.UInt32Value allNG_;

    public bool HasAllNG {
      get { return hasAllNG; }
    }

    public global::google.protobuf.UInt32Value AllNG {
      get { return allNG_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 11, tag 90, sorted index 19, right after PressAlarm, which shares the "Press" prefix.
    /// </summary>
    public const int PressChangeFieldNumber = 11;

    private bool hasPressChange;

    private global::google.protobuf.UInt32Value pressChange_;

    public bool HasPressChange {
      get { return hasPressChange; }
    }

    public global::google.protobuf.UInt32Value PressChange {
      get { return pressChange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 12, tag 98, sorted index 1.
    /// </summary>
    public const int AutoStatusFieldNumber = 12;

    private bool hasAutoStatus;

    private global::google.protobuf.UInt32Value autoStatus_;

    public bool HasAutoStatus {
      get { return hasAutoStatus; }
    }

    public global::google.protobuf.UInt32Value AutoStatus {
      get { return autoStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 13, tag 106, sorted index 17.
    /// </summary>
    public const int PowerCaliFieldNumber = 13;

    private bool hasPowerCali;

    private global::google.protobuf.UInt32Value powerCali_;

    public bool HasPowerCali {
      get { return hasPowerCali; }
    }

    public global::google.protobuf.UInt32Value PowerCali {
      get { return powerCali_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 14, tag 114, sorted index 26.
    /// </summary>
    public const int TestingAddrFieldNumber = 14;

    private bool hasTestingAddr;

    private global::google.protobuf.UInt32Value testingAddr_;

    public bool HasTestingAddr {
      get { return hasTestingAddr; }
    }

    public global::google.protobuf.UInt32Value TestingAddr {
      get { return testingAddr_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 15, tag 122 (15 × 8 + 2), sorted index 2. This is the largest tag that still fits in
    /// one varint byte, since values up to 127 take one byte.
    /// </summary>
    public const int BarCodeBindFieldNumber = 15;

    private bool hasBarCodeBind;

    private global::google.protobuf.UInt32Value barCodeBind_;

    public bool HasBarCodeBind {
      get { return hasBarCodeBind; }
    }

    public global::google.protobuf.UInt32Value BarCodeBind {
      get { return barCodeBind_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 16, tag 130, sorted index 8. From here on every tag is 128 or more and takes two
    /// varint bytes, which ComputeMessageSize counts in the size.
    /// </summary>
    public const int FixShieldFieldNumber = 16;

    private bool hasFixShield;

    private global::google.protobuf.UInt32Value fixShield_;

    public bool HasFixShield {
      get { return hasFixShield; }
    }

    public global::google.protobuf.UInt32Value FixShield {
      get { return fixShield_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 17, tag 138, sorted index 25.
    /// </summary>
    public const int SmokeAlarmOppFieldNumber = 17;

    private bool hasSmokeAlarmOpp;

    private global::google.protobuf.UInt32Value smokeAlarmOpp_;

    public bool HasSmokeAlarmOpp {
      get { return hasSmokeAlarmOpp; }
    }

    public global::google.protobuf.UInt32Value SmokeAlarmOpp {
      get { return smokeAlarmOpp_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 18, tag 146, sorted index 9.
    /// </summary>
    public const int FixStatusFieldNumber = 18;

    private bool hasFixStatus;

    private global::google.protobuf.UInt32Value fixStatus_;

    public bool HasFixStatus {
      get { return hasFixStatus; }
    }

    public global::google.protobuf.UInt32Value FixStatus {
      get { return fixStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 19, tag 154, sorted index 11.
    /// </summary>
    public const int FixTempRangeOppFieldNumber = 19;

    private bool hasFixTempRangeOpp;

    private global::google.protobuf.UInt32Value fixTempRangeOpp_;

    public bool HasFixTempRangeOpp {
      get { return hasFixTempRangeOpp; }
    }

    public global::google.protobuf.UInt32Value FixTempRangeOpp {
      get { return fixTempRangeOpp_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 20, tag 162, sorted index 13.
    /// </summary>
    public const int HeartFieldNumber = 20;

    private bool hasHeart;

    private global::google.protobuf.UInt32Value heart_;

    public bool HasHeart {
      get { return hasHeart; }
    }

    public global::google.protobuf.UInt32Value Heart {
      get { return heart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 21, tag 170, sorted index 12. The 'o' in Form5Verr orders above the 'i' of the Fix
    /// names, so it follows all of them.
    /// </summary>
    public const int Form5VerrFieldNumber = 21;

    private bool hasForm5Verr;

    private global::google.protobuf.UInt32Value form5Verr_;

    public bool HasForm5Verr {
      get { return hasForm5Verr; }
    }

    public global::google.protobuf.UInt32Value Form5Verr {
      get { return form5Verr_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 22, tag 178, sorted index 4.
    /// </summary>
    public const int FireAlarmFieldNumber = 22;

    private bool hasFireAlarm;

    private global::google.protobuf.UInt32Value fireAlarm_;

    public bool HasFireAlarm {
      get { return hasFireAlarm; }
    }

    public global::google.protobuf.UInt32Value FireAlarm {
      get { return fireAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 23, tag 186, sorted index 5.
    /// </summary>
    public const int FixDoorCloseFieldNumber = 23;

    private bool hasFixDoorClose;

    private global::google.protobuf.UInt32Value fixDoorClose_;

    public bool HasFixDoorClose {
      get { return hasFixDoorClose; }
    }

    public global::google.protobuf.UInt32Value FixDoorClose {
      get { return fixDoorClose_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 24, tag 194, sorted index 6.
    /// </summary>
    public const int FixOpenFieldNumber = 24;

    private bool hasFixOpen;

    private global::google.protobuf.UInt32Value fixOpen_;

    public bool HasFixOpen {
      get { return hasFixOpen; }
    }

    public global::google.protobuf.UInt32Value FixOpen {
      get { return fixOpen_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 25, tag 202, sorted index 28.
    /// </summary>
    public const int WholeErrorFieldNumber = 25;

    private bool hasWholeError;

    private global::google.protobuf.UInt32Value wholeError_;

    public bool HasWholeError {
      get { return hasWholeError; }
    }

    public global::google.protobuf.UInt32Value WholeError {
      get { return wholeError_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 26, tag 210, sorted index 24.
    /// </summary>
    public const int SmokeAlarm2FieldNumber = 26;

    private bool hasSmokeAlarm2;

    private global::google.protobuf.UInt32Value smokeAlarm2_;

    public bool HasSmokeAlarm2 {
      get { return hasSmokeAlarm2; }
    }

    public global::google.protobuf.UInt32Value SmokeAlarm2 {
      get { return smokeAlarm2_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 27, tag 218, sorted index 14.
    /// </summary>
    public const int MESFireAlarmFieldNumber = 27;

    private bool hasMESFireAlarm;

    private global::google.protobuf.UInt32Value mESFireAlarm_;

    public bool HasMESFireAlarm {
      get { return hasMESFireAlarm; }
    }

    public global::google.protobuf.UInt32Value MESFireAlarm {
      get { return mESFireAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 28, tag 226, sorted index 7.
    /// </summary>
    public const int FixReqSprayFieldNumber = 28;

    private bool hasFixReqSpray;

    private global::google.protobuf.UInt32Value fixReqSpray_;

    public bool HasFixReqSpray {
      get { return hasFixReqSpray; }
    }

    public global::google.protobuf.UInt32Value FixReqSpray {
      get { return fixReqSpray_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 29, tag 234, sorted index 27.
    /// </summary>
    public const int TurnCapFieldNumber = 29;

    private bool hasTurnCap;

    private global::google.protobuf.UInt32Value turnCap_;

    public bool HasTurnCap {
      get { return hasTurnCap; }
    }

    public global::google.protobuf.UInt32Value TurnCap {
      get { return turnCap_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 30, tag 242 (30 × 8 + 2), sorted index 3. It has the highest field number and tag
    /// here, and it is the last field WriteTo emits before unknown fields.
    /// </summary>
    public const int FanStatusFieldNumber = 30;

    private bool hasFanStatus;

    private global::google.protobuf.UInt32Value fanStatus_;

    public bool HasFanStatus {
      get { return hasFanStatus; }
    }

    public global::google.protobuf.UInt32Value FanStatus {
      get { return fanStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally, since none of the thirty fields is checked. The Builder's
    /// IsInitialized forwards to this, so no instance is ever reported as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits each present field as a length-delimited sub-message in ascending field-number order,
    /// passing both the number and the matching name from the sorted table. Absent fields produce
    /// no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's total size before writing. The return value is not used
      // here, so the call only fills memoizedSerializedSize.
      CalcSerializedSize();
      // Local alias of the sorted name table. Each index below is chosen to match the field
      // written beside it.
      string[] field_names = _tProtoAUStatusItemFieldNames;
      if (hasRunStatus) {
        // RunStatus is field 1 and its name sits at index 22 of the sorted table, so the number
        // and the name agree.
        output.WriteMessage(1, field_names[22], RunStatus);
      }
      if (hasRequest) {
        output.WriteMessage(2, field_names[21], Request);
      }
      if (hasWorkFinish) {
        output.WriteMessage(3, field_names[29], WorkFinish);
      }
      if (hasReqStop) {
        output.WriteMessage(4, field_names[20], ReqStop);
      }
      if (hasMove2) {
        output.WriteMessage(5, field_names[16], Move2);
      }
      if (hasSmokeAlarm1) {
        output.WriteMessage(6, field_names[23], SmokeAlarm1);
      }
      if (hasMaterial) {
        output.WriteMessage(7, field_names[15], Material);
      }
      if (hasFixTempRange) {
        output.WriteMessage(8, field_names[10], FixTempRange);
      }
      if (hasPressAlarm) {
        output.WriteMessage(9, field_names[18], PressAlarm);
      }
      if (hasAllNG) {
        output.WriteMessage(10, field_names[0], AllNG);
      }
      if (hasPressChange) {
        output.WriteMessage(11, field_names[19], PressChange);
      }
      if (hasAutoStatus) {
        output.WriteMessage(12, field_names[1], AutoStatus);
      }
      if (hasPowerCali) {
        output.WriteMessage(13, field_names[17], PowerCali);
      }
      if (hasTestingAddr) {
        output.WriteMessage(14, field_names[26], TestingAddr);
      }
      if (hasBarCodeBind) {
        output.WriteMessage(15, field_names[2], BarCodeBind);
      }
      if (hasFixShield) {
        // FixShield, field 16, goes out with a two-byte tag, and its name is at index 8.
        output.WriteMessage(16, field_names[8], FixShield);
      }
      if (hasSmokeAlarmOpp) {
        output.WriteMessage(17, field_names[25], SmokeAlarmOpp);
      }
      if (hasFixStatus) {
        output.WriteMessage(18, field_names[9], FixStatus);
      }
      if (hasFixTempRangeOpp) {
        output.WriteMessage(19, field_names[11], FixTempRangeOpp);
      }
      if (hasHeart) {
        output.WriteMessage(20, field_names[13], Heart);
      }
      if (hasForm5Verr) {
        output.WriteMessage(21, field_names[12], Form5Verr);
      }
      if (hasFireAlarm) {
        output.WriteMessage(22, field_names[4], FireAlarm);
      }
      if (hasFixDoorClose) {
        output.WriteMessage(23, field_names[5], FixDoorClose);
      }
      if (hasFixOpen) {
        output.WriteMessage(24, field_names[6], FixOpen);
      }
      if (hasWholeError) {
        output.WriteMessage(25, field_names[28], WholeError);
      }
      if (hasSmokeAlarm2) {
        output.WriteMessage(26, field_names[24], SmokeAlarm2);
      }
      if (hasMESFireAlarm) {
        output.WriteMessage(27, field_names[14], MESFireAlarm);
      }
      if (hasFixReqSpray) {
        output.WriteMessage(28, field_names[7], FixReqSpray);
      }
      if (hasTurnCap) {
        output.WriteMessage(29, field_names[27], TurnCap);
      }
      if (hasFanStatus) {
        // Field 30 pairs with index 3, FanStatus. A wrong index here would pair the number with
        // another field's name.
        output.WriteMessage(30, field_names[3], FanStatus);
      }
      // Unknown fields captured during parsing are written after all known ones, so a
      // parse-then-write round trip keeps data this schema does not name.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached size, where -1 means not yet computed. It is never reset, so the first computed value
    /// stands for the life of the instance.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size when present, and otherwise computes it once.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of each present field plus unknown fields, then stores the total. With
    /// nothing set, only UnknownFields.SerializedSize contributes, and a second call returns the
    /// cached total without summing again.
    /// </summary>
    private int CalcSerializedSize() {
      // Repeats the cache check so that WriteTo's call costs nothing after the first computation.
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRunStatus) {
        // Each term is the tag bytes plus a varint length plus the sub-message body. For example,
        // field 1 with a 3-byte body costs 1 + 1 + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(1, RunStatus);
      }
      if (hasRequest) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Request);
      }
      if (hasWorkFinish) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, WorkFinish);
      }
      if (hasReqStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ReqStop);
      }
      if (hasMove2) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Move2);
      }
      if (hasSmokeAlarm1) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, SmokeAlarm1);
      }
      if (hasMaterial) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Material);
      }
      if (hasFixTempRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, FixTempRange);
      }
      if (hasPressAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, PressAlarm);
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, AllNG);
      }
      if (hasPressChange) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, PressChange);
      }
      if (hasAutoStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, AutoStatus);
      }
      if (hasPowerCali) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, PowerCali);
      }
      if (hasTestingAddr) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, TestingAddr);
      }
      if (hasBarCodeBind) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, BarCodeBind);
      }
      if (hasFixShield) {
        // Fields 16 through 30 cost one more tag byte than fields 1 to 15. Field 16 with a 3-byte
        // body costs 2 + 1 + 3 = 6 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(16, FixShield);
      }
      if (hasSmokeAlarmOpp) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, SmokeAlarmOpp);
      }
      if (hasFixStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, FixStatus);
      }
      if (hasFixTempRangeOpp) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, FixTempRangeOpp);
      }
      if (hasHeart) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, Heart);
      }
      if (hasForm5Verr) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, Form5Verr);
      }
      if (hasFireAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, FireAlarm);
      }
      if (hasFixDoorClose) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, FixDoorClose);
      }
      if (hasFixOpen) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, FixOpen);
      }
      if (hasWholeError) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, WholeError);
      }
      if (hasSmokeAlarm2) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, SmokeAlarm2);
      }
      if (hasMESFireAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, MESFireAlarm);
      }
      if (hasFixReqSpray) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, FixReqSpray);
      }
      if (hasTurnCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, TurnCap);
      }
      if (hasFanStatus) {
        // Field 30 with a 1-byte body costs 2 tag bytes + 1 length byte + 1 = 4 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(30, FanStatus);
      }
      // Bytes of fields kept from parsing but not named in this schema are counted too, matching
      // what WriteTo emits last.
      size += UnknownFields.SerializedSize;
      // Stored only after the full sum, so a partial total is never cached.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts from a fresh Builder, merges the whole input, casts
    /// MergeFrom's return back to Builder, and finishes with BuildParsed.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// Same as the overload above, with an extension registry that is handed down to
    /// ParseUnknownField and to each sub-message read.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The whole array is read as one message, so concatenated messages in it merge into one under
    /// protobuf's merge rules.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAUStatusItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads the stream to its end as a single message. To read several messages from one stream,
    /// use ParseDelimitedFrom.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAUStatusItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Coded-stream input goes straight to Builder.MergeFrom(ICodedInputStream), where the tag loop
    /// runs.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAUStatusItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes as one message, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static TProtoAUStatusItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    /// <summary>
    /// Delimited read, with the extension registry passed on to the merge.
    /// </summary>
    public static TProtoAUStatusItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance without changing it. A message stays fixed only because its
    /// Builder sets resultIsReadOnly and copies before any later change.
    /// </summary>
    private TProtoAUStatusItem MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// New builder that shares DefaultInstance; nothing is allocated until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Builder that starts from this very instance in read-only state, so changing it copies rather
    /// than altering this message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    /// <summary>
    /// Same result as CreateBuilder(); the base class calls it when it needs a builder of this
    /// type.
    /// </summary>
    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The prototype is shared, not copied, until the builder's first change.
    /// </summary>
    public static Builder CreateBuilder(TProtoAUStatusItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAUStatusItem, TProtoAUStatusItem.Builder> {
      /// <summary>
      /// Lets base-class fluent methods return this concrete Builder.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance, and resultIsReadOnly keeps that shared object from ever
      /// being written.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom in the same way. It is reached through CreateBuilder(prototype),
      /// ToBuilder and Clone.
      /// </summary>
      internal Builder(TProtoAUStatusItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default instance, a prototype, or a message already
      /// handed out by BuildPartial. Every mutator calls PrepareBuilder first, so the flag is
      /// cleared by a private copy before any write.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The instance being filled. Builder writes its private fields directly because it is nested
      /// in the message class.
      /// </summary>
      private TProtoAUStatusItem result;

      /// <summary>
      /// Copy-on-write step. If result is shared, it swaps in a fresh instance, copies the old
      /// fields into it with MergeFrom, and returns the now-private instance.
      /// </summary>
      private TProtoAUStatusItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAUStatusItem original = result;
          result = new TProtoAUStatusItem();
          // Cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder again. With the
          // flag still true, that call would copy once more and recurse without end.
          resultIsReadOnly = false;
          // When original is DefaultInstance, MergeFrom returns at once, so a fresh builder's
          // first change costs just one empty allocation.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads the current result without copying it.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class access to the message under construction goes through PrepareBuilder, so
      /// anything the base class does to it lands on a private copy.
      /// </summary>
      protected override TProtoAUStatusItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the shared default, with no allocation; the next
      /// change copies it again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared once more. A private one is copied field by field
      /// into a new builder, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      /// <summary>
      /// Same descriptor as the message's static Descriptor, so the builder and the message report
      /// one schema.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAUStatusItem.Descriptor; }
      }

      public override TProtoAUStatusItem DefaultInstanceForType {
        get { return TProtoAUStatusItem.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later change on this builder copies first and
      /// the returned message keeps its values. Building twice in a row with no change in between
      /// returns the same instance.
      /// </summary>
      public override TProtoAUStatusItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        // MakeReadOnly changes nothing on the instance; the flag set just above is what makes the
        // next change copy.
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Uses the typed merge when other is this message type; any other IMessage goes to the base
      /// class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAUStatusItem) {
          return MergeFrom((TProtoAUStatusItem) other);
        } else {
          // General merge path for other message types. This builder is returned either way, for
          // chaining.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies each field that other has flagged, in field-number order, through the per-field
      /// Merge methods, then merges unknown fields. Fields absent in other leave this builder's
      /// values untouched.
      /// </summary>
      public override Builder MergeFrom(TProtoAUStatusItem other) {
        // Reference check: the shared default has nothing set, so merging it is skipped and no
        // copy is made. An empty instance that is a different object still goes through the full
        // path.
        if (other == TProtoAUStatusItem.DefaultInstance) return this;
        // Made private once here, ahead of the per-field calls, which each call PrepareBuilder
        // again at no cost.
        PrepareBuilder();
        if (other.HasRunStatus) {
          // Merges rather than replaces: if this builder already holds RunStatus, the two
          // sub-messages combine through MergeRunStatus.
          MergeRunStatus(other.RunStatus);
        }
        if (other.HasRequest) {
          MergeRequest(other.Request);
        }
        if (other.HasWorkFinish) {
          MergeWorkFinish(other.WorkFinish);
        }
        if (other.HasReqStop) {
          MergeReqStop(other.ReqStop);
        }
        if (other.HasMove2) {
          MergeMove2(other.Move2);
        }
        if (other.HasSmokeAlarm1) {
          MergeSmokeAlarm1(other.SmokeAlarm1);
        }
        if (other.HasMaterial) {
          MergeMaterial(other.Material);
        }
        if (other.HasFixTempRange) {
          MergeFixTempRange(other.FixTempRange);
        }
        if (other.HasPressAlarm) {
          MergePressAlarm(other.PressAlarm);
        }
        if (other.HasAllNG) {
          MergeAllNG(other.AllNG);
        }
        if (other.HasPressChange) {
          MergePressChange(other.PressChange);
        }
        if (other.HasAutoStatus) {
          MergeAutoStatus(other.AutoStatus);
        }
        if (other.HasPowerCali) {
          MergePowerCali(other.PowerCali);
        }
        if (other.HasTestingAddr) {
          MergeTestingAddr(other.TestingAddr);
        }
        if (other.HasBarCodeBind) {
          MergeBarCodeBind(other.BarCodeBind);
        }
        if (other.HasFixShield) {
          MergeFixShield(other.FixShield);
        }
        if (other.HasSmokeAlarmOpp) {
          MergeSmokeAlarmOpp(other.SmokeAlarmOpp);
        }
        if (other.HasFixStatus) {
          MergeFixStatus(other.FixStatus);
        }
        if (other.HasFixTempRangeOpp) {
          MergeFixTempRangeOpp(other.FixTempRangeOpp);
        }
        if (other.HasHeart) {
          MergeHeart(other.Heart);
        }
        if (other.HasForm5Verr) {
          MergeForm5Verr(other.Form5Verr);
        }
        if (other.HasFireAlarm) {
          MergeFireAlarm(other.FireAlarm);
        }
        if (other.HasFixDoorClose) {
          MergeFixDoorClose(other.FixDoorClose);
        }
        if (other.HasFixOpen) {
          MergeFixOpen(other.FixOpen);
        }
        if (other.HasWholeError) {
          MergeWholeError(other.WholeError);
        }
        if (other.HasSmokeAlarm2) {
          MergeSmokeAlarm2(other.SmokeAlarm2);
        }
        if (other.HasMESFireAlarm) {
          MergeMESFireAlarm(other.MESFireAlarm);
        }
        if (other.HasFixReqSpray) {
          MergeFixReqSpray(other.FixReqSpray);
        }
        if (other.HasTurnCap) {
          MergeTurnCap(other.TurnCap);
        }
        if (other.HasFanStatus) {
          MergeFanStatus(other.FanStatus);
        }
        // Unknown fields of other are merged after the known fields, into this builder's own set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with no extensions registered.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, and dispatches each tag to
      /// its field. Anything unrecognised is kept as an unknown field rather than dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field, seeded from the fields already held, and
        // written back once when parsing ends.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input identified the field by name rather than number. The
          // name is looked up and replaced by its wire tag, so the switch below handles both cases
          // alike.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison must match the order of _tProtoAUStatusItemFieldNames. For
            // example, "Heart" is found at index 13, which gives tag 162 and so case 162 below.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAUStatusItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            // A negative index means the name is not in this schema.
            if(field_ordinal >= 0)
              tag = _tProtoAUStatusItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // For a name that is not found, the field is stored as unknown and continue skips
              // the switch, so case 0 is never reached this way.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Reached only for tag 0 with no name, which no field uses; parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early. Pending unknown fields are saved before
              // returning, as at the normal end.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag, including a known field number sent with a different
              // wire type, is kept in unknown fields.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1 with the length-delimited wire type.
            case 10: {
              // A new UInt32Value builder receives the bytes for this occurrence.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // If RunStatus is already set, from an earlier occurrence or from the builder's
              // prior content, the old value is loaded first. A repeated occurrence then merges
              // into it instead of replacing it.
              if (result.hasRunStatus) {
                subBuilder.MergeFrom(RunStatus);
              }
              // Reads a length prefix and that many bytes into subBuilder, passing the registry
              // on.
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assignment goes through the RunStatus property setter, so SetRunStatus raises
              // hasRunStatus and stores the sub-message.
              RunStatus = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRequest) {
                subBuilder.MergeFrom(Request);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Request = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWorkFinish) {
                subBuilder.MergeFrom(WorkFinish);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WorkFinish = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasReqStop) {
                subBuilder.MergeFrom(ReqStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReqStop = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMove2) {
                subBuilder.MergeFrom(Move2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Move2 = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarm1) {
                subBuilder.MergeFrom(SmokeAlarm1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarm1 = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMaterial) {
                subBuilder.MergeFrom(Material);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Material = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixTempRange) {
                subBuilder.MergeFrom(FixTempRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixTempRange = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressAlarm) {
                subBuilder.MergeFrom(PressAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressAlarm = subBuilder.BuildPartial();
              break;
            }
            // Tag 82 is field 10, AllNG, which is also the tag a name lookup of "AllNG" yields
            // from index 0.
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAllNG) {
                subBuilder.MergeFrom(AllNG);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AllNG = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressChange) {
                subBuilder.MergeFrom(PressChange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressChange = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAutoStatus) {
                subBuilder.MergeFrom(AutoStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AutoStatus = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPowerCali) {
                subBuilder.MergeFrom(PowerCali);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerCali = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTestingAddr) {
                subBuilder.MergeFrom(TestingAddr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TestingAddr = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasBarCodeBind) {
                subBuilder.MergeFrom(BarCodeBind);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BarCodeBind = subBuilder.BuildPartial();
              break;
            }
            // Tag 130 is field 16, FixShield. It is the first case whose tag took two bytes on the
            // wire, but ReadTag hands it over already decoded.
            case 130: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixShield) {
                subBuilder.MergeFrom(FixShield);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixShield = subBuilder.BuildPartial();
              break;
            }
            case 138: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarmOpp) {
                subBuilder.MergeFrom(SmokeAlarmOpp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarmOpp = subBuilder.BuildPartial();
              break;
            }
            case 146: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixStatus) {
                subBuilder.MergeFrom(FixStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixStatus = subBuilder.BuildPartial();
              break;
            }
            // Tag 154 is field 19, FixTempRangeOpp; a name lookup resolves to index 11 and lands
            // here.
            case 154: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixTempRangeOpp) {
                subBuilder.MergeFrom(FixTempRangeOpp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixTempRangeOpp = subBuilder.BuildPartial();
              break;
            }
            case 162: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasHeart) {
                subBuilder.MergeFrom(Heart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Heart = subBuilder.BuildPartial();
              break;
            }
            case 170: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasForm5Verr) {
                subBuilder.MergeFrom(Form5Verr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Form5Verr = subBuilder.BuildPartial();
              break;
            }
            // Tag 178 is field 22, FireAlarm, reached by name from index 4.
            case 178: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireAlarm) {
                subBuilder.MergeFrom(FireAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireAlarm = subBuilder.BuildPartial();
              break;
            }
            case 186: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixDoorClose) {
                subBuilder.MergeFrom(FixDoorClose);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixDoorClose = subBuilder.BuildPartial();
              break;
            }
            case 194: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixOpen) {
                subBuilder.MergeFrom(FixOpen);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixOpen = subBuilder.BuildPartial();
              break;
            }
            case 202: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeError) {
                subBuilder.MergeFrom(WholeError);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeError = subBuilder.BuildPartial();
              break;
            }
            case 210: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarm2) {
                subBuilder.MergeFrom(SmokeAlarm2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarm2 = subBuilder.BuildPartial();
              break;
            }
            // Tag 218 is field 27, MESFireAlarm, reached by name from index 14.
            case 218: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMESFireAlarm) {
                subBuilder.MergeFrom(MESFireAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MESFireAlarm = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixReqSpray) {
                subBuilder.MergeFrom(FixReqSpray);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixReqSpray = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTurnCap) {
                subBuilder.MergeFrom(TurnCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TurnCap = subBuilder.BuildPartial();
              break;
            }
            // Tag 242 is field 30, the last case. Like every case above, it loads the held value,
            // reads the occurrence, and assigns.
            case 242: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFanStatus) {
                subBuilder.MergeFrom(FanStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FanStatus = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // At the normal end of input, unknown fields collected during the loop replace this
        // builder's set in one step.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag from result directly, with no PrepareBuilder, so queries never cause a
      /// copy.
      /// </summary>
      public bool HasRunStatus {
        get { return result.hasRunStatus; }
      }

      /// <summary>
      /// The getter falls back to the default as the message's getter does, and the setter routes
      /// through SetRunStatus.
      /// </summary>
      public global::google.protobuf.UInt32Value RunStatus {
        get { return result.RunStatus; }
        set { SetRunStatus(value); }
      }

      /// <summary>
      /// Replaces RunStatus outright and drops any previous value, unlike MergeRunStatus.
      /// </summary>
      public Builder SetRunStatus(global::google.protobuf.UInt32Value value) {
        // The argument check comes before PrepareBuilder, so it runs before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // Made private before the flag and value are written, so a message already returned by
        // BuildPartial is not changed.
        PrepareBuilder();
        result.hasRunStatus = true;
        // Stores the reference passed in; no copy is made at this point.
        result.runStatus_ = value;
        return this;
      }

      /// <summary>
      /// Takes a UInt32Value builder and stores what its Build call returns at this moment.
      /// </summary>
      public Builder SetRunStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRunStatus = true;
        // Build is called once here, and the builder itself is not kept.
        result.runStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value into an existing RunStatus, or stores value as is when none is held.
      /// </summary>
      public Builder MergeRunStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Both tests are needed. The flag says a value was set, and the reference check against
        // UInt32Value.DefaultInstance skips building a merged copy when the held value is the
        // shared empty one, where merging would give value's content anyway.
        if (result.hasRunStatus &&
            result.runStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // Builds a new sub-message from the held one plus value; fields set in value take
            // precedence under UInt32Value's own merge.
            result.runStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.runStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.runStatus_ = value;
        }
        // Set in both branches, so after a merge the field always counts as present.
        result.hasRunStatus = true;
        return this;
      }

      /// <summary>
      /// Sets the flag to false and the value to null. The getter then returns the default, and
      /// WriteTo and CalcSerializedSize skip the field.
      /// </summary>
      public Builder ClearRunStatus() {
        PrepareBuilder();
        result.hasRunStatus = false;
        result.runStatus_ = null;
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
      /// For example, SetRequest(v) followed by MergeRequest(w) keeps v as the base and layers w on
      /// top, while a second SetRequest(w) would discard v.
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

      /// <summary>
      /// After ClearRequest, HasRequest is false on this builder. A message built earlier keeps its
      /// own Request, because BuildPartial marked it shared and this call copied before clearing.
      /// </summary>
      public Builder ClearRequest() {
        PrepareBuilder();
        result.hasRequest = false;
        result.request_ = null;
        return this;
      }

      public bool HasWorkFinish {
        get { return result.hasWorkFinish; }
      }

      public global::google.protobuf.UInt32Value WorkFinish {
        get { return result.WorkFinish; }
        set { SetWorkFinish(value); }
      }

      public Builder SetWorkFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWorkFinish = true;
        result.workFinish_ = value;
        return this;
      }

      public Builder SetWorkFinish(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWorkFinish = true;
        result.workFinish_ = builderForValue.Build();
        return this;
      }

      public Builder MergeWorkFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWorkFinish &&
            result.workFinish_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.workFinish_ = global::google.protobuf.UInt32Value.CreateBuilder(result.workFinish_).MergeFrom(value).BuildPartial();
        } else {
          result.workFinish_ = value;
        }
        result.hasWorkFinish = true;
        return this;
      }

      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.hasWorkFinish = false;
        result.workFinish_ = null;
        return this;
      }

      public bool HasReqStop {
        get { return result.hasReqStop; }
      }

      public global::google.protobuf.UInt32Value ReqStop {
        get { return result.ReqStop; }
        set { SetReqStop(value); }
      }

      public Builder SetReqStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReqStop = true;
        result.reqStop_ = value;
        return this;
      }

      public Builder SetReqStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReqStop = true;
        result.reqStop_ = builderForValue.Build();
        return this;
      }

      public Builder MergeReqStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReqStop &&
            result.reqStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.reqStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.reqStop_).MergeFrom(value).BuildPartial();
        } else {
          result.reqStop_ = value;
        }
        result.hasReqStop = true;
        return this;
      }

      public Builder ClearReqStop() {
        PrepareBuilder();
        result.hasReqStop = false;
        result.reqStop_ = null;
        return this;
      }

      public bool HasMove2 {
        get { return result.hasMove2; }
      }

      public global::google.protobuf.UInt32Value Move2 {
        get { return result.Move2; }
        set { SetMove2(value); }
      }

      public Builder SetMove2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMove2 = true;
        result.move2_ = value;
        return this;
      }

      public Builder SetMove2(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMove2 = true;
        result.move2_ = builderForValue.Build();
        return this;
      }

      public Builder MergeMove2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMove2 &&
            result.move2_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.move2_ = global::google.protobuf.UInt32Value.CreateBuilder(result.move2_).MergeFrom(value).BuildPartial();
        } else {
          result.move2_ = value;
        }
        result.hasMove2 = true;
        return this;
      }

      public Builder ClearMove2() {
        PrepareBuilder();
        result.hasMove2 = false;
        result.move2_ = null;
        return this;
      }

      public bool HasSmokeAlarm1 {
        get { return result.hasSmokeAlarm1; }
      }

      public global::google.protobuf.UInt32Value SmokeAlarm1 {
        get { return result.SmokeAlarm1; }
        set { SetSmokeAlarm1(value); }
      }

      /// <summary>
      /// On a new builder, SetSmokeAlarm1(v) first replaces the shared default with a fresh empty
      /// instance (there is nothing to merge), then sets the flag and stores v.
      /// </summary>
      public Builder SetSmokeAlarm1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm1 = true;
        result.smokeAlarm1_ = value;
        return this;
      }

      public Builder SetSmokeAlarm1(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm1 = true;
        result.smokeAlarm1_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSmokeAlarm1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarm1 &&
            result.smokeAlarm1_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm1_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm1_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm1_ = value;
        }
        result.hasSmokeAlarm1 = true;
        return this;
      }

      public Builder ClearSmokeAlarm1() {
        PrepareBuilder();
        result.hasSmokeAlarm1 = false;
        result.smokeAlarm1_ = null;
        return this;
      }

      public bool HasMaterial {
        get { return result.hasMaterial; }
      }

      public global::google.protobuf.UInt32Value Material {
        get { return result.Material; }
        set { SetMaterial(value); }
      }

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

      /// <summary>
      /// Called by MergeFrom(TProtoAUStatusItem) for field 7 whenever the other message has
      /// Material set.
      /// </summary>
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

      public bool HasPressAlarm {
        get { return result.hasPressAlarm; }
      }

      public global::google.protobuf.UInt32Value PressAlarm {
        get { return result.PressAlarm; }
        set { SetPressAlarm(value); }
      }

      public Builder SetPressAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressAlarm = true;
        result.pressAlarm_ = value;
        return this;
      }

      public Builder SetPressAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressAlarm = true;
        result.pressAlarm_ = builderForValue.Build();
        return this;
      }

      public Builder MergePressAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressAlarm &&
            result.pressAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.pressAlarm_ = value;
        }
        result.hasPressAlarm = true;
        return this;
      }

      public Builder ClearPressAlarm() {
        PrepareBuilder();
        result.hasPressAlarm = false;
        result.pressAlarm_ = null;
        return this;
      }

      public bool HasAllNG {
        get { return result.hasAllNG; }
      }

      public global::google.protobuf.UInt32Value AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }

      /// <summary>
      /// Setting AllNG, field 10 with tag 82, makes CalcSerializedSize add one tag byte, a length
      /// prefix and the body.
      /// </summary>
      public Builder SetAllNG(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }

      public Builder SetAllNG(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAllNG(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllNG &&
            result.allNG_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.allNG_ = global::google.protobuf.UInt32Value.CreateBuilder(result.allNG_).MergeFrom(value).BuildPartial();
        } else {
          result.allNG_ = value;
        }
        result.hasAllNG = true;
        return this;
      }

      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = null;
        return this;
      }

      public bool HasPressChange {
        get { return result.hasPressChange; }
      }

      public global::google.protobuf.UInt32Value PressChange {
        get { return result.PressChange; }
        set { SetPressChange(value); }
      }

      public Builder SetPressChange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressChange = true;
        result.pressChange_ = value;
        return this;
      }

      public Builder SetPressChange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressChange = true;
        result.pressChange_ = builderForValue.Build();
        return this;
      }

      public Builder MergePressChange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressChange &&
            result.pressChange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressChange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressChange_).MergeFrom(value).BuildPartial();
        } else {
          result.pressChange_ = value;
        }
        result.hasPressChange = true;
        return this;
      }

      public Builder ClearPressChange() {
        PrepareBuilder();
        result.hasPressChange = false;
        result.pressChange_ = null;
        return this;
      }

      public bool HasAutoStatus {
        get { return result.hasAutoStatus; }
      }

      public global::google.protobuf.UInt32Value AutoStatus {
        get { return result.AutoStatus; }
        set { SetAutoStatus(value); }
      }

      public Builder SetAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = value;
        return this;
      }

      public Builder SetAutoStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = builderForValue.Build();
        return this;
      }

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

      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = null;
        return this;
      }

      public bool HasPowerCali {
        get { return result.hasPowerCali; }
      }

      public global::google.protobuf.UInt32Value PowerCali {
        get { return result.PowerCali; }
        set { SetPowerCali(value); }
      }

      public Builder SetPowerCali(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerCali = true;
        result.powerCali_ = value;
        return this;
      }

      public Builder SetPowerCali(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerCali = true;
        result.powerCali_ = builderForValue.Build();
        return this;
      }

      public Builder MergePowerCali(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerCali &&
            result.powerCali_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.powerCali_ = global::google.protobuf.UInt32Value.CreateBuilder(result.powerCali_).MergeFrom(value).BuildPartial();
        } else {
          result.powerCali_ = value;
        }
        result.hasPowerCali = true;
        return this;
      }

      public Builder ClearPowerCali() {
        PrepareBuilder();
        result.hasPowerCali = false;
        result.powerCali_ = null;
        return this;
      }

      public bool HasTestingAddr {
        get { return result.hasTestingAddr; }
      }

      public global::google.protobuf.UInt32Value TestingAddr {
        get { return result.TestingAddr; }
        set { SetTestingAddr(value); }
      }

      public Builder SetTestingAddr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestingAddr = true;
        result.testingAddr_ = value;
        return this;
      }

      public Builder SetTestingAddr(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTestingAddr = true;
        result.testingAddr_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTestingAddr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTestingAddr &&
            result.testingAddr_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.testingAddr_ = global::google.protobuf.UInt32Value.CreateBuilder(result.testingAddr_).MergeFrom(value).BuildPartial();
        } else {
          result.testingAddr_ = value;
        }
        result.hasTestingAddr = true;
        return this;
      }

      public Builder ClearTestingAddr() {
        PrepareBuilder();
        result.hasTestingAddr = false;
        result.testingAddr_ = null;
        return this;
      }

      public bool HasBarCodeBind {
        get { return result.hasBarCodeBind; }
      }

      public global::google.protobuf.UInt32Value BarCodeBind {
        get { return result.BarCodeBind; }
        set { SetBarCodeBind(value); }
      }

      public Builder SetBarCodeBind(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarCodeBind = true;
        result.barCodeBind_ = value;
        return this;
      }

      public Builder SetBarCodeBind(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBarCodeBind = true;
        result.barCodeBind_ = builderForValue.Build();
        return this;
      }

      public Builder MergeBarCodeBind(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBarCodeBind &&
            result.barCodeBind_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.barCodeBind_ = global::google.protobuf.UInt32Value.CreateBuilder(result.barCodeBind_).MergeFrom(value).BuildPartial();
        } else {
          result.barCodeBind_ = value;
        }
        result.hasBarCodeBind = true;
        return this;
      }

      public Builder ClearBarCodeBind() {
        PrepareBuilder();
        result.hasBarCodeBind = false;
        result.barCodeBind_ = null;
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
      /// Field 16: once set, its encoding uses the two-byte tag 130.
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

      public bool HasSmokeAlarmOpp {
        get { return result.hasSmokeAlarmOpp; }
      }

      public global::google.protobuf.UInt32Value SmokeAlarmOpp {
        get { return result.SmokeAlarmOpp; }
        set { SetSmokeAlarmOpp(value); }
      }

      public Builder SetSmokeAlarmOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarmOpp = true;
        result.smokeAlarmOpp_ = value;
        return this;
      }

      public Builder SetSmokeAlarmOpp(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarmOpp = true;
        result.smokeAlarmOpp_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSmokeAlarmOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarmOpp &&
            result.smokeAlarmOpp_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarmOpp_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarmOpp_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarmOpp_ = value;
        }
        result.hasSmokeAlarmOpp = true;
        return this;
      }

      public Builder ClearSmokeAlarmOpp() {
        PrepareBuilder();
        result.hasSmokeAlarmOpp = false;
        result.smokeAlarmOpp_ = null;
        return this;
      }

      public bool HasFixStatus {
        get { return result.hasFixStatus; }
      }

      public global::google.protobuf.UInt32Value FixStatus {
        get { return result.FixStatus; }
        set { SetFixStatus(value); }
      }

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

      public Builder ClearFixStatus() {
        PrepareBuilder();
        result.hasFixStatus = false;
        result.fixStatus_ = null;
        return this;
      }

      public bool HasFixTempRangeOpp {
        get { return result.hasFixTempRangeOpp; }
      }

      public global::google.protobuf.UInt32Value FixTempRangeOpp {
        get { return result.FixTempRangeOpp; }
        set { SetFixTempRangeOpp(value); }
      }

      public Builder SetFixTempRangeOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixTempRangeOpp = true;
        result.fixTempRangeOpp_ = value;
        return this;
      }

      public Builder SetFixTempRangeOpp(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixTempRangeOpp = true;
        result.fixTempRangeOpp_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixTempRangeOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixTempRangeOpp &&
            result.fixTempRangeOpp_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixTempRangeOpp_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixTempRangeOpp_).MergeFrom(value).BuildPartial();
        } else {
          result.fixTempRangeOpp_ = value;
        }
        result.hasFixTempRangeOpp = true;
        return this;
      }

      public Builder ClearFixTempRangeOpp() {
        PrepareBuilder();
        result.hasFixTempRangeOpp = false;
        result.fixTempRangeOpp_ = null;
        return this;
      }

      public bool HasHeart {
        get { return result.hasHeart; }
      }

      public global::google.protobuf.UInt32Value Heart {
        get { return result.Heart; }
        set { SetHeart(value); }
      }

      /// <summary>
      /// For example, SetHeart(v) then BuildPartial gives a message with HasHeart true. A later
      /// SetHeart(w) on the same builder copies first, so that message still holds v.
      /// </summary>
      public Builder SetHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHeart = true;
        result.heart_ = value;
        return this;
      }

      public Builder SetHeart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHeart = true;
        result.heart_ = builderForValue.Build();
        return this;
      }

      public Builder MergeHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHeart &&
            result.heart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.heart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.heart_).MergeFrom(value).BuildPartial();
        } else {
          result.heart_ = value;
        }
        result.hasHeart = true;
        return this;
      }

      public Builder ClearHeart() {
        PrepareBuilder();
        result.hasHeart = false;
        result.heart_ = null;
        return this;
      }

      public bool HasForm5Verr {
        get { return result.hasForm5Verr; }
      }

      public global::google.protobuf.UInt32Value Form5Verr {
        get { return result.Form5Verr; }
        set { SetForm5Verr(value); }
      }

      public Builder SetForm5Verr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasForm5Verr = true;
        result.form5Verr_ = value;
        return this;
      }

      public Builder SetForm5Verr(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasForm5Verr = true;
        result.form5Verr_ = builderForValue.Build();
        return this;
      }

      public Builder MergeForm5Verr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasForm5Verr &&
            result.form5Verr_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.form5Verr_ = global::google.protobuf.UInt32Value.CreateBuilder(result.form5Verr_).MergeFrom(value).BuildPartial();
        } else {
          result.form5Verr_ = value;
        }
        result.hasForm5Verr = true;
        return this;
      }

      public Builder ClearForm5Verr() {
        PrepareBuilder();
        result.hasForm5Verr = false;
        result.form5Verr_ = null;
        return this;
      }

      public bool HasFireAlarm {
        get { return result.hasFireAlarm; }
      }

      public global::google.protobuf.UInt32Value FireAlarm {
        get { return result.FireAlarm; }
        set { SetFireAlarm(value); }
      }

      public Builder SetFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireAlarm = true;
        result.fireAlarm_ = value;
        return this;
      }

      public Builder SetFireAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireAlarm = true;
        result.fireAlarm_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireAlarm &&
            result.fireAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.fireAlarm_ = value;
        }
        result.hasFireAlarm = true;
        return this;
      }

      public Builder ClearFireAlarm() {
        PrepareBuilder();
        result.hasFireAlarm = false;
        result.fireAlarm_ = null;
        return this;
      }

      public bool HasFixDoorClose {
        get { return result.hasFixDoorClose; }
      }

      public global::google.protobuf.UInt32Value FixDoorClose {
        get { return result.FixDoorClose; }
        set { SetFixDoorClose(value); }
      }

      public Builder SetFixDoorClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixDoorClose = true;
        result.fixDoorClose_ = value;
        return this;
      }

      public Builder SetFixDoorClose(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixDoorClose = true;
        result.fixDoorClose_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixDoorClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixDoorClose &&
            result.fixDoorClose_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixDoorClose_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixDoorClose_).MergeFrom(value).BuildPartial();
        } else {
          result.fixDoorClose_ = value;
        }
        result.hasFixDoorClose = true;
        return this;
      }

      public Builder ClearFixDoorClose() {
        PrepareBuilder();
        result.hasFixDoorClose = false;
        result.fixDoorClose_ = null;
        return this;
      }

      public bool HasFixOpen {
        get { return result.hasFixOpen; }
      }

      public global::google.protobuf.UInt32Value FixOpen {
        get { return result.FixOpen; }
        set { SetFixOpen(value); }
      }

      public Builder SetFixOpen(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixOpen = true;
        result.fixOpen_ = value;
        return this;
      }

      public Builder SetFixOpen(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixOpen = true;
        result.fixOpen_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixOpen(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixOpen &&
            result.fixOpen_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixOpen_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixOpen_).MergeFrom(value).BuildPartial();
        } else {
          result.fixOpen_ = value;
        }
        result.hasFixOpen = true;
        return this;
      }

      public Builder ClearFixOpen() {
        PrepareBuilder();
        result.hasFixOpen = false;
        result.fixOpen_ = null;
        return this;
      }

      public bool HasWholeError {
        get { return result.hasWholeError; }
      }

      public global::google.protobuf.UInt32Value WholeError {
        get { return result.WholeError; }
        set { SetWholeError(value); }
      }

      public Builder SetWholeError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeError = true;
        result.wholeError_ = value;
        return this;
      }

      public Builder SetWholeError(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeError = true;
        result.wholeError_ = builderForValue.Build();
        return this;
      }

      public Builder MergeWholeError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeError &&
            result.wholeError_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeError_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeError_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeError_ = value;
        }
        result.hasWholeError = true;
        return this;
      }

      public Builder ClearWholeError() {
        PrepareBuilder();
        result.hasWholeError = false;
        result.wholeError_ = null;
        return this;
      }

      public bool HasSmokeAlarm2 {
        get { return result.hasSmokeAlarm2; }
      }

      public global::google.protobuf.UInt32Value SmokeAlarm2 {
        get { return result.SmokeAlarm2; }
        set { SetSmokeAlarm2(value); }
      }

      public Builder SetSmokeAlarm2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm2 = true;
        result.smokeAlarm2_ = value;
        return this;
      }

      public Builder SetSmokeAlarm2(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm2 = true;
        result.smokeAlarm2_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSmokeAlarm2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarm2 &&
            result.smokeAlarm2_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm2_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm2_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm2_ = value;
        }
        result.hasSmokeAlarm2 = true;
        return this;
      }

      public Builder ClearSmokeAlarm2() {
        PrepareBuilder();
        result.hasSmokeAlarm2 = false;
        result.smokeAlarm2_ = null;
        return this;
      }

      public bool HasMESFireAlarm {
        get { return result.hasMESFireAlarm; }
      }

      public global::google.protobuf.UInt32Value MESFireAlarm {
        get { return result.MESFireAlarm; }
        set { SetMESFireAlarm(value); }
      }

      public Builder SetMESFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMESFireAlarm = true;
        result.mESFireAlarm_ = value;
        return this;
      }

      public Builder SetMESFireAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMESFireAlarm = true;
        result.mESFireAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same shape as MergeRunStatus, acting on the backing field mESFireAlarm_.
      /// </summary>
      public Builder MergeMESFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMESFireAlarm &&
            result.mESFireAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.mESFireAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.mESFireAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.mESFireAlarm_ = value;
        }
        result.hasMESFireAlarm = true;
        return this;
      }

      public Builder ClearMESFireAlarm() {
        PrepareBuilder();
        result.hasMESFireAlarm = false;
        result.mESFireAlarm_ = null;
        return this;
      }

      public bool HasFixReqSpray {
        get { return result.hasFixReqSpray; }
      }

      public global::google.protobuf.UInt32Value FixReqSpray {
        get { return result.FixReqSpray; }
        set { SetFixReqSpray(value); }
      }

      public Builder SetFixReqSpray(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixReqSpray = true;
        result.fixReqSpray_ = value;
        return this;
      }

      public Builder SetFixReqSpray(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixReqSpray = true;
        result.fixReqSpray_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFixReqSpray(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixReqSpray &&
            result.fixReqSpray_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixReqSpray_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixReqSpray_).MergeFrom(value).BuildPartial();
        } else {
          result.fixReqSpray_ = value;
        }
        result.hasFixReqSpray = true;
        return this;
      }

      public Builder ClearFixReqSpray() {
        PrepareBuilder();
        result.hasFixReqSpray = false;
        result.fixReqSpray_ = null;
        return this;
      }

      public bool HasTurnCap {
        get { return result.hasTurnCap; }
      }

      public global::google.protobuf.UInt32Value TurnCap {
        get { return result.TurnCap; }
        set { SetTurnCap(value); }
      }

      public Builder SetTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = value;
        return this;
      }

      public Builder SetTurnCap(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTurnCap &&
            result.turnCap_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.turnCap_ = global::google.protobuf.UInt32Value.CreateBuilder(result.turnCap_).MergeFrom(value).BuildPartial();
        } else {
          result.turnCap_ = value;
        }
        result.hasTurnCap = true;
        return this;
      }

      public Builder ClearTurnCap() {
        PrepareBuilder();
        result.hasTurnCap = false;
        result.turnCap_ = null;
        return this;
      }

      public bool HasFanStatus {
        get { return result.hasFanStatus; }
      }

      public global::google.protobuf.UInt32Value FanStatus {
        get { return result.FanStatus; }
        set { SetFanStatus(value); }
      }

      /// <summary>
      /// Field 30 has the highest number, so it is set last by MergeFrom(TProtoAUStatusItem) and
      /// written last by WriteTo.
      /// </summary>
      public Builder SetFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFanStatus = true;
        result.fanStatus_ = value;
        return this;
      }

      public Builder SetFanStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFanStatus = true;
        result.fanStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Parsing does not call this method; a repeated tag 242 is combined inside the parse loop by
      /// loading the held value into the sub-builder first.
      /// </summary>
      public Builder MergeFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFanStatus &&
            result.fanStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fanStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fanStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.fanStatus_ = value;
        }
        result.hasFanStatus = true;
        return this;
      }

      /// <summary>
      /// Like every Clear method, it still calls PrepareBuilder, so clearing a field on a builder
      /// that shares a message copies that message first.
      /// </summary>
      public Builder ClearFanStatus() {
        PrepareBuilder();
        result.hasFanStatus = false;
        result.fanStatus_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
