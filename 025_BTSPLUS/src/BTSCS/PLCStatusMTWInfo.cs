/*
 * Holds a single repeated unsigned 32-bit Status field in a protocol buffers message and moves it
 * to and from the protobuf wire format. Messages are immutable once built, and all changes go
 * through the nested Builder. The Builder starts by sharing a frozen instance, copies it on the
 * first change, and freezes its working instance again in BuildPartial. Parsing uses the same
 * path: a fresh Builder merges tags from the input, puts anything it does not recognise into
 * UnknownFields, and is then built. The size is computed once per instance and cached, and WriteTo
 * relies on that cache.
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
  /// Message PLCStatusMTWInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusMTWInfo : pb::GeneratedMessage<PLCStatusMTWInfo, PLCStatusMTWInfo.Builder> {
    /// <summary>
    /// Shared empty instance, frozen by the static constructor. Builders start from it, and merging
    /// it into a Builder does nothing.
    /// </summary>
    private static readonly PLCStatusMTWInfo defaultInstance;

    /// <summary>
    /// Parallel to the tag array below, and kept in ordinal order because the parse loop looks
    /// names up with Array.BinarySearch.
    /// </summary>
    private static readonly string[] _pLCStatusMTWInfoFieldNames;

    /// <summary>
    /// Tag 8 is field 1 shifted left by three with wire type 0 (varint).
    /// </summary>
    private static readonly uint[] _pLCStatusMTWInfoFieldTags;

    static PLCStatusMTWInfo() {
      defaultInstance = new PLCStatusMTWInfo().MakeReadOnly();
      _pLCStatusMTWInfoFieldNames = new string[] { "Status",  };
      _pLCStatusMTWInfoFieldTags = new uint[] { 8,  };
      // Reading ProtocCmd.Descriptor runs that holder's static initialisation, so the descriptor
      // and accessor table used below exist; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private PLCStatusMTWInfo() { }

    public static PLCStatusMTWInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusMTWInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusMTWInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusMTWInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusMTWInfo, PLCStatusMTWInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusMTWInfo__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;

    /// <summary>
    /// Starts mutable so a Builder can fill it, and is frozen by MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<uint> status_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> StatusList {
      get { return pbc::Lists.AsReadOnly(status_); }
    }

    public int StatusCount {
      get { return status_.Count; }
    }

    public uint GetStatus(int index) {
      return status_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the cache is filled. Each element is then written with its own
    /// tag (not packed), and nothing is written when the list is empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLCStatusMTWInfoFieldNames;
      if (status_.Count > 0) {
        output.WriteUInt32Array(1, field_names[0], status_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as is.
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
    /// For Status {1, 300}: the varints take 1 and 2 bytes, so dataSize is 3. Two one-byte tags
    /// bring the total to 5, and the unknown fields are added after that.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (uint element in StatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 8 fits in one varint byte, so each element costs exactly one extra byte.
        size += 1 * status_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static PLCStatusMTWInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then parses only that many bytes, so several messages
    /// can share one stream.
    /// </summary>
    public static PLCStatusMTWInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCStatusMTWInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list so the built message cannot be changed through it.
    /// </summary>
    private PLCStatusMTWInfo MakeReadOnly() {
      status_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCStatusMTWInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusMTWInfo, PLCStatusMTWInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The shared default is marked read-only, so the first change copies it instead of changing
      /// it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PLCStatusMTWInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private PLCStatusMTWInfo result;

      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original) because MergeFrom calls
      /// PrepareBuilder again, and with the flag still set that call would copy again without end.
      /// </summary>
      private PLCStatusMTWInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusMTWInfo original = result;
          result = new PLCStatusMTWInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatusMTWInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default, which drops the working copy rather than clearing its
      /// list.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely. A mutable one is copied, so the two builders do
      /// not share a list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCStatusMTWInfo.Descriptor; }
      }

      public override PLCStatusMTWInfo DefaultInstanceForType {
        get { return PLCStatusMTWInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only, so later changes through this Builder copy it rather than
      /// changing the message already returned.
      /// </summary>
      public override PLCStatusMTWInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatusMTWInfo) {
          return MergeFrom((PLCStatusMTWInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PLCStatusMTWInfo other) {
        // Merging the empty default changes nothing, so it returns early without starting a copy.
        if (other == PLCStatusMTWInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.status_.Count != 0) {
          // Appends rather than replaces, so merging {3} into {1, 2} gives {1, 2, 3}.
          result.status_.Add(other.status_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Unrecognised fields are collected into a builder that is
      /// seeded with the existing UnknownFields, so earlier unknowns are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that reports fields by name gives tag 0. The name is mapped to its numeric
          // tag, and unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusMTWInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatusMTWInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never a valid field tag, so it is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group, so the collected
              // unknown fields are stored before returning.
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
            // Tag 10 is field 1 with wire type 2 (a packed run), and tag 8 is a single varint;
            // both are appended to the same list.
            case 10:
            case 8: {
              input.ReadUInt32Array(tag, field_name, result.status_);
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
      /// Calls PrepareBuilder first, so the returned list is the working copy and edits to it
      /// change the message being built.
      /// </summary>
      public pbc::IPopsicleList<uint> StatusList {
        get { return PrepareBuilder().status_; }
      }

      public int StatusCount {
        get { return result.StatusCount; }
      }

      public uint GetStatus(int index) {
        return result.GetStatus(index);
      }

      /// <summary>
      /// The index must already exist in the list. Reads such as StatusCount skip PrepareBuilder
      /// because they do not need a copy.
      /// </summary>
      public Builder SetStatus(int index, uint value) {
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }

      public Builder AddStatus(uint value) {
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }

      public Builder AddRangeStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.status_.Add(values);
        return this;
      }

      public Builder ClearStatus() {
        PrepareBuilder();
        result.status_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
