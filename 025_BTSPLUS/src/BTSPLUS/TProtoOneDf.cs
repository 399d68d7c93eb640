/*
 * Defines an immutable protocol-buffer message that holds three optional nested messages,
 * MainData, RunInfo and TestInfo, as fields 1 to 3, along with a mutable Builder that produces it.
 * Reads go through the static ParseFrom overloads, which create a Builder, merge the input into it
 * and call BuildParsed. Writes go through WriteTo, which emits each present field in field-number
 * order and then any unknown fields kept from parsing. The Builder shares an existing message
 * until its first change and then copies it into a private instance. BuildPartial hands that
 * instance out and marks it shared again, so a message is never changed after it has been built.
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
  /// Message TProtoOneDf of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoOneDf : pb::GeneratedMessage<TProtoOneDf, TProtoOneDf.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every field absent. The getters fall back to it, new Builders
    /// start from it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoOneDf defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, parallel to _tProtoOneDfFieldTags. MergeFrom
    /// binary-searches this array when the input gives a name instead of a numeric tag, so a new
    /// field's name must go in its sorted position, with its tag at the same index.
    /// </summary>
    private static readonly string[] _tProtoOneDfFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits plus wire type 2, which marks a
    /// length-delimited message. Field 1 gives 8 + 2 = 10, field 2 gives 18 and field 3 gives 26.
    /// </summary>
    private static readonly uint[] _tProtoOneDfFieldTags;

    static TProtoOneDf() {
      defaultInstance = new TProtoOneDf().MakeReadOnly();
      _tProtoOneDfFieldNames = new string[] { "MainData", "RunInfo", "TestInfo",  };
      _tProtoOneDfFieldTags = new uint[] { 10, 18, 26,  };
      // Reads PlusCmd.Descriptor only to make that class run its static initialization, so the
      // descriptor and accessor table returned below exist before first use. The result of the
      // comparison is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TProtoOneDf() { }

    public static TProtoOneDf DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoOneDf DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoOneDf ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the reflection accessor table both live in PlusCmd, which is why the
    /// static constructor touches that class first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoOneDf__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoOneDf, TProtoOneDf.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoOneDf__FieldAccessorTable; }
    }

    public const int MainDataFieldNumber = 1;

    /// <summary>
    /// The presence flag is kept apart from the reference so that an absent field can be told from
    /// one set to an empty message. Only the Builder changes it.
    /// </summary>
    private bool hasMainData;

    private global::BTSPLUS.TProtoMainData mainData_;

    public bool HasMainData {
      get { return hasMainData; }
    }

    public global::BTSPLUS.TProtoMainData MainData {
      // Never returns null, because an absent field reads as TProtoMainData.DefaultInstance. Use
      // HasMainData to tell absence from an empty value.
      get { return mainData_ ?? global::BTSPLUS.TProtoMainData.DefaultInstance; }
    }

    public const int RunInfoFieldNumber = 2;

    private bool hasRunInfo;

    private global::BTSPLUS.TProtoRunInfo runInfo_;

    public bool HasRunInfo {
      get { return hasRunInfo; }
    }

    public global::BTSPLUS.TProtoRunInfo RunInfo {
      get { return runInfo_ ?? global::BTSPLUS.TProtoRunInfo.DefaultInstance; }
    }

    public const int TestInfoFieldNumber = 3;

    private bool hasTestInfo;

    private global::BTSPLUS.TProtoTestInfo testInfo_;

    public bool HasTestInfo {
      get { return hasTestInfo; }
    }

    public global::BTSPLUS.TProtoTestInfo TestInfo {
      get { return testInfo_ ?? global::BTSPLUS.TProtoTestInfo.DefaultInstance; }
    }

    /// <summary>
    /// No required fields are checked, so this is true for every instance and building never fails
    /// on initialization grounds.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a later SerializedSize call reuses it instead of
      // walking the fields again.
      CalcSerializedSize();
      string[] field_names = _tProtoOneDfFieldNames;
      // Only fields whose presence flag is set are written, so an absent field costs no bytes. The
      // name argument matters only to output streams that write field names.
      if (hasMainData) {
        output.WriteMessage(1, field_names[0], MainData);
      }
      if (hasRunInfo) {
        output.WriteMessage(2, field_names[1], RunInfo);
      }
      if (hasTestInfo) {
        output.WriteMessage(3, field_names[2], TestInfo);
      }
      // Unknown fields collected while parsing are written back after the known ones, so data this
      // type does not understand survives a read-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. A real serialized size is never negative, so
    /// the two cannot clash.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Each present field adds its tag, its length prefix and its nested bytes. For example, a
      // present RunInfo whose own encoding is 5 bytes adds 1 tag byte + 1 length byte + 5 = 7.
      size = 0;
      if (hasMainData) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, MainData);
      }
      if (hasRunInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, RunInfo);
      }
      if (hasTestInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, TestInfo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoOneDf ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload takes the same path: start from an empty Builder, merge the
      // input, then call BuildParsed. The overloads that take an ExtensionRegistry pass it down to
      // the nested reads.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoOneDf ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneDf ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoOneDf ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneDf ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoOneDf ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneDf ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoOneDf ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneDf ParseDelimitedFrom(global::System.IO.Stream input) {
      // In the delimited form the stream starts with a varint length, and only that many bytes are
      // read as the message, so several messages can follow one another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoOneDf ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There are no repeated fields to freeze, so becoming read-only needs no work here. The
    /// Builder's resultIsReadOnly flag alone keeps the instance from being written.
    /// </summary>
    private TProtoOneDf MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoOneDf prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoOneDf, TProtoOneDf.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts by sharing the default instance; the first mutating call makes a copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoOneDf cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared, either with callers or as the default instance, and so must
      /// not be written. PrepareBuilder clears it by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoOneDf result;

      /// <summary>
      /// Copy-on-write step that every mutating method calls first. When result is shared, it swaps
      /// in a fresh instance and merges the old one into it. The flag is cleared before the merge
      /// because MergeFrom itself calls PrepareBuilder, which would otherwise copy again without
      /// end.
      /// </summary>
      private TProtoOneDf PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoOneDf original = result;
          result = new TProtoOneDf();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoOneDf MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing the default instance instead of clearing each field, so no copy is
      /// made until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can simply be shared again. A private one must be copied, otherwise both
        // builders would write into the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoOneDf.Descriptor; }
      }

      public override TProtoOneDf DefaultInstanceForType {
        get { return TProtoOneDf.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later change on this builder copies first and
      /// the returned message stays as it is.
      /// </summary>
      public override TProtoOneDf BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoOneDf) {
          return MergeFrom((TProtoOneDf) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoOneDf other) {
        // Reference check: merging the empty default instance changes nothing, so the copy in
        // PrepareBuilder is skipped.
        if (other == TProtoOneDf.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other are touched. A nested message present on both sides is
        // merged field by field rather than replaced.
        if (other.HasMainData) {
          MergeMainData(other.MainData);
        }
        if (other.HasRunInfo) {
          MergeRunInfo(other.RunInfo);
        }
        if (other.HasTestInfo) {
          MergeTestInfo(other.TestInfo);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing merges into whatever the builder already holds. Fields found in the input are
        // merged or overwritten, and fields absent from the input are kept.
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded with the unknown fields
        // already kept, and stored back into UnknownFields when reading stops.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of the input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the stream identifies fields by name. The name is mapped
          // to its numeric tag through the sorted arrays, and a name with no match is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoOneDfFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoOneDfFieldTags[field_ordinal];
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
              // A numeric tag of 0 is not valid on the wire, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group. Reading stops
              // here and leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is a field this type does not know. It is kept rather than dropped,
              // so WriteTo can emit it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::BTSPLUS.TProtoMainData.Builder subBuilder = global::BTSPLUS.TProtoMainData.CreateBuilder();
              // A singular message field seen a second time is merged into the earlier value
              // rather than replacing it, so two occurrences carrying different subfields combine.
              if (result.hasMainData) {
                subBuilder.MergeFrom(MainData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigns through the property, which calls SetMainData and so also sets
              // hasMainData.
              MainData = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::BTSPLUS.TProtoRunInfo.Builder subBuilder = global::BTSPLUS.TProtoRunInfo.CreateBuilder();
              if (result.hasRunInfo) {
                subBuilder.MergeFrom(RunInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RunInfo = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoTestInfo.Builder subBuilder = global::BTSPLUS.TProtoTestInfo.CreateBuilder();
              if (result.hasTestInfo) {
                subBuilder.MergeFrom(TestInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TestInfo = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMainData {
        get { return result.hasMainData; }
      }

      public global::BTSPLUS.TProtoMainData MainData {
        get { return result.MainData; }
        set { SetMainData(value); }
      }

      public Builder SetMainData(global::BTSPLUS.TProtoMainData value) {
        // Null is rejected; use ClearMainData to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainData = true;
        result.mainData_ = value;
        return this;
      }

      public Builder SetMainData(global::BTSPLUS.TProtoMainData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainData = true;
        // Stores what builderForValue.Build() returns at this call.
        result.mainData_ = builderForValue.Build();
        return this;
      }

      public Builder MergeMainData(global::BTSPLUS.TProtoMainData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-default value is already present; otherwise the given value is
        // stored as is. For example, an existing value with only subfield A set, merged with one
        // that has only B, ends up with both A and B.
        if (result.hasMainData &&
            result.mainData_ != global::BTSPLUS.TProtoMainData.DefaultInstance) {
            result.mainData_ = global::BTSPLUS.TProtoMainData.CreateBuilder(result.mainData_).MergeFrom(value).BuildPartial();
        } else {
          result.mainData_ = value;
        }
        result.hasMainData = true;
        return this;
      }

      public Builder ClearMainData() {
        PrepareBuilder();
        result.hasMainData = false;
        // Set to null rather than the default instance; the getter maps null back to
        // TProtoMainData.DefaultInstance.
        result.mainData_ = null;
        return this;
      }

      public bool HasRunInfo {
        get { return result.hasRunInfo; }
      }

      public global::BTSPLUS.TProtoRunInfo RunInfo {
        get { return result.RunInfo; }
        set { SetRunInfo(value); }
      }

      public Builder SetRunInfo(global::BTSPLUS.TProtoRunInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRunInfo = true;
        result.runInfo_ = value;
        return this;
      }

      public Builder SetRunInfo(global::BTSPLUS.TProtoRunInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRunInfo = true;
        result.runInfo_ = builderForValue.Build();
        return this;
      }

      public Builder MergeRunInfo(global::BTSPLUS.TProtoRunInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRunInfo &&
            result.runInfo_ != global::BTSPLUS.TProtoRunInfo.DefaultInstance) {
            result.runInfo_ = global::BTSPLUS.TProtoRunInfo.CreateBuilder(result.runInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.runInfo_ = value;
        }
        result.hasRunInfo = true;
        return this;
      }

      public Builder ClearRunInfo() {
        PrepareBuilder();
        result.hasRunInfo = false;
        result.runInfo_ = null;
        return this;
      }

      public bool HasTestInfo {
        get { return result.hasTestInfo; }
      }

      public global::BTSPLUS.TProtoTestInfo TestInfo {
        get { return result.TestInfo; }
        set { SetTestInfo(value); }
      }

      public Builder SetTestInfo(global::BTSPLUS.TProtoTestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestInfo = true;
        result.testInfo_ = value;
        return this;
      }

      public Builder SetTestInfo(global::BTSPLUS.TProtoTestInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTestInfo = true;
        result.testInfo_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTestInfo(global::BTSPLUS.TProtoTestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTestInfo &&
            result.testInfo_ != global::BTSPLUS.TProtoTestInfo.DefaultInstance) {
            result.testInfo_ = global::BTSPLUS.TProtoTestInfo.CreateBuilder(result.testInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.testInfo_ = value;
        }
        result.hasTestInfo = true;
        return this;
      }

      public Builder ClearTestInfo() {
        PrepareBuilder();
        result.hasTestInfo = false;
        result.testInfo_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
