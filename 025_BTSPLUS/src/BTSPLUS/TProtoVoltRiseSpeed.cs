/*
 * Holds three optional floats, StartCap, EndCap and RiseValue, as an immutable record and moves
 * them to and from the protocol buffer wire format. A has-flag per field controls sizing, writing
 * and merging, so an absent field differs from one explicitly set to 0. All changes go through the
 * nested Builder, which copies a shared message on the first change and returns it through
 * BuildPartial or the ParseFrom helpers. Unrecognised tags or names found during parsing are kept
 * as unknown fields and written out again after the known ones.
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
  /// Message TProtoVoltRiseSpeed of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltRiseSpeed : pb::GeneratedMessage<TProtoVoltRiseSpeed, TProtoVoltRiseSpeed.Builder>, ProtoInterface {
    /// <summary>
    /// Read-only empty instance with no field set. New builders share it, and MergeFrom skips it by
    /// reference.
    /// </summary>
    private static readonly TProtoVoltRiseSpeed defaultInstance;

    /// <summary>
    /// The names are in ordinal order, EndCap, RiseValue, StartCap, as Array.BinarySearch needs.
    /// The tag array below must keep the same order.
    /// </summary>
    private static readonly string[] _tProtoVoltRiseSpeedFieldNames;

    /// <summary>
    /// All three fields are 32-bit fixed floats (wire type 5): 21 = 2*8+5 for EndCap, 29 = 3*8+5
    /// for RiseValue and 13 = 1*8+5 for StartCap.
    /// </summary>
    private static readonly uint[] _tProtoVoltRiseSpeedFieldTags;

    static TProtoVoltRiseSpeed() {
      defaultInstance = new TProtoVoltRiseSpeed().MakeReadOnly();
      _tProtoVoltRiseSpeedFieldNames = new string[] { "EndCap", "RiseValue", "StartCap",  };
      _tProtoVoltRiseSpeedFieldTags = new uint[] { 21, 29, 13,  };
      // Reading StepInfo.Descriptor forces StepInfo's static initialization, which the Descriptor
      // and InternalFieldAccessors getters below depend on.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoVoltRiseSpeed() { }

    public static TProtoVoltRiseSpeed DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltRiseSpeed DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltRiseSpeed ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltRiseSpeed__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltRiseSpeed, TProtoVoltRiseSpeed.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltRiseSpeed__FieldAccessorTable; }
    }

    /// <summary>
    /// StartCap is field 1, EndCap field 2 and RiseValue field 3; WriteTo and the size calculation
    /// use these numbers.
    /// </summary>
    public const int StartCapFieldNumber = 1;

    private bool hasStartCap;

    private float startCap_ = 0F;

    public bool HasStartCap {
      get { return hasStartCap; }
    }

    public float StartCap {
      get { return startCap_; }
    }

    public const int EndCapFieldNumber = 2;

    private bool hasEndCap;

    private float endCap_ = 0F;

    public bool HasEndCap {
      get { return hasEndCap; }
    }

    public float EndCap {
      get { return endCap_; }
    }

    public const int RiseValueFieldNumber = 3;

    private bool hasRiseValue;

    private float riseValue_ = 0F;

    public bool HasRiseValue {
      get { return hasRiseValue; }
    }

    public float RiseValue {
      get { return riseValue_; }
    }

    /// <summary>
    /// None of the fields is required, so the message is complete even when empty.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes StartCap, EndCap and RiseValue as fields 1, 2 and 3. Their names sit at indices 2, 0
    /// and 1 of the sorted array. Unset fields are skipped, and stored unknown fields are written
    /// last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size; the value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoVoltRiseSpeedFieldNames;
      if (hasStartCap) {
        output.WriteFloat(1, field_names[2], StartCap);
      }
      if (hasEndCap) {
        output.WriteFloat(2, field_names[0], EndCap);
      }
      if (hasRiseValue) {
        output.WriteFloat(3, field_names[1], RiseValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache of the encoded size; -1 means not computed yet.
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
    /// Each set float costs one tag byte plus four payload bytes. With all three set the size is 3
    /// * 5 = 15, and with only RiseValue set it is 5, in each case plus any unknown fields. The
    /// total is cached before it is returned.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStartCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, StartCap);
      }
      if (hasEndCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, EndCap);
      }
      if (hasRiseValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, RiseValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and returns the built message.
    /// </summary>
    public static TProtoVoltRiseSpeed ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and parses only that many bytes, so the rest of the stream is
    /// left for later reads.
    /// </summary>
    public static TProtoVoltRiseSpeed ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoVoltRiseSpeed ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this without changing anything; only the builder's flag controls whether the
    /// instance is treated as shared.
    /// </summary>
    private TProtoVoltRiseSpeed MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Shares this message with the new builder until the builder's first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoVoltRiseSpeed prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltRiseSpeed, TProtoVoltRiseSpeed.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoVoltRiseSpeed cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may also be referenced elsewhere, as the default instance, a
      /// prototype or a message already built.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoVoltRiseSpeed result;

      /// <summary>
      /// Gives the builder its own message before the first write. resultIsReadOnly is set to false
      /// before MergeFrom(original), so MergeFrom's own call back into this method returns at once.
      /// </summary>
      private TProtoVoltRiseSpeed PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltRiseSpeed original = result;
          result = new TProtoVoltRiseSpeed();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoVoltRiseSpeed MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance; a message built earlier is not changed.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared by the clone too. An unshared one is merged into a new builder,
      /// so later edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoVoltRiseSpeed.Descriptor; }
      }

      public override TProtoVoltRiseSpeed DefaultInstanceForType {
        get { return TProtoVoltRiseSpeed.DefaultInstance; }
      }

      /// <summary>
      /// Flags result as shared on return, so further setters copy it first and the built message
      /// does not change.
      /// </summary>
      public override TProtoVoltRiseSpeed BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVoltRiseSpeed) {
          return MergeFrom((TProtoVoltRiseSpeed) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields that other has set. With StartCap 1.0 here and other holding only
      /// EndCap 2.5, the builder ends with StartCap 1.0 and EndCap 2.5. Unknown fields are merged
      /// as well.
      /// </summary>
      public override Builder MergeFrom(TProtoVoltRiseSpeed other) {
        if (other == TProtoVoltRiseSpeed.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStartCap) {
          StartCap = other.StartCap;
        }
        if (other.HasEndCap) {
          EndCap = other.EndCap;
        }
        if (other.HasRiseValue) {
          RiseValue = other.RiseValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends. A named field arrives as tag 0 with a name and is
      /// mapped to its tag by binary search; a missing name is kept as unknown. Any tag outside 13,
      /// 21 and 29, such as a field sent as varint (tag 8 for field 1), is stored in the unknown
      /// set, which is seeded from the existing unknown fields on first use.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltRiseSpeedFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltRiseSpeedFieldTags[field_ordinal];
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
              // A 0 tag with no name is malformed input and stops the parse with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested as a group; the unknown fields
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
            case 13: {
              // Reads four bytes straight into the already private result and marks the field
              // present; a later repeat of the tag replaces the value.
              result.hasStartCap = input.ReadFloat(ref result.startCap_);
              break;
            }
            case 21: {
              result.hasEndCap = input.ReadFloat(ref result.endCap_);
              break;
            }
            case 29: {
              result.hasRiseValue = input.ReadFloat(ref result.riseValue_);
              break;
            }
          }
        }

        // Stores the unknown fields only when at least one was met, so a plain parse leaves
        // UnknownFields unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStartCap {
        get { return result.hasStartCap; }
      }

      public float StartCap {
        get { return result.StartCap; }
        // Goes through SetStartCap, so the copy step and the has-flag apply to property writes
        // too.
        set { SetStartCap(value); }
      }

      public Builder SetStartCap(float value) {
        PrepareBuilder();
        result.hasStartCap = true;
        result.startCap_ = value;
        return this;
      }

      /// <summary>
      /// Resets StartCap to absent and 0, so it is no longer sized or written.
      /// </summary>
      public Builder ClearStartCap() {
        PrepareBuilder();
        result.hasStartCap = false;
        result.startCap_ = 0F;
        return this;
      }

      public bool HasEndCap {
        get { return result.hasEndCap; }
      }

      public float EndCap {
        get { return result.EndCap; }
        set { SetEndCap(value); }
      }

      public Builder SetEndCap(float value) {
        PrepareBuilder();
        result.hasEndCap = true;
        result.endCap_ = value;
        return this;
      }

      public Builder ClearEndCap() {
        PrepareBuilder();
        result.hasEndCap = false;
        result.endCap_ = 0F;
        return this;
      }

      public bool HasRiseValue {
        get { return result.hasRiseValue; }
      }

      public float RiseValue {
        get { return result.RiseValue; }
        set { SetRiseValue(value); }
      }

      public Builder SetRiseValue(float value) {
        PrepareBuilder();
        result.hasRiseValue = true;
        result.riseValue_ = value;
        return this;
      }

      /// <summary>
      /// Resets RiseValue to absent and 0, the same state as a message that never carried it.
      /// </summary>
      public Builder ClearRiseValue() {
        PrepareBuilder();
        result.hasRiseValue = false;
        result.riseValue_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
