/*
 * Holds a reply message whose only field is an optional unsigned Operation (field 1, tag 8), and
 * converts it to and from the protocol buffer wire format. A built instance never changes. Edits
 * go through the nested Builder, which shares the current instance until its first change and then
 * works on a private copy. Parsing merges the input into a fresh builder field by field and
 * freezes the result. Writing emits Operation only when it was set, followed by any unknown fields
 * kept from parsing.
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
  /// Message TRespReserveSet of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespReserveSet : pb::GeneratedMessage<TRespReserveSet, TRespReserveSet.Builder>, ProtoInterface {
    /// <summary>
    /// Frozen empty instance handed to every new builder; MergeFrom checks against it by reference
    /// to skip empty merges.
    /// </summary>
    private static readonly TRespReserveSet defaultInstance;

    /// <summary>
    /// Holds a single name, so the binary search in MergeFrom finds "Operation" at index 0 and maps
    /// it to the tag at the same index.
    /// </summary>
    private static readonly string[] _tRespReserveSetFieldNames;

    /// <summary>
    /// (1&lt;&lt;3)|0 = 8: field 1 carried as a varint.
    /// </summary>
    private static readonly uint[] _tRespReserveSetFieldTags;

    static TRespReserveSet() {
      defaultInstance = new TRespReserveSet().MakeReadOnly();
      _tRespReserveSetFieldNames = new string[] { "Operation",  };
      _tRespReserveSetFieldTags = new uint[] { 8,  };
      // Reading PlusCmd.Descriptor only runs PlusCmd's type initializer, so the descriptor and
      // accessor table used below exist; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TRespReserveSet() { }

    public static TRespReserveSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespReserveSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespReserveSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespReserveSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespReserveSet, TRespReserveSet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespReserveSet__FieldAccessorTable; }
    }

    public const int OperationFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value: an Operation set to 0 is present and written,
    /// while an unset one reads as 0 and is skipped.
    /// </summary>
    private bool hasOperation;

    private uint operation_ = 0;

    public bool HasOperation {
      get { return hasOperation; }
    }

    [global::System.CLSCompliant(false)]
    public uint Operation {
      get { return operation_; }
    }

    public override bool IsInitialized {
      get {
        // Nothing is checked, so building and parsing never fail because Operation is missing.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize first, so later SerializedSize reads return the cached value.
      CalcSerializedSize();
      string[] field_names = _tRespReserveSetFieldNames;
      if (hasOperation) {
        output.WriteUInt32(1, field_names[0], Operation);
      }
      // Writes back fields that parsing did not recognise, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
      if (hasOperation) {
        // One tag byte plus the varint value: Operation = 1 costs 2 bytes, and Operation = 200
        // costs 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Operation);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TRespReserveSet ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the whole input into a fresh builder and returns the frozen
      // result through BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespReserveSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespReserveSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespReserveSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespReserveSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveSet ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and stops after that many bytes, so messages can be read one
      // after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespReserveSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TRespReserveSet MakeReadOnly() {
      // There is no list to freeze, so this only returns the instance; BuildPartial still calls it
      // to finish a build.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespReserveSet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespReserveSet, TRespReserveSet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default, so nothing is allocated until the first edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespReserveSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default, a prototype or an already built message, and
      /// so must be copied before any edit.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespReserveSet result;

      /// <summary>
      /// The copy-on-write step that every mutator runs. The flag is cleared before
      /// MergeFrom(original) so the nested PrepareBuilder call does nothing. When original is the
      /// default, the merge returns at once and the copy stays empty.
      /// </summary>
      private TRespReserveSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespReserveSet original = result;
          result = new TRespReserveSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespReserveSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Swaps in the shared default rather than resetting result, because a message built
        // earlier may still be that object.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result can be shared by both builders; a writable one is copied, so their later
        // edits stay apart.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespReserveSet.Descriptor; }
      }

      public override TRespReserveSet DefaultInstanceForType {
        get { return TRespReserveSet.DefaultInstance; }
      }

      public override TRespReserveSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks the result as frozen, so a later edit copies it first and the message returned
        // here never changes.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespReserveSet) {
          return MergeFrom((TRespReserveSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespReserveSet other) {
        // Merging the empty default changes nothing, so it returns before PrepareBuilder can make
        // a copy.
        if (other == TRespReserveSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperation) {
          // Overwrites only when other has Operation set; an unset one keeps this builder's value,
          // even if that value is nonzero.
          Operation = other.Operation;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name is mapped through the name table to its wire tag, so
          // "Operation" becomes 8; unknown names are stored and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespReserveSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespReserveSetFieldTags[field_ordinal];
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
              // A zero tag with no matching name is rejected as invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Marks the end of an enclosing group: parsing returns and leaves the rest of the
              // input to the caller.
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
              // Later occurrences overwrite earlier ones, so the last Operation in the input is
              // kept.
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
          }
        }

        // Stores the kept unknown fields when the input ends normally as well.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, so checking presence never triggers a copy.
      /// </summary>
      public bool HasOperation {
        get { return result.hasOperation; }
      }

      [global::System.CLSCompliant(false)]
      public uint Operation {
        get { return result.Operation; }
        set { SetOperation(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        // Marks the field present even when value is 0, so it is still written.
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }

      public Builder ClearOperation() {
        PrepareBuilder();
        // Returns the field to the same state as one never set: absent and 0.
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
