/*
 * Holds an immutable protocol buffer message and converts it to and from the wire format. It
 * carries one unsigned count, eight FloatValue wrappers, a repeated TStepThrowParam list and two
 * nested messages. Instances come from the nested Builder, which shares a frozen message until the
 * first change, copies it in PrepareBuilder, and freezes it again in BuildPartial. Parsing runs
 * from ParseFrom through CreateBuilder and Builder.MergeFrom(input) to BuildParsed; writing runs
 * WriteTo after CalcSerializedSize has cached the size. Each singular field pairs a has-flag with
 * a backing field, and every write, size and merge path checks that flag rather than the value.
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
  /// Message TProtoStepGlobalProtect of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepGlobalProtect : pb::GeneratedMessage<TProtoStepGlobalProtect, TProtoStepGlobalProtect.Builder>, ProtoInterface {
    /// <summary>
    /// Shared frozen empty message, created once in the static constructor. New Builders and Clear
    /// point at it instead of allocating, and MergeFrom skips any argument that is this same
    /// reference.
    /// </summary>
    private static readonly TProtoStepGlobalProtect defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which Array.BinarySearch in Builder.MergeFrom requires.
    /// WriteTo looks names up by index into this array, so index 11 is ValidAuxChlCount even though
    /// that is field 1.
    /// </summary>
    private static readonly string[] _tProtoStepGlobalProtectFieldNames;

    /// <summary>
    /// Wire tags parallel to the names array, each (field number &lt;&lt; 3) | wire type.
    /// ValidAuxChlCount is field 1 as a varint, giving 8; TempUpper is field 2, length-delimited,
    /// giving 18; CycleStatics is field 12, giving 98. Adding or renaming a field means keeping
    /// both arrays aligned and the names sorted.
    /// </summary>
    private static readonly uint[] _tProtoStepGlobalProtectFieldTags;

    static TProtoStepGlobalProtect() {
      // MakeReadOnly freezes the empty ThrowParam list, so nothing can be appended to the shared
      // default.
      defaultInstance = new TProtoStepGlobalProtect().MakeReadOnly();
      _tProtoStepGlobalProtectFieldNames = new string[] { "CycleStatics", "ExternalDevMapInfo", "FreeCurrH", "FreeCurrL", "ScramVoltLower", "ScramVoltUpper", "TempEarlyWarning", "TempLower", "TempUpper", "TempWarning", "ThrowParam", "ValidAuxChlCount",  };
      _tProtoStepGlobalProtectFieldTags = new uint[] { 98, 90, 66, 74, 42, 34, 50, 26, 18, 58, 82, 8,  };
      // Reading StepInfo.Descriptor runs StepInfo's static initialization before Descriptor and
      // InternalFieldAccessors below read its descriptor fields. The comparison result itself is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor, PrepareBuilder and the parsing
    /// path, all of which go through the Builder.
    /// </summary>
    private TProtoStepGlobalProtect() { }

    public static TProtoStepGlobalProtect DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepGlobalProtect DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepGlobalProtect ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below are both held by StepInfo, and reflection-based
    /// operations on this message rely on them.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepGlobalProtect, TProtoStepGlobalProtect.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable; }
    }

    /// <summary>
    /// The field number constants match the switch cases in Builder.MergeFrom after shifting left
    /// by 3 and adding the wire type, for example 1 becomes 8.
    /// </summary>
    public const int ValidAuxChlCountFieldNumber = 1;

    /// <summary>
    /// Presence flag that only the Builder or parsing sets. Because WriteTo checks it rather than
    /// the value, an explicitly set 0 is still written while an unset field is skipped.
    /// </summary>
    private bool hasValidAuxChlCount;

    private uint validAuxChlCount_ = 0;

    public bool HasValidAuxChlCount {
      get { return hasValidAuxChlCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint ValidAuxChlCount {
      get { return validAuxChlCount_; }
    }

    public const int TempUpperFieldNumber = 2;

    private bool hasTempUpper;

    /// <summary>
    /// Null until set. The getter substitutes FloatValue.DefaultInstance so callers never see null,
    /// and HasTempUpper is the only way to tell an unset field from an empty value.
    /// </summary>
    private global::google.protobuf.FloatValue tempUpper_;

    public bool HasTempUpper {
      get { return hasTempUpper; }
    }

    public global::google.protobuf.FloatValue TempUpper {
      get { return tempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempLowerFieldNumber = 3;

    private bool hasTempLower;

    /// <summary>
    /// Same null-until-set pattern as tempUpper_; on the wire it uses tag 26 (3 &lt;&lt; 3 | 2).
    /// </summary>
    private global::google.protobuf.FloatValue tempLower_;

    public bool HasTempLower {
      get { return hasTempLower; }
    }

    public global::google.protobuf.FloatValue TempLower {
      get { return tempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ScramVoltUpperFieldNumber = 4;

    private bool hasScramVoltUpper;

    /// <summary>
    /// Null until set, read back as FloatValue.DefaultInstance; tag 34 on the wire.
    /// </summary>
    private global::google.protobuf.FloatValue scramVoltUpper_;

    public bool HasScramVoltUpper {
      get { return hasScramVoltUpper; }
    }

    public global::google.protobuf.FloatValue ScramVoltUpper {
      get { return scramVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ScramVoltLowerFieldNumber = 5;

    private bool hasScramVoltLower;

    /// <summary>
    /// Null until set, read back as FloatValue.DefaultInstance; tag 42 on the wire.
    /// </summary>
    private global::google.protobuf.FloatValue scramVoltLower_;

    public bool HasScramVoltLower {
      get { return hasScramVoltLower; }
    }

    public global::google.protobuf.FloatValue ScramVoltLower {
      get { return scramVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempEarlyWarningFieldNumber = 6;

    private bool hasTempEarlyWarning;

    /// <summary>
    /// Null until set, read back as FloatValue.DefaultInstance; tag 50 on the wire.
    /// </summary>
    private global::google.protobuf.FloatValue tempEarlyWarning_;

    public bool HasTempEarlyWarning {
      get { return hasTempEarlyWarning; }
    }

    public global::google.protobuf.FloatValue TempEarlyWarning {
      get { return tempEarlyWarning_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempWarningFieldNumber = 7;

    private bool hasTempWarning;

    /// <summary>
    /// Null until set, read back as FloatValue.DefaultInstance; tag 58 on the wire.
    /// </summary>
    private global::google.protobuf.FloatValue tempWarning_;

    public bool HasTempWarning {
      get { return hasTempWarning; }
    }

    public global::google.protobuf.FloatValue TempWarning {
      get { return tempWarning_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FreeCurrHFieldNumber = 8;

    private bool hasFreeCurrH;

    /// <summary>
    /// Null until set, read back as FloatValue.DefaultInstance; tag 66 on the wire.
    /// </summary>
    private global::google.protobuf.FloatValue freeCurrH_;

    public bool HasFreeCurrH {
      get { return hasFreeCurrH; }
    }

    public global::google.protobuf.FloatValue FreeCurrH {
      get { return freeCurrH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FreeCurrLFieldNumber = 9;

    private bool hasFreeCurrL;

    /// <summary>
    /// Null until set, read back as FloatValue.DefaultInstance; tag 74 on the wire.
    /// </summary>
    private global::google.protobuf.FloatValue freeCurrL_;

    public bool HasFreeCurrL {
      get { return hasFreeCurrL; }
    }

    public global::google.protobuf.FloatValue FreeCurrL {
      get { return freeCurrL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ThrowParamFieldNumber = 10;

    /// <summary>
    /// Repeated field with no presence flag, so an empty list means absent. MakeReadOnly freezes
    /// the list once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TStepThrowParam> throwParam_ = new pbc::PopsicleList<global::BTSPLUS.TStepThrowParam>();

    public scg::IList<global::BTSPLUS.TStepThrowParam> ThrowParamList {
      // Readers get a read-only view, so a built message cannot be changed through it. The
      // Builder's ThrowParamList hands out the mutable list instead.
      get { return pbc::Lists.AsReadOnly(throwParam_); }
    }

    public int ThrowParamCount {
      get { return throwParam_.Count; }
    }

    public global::BTSPLUS.TStepThrowParam GetThrowParam(int index) {
      // Indexes straight into the stored list, without going through the read-only wrapper.
      return throwParam_[index];
    }

    public const int ExternalDevMapInfoFieldNumber = 11;

    private bool hasExternalDevMapInfo;

    /// <summary>
    /// Null until set. The getter falls back to TExternalDevMapInfo.DefaultInstance; tag 90 on the
    /// wire.
    /// </summary>
    private global::BTSPLUS.TExternalDevMapInfo externalDevMapInfo_;

    public bool HasExternalDevMapInfo {
      get { return hasExternalDevMapInfo; }
    }

    public global::BTSPLUS.TExternalDevMapInfo ExternalDevMapInfo {
      get { return externalDevMapInfo_ ?? global::BTSPLUS.TExternalDevMapInfo.DefaultInstance; }
    }

    public const int CycleStaticsFieldNumber = 12;

    private bool hasCycleStatics;

    /// <summary>
    /// Null until set. The getter falls back to TCycleStatistics.DefaultInstance; tag 98 on the
    /// wire.
    /// </summary>
    private global::BTSPLUS.TCycleStatistics cycleStatics_;

    public bool HasCycleStatics {
      get { return hasCycleStatics; }
    }

    public global::BTSPLUS.TCycleStatistics CycleStatics {
      get { return cycleStatics_ ?? global::BTSPLUS.TCycleStatistics.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // Always true here, whichever fields are set, so BuildParsed and the Builder's
        // IsInitialized never report a missing field for this message.
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in ascending field number, then any unknown fields kept from parsing.
    /// Data this class does not recognise therefore survives a parse-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing. The returned value is not used here, but
      // later SerializedSize reads hit the cache.
      CalcSerializedSize();
      string[] field_names = _tProtoStepGlobalProtectFieldNames;
      if (hasValidAuxChlCount) {
        // The name index comes from the sorted names array, not from the field number: field 1
        // sits at index 11.
        output.WriteUInt32(1, field_names[11], ValidAuxChlCount);
      }
      if (hasTempUpper) {
        output.WriteMessage(2, field_names[8], TempUpper);
      }
      if (hasTempLower) {
        output.WriteMessage(3, field_names[7], TempLower);
      }
      if (hasScramVoltUpper) {
        output.WriteMessage(4, field_names[5], ScramVoltUpper);
      }
      if (hasScramVoltLower) {
        output.WriteMessage(5, field_names[4], ScramVoltLower);
      }
      if (hasTempEarlyWarning) {
        output.WriteMessage(6, field_names[6], TempEarlyWarning);
      }
      if (hasTempWarning) {
        output.WriteMessage(7, field_names[9], TempWarning);
      }
      if (hasFreeCurrH) {
        output.WriteMessage(8, field_names[2], FreeCurrH);
      }
      if (hasFreeCurrL) {
        output.WriteMessage(9, field_names[3], FreeCurrL);
      }
      // Uses Count instead of a presence flag, so an empty list writes nothing at all.
      if (throwParam_.Count > 0) {
        output.WriteMessageArray(10, field_names[10], throwParam_);
      }
      if (hasExternalDevMapInfo) {
        output.WriteMessage(11, field_names[1], ExternalDevMapInfo);
      }
      if (hasCycleStatics) {
        output.WriteMessage(12, field_names[0], CycleStatics);
      }
      // Unknown fields always go last, after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; a real size is never negative, so the sentinel cannot clash
    /// with a result.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Returns the cached total when there is one; otherwise CalcSerializedSize computes and
        // stores it.
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds tag bytes plus payload bytes for every present field. For example, ValidAuxChlCount =
    /// 300 costs 1 tag byte plus 2 varint bytes, so 3 in total. The sum is cached on first call and
    /// never recomputed, which relies on the message not changing afterwards.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // A second call returns the cached value without walking the fields again.
      if (size != -1) return size;

      size = 0;
      if (hasValidAuxChlCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ValidAuxChlCount);
      }
      if (hasTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, TempUpper);
      }
      if (hasTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, TempLower);
      }
      if (hasScramVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ScramVoltUpper);
      }
      if (hasScramVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, ScramVoltLower);
      }
      if (hasTempEarlyWarning) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, TempEarlyWarning);
      }
      if (hasTempWarning) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, TempWarning);
      }
      if (hasFreeCurrH) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, FreeCurrH);
      }
      if (hasFreeCurrL) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, FreeCurrL);
      }
      // Each element is sized with its own tag and length prefix, so three elements cost three
      // tags. This matches WriteMessageArray emitting them one by one.
      foreach (global::BTSPLUS.TStepThrowParam element in ThrowParamList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      if (hasExternalDevMapInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, ExternalDevMapInfo);
      }
      if (hasCycleStatics) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, CycleStatics);
      }
      // Unknown fields count toward the size too, because WriteTo emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder merges the input into an empty
    /// message, and BuildParsed freezes the result. The overloads with a registry pass it down to
    /// nested reads.
    /// </summary>
    public static TProtoStepGlobalProtect ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix, then exactly that many bytes, so several messages can be read
    /// one after another from the same stream.
    /// </summary>
    public static TProtoStepGlobalProtect ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepGlobalProtect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes only the list; the other fields have no setters on the message itself. Returns this
    /// so the static constructor and BuildPartial can chain the call.
    /// </summary>
    private TProtoStepGlobalProtect MakeReadOnly() {
      throwParam_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message and copies it only on its first change, so this instance
    /// stays untouched.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same sharing as ToBuilder: the prototype is not copied until the Builder is first changed.
    /// </summary>
    public static Builder CreateBuilder(TProtoStepGlobalProtect prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepGlobalProtect, TProtoStepGlobalProtect.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing DefaultInstance; nothing is allocated until the first change calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message. Because resultIsReadOnly is true, the first change copies it, so
      /// the prototype is never modified.
      /// </summary>
      internal Builder(TProtoStepGlobalProtect cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with someone else: DefaultInstance, a prototype, or a
      /// message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message under construction. Builder setters write into its private fields directly
      /// once PrepareBuilder has made it private to this builder.
      /// </summary>
      private TProtoStepGlobalProtect result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. It swaps in a new empty message and
      /// copies the old one into it through MergeFrom. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder again; clearing it afterwards would recurse without end.
      /// </summary>
      private TProtoStepGlobalProtect PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepGlobalProtect original = result;
          result = new TProtoStepGlobalProtect();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class operations that change the message go through this property, so they also
      /// trigger the copy.
      /// </summary>
      protected override TProtoStepGlobalProtect MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all content by pointing back at the shared empty message, without allocating; the
      /// next change copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied through MergeFrom into
      /// a new builder, so later changes to either builder do not show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepGlobalProtect.Descriptor; }
      }

      public override TProtoStepGlobalProtect DefaultInstanceForType {
        get { return TProtoStepGlobalProtect.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and returns it without checking IsInitialized. Later changes through this
      /// builder copy first, so the returned message stays as it was. Calling it twice with no
      /// change in between returns the same instance.
      /// </summary>
      public override TProtoStepGlobalProtect BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the typed fast path below; any other IMessage is merged by the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepGlobalProtect) {
          return MergeFrom((TProtoStepGlobalProtect) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars from other overwrite, message fields merge recursively, list elements are appended
      /// and unknown fields are combined. For example, ValidAuxChlCount 5 merged with other's 7
      /// gives 7, and ThrowParam [a] merged with other's [b, c] gives [a, b, c].
      /// </summary>
      public override Builder MergeFrom(TProtoStepGlobalProtect other) {
        // A reference check only. It avoids the copy PrepareBuilder would make; an empty message
        // that is a different instance still runs the steps below.
        if (other == TProtoStepGlobalProtect.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValidAuxChlCount) {
          ValidAuxChlCount = other.ValidAuxChlCount;
        }
        if (other.HasTempUpper) {
          MergeTempUpper(other.TempUpper);
        }
        if (other.HasTempLower) {
          MergeTempLower(other.TempLower);
        }
        if (other.HasScramVoltUpper) {
          MergeScramVoltUpper(other.ScramVoltUpper);
        }
        if (other.HasScramVoltLower) {
          MergeScramVoltLower(other.ScramVoltLower);
        }
        if (other.HasTempEarlyWarning) {
          MergeTempEarlyWarning(other.TempEarlyWarning);
        }
        if (other.HasTempWarning) {
          MergeTempWarning(other.TempWarning);
        }
        if (other.HasFreeCurrH) {
          MergeFreeCurrH(other.FreeCurrH);
        }
        if (other.HasFreeCurrL) {
          MergeFreeCurrL(other.FreeCurrL);
        }
        // Appends rather than replaces, so merging the same message twice duplicates its elements.
        if (other.throwParam_.Count != 0) {
          result.throwParam_.Add(other.throwParam_);
        }
        if (other.HasExternalDevMapInfo) {
          MergeExternalDevMapInfo(other.ExternalDevMapInfo);
        }
        if (other.HasCycleStatics) {
          MergeCycleStatics(other.CycleStatics);
        }
        // Unknown fields from other are combined with those already held, not substituted for
        // them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, dispatching on the full tag
      /// value. Fields may come in any order and may repeat. A repeated scalar keeps the last
      /// value, and a repeated message field merges into what was read before.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field shows up, and seeded from the current
        // UnknownFields so unknown data from earlier merges is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that identifies fields by name. The name is
          // mapped to its binary tag through the sorted names array, so the switch below handles
          // both forms. For example, "TempLower" is found at index 7 and gives tag 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepGlobalProtectFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepGlobalProtectFieldTags[field_ordinal];
            else {
              // An unrecognised name is still kept, as an unknown field under that name, and the
              // loop moves on without entering the switch.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not a valid field, so parsing stops with an
              // exception. Fields merged before this point stay in the builder.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message. Any collected unknown fields are saved before
              // returning, because the normal exit at the bottom is skipped.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with an unexpected wire type, is
              // kept as an unknown field so WriteTo emits it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 writes straight into the backing field, and its bool result becomes the
              // presence flag.
              result.hasValidAuxChlCount = input.ReadUInt32(ref result.validAuxChlCount_);
              break;
            }
            case 18: {
              // Starts from the value already read, if any, so a second occurrence of tag 18
              // merges into the first. The result is stored through the TempUpper setter, which
              // calls SetTempUpper.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempUpper) {
                subBuilder.MergeFrom(TempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempUpper = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Same merge-then-store as tag 18, for field 3 (26 = 3 << 3 | 2).
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempLower) {
                subBuilder.MergeFrom(TempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempLower = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Same merge-then-store as tag 18, for field 4 (34 = 4 << 3 | 2).
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasScramVoltUpper) {
                subBuilder.MergeFrom(ScramVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScramVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Same merge-then-store as tag 18, for field 5 (42 = 5 << 3 | 2).
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasScramVoltLower) {
                subBuilder.MergeFrom(ScramVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScramVoltLower = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              // Same merge-then-store as tag 18, for field 6 (50 = 6 << 3 | 2).
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempEarlyWarning) {
                subBuilder.MergeFrom(TempEarlyWarning);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempEarlyWarning = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              // Same merge-then-store as tag 18, for field 7 (58 = 7 << 3 | 2).
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempWarning) {
                subBuilder.MergeFrom(TempWarning);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempWarning = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              // Same merge-then-store as tag 18, for field 8 (66 = 8 << 3 | 2).
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFreeCurrH) {
                subBuilder.MergeFrom(FreeCurrH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurrH = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              // Same merge-then-store as tag 18, for field 9 (74 = 9 << 3 | 2).
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFreeCurrL) {
                subBuilder.MergeFrom(FreeCurrL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurrL = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              // Parses elements using TStepThrowParam.DefaultInstance as the prototype and appends
              // them to the list. Elements therefore keep their input order, even when they are
              // scattered among other fields.
              input.ReadMessageArray(tag, field_name, result.throwParam_, global::BTSPLUS.TStepThrowParam.DefaultInstance, extensionRegistry);
              break;
            }
            case 90: {
              // Nested TExternalDevMapInfo, merged with any earlier occurrence the same way as the
              // FloatValue fields.
              global::BTSPLUS.TExternalDevMapInfo.Builder subBuilder = global::BTSPLUS.TExternalDevMapInfo.CreateBuilder();
              if (result.hasExternalDevMapInfo) {
                subBuilder.MergeFrom(ExternalDevMapInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExternalDevMapInfo = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              // Nested TCycleStatistics, merged with any earlier occurrence; field 12 gives tag
              // 98.
              global::BTSPLUS.TCycleStatistics.Builder subBuilder = global::BTSPLUS.TCycleStatistics.CreateBuilder();
              if (result.hasCycleStatics) {
                subBuilder.MergeFrom(CycleStatics);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleStatics = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are stored once, at the end, rather than after each field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasValidAuxChlCount {
        get { return result.hasValidAuxChlCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint ValidAuxChlCount {
        get { return result.ValidAuxChlCount; }
        set { SetValidAuxChlCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetValidAuxChlCount(uint value) {
        // Marks the field present even for 0, so an explicit 0 is still written out.
        PrepareBuilder();
        result.hasValidAuxChlCount = true;
        result.validAuxChlCount_ = value;
        return this;
      }

      public Builder ClearValidAuxChlCount() {
        PrepareBuilder();
        // Resets both the flag and the value, so the getter returns 0 and WriteTo skips the field.
        result.hasValidAuxChlCount = false;
        result.validAuxChlCount_ = 0;
        return this;
      }

      public bool HasTempUpper {
        get { return result.hasTempUpper; }
      }

      public global::google.protobuf.FloatValue TempUpper {
        get { return result.TempUpper; }
        set { SetTempUpper(value); }
      }

      /// <summary>
      /// Rejects null, because the getter's null fallback means "unset". The reference is stored as
      /// given.
      /// </summary>
      public Builder SetTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempUpper = true;
        result.tempUpper_ = value;
        return this;
      }

      /// <summary>
      /// Calls Build() on the builder at this point, so the stored value reflects the builder's
      /// state when the call was made.
      /// </summary>
      public Builder SetTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempUpper = true;
        result.tempUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a non-default value is already present, the two are combined through a FloatValue
      /// builder; otherwise the argument is stored as is. Either way the field becomes present, so
      /// merging v into an unset TempUpper simply stores v.
      /// </summary>
      public Builder MergeTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The DefaultInstance comparison is by reference; it skips a pointless merge into an empty
        // value.
        if (result.hasTempUpper &&
            result.tempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.tempUpper_ = value;
        }
        result.hasTempUpper = true;
        return this;
      }

      /// <summary>
      /// Nulls the reference, so the getter falls back to FloatValue.DefaultInstance and WriteTo
      /// and CalcSerializedSize skip the field.
      /// </summary>
      public Builder ClearTempUpper() {
        PrepareBuilder();
        result.hasTempUpper = false;
        result.tempUpper_ = null;
        return this;
      }

      public bool HasTempLower {
        get { return result.hasTempLower; }
      }

      public global::google.protobuf.FloatValue TempLower {
        get { return result.TempLower; }
        set { SetTempLower(value); }
      }

      /// <summary>
      /// Same set pattern as SetTempUpper: null is rejected and the field is marked present.
      /// </summary>
      public Builder SetTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempLower = true;
        result.tempLower_ = value;
        return this;
      }

      public Builder SetTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempLower = true;
        result.tempLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default TempLower, or stores the argument when the field is
      /// unset.
      /// </summary>
      public Builder MergeTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempLower &&
            result.tempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.tempLower_ = value;
        }
        result.hasTempLower = true;
        return this;
      }

      public Builder ClearTempLower() {
        PrepareBuilder();
        result.hasTempLower = false;
        result.tempLower_ = null;
        return this;
      }

      public bool HasScramVoltUpper {
        get { return result.hasScramVoltUpper; }
      }

      public global::google.protobuf.FloatValue ScramVoltUpper {
        get { return result.ScramVoltUpper; }
        set { SetScramVoltUpper(value); }
      }

      public Builder SetScramVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScramVoltUpper = true;
        result.scramVoltUpper_ = value;
        return this;
      }

      public Builder SetScramVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScramVoltUpper = true;
        result.scramVoltUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default ScramVoltUpper, or stores the argument when the field
      /// is unset.
      /// </summary>
      public Builder MergeScramVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScramVoltUpper &&
            result.scramVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.scramVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.scramVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.scramVoltUpper_ = value;
        }
        result.hasScramVoltUpper = true;
        return this;
      }

      public Builder ClearScramVoltUpper() {
        PrepareBuilder();
        result.hasScramVoltUpper = false;
        result.scramVoltUpper_ = null;
        return this;
      }

      public bool HasScramVoltLower {
        get { return result.hasScramVoltLower; }
      }

      public global::google.protobuf.FloatValue ScramVoltLower {
        get { return result.ScramVoltLower; }
        set { SetScramVoltLower(value); }
      }

      public Builder SetScramVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScramVoltLower = true;
        result.scramVoltLower_ = value;
        return this;
      }

      public Builder SetScramVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScramVoltLower = true;
        result.scramVoltLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default ScramVoltLower, or stores the argument when the field
      /// is unset.
      /// </summary>
      public Builder MergeScramVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScramVoltLower &&
            result.scramVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.scramVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.scramVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.scramVoltLower_ = value;
        }
        result.hasScramVoltLower = true;
        return this;
      }

      public Builder ClearScramVoltLower() {
        PrepareBuilder();
        result.hasScramVoltLower = false;
        result.scramVoltLower_ = null;
        return this;
      }

      public bool HasTempEarlyWarning {
        get { return result.hasTempEarlyWarning; }
      }

      public global::google.protobuf.FloatValue TempEarlyWarning {
        get { return result.TempEarlyWarning; }
        set { SetTempEarlyWarning(value); }
      }

      public Builder SetTempEarlyWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempEarlyWarning = true;
        result.tempEarlyWarning_ = value;
        return this;
      }

      public Builder SetTempEarlyWarning(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempEarlyWarning = true;
        result.tempEarlyWarning_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default TempEarlyWarning, or stores the argument when the
      /// field is unset.
      /// </summary>
      public Builder MergeTempEarlyWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempEarlyWarning &&
            result.tempEarlyWarning_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempEarlyWarning_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempEarlyWarning_).MergeFrom(value).BuildPartial();
        } else {
          result.tempEarlyWarning_ = value;
        }
        result.hasTempEarlyWarning = true;
        return this;
      }

      public Builder ClearTempEarlyWarning() {
        PrepareBuilder();
        result.hasTempEarlyWarning = false;
        result.tempEarlyWarning_ = null;
        return this;
      }

      public bool HasTempWarning {
        get { return result.hasTempWarning; }
      }

      public global::google.protobuf.FloatValue TempWarning {
        get { return result.TempWarning; }
        set { SetTempWarning(value); }
      }

      public Builder SetTempWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempWarning = true;
        result.tempWarning_ = value;
        return this;
      }

      public Builder SetTempWarning(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempWarning = true;
        result.tempWarning_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default TempWarning, or stores the argument when the field is
      /// unset.
      /// </summary>
      public Builder MergeTempWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempWarning &&
            result.tempWarning_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempWarning_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempWarning_).MergeFrom(value).BuildPartial();
        } else {
          result.tempWarning_ = value;
        }
        result.hasTempWarning = true;
        return this;
      }

      public Builder ClearTempWarning() {
        PrepareBuilder();
        result.hasTempWarning = false;
        result.tempWarning_ = null;
        return this;
      }

      public bool HasFreeCurrH {
        get { return result.hasFreeCurrH; }
      }

      public global::google.protobuf.FloatValue FreeCurrH {
        get { return result.FreeCurrH; }
        set { SetFreeCurrH(value); }
      }

      public Builder SetFreeCurrH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurrH = true;
        result.freeCurrH_ = value;
        return this;
      }

      public Builder SetFreeCurrH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurrH = true;
        result.freeCurrH_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default FreeCurrH, or stores the argument when the field is
      /// unset.
      /// </summary>
      public Builder MergeFreeCurrH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurrH &&
            result.freeCurrH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.freeCurrH_ = global::google.protobuf.FloatValue.CreateBuilder(result.freeCurrH_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurrH_ = value;
        }
        result.hasFreeCurrH = true;
        return this;
      }

      public Builder ClearFreeCurrH() {
        PrepareBuilder();
        result.hasFreeCurrH = false;
        result.freeCurrH_ = null;
        return this;
      }

      public bool HasFreeCurrL {
        get { return result.hasFreeCurrL; }
      }

      public global::google.protobuf.FloatValue FreeCurrL {
        get { return result.FreeCurrL; }
        set { SetFreeCurrL(value); }
      }

      public Builder SetFreeCurrL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurrL = true;
        result.freeCurrL_ = value;
        return this;
      }

      public Builder SetFreeCurrL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurrL = true;
        result.freeCurrL_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default FreeCurrL, or stores the argument when the field is
      /// unset.
      /// </summary>
      public Builder MergeFreeCurrL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurrL &&
            result.freeCurrL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.freeCurrL_ = global::google.protobuf.FloatValue.CreateBuilder(result.freeCurrL_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurrL_ = value;
        }
        result.hasFreeCurrL = true;
        return this;
      }

      /// <summary>
      /// Clears the flag and nulls the value, so the field reads back as FloatValue.DefaultInstance
      /// and is not written.
      /// </summary>
      public Builder ClearFreeCurrL() {
        PrepareBuilder();
        result.hasFreeCurrL = false;
        result.freeCurrL_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live list after PrepareBuilder. Edits made through it go straight into the
      /// message being built and are frozen by the next BuildPartial.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TStepThrowParam> ThrowParamList {
        get { return PrepareBuilder().throwParam_; }
      }

      public int ThrowParamCount {
        // Reads result without calling PrepareBuilder, so counting or reading elements never
        // forces a copy.
        get { return result.ThrowParamCount; }
      }

      public global::BTSPLUS.TStepThrowParam GetThrowParam(int index) {
        return result.GetThrowParam(index);
      }

      /// <summary>
      /// Replaces an element at an index that must already exist; it does not grow the list.
      /// </summary>
      public Builder SetThrowParam(int index, global::BTSPLUS.TStepThrowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.throwParam_[index] = value;
        return this;
      }

      public Builder SetThrowParam(int index, global::BTSPLUS.TStepThrowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.throwParam_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends to the end of the list; null is rejected before the builder is touched.
      /// </summary>
      public Builder AddThrowParam(global::BTSPLUS.TStepThrowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.throwParam_.Add(value);
        return this;
      }

      public Builder AddThrowParam(global::BTSPLUS.TStepThrowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.throwParam_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every value in enumeration order after the existing elements, adding to the list
      /// rather than replacing it.
      /// </summary>
      public Builder AddRangeThrowParam(scg::IEnumerable<global::BTSPLUS.TStepThrowParam> values) {
        PrepareBuilder();
        result.throwParam_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list. ThrowParam has no presence flag, so an empty list is simply not written.
      /// </summary>
      public Builder ClearThrowParam() {
        PrepareBuilder();
        result.throwParam_.Clear();
        return this;
      }

      public bool HasExternalDevMapInfo {
        get { return result.hasExternalDevMapInfo; }
      }

      public global::BTSPLUS.TExternalDevMapInfo ExternalDevMapInfo {
        get { return result.ExternalDevMapInfo; }
        set { SetExternalDevMapInfo(value); }
      }

      public Builder SetExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExternalDevMapInfo = true;
        result.externalDevMapInfo_ = value;
        return this;
      }

      public Builder SetExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExternalDevMapInfo = true;
        result.externalDevMapInfo_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default TExternalDevMapInfo through its builder, or stores the
      /// argument when the field is unset.
      /// </summary>
      public Builder MergeExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExternalDevMapInfo &&
            result.externalDevMapInfo_ != global::BTSPLUS.TExternalDevMapInfo.DefaultInstance) {
            result.externalDevMapInfo_ = global::BTSPLUS.TExternalDevMapInfo.CreateBuilder(result.externalDevMapInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.externalDevMapInfo_ = value;
        }
        result.hasExternalDevMapInfo = true;
        return this;
      }

      /// <summary>
      /// Clears the flag and nulls the value, so the getter falls back to
      /// TExternalDevMapInfo.DefaultInstance.
      /// </summary>
      public Builder ClearExternalDevMapInfo() {
        PrepareBuilder();
        result.hasExternalDevMapInfo = false;
        result.externalDevMapInfo_ = null;
        return this;
      }

      public bool HasCycleStatics {
        get { return result.hasCycleStatics; }
      }

      public global::BTSPLUS.TCycleStatistics CycleStatics {
        get { return result.CycleStatics; }
        set { SetCycleStatics(value); }
      }

      public Builder SetCycleStatics(global::BTSPLUS.TCycleStatistics value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleStatics = true;
        result.cycleStatics_ = value;
        return this;
      }

      public Builder SetCycleStatics(global::BTSPLUS.TCycleStatistics.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleStatics = true;
        result.cycleStatics_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default TCycleStatistics through its builder, or stores the
      /// argument when the field is unset.
      /// </summary>
      public Builder MergeCycleStatics(global::BTSPLUS.TCycleStatistics value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleStatics &&
            result.cycleStatics_ != global::BTSPLUS.TCycleStatistics.DefaultInstance) {
            result.cycleStatics_ = global::BTSPLUS.TCycleStatistics.CreateBuilder(result.cycleStatics_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleStatics_ = value;
        }
        result.hasCycleStatics = true;
        return this;
      }

      /// <summary>
      /// Clears the flag and nulls the value, so the getter falls back to
      /// TCycleStatistics.DefaultInstance and tag 98 is not written.
      /// </summary>
      public Builder ClearCycleStatics() {
        PrepareBuilder();
        result.hasCycleStatics = false;
        result.cycleStatics_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
