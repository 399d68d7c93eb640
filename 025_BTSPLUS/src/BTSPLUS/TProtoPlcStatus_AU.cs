/*
 * Holds two repeated lists of TProtoAUStatus messages, Fix and ColdFix, as an immutable protobuf
 * message with a mutable Builder. The message shows the lists only through read-only wrappers,
 * counts and indexers, while the Builder offers a live list plus set, add, add-range and clear
 * operations. Parsing runs from the static ParseFrom methods into a fresh Builder's MergeFrom,
 * where every occurrence of a list field appends elements. The Builder shares its current message
 * until the first change and then copies it. Building freezes both lists so the returned message
 * stays fixed, and its serialized size is computed once and cached.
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
  /// Message TProtoPlcStatus_AU of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_AU : pb::GeneratedMessage<TProtoPlcStatus_AU, TProtoPlcStatus_AU.Builder>, ProtoInterface {
    /// <summary>
    /// Shared message with both lists empty. The static constructor freezes it through MakeReadOnly
    /// before anything can use it.
    /// </summary>
    private static readonly TProtoPlcStatus_AU defaultInstance;

    /// <summary>
    /// Names in ordinal order, ColdFix before Fix, as the binary search in MergeFrom needs. Each
    /// entry pairs by index with the tag array.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_AUFieldNames;

    /// <summary>
    /// Tags for length-delimited fields are the field number times 8 plus wire type 2. Fix, field
    /// 1, gives 10 and ColdFix, field 2, gives 18.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_AUFieldTags;

    static TProtoPlcStatus_AU() {
      defaultInstance = new TProtoPlcStatus_AU().MakeReadOnly();
      _tProtoPlcStatus_AUFieldNames = new string[] { "ColdFix", "Fix",  };
      _tProtoPlcStatus_AUFieldTags = new uint[] { 18, 10,  };
      // Reading the static Descriptor forces PlcStatusInfo to initialize first. The comparison
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    private TProtoPlcStatus_AU() { }

    public static TProtoPlcStatus_AU DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_AU DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_AU ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_AU, TProtoPlcStatus_AU.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_AU__FieldAccessorTable; }
    }

    public const int FixFieldNumber = 1;

    /// <summary>
    /// Each instance owns its own list. MakeReadOnly freezes it when the message is built, and from
    /// then on it is only read.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoAUStatus> fix_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAUStatus>();

    /// <summary>
    /// Wrapped read-only so callers of a built message cannot change its contents through this
    /// property.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoAUStatus> FixList {
      get { return pbc::Lists.AsReadOnly(fix_); }
    }

    public int FixCount {
      get { return fix_.Count; }
    }

    /// <summary>
    /// The index counts from 0 up to FixCount - 1.
    /// </summary>
    public global::BTSPLUS.TProtoAUStatus GetFix(int index) {
      return fix_[index];
    }

    public const int ColdFixFieldNumber = 2;

    private pbc::PopsicleList<global::BTSPLUS.TProtoAUStatus> coldFix_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAUStatus>();

    public scg::IList<global::BTSPLUS.TProtoAUStatus> ColdFixList {
      get { return pbc::Lists.AsReadOnly(coldFix_); }
    }

    public int ColdFixCount {
      get { return coldFix_.Count; }
    }

    public global::BTSPLUS.TProtoAUStatus GetColdFix(int index) {
      return coldFix_[index];
    }

    /// <summary>
    /// No field is required, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Empty lists write nothing at all. Because the names array is in sorted order, Fix uses index
    /// 1 and ColdFix uses index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPlcStatus_AUFieldNames;
      if (fix_.Count > 0) {
        // Each element is written as its own field-1 record with a length prefix, so element order
        // is kept on the wire.
        output.WriteMessageArray(1, field_names[1], fix_);
      }
      if (coldFix_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], coldFix_);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each element adds its tag, length prefix and body through ComputeMessageSize. For example,
    /// two Fix elements with 3-byte bodies add 2*(1+1+3) = 10. The loops read the read-only views,
    /// which show the same elements as the lists.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSPLUS.TProtoAUStatus element in FixList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::BTSPLUS.TProtoAUStatus element in ColdFixList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh Builder and then calls BuildParsed.
    /// The overloads that take an ExtensionRegistry pass it on to parsing.
    /// </summary>
    public static TProtoPlcStatus_AU ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads one length-prefixed message, so several can follow one another in a stream.
    /// </summary>
    public static TProtoPlcStatus_AU ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPlcStatus_AU ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists so a built message cannot be changed afterwards. BuildPartial and the
    /// static constructor reach the lists only through this method.
    /// </summary>
    private TProtoPlcStatus_AU MakeReadOnly() {
      fix_.MakeReadOnly();
      coldFix_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPlcStatus_AU prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_AU, TProtoPlcStatus_AU.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing the frozen default instance. The read-only flag forces a copy before
      /// the first edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoPlcStatus_AU cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or with the default, and so must not be
      /// written to.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPlcStatus_AU result;

      /// <summary>
      /// Copy-on-write step. It makes a new instance with fresh, unfrozen lists and appends the old
      /// elements through MergeFrom. The flag is cleared before MergeFrom because MergeFrom calls
      /// this method again.
      /// </summary>
      private TProtoPlcStatus_AU PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_AU original = result;
          result = new TProtoPlcStatus_AU();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_AU MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards all edits by returning to the shared default, without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again. An unshared one is merged into a new Builder so the two
      /// never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPlcStatus_AU.Descriptor; }
      }

      public override TProtoPlcStatus_AU DefaultInstanceForType {
        get { return TProtoPlcStatus_AU.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists and marks result as shared, so the next edit on this Builder works on a
      /// fresh copy. A second call without edits returns the same instance.
      /// </summary>
      public override TProtoPlcStatus_AU BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_AU) {
          return MergeFrom((TProtoPlcStatus_AU) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Lists are appended, never replaced: merging a message with Fix [a] into a Builder holding
      /// Fix [b] gives [b, a]. Merging the default instance is skipped entirely.
      /// </summary>
      public override Builder MergeFrom(TProtoPlcStatus_AU other) {
        if (other == TProtoPlcStatus_AU.DefaultInstance) return this;
        PrepareBuilder();
        if (other.fix_.Count != 0) {
          result.fix_.Add(other.fix_);
        }
        if (other.coldFix_.Count != 0) {
          result.coldFix_.Add(other.coldFix_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Tags 10 and
      /// 18 append to the lists, and anything else is kept in an unknown-field set created on first
      /// need.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input reports tag 0 plus a field name. ColdFix is found at index 0 and becomes
          // tag 18, while unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_AUFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_AUFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field key.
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
            case 10: {
              // Appends parsed elements to result.fix_. Repeated occurrences of tag 10 accumulate
              // in input order.
              input.ReadMessageArray(tag, field_name, result.fix_, global::BTSPLUS.TProtoAUStatus.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.coldFix_, global::BTSPLUS.TProtoAUStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are replaced only when some were met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Runs the copy step first, then returns the live list, so edits made on it change this
      /// Builder's result directly. Fetch it again after building, because the next edit makes a
      /// new copy.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoAUStatus> FixList {
        get { return PrepareBuilder().fix_; }
      }

      /// <summary>
      /// Reads result without the copy step, since counting needs no private instance.
      /// </summary>
      public int FixCount {
        get { return result.FixCount; }
      }

      public global::BTSPLUS.TProtoAUStatus GetFix(int index) {
        return result.GetFix(index);
      }

      /// <summary>
      /// Replaces an existing element. A null value is refused before the copy step, so a failed
      /// call leaves the Builder unchanged.
      /// </summary>
      public Builder SetFix(int index, global::BTSPLUS.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue builds at the time of the call.
      /// </summary>
      public Builder SetFix(int index, global::BTSPLUS.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends to the end after the null check and the copy step.
      /// </summary>
      public Builder AddFix(global::BTSPLUS.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_.Add(value);
        return this;
      }

      public Builder AddFix(global::BTSPLUS.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in order, after the copy step.
      /// </summary>
      public Builder AddRangeFix(scg::IEnumerable<global::BTSPLUS.TProtoAUStatus> values) {
        PrepareBuilder();
        result.fix_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this Builder's private copy. Messages already built keep their elements.
      /// </summary>
      public Builder ClearFix() {
        PrepareBuilder();
        result.fix_.Clear();
        return this;
      }

      /// <summary>
      /// Live ColdFix list after the copy step, behaving like FixList.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoAUStatus> ColdFixList {
        get { return PrepareBuilder().coldFix_; }
      }

      public int ColdFixCount {
        get { return result.ColdFixCount; }
      }

      /// <summary>
      /// The index counts from 0 up to ColdFixCount - 1.
      /// </summary>
      public global::BTSPLUS.TProtoAUStatus GetColdFix(int index) {
        return result.GetColdFix(index);
      }

      /// <summary>
      /// Replaces an existing ColdFix element and refuses null before any copy is made.
      /// </summary>
      public Builder SetColdFix(int index, global::BTSPLUS.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coldFix_[index] = value;
        return this;
      }

      public Builder SetColdFix(int index, global::BTSPLUS.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coldFix_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends to the end of ColdFix after the null check and the copy step.
      /// </summary>
      public Builder AddColdFix(global::BTSPLUS.TProtoAUStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coldFix_.Add(value);
        return this;
      }

      public Builder AddColdFix(global::BTSPLUS.TProtoAUStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coldFix_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values to ColdFix in order.
      /// </summary>
      public Builder AddRangeColdFix(scg::IEnumerable<global::BTSPLUS.TProtoAUStatus> values) {
        PrepareBuilder();
        result.coldFix_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties ColdFix in this Builder's copy only, leaving built messages as they are.
      /// </summary>
      public Builder ClearColdFix() {
        PrepareBuilder();
        result.coldFix_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
