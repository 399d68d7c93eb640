/*
 * Holds an immutable protocol buffers message with an optional string Name and two optional
 * unsigned fields, DataContentType and StrInputType, each with a presence flag, and converts it to
 * and from the wire format. The nested Builder does all mutation: ParseFrom and MergeFrom feed it
 * tags from the input, setters write into its private copy, and BuildPartial or BuildParsed hand
 * out the result. Until its first change a builder keeps pointing at a shared read-only instance,
 * so DefaultInstance and built messages never change. Serialising writes the set fields in
 * field-number order, then any unknown fields kept from parsing.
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
  /// Message TProtoAdapterCtrlCutomBtsInfo of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAdapterCtrlCutomBtsInfo : pb::GeneratedMessage<TProtoAdapterCtrlCutomBtsInfo, TProtoAdapterCtrlCutomBtsInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message: Name is "", both numbers 0 and all flags false; MergeFrom skips it
    /// entirely.
    /// </summary>
    private static readonly TProtoAdapterCtrlCutomBtsInfo defaultInstance;

    /// <summary>
    /// Kept in ordinal order for Array.BinarySearch, so DataContentType, field 2, is at index 0 and
    /// Name, field 1, is at index 1.
    /// </summary>
    private static readonly string[] _tProtoAdapterCtrlCutomBtsInfoFieldNames;

    /// <summary>
    /// Tags parallel to the names: Name is field 1 with wire type 2 (length-delimited), giving 10,
    /// while the two varint fields give 16 and 24.
    /// </summary>
    private static readonly uint[] _tProtoAdapterCtrlCutomBtsInfoFieldTags;

    static TProtoAdapterCtrlCutomBtsInfo() {
      defaultInstance = new TProtoAdapterCtrlCutomBtsInfo().MakeReadOnly();
      _tProtoAdapterCtrlCutomBtsInfoFieldNames = new string[] { "DataContentType", "Name", "StrInputType",  };
      _tProtoAdapterCtrlCutomBtsInfoFieldTags = new uint[] { 16, 10, 24,  };
      // Touches StepInfo.Descriptor only to trigger StepInfo's static initialisation; the result
      // is ignored.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or a Builder.
    /// </summary>
    private TProtoAdapterCtrlCutomBtsInfo() { }

    public static TProtoAdapterCtrlCutomBtsInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAdapterCtrlCutomBtsInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAdapterCtrlCutomBtsInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAdapterCtrlCutomBtsInfo, TProtoAdapterCtrlCutomBtsInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__FieldAccessorTable; }
    }

    public const int NameFieldNumber = 1;

    private bool hasName;

    /// <summary>
    /// Starts as "" rather than null; SetName rejects null and ClearName restores "", so Name never
    /// returns null.
    /// </summary>
    private string name_ = "";

    public bool HasName {
      get { return hasName; }
    }

    public string Name {
      get { return name_; }
    }

    public const int DataContentTypeFieldNumber = 2;

    /// <summary>
    /// Each flag separates an unset field from one set to its default, "" or 0; serialisation and
    /// merging test only the flag.
    /// </summary>
    private bool hasDataContentType;

    private uint dataContentType_ = 0;

    public bool HasDataContentType {
      get { return hasDataContentType; }
    }

    [global::System.CLSCompliant(false)]
    public uint DataContentType {
      get { return dataContentType_; }
    }

    public const int StrInputTypeFieldNumber = 3;

    private bool hasStrInputType;

    private uint strInputType_ = 0;

    public bool HasStrInputType {
      get { return hasStrInputType; }
    }

    [global::System.CLSCompliant(false)]
    public uint StrInputType {
      get { return strInputType_; }
    }

    /// <summary>
    /// No field is required, so this is true whatever is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoAdapterCtrlCutomBtsInfoFieldNames;
      // Name is field 1 but sits at field_names[1], and DataContentType uses field_names[0],
      // because the names array is alphabetical.
      if (hasName) {
        output.WriteString(1, field_names[1], Name);
      }
      if (hasDataContentType) {
        output.WriteUInt32(2, field_names[0], DataContentType);
      }
      if (hasStrInputType) {
        output.WriteUInt32(3, field_names[2], StrInputType);
      }
      // Unknown fields from parsing go out last, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
      // A string costs tag, length prefix and UTF-8 bytes: Name "abc" takes 1 + 1 + 3 = 5 bytes;
      // adding DataContentType 2 and StrInputType 200 gives 2 and 3 more, 10 in total.
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasDataContentType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DataContentType);
      }
      if (hasStrInputType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, StrInputType);
      }
      size += UnknownFields.SerializedSize;
      // Cached for later calls; this class never resets it.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload creates a builder, merges the input and calls BuildParsed; empty input gives a
    /// message with no field set.
    /// </summary>
    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so messages can be read one after another from a stream.
    /// </summary>
    public static TProtoAdapterCtrlCutomBtsInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAdapterCtrlCutomBtsInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged; read-only status is held by the builder's flag, not by the message.
    /// </summary>
    private TProtoAdapterCtrlCutomBtsInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Shares this message with the new builder, which copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoAdapterCtrlCutomBtsInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAdapterCtrlCutomBtsInfo, TProtoAdapterCtrlCutomBtsInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default, marked read-only so no setter can write into
      /// DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoAdapterCtrlCutomBtsInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with callers or other builders; PrepareBuilder copies it
      /// before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoAdapterCtrlCutomBtsInfo result;

      /// <summary>
      /// Clears the flag before MergeFrom(original), since MergeFrom calls back into this method
      /// and would otherwise recurse forever; copying the default leaves the new instance empty.
      /// </summary>
      private TProtoAdapterCtrlCutomBtsInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAdapterCtrlCutomBtsInfo original = result;
          result = new TProtoAdapterCtrlCutomBtsInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAdapterCtrlCutomBtsInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing at the default; nothing is copied until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result but copies one still being edited, so the two builders never
      /// write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Descriptor; }
      }

      public override TProtoAdapterCtrlCutomBtsInfo DefaultInstanceForType {
        get { return TProtoAdapterCtrlCutomBtsInfo.DefaultInstance; }
      }

      /// <summary>
      /// After this call the returned message is frozen for this builder; any later setter copies
      /// it first.
      /// </summary>
      public override TProtoAdapterCtrlCutomBtsInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAdapterCtrlCutomBtsInfo) {
          return MergeFrom((TProtoAdapterCtrlCutomBtsInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields set in other, so if this has Name "a" and other has only StrInputType
      /// 3, Name stays "a". Setters are used so the presence flags follow.
      /// </summary>
      public override Builder MergeFrom(TProtoAdapterCtrlCutomBtsInfo other) {
        if (other == TProtoAdapterCtrlCutomBtsInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasDataContentType) {
          DataContentType = other.DataContentType;
        }
        if (other.HasStrInputType) {
          StrInputType = other.StrInputType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result a private copy, allowing the cases below to read straight into its fields.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // For input that names fields, the name is turned into a tag by binary search, e.g.
          // "Name" finds index 1 and tag 10; names not found become unknown fields and the loop
          // continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAdapterCtrlCutomBtsInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAdapterCtrlCutomBtsInfoFieldTags[field_ordinal];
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
              // A zero tag with no name cannot belong to any field, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; gathered
              // unknown fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Built lazily from the existing unknown fields, so earlier ones are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills name_ and returns the value for the presence flag.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 16: {
              result.hasDataContentType = input.ReadUInt32(ref result.dataContentType_);
              break;
            }
            case 24: {
              result.hasStrInputType = input.ReadUInt32(ref result.strInputType_);
              break;
            }
          }
        }

        // Only replaces UnknownFields when some unknown field was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }

      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }

      public Builder SetName(string value) {
        // Rejects null before anything is copied, keeping Name non-null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }

      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        // Resets to "" rather than null, so readers of Name never see null.
        result.name_ = "";
        return this;
      }

      public bool HasDataContentType {
        get { return result.hasDataContentType; }
      }

      [global::System.CLSCompliant(false)]
      public uint DataContentType {
        get { return result.DataContentType; }
        set { SetDataContentType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDataContentType(uint value) {
        // Any uint is accepted; no range check is made.
        PrepareBuilder();
        result.hasDataContentType = true;
        result.dataContentType_ = value;
        return this;
      }

      public Builder ClearDataContentType() {
        PrepareBuilder();
        result.hasDataContentType = false;
        result.dataContentType_ = 0;
        return this;
      }

      public bool HasStrInputType {
        get { return result.hasStrInputType; }
      }

      [global::System.CLSCompliant(false)]
      public uint StrInputType {
        get { return result.StrInputType; }
        set { SetStrInputType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStrInputType(uint value) {
        PrepareBuilder();
        result.hasStrInputType = true;
        result.strInputType_ = value;
        return this;
      }

      /// <summary>
      /// Value back to 0 and flag false, so WriteTo leaves the field out.
      /// </summary>
      public Builder ClearStrInputType() {
        PrepareBuilder();
        result.hasStrInputType = false;
        result.strInputType_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
