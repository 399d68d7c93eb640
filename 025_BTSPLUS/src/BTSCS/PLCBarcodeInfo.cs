/*
 * Defines an immutable message that carries a repeated list of barcode strings, plus a builder for
 * creating, parsing and merging it. Built messages are frozen and can be shared. The builder works
 * on a copy-on-write basis: it points at a read-only instance and copies it into a fresh mutable
 * one only when the first change is made. Reads and writes go through the protocol buffer wire
 * format, where each barcode is stored as field 1. The tag 10 is the field number shifted left by
 * three, combined with the length-delimited wire type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message PLCBarcodeInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCBarcodeInfo : pb::GeneratedMessage<PLCBarcodeInfo, PLCBarcodeInfo.Builder> {
    /// <summary>
    /// Shared empty message, frozen in the static constructor; `Builder()` and `Clear()` start from
    /// it without copying.
    /// </summary>
    private static readonly PLCBarcodeInfo defaultInstance;

    /// <summary>
    /// Sorted by ordinal comparison so the name lookup in `MergeFrom` can binary-search it;
    /// `_pLCBarcodeInfoFieldTags` must keep the same order, entry for entry.
    /// </summary>
    private static readonly string[] _pLCBarcodeInfoFieldNames;

    private static readonly uint[] _pLCBarcodeInfoFieldTags;

    static PLCBarcodeInfo() {
      defaultInstance = new PLCBarcodeInfo().MakeReadOnly();
      _pLCBarcodeInfoFieldNames = new string[] { "Barcode",  };
      _pLCBarcodeInfoFieldTags = new uint[] { 10,  };
      // Reads the `ProtocCmd` descriptor and discards the result. This makes that class's static
      // initializer run before any descriptor or accessor lookups go through it.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private PLCBarcodeInfo() { }

    public static PLCBarcodeInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCBarcodeInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCBarcodeInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCBarcodeInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCBarcodeInfo, PLCBarcodeInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCBarcodeInfo__FieldAccessorTable; }
    }

    public const int BarcodeFieldNumber = 1;

    /// <summary>
    /// Holds the repeated field; it stays mutable until `MakeReadOnly` freezes it.
    /// </summary>
    private pbc::PopsicleList<string> barcode_ = new pbc::PopsicleList<string>();

    public scg::IList<string> BarcodeList {
      get { return pbc::Lists.AsReadOnly(barcode_); }
    }

    public int BarcodeCount {
      get { return barcode_.Count; }
    }

    public string GetBarcode(int index) {
      return barcode_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Computes and caches the size first, then writes the barcodes, then any unknown fields kept
    /// from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLCBarcodeInfoFieldNames;
      // An empty list writes nothing; otherwise each element is written as its own tag-10 entry
      // with a length-prefixed string.
      if (barcode_.Count > 0) {
        output.WriteStringArray(1, field_names[0], barcode_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; once set, the cached value is returned
    /// unchanged.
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
    /// Each element costs one tag byte, because tag 10 fits in a single varint byte, plus its
    /// length prefix and bytes. For example, ["AB","CDE"] gives (1+2)+(1+3)=7 data bytes plus 2 tag
    /// bytes, a total of 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (string element in BarcodeList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * barcode_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload parses into a new builder and freezes the result with `BuildParsed`.
    /// </summary>
    public static PLCBarcodeInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCBarcodeInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCBarcodeInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCBarcodeInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCBarcodeInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCBarcodeInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCBarcodeInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCBarcodeInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length prefix before the message bytes, so several messages can share one
    /// stream.
    /// </summary>
    public static PLCBarcodeInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCBarcodeInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes `barcode_` in place and returns the same object rather than a copy.
    /// </summary>
    private PLCBarcodeInfo MakeReadOnly() {
      barcode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change forces a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCBarcodeInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCBarcodeInfo, PLCBarcodeInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PLCBarcodeInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private PLCBarcodeInfo result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. If `result` is shared and read-only, it
      /// is replaced by a new instance and the old contents are merged in. The shared instance,
      /// such as `DefaultInstance` or an already built message, therefore never changes.
      /// </summary>
      private PLCBarcodeInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCBarcodeInfo original = result;
          result = new PLCBarcodeInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCBarcodeInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone; a mutable one must be copied so that the
      /// two builders don't edit the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCBarcodeInfo.Descriptor; }
      }

      public override PLCBarcodeInfo DefaultInstanceForType {
        get { return PLCBarcodeInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the working instance itself. Any later change on this builder goes
      /// through `PrepareBuilder` and copies it first, so the returned message stays unchanged.
      /// </summary>
      public override PLCBarcodeInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCBarcodeInfo) {
          return MergeFrom((PLCBarcodeInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PLCBarcodeInfo other) {
        // Merging the empty default changes nothing, so the copy is skipped.
        if (other == PLCBarcodeInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.barcode_.Count != 0) {
          // Repeated values are appended, not replaced: a builder holding ["A"] merged with
          // ["B","C"] ends with ["A","B","C"].
          result.barcode_.Add(other.barcode_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with no extensions registered.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily, seeded from the fields already held, so unknown entries from earlier
        // merges are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from name-based input. The name is mapped to its
          // wire tag, and names that are not recognized are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCBarcodeInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCBarcodeInfoFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid tag in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; the caller
              // continues reading after it.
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
            case 10: {
              // Appends every barcode read for this tag to the working list.
              input.ReadStringArray(tag, field_name, result.barcode_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Returns the working list itself after forcing a copy, so edits through it change this
      /// builder only.
      /// </summary>
      public pbc::IPopsicleList<string> BarcodeList {
        get { return PrepareBuilder().barcode_; }
      }

      /// <summary>
      /// Reads from `result` without forcing a copy.
      /// </summary>
      public int BarcodeCount {
        get { return result.BarcodeCount; }
      }

      public string GetBarcode(int index) {
        return result.GetBarcode(index);
      }

      /// <summary>
      /// The null check runs before `PrepareBuilder`, so a rejected value leaves the builder
      /// untouched.
      /// </summary>
      public Builder SetBarcode(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcode_[index] = value;
        return this;
      }

      public Builder AddBarcode(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcode_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the values in order after the existing ones.
      /// </summary>
      public Builder AddRangeBarcode(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.barcode_.Add(values);
        return this;
      }

      /// <summary>
      /// Clears only the builder's own copy; a shared or built instance keeps its barcodes.
      /// </summary>
      public Builder ClearBarcode() {
        PrepareBuilder();
        result.barcode_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
