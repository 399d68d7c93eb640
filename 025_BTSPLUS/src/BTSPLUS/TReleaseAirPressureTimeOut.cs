/*
 * Holds one message with two optional float fields, P1 and P2, and two optional uint32 fields, T1
 * and T2, and converts it to and from the protocol buffer wire format. Each field has its own
 * presence flag, and only present fields are written, sized or merged. A built message is never
 * changed: the nested Builder shares a read-only instance until its first edit, then copies it in
 * PrepareBuilder. The ParseFrom overloads create a builder, merge the input into it, and return
 * the built message.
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
  /// Message TReleaseAirPressureTimeOut of GlobalPrt.proto (BTSPLUS.GlobalPrt), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TReleaseAirPressureTimeOut : pb::GeneratedMessage<TReleaseAirPressureTimeOut, TReleaseAirPressureTimeOut.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen in the static constructor. A fresh or cleared Builder points at
    /// it until the first edit.
    /// </summary>
    private static readonly TReleaseAirPressureTimeOut defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order for the Array.BinarySearch in MergeFrom, and parallel to the tag
    /// array that follows.
    /// </summary>
    private static readonly string[] _tReleaseAirPressureTimeOutFieldNames;

    /// <summary>
    /// P1 (1&lt;&lt;3|5 = 13) and P2 (2&lt;&lt;3|5 = 21) use the 32-bit fixed wire type for floats.
    /// T1 (3&lt;&lt;3|0 = 24) and T2 (4&lt;&lt;3|0 = 32) use varints.
    /// </summary>
    private static readonly uint[] _tReleaseAirPressureTimeOutFieldTags;

    static TReleaseAirPressureTimeOut() {
      defaultInstance = new TReleaseAirPressureTimeOut().MakeReadOnly();
      _tReleaseAirPressureTimeOutFieldNames = new string[] { "P1", "P2", "T1", "T2",  };
      _tReleaseAirPressureTimeOutFieldTags = new uint[] { 13, 21, 24, 32,  };
      // Reading GlobalPrt.Descriptor runs that class's static initialisation, so the descriptor
      // and accessor table used below exist. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.GlobalPrt.Descriptor, null);
    }

    private TReleaseAirPressureTimeOut() { }

    public static TReleaseAirPressureTimeOut DefaultInstance {
      get { return defaultInstance; }
    }

    public override TReleaseAirPressureTimeOut DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TReleaseAirPressureTimeOut ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TReleaseAirPressureTimeOut__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TReleaseAirPressureTimeOut, TReleaseAirPressureTimeOut.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TReleaseAirPressureTimeOut__FieldAccessorTable; }
    }

    public const int P1FieldNumber = 1;

    /// <summary>
    /// A flag is used instead of a zero check because 0F is a legal value. A P1 set to 0F is
    /// written, while an unset one is not.
    /// </summary>
    private bool hasP1;

    private float p1_ = 0F;

    public bool HasP1 {
      get { return hasP1; }
    }

    public float P1 {
      get { return p1_; }
    }

    public const int P2FieldNumber = 2;

    private bool hasP2;

    private float p2_ = 0F;

    public bool HasP2 {
      get { return hasP2; }
    }

    public float P2 {
      get { return p2_; }
    }

    public const int T1FieldNumber = 3;

    private bool hasT1;

    private uint t1_ = 0;

    public bool HasT1 {
      get { return hasT1; }
    }

    [global::System.CLSCompliant(false)]
    public uint T1 {
      get { return t1_; }
    }

    public const int T2FieldNumber = 4;

    private bool hasT2;

    private uint t2_ = 0;

    public bool HasT2 {
      get { return hasT2; }
    }

    [global::System.CLSCompliant(false)]
    public uint T2 {
      get { return t2_; }
    }

    /// <summary>
    /// Returns true unconditionally, so building never fails for unset fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing. The returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tReleaseAirPressureTimeOutFieldNames;
      if (hasP1) {
        output.WriteFloat(1, field_names[0], P1);
      }
      if (hasP2) {
        output.WriteFloat(2, field_names[1], P2);
      }
      if (hasT1) {
        output.WriteUInt32(3, field_names[2], T1);
      }
      if (hasT2) {
        output.WriteUInt32(4, field_names[3], T2);
      }
      // Fields kept from parsing that this class does not recognise follow the known ones, so they
      // survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Any other value is reused without recomputing.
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
    /// Sums the encoded size of every present field and caches it. A float always takes 1 tag byte
    /// + 4 fixed bytes = 5. For example, with P1 and T1 = 200 set, the total is 5 + (1 tag + 2
    /// varint bytes) = 8, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasP1) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, P1);
      }
      if (hasP2) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, P2);
      }
      if (hasT1) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, T1);
      }
      if (hasT2) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, T2);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TReleaseAirPressureTimeOut ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts from an empty builder, merges the whole input, and returns
      // the frozen result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix and parses only that many bytes, so several messages can share one
      // stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TReleaseAirPressureTimeOut ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There is no repeated field to freeze. A built message stays fixed because the builder copies
    /// before any write that follows BuildPartial.
    /// </summary>
    private TReleaseAirPressureTimeOut MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TReleaseAirPressureTimeOut prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TReleaseAirPressureTimeOut, TReleaseAirPressureTimeOut.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares the default instance until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message read-only, so ToBuilder copies nothing until an edit.
      /// </summary>
      internal Builder(TReleaseAirPressureTimeOut cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TReleaseAirPressureTimeOut result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original), so that call's own PrepareBuilder returns at once instead of copying
      /// again.
      /// </summary>
      private TReleaseAirPressureTimeOut PrepareBuilder() {
        if (resultIsReadOnly) {
          TReleaseAirPressureTimeOut original = result;
          result = new TReleaseAirPressureTimeOut();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TReleaseAirPressureTimeOut MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared, while a mutable one is merged into a fresh builder, so two
      /// builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TReleaseAirPressureTimeOut.Descriptor; }
      }

      public override TReleaseAirPressureTimeOut DefaultInstanceForType {
        get { return TReleaseAirPressureTimeOut.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only so any later edit copies first and the returned message stays
      /// unchanged. A repeated call with no edits returns the same instance.
      /// </summary>
      public override TReleaseAirPressureTimeOut BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TReleaseAirPressureTimeOut) {
          return MergeFrom((TReleaseAirPressureTimeOut) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites only the fields other has set. For example, if this has P1 1.5 and T2 9, and
      /// other has only P1 2.0 and T1 4, the result is P1 2.0, T1 4 and T2 9, with P2 still unset.
      /// </summary>
      public override Builder MergeFrom(TReleaseAirPressureTimeOut other) {
        // Reference comparison: merging the shared empty message changes nothing, so even the copy
        // is skipped.
        if (other == TReleaseAirPressureTimeOut.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasP1) {
          P1 = other.P1;
        }
        if (other.HasP2) {
          P2 = other.P2;
        }
        if (other.HasT1) {
          T1 = other.T1;
        }
        if (other.HasT2) {
          T2 = other.T2;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags go into result's
      /// fields and all others into an unknown-field set, which is created only when first needed
      /// and then replaces UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input identifies fields by name. The name
          // is mapped to its binary tag, and an unrecognised name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tReleaseAirPressureTimeOutFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tReleaseAirPressureTimeOutFieldTags[field_ordinal];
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
              // An end-group tag ends this message's share of the input. Control returns to the
              // caller without reading further, after any unknown fields collected so far are
              // kept.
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
            // The switch matches the full tag, wire type included. P1 sent with any wire type
            // other than fixed 32-bit falls to the default branch and is kept as an unknown field.
            case 13: {
              result.hasP1 = input.ReadFloat(ref result.p1_);
              break;
            }
            case 21: {
              result.hasP2 = input.ReadFloat(ref result.p2_);
              break;
            }
            case 24: {
              // The presence flag takes the reader's return value. A repeated occurrence of the
              // tag overwrites the earlier value.
              result.hasT1 = input.ReadUInt32(ref result.t1_);
              break;
            }
            case 32: {
              result.hasT2 = input.ReadUInt32(ref result.t2_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasP1 {
        // Reads result directly without PrepareBuilder, because reading needs no private copy.
        get { return result.hasP1; }
      }

      public float P1 {
        get { return result.P1; }
        set { SetP1(value); }
      }

      /// <summary>
      /// Sets the value and its presence together. 0F still counts as present and is written.
      /// </summary>
      public Builder SetP1(float value) {
        PrepareBuilder();
        result.hasP1 = true;
        result.p1_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and restores 0F, so the field is left out of WriteTo and ignored by
      /// MergeFrom.
      /// </summary>
      public Builder ClearP1() {
        PrepareBuilder();
        result.hasP1 = false;
        result.p1_ = 0F;
        return this;
      }

      public bool HasP2 {
        get { return result.hasP2; }
      }

      public float P2 {
        get { return result.P2; }
        set { SetP2(value); }
      }

      public Builder SetP2(float value) {
        PrepareBuilder();
        result.hasP2 = true;
        result.p2_ = value;
        return this;
      }

      public Builder ClearP2() {
        PrepareBuilder();
        result.hasP2 = false;
        result.p2_ = 0F;
        return this;
      }

      public bool HasT1 {
        get { return result.hasT1; }
      }

      [global::System.CLSCompliant(false)]
      public uint T1 {
        get { return result.T1; }
        set { SetT1(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetT1(uint value) {
        PrepareBuilder();
        result.hasT1 = true;
        result.t1_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and restores 0, so T1 is no longer written or merged.
      /// </summary>
      public Builder ClearT1() {
        PrepareBuilder();
        result.hasT1 = false;
        result.t1_ = 0;
        return this;
      }

      public bool HasT2 {
        get { return result.hasT2; }
      }

      [global::System.CLSCompliant(false)]
      public uint T2 {
        get { return result.T2; }
        set { SetT2(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetT2(uint value) {
        PrepareBuilder();
        result.hasT2 = true;
        result.t2_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and restores 0, so T2 is no longer written or merged.
      /// </summary>
      public Builder ClearT2() {
        PrepareBuilder();
        result.hasT2 = false;
        result.t2_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
