/*
 * Holds an immutable message with two optional unsigned fields, ProjType and FixNum, and a
 * repeated list Res of nested TAutoPlcSourceStatus messages, using the Google.ProtocolBuffers
 * runtime. Its Builder shares a read-only message until the first change, then works on a private
 * copy until BuildPartial seals it. Builder.MergeFrom turns wire tags into field values for every
 * ParseFrom overload. WriteTo and CalcSerializedSize visit the fields in field-number order. Each
 * scalar has a has-flag, so a value of 0 that was set stays distinct from an absent one.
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
  /// Message TAutoPlcSourceInfo of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAutoPlcSourceInfo : pb::GeneratedMessage<TAutoPlcSourceInfo, TAutoPlcSourceInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, sealed in the static constructor. Builders start from it, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly TAutoPlcSourceInfo defaultInstance;

    /// <summary>
    /// Names are in ordinal order for the binary search in MergeFrom. WriteTo indexes this same
    /// array as FixNum 0, ProjType 1 and Res 2.
    /// </summary>
    private static readonly string[] _tAutoPlcSourceInfoFieldNames;

    /// <summary>
    /// Tags run parallel to the names. ProjType (1 &lt;&lt; 3 = 8) and FixNum (16) are varints,
    /// while Res is 3 &lt;&lt; 3 | 2 = 26, the length-delimited wire type used for nested messages.
    /// </summary>
    private static readonly uint[] _tAutoPlcSourceInfoFieldTags;

    static TAutoPlcSourceInfo() {
      defaultInstance = new TAutoPlcSourceInfo().MakeReadOnly();
      _tAutoPlcSourceInfoFieldNames = new string[] { "FixNum", "ProjType", "Res",  };
      _tAutoPlcSourceInfoFieldTags = new uint[] { 16, 8, 26,  };
      // Touching ThermostatMap.Descriptor runs that class's static initialization, which supplies
      // the descriptor and accessor table this class returns. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.
    /// </summary>
    private TAutoPlcSourceInfo() { }

    public static TAutoPlcSourceInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAutoPlcSourceInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAutoPlcSourceInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcSourceInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAutoPlcSourceInfo, TAutoPlcSourceInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcSourceInfo__FieldAccessorTable; }
    }

    public const int ProjTypeFieldNumber = 1;

    private bool hasProjType;

    private uint projType_ = 0;

    public bool HasProjType {
      get { return hasProjType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ProjType {
      get { return projType_; }
    }

    public const int FixNumFieldNumber = 2;

    private bool hasFixNum;

    private uint fixNum_ = 0;

    public bool HasFixNum {
      get { return hasFixNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint FixNum {
      get { return fixNum_; }
    }

    public const int ResFieldNumber = 3;

    /// <summary>
    /// Holds the nested messages. MakeReadOnly freezes the list itself once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TAutoPlcSourceStatus> res_ = new pbc::PopsicleList<global::BTSPLUS.TAutoPlcSourceStatus>();

    public scg::IList<global::BTSPLUS.TAutoPlcSourceStatus> ResList {
      // Returns a read-only view, so callers of a built message cannot add or remove entries.
      get { return pbc::Lists.AsReadOnly(res_); }
    }

    public int ResCount {
      get { return res_.Count; }
    }

    public global::BTSPLUS.TAutoPlcSourceStatus GetRes(int index) {
      return res_[index];
    }

    /// <summary>
    /// Always true because no field is required, so building or parsing never fails over a missing
    /// field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tAutoPlcSourceInfoFieldNames;
      // Only fields whose has-flag is set are written, including a set value of 0.
      if (hasProjType) {
        output.WriteUInt32(1, field_names[1], ProjType);
      }
      if (hasFixNum) {
        output.WriteUInt32(2, field_names[0], FixNum);
      }
      // Each element is written with tag 26, a length prefix and its own bytes. An empty list
      // writes nothing.
      if (res_.Count > 0) {
        output.WriteMessageArray(3, field_names[2], res_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; once set, it is reused.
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
    /// Adds the bytes of each present scalar, each nested message and the unknown fields, then
    /// stores the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasProjType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ProjType);
      }
      if (hasFixNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, FixNum);
      }
      // ComputeMessageSize counts the tag byte, the varint length and the element's body. A 5-byte
      // element therefore costs 1 + 1 + 5 = 7 bytes.
      foreach (global::BTSPLUS.TAutoPlcSourceStatus element in ResList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload fills a fresh Builder and seals it with BuildParsed.
    /// </summary>
    public static TAutoPlcSourceInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on one stream.
    /// </summary>
    public static TAutoPlcSourceInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAutoPlcSourceInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the Res list so a message that has been handed out cannot grow or shrink.
    /// </summary>
    private TAutoPlcSourceInfo MakeReadOnly() {
      res_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAutoPlcSourceInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAutoPlcSourceInfo, TAutoPlcSourceInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype until the first change copies it.
      /// </summary>
      internal Builder(TAutoPlcSourceInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared. Every mutating call must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private TAutoPlcSourceInfo result;

      /// <summary>
      /// Copy-on-write: swaps in a fresh message and merges the old one into it. The flag is
      /// cleared before MergeFrom because MergeFrom calls PrepareBuilder again and would otherwise
      /// repeat the copy without end.
      /// </summary>
      private TAutoPlcSourceInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TAutoPlcSourceInfo original = result;
          result = new TAutoPlcSourceInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAutoPlcSourceInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the default instance instead of clearing fields in place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private one is copied so the two builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TAutoPlcSourceInfo.Descriptor; }
      }

      public override TAutoPlcSourceInfo DefaultInstanceForType {
        get { return TAutoPlcSourceInfo.DefaultInstance; }
      }

      /// <summary>
      /// Seals and returns result, then keeps it marked read-only, so a later change copies it
      /// rather than altering the returned message.
      /// </summary>
      public override TAutoPlcSourceInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAutoPlcSourceInfo) {
          return MergeFrom((TAutoPlcSourceInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values. Res entries are appended after the
      /// existing ones, so merging the same message twice doubles them. Unknown fields are merged
      /// too.
      /// </summary>
      public override Builder MergeFrom(TAutoPlcSourceInfo other) {
        if (other == TAutoPlcSourceInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasProjType) {
          ProjType = other.ProjType;
        }
        if (other.HasFixNum) {
          FixNum = other.FixNum;
        }
        if (other.res_.Count != 0) {
          result.res_.Add(other.res_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag closes this message. Known fields are
      /// stored, and all others are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from readers that identify fields by name. The
          // name is mapped to its wire tag, or kept as an unknown field if it is not listed.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAutoPlcSourceInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAutoPlcSourceInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reached when this message is read as a group: pending unknown fields are saved
              // before returning.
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
              // ReadUInt32 returns whether a value was read, and that result becomes the has-flag.
              result.hasProjType = input.ReadUInt32(ref result.projType_);
              break;
            }
            case 16: {
              result.hasFixNum = input.ReadUInt32(ref result.fixNum_);
              break;
            }
            case 26: {
              // Each tag 26 parses one nested message, starting from
              // TAutoPlcSourceStatus.DefaultInstance, and appends it to Res. The extension
              // registry is passed down to the nested parse.
              input.ReadMessageArray(tag, field_name, result.res_, global::BTSPLUS.TAutoPlcSourceStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are built once, at the end, from the builder created at the first unknown
        // tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasProjType {
        get { return result.hasProjType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ProjType {
        get { return result.ProjType; }
        set { SetProjType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetProjType(uint value) {
        // Copies a shared result first, then sets the value and its has-flag together.
        PrepareBuilder();
        result.hasProjType = true;
        result.projType_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and resets the value to 0, so WriteTo no longer writes the field.
      /// </summary>
      public Builder ClearProjType() {
        PrepareBuilder();
        result.hasProjType = false;
        result.projType_ = 0;
        return this;
      }

      public bool HasFixNum {
        get { return result.hasFixNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint FixNum {
        get { return result.FixNum; }
        set { SetFixNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFixNum(uint value) {
        PrepareBuilder();
        result.hasFixNum = true;
        result.fixNum_ = value;
        return this;
      }

      public Builder ClearFixNum() {
        PrepareBuilder();
        result.hasFixNum = false;
        result.fixNum_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TAutoPlcSourceStatus> ResList {
        // Returns the live list of the private copy, so changes made through it go straight into
        // the message being built.
        get { return PrepareBuilder().res_; }
      }

      public int ResCount {
        get { return result.ResCount; }
      }

      public global::BTSPLUS.TAutoPlcSourceStatus GetRes(int index) {
        return result.GetRes(index);
      }

      public Builder SetRes(int index, global::BTSPLUS.TAutoPlcSourceStatus value) {
        // Rejects null before PrepareBuilder runs, so a failed call leaves the builder untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.res_[index] = value;
        return this;
      }

      public Builder SetRes(int index, global::BTSPLUS.TAutoPlcSourceStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the given builder at this point and stores the resulting message in place of the
        // old entry.
        result.res_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddRes(global::BTSPLUS.TAutoPlcSourceStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.res_.Add(value);
        return this;
      }

      public Builder AddRes(global::BTSPLUS.TAutoPlcSourceStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.res_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends values in order after the existing entries.
      /// </summary>
      public Builder AddRangeRes(scg::IEnumerable<global::BTSPLUS.TAutoPlcSourceStatus> values) {
        PrepareBuilder();
        result.res_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list on the private copy; the scalar fields keep their values.
      /// </summary>
      public Builder ClearRes() {
        PrepareBuilder();
        result.res_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
