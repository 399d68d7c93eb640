/*
 * Represents a protobuf message of ten optional UInt32Value wrapper fields, with its Builder, and
 * converts it to and from the protobuf wire format. A built message is not changed afterwards. The
 * Builder shares a result instance until its first change, copies it in PrepareBuilder, and hands
 * it back out through BuildPartial. Parsing goes ParseFrom → Builder.MergeFrom(stream), which
 * sends each wire tag to a per-field branch. Serialization caches the size first, then WriteTo
 * emits the set fields in field-number order. Each field keeps a has-flag beside its value, so an
 * unset field can be told apart from one set to the wrapper's default.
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
  /// Message TProtoAirWholeStatus of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAirWholeStatus : pb::GeneratedMessage<TProtoAirWholeStatus, TProtoAirWholeStatus.Builder>, ProtoInterface {
    /// <summary>
    /// The single shared empty message, created in the static constructor. The parameterless
    /// Builder and Builder.Clear point their result at it, and MergeFrom treats a reference to it
    /// as nothing to merge.
    /// </summary>
    private static readonly TProtoAirWholeStatus defaultInstance;

    /// <summary>
    /// Field names in ordinal (alphabetical) order, because the stream parser looks a name up with
    /// Array.BinarySearch. A name placed out of order would make lookups miss. WriteTo also indexes
    /// it, e.g. index 3 is "NearFireAlarm".
    /// </summary>
    private static readonly string[] _tProtoAirWholeStatusFieldNames;

    /// <summary>
    /// Wire tags kept in the same order as the names array. Each tag is the field number times 8
    /// plus wire type 2 (length-delimited). AlarmReset is field 9, so its tag is 9*8+2 = 74. Both
    /// arrays must be reordered together.
    /// </summary>
    private static readonly uint[] _tProtoAirWholeStatusFieldTags;

    static TProtoAirWholeStatus() {
      defaultInstance = new TProtoAirWholeStatus().MakeReadOnly();
      _tProtoAirWholeStatusFieldNames = new string[] { "AlarmReset", "FixAbnormal", "Mode", "NearFireAlarm", "OnlineDetection", "SystemRun", "WholeAutoState", "WholeDoorStatus", "WholeHeart", "WholeProtect",  };
      _tProtoAirWholeStatusFieldTags = new uint[] { 74, 18, 66, 10, 82, 58, 42, 26, 34, 50,  };
      // Reads PlcStatusInfo.Descriptor only for its side effect. Touching a static member of
      // PlcStatusInfo makes the runtime run that class's static initialization now. The comparison
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, parsing or a Builder. The
    /// Builder calls it when it needs a private copy to write into.
    /// </summary>
    private TProtoAirWholeStatus() { }

    public static TProtoAirWholeStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAirWholeStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAirWholeStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor and the accessor table below both come from PlcStatusInfo, so they depend
      // on that class being initialized, as forced in the static constructor.
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAirWholeStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAirWholeStatus, TProtoAirWholeStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAirWholeStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 on the wire. With wire type 2 its tag is 1*8+2 = 10, the value the parser's first
    /// field case matches.
    /// </summary>
    public const int NearFireAlarmFieldNumber = 1;

    /// <summary>
    /// Set by the Builder whenever NearFireAlarm is assigned or merged, and cleared by
    /// ClearNearFireAlarm. Serialization and merging test this flag, not the value, to decide
    /// whether the field is present.
    /// </summary>
    private bool hasNearFireAlarm;

    /// <summary>
    /// Null while unset or after a clear. The public getter substitutes the default instance.
    /// </summary>
    private global::google.protobuf.UInt32Value nearFireAlarm_;

    public bool HasNearFireAlarm {
      get { return hasNearFireAlarm; }
    }

    public global::google.protobuf.UInt32Value NearFireAlarm {
      // Never returns null: an unset field reads as UInt32Value.DefaultInstance. Use
      // HasNearFireAlarm to tell an absent field from one holding the default wrapper.
      get { return nearFireAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, tag 2*8+2 = 18. It follows the same has-flag, nullable backing field and defaulting
    /// getter pattern as NearFireAlarm.
    /// </summary>
    public const int FixAbnormalFieldNumber = 2;

    private bool hasFixAbnormal;

    private global::google.protobuf.UInt32Value fixAbnormal_;

    public bool HasFixAbnormal {
      get { return hasFixAbnormal; }
    }

    public global::google.protobuf.UInt32Value FixAbnormal {
      get { return fixAbnormal_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, tag 3*8+2 = 26. WholeDoorStatus sits at index 7 of the sorted names array.
    /// </summary>
    public const int WholeDoorStatusFieldNumber = 3;

    private bool hasWholeDoorStatus;

    private global::google.protobuf.UInt32Value wholeDoorStatus_;

    public bool HasWholeDoorStatus {
      get { return hasWholeDoorStatus; }
    }

    public global::google.protobuf.UInt32Value WholeDoorStatus {
      get { return wholeDoorStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, tag 34, names index 8.
    /// </summary>
    public const int WholeHeartFieldNumber = 4;

    private bool hasWholeHeart;

    private global::google.protobuf.UInt32Value wholeHeart_;

    public bool HasWholeHeart {
      get { return hasWholeHeart; }
    }

    public global::google.protobuf.UInt32Value WholeHeart {
      get { return wholeHeart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, tag 42, names index 6.
    /// </summary>
    public const int WholeAutoStateFieldNumber = 5;

    private bool hasWholeAutoState;

    private global::google.protobuf.UInt32Value wholeAutoState_;

    public bool HasWholeAutoState {
      get { return hasWholeAutoState; }
    }

    public global::google.protobuf.UInt32Value WholeAutoState {
      get { return wholeAutoState_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, tag 50. WholeProtect is the last entry of the sorted names array, index 9.
    /// </summary>
    public const int WholeProtectFieldNumber = 6;

    private bool hasWholeProtect;

    private global::google.protobuf.UInt32Value wholeProtect_;

    public bool HasWholeProtect {
      get { return hasWholeProtect; }
    }

    public global::google.protobuf.UInt32Value WholeProtect {
      get { return wholeProtect_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, tag 58, names index 5.
    /// </summary>
    public const int SystemRunFieldNumber = 7;

    private bool hasSystemRun;

    private global::google.protobuf.UInt32Value systemRun_;

    public bool HasSystemRun {
      get { return hasSystemRun; }
    }

    public global::google.protobuf.UInt32Value SystemRun {
      get { return systemRun_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, tag 66, names index 2.
    /// </summary>
    public const int ModeFieldNumber = 8;

    private bool hasMode;

    private global::google.protobuf.UInt32Value mode_;

    public bool HasMode {
      get { return hasMode; }
    }

    public global::google.protobuf.UInt32Value Mode {
      get { return mode_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, tag 74. AlarmReset sorts first, so it is names index 0 even though it is the ninth
    /// field.
    /// </summary>
    public const int AlarmResetFieldNumber = 9;

    private bool hasAlarmReset;

    private global::google.protobuf.UInt32Value alarmReset_;

    public bool HasAlarmReset {
      get { return hasAlarmReset; }
    }

    public global::google.protobuf.UInt32Value AlarmReset {
      get { return alarmReset_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, tag 10*8+2 = 82, names index 4. This is the highest field number this message
    /// handles.
    /// </summary>
    public const int OnlineDetectionFieldNumber = 10;

    private bool hasOnlineDetection;

    private global::google.protobuf.UInt32Value onlineDetection_;

    public bool HasOnlineDetection {
      get { return hasOnlineDetection; }
    }

    public global::google.protobuf.UInt32Value OnlineDetection {
      get { return onlineDetection_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // Unconditionally true: no combination of set or unset fields makes this message
        // incomplete, so a builder with nothing set still counts as initialized.
        return true;
      }
    }

    /// <summary>
    /// Emits only fields whose has-flag is set, in ascending field-number order 1 through 10, each
    /// as a length-delimited sub-message.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing. The return value is ignored here, but later
      // SerializedSize calls can answer from memoizedSerializedSize.
      CalcSerializedSize();
      string[] field_names = _tProtoAirWholeStatusFieldNames;
      if (hasNearFireAlarm) {
        // field_names is alphabetical, not in field order, so each write picks its name by index:
        // NearFireAlarm is 3, FixAbnormal 1, WholeDoorStatus 7, and so on. Keep these indices in
        // step with the sorted array.
        output.WriteMessage(1, field_names[3], NearFireAlarm);
      }
      if (hasFixAbnormal) {
        output.WriteMessage(2, field_names[1], FixAbnormal);
      }
      if (hasWholeDoorStatus) {
        output.WriteMessage(3, field_names[7], WholeDoorStatus);
      }
      if (hasWholeHeart) {
        output.WriteMessage(4, field_names[8], WholeHeart);
      }
      if (hasWholeAutoState) {
        output.WriteMessage(5, field_names[6], WholeAutoState);
      }
      if (hasWholeProtect) {
        output.WriteMessage(6, field_names[9], WholeProtect);
      }
      if (hasSystemRun) {
        output.WriteMessage(7, field_names[5], SystemRun);
      }
      if (hasMode) {
        output.WriteMessage(8, field_names[2], Mode);
      }
      if (hasAlarmReset) {
        output.WriteMessage(9, field_names[0], AlarmReset);
      }
      if (hasOnlineDetection) {
        output.WriteMessage(10, field_names[4], OnlineDetection);
      }
      // Unknown fields kept from parsing are written last, after all known fields, so data this
      // code does not recognize is written back out.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. A real size is zero or more, so it cannot collide with the
    /// marker. An empty message with no unknown fields caches 0.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Returns the cached total when present and computes it only on first use.
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds ComputeMessageSize for each set field, covering tag, length prefix and nested body. It
    /// then adds the unknown fields' size and stores the total. Once stored, later calls return it
    /// without looking at the fields again.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Example: with only NearFireAlarm set, the total is that one field's message size plus the
      // unknown-field size.
      if (hasNearFireAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, NearFireAlarm);
      }
      if (hasFixAbnormal) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FixAbnormal);
      }
      if (hasWholeDoorStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, WholeDoorStatus);
      }
      if (hasWholeHeart) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, WholeHeart);
      }
      if (hasWholeAutoState) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, WholeAutoState);
      }
      if (hasWholeProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, WholeProtect);
      }
      if (hasSystemRun) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, SystemRun);
      }
      if (hasMode) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Mode);
      }
      if (hasAlarmReset) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, AlarmReset);
      }
      if (hasOnlineDetection) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, OnlineDetection);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the whole input into it, and returns
    /// the message from BuildParsed.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// extensionRegistry is handed to the builder's stream merge, which passes it to each nested
    /// ReadMessage and to ParseUnknownField.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Byte-array input follows the same builder-merge-build path as the ByteString overloads.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAirWholeStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Stream input is merged to its end, so the stream should hold exactly one message; use
    /// ParseDelimitedFrom for several in a row.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAirWholeStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Parses from a coded input stream the caller already holds, with the same merge-then-build
    /// steps.
    /// </summary>
    public static TProtoAirWholeStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAirWholeStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix before the message body, so several messages can follow each other on
    /// one stream.
    /// </summary>
    public static TProtoAirWholeStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAirWholeStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged. Read-only state is tracked by the Builder's
    /// resultIsReadOnly flag, not by anything on the message.
    /// </summary>
    private TProtoAirWholeStatus MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// A new builder starts out sharing the empty default instance.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder makes no copy
    /// unless the builder is modified.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same as ToBuilder, for a prototype passed in. The prototype itself is never written because
    /// the builder copies before its first change.
    /// </summary>
    public static Builder CreateBuilder(TProtoAirWholeStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAirWholeStatus, TProtoAirWholeStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Marking the shared default instance read-only makes the first setter go through
      /// PrepareBuilder and allocate a private result.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom instead of copying it. PrepareBuilder copies before any write, so
      /// cloneFrom keeps its values.
      /// </summary>
      internal Builder(TProtoAirWholeStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by other code: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Every mutating method calls PrepareBuilder first
      /// so such an instance is never written.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being built. Its private has-flags and backing fields are written directly by
      /// the Set, Merge and Clear methods below.
      /// </summary>
      private TProtoAirWholeStatus result;

      /// <summary>
      /// Copy-on-write step: when result is shared, it allocates a new message, clears the flag,
      /// then merges the old one in. Clearing the flag before the merge matters, because MergeFrom
      /// calls PrepareBuilder again and would otherwise recurse without end. If the old result is
      /// the default instance, the merge returns at once and the builder starts empty.
      /// </summary>
      private TProtoAirWholeStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAirWholeStatus original = result;
          result = new TProtoAirWholeStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Delegates to the message, which always reports true.
        get { return result.IsInitialized; }
      }

      protected override TProtoAirWholeStatus MessageBeingBuilt {
        // Goes through PrepareBuilder, so base-class code reaching the message this way always
        // gets the builder's private copy.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without allocating. It points back at the shared default instance
      /// and marks it read-only, so the next change starts from an empty copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the new builder as is. A private one is copied into a
      /// new builder's own result through MergeFrom, so later changes to either builder do not
      /// reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAirWholeStatus.Descriptor; }
      }

      public override TProtoAirWholeStatus DefaultInstanceForType {
        get { return TProtoAirWholeStatus.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so any later change on this builder first copies
      /// it and the returned message keeps its values. Repeated calls with no changes in between
      /// return the same instance.
      /// </summary>
      public override TProtoAirWholeStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Uses the typed merge when other is this message type. Any other message type goes to the
      /// base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAirWholeStatus) {
          return MergeFrom((TProtoAirWholeStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges only fields whose has-flag is set in other, so an absent field never overwrites a
      /// present one. Example: this builder has Mode and other has only SystemRun; afterwards both
      /// are set, and a field set in both is combined through its Merge method.
      /// </summary>
      public override Builder MergeFrom(TProtoAirWholeStatus other) {
        // Reference check only: merging the shared empty message changes nothing, so it returns
        // before PrepareBuilder and avoids a needless copy.
        if (other == TProtoAirWholeStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasNearFireAlarm) {
          MergeNearFireAlarm(other.NearFireAlarm);
        }
        if (other.HasFixAbnormal) {
          MergeFixAbnormal(other.FixAbnormal);
        }
        if (other.HasWholeDoorStatus) {
          MergeWholeDoorStatus(other.WholeDoorStatus);
        }
        if (other.HasWholeHeart) {
          MergeWholeHeart(other.WholeHeart);
        }
        if (other.HasWholeAutoState) {
          MergeWholeAutoState(other.WholeAutoState);
        }
        if (other.HasWholeProtect) {
          MergeWholeProtect(other.WholeProtect);
        }
        if (other.HasSystemRun) {
          MergeSystemRun(other.SystemRun);
        }
        if (other.HasMode) {
          MergeMode(other.Mode);
        }
        if (other.HasAlarmReset) {
          MergeAlarmReset(other.AlarmReset);
        }
        if (other.HasOnlineDetection) {
          MergeOnlineDetection(other.OnlineDetection);
        }
        // Unknown fields of other are combined with this builder's, so they are not lost when
        // messages are merged.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Without a registry, stream parsing uses ExtensionRegistry.Empty.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of input. Each known tag is a
      /// length-delimited UInt32Value read into a sub-builder; anything else is kept as an unknown
      /// field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded with the fields already stored. It is written back to
        // UnknownFields only at the end or on an end-group tag, so if nothing unknown arrives,
        // UnknownFields is untouched.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // looked up in the sorted names array and turned into its tag: "Mode" is found at index
          // 2 and becomes tag 66, reaching the Mode case. An unmatched name is stored as an
          // unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAirWholeStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAirWholeStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag not resolved from a name is not a valid wire tag, so parsing stops with
              // an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. The loop stops early
              // and saves the collected unknown fields first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including field numbers this code does not handle, is kept in
              // unknownFields rather than dropped, so WriteTo can emit it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // If NearFireAlarm is already set, from earlier in this input or a prior merge, the
            // new occurrence is merged onto the old value instead of replacing it. Assigning
            // through the property calls SetNearFireAlarm, which also sets the has-flag.
            case 10: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // result is the builder's private copy here, since PrepareBuilder ran at the start
              // of this method.
              if (result.hasNearFireAlarm) {
                subBuilder.MergeFrom(NearFireAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NearFireAlarm = subBuilder.BuildPartial();
              break;
            }
            // Tag 18 is FixAbnormal, field 2, with the same read-merge-assign steps as tag 10.
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixAbnormal) {
                subBuilder.MergeFrom(FixAbnormal);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixAbnormal = subBuilder.BuildPartial();
              break;
            }
            // Tag 26 is WholeDoorStatus, field 3.
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeDoorStatus) {
                subBuilder.MergeFrom(WholeDoorStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeDoorStatus = subBuilder.BuildPartial();
              break;
            }
            // Tag 34 is WholeHeart, field 4.
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeHeart) {
                subBuilder.MergeFrom(WholeHeart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeHeart = subBuilder.BuildPartial();
              break;
            }
            // Tag 42 is WholeAutoState, field 5.
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeAutoState) {
                subBuilder.MergeFrom(WholeAutoState);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeAutoState = subBuilder.BuildPartial();
              break;
            }
            // Tag 50 is WholeProtect, field 6.
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeProtect) {
                subBuilder.MergeFrom(WholeProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeProtect = subBuilder.BuildPartial();
              break;
            }
            // Tag 58 is SystemRun, field 7.
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSystemRun) {
                subBuilder.MergeFrom(SystemRun);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SystemRun = subBuilder.BuildPartial();
              break;
            }
            // Tag 66 is Mode, field 8. It is also reached from the name "Mode" through the lookup
            // above.
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMode) {
                subBuilder.MergeFrom(Mode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Mode = subBuilder.BuildPartial();
              break;
            }
            // Tag 74 is AlarmReset, field 9.
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAlarmReset) {
                subBuilder.MergeFrom(AlarmReset);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AlarmReset = subBuilder.BuildPartial();
              break;
            }
            // Tag 82 is OnlineDetection, field 10, the last field case.
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasOnlineDetection) {
                subBuilder.MergeFrom(OnlineDetection);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              OnlineDetection = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields collected during the loop replace UnknownFields in one step after the
        // input is used up.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasNearFireAlarm {
        // Reads the flag on result directly, even while result is shared, since reading needs no
        // private copy.
        get { return result.hasNearFireAlarm; }
      }

      /// <summary>
      /// The getter returns the default instance when unset. The setter goes through
      /// SetNearFireAlarm, so assigning null throws.
      /// </summary>
      public global::google.protobuf.UInt32Value NearFireAlarm {
        get { return result.NearFireAlarm; }
        set { SetNearFireAlarm(value); }
      }

      /// <summary>
      /// Replaces any existing value outright, unlike MergeNearFireAlarm. A null value throws
      /// before the builder is touched, and the return of this allows chained calls.
      /// </summary>
      public Builder SetNearFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNearFireAlarm = true;
        result.nearFireAlarm_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns at the time of this call and marks
      /// the field present.
      /// </summary>
      public Builder SetNearFireAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNearFireAlarm = true;
        result.nearFireAlarm_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When the field already holds a value other than the default instance (tested by
      /// reference), the two are combined through a UInt32Value builder seeded with the existing
      /// one. Otherwise value is stored as is. The field ends up marked present either way.
      /// </summary>
      public Builder MergeNearFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNearFireAlarm &&
            result.nearFireAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.nearFireAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.nearFireAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.nearFireAlarm_ = value;
        }
        result.hasNearFireAlarm = true;
        return this;
      }

      /// <summary>
      /// Nulls the backing field, so the getter falls back to the default instance and the field
      /// drops out of WriteTo and the size sum.
      /// </summary>
      public Builder ClearNearFireAlarm() {
        PrepareBuilder();
        result.hasNearFireAlarm = false;
        result.nearFireAlarm_ = null;
        return this;
      }

      public bool HasFixAbnormal {
        get { return result.hasFixAbnormal; }
      }

      public global::google.protobuf.UInt32Value FixAbnormal {
        get { return result.FixAbnormal; }
        set { SetFixAbnormal(value); }
      }

      /// <summary>
      /// Same rules as SetNearFireAlarm, for field 2. A null value throws and leaves the builder
      /// unchanged.
      /// </summary>
      public Builder SetFixAbnormal(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnormal = true;
        result.fixAbnormal_ = value;
        return this;
      }

      public Builder SetFixAbnormal(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnormal = true;
        result.fixAbnormal_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeNearFireAlarm. MergeFrom(TProtoAirWholeStatus) calls this when the
      /// other message has FixAbnormal set.
      /// </summary>
      public Builder MergeFixAbnormal(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnormal &&
            result.fixAbnormal_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnormal_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnormal_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnormal_ = value;
        }
        result.hasFixAbnormal = true;
        return this;
      }

      /// <summary>
      /// Marks FixAbnormal absent, so its tag 18 is no longer written.
      /// </summary>
      public Builder ClearFixAbnormal() {
        PrepareBuilder();
        result.hasFixAbnormal = false;
        result.fixAbnormal_ = null;
        return this;
      }

      public bool HasWholeDoorStatus {
        get { return result.hasWholeDoorStatus; }
      }

      public global::google.protobuf.UInt32Value WholeDoorStatus {
        get { return result.WholeDoorStatus; }
        set { SetWholeDoorStatus(value); }
      }

      /// <summary>
      /// Replaces WholeDoorStatus outright. Use MergeWholeDoorStatus to combine with an existing
      /// value instead.
      /// </summary>
      public Builder SetWholeDoorStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeDoorStatus = true;
        result.wholeDoorStatus_ = value;
        return this;
      }

      public Builder SetWholeDoorStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeDoorStatus = true;
        result.wholeDoorStatus_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default WholeDoorStatus, or else just stores value.
      /// </summary>
      public Builder MergeWholeDoorStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeDoorStatus &&
            result.wholeDoorStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeDoorStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeDoorStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeDoorStatus_ = value;
        }
        result.hasWholeDoorStatus = true;
        return this;
      }

      /// <summary>
      /// After this, HasWholeDoorStatus is false and the getter returns the default instance.
      /// </summary>
      public Builder ClearWholeDoorStatus() {
        PrepareBuilder();
        result.hasWholeDoorStatus = false;
        result.wholeDoorStatus_ = null;
        return this;
      }

      public bool HasWholeHeart {
        get { return result.hasWholeHeart; }
      }

      public global::google.protobuf.UInt32Value WholeHeart {
        get { return result.WholeHeart; }
        set { SetWholeHeart(value); }
      }

      /// <summary>
      /// Replaces WholeHeart. PrepareBuilder runs after the null check, so a rejected call does not
      /// trigger a copy.
      /// </summary>
      public Builder SetWholeHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeHeart = true;
        result.wholeHeart_ = value;
        return this;
      }

      public Builder SetWholeHeart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeHeart = true;
        result.wholeHeart_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge rule for WholeHeart, matching the one MergeFrom applies per field.
      /// </summary>
      public Builder MergeWholeHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeHeart &&
            result.wholeHeart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeHeart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeHeart_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeHeart_ = value;
        }
        result.hasWholeHeart = true;
        return this;
      }

      /// <summary>
      /// Clearing an unset field is harmless: the flag stays false and the value null.
      /// </summary>
      public Builder ClearWholeHeart() {
        PrepareBuilder();
        result.hasWholeHeart = false;
        result.wholeHeart_ = null;
        return this;
      }

      public bool HasWholeAutoState {
        get { return result.hasWholeAutoState; }
      }

      public global::google.protobuf.UInt32Value WholeAutoState {
        get { return result.WholeAutoState; }
        set { SetWholeAutoState(value); }
      }

      /// <summary>
      /// Replaces WholeAutoState and marks it present.
      /// </summary>
      public Builder SetWholeAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeAutoState = true;
        result.wholeAutoState_ = value;
        return this;
      }

      public Builder SetWholeAutoState(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeAutoState = true;
        result.wholeAutoState_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default WholeAutoState, otherwise stores value.
      /// </summary>
      public Builder MergeWholeAutoState(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeAutoState &&
            result.wholeAutoState_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeAutoState_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeAutoState_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeAutoState_ = value;
        }
        result.hasWholeAutoState = true;
        return this;
      }

      /// <summary>
      /// Removes WholeAutoState from the message and from its serialized size.
      /// </summary>
      public Builder ClearWholeAutoState() {
        PrepareBuilder();
        result.hasWholeAutoState = false;
        result.wholeAutoState_ = null;
        return this;
      }

      public bool HasWholeProtect {
        get { return result.hasWholeProtect; }
      }

      public global::google.protobuf.UInt32Value WholeProtect {
        get { return result.WholeProtect; }
        set { SetWholeProtect(value); }
      }

      /// <summary>
      /// Replaces WholeProtect; null throws.
      /// </summary>
      public Builder SetWholeProtect(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeProtect = true;
        result.wholeProtect_ = value;
        return this;
      }

      public Builder SetWholeProtect(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeProtect = true;
        result.wholeProtect_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge rule for WholeProtect, field 6.
      /// </summary>
      public Builder MergeWholeProtect(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeProtect &&
            result.wholeProtect_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeProtect_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeProtect_ = value;
        }
        result.hasWholeProtect = true;
        return this;
      }

      /// <summary>
      /// Marks WholeProtect absent so tag 50 is no longer written.
      /// </summary>
      public Builder ClearWholeProtect() {
        PrepareBuilder();
        result.hasWholeProtect = false;
        result.wholeProtect_ = null;
        return this;
      }

      public bool HasSystemRun {
        get { return result.hasSystemRun; }
      }

      public global::google.protobuf.UInt32Value SystemRun {
        get { return result.SystemRun; }
        set { SetSystemRun(value); }
      }

      /// <summary>
      /// Replaces SystemRun and marks it present.
      /// </summary>
      public Builder SetSystemRun(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSystemRun = true;
        result.systemRun_ = value;
        return this;
      }

      public Builder SetSystemRun(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSystemRun = true;
        result.systemRun_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default SystemRun, otherwise stores value.
      /// </summary>
      public Builder MergeSystemRun(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSystemRun &&
            result.systemRun_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.systemRun_ = global::google.protobuf.UInt32Value.CreateBuilder(result.systemRun_).MergeFrom(value).BuildPartial();
        } else {
          result.systemRun_ = value;
        }
        result.hasSystemRun = true;
        return this;
      }

      /// <summary>
      /// After this, HasSystemRun is false and SystemRun reads as the default instance.
      /// </summary>
      public Builder ClearSystemRun() {
        PrepareBuilder();
        result.hasSystemRun = false;
        result.systemRun_ = null;
        return this;
      }

      public bool HasMode {
        get { return result.hasMode; }
      }

      public global::google.protobuf.UInt32Value Mode {
        get { return result.Mode; }
        set { SetMode(value); }
      }

      /// <summary>
      /// Replaces Mode, field 8, and marks it present.
      /// </summary>
      public Builder SetMode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMode = true;
        result.mode_ = value;
        return this;
      }

      public Builder SetMode(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMode = true;
        result.mode_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge rule for Mode. A current value that is the default instance is replaced rather than
      /// merged.
      /// </summary>
      public Builder MergeMode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMode &&
            result.mode_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.mode_ = global::google.protobuf.UInt32Value.CreateBuilder(result.mode_).MergeFrom(value).BuildPartial();
        } else {
          result.mode_ = value;
        }
        result.hasMode = true;
        return this;
      }

      /// <summary>
      /// Marks Mode absent so tag 66 is no longer written.
      /// </summary>
      public Builder ClearMode() {
        PrepareBuilder();
        result.hasMode = false;
        result.mode_ = null;
        return this;
      }

      public bool HasAlarmReset {
        get { return result.hasAlarmReset; }
      }

      public global::google.protobuf.UInt32Value AlarmReset {
        get { return result.AlarmReset; }
        set { SetAlarmReset(value); }
      }

      /// <summary>
      /// Replaces AlarmReset, field 9; null throws.
      /// </summary>
      public Builder SetAlarmReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAlarmReset = true;
        result.alarmReset_ = value;
        return this;
      }

      public Builder SetAlarmReset(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAlarmReset = true;
        result.alarmReset_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default AlarmReset, otherwise stores value.
      /// </summary>
      public Builder MergeAlarmReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAlarmReset &&
            result.alarmReset_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.alarmReset_ = global::google.protobuf.UInt32Value.CreateBuilder(result.alarmReset_).MergeFrom(value).BuildPartial();
        } else {
          result.alarmReset_ = value;
        }
        result.hasAlarmReset = true;
        return this;
      }

      /// <summary>
      /// Removes AlarmReset from the message and from its serialized size.
      /// </summary>
      public Builder ClearAlarmReset() {
        PrepareBuilder();
        result.hasAlarmReset = false;
        result.alarmReset_ = null;
        return this;
      }

      public bool HasOnlineDetection {
        get { return result.hasOnlineDetection; }
      }

      public global::google.protobuf.UInt32Value OnlineDetection {
        get { return result.OnlineDetection; }
        set { SetOnlineDetection(value); }
      }

      /// <summary>
      /// Replaces OnlineDetection, field 10, and marks it present.
      /// </summary>
      public Builder SetOnlineDetection(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOnlineDetection = true;
        result.onlineDetection_ = value;
        return this;
      }

      public Builder SetOnlineDetection(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasOnlineDetection = true;
        result.onlineDetection_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge rule for OnlineDetection, applied by MergeFrom when the other message has it set.
      /// </summary>
      public Builder MergeOnlineDetection(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasOnlineDetection &&
            result.onlineDetection_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.onlineDetection_ = global::google.protobuf.UInt32Value.CreateBuilder(result.onlineDetection_).MergeFrom(value).BuildPartial();
        } else {
          result.onlineDetection_ = value;
        }
        result.hasOnlineDetection = true;
        return this;
      }

      /// <summary>
      /// After this, HasOnlineDetection is false and tag 82 is left out of WriteTo.
      /// </summary>
      public Builder ClearOnlineDetection() {
        PrepareBuilder();
        result.hasOnlineDetection = false;
        result.onlineDetection_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
