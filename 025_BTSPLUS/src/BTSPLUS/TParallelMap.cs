/*
 * Holds one MainCh value and a ParallelCh list of unsigned numbers as a protocol buffer message,
 * split into an immutable message class and a mutable Builder. Callers fill a Builder, whose
 * PrepareBuilder copies any shared instance before the first change; BuildPartial then freezes the
 * list and hands out the message. Parsing follows the same path: a fresh Builder runs MergeFrom
 * over the input and is then built. WriteTo and CalcSerializedSize emit and measure field 1 as one
 * varint and field 2 as one tagged varint per element, and the size is cached once it has been
 * computed.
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
  /// Message TParallelMap of ParallelMap.proto (BTSPLUS.ParallelMap). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TParallelMap : pb::GeneratedMessage<TParallelMap, TParallelMap.Builder>, ProtoInterface {
    /// <summary>
    /// Shared frozen empty message. Every new Builder starts from it, and MergeFrom returns at once
    /// when handed this instance.
    /// </summary>
    private static readonly TParallelMap defaultInstance;

    /// <summary>
    /// Names are kept in ordinal order so that MergeFrom can BinarySearch them.
    /// _tParallelMapFieldTags holds the matching wire tag at the same index.
    /// </summary>
    private static readonly string[] _tParallelMapFieldNames;

    private static readonly uint[] _tParallelMapFieldTags;

    static TParallelMap() {
      defaultInstance = new TParallelMap().MakeReadOnly();
      _tParallelMapFieldNames = new string[] { "MainCh", "ParallelCh",  };
      // A tag is the field number shifted left three bits plus the wire type, so 8 is field 1 as a
      // varint and 16 is field 2 as a varint.
      _tParallelMapFieldTags = new uint[] { 8, 16,  };
      // Reads the ParallelMap holder's Descriptor only so that class's static initialization runs
      // before the descriptor and accessor table are used. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.ParallelMap.Descriptor, null);
    }

    private TParallelMap() { }

    public static TParallelMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TParallelMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TParallelMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ParallelMap.internal__static_BTSPLUS_TParallelMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TParallelMap, TParallelMap.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ParallelMap.internal__static_BTSPLUS_TParallelMap__FieldAccessorTable; }
    }

    public const int MainChFieldNumber = 1;

    /// <summary>
    /// Tells an explicit 0 apart from an unset field; WriteTo writes field 1 only when this flag is
    /// set.
    /// </summary>
    private bool hasMainCh;

    private uint mainCh_ = 0;

    public bool HasMainCh {
      get { return hasMainCh; }
    }

    [global::System.CLSCompliant(false)]
    public uint MainCh {
      get { return mainCh_; }
    }

    public const int ParallelChFieldNumber = 2;

    private pbc::PopsicleList<uint> parallelCh_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ParallelChList {
      // Callers of a built message get a read-only view, so they cannot change the list through
      // it.
      get { return pbc::Lists.AsReadOnly(parallelCh_); }
    }

    public int ParallelChCount {
      get { return parallelCh_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetParallelCh(int index) {
      return parallelCh_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written; the return value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tParallelMapFieldNames;
      if (hasMainCh) {
        // field_names is the sorted table, so index 0 is "MainCh" and index 1 is "ParallelCh".
        output.WriteUInt32(1, field_names[0], MainCh);
      }
      if (parallelCh_.Count > 0) {
        // Each element goes out under its own tag 16 rather than packed, which matches the one tag
        // byte per element that CalcSerializedSize counts.
        output.WriteUInt32Array(2, field_names[1], parallelCh_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as it stands.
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
      if (hasMainCh) {
        // Counts the tag byte plus the varint: a MainCh of 5 costs 2 bytes and 300 costs 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MainCh);
      }
      {
        int dataSize = 0;
        foreach (uint element in ParallelChList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since field 2's tag fits in a single byte. For the list
        // [1, 300] the data is 1 + 2 bytes, plus 2 tag bytes, for 5 in total.
        size += 1 * parallelCh_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TParallelMap ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a new Builder and then calls BuildParsed, so the returned
      // message is already frozen.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TParallelMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TParallelMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TParallelMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TParallelMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TParallelMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TParallelMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TParallelMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then parses only that many bytes, which lets several
    /// messages follow one another in a single stream.
    /// </summary>
    public static TParallelMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TParallelMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list so that later changes to a built message's list are rejected. It is called
    /// by the static constructor and by BuildPartial.
    /// </summary>
    private TParallelMap MakeReadOnly() {
      parallelCh_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TParallelMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TParallelMap, TParallelMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares DefaultInstance without copying it; because resultIsReadOnly is set, the first edit
      /// makes PrepareBuilder copy it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype that ToBuilder passes in. The built message stays unchanged, because
      /// the first edit copies it.
      /// </summary>
      internal Builder(TParallelMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TParallelMap result;

      /// <summary>
      /// Copy-on-write step. MergeFrom(original) does not loop back here, because resultIsReadOnly
      /// is already false by then. When original is the default instance, MergeFrom returns at once
      /// and leaves the new result empty.
      /// </summary>
      private TParallelMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TParallelMap original = result;
          result = new TParallelMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TParallelMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each one copies it before
      /// editing. A mutable result is copied, so the two builders never change each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TParallelMap.Descriptor; }
      }

      public override TParallelMap DefaultInstanceForType {
        get { return TParallelMap.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and freezes its list. The Builder keeps the reference, but its
      /// next edit copies it, so the returned message never changes afterwards. A second call
      /// returns the same instance.
      /// </summary>
      public override TParallelMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TParallelMap) {
          return MergeFrom((TParallelMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// MainCh is overwritten only when other has it set, while ParallelCh values are appended:
      /// [1, 2] merged with [3] gives [1, 2, 3]. Unknown fields from both messages are combined.
      /// </summary>
      public override Builder MergeFrom(TParallelMap other) {
        if (other == TParallelMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainCh) {
          MainCh = other.MainCh;
        }
        if (other.parallelCh_.Count != 0) {
          result.parallelCh_.Add(other.parallelCh_);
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
        // ReadTag returns false at the end of input, which ends the loop.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name identifies the field by name. The name is mapped to
          // its wire tag through the sorted tables, and names that are not found are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tParallelMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tParallelMapFieldTags[field_ordinal];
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
              // A zero tag that has no name is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read inside a group. Reading stops
              // here and the rest of the input is left to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are kept so that WriteTo sends them back out. The unknown-field
              // builder is created only when first needed and starts from the fields already held.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 returns whether a value was read, and that result becomes the has flag.
              result.hasMainCh = input.ReadUInt32(ref result.mainCh_);
              break;
            }
            // 18 is field 2 in packed, length-delimited form and 16 is a single varint. Both forms
            // are accepted and appended to the same list.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.parallelCh_);
              break;
            }
          }
        }

        // Unknown fields are assigned once at the end, and only if at least one was met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMainCh {
        get { return result.hasMainCh; }
      }

      [global::System.CLSCompliant(false)]
      public uint MainCh {
        get { return result.MainCh; }
        set { SetMainCh(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMainCh(uint value) {
        PrepareBuilder();
        result.hasMainCh = true;
        result.mainCh_ = value;
        return this;
      }

      /// <summary>
      /// Resets the field to unset and 0, so WriteTo leaves field 1 out.
      /// </summary>
      public Builder ClearMainCh() {
        PrepareBuilder();
        result.hasMainCh = false;
        result.mainCh_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ParallelChList {
        // Returns the live list of the working copy, so edits made through it change the message
        // being built.
        get { return PrepareBuilder().parallelCh_; }
      }

      public int ParallelChCount {
        get { return result.ParallelChCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetParallelCh(int index) {
        return result.GetParallelCh(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetParallelCh(int index, uint value) {
        // The index must point to an existing element: this replaces a value and never appends
        // one.
        PrepareBuilder();
        result.parallelCh_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddParallelCh(uint value) {
        PrepareBuilder();
        result.parallelCh_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeParallelCh(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.parallelCh_.Add(values);
        return this;
      }

      public Builder ClearParallelCh() {
        PrepareBuilder();
        result.parallelCh_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
