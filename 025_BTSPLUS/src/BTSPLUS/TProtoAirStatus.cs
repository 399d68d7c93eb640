/*
 * Holds a protobuf status message with one optional unsigned FixLevel (field 1), thirteen optional
 * wrapped unsigned values such as DoorState and SmokeScope (fields 4 to 16), and six repeated
 * lists: InTray and HasTray (2, 3), the float lists NegAirValue and EnvTemp (17, 18), and
 * OptionType and ErrCode (19, 20). Callers cannot change a message. Its Builder copies the message
 * it starts from on the first edit, edits that copy in place, and freezes it again in BuildPartial
 * through MakeReadOnly, which also locks the six lists. ParseFrom feeds bytes through the
 * Builder's stream MergeFrom, which accepts lists in both packed and one-tag-per-element form.
 * WriteTo caches the size, then writes each element with its own tag, and unknown fields are
 * written back last.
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
  /// Message TProtoAirStatus of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAirStatus : pb::GeneratedMessage<TProtoAirStatus, TProtoAirStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Empty, frozen instance shared by every Builder that has not been edited yet; MergeFrom
    /// compares against it by reference.
    /// </summary>
    private static readonly TProtoAirStatus defaultInstance;

    /// <summary>
    /// Names in ordinal sort order, so Array.BinarySearch finds them; a name inserted out of order
    /// would make lookups miss. Index i matches _tProtoAirStatusFieldTags[i] and the field_names
    /// indices used in WriteTo.
    /// </summary>
    private static readonly string[] _tProtoAirStatusFieldNames;

    /// <summary>
    /// Each tag is field number &lt;&lt; 3 | wire type, in the same order as the names. FixLevel
    /// (index 7) gets 8 = 1&lt;&lt;3 | 0 for a varint, DoorState (index 4) gets 66 = 8&lt;&lt;3 | 2
    /// for a length-prefixed message, and EnvTemp (index 5) gets 149 = 18&lt;&lt;3 | 5 for a
    /// four-byte float. Repeated fields map to their one-element tag, not their packed one.
    /// </summary>
    private static readonly uint[] _tProtoAirStatusFieldTags;

    static TProtoAirStatus() {
      defaultInstance = new TProtoAirStatus().MakeReadOnly();
      _tProtoAirStatusFieldNames = new string[] { "AutoState", "CylinderBackIn", "CylinderForeIn", "CylinderPowerState", "DoorState", "EnvTemp", "ErrCode", "FixLevel", "HasTray", "HighAirState", "InTray", "IsTrayTop", "LightState", "LowAirState", "NegAirValue", "OptionType", "SmokeParticls", "SmokeScope", "SprayRequest", "WzyAirState",  };
      _tProtoAirStatusFieldTags = new uint[] { 114, 42, 34, 74, 66, 149, 160, 8, 24, 98, 16, 106, 122, 90, 141, 152, 50, 58, 130, 82,  };
      // Touching PlcStatusInfo.Descriptor runs that class's static initializer, which Descriptor
      // and InternalFieldAccessors depend on; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static initializer and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoAirStatus() { }

    public static TProtoAirStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAirStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAirStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAirStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAirStatus, TProtoAirStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAirStatus__FieldAccessorTable; }
    }

    public const int FixLevelFieldNumber = 1;

    /// <summary>
    /// Presence flag for field 1, since fixLevel_ holding 0 cannot show whether FixLevel was sent.
    /// </summary>
    private bool hasFixLevel;

    private uint fixLevel_ = 0;

    public bool HasFixLevel {
      get { return hasFixLevel; }
    }

    [global::System.CLSCompliant(false)]
    public uint FixLevel {
      get { return fixLevel_; }
    }

    public const int InTrayFieldNumber = 2;

    /// <summary>
    /// List owned by this message for field 2. MakeReadOnly freezes it once a Builder hands the
    /// message out, and Builder.MergeFrom appends to it.
    /// </summary>
    private pbc::PopsicleList<uint> inTray_ = new pbc::PopsicleList<uint>();

    /// <summary>
    /// Callers get a read-only view, so a built message cannot be changed through it.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> InTrayList {
      get { return pbc::Lists.AsReadOnly(inTray_); }
    }

    public int InTrayCount {
      get { return inTray_.Count; }
    }

    /// <summary>
    /// index must lie between 0 and InTrayCount - 1.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint GetInTray(int index) {
      return inTray_[index];
    }

    public const int HasTrayFieldNumber = 3;

    /// <summary>
    /// hasTray_ holds the field 3 list; unlike the hasXxx booleans around it, it is not a presence
    /// flag.
    /// </summary>
    private pbc::PopsicleList<uint> hasTray_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> HasTrayList {
      get { return pbc::Lists.AsReadOnly(hasTray_); }
    }

    public int HasTrayCount {
      get { return hasTray_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetHasTray(int index) {
      return hasTray_[index];
    }

    public const int CylinderForeInFieldNumber = 4;

    private bool hasCylinderForeIn;

    /// <summary>
    /// Null until set. The CylinderForeIn getter substitutes the shared empty UInt32Value, so
    /// readers never see null, and only hasCylinderForeIn shows whether field 4 arrived.
    /// </summary>
    private global::google.protobuf.UInt32Value cylinderForeIn_;

    public bool HasCylinderForeIn {
      get { return hasCylinderForeIn; }
    }

    public global::google.protobuf.UInt32Value CylinderForeIn {
      get { return cylinderForeIn_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int CylinderBackInFieldNumber = 5;

    private bool hasCylinderBackIn;

    /// <summary>
    /// Field 5, with the same null-until-set rule as cylinderForeIn_.
    /// </summary>
    private global::google.protobuf.UInt32Value cylinderBackIn_;

    public bool HasCylinderBackIn {
      get { return hasCylinderBackIn; }
    }

    public global::google.protobuf.UInt32Value CylinderBackIn {
      get { return cylinderBackIn_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SmokeParticlsFieldNumber = 6;

    private bool hasSmokeParticls;

    /// <summary>
    /// Field 6; its getter falls back to the shared empty value while unset.
    /// </summary>
    private global::google.protobuf.UInt32Value smokeParticls_;

    public bool HasSmokeParticls {
      get { return hasSmokeParticls; }
    }

    public global::google.protobuf.UInt32Value SmokeParticls {
      get { return smokeParticls_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SmokeScopeFieldNumber = 7;

    private bool hasSmokeScope;

    private global::google.protobuf.UInt32Value smokeScope_;

    public bool HasSmokeScope {
      get { return hasSmokeScope; }
    }

    public global::google.protobuf.UInt32Value SmokeScope {
      get { return smokeScope_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int DoorStateFieldNumber = 8;

    private bool hasDoorState;

    /// <summary>
    /// Field 8; hasDoorState, not the value, tells whether it was sent.
    /// </summary>
    private global::google.protobuf.UInt32Value doorState_;

    public bool HasDoorState {
      get { return hasDoorState; }
    }

    public global::google.protobuf.UInt32Value DoorState {
      get { return doorState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int CylinderPowerStateFieldNumber = 9;

    private bool hasCylinderPowerState;

    private global::google.protobuf.UInt32Value cylinderPowerState_;

    public bool HasCylinderPowerState {
      get { return hasCylinderPowerState; }
    }

    public global::google.protobuf.UInt32Value CylinderPowerState {
      get { return cylinderPowerState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int WzyAirStateFieldNumber = 10;

    private bool hasWzyAirState;

    /// <summary>
    /// Field 10, handled exactly like the other wrapped fields.
    /// </summary>
    private global::google.protobuf.UInt32Value wzyAirState_;

    public bool HasWzyAirState {
      get { return hasWzyAirState; }
    }

    public global::google.protobuf.UInt32Value WzyAirState {
      get { return wzyAirState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LowAirStateFieldNumber = 11;

    private bool hasLowAirState;

    private global::google.protobuf.UInt32Value lowAirState_;

    public bool HasLowAirState {
      get { return hasLowAirState; }
    }

    public global::google.protobuf.UInt32Value LowAirState {
      get { return lowAirState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int HighAirStateFieldNumber = 12;

    private bool hasHighAirState;

    private global::google.protobuf.UInt32Value highAirState_;

    public bool HasHighAirState {
      get { return hasHighAirState; }
    }

    public global::google.protobuf.UInt32Value HighAirState {
      get { return highAirState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int IsTrayTopFieldNumber = 13;

    private bool hasIsTrayTop;

    private global::google.protobuf.UInt32Value isTrayTop_;

    public bool HasIsTrayTop {
      get { return hasIsTrayTop; }
    }

    public global::google.protobuf.UInt32Value IsTrayTop {
      get { return isTrayTop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int AutoStateFieldNumber = 14;

    private bool hasAutoState;

    private global::google.protobuf.UInt32Value autoState_;

    public bool HasAutoState {
      get { return hasAutoState; }
    }

    public global::google.protobuf.UInt32Value AutoState {
      get { return autoState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LightStateFieldNumber = 15;

    private bool hasLightState;

    /// <summary>
    /// Field 15; a null here reads back as the shared empty value.
    /// </summary>
    private global::google.protobuf.UInt32Value lightState_;

    public bool HasLightState {
      get { return hasLightState; }
    }

    public global::google.protobuf.UInt32Value LightState {
      get { return lightState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SprayRequestFieldNumber = 16;

    private bool hasSprayRequest;

    /// <summary>
    /// Field 16, the last wrapped field and the first one whose tag needs two bytes.
    /// </summary>
    private global::google.protobuf.UInt32Value sprayRequest_;

    public bool HasSprayRequest {
      get { return hasSprayRequest; }
    }

    public global::google.protobuf.UInt32Value SprayRequest {
      get { return sprayRequest_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int NegAirValueFieldNumber = 17;

    /// <summary>
    /// Float list for field 17; each element takes four bytes of data on the wire.
    /// </summary>
    private pbc::PopsicleList<float> negAirValue_ = new pbc::PopsicleList<float>();

    public scg::IList<float> NegAirValueList {
      get { return pbc::Lists.AsReadOnly(negAirValue_); }
    }

    public int NegAirValueCount {
      get { return negAirValue_.Count; }
    }

    public float GetNegAirValue(int index) {
      return negAirValue_[index];
    }

    public const int EnvTempFieldNumber = 18;

    /// <summary>
    /// Field 18, with the same four-byte float encoding as negAirValue_.
    /// </summary>
    private pbc::PopsicleList<float> envTemp_ = new pbc::PopsicleList<float>();

    public scg::IList<float> EnvTempList {
      get { return pbc::Lists.AsReadOnly(envTemp_); }
    }

    public int EnvTempCount {
      get { return envTemp_.Count; }
    }

    public float GetEnvTemp(int index) {
      return envTemp_[index];
    }

    public const int OptionTypeFieldNumber = 19;

    /// <summary>
    /// Field 19. Field numbers of 16 and above need a two-byte tag, which CalcSerializedSize counts
    /// for each element.
    /// </summary>
    private pbc::PopsicleList<uint> optionType_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> OptionTypeList {
      get { return pbc::Lists.AsReadOnly(optionType_); }
    }

    public int OptionTypeCount {
      get { return optionType_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetOptionType(int index) {
      return optionType_[index];
    }

    public const int ErrCodeFieldNumber = 20;

    /// <summary>
    /// Field 20, encoded like optionType_.
    /// </summary>
    private pbc::PopsicleList<uint> errCode_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ErrCodeList {
      get { return pbc::Lists.AsReadOnly(errCode_); }
    }

    public int ErrCodeCount {
      get { return errCode_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetErrCode(int index) {
      return errCode_[index];
    }

    /// <summary>
    /// No field is required, so every state is complete and BuildParsed never fails here for
    /// missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in field-number order. The second argument is the field's name from
    /// the sorted table, so the indices follow alphabetical order, not field numbers:
    /// field_names[7] is "FixLevel" and field_names[10] is "InTray".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing; the return value is unused here.
      CalcSerializedSize();
      string[] field_names = _tProtoAirStatusFieldNames;
      if (hasFixLevel) {
        output.WriteUInt32(1, field_names[7], FixLevel);
      }
      // An empty list writes nothing, which is also how an absent repeated field looks on the
      // wire.
      if (inTray_.Count > 0) {
        output.WriteUInt32Array(2, field_names[10], inTray_);
      }
      if (hasTray_.Count > 0) {
        output.WriteUInt32Array(3, field_names[8], hasTray_);
      }
      if (hasCylinderForeIn) {
        output.WriteMessage(4, field_names[2], CylinderForeIn);
      }
      if (hasCylinderBackIn) {
        output.WriteMessage(5, field_names[1], CylinderBackIn);
      }
      if (hasSmokeParticls) {
        output.WriteMessage(6, field_names[16], SmokeParticls);
      }
      if (hasSmokeScope) {
        output.WriteMessage(7, field_names[17], SmokeScope);
      }
      if (hasDoorState) {
        output.WriteMessage(8, field_names[4], DoorState);
      }
      if (hasCylinderPowerState) {
        output.WriteMessage(9, field_names[3], CylinderPowerState);
      }
      if (hasWzyAirState) {
        output.WriteMessage(10, field_names[19], WzyAirState);
      }
      if (hasLowAirState) {
        output.WriteMessage(11, field_names[13], LowAirState);
      }
      if (hasHighAirState) {
        output.WriteMessage(12, field_names[9], HighAirState);
      }
      if (hasIsTrayTop) {
        output.WriteMessage(13, field_names[11], IsTrayTop);
      }
      if (hasAutoState) {
        output.WriteMessage(14, field_names[0], AutoState);
      }
      if (hasLightState) {
        output.WriteMessage(15, field_names[12], LightState);
      }
      if (hasSprayRequest) {
        output.WriteMessage(16, field_names[18], SprayRequest);
      }
      // The float lists are written only when they have elements, like the uint lists above.
      if (negAirValue_.Count > 0) {
        output.WriteFloatArray(17, field_names[14], negAirValue_);
      }
      if (envTemp_.Count > 0) {
        output.WriteFloatArray(18, field_names[5], envTemp_);
      }
      if (optionType_.Count > 0) {
        output.WriteUInt32Array(19, field_names[15], optionType_);
      }
      if (errCode_.Count > 0) {
        output.WriteUInt32Array(20, field_names[6], errCode_);
      }
      // Unknown fields go last, after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size that has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up the tag and payload bytes of everything WriteTo emits, then caches the total. Fields
    /// 1 to 15 use a one-byte tag and fields 16 to 20 a two-byte tag, which is where the
    /// per-element multipliers of 1 and 2 below come from.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFixLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      {
        // Each uint is a varint of 1 to 5 bytes. For example, InTray [1, 300] costs 1 + 2 data
        // bytes plus 2 one-byte tags, 5 bytes in all.
        int dataSize = 0;
        foreach (uint element in InTrayList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * inTray_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in HasTrayList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Same per-element sum for HasTray, again with a one-byte tag each.
        size += 1 * hasTray_.Count;
      }
      // Each set wrapped field adds its tag, a length prefix and the wrapped message's own size.
      if (hasCylinderForeIn) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, CylinderForeIn);
      }
      if (hasCylinderBackIn) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, CylinderBackIn);
      }
      if (hasSmokeParticls) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, SmokeParticls);
      }
      if (hasSmokeScope) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, SmokeScope);
      }
      if (hasDoorState) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, DoorState);
      }
      if (hasCylinderPowerState) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, CylinderPowerState);
      }
      if (hasWzyAirState) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, WzyAirState);
      }
      if (hasLowAirState) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, LowAirState);
      }
      if (hasHighAirState) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, HighAirState);
      }
      if (hasIsTrayTop) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, IsTrayTop);
      }
      if (hasAutoState) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, AutoState);
      }
      if (hasLightState) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, LightState);
      }
      if (hasSprayRequest) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, SprayRequest);
      }
      {
        int dataSize = 0;
        // Floats are fixed at four bytes, so no loop is needed: three NegAirValue entries cost 3*4
        // + 3*2 = 18 bytes.
        dataSize = 4 * negAirValue_.Count;
        size += dataSize;
        size += 2 * negAirValue_.Count;
      }
      {
        int dataSize = 0;
        // EnvTemp is counted the same way, at 6 bytes per element.
        dataSize = 4 * envTemp_.Count;
        size += dataSize;
        size += 2 * envTemp_.Count;
      }
      {
        int dataSize = 0;
        // OptionType values are summed as varints, plus a two-byte tag each.
        foreach (uint element in OptionTypeList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * optionType_.Count;
      }
      {
        int dataSize = 0;
        // For example, ErrCode [200] costs a 2-byte varint plus a 2-byte tag, 4 bytes.
        foreach (uint element in ErrCodeList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * errCode_.Count;
      }
      // Unknown fields add their own stored size before the total is cached.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads run a fresh Builder's MergeFrom and then BuildParsed, so malformed
    /// input throws instead of returning part of a message.
    /// </summary>
    public static TProtoAirStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAirStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAirStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAirStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAirStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAirStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAirStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAirStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and then exactly that many bytes, so delimited messages can be
    /// read one after another from one stream.
    /// </summary>
    public static TProtoAirStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAirStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Locks the six lists so a message a Builder has handed out cannot change through them; the
    /// Builder makes a fresh copy before any later edit.
    /// </summary>
    private TProtoAirStatus MakeReadOnly() {
      inTray_.MakeReadOnly();
      hasTray_.MakeReadOnly();
      negAirValue_.MakeReadOnly();
      envTemp_.MakeReadOnly();
      optionType_.MakeReadOnly();
      errCode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The new Builder shares prototype until its first edit.
    /// </summary>
    public static Builder CreateBuilder(TProtoAirStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAirStatus, TProtoAirStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared empty message marked read-only, so the first edit copies it instead
      /// of changing DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoAirStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is DefaultInstance, a prototype or a message already handed out, none of
      /// which may be edited in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoAirStatus result;

      /// <summary>
      /// Every mutator calls this first. When result is shared, it allocates an empty message,
      /// clears the flag and merges the old contents in. The flag is already false by then, so the
      /// inner MergeFrom's own PrepareBuilder call does nothing. Lists are copied into the new
      /// message's own lists, which leaves the frozen ones untouched.
      /// </summary>
      private TProtoAirStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAirStatus original = result;
          result = new TProtoAirStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAirStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets every field, lists included, by pointing back at the shared empty message; nothing
      /// is allocated until the next edit.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again by the new Builder, while an unshared one is copied, so
      /// two Builders never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAirStatus.Descriptor; }
      }

      public override TProtoAirStatus DefaultInstanceForType {
        get { return TProtoAirStatus.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and its lists and marks it shared, so later edits on this Builder work on a
      /// copy. A second call with no edit in between returns the same instance.
      /// </summary>
      public override TProtoAirStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAirStatus) {
          return MergeFrom((TProtoAirStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// FixLevel from other overwrites the current value, each wrapped field merges through its
      /// MergeXxx method, and each list is appended, so ErrCode [1] merged with [2, 3] gives [1, 2,
      /// 3]. Merging the shared empty instance returns at once.
      /// </summary>
      public override Builder MergeFrom(TProtoAirStatus other) {
        if (other == TProtoAirStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFixLevel) {
          FixLevel = other.FixLevel;
        }
        // Skips empty lists; a non-empty one is added after the existing elements.
        if (other.inTray_.Count != 0) {
          result.inTray_.Add(other.inTray_);
        }
        if (other.hasTray_.Count != 0) {
          result.hasTray_.Add(other.hasTray_);
        }
        // Wrapped fields merge rather than overwrite, so a field set only in the current value
        // survives.
        if (other.HasCylinderForeIn) {
          MergeCylinderForeIn(other.CylinderForeIn);
        }
        if (other.HasCylinderBackIn) {
          MergeCylinderBackIn(other.CylinderBackIn);
        }
        if (other.HasSmokeParticls) {
          MergeSmokeParticls(other.SmokeParticls);
        }
        if (other.HasSmokeScope) {
          MergeSmokeScope(other.SmokeScope);
        }
        if (other.HasDoorState) {
          MergeDoorState(other.DoorState);
        }
        if (other.HasCylinderPowerState) {
          MergeCylinderPowerState(other.CylinderPowerState);
        }
        if (other.HasWzyAirState) {
          MergeWzyAirState(other.WzyAirState);
        }
        if (other.HasLowAirState) {
          MergeLowAirState(other.LowAirState);
        }
        if (other.HasHighAirState) {
          MergeHighAirState(other.HighAirState);
        }
        if (other.HasIsTrayTop) {
          MergeIsTrayTop(other.IsTrayTop);
        }
        if (other.HasAutoState) {
          MergeAutoState(other.AutoState);
        }
        if (other.HasLightState) {
          MergeLightState(other.LightState);
        }
        if (other.HasSprayRequest) {
          MergeSprayRequest(other.SprayRequest);
        }
        // The float and uint lists for fields 17 to 20 are appended the same way.
        if (other.negAirValue_.Count != 0) {
          result.negAirValue_.Add(other.negAirValue_);
        }
        if (other.envTemp_.Count != 0) {
          result.envTemp_.Add(other.envTemp_);
        }
        if (other.optionType_.Count != 0) {
          result.optionType_.Add(other.optionType_);
        }
        if (other.errCode_.Count != 0) {
          result.errCode_.Add(other.errCode_);
        }
        // Unknown fields of other are added to this Builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag appears. A repeated FixLevel keeps its last
      /// value, wrapped fields merge across occurrences, and list elements are appended in arrival
      /// order. Unknown fields are gathered in a builder created on first need and stored before
      /// returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that key fields by name give tag 0 and a name. The name is looked up and
          // replaced by its tag: for example, "ErrCode" is at index 6 and becomes 160.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAirStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAirStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised names go to the unknown set, and the loop moves on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is never a valid field key, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group, and control
              // returns to the caller, which reads on.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with an unexpected wire type, is
              // stored as an unknown field rather than rejected.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is field 1 as a varint, and ReadUInt32's return value becomes the presence
            // flag.
            case 8: {
              result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
              break;
            }
            // Field 2 arrives as 18 (2<<3 | 2, a packed run of varints) or as 16 (one varint per
            // tag). ReadUInt32Array receives the tag to tell the two apart and appends in either
            // case.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.inTray_);
              break;
            }
            // Field 3: 26 is the packed form and 24 the single-value form.
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.hasTray_);
              break;
            }
            // Tag 34 is field 4. The sub-builder starts from the value read so far, so a second
            // occurrence merges into the first. Assigning CylinderForeIn goes to
            // SetCylinderForeIn, which sets the presence flag.
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCylinderForeIn) {
                subBuilder.MergeFrom(CylinderForeIn);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CylinderForeIn = subBuilder.BuildPartial();
              break;
            }
            // Tag 42 is field 5, with the same merge-on-repeat handling.
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCylinderBackIn) {
                subBuilder.MergeFrom(CylinderBackIn);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CylinderBackIn = subBuilder.BuildPartial();
              break;
            }
            // Tags 50 to 130 go up in steps of 8 for fields 6 to 16, and each is handled exactly
            // like tag 34.
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeParticls) {
                subBuilder.MergeFrom(SmokeParticls);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeParticls = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeScope) {
                subBuilder.MergeFrom(SmokeScope);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeScope = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDoorState) {
                subBuilder.MergeFrom(DoorState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DoorState = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCylinderPowerState) {
                subBuilder.MergeFrom(CylinderPowerState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CylinderPowerState = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWzyAirState) {
                subBuilder.MergeFrom(WzyAirState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WzyAirState = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLowAirState) {
                subBuilder.MergeFrom(LowAirState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LowAirState = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasHighAirState) {
                subBuilder.MergeFrom(HighAirState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HighAirState = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasIsTrayTop) {
                subBuilder.MergeFrom(IsTrayTop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IsTrayTop = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAutoState) {
                subBuilder.MergeFrom(AutoState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AutoState = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLightState) {
                subBuilder.MergeFrom(LightState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LightState = subBuilder.BuildPartial();
              break;
            }
            case 130: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSprayRequest) {
                subBuilder.MergeFrom(SprayRequest);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SprayRequest = subBuilder.BuildPartial();
              break;
            }
            // Field 17: 138 is the packed form (17<<3 | 2) and 141 a single float (17<<3 | 5).
            case 138:
            case 141: {
              input.ReadFloatArray(tag, field_name, result.negAirValue_);
              break;
            }
            // Field 18: 146 is packed and 149 a single float.
            case 146:
            case 149: {
              input.ReadFloatArray(tag, field_name, result.envTemp_);
              break;
            }
            // Field 19: 154 is packed and 152 a single varint.
            case 154:
            case 152: {
              input.ReadUInt32Array(tag, field_name, result.optionType_);
              break;
            }
            // Field 20: 162 is packed and 160 a single varint.
            case 162:
            case 160: {
              input.ReadUInt32Array(tag, field_name, result.errCode_);
              break;
            }
          }
        }

        // At the normal end of input, the merged unknown fields replace the Builder's set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag from result directly, so it never triggers a copy.
      /// </summary>
      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }

      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }

      /// <summary>
      /// Copies a shared result first, then sets the value and flag; 0 still counts as set.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        PrepareBuilder();
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and value, so WriteTo omits field 1.
      /// </summary>
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the Builder's own mutable list after copy-on-write, so edits through it change
      /// this Builder directly. A reference kept past BuildPartial points at the frozen list of the
      /// built message, not at the Builder's next copy.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> InTrayList {
        get { return PrepareBuilder().inTray_; }
      }

      /// <summary>
      /// Reads from result without copying, so counting never triggers copy-on-write.
      /// </summary>
      public int InTrayCount {
        get { return result.InTrayCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetInTray(int index) {
        return result.GetInTray(index);
      }

      /// <summary>
      /// Replaces the element at index, which must already exist; AddInTray is the way to grow the
      /// list.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetInTray(int index, uint value) {
        PrepareBuilder();
        result.inTray_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddInTray(uint value) {
        PrepareBuilder();
        result.inTray_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends values in order after the existing elements rather than replacing them.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeInTray(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.inTray_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only field 2; other fields are unaffected.
      /// </summary>
      public Builder ClearInTray() {
        PrepareBuilder();
        result.inTray_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> HasTrayList {
        // Same live-list rule as InTrayList, for field 3.
        get { return PrepareBuilder().hasTray_; }
      }

      public int HasTrayCount {
        get { return result.HasTrayCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetHasTray(int index) {
        return result.GetHasTray(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHasTray(int index, uint value) {
        // index must already exist in the HasTray list.
        PrepareBuilder();
        result.hasTray_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddHasTray(uint value) {
        PrepareBuilder();
        result.hasTray_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeHasTray(scg::IEnumerable<uint> values) {
        // Appends after the current HasTray elements.
        PrepareBuilder();
        result.hasTray_.Add(values);
        return this;
      }

      public Builder ClearHasTray() {
        PrepareBuilder();
        result.hasTray_.Clear();
        return this;
      }

      public bool HasCylinderForeIn {
        get { return result.hasCylinderForeIn; }
      }

      public global::google.protobuf.UInt32Value CylinderForeIn {
        get { return result.CylinderForeIn; }
        set { SetCylinderForeIn(value); }
      }

      /// <summary>
      /// Rejects null with an exception before copying, then stores the given instance.
      /// </summary>
      public Builder SetCylinderForeIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCylinderForeIn = true;
        result.cylinderForeIn_ = value;
        return this;
      }

      /// <summary>
      /// Stores builderForValue.Build(), a finished message, rather than the builder.
      /// </summary>
      public Builder SetCylinderForeIn(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCylinderForeIn = true;
        result.cylinderForeIn_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a non-empty value is already set, copies it into a sub-builder and merges value on top,
      /// so fields set in value win; a current 5 with an incoming 7 gives 7. Otherwise value is
      /// stored as it is.
      /// </summary>
      public Builder MergeCylinderForeIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCylinderForeIn &&
            result.cylinderForeIn_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cylinderForeIn_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cylinderForeIn_).MergeFrom(value).BuildPartial();
        } else {
          result.cylinderForeIn_ = value;
        }
        result.hasCylinderForeIn = true;
        return this;
      }

      /// <summary>
      /// A null field makes CylinderForeIn read back as the shared empty value and drops field 4
      /// from the output.
      /// </summary>
      public Builder ClearCylinderForeIn() {
        PrepareBuilder();
        result.hasCylinderForeIn = false;
        result.cylinderForeIn_ = null;
        return this;
      }

      public bool HasCylinderBackIn {
        get { return result.hasCylinderBackIn; }
      }

      public global::google.protobuf.UInt32Value CylinderBackIn {
        get { return result.CylinderBackIn; }
        set { SetCylinderBackIn(value); }
      }

      public Builder SetCylinderBackIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCylinderBackIn = true;
        result.cylinderBackIn_ = value;
        return this;
      }

      public Builder SetCylinderBackIn(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCylinderBackIn = true;
        result.cylinderBackIn_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeCylinderForeIn, for field 5.
      /// </summary>
      public Builder MergeCylinderBackIn(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCylinderBackIn &&
            result.cylinderBackIn_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cylinderBackIn_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cylinderBackIn_).MergeFrom(value).BuildPartial();
        } else {
          result.cylinderBackIn_ = value;
        }
        result.hasCylinderBackIn = true;
        return this;
      }

      public Builder ClearCylinderBackIn() {
        PrepareBuilder();
        result.hasCylinderBackIn = false;
        result.cylinderBackIn_ = null;
        return this;
      }

      public bool HasSmokeParticls {
        get { return result.hasSmokeParticls; }
      }

      public global::google.protobuf.UInt32Value SmokeParticls {
        get { return result.SmokeParticls; }
        set { SetSmokeParticls(value); }
      }

      public Builder SetSmokeParticls(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeParticls = true;
        result.smokeParticls_ = value;
        return this;
      }

      public Builder SetSmokeParticls(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeParticls = true;
        result.smokeParticls_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Field 6 merges the same way; an empty current value is simply replaced.
      /// </summary>
      public Builder MergeSmokeParticls(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeParticls &&
            result.smokeParticls_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeParticls_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeParticls_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeParticls_ = value;
        }
        result.hasSmokeParticls = true;
        return this;
      }

      public Builder ClearSmokeParticls() {
        PrepareBuilder();
        result.hasSmokeParticls = false;
        result.smokeParticls_ = null;
        return this;
      }

      public bool HasSmokeScope {
        get { return result.hasSmokeScope; }
      }

      public global::google.protobuf.UInt32Value SmokeScope {
        get { return result.SmokeScope; }
        set { SetSmokeScope(value); }
      }

      public Builder SetSmokeScope(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeScope = true;
        result.smokeScope_ = value;
        return this;
      }

      public Builder SetSmokeScope(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeScope = true;
        result.smokeScope_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 7, with the same sub-builder rule.
      /// </summary>
      public Builder MergeSmokeScope(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeScope &&
            result.smokeScope_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeScope_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeScope_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeScope_ = value;
        }
        result.hasSmokeScope = true;
        return this;
      }

      public Builder ClearSmokeScope() {
        PrepareBuilder();
        result.hasSmokeScope = false;
        result.smokeScope_ = null;
        return this;
      }

      public bool HasDoorState {
        get { return result.hasDoorState; }
      }

      public global::google.protobuf.UInt32Value DoorState {
        get { return result.DoorState; }
        set { SetDoorState(value); }
      }

      public Builder SetDoorState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDoorState = true;
        result.doorState_ = value;
        return this;
      }

      public Builder SetDoorState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDoorState = true;
        result.doorState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 8; DoorState stays set afterwards, even when value is empty.
      /// </summary>
      public Builder MergeDoorState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDoorState &&
            result.doorState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.doorState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.doorState_).MergeFrom(value).BuildPartial();
        } else {
          result.doorState_ = value;
        }
        result.hasDoorState = true;
        return this;
      }

      public Builder ClearDoorState() {
        PrepareBuilder();
        result.hasDoorState = false;
        result.doorState_ = null;
        return this;
      }

      public bool HasCylinderPowerState {
        get { return result.hasCylinderPowerState; }
      }

      public global::google.protobuf.UInt32Value CylinderPowerState {
        get { return result.CylinderPowerState; }
        set { SetCylinderPowerState(value); }
      }

      public Builder SetCylinderPowerState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCylinderPowerState = true;
        result.cylinderPowerState_ = value;
        return this;
      }

      public Builder SetCylinderPowerState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCylinderPowerState = true;
        result.cylinderPowerState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 9.
      /// </summary>
      public Builder MergeCylinderPowerState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCylinderPowerState &&
            result.cylinderPowerState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cylinderPowerState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cylinderPowerState_).MergeFrom(value).BuildPartial();
        } else {
          result.cylinderPowerState_ = value;
        }
        result.hasCylinderPowerState = true;
        return this;
      }

      public Builder ClearCylinderPowerState() {
        PrepareBuilder();
        result.hasCylinderPowerState = false;
        result.cylinderPowerState_ = null;
        return this;
      }

      public bool HasWzyAirState {
        get { return result.hasWzyAirState; }
      }

      public global::google.protobuf.UInt32Value WzyAirState {
        get { return result.WzyAirState; }
        set { SetWzyAirState(value); }
      }

      public Builder SetWzyAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWzyAirState = true;
        result.wzyAirState_ = value;
        return this;
      }

      public Builder SetWzyAirState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWzyAirState = true;
        result.wzyAirState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 10.
      /// </summary>
      public Builder MergeWzyAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWzyAirState &&
            result.wzyAirState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wzyAirState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wzyAirState_).MergeFrom(value).BuildPartial();
        } else {
          result.wzyAirState_ = value;
        }
        result.hasWzyAirState = true;
        return this;
      }

      public Builder ClearWzyAirState() {
        PrepareBuilder();
        result.hasWzyAirState = false;
        result.wzyAirState_ = null;
        return this;
      }

      public bool HasLowAirState {
        get { return result.hasLowAirState; }
      }

      public global::google.protobuf.UInt32Value LowAirState {
        get { return result.LowAirState; }
        set { SetLowAirState(value); }
      }

      public Builder SetLowAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLowAirState = true;
        result.lowAirState_ = value;
        return this;
      }

      public Builder SetLowAirState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLowAirState = true;
        result.lowAirState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 11.
      /// </summary>
      public Builder MergeLowAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLowAirState &&
            result.lowAirState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.lowAirState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.lowAirState_).MergeFrom(value).BuildPartial();
        } else {
          result.lowAirState_ = value;
        }
        result.hasLowAirState = true;
        return this;
      }

      public Builder ClearLowAirState() {
        PrepareBuilder();
        result.hasLowAirState = false;
        result.lowAirState_ = null;
        return this;
      }

      public bool HasHighAirState {
        get { return result.hasHighAirState; }
      }

      public global::google.protobuf.UInt32Value HighAirState {
        get { return result.HighAirState; }
        set { SetHighAirState(value); }
      }

      public Builder SetHighAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHighAirState = true;
        result.highAirState_ = value;
        return this;
      }

      public Builder SetHighAirState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHighAirState = true;
        result.highAirState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 12.
      /// </summary>
      public Builder MergeHighAirState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHighAirState &&
            result.highAirState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.highAirState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.highAirState_).MergeFrom(value).BuildPartial();
        } else {
          result.highAirState_ = value;
        }
        result.hasHighAirState = true;
        return this;
      }

      public Builder ClearHighAirState() {
        PrepareBuilder();
        result.hasHighAirState = false;
        result.highAirState_ = null;
        return this;
      }

      public bool HasIsTrayTop {
        get { return result.hasIsTrayTop; }
      }

      public global::google.protobuf.UInt32Value IsTrayTop {
        get { return result.IsTrayTop; }
        set { SetIsTrayTop(value); }
      }

      public Builder SetIsTrayTop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIsTrayTop = true;
        result.isTrayTop_ = value;
        return this;
      }

      public Builder SetIsTrayTop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIsTrayTop = true;
        result.isTrayTop_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 13.
      /// </summary>
      public Builder MergeIsTrayTop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIsTrayTop &&
            result.isTrayTop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.isTrayTop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.isTrayTop_).MergeFrom(value).BuildPartial();
        } else {
          result.isTrayTop_ = value;
        }
        result.hasIsTrayTop = true;
        return this;
      }

      public Builder ClearIsTrayTop() {
        PrepareBuilder();
        result.hasIsTrayTop = false;
        result.isTrayTop_ = null;
        return this;
      }

      public bool HasAutoState {
        get { return result.hasAutoState; }
      }

      public global::google.protobuf.UInt32Value AutoState {
        get { return result.AutoState; }
        set { SetAutoState(value); }
      }

      public Builder SetAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoState = true;
        result.autoState_ = value;
        return this;
      }

      public Builder SetAutoState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoState = true;
        result.autoState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 14.
      /// </summary>
      public Builder MergeAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAutoState &&
            result.autoState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.autoState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.autoState_).MergeFrom(value).BuildPartial();
        } else {
          result.autoState_ = value;
        }
        result.hasAutoState = true;
        return this;
      }

      public Builder ClearAutoState() {
        PrepareBuilder();
        result.hasAutoState = false;
        result.autoState_ = null;
        return this;
      }

      public bool HasLightState {
        get { return result.hasLightState; }
      }

      public global::google.protobuf.UInt32Value LightState {
        get { return result.LightState; }
        set { SetLightState(value); }
      }

      public Builder SetLightState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLightState = true;
        result.lightState_ = value;
        return this;
      }

      public Builder SetLightState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLightState = true;
        result.lightState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 15.
      /// </summary>
      public Builder MergeLightState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLightState &&
            result.lightState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.lightState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.lightState_).MergeFrom(value).BuildPartial();
        } else {
          result.lightState_ = value;
        }
        result.hasLightState = true;
        return this;
      }

      public Builder ClearLightState() {
        PrepareBuilder();
        result.hasLightState = false;
        result.lightState_ = null;
        return this;
      }

      public bool HasSprayRequest {
        get { return result.hasSprayRequest; }
      }

      public global::google.protobuf.UInt32Value SprayRequest {
        get { return result.SprayRequest; }
        set { SetSprayRequest(value); }
      }

      public Builder SetSprayRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSprayRequest = true;
        result.sprayRequest_ = value;
        return this;
      }

      public Builder SetSprayRequest(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSprayRequest = true;
        result.sprayRequest_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge for field 16, the last wrapped field.
      /// </summary>
      public Builder MergeSprayRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSprayRequest &&
            result.sprayRequest_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.sprayRequest_ = global::google.protobuf.UInt32Value.CreateBuilder(result.sprayRequest_).MergeFrom(value).BuildPartial();
        } else {
          result.sprayRequest_ = value;
        }
        result.hasSprayRequest = true;
        return this;
      }

      /// <summary>
      /// Clearing drops field 16 from the output and makes SprayRequest read back as the shared
      /// empty value.
      /// </summary>
      public Builder ClearSprayRequest() {
        PrepareBuilder();
        result.hasSprayRequest = false;
        result.sprayRequest_ = null;
        return this;
      }

      public pbc::IPopsicleList<float> NegAirValueList {
        // Live float list after copy-on-write, like InTrayList; values are stored exactly as
        // given, NaN included.
        get { return PrepareBuilder().negAirValue_; }
      }

      public int NegAirValueCount {
        get { return result.NegAirValueCount; }
      }

      public float GetNegAirValue(int index) {
        return result.GetNegAirValue(index);
      }

      /// <summary>
      /// index must already exist in NegAirValue.
      /// </summary>
      public Builder SetNegAirValue(int index, float value) {
        PrepareBuilder();
        result.negAirValue_[index] = value;
        return this;
      }

      public Builder AddNegAirValue(float value) {
        PrepareBuilder();
        result.negAirValue_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the floats after the existing ones.
      /// </summary>
      public Builder AddRangeNegAirValue(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.negAirValue_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties field 17, so WriteTo emits nothing for it.
      /// </summary>
      public Builder ClearNegAirValue() {
        PrepareBuilder();
        result.negAirValue_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> EnvTempList {
        // Live list for field 18, under the same rules as NegAirValueList.
        get { return PrepareBuilder().envTemp_; }
      }

      public int EnvTempCount {
        get { return result.EnvTempCount; }
      }

      public float GetEnvTemp(int index) {
        return result.GetEnvTemp(index);
      }

      /// <summary>
      /// Replaces an existing EnvTemp element; the list does not grow.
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

      /// <summary>
      /// Appends the EnvTemp values in order.
      /// </summary>
      public Builder AddRangeEnvTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.envTemp_.Add(values);
        return this;
      }

      public Builder ClearEnvTemp() {
        PrepareBuilder();
        result.envTemp_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> OptionTypeList {
        // Live list for field 19.
        get { return PrepareBuilder().optionType_; }
      }

      public int OptionTypeCount {
        get { return result.OptionTypeCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetOptionType(int index) {
        return result.GetOptionType(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOptionType(int index, uint value) {
        // index must already exist in OptionType.
        PrepareBuilder();
        result.optionType_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddOptionType(uint value) {
        PrepareBuilder();
        result.optionType_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeOptionType(scg::IEnumerable<uint> values) {
        // Appends after the current OptionType elements.
        PrepareBuilder();
        result.optionType_.Add(values);
        return this;
      }

      public Builder ClearOptionType() {
        PrepareBuilder();
        result.optionType_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ErrCodeList {
        // Live list for field 20.
        get { return PrepareBuilder().errCode_; }
      }

      public int ErrCodeCount {
        get { return result.ErrCodeCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetErrCode(int index) {
        return result.GetErrCode(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetErrCode(int index, uint value) {
        // Replaces an existing ErrCode element; AddErrCode is the way to grow the list.
        PrepareBuilder();
        result.errCode_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddErrCode(uint value) {
        PrepareBuilder();
        result.errCode_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeErrCode(scg::IEnumerable<uint> values) {
        // Appends the codes in order after the existing ones.
        PrepareBuilder();
        result.errCode_.Add(values);
        return this;
      }

      public Builder ClearErrCode() {
        // Empties ErrCode only; an empty list means WriteTo emits no field 20.
        PrepareBuilder();
        result.errCode_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
