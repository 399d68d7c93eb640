/*
 * Holds an immutable protocol-buffer message with one repeated unsigned field, ChNo, and a nested
 * Builder that assembles, merges and parses it. A Builder first shares a read-only message, either
 * the default instance or a prototype, and copies it into a private mutable one on the first
 * change. BuildPartial freezes that copy and hands it out, so later edits on the same Builder copy
 * again instead of touching the built message. Parsing runs CreateBuilder, then MergeFrom on the
 * input, then BuildParsed. WriteTo emits each ChNo value with its own tag, followed by any unknown
 * fields kept from parsing, and the total size is computed once and cached in the message.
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
  /// Message TPacketStop of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStop : pb::GeneratedMessage<TPacketStop, TPacketStop.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message that every new Builder starts from; it is frozen in the static
    /// constructor, so its list cannot be changed by anyone holding it.
    /// </summary>
    private static readonly TPacketStop defaultInstance;

    /// <summary>
    /// Field names kept in ordinal order because the parser finds a name with Array.BinarySearch;
    /// index i pairs with the tag at the same index in _tPacketStopFieldTags.
    /// </summary>
    private static readonly string[] _tPacketStopFieldNames;

    /// <summary>
    /// Wire tags in the same order as the names: 8 is field 1 with the varint wire type (1 &lt;&lt;
    /// 3 | 0).
    /// </summary>
    private static readonly uint[] _tPacketStopFieldTags;

    static TPacketStop() {
      // MakeReadOnly freezes the list before the instance is published as DefaultInstance.
      defaultInstance = new TPacketStop().MakeReadOnly();
      _tPacketStopFieldNames = new string[] { "ChNo",  };
      _tPacketStopFieldTags = new uint[] { 8,  };
      // Reads PlusCmd.Descriptor only so that the holder's static initialization runs when this
      // type is first used; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketStop() { }

    public static TPacketStop DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStop DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStop ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStop__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStop, TPacketStop.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStop__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    /// <summary>
    /// Values of field 1 in the order they were added or parsed; MakeReadOnly freezes it when a
    /// message is built, after which it no longer accepts changes.
    /// </summary>
    private pbc::PopsicleList<uint> chNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChNoList {
      // Hands out a read-only view, so callers cannot add to a message that may be shared.
      get { return pbc::Lists.AsReadOnly(chNo_); }
    }

    public int ChNoCount {
      get { return chNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetChNo(int index) {
      return chNo_[index];
    }

    /// <summary>
    /// Always true: no field is required, so any combination of ChNo values, including none, is
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tPacketStopFieldNames;
      // An empty list writes nothing, so a message with no values and no unknown fields serializes
      // to zero bytes.
      if (chNo_.Count > 0) {
        // field_names[0] is the name of field 1; each value is written with its own tag 8, which
        // matches the one tag byte per element counted in CalcSerializedSize.
        output.WriteUInt32Array(1, field_names[0], chNo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set it is never reset, so it matches the fields only while
    /// they stay as they were at the first size request.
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
    /// Adds the varint length of every value, then one tag byte per value, then the unknown fields.
    /// Example: ChNo = [1, 300] gives data sizes 1 + 2 = 3, plus 2 tag bytes, so 5 bytes before
    /// unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (uint element in ChNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per element, because tag 8 fits in a single varint byte.
        size += 1 * chNo_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TPacketStop ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload takes the same route: a fresh Builder, MergeFrom on the input,
      // then BuildParsed to freeze the result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStop ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStop ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStop ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStop ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStop ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStop ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStop ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStop ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length first and then only that many bytes, so several messages can follow
      // one another on the same stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketStop ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezing the repeated list is the only step needed, because fields are written only through
    /// a Builder's private copy.
    /// </summary>
    private TPacketStop MakeReadOnly() {
      chNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder makes no copy by
    /// itself.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketStop prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStop, TPacketStop.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts from the shared default; resultIsReadOnly marks that it must be copied before any
        // write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketStop cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is the shared default, a prototype or an already built message, none of
      /// which may change; PrepareBuilder clears it by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketStop result;

      /// <summary>
      /// Copy-on-write: on the first change after construction, Clear or BuildPartial, it creates a
      /// new message and merges the old one into it. The nested MergeFrom calls PrepareBuilder
      /// again, but the flag is already false by then, so it does not recurse, and merging from
      /// DefaultInstance returns at once.
      /// </summary>
      private TPacketStop PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStop original = result;
          result = new TPacketStop();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStop MessageBeingBuilt {
        // Going through PrepareBuilder means anything reached through MessageBeingBuilt is this
        // Builder's own copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instead of emptying the list in place, so a message
        // built earlier keeps its values.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders; a mutable one is copied by merging,
        // so the two builders never write to the same list.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketStop.Descriptor; }
      }

      public override TPacketStop DefaultInstanceForType {
        get { return TPacketStop.DefaultInstance; }
      }

      /// <summary>
      /// Repeated calls without changes return the same instance; otherwise it freezes the private
      /// copy and marks it read-only, so the next change copies again and the returned message
      /// stays as it is.
      /// </summary>
      public override TPacketStop BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this type take the typed merge below; any other IMessage is passed to the
        // base class merge.
        if (other is TPacketStop) {
          return MergeFrom((TPacketStop) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStop other) {
        // Reference check: merging the shared empty message changes nothing, so even the copy step
        // is skipped.
        if (other == TPacketStop.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chNo_.Count != 0) {
          // Repeated values append: merging [1, 2] into [3] leaves [3, 1, 2].
          result.chNo_.Add(other.chNo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag closes an enclosing group.
      /// Known tags go straight into result; any other tag goes into an UnknownFieldSet builder
      /// that is created on first need, seeded from the current unknown fields, and stored back
      /// only at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based input: the name is looked up in the
          // sorted table and swapped for its wire tag, and a name not in the table is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStopFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStopFieldTags[field_ordinal];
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
              // A real zero tag is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group; the unknown fields
              // gathered so far are saved before returning.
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
            // Tag 10 is field 1 with the length-delimited wire type (1 << 3 | 2), the packed form;
            // both it and tag 8 are handed with the tag to the same reader, so values in either
            // form land in chNo_.
            case 10:
            case 8: {
              input.ReadUInt32Array(tag, field_name, result.chNo_);
              break;
            }
          }
        }

        // Stored only if something unknown was read, so a message without unknown input keeps its
        // existing set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChNoList {
        // Returns the live list after making the result private, so edits through it change this
        // Builder's copy and not a shared message.
        get { return PrepareBuilder().chNo_; }
      }

      public int ChNoCount {
        // Reads result directly, since counting needs no private copy.
        get { return result.ChNoCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetChNo(int index) {
        return result.GetChNo(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(int index, uint value) {
        PrepareBuilder();
        // The index must name an existing position; setting does not grow the list.
        result.chNo_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddChNo(uint value) {
        PrepareBuilder();
        result.chNo_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeChNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends the values after the existing ones, in the order they are enumerated.
        result.chNo_.Add(values);
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        // Empties only the private copy made by PrepareBuilder, so messages built earlier keep
        // their values.
        result.chNo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
