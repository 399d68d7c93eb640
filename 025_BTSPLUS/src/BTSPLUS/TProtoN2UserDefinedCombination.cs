/*
 * Declares TProtoN2UserDefinedCombination, an immutable protocol buffer message made only of other
 * messages, together with its Builder. It holds thirteen optional sub-messages of types
 * TProtoContinuous, TProtoSuddenChange, TProtoRestVolSuddenly, TProtoSuperDiff and
 * TProtoSuddenChangeUint, plus one repeated list of TProtoBiasDeviateCond. Parsing fills a Builder
 * from bytes or a stream and builds the message; WriteTo emits present fields in field-number
 * order, followed by unknown fields kept from parsing. A singular sub-message that meets an
 * existing value is merged into it rather than replacing it, both in MergeFrom and when the same
 * field occurs twice in the input; list elements are appended. The Builder copies its shared
 * message on the first change, so built and default instances keep their field values.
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
  /// Message TProtoN2UserDefinedCombination of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoN2UserDefinedCombination : pb::GeneratedMessage<TProtoN2UserDefinedCombination, TProtoN2UserDefinedCombination.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance and used as each new Builder's starting
    /// point; MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoN2UserDefinedCombination defaultInstance;

    /// <summary>
    /// Names in ordinal sort order for the parser's Array.BinarySearch; position i matches tag i in
    /// _tProtoN2UserDefinedCombinationFieldTags, so both arrays must change together.
    /// </summary>
    private static readonly string[] _tProtoN2UserDefinedCombinationFieldNames;

    private static readonly uint[] _tProtoN2UserDefinedCombinationFieldTags;

    static TProtoN2UserDefinedCombination() {
      defaultInstance = new TProtoN2UserDefinedCombination().MakeReadOnly();
      _tProtoN2UserDefinedCombinationFieldNames = new string[] { "P1", "P2", "S1", "T1", "T2", "T3", "T4", "V1", "V2", "V3", "V4", "V5", "V6", "V7",  };
      // Every field is a message, so all tags use wire type 2 (length-delimited) and equal field
      // number × 8 + 2. For example, P1 is field 12, giving 12 × 8 + 2 = 98, and V1 is field 1,
      // giving tag 10.
      _tProtoN2UserDefinedCombinationFieldTags = new uint[] { 98, 106, 114, 66, 74, 82, 90, 10, 18, 26, 34, 42, 50, 58,  };
      // Touching StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor and
      // accessor table used below exist; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoN2UserDefinedCombination() { }

    public static TProtoN2UserDefinedCombination DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoN2UserDefinedCombination DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoN2UserDefinedCombination ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoN2UserDefinedCombination__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoN2UserDefinedCombination, TProtoN2UserDefinedCombination.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoN2UserDefinedCombination__FieldAccessorTable; }
    }

    public const int V1FieldNumber = 1;

    /// <summary>
    /// Presence flag for V1, kept apart from v1_ because the V1 getter never returns null.
    /// </summary>
    private bool hasV1;

    /// <summary>
    /// Null until set or parsed, and null again after ClearV1.
    /// </summary>
    private global::BTSPLUS.TProtoContinuous v1_;

    public bool HasV1 {
      get { return hasV1; }
    }

    public global::BTSPLUS.TProtoContinuous V1 {
      // Falls back to TProtoContinuous's shared default instance, so callers never get null and
      // must use HasV1 to tell an absent V1 from an empty one.
      get { return v1_ ?? global::BTSPLUS.TProtoContinuous.DefaultInstance; }
    }

    public const int V2FieldNumber = 2;

    private bool hasV2;

    private global::BTSPLUS.TProtoSuddenChange v2_;

    public bool HasV2 {
      get { return hasV2; }
    }

    public global::BTSPLUS.TProtoSuddenChange V2 {
      get { return v2_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int V3FieldNumber = 3;

    /// <summary>
    /// The repeated field's list exists from construction and is never null; MakeReadOnly freezes
    /// it when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviateCond> v3_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviateCond>();

    public scg::IList<global::BTSPLUS.TProtoBiasDeviateCond> V3List {
      // Read-only view for callers; the list itself changes only through the Builder, before the
      // message is built.
      get { return pbc::Lists.AsReadOnly(v3_); }
    }

    public int V3Count {
      get { return v3_.Count; }
    }

    /// <summary>
    /// Indexes the list directly, so the index must lie within 0 to V3Count − 1.
    /// </summary>
    public global::BTSPLUS.TProtoBiasDeviateCond GetV3(int index) {
      return v3_[index];
    }

    public const int V4FieldNumber = 4;

    private bool hasV4;

    private global::BTSPLUS.TProtoSuddenChange v4_;

    public bool HasV4 {
      get { return hasV4; }
    }

    public global::BTSPLUS.TProtoSuddenChange V4 {
      get { return v4_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int V5FieldNumber = 5;

    private bool hasV5;

    private global::BTSPLUS.TProtoRestVolSuddenly v5_;

    public bool HasV5 {
      get { return hasV5; }
    }

    /// <summary>
    /// V5 is the only field of type TProtoRestVolSuddenly; V2, V4 and V6 use TProtoSuddenChange and
    /// fall back to its default instance.
    /// </summary>
    public global::BTSPLUS.TProtoRestVolSuddenly V5 {
      get { return v5_ ?? global::BTSPLUS.TProtoRestVolSuddenly.DefaultInstance; }
    }

    public const int V6FieldNumber = 6;

    private bool hasV6;

    private global::BTSPLUS.TProtoSuddenChange v6_;

    public bool HasV6 {
      get { return hasV6; }
    }

    public global::BTSPLUS.TProtoSuddenChange V6 {
      get { return v6_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int V7FieldNumber = 7;

    private bool hasV7;

    private global::BTSPLUS.TProtoSuperDiff v7_;

    public bool HasV7 {
      get { return hasV7; }
    }

    /// <summary>
    /// V7 is the only field of type TProtoSuperDiff.
    /// </summary>
    public global::BTSPLUS.TProtoSuperDiff V7 {
      get { return v7_ ?? global::BTSPLUS.TProtoSuperDiff.DefaultInstance; }
    }

    /// <summary>
    /// T1 to T4 take field numbers 8 to 11, after the seven V fields. T1 reuses TProtoContinuous
    /// like V1, and T2 to T4 use TProtoSuddenChange.
    /// </summary>
    public const int T1FieldNumber = 8;

    private bool hasT1;

    private global::BTSPLUS.TProtoContinuous t1_;

    public bool HasT1 {
      get { return hasT1; }
    }

    public global::BTSPLUS.TProtoContinuous T1 {
      get { return t1_ ?? global::BTSPLUS.TProtoContinuous.DefaultInstance; }
    }

    public const int T2FieldNumber = 9;

    private bool hasT2;

    private global::BTSPLUS.TProtoSuddenChange t2_;

    public bool HasT2 {
      get { return hasT2; }
    }

    public global::BTSPLUS.TProtoSuddenChange T2 {
      get { return t2_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int T3FieldNumber = 10;

    private bool hasT3;

    private global::BTSPLUS.TProtoSuddenChange t3_;

    public bool HasT3 {
      get { return hasT3; }
    }

    public global::BTSPLUS.TProtoSuddenChange T3 {
      get { return t3_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int T4FieldNumber = 11;

    private bool hasT4;

    private global::BTSPLUS.TProtoSuddenChange t4_;

    public bool HasT4 {
      get { return hasT4; }
    }

    public global::BTSPLUS.TProtoSuddenChange T4 {
      get { return t4_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// P1 and P2 are fields 12 and 13, both of type TProtoSuddenChange.
    /// </summary>
    public const int P1FieldNumber = 12;

    private bool hasP1;

    private global::BTSPLUS.TProtoSuddenChange p1_;

    public bool HasP1 {
      get { return hasP1; }
    }

    public global::BTSPLUS.TProtoSuddenChange P1 {
      get { return p1_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int P2FieldNumber = 13;

    private bool hasP2;

    private global::BTSPLUS.TProtoSuddenChange p2_;

    public bool HasP2 {
      get { return hasP2; }
    }

    public global::BTSPLUS.TProtoSuddenChange P2 {
      get { return p2_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int S1FieldNumber = 14;

    private bool hasS1;

    /// <summary>
    /// S1, field 14, is the only TProtoSuddenChangeUint in the message.
    /// </summary>
    private global::BTSPLUS.TProtoSuddenChangeUint s1_;

    public bool HasS1 {
      get { return hasS1; }
    }

    public global::BTSPLUS.TProtoSuddenChangeUint S1 {
      get { return s1_ ?? global::BTSPLUS.TProtoSuddenChangeUint.DefaultInstance; }
    }

    /// <summary>
    /// Always true: no field is required, and nested messages are not consulted.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoN2UserDefinedCombinationFieldNames;
      if (hasV1) {
        // field_names is in sorted order while writing follows field numbers, so V1 (field 1)
        // takes index 7, T1 (field 8) takes index 3 and P1 (field 12) takes index 0.
        output.WriteMessage(1, field_names[7], V1);
      }
      if (hasV2) {
        output.WriteMessage(2, field_names[8], V2);
      }
      // An empty list writes nothing; otherwise each element goes out as its own field-3 entry, in
      // list order.
      if (v3_.Count > 0) {
        output.WriteMessageArray(3, field_names[9], v3_);
      }
      if (hasV4) {
        output.WriteMessage(4, field_names[10], V4);
      }
      if (hasV5) {
        output.WriteMessage(5, field_names[11], V5);
      }
      if (hasV6) {
        output.WriteMessage(6, field_names[12], V6);
      }
      if (hasV7) {
        output.WriteMessage(7, field_names[13], V7);
      }
      if (hasT1) {
        output.WriteMessage(8, field_names[3], T1);
      }
      if (hasT2) {
        output.WriteMessage(9, field_names[4], T2);
      }
      if (hasT3) {
        output.WriteMessage(10, field_names[5], T3);
      }
      if (hasT4) {
        output.WriteMessage(11, field_names[6], T4);
      }
      if (hasP1) {
        output.WriteMessage(12, field_names[0], P1);
      }
      if (hasP2) {
        output.WriteMessage(13, field_names[1], P2);
      }
      if (hasS1) {
        output.WriteMessage(14, field_names[2], S1);
      }
      // Unknown fields from parsing go last, so fields this type does not define survive a round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached encoded size; -1 means it has not been computed yet.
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
    /// Sums the size of each present field and each list element, adds the unknown fields and
    /// caches the total. Each message field costs its tag, a length varint and the nested size. For
    /// example, a V1 whose encoding is 10 bytes adds 1 + 1 + 10 = 12, and S1's tag 114 still fits
    /// in one byte because it is under 128.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasV1) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, V1);
      }
      if (hasV2) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, V2);
      }
      // Every list element is counted as its own tagged, length-prefixed entry; three elements of
      // 4 bytes each add 3 × (1 + 1 + 4) = 18 bytes.
      foreach (global::BTSPLUS.TProtoBiasDeviateCond element in V3List) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasV4) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, V4);
      }
      if (hasV5) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, V5);
      }
      if (hasV6) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, V6);
      }
      if (hasV7) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, V7);
      }
      if (hasT1) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, T1);
      }
      if (hasT2) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, T2);
      }
      if (hasT3) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, T3);
      }
      if (hasT4) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, T4);
      }
      if (hasP1) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, P1);
      }
      if (hasP2) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, P2);
      }
      if (hasS1) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, S1);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoN2UserDefinedCombination ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges its full input into an empty Builder and finishes with
      // BuildParsed; the overloads differ only in input type and in whether an extension registry
      // is passed on.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a varint length prefix and then that many bytes, so consecutive
      // messages in one stream can be read one at a time.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoN2UserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoN2UserDefinedCombination MakeReadOnly() {
      // Freezing v3_ here makes the list of a built message unchangeable, even though the Builder
      // added to that same list before building.
      v3_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Shares this instance with the new Builder; the copy is made on the Builder's first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoN2UserDefinedCombination prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoN2UserDefinedCombination, TProtoN2UserDefinedCombination.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default instance, marked read-only, so nothing is copied until a
        // change is made.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoN2UserDefinedCombination cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with the default instance, a prototype or a message
      /// already returned by BuildPartial; mutators call PrepareBuilder, which copies while this
      /// flag is set.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoN2UserDefinedCombination result;

      /// <summary>
      /// Copy-on-write step. The new instance has its own empty v3_, and MergeFrom appends the
      /// original's elements into it, so the frozen list of the original is never written. The flag
      /// is cleared before MergeFrom because MergeFrom calls PrepareBuilder again and would
      /// otherwise copy without end.
      /// </summary>
      private TProtoN2UserDefinedCombination PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoN2UserDefinedCombination original = result;
          result = new TProtoN2UserDefinedCombination();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoN2UserDefinedCombination MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops the current message without altering it, since a caller of BuildPartial may still
        // hold it.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one, whose v3_ is still
      /// open, is copied through MergeFrom so the two builders do not share a list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoN2UserDefinedCombination.Descriptor; }
      }

      public override TProtoN2UserDefinedCombination DefaultInstanceForType {
        get { return TProtoN2UserDefinedCombination.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current message, freezes its list through MakeReadOnly and marks it read-only,
      /// so a later change copies rather than altering the returned instance. A second call with no
      /// change in between returns the same instance.
      /// </summary>
      public override TProtoN2UserDefinedCombination BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are handed to the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoN2UserDefinedCombination) {
          return MergeFrom((TProtoN2UserDefinedCombination) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoN2UserDefinedCombination other) {
        // The default instance has nothing set, so merging it is skipped; this also ends at once
        // the merge that PrepareBuilder starts from a fresh Builder.
        if (other == TProtoN2UserDefinedCombination.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasV1) {
          // Goes through MergeV1 rather than SetV1, so when both sides have V1 the two are
          // combined instead of one replacing the other.
          MergeV1(other.V1);
        }
        if (other.HasV2) {
          MergeV2(other.V2);
        }
        // Appends other's elements after this builder's own; lists of 2 and 3 elements merge into
        // 5, with duplicates kept.
        if (other.v3_.Count != 0) {
          result.v3_.Add(other.v3_);
        }
        if (other.HasV4) {
          MergeV4(other.V4);
        }
        if (other.HasV5) {
          MergeV5(other.V5);
        }
        if (other.HasV6) {
          MergeV6(other.V6);
        }
        if (other.HasV7) {
          MergeV7(other.V7);
        }
        if (other.HasT1) {
          MergeT1(other.T1);
        }
        if (other.HasT2) {
          MergeT2(other.T2);
        }
        if (other.HasT3) {
          MergeT3(other.T3);
        }
        if (other.HasT4) {
          MergeT4(other.T4);
        }
        if (other.HasP1) {
          MergeP1(other.P1);
        }
        if (other.HasP2) {
          MergeP2(other.P2);
        }
        if (other.HasS1) {
          MergeS1(other.S1);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Called once so the cases below can write result's fields and list directly.
        PrepareBuilder();
        // Created on the first unknown field, seeded with the current unknown fields so none are
        // lost, and assigned back on both exit paths.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // looked up in the sorted names array to get its binary tag, and an unmatched name
          // becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoN2UserDefinedCombinationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoN2UserDefinedCombinationFieldTags[field_ordinal];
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
              // Tag 0 without a name is never a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a group this message is nested in, so parsing stops and
              // returns to the reader of the enclosing message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags land here, as does a known field number with another wire type; for
              // example, field 1 as a varint is tag 8, not 10.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // If V1 is already present, the sub-builder starts from it, so a second occurrence
              // of field 1 in the input merges into the first instead of replacing it.
              // BuildPartial stores the result without an initialization check, and assigning V1
              // goes through SetV1, which sets hasV1.
              global::BTSPLUS.TProtoContinuous.Builder subBuilder = global::BTSPLUS.TProtoContinuous.CreateBuilder();
              if (result.hasV1) {
                subBuilder.MergeFrom(V1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V1 = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasV2) {
                subBuilder.MergeFrom(V2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V2 = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Each occurrence of tag 26 adds to result.v3_ rather than replacing it; the default
              // instance is the template from which elements are built.
              input.ReadMessageArray(tag, field_name, result.v3_, global::BTSPLUS.TProtoBiasDeviateCond.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasV4) {
                subBuilder.MergeFrom(V4);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // V4 (tag 34) repeats the V2 case: an earlier V4 in the input is the starting point
              // for the next one.
              V4 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Same pattern for V5 with TProtoRestVolSuddenly: an existing value seeds the
              // sub-builder before the nested bytes are read.
              global::BTSPLUS.TProtoRestVolSuddenly.Builder subBuilder = global::BTSPLUS.TProtoRestVolSuddenly.CreateBuilder();
              if (result.hasV5) {
                subBuilder.MergeFrom(V5);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V5 = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasV6) {
                subBuilder.MergeFrom(V6);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V6 = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              // V7, tag 58, is parsed into a TProtoSuperDiff builder in the same way.
              global::BTSPLUS.TProtoSuperDiff.Builder subBuilder = global::BTSPLUS.TProtoSuperDiff.CreateBuilder();
              if (result.hasV7) {
                subBuilder.MergeFrom(V7);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              V7 = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              // T1 (field 8, tag 66) merges repeated occurrences like V1 and has the same message
              // type.
              global::BTSPLUS.TProtoContinuous.Builder subBuilder = global::BTSPLUS.TProtoContinuous.CreateBuilder();
              if (result.hasT1) {
                subBuilder.MergeFrom(T1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T1 = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasT2) {
                subBuilder.MergeFrom(T2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T2 = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasT3) {
                subBuilder.MergeFrom(T3);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T3 = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasT4) {
                subBuilder.MergeFrom(T4);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              T4 = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasP1) {
                subBuilder.MergeFrom(P1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              P1 = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasP2) {
                subBuilder.MergeFrom(P2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              P2 = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              // S1 (field 14, tag 114) is read into a TProtoSuddenChangeUint builder.
              global::BTSPLUS.TProtoSuddenChangeUint.Builder subBuilder = global::BTSPLUS.TProtoSuddenChangeUint.CreateBuilder();
              if (result.hasS1) {
                subBuilder.MergeFrom(S1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              S1 = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the input runs out; unknown fields are stored here, as on the end-group
        // path.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag without PrepareBuilder, so queries never force a copy.
      /// </summary>
      public bool HasV1 {
        get { return result.hasV1; }
      }

      public global::BTSPLUS.TProtoContinuous V1 {
        // The getter reads without PrepareBuilder, so inspecting V1 never copies; the setter
        // routes to SetV1 and its null check.
        get { return result.V1; }
        set { SetV1(value); }
      }

      public Builder SetV1(global::BTSPLUS.TProtoContinuous value) {
        // Null is rejected; an absent V1 is expressed with ClearV1 instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV1 = true;
        result.v1_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from builderForValue at the time of the call.
      /// </summary>
      public Builder SetV1(global::BTSPLUS.TProtoContinuous.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV1 = true;
        result.v1_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If V1 is already set to something other than the shared default, the stored value becomes
      /// a TProtoContinuous built from the current V1 with value merged in. Otherwise value is
      /// stored as it is, since merging into an empty message would only reproduce it. Either way,
      /// hasV1 ends true.
      /// </summary>
      public Builder MergeV1(global::BTSPLUS.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV1 &&
            result.v1_ != global::BTSPLUS.TProtoContinuous.DefaultInstance) {
            result.v1_ = global::BTSPLUS.TProtoContinuous.CreateBuilder(result.v1_).MergeFrom(value).BuildPartial();
        } else {
          result.v1_ = value;
        }
        result.hasV1 = true;
        return this;
      }

      /// <summary>
      /// Sets v1_ back to null, so the getter falls back to the default instance and V1 is left out
      /// of writing and of the size.
      /// </summary>
      public Builder ClearV1() {
        PrepareBuilder();
        result.hasV1 = false;
        result.v1_ = null;
        return this;
      }

      public bool HasV2 {
        get { return result.hasV2; }
      }

      public global::BTSPLUS.TProtoSuddenChange V2 {
        get { return result.V2; }
        set { SetV2(value); }
      }

      /// <summary>
      /// Sets V2 outright and discards any earlier V2, unlike MergeV2, which combines them.
      /// </summary>
      public Builder SetV2(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV2 = true;
        result.v2_ = value;
        return this;
      }

      public Builder SetV2(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV2 = true;
        result.v2_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// With V2 unset, MergeV2(x) stores x itself. With V2 already holding y, it stores a new
      /// message built from y with x merged in.
      /// </summary>
      public Builder MergeV2(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV2 &&
            result.v2_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.v2_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.v2_).MergeFrom(value).BuildPartial();
        } else {
          result.v2_ = value;
        }
        result.hasV2 = true;
        return this;
      }

      public Builder ClearV2() {
        PrepareBuilder();
        result.hasV2 = false;
        result.v2_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live list after forcing a copy, so edits made through it change this builder's
      /// message directly until the next BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoBiasDeviateCond> V3List {
        get { return PrepareBuilder().v3_; }
      }

      public int V3Count {
        get { return result.V3Count; }
      }

      public global::BTSPLUS.TProtoBiasDeviateCond GetV3(int index) {
        return result.GetV3(index);
      }

      /// <summary>
      /// Replaces the element at index, which must lie within 0 to V3Count − 1; null elements are
      /// rejected.
      /// </summary>
      public Builder SetV3(int index, global::BTSPLUS.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.v3_[index] = value;
        return this;
      }

      public Builder SetV3(int index, global::BTSPLUS.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.v3_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddV3(global::BTSPLUS.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Appends after the current last element; for example, AddV3 on a list of 2 makes it 3,
        // with the new element at index 2.
        result.v3_.Add(value);
        return this;
      }

      public Builder AddV3(global::BTSPLUS.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.v3_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values, in order, after the current ones.
      /// </summary>
      public Builder AddRangeV3(scg::IEnumerable<global::BTSPLUS.TProtoBiasDeviateCond> values) {
        PrepareBuilder();
        result.v3_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's own copy; lists already frozen in built messages keep their
      /// elements.
      /// </summary>
      public Builder ClearV3() {
        PrepareBuilder();
        result.v3_.Clear();
        return this;
      }

      /// <summary>
      /// V4 (field 4) has the same type and rules as V2.
      /// </summary>
      public bool HasV4 {
        get { return result.hasV4; }
      }

      public global::BTSPLUS.TProtoSuddenChange V4 {
        get { return result.V4; }
        set { SetV4(value); }
      }

      public Builder SetV4(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV4 = true;
        result.v4_ = value;
        return this;
      }

      public Builder SetV4(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV4 = true;
        result.v4_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as V2, so two MergeV4 calls on a builder end with one V4 built from both
      /// arguments.
      /// </summary>
      public Builder MergeV4(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV4 &&
            result.v4_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.v4_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.v4_).MergeFrom(value).BuildPartial();
        } else {
          result.v4_ = value;
        }
        result.hasV4 = true;
        return this;
      }

      public Builder ClearV4() {
        PrepareBuilder();
        result.hasV4 = false;
        result.v4_ = null;
        return this;
      }

      /// <summary>
      /// V5 (field 5) follows the V1 rules, with TProtoRestVolSuddenly as its type.
      /// </summary>
      public bool HasV5 {
        get { return result.hasV5; }
      }

      public global::BTSPLUS.TProtoRestVolSuddenly V5 {
        get { return result.V5; }
        set { SetV5(value); }
      }

      public Builder SetV5(global::BTSPLUS.TProtoRestVolSuddenly value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV5 = true;
        result.v5_ = value;
        return this;
      }

      public Builder SetV5(global::BTSPLUS.TProtoRestVolSuddenly.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV5 = true;
        result.v5_ = builderForValue.Build();
        return this;
      }

      public Builder MergeV5(global::BTSPLUS.TProtoRestVolSuddenly value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV5 &&
            result.v5_ != global::BTSPLUS.TProtoRestVolSuddenly.DefaultInstance) {
            result.v5_ = global::BTSPLUS.TProtoRestVolSuddenly.CreateBuilder(result.v5_).MergeFrom(value).BuildPartial();
        } else {
          result.v5_ = value;
        }
        result.hasV5 = true;
        return this;
      }

      public Builder ClearV5() {
        PrepareBuilder();
        result.hasV5 = false;
        result.v5_ = null;
        return this;
      }

      public bool HasV6 {
        get { return result.hasV6; }
      }

      public global::BTSPLUS.TProtoSuddenChange V6 {
        get { return result.V6; }
        set { SetV6(value); }
      }

      /// <summary>
      /// SetV6 replaces any earlier V6. Both overloads mark V6 present even when the stored message
      /// has nothing set, so it is still written as an empty entry: 2 bytes, tag 50 and length 0.
      /// </summary>
      public Builder SetV6(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV6 = true;
        result.v6_ = value;
        return this;
      }

      public Builder SetV6(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV6 = true;
        result.v6_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Whether MergeV6 combines or replaces depends only on hasV6 and a reference check against
      /// the default instance; a V6 that matches the default in content but is a different instance
      /// is still merged into.
      /// </summary>
      public Builder MergeV6(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV6 &&
            result.v6_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.v6_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.v6_).MergeFrom(value).BuildPartial();
        } else {
          result.v6_ = value;
        }
        result.hasV6 = true;
        return this;
      }

      public Builder ClearV6() {
        PrepareBuilder();
        result.hasV6 = false;
        result.v6_ = null;
        return this;
      }

      /// <summary>
      /// V7 (field 7) follows the same rules, with TProtoSuperDiff as its type.
      /// </summary>
      public bool HasV7 {
        get { return result.hasV7; }
      }

      public global::BTSPLUS.TProtoSuperDiff V7 {
        get { return result.V7; }
        set { SetV7(value); }
      }

      public Builder SetV7(global::BTSPLUS.TProtoSuperDiff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasV7 = true;
        result.v7_ = value;
        return this;
      }

      public Builder SetV7(global::BTSPLUS.TProtoSuperDiff.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasV7 = true;
        result.v7_ = builderForValue.Build();
        return this;
      }

      public Builder MergeV7(global::BTSPLUS.TProtoSuperDiff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasV7 &&
            result.v7_ != global::BTSPLUS.TProtoSuperDiff.DefaultInstance) {
            result.v7_ = global::BTSPLUS.TProtoSuperDiff.CreateBuilder(result.v7_).MergeFrom(value).BuildPartial();
        } else {
          result.v7_ = value;
        }
        result.hasV7 = true;
        return this;
      }

      public Builder ClearV7() {
        PrepareBuilder();
        result.hasV7 = false;
        result.v7_ = null;
        return this;
      }

      /// <summary>
      /// T1 (field 8) mirrors V1, down to the TProtoContinuous type.
      /// </summary>
      public bool HasT1 {
        get { return result.hasT1; }
      }

      public global::BTSPLUS.TProtoContinuous T1 {
        get { return result.T1; }
        set { SetT1(value); }
      }

      public Builder SetT1(global::BTSPLUS.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT1 = true;
        result.t1_ = value;
        return this;
      }

      public Builder SetT1(global::BTSPLUS.TProtoContinuous.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT1 = true;
        result.t1_ = builderForValue.Build();
        return this;
      }

      public Builder MergeT1(global::BTSPLUS.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT1 &&
            result.t1_ != global::BTSPLUS.TProtoContinuous.DefaultInstance) {
            result.t1_ = global::BTSPLUS.TProtoContinuous.CreateBuilder(result.t1_).MergeFrom(value).BuildPartial();
        } else {
          result.t1_ = value;
        }
        result.hasT1 = true;
        return this;
      }

      public Builder ClearT1() {
        PrepareBuilder();
        result.hasT1 = false;
        result.t1_ = null;
        return this;
      }

      public bool HasT2 {
        get { return result.hasT2; }
      }

      public global::BTSPLUS.TProtoSuddenChange T2 {
        get { return result.T2; }
        set { SetT2(value); }
      }

      public Builder SetT2(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT2 = true;
        result.t2_ = value;
        return this;
      }

      public Builder SetT2(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT2 = true;
        result.t2_ = builderForValue.Build();
        return this;
      }

      public Builder MergeT2(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT2 &&
            result.t2_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.t2_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.t2_).MergeFrom(value).BuildPartial();
        } else {
          result.t2_ = value;
        }
        result.hasT2 = true;
        return this;
      }

      public Builder ClearT2() {
        PrepareBuilder();
        result.hasT2 = false;
        result.t2_ = null;
        return this;
      }

      public bool HasT3 {
        get { return result.hasT3; }
      }

      public global::BTSPLUS.TProtoSuddenChange T3 {
        get { return result.T3; }
        set { SetT3(value); }
      }

      public Builder SetT3(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT3 = true;
        result.t3_ = value;
        return this;
      }

      public Builder SetT3(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT3 = true;
        result.t3_ = builderForValue.Build();
        return this;
      }

      public Builder MergeT3(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT3 &&
            result.t3_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.t3_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.t3_).MergeFrom(value).BuildPartial();
        } else {
          result.t3_ = value;
        }
        result.hasT3 = true;
        return this;
      }

      public Builder ClearT3() {
        PrepareBuilder();
        result.hasT3 = false;
        result.t3_ = null;
        return this;
      }

      public bool HasT4 {
        get { return result.hasT4; }
      }

      public global::BTSPLUS.TProtoSuddenChange T4 {
        get { return result.T4; }
        set { SetT4(value); }
      }

      public Builder SetT4(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasT4 = true;
        result.t4_ = value;
        return this;
      }

      public Builder SetT4(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasT4 = true;
        result.t4_ = builderForValue.Build();
        return this;
      }

      public Builder MergeT4(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasT4 &&
            result.t4_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.t4_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.t4_).MergeFrom(value).BuildPartial();
        } else {
          result.t4_ = value;
        }
        result.hasT4 = true;
        return this;
      }

      public Builder ClearT4() {
        PrepareBuilder();
        result.hasT4 = false;
        result.t4_ = null;
        return this;
      }

      /// <summary>
      /// P1 and P2 (fields 12 and 13) follow the TProtoSuddenChange rules of V2.
      /// </summary>
      public bool HasP1 {
        get { return result.hasP1; }
      }

      public global::BTSPLUS.TProtoSuddenChange P1 {
        get { return result.P1; }
        set { SetP1(value); }
      }

      public Builder SetP1(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasP1 = true;
        result.p1_ = value;
        return this;
      }

      public Builder SetP1(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasP1 = true;
        result.p1_ = builderForValue.Build();
        return this;
      }

      public Builder MergeP1(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasP1 &&
            result.p1_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.p1_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.p1_).MergeFrom(value).BuildPartial();
        } else {
          result.p1_ = value;
        }
        result.hasP1 = true;
        return this;
      }

      public Builder ClearP1() {
        PrepareBuilder();
        result.hasP1 = false;
        result.p1_ = null;
        return this;
      }

      public bool HasP2 {
        get { return result.hasP2; }
      }

      public global::BTSPLUS.TProtoSuddenChange P2 {
        get { return result.P2; }
        set { SetP2(value); }
      }

      public Builder SetP2(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasP2 = true;
        result.p2_ = value;
        return this;
      }

      public Builder SetP2(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasP2 = true;
        result.p2_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merging into a P2 that was set to the shared default instance itself stores value
      /// directly, the same as merging into an unset P2.
      /// </summary>
      public Builder MergeP2(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasP2 &&
            result.p2_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.p2_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.p2_).MergeFrom(value).BuildPartial();
        } else {
          result.p2_ = value;
        }
        result.hasP2 = true;
        return this;
      }

      public Builder ClearP2() {
        PrepareBuilder();
        result.hasP2 = false;
        result.p2_ = null;
        return this;
      }

      public bool HasS1 {
        get { return result.hasS1; }
      }

      public global::BTSPLUS.TProtoSuddenChangeUint S1 {
        get { return result.S1; }
        set { SetS1(value); }
      }

      /// <summary>
      /// S1 (field 14) takes a TProtoSuddenChangeUint; null is rejected, as in every sub-message
      /// setter.
      /// </summary>
      public Builder SetS1(global::BTSPLUS.TProtoSuddenChangeUint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasS1 = true;
        result.s1_ = value;
        return this;
      }

      public Builder SetS1(global::BTSPLUS.TProtoSuddenChangeUint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasS1 = true;
        result.s1_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// MergeS1 combines through a TProtoSuddenChangeUint builder, the only merge here with that
      /// type.
      /// </summary>
      public Builder MergeS1(global::BTSPLUS.TProtoSuddenChangeUint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasS1 &&
            result.s1_ != global::BTSPLUS.TProtoSuddenChangeUint.DefaultInstance) {
            result.s1_ = global::BTSPLUS.TProtoSuddenChangeUint.CreateBuilder(result.s1_).MergeFrom(value).BuildPartial();
        } else {
          result.s1_ = value;
        }
        result.hasS1 = true;
        return this;
      }

      /// <summary>
      /// Clearing S1 leaves it out of WriteTo and of the size sum, while the S1 getter returns
      /// TProtoSuddenChangeUint's default instance.
      /// </summary>
      public Builder ClearS1() {
        PrepareBuilder();
        result.hasS1 = false;
        result.s1_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
