/*
 * Holds a message with two optional unsigned fields, ChlID (field 1) and TestID (field 2). Each
 * has a has-flag, so an unset field can be told apart from one set to 0. Writing and sizing emit
 * only fields whose flag is set, in field-number order, followed by any unknown fields. The
 * Builder's tag loop maps tag 8 to ChlID and tag 16 to TestID and keeps every other tag as an
 * unknown field. The Builder shares a read-only instance until its first write, when
 * PrepareBuilder copies it.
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
  /// Message TPacketGetVersionInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketGetVersionInfo : pb::GeneratedMessage<TPacketGetVersionInfo, TPacketGetVersionInfo.Builder>, ProtoInterface {
    private static readonly TPacketGetVersionInfo defaultInstance;

    private static readonly string[] _tPacketGetVersionInfoFieldNames;

    private static readonly uint[] _tPacketGetVersionInfoFieldTags;

    static TPacketGetVersionInfo() {
      defaultInstance = new TPacketGetVersionInfo().MakeReadOnly();
      // Names in ordinal order for the BinarySearch in the parse loop. Adding a field means
      // inserting its name in sorted place and its tag at the same index in the next array.
      _tPacketGetVersionInfoFieldNames = new string[] { "ChlID", "TestID",  };
      // A tag is the field number shifted left by 3 plus the wire type. uint32 uses varint type 0,
      // so field 1 gives 8 and field 2 gives 16.
      _tPacketGetVersionInfoFieldTags = new uint[] { 8, 16,  };
      // Forces PlusCmd's static initializer to run so the descriptor and accessor table exist; the
      // result is ignored.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketGetVersionInfo() { }

    public static TPacketGetVersionInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketGetVersionInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketGetVersionInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketGetVersionInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketGetVersionInfo, TPacketGetVersionInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketGetVersionInfo__FieldAccessorTable; }
    }

    public const int ChlIDFieldNumber = 1;

    /// <summary>
    /// Set only by the Builder. While it is false, ChlID reads 0 and is left out of the encoding.
    /// </summary>
    private bool hasChlID;

    private uint chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    /// <summary>
    /// uint is not CLS-compliant, hence the attribute. The getter returns 0 while HasChlID is
    /// false.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int TestIDFieldNumber = 2;

    /// <summary>
    /// Same pattern as hasChlID: TestID is written only while this flag is set.
    /// </summary>
    private bool hasTestID;

    private uint testID_ = 0;

    public bool HasTestID {
      get { return hasTestID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any field is written.
      CalcSerializedSize();
      string[] field_names = _tPacketGetVersionInfoFieldNames;
      // The test is on the flag, not the value, so an explicit 0 is still written. ChlID 0 takes 2
      // bytes: one for tag 8 and one for the varint 0.
      if (hasChlID) {
        output.WriteUInt32(1, field_names[0], ChlID);
      }
      if (hasTestID) {
        output.WriteUInt32(2, field_names[1], TestID);
      }
      // Unknown fields kept from parsing go after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 until the first size calculation; later calls reuse the stored value.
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
      // Each set field costs one tag byte plus its varint. ChlID 300 takes 1 + 2 bytes and TestID
      // 5 takes 1 + 1, so the total is 5 bytes with no unknown fields.
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TestID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges into a fresh Builder and finishes with BuildParsed. Both
    /// fields are optional, so no input is rejected for leaving them out.
    /// </summary>
    public static TPacketGetVersionInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first, then one message of exactly that many bytes.
    /// </summary>
    public static TPacketGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns itself. The Builder's resultIsReadOnly flag is what keeps a built instance from
    /// changing.
    /// </summary>
    private TPacketGetVersionInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketGetVersionInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketGetVersionInfo, TPacketGetVersionInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketGetVersionInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype or a built message. While it
      /// holds, setters copy through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketGetVersionInfo result;

      /// <summary>
      /// The copy takes over both values and both has-flags through the typed MergeFrom.
      /// </summary>
      private TPacketGetVersionInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketGetVersionInfo original = result;
          result = new TPacketGetVersionInfo();
          // Must be cleared first, because the MergeFrom below calls PrepareBuilder again.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketGetVersionInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared by the clone as well. A result still being changed is copied, so
      /// the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketGetVersionInfo.Descriptor; }
      }

      public override TPacketGetVersionInfo DefaultInstanceForType {
        get { return TPacketGetVersionInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before returning it, so a later SetChlID or SetTestID copies instead
      /// of changing the returned message.
      /// </summary>
      public override TPacketGetVersionInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketGetVersionInfo) {
          return MergeFrom((TPacketGetVersionInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketGetVersionInfo other) {
        // There is nothing to take from the empty default, and returning here also avoids a copy.
        if (other == TPacketGetVersionInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite values here; unset ones leave them alone. For
        // example, merging {TestID 7} into {ChlID 1, TestID 2} gives {ChlID 1, TestID 7}.
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Fields reported by name map through the sorted table to tag 8 or 16. Numeric tags go
      /// straight to the switch, and anything else becomes an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketGetVersionInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketGetVersionInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case labels match by value, so default standing before cases 8 and 16 does not change
          // which case runs.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadUInt32 fills the field, and its return value becomes the has-flag. A field
              // that appears twice keeps the last value read.
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 16: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
          }
        }

        // Unknown fields collected during the loop are stored once, at the end.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so ChlID reads 0 and is left out of the encoding again.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }

      /// <summary>
      /// After this, HasTestID is false and field 2 no longer counts toward SerializedSize.
      /// </summary>
      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
