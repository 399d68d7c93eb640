/*
 * Holds an immutable message with an optional unsigned status type (field 1) and a repeated list
 * of unsigned status IDs (field 2), and reads and writes it in the protocol buffer wire format.
 * Messages are made through the nested Builder, which works on one instance, copies it before the
 * first write whenever that instance may be shared, and freezes it on build. Every static
 * ParseFrom overload runs a fresh Builder's MergeFrom over the input and then calls BuildParsed.
 * WriteTo and SerializedSize share one cached size. Field names are kept beside their tags, so
 * inputs that name fields instead of numbering them reach the same cases.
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
  /// Message TAutoPlcSourceStatus of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAutoPlcSourceStatus : pb::GeneratedMessage<TAutoPlcSourceStatus, TAutoPlcSourceStatus.Builder>, ProtoInterface {
    /// <summary>
    /// The empty, frozen instance that new builders start from and that MergeFrom skips by
    /// reference.
    /// </summary>
    private static readonly TAutoPlcSourceStatus defaultInstance;

    /// <summary>
    /// Kept in ordinal sorted order because the parser looks names up with Array.BinarySearch.
    /// Index 0 is StatusIDs and index 1 is StatusType, which is why WriteTo picks field_names[1]
    /// for field 1.
    /// </summary>
    private static readonly string[] _tAutoPlcSourceStatusFieldNames;

    /// <summary>
    /// Parallel to the names array: the wire tag each name maps to, which is the field number
    /// shifted left three bits plus wire type 0, so StatusIDs gives 2&lt;&lt;3 = 16 and StatusType
    /// gives 1&lt;&lt;3 = 8.
    /// </summary>
    private static readonly uint[] _tAutoPlcSourceStatusFieldTags;

    /// <summary>
    /// Runs once for the type. The default instance is frozen here, so every Builder can point at
    /// it without copying.
    /// </summary>
    static TAutoPlcSourceStatus() {
      defaultInstance = new TAutoPlcSourceStatus().MakeReadOnly();
      _tAutoPlcSourceStatusFieldNames = new string[] { "StatusIDs", "StatusType",  };
      _tAutoPlcSourceStatusFieldTags = new uint[] { 16, 8,  };
      // Reads ThermostatMap.Descriptor only so that type's static setup runs, which makes the
      // descriptor and accessor table used below available; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TAutoPlcSourceStatus() { }

    public static TAutoPlcSourceStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAutoPlcSourceStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAutoPlcSourceStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcSourceStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAutoPlcSourceStatus, TAutoPlcSourceStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcSourceStatus__FieldAccessorTable; }
    }

    public const int StatusTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from the value, so an explicit 0 is still written while an unset
    /// field is left out.
    /// </summary>
    private bool hasStatusType;

    private uint statusType_ = 0;

    public bool HasStatusType {
      get { return hasStatusType; }
    }

    [global::System.CLSCompliant(false)]
    public uint StatusType {
      get { return statusType_; }
    }

    public const int StatusIDsFieldNumber = 2;

    /// <summary>
    /// The builder fills this list in place while building; MakeReadOnly freezes it once the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<uint> statusIDs_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StatusIDsList {
      // Wrapped read-only so callers of a built message cannot change the list.
      get { return pbc::Lists.AsReadOnly(statusIDs_); }
    }

    public int StatusIDsCount {
      get { return statusIDs_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetStatusIDs(int index) {
      // Throws if index is outside 0..StatusIDsCount-1.
      return statusIDs_[index];
    }

    /// <summary>
    /// No field is required, so every instance, even an empty one, counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing, so later SerializedSize calls get the stored
      // value; fields then go out in field-number order, followed by any unknown fields kept from
      // parsing.
      CalcSerializedSize();
      string[] field_names = _tAutoPlcSourceStatusFieldNames;
      if (hasStatusType) {
        output.WriteUInt32(1, field_names[1], StatusType);
      }
      // Each ID is written with its own tag 16 and varint, not as one packed block; an empty list
      // writes nothing.
      if (statusIDs_.Count > 0) {
        output.WriteUInt32Array(2, field_names[0], statusIDs_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed; any real size is 0 or more.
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

      size = 0;
      if (hasStatusType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StatusType);
      }
      {
        int dataSize = 0;
        foreach (uint element in StatusIDsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element, because tag 16 fits in a single varint byte. Example: IDs {1,
        // 300} give 1 + 2 = 3 data bytes plus 2 tag bytes = 5; a StatusType of 5 adds 2 more, for
        // a total of 7.
        size += 1 * statusIDs_.Count;
      }
      size += UnknownFields.SerializedSize;
      // The cache stays valid because a built message is not written again: the builder copies it
      // before any further change.
      memoizedSerializedSize = size;
      return size;
    }

    public static TAutoPlcSourceStatus ParseFrom(pb::ByteString data) {
      // Starts from an empty builder, merges the whole input and returns the built message.
      // Malformed input surfaces as the exception thrown while merging; the other ParseFrom
      // overloads follow the same shape.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a length prefix first, so several messages can follow one another
      // on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAutoPlcSourceStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TAutoPlcSourceStatus MakeReadOnly() {
      // Freezes the list so later adds through an old reference fail instead of changing a message
      // that may be shared.
      statusIDs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first write.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAutoPlcSourceStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAutoPlcSourceStatus, TAutoPlcSourceStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default instance, marked read-only so the first write copies it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TAutoPlcSourceStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be seen outside this builder: the default instance, a prototype,
      /// or a message already built. Every writer calls PrepareBuilder, which honours this flag.
      /// </summary>
      private bool resultIsReadOnly;

      private TAutoPlcSourceStatus result;

      /// <summary>
      /// Copy-on-write step that replaces a shared result with a fresh instance and merges the old
      /// content into it. The flag is cleared before MergeFrom runs, because MergeFrom itself calls
      /// PrepareBuilder and would otherwise recurse without end.
      /// </summary>
      private TAutoPlcSourceStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TAutoPlcSourceStatus original = result;
          result = new TAutoPlcSourceStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAutoPlcSourceStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Pointing back at the default instance drops every field without allocating.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A private one is copied through
        // MergeFrom, so later edits on either builder stay apart.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TAutoPlcSourceStatus.Descriptor; }
      }

      public override TAutoPlcSourceStatus DefaultInstanceForType {
        get { return TAutoPlcSourceStatus.DefaultInstance; }
      }

      public override TAutoPlcSourceStatus BuildPartial() {
        // Marks the result read-only and hands it out, so the next write on this builder works on
        // a copy. Calling it twice returns the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAutoPlcSourceStatus) {
          return MergeFrom((TAutoPlcSourceStatus) other);
        } else {
          // Messages of other types go to the base class's descriptor-driven merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TAutoPlcSourceStatus other) {
        // Merging the default instance does nothing, checked by reference. Otherwise a StatusType
        // set in other overwrites ours, and IDs are appended, so merging {1, 2} into {3} gives {3,
        // 1, 2}.
        if (other == TAutoPlcSourceStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatusType) {
          StatusType = other.StatusType;
        }
        if (other.statusIDs_.Count != 0) {
          result.statusIDs_.Add(other.statusIDs_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tags until the input ends or an end-group tag appears. Known tags fill result
        // directly; anything else is kept in unknownFields, which is created only when first
        // needed and seeded with the fields already held.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // turned into its tag, or kept as an unknown field when no name matches.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAutoPlcSourceStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAutoPlcSourceStatusFieldTags[field_ordinal];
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
              // A zero tag with no name is never valid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; unknown fields
              // gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasStatusType = input.ReadUInt32(ref result.statusType_);
              break;
            }
            // 18 is field 2 in length-delimited (packed) form and 16 is the plain varint form;
            // ReadUInt32Array accepts either and appends to the list.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.statusIDs_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatusType {
        get { return result.hasStatusType; }
      }

      [global::System.CLSCompliant(false)]
      public uint StatusType {
        get { return result.StatusType; }
        set { SetStatusType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStatusType(uint value) {
        PrepareBuilder();
        result.hasStatusType = true;
        result.statusType_ = value;
        return this;
      }

      public Builder ClearStatusType() {
        PrepareBuilder();
        // Clearing the flag makes WriteTo leave the field out again.
        result.hasStatusType = false;
        result.statusType_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StatusIDsList {
        // Returns the builder's private list after the copy step, so edits made through it land in
        // the message being built.
        get { return PrepareBuilder().statusIDs_; }
      }

      public int StatusIDsCount {
        get { return result.StatusIDsCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetStatusIDs(int index) {
        return result.GetStatusIDs(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStatusIDs(int index, uint value) {
        PrepareBuilder();
        // Replaces an existing entry only; an index past the end throws rather than growing the
        // list.
        result.statusIDs_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddStatusIDs(uint value) {
        PrepareBuilder();
        result.statusIDs_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeStatusIDs(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all values in order after the existing ones.
        result.statusIDs_.Add(values);
        return this;
      }

      public Builder ClearStatusIDs() {
        PrepareBuilder();
        result.statusIDs_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
