/*
 * Defines a read-only protocol-buffer message that holds two repeated unsigned-integer lists, ChNo
 * (field 1) and StepNo (field 2), along with a Builder that assembles it. Values come in through
 * the Builder's Add and Set methods or through the ParseFrom overloads, which all merge the input
 * into a new Builder and return the frozen result. Until its first change, the Builder shares a
 * read-only message; at that change it copies the message, and BuildPartial freezes the lists and
 * hands out that same object. Serialization writes each element under its own tag and caches the
 * computed byte size.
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
  /// Message TPacketJump of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketJump : pb::GeneratedMessage<TPacketJump, TPacketJump.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only message. Every new Builder starts from it, and MergeFrom treats a
    /// reference to it as nothing to merge.
    /// </summary>
    private static readonly TPacketJump defaultInstance;

    /// <summary>
    /// Field names in ordinal order, parallel to _tPacketJumpFieldTags. MergeFrom binary-searches
    /// this array, so any new name must keep the ordinal order and sit at the same index as its
    /// tag.
    /// </summary>
    private static readonly string[] _tPacketJumpFieldNames;

    /// <summary>
    /// Wire tags are the field number shifted left three bits, combined with wire type 0, so ChNo
    /// is 1&lt;&lt;3 = 8 and StepNo is 2&lt;&lt;3 = 16.
    /// </summary>
    private static readonly uint[] _tPacketJumpFieldTags;

    static TPacketJump() {
      // The default instance has its lists frozen before it is published, so no Builder can change
      // it.
      defaultInstance = new TPacketJump().MakeReadOnly();
      _tPacketJumpFieldNames = new string[] { "ChNo", "StepNo",  };
      _tPacketJumpFieldTags = new uint[] { 8, 16,  };
      // Reading PlusCmd.Descriptor forces PlusCmd's static initialization, so the descriptor and
      // accessor table returned below exist before use. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the Builder or the static default.
    /// </summary>
    private TPacketJump() { }

    public static TPacketJump DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketJump DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketJump ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketJump__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketJump, TPacketJump.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketJump__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    private pbc::PopsicleList<uint> chNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChNoList {
      // Returns a read-only view, so holders of a built message cannot change its values.
      get { return pbc::Lists.AsReadOnly(chNo_); }
    }

    public int ChNoCount {
      get { return chNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetChNo(int index) {
      // index must lie in 0..ChNoCount-1.
      return chNo_[index];
    }

    public const int StepNoFieldNumber = 2;

    private pbc::PopsicleList<uint> stepNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StepNoList {
      get { return pbc::Lists.AsReadOnly(stepNo_); }
    }

    public int StepNoCount {
      get { return stepNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetStepNo(int index) {
      return stepNo_[index];
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized, even an empty one.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before anything is written.
      CalcSerializedSize();
      string[] field_names = _tPacketJumpFieldNames;
      // An empty list writes nothing. Otherwise each element goes out with its own tag 8 rather
      // than as one packed block, which matches the one tag byte per element counted in
      // CalcSerializedSize.
      if (chNo_.Count > 0) {
        output.WriteUInt32Array(1, field_names[0], chNo_);
      }
      if (stepNo_.Count > 0) {
        output.WriteUInt32Array(2, field_names[1], stepNo_);
      }
      // Fields this message did not recognize while parsing are written back unchanged.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; once set, the value is returned as it is.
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
    /// For each list, adds the varint size of every value plus one tag byte per element. For ChNo =
    /// {1, 300} that is 1 + 2 data bytes plus 2 tag bytes, giving 5; empty lists add 0.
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
        // Tags 8 and 16 are below 128, so each one fits in a single varint byte.
        size += 1 * chNo_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in StepNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * stepNo_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload parses into a fresh Builder and returns the frozen message. Values
    /// of a repeated field found more than once in the input are appended in order.
    /// </summary>
    public static TPacketJump ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketJump ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketJump ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketJump ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketJump ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketJump ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketJump ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketJump ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TPacketJump ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketJump ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists in place and returns the same object. It runs for the default instance
    /// and from BuildPartial.
    /// </summary>
    private TPacketJump MakeReadOnly() {
      chNo_.MakeReadOnly();
      stepNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned Builder shares this message until its first edit, which copies it, so this
    /// message never changes.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketJump prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketJump, TPacketJump.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance, marked read-only so that the first edit copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketJump cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be the default instance or a message already handed out. Every edit
      /// must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketJump result;

      /// <summary>
      /// Copy-on-write step. When result is read-only, it is swapped for a new empty message and
      /// the old contents are merged in. resultIsReadOnly is cleared before MergeFrom, so
      /// MergeFrom's own PrepareBuilder call returns at once instead of recursing.
      /// </summary>
      private TPacketJump PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketJump original = result;
          result = new TPacketJump();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketJump MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default. Messages already built are untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied by merging, so
      /// the two builders never write to the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketJump.Descriptor; }
      }

      public override TPacketJump DefaultInstanceForType {
        get { return TPacketJump.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current message without copying it, then marks it read-only here
      /// too, so a later edit copies it first. Calling this twice with no edit in between returns
      /// the same object.
      /// </summary>
      public override TPacketJump BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketJump) {
          return MergeFrom((TPacketJump) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketJump other) {
        // This is a reference comparison, so an empty message other than the default is still
        // merged, with no effect on the lists.
        if (other == TPacketJump.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chNo_.Count != 0) {
          // Appends rather than replaces: merging {2, 3} into a builder holding {1} gives {1, 2,
          // 3}.
          result.chNo_.Add(other.chNo_);
        }
        if (other.stepNo_.Count != 0) {
          result.stepNo_.Add(other.stepNo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields are appended.
      /// Anything else goes into an unknown-field set that is created only when first needed and
      /// stored only if it was used.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the reader identified the field by name. The name is
          // mapped to its tag through the sorted arrays, and names that are not found are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketJumpFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketJumpFieldTags[field_ordinal];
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
              // A zero tag with no name is invalid input and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Pending unknown
              // fields are stored before returning.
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
            // Tag 10 is field 1 with wire type 2, the length-delimited packed form, and 8 is the
            // single-value form. Both append to the same list.
            case 10:
            case 8: {
              input.ReadUInt32Array(tag, field_name, result.chNo_);
              break;
            }
            // Tag 18 (2<<3 | 2) is the packed form of StepNo and 16 the single-value form.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.stepNo_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChNoList {
        // Runs the copy-on-write step and then hands out the builder's own mutable list, so
        // changes through it go into the message being built.
        get { return PrepareBuilder().chNo_; }
      }

      public int ChNoCount {
        // Reads result directly, so asking for the count never triggers a copy.
        get { return result.ChNoCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetChNo(int index) {
        return result.GetChNo(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(int index, uint value) {
        PrepareBuilder();
        // Replaces an existing entry only; index must be below ChNoCount, and new values go
        // through AddChNo.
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
        // Appends every value in enumeration order after the existing ones.
        result.chNo_.Add(values);
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.chNo_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StepNoList {
        get { return PrepareBuilder().stepNo_; }
      }

      public int StepNoCount {
        get { return result.StepNoCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetStepNo(int index) {
        return result.GetStepNo(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepNo(int index, uint value) {
        PrepareBuilder();
        result.stepNo_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddStepNo(uint value) {
        PrepareBuilder();
        result.stepNo_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeStepNo(scg::IEnumerable<uint> values) {
        // Appends every value in enumeration order after the existing StepNo entries.
        PrepareBuilder();
        result.stepNo_.Add(values);
        return this;
      }

      public Builder ClearStepNo() {
        PrepareBuilder();
        result.stepNo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
