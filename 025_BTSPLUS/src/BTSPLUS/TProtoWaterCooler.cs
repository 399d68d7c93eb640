/*
 * Holds a message of two optional floats, Temp (field 1) and Flow (field 2), each with a presence
 * flag, and converts it to and from the protocol buffer wire format. A message is not changed once
 * built. The nested Builder keeps a reference to a read-only message and copies it into a private
 * one only on the first change. BuildPartial then hands that copy back read-only. Every ParseFrom
 * overload ends in the Builder's stream MergeFrom, which fills fields directly by tag. WriteTo and
 * CalcSerializedSize emit and measure only the fields whose flag is set, followed by any preserved
 * unknown fields.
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
  /// Message TProtoWaterCooler of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoWaterCooler : pb::GeneratedMessage<TProtoWaterCooler, TProtoWaterCooler.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance; new builders start from it, and MergeFrom
    /// treats it as a no-op by comparing references.
    /// </summary>
    private static readonly TProtoWaterCooler defaultInstance;

    /// <summary>
    /// Field names in ordinal sorted order, which the binary search in MergeFrom requires; index 0
    /// is Flow and index 1 is Temp, which is why WriteTo indexes them crosswise.
    /// </summary>
    private static readonly string[] _tProtoWaterCoolerFieldNames;

    /// <summary>
    /// Wire tags parallel to the names array: a tag is the field number shifted left by three, plus
    /// wire type 5 for a 32-bit float, so Flow (2) gives 21 and Temp (1) gives 13.
    /// </summary>
    private static readonly uint[] _tProtoWaterCoolerFieldTags;

    static TProtoWaterCooler() {
      defaultInstance = new TProtoWaterCooler().MakeReadOnly();
      _tProtoWaterCoolerFieldNames = new string[] { "Flow", "Temp",  };
      _tProtoWaterCoolerFieldTags = new uint[] { 21, 13,  };
      // Reading StepInfo.Descriptor runs that type's static initialization, so the descriptor and
      // accessor table exist before they are used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoWaterCooler() { }

    public static TProtoWaterCooler DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoWaterCooler DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoWaterCooler ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoWaterCooler__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoWaterCooler, TProtoWaterCooler.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoWaterCooler__FieldAccessorTable; }
    }

    public const int TempFieldNumber = 1;

    /// <summary>
    /// Presence flag: Temp is written and merged only when this is true, so an explicitly set 0
    /// differs from an unset field even though both read back as 0.
    /// </summary>
    private bool hasTemp;

    private float temp_ = 0F;

    public bool HasTemp {
      get { return hasTemp; }
    }

    public float Temp {
      get { return temp_; }
    }

    public const int FlowFieldNumber = 2;

    private bool hasFlow;

    private float flow_ = 0F;

    public bool HasFlow {
      get { return hasFlow; }
    }

    public float Flow {
      get { return flow_; }
    }

    /// <summary>
    /// Both fields are optional, so every instance counts as initialized and building never fails
    /// for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tProtoWaterCoolerFieldNames;
      if (hasTemp) {
        output.WriteFloat(1, field_names[1], Temp);
      }
      if (hasFlow) {
        output.WriteFloat(2, field_names[0], Flow);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached byte count, where -1 means not yet computed; it is filled on the first request and
    /// returned unchanged afterwards.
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
      if (hasTemp) {
        // Each set float costs 5 bytes, one tag byte plus four data bytes, so a message with both
        // fields and no unknown fields measures 10.
        size += pb::CodedOutputStream.ComputeFloatSize(1, Temp);
      }
      if (hasFlow) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Flow);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoWaterCooler ParseFrom(pb::ByteString data) {
      // Every parse overload goes through a fresh Builder and BuildParsed, so the returned message
      // is read-only.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoWaterCooler ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoWaterCooler ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoWaterCooler ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoWaterCooler ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoWaterCooler ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoWaterCooler ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoWaterCooler ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited form reads a length prefix first, so several messages can be read one after
    /// another from one stream.
    /// </summary>
    public static TProtoWaterCooler ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoWaterCooler ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There are no repeated fields to freeze, so this needs no work; the message stays unchanged
    /// because the builder stops writing to it once it has been handed out.
    /// </summary>
    private TProtoWaterCooler MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoWaterCooler prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoWaterCooler, TProtoWaterCooler.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default and marks it read-only, so nothing is allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps the prototype without copying it; PrepareBuilder copies it on the first change, so
      /// the prototype stays untouched.
      /// </summary>
      internal Builder(TProtoWaterCooler cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoWaterCooler result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: while result is shared and read-only, a
      /// new message replaces it and the old values are merged in. resultIsReadOnly is cleared
      /// before MergeFrom, because MergeFrom calls PrepareBuilder again and would otherwise loop
      /// back into this copy.
      /// </summary>
      private TProtoWaterCooler PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoWaterCooler original = result;
          result = new TProtoWaterCooler();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoWaterCooler MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default instead of clearing fields, so a message
      /// returned earlier by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because either one copies before
      /// changing it; a writable result must be copied so the two builders never edit the same
      /// message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoWaterCooler.Descriptor; }
      }

      public override TProtoWaterCooler DefaultInstanceForType {
        get { return TProtoWaterCooler.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and returns it; any later change on this builder goes through
      /// PrepareBuilder and works on a copy, so the returned message does not change.
      /// </summary>
      public override TProtoWaterCooler BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoWaterCooler) {
          return MergeFrom((TProtoWaterCooler) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoWaterCooler other) {
        // Merging the default adds nothing, so this reference check also skips the copy that
        // PrepareBuilder would make.
        if (other == TProtoWaterCooler.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite: merging Temp=5 into a builder holding Temp=3 and
        // Flow=1 gives Temp=5 and Flow=1.
        if (other.HasTemp) {
          Temp = other.Temp;
        }
        if (other.HasFlow) {
          Flow = other.Flow;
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
          // A tag of 0 with a name comes from input that identifies fields by name; the name is
          // mapped to its tag through the sorted arrays, and unrecognized names are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoWaterCoolerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoWaterCoolerFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A plain tag 0 is invalid. An end-group tag ends this message's data early and returns.
          // Any other unlisted tag goes into unknownFields, which is created lazily from the
          // existing set so earlier unknown fields are kept.
          switch (tag) {
            case 0: {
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
            case 13: {
              // ReadFloat writes straight into the result, and its return value becomes the
              // presence flag.
              result.hasTemp = input.ReadFloat(ref result.temp_);
              break;
            }
            case 21: {
              result.hasFlow = input.ReadFloat(ref result.flow_);
              break;
            }
          }
        }

        // Unknown fields are replaced only when one was read, so the existing set is otherwise
        // left as it is.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTemp {
        get { return result.hasTemp; }
      }

      public float Temp {
        get { return result.Temp; }
        set { SetTemp(value); }
      }

      public Builder SetTemp(float value) {
        PrepareBuilder();
        // Setting any value, 0 included, marks the field present, so WriteTo emits it.
        result.hasTemp = true;
        result.temp_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is left out of the output and reads back
      /// as 0.
      /// </summary>
      public Builder ClearTemp() {
        PrepareBuilder();
        result.hasTemp = false;
        result.temp_ = 0F;
        return this;
      }

      public bool HasFlow {
        get { return result.hasFlow; }
      }

      public float Flow {
        get { return result.Flow; }
        set { SetFlow(value); }
      }

      /// <summary>
      /// Follows the same rules as SetTemp, for field 2.
      /// </summary>
      public Builder SetFlow(float value) {
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = value;
        return this;
      }

      public Builder ClearFlow() {
        PrepareBuilder();
        result.hasFlow = false;
        result.flow_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
