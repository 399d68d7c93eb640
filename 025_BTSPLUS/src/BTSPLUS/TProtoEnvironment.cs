/*
 * Holds five optional FloatValue wrapper fields (Temp, Flow, Press, AirPressure and Bar) as an
 * immutable protobuf message with a mutable Builder. Messages are made through CreateBuilder or
 * ToBuilder, changed with the Builder's Set, Merge and Clear methods, and frozen by Build or
 * BuildPartial. Every ParseFrom overload sends its input through
 * Builder.MergeFrom(ICodedInputStream) and then BuildParsed. The Builder shares one message
 * instance with what it returns and copies it in PrepareBuilder on the next write, so a returned
 * message does not change afterwards. Only fields whose has-flag is set are serialized, followed
 * by any preserved unknown fields.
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
  /// Message TProtoEnvironment of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoEnvironment : pb::GeneratedMessage<TProtoEnvironment, TProtoEnvironment.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, created read-only in the static constructor. The Builder starts from
    /// it, Clear returns to it, and MergeFrom treats it as a source that changes nothing.
    /// </summary>
    private static readonly TProtoEnvironment defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in the parsing loop needs.
    /// Index i here pairs with index i of _tProtoEnvironmentFieldTags, so the two arrays must
    /// always be reordered together.
    /// </summary>
    private static readonly string[] _tProtoEnvironmentFieldNames;

    /// <summary>
    /// Wire tags matching the names above: each is the field number times 8 plus wire type 2, for a
    /// length-delimited message. For example, AirPressure is field 4, so 4 * 8 + 2 = 34.
    /// </summary>
    private static readonly uint[] _tProtoEnvironmentFieldTags;

    static TProtoEnvironment() {
      defaultInstance = new TProtoEnvironment().MakeReadOnly();
      _tProtoEnvironmentFieldNames = new string[] { "AirPressure", "Bar", "Flow", "Press", "Temp",  };
      _tProtoEnvironmentFieldTags = new uint[] { 34, 42, 18, 26, 10,  };
      // Reads StepInfo.Descriptor and discards the comparison, so that StepInfo's static state is
      // initialised whenever this type is. That state supplies Descriptor and the accessor table
      // below.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private TProtoEnvironment() { }

    public static TProtoEnvironment DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoEnvironment DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoEnvironment ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both this descriptor and the field accessor table below are held by StepInfo, which is why
    /// the static constructor touches StepInfo.Descriptor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoEnvironment__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoEnvironment, TProtoEnvironment.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoEnvironment__FieldAccessorTable; }
    }

    public const int TempFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from temp_, because an unset field writes nothing while a set one
    /// is written even if its value is empty. ClearTemp resets the flag and the field together.
    /// </summary>
    private bool hasTemp;

    private global::google.protobuf.FloatValue temp_;

    public bool HasTemp {
      get { return hasTemp; }
    }

    /// <summary>
    /// Never returns null: an unset field reads as FloatValue.DefaultInstance, so callers need
    /// HasTemp to tell absence from a default value. The other four field getters follow the same
    /// rule.
    /// </summary>
    public global::google.protobuf.FloatValue Temp {
      get { return temp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FlowFieldNumber = 2;

    private bool hasFlow;

    private global::google.protobuf.FloatValue flow_;

    public bool HasFlow {
      get { return hasFlow; }
    }

    public global::google.protobuf.FloatValue Flow {
      get { return flow_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int PressFieldNumber = 3;

    private bool hasPress;

    private global::google.protobuf.FloatValue press_;

    public bool HasPress {
      get { return hasPress; }
    }

    public global::google.protobuf.FloatValue Press {
      get { return press_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AirPressureFieldNumber = 4;

    private bool hasAirPressure;

    private global::google.protobuf.FloatValue airPressure_;

    public bool HasAirPressure {
      get { return hasAirPressure; }
    }

    public global::google.protobuf.FloatValue AirPressure {
      get { return airPressure_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int BarFieldNumber = 5;

    private bool hasBar;

    private global::google.protobuf.FloatValue bar_;

    public bool HasBar {
      get { return hasBar; }
    }

    public global::google.protobuf.FloatValue Bar {
      get { return bar_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Returns true without checking any field, so no mix of set and unset fields makes this
    /// message count as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any field is written; the returned size itself is not
      // used here.
      CalcSerializedSize();
      // Names are looked up by sorted position, not by field number. So Temp (field 1) uses index
      // 4 and AirPressure (field 4) uses index 0.
      string[] field_names = _tProtoEnvironmentFieldNames;
      // Fields are written in field-number order, and only when their has-flag is set.
      if (hasTemp) {
        output.WriteMessage(1, field_names[4], Temp);
      }
      if (hasFlow) {
        output.WriteMessage(2, field_names[2], Flow);
      }
      if (hasPress) {
        output.WriteMessage(3, field_names[3], Press);
      }
      if (hasAirPressure) {
        output.WriteMessage(4, field_names[0], AirPressure);
      }
      if (hasBar) {
        output.WriteMessage(5, field_names[1], Bar);
      }
      // Fields the parser did not recognise are written back after the known ones, so a
      // parse-then-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Any other value is the byte count cached by CalcSerializedSize,
    /// which is never recomputed once set.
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
    /// Adds up, for each present field, what ComputeMessageSize reports for its tag, length prefix
    /// and nested bytes, then adds the unknown fields. For example, with only Temp set the size is
    /// ComputeMessageSize(1, Temp) + UnknownFields.SerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Temp);
      }
      if (hasFlow) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Flow);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Press);
      }
      if (hasAirPressure) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, AirPressure);
      }
      if (hasBar) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Bar);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts a fresh Builder, merges the whole input into it and finishes
    /// with BuildParsed. The overloads differ only in the input form and in whether an extension
    /// registry is passed.
    /// </summary>
    public static TProtoEnvironment ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoEnvironment ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoEnvironment ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoEnvironment ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoEnvironment ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoEnvironment ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoEnvironment ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoEnvironment ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another in one stream.
    /// </summary>
    public static TProtoEnvironment ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoEnvironment ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance without copying. Read-only status is enforced by the Builder's
    /// resultIsReadOnly flag, not by this message.
    /// </summary>
    private TProtoEnvironment MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, when PrepareBuilder copies it;
    /// this message is left as it was.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoEnvironment prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoEnvironment, TProtoEnvironment.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance marked read-only, so nothing is allocated until
      /// the first setter or merge.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps an existing message without copying it; the read-only flag makes the first write
      /// copy it first.
      /// </summary>
      internal Builder(TProtoEnvironment cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a caller or is the default instance. Every mutating
      /// method calls PrepareBuilder, which clears the flag by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoEnvironment result;

      /// <summary>
      /// Copy-on-write step: replaces a shared result with a fresh message and merges the old
      /// contents into it. The flag is cleared before MergeFrom, so the PrepareBuilder call inside
      /// MergeFrom returns at once instead of copying again. Example: after BuildPartial returns
      /// message M, SetFlow creates M2, copies M's fields into it and sets Flow on M2, leaving M
      /// unchanged.
      /// </summary>
      private TProtoEnvironment PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoEnvironment original = result;
          result = new TProtoEnvironment();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoEnvironment MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the contents by pointing back at the shared default instance instead of clearing
      /// fields one by one; a later write copies it through PrepareBuilder.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because each one copies before writing.
      /// A mutable result is copied now, so the two builders never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoEnvironment.Descriptor; }
      }

      public override TProtoEnvironment DefaultInstanceForType {
        get { return TProtoEnvironment.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current message without copying, marking it read-only so any later
      /// change on this Builder works on a copy. Calling it twice with no change in between returns
      /// the same instance.
      /// </summary>
      public override TProtoEnvironment BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type fall back to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoEnvironment) {
          return MergeFrom((TProtoEnvironment) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges field by field. Present FloatValue fields go through the Merge methods, so existing
      /// sub-values are combined rather than replaced; fields absent from other leave this
      /// builder's values alone.
      /// </summary>
      public override Builder MergeFrom(TProtoEnvironment other) {
        // Merging from the default instance changes nothing, so the method returns before
        // PrepareBuilder's copy.
        if (other == TProtoEnvironment.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTemp) {
          MergeTemp(other.Temp);
        }
        if (other.HasFlow) {
          MergeFlow(other.Flow);
        }
        if (other.HasPress) {
          MergePress(other.Press);
        }
        if (other.HasAirPressure) {
          MergeAirPressure(other.AirPressure);
        }
        if (other.HasBar) {
          MergeBar(other.Bar);
        }
        // Unknown fields from other are combined with this builder's own, so none are lost in the
        // merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input and sends each one to its field case. A
      /// field that appears more than once is merged into its current value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that names its fields. The name is mapped to
          // its wire tag through the sorted name table, and names not found are kept as unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoEnvironmentFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoEnvironmentFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created only when first needed and is seeded from the
              // current unknown fields, so earlier ones are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag is never valid here, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an enclosing
              // message. Pending unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, such as a field number not handled below, is stored as an unknown
              // field rather than rejected.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1, Temp. The sub-builder starts from the current Temp when one is
            // set, so a second Temp in the input merges into the first rather than replacing it.
            // The other four cases follow the same steps.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTemp) {
                subBuilder.MergeFrom(Temp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the Builder property calls SetTemp, which marks the field
              // present.
              Temp = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFlow) {
                subBuilder.MergeFrom(Flow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Flow = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPress) {
                subBuilder.MergeFrom(Press);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Press = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAirPressure) {
                subBuilder.MergeFrom(AirPressure);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPressure = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasBar) {
                subBuilder.MergeFrom(Bar);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Bar = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores the collected unknown fields at the normal end of input, as the end-group branch
        // does.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTemp {
        get { return result.hasTemp; }
      }

      public global::google.protobuf.FloatValue Temp {
        get { return result.Temp; }
        set { SetTemp(value); }
      }

      /// <summary>
      /// Replaces the value outright and marks it present. A null value throws before any change is
      /// made.
      /// </summary>
      public Builder SetTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = value;
        return this;
      }

      /// <summary>
      /// Stores the result of builderForValue.Build() as it stands at the time of the call.
      /// </summary>
      public Builder SetTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with the current value. If Temp is set and is not the shared default, a
      /// FloatValue builder seeded from it merges value in; otherwise value is stored as is. Either
      /// way Temp ends up present.
      /// </summary>
      public Builder MergeTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTemp &&
            result.temp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.temp_ = global::google.protobuf.FloatValue.CreateBuilder(result.temp_).MergeFrom(value).BuildPartial();
        } else {
          result.temp_ = value;
        }
        result.hasTemp = true;
        return this;
      }

      /// <summary>
      /// Resets the flag and sets the backing field to null; the Temp getter then reports
      /// FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearTemp() {
        PrepareBuilder();
        result.hasTemp = false;
        result.temp_ = null;
        return this;
      }

      public bool HasFlow {
        get { return result.hasFlow; }
      }

      public global::google.protobuf.FloatValue Flow {
        get { return result.Flow; }
        set { SetFlow(value); }
      }

      public Builder SetFlow(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = value;
        return this;
      }

      public Builder SetFlow(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeTemp, applied to Flow.
      /// </summary>
      public Builder MergeFlow(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFlow &&
            result.flow_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.flow_ = global::google.protobuf.FloatValue.CreateBuilder(result.flow_).MergeFrom(value).BuildPartial();
        } else {
          result.flow_ = value;
        }
        result.hasFlow = true;
        return this;
      }

      public Builder ClearFlow() {
        PrepareBuilder();
        result.hasFlow = false;
        result.flow_ = null;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }

      public global::google.protobuf.FloatValue Press {
        get { return result.Press; }
        set { SetPress(value); }
      }

      public Builder SetPress(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }

      public Builder SetPress(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeTemp, applied to Press.
      /// </summary>
      public Builder MergePress(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPress &&
            result.press_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.press_ = global::google.protobuf.FloatValue.CreateBuilder(result.press_).MergeFrom(value).BuildPartial();
        } else {
          result.press_ = value;
        }
        result.hasPress = true;
        return this;
      }

      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = null;
        return this;
      }

      public bool HasAirPressure {
        get { return result.hasAirPressure; }
      }

      public global::google.protobuf.FloatValue AirPressure {
        get { return result.AirPressure; }
        set { SetAirPressure(value); }
      }

      public Builder SetAirPressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPressure = true;
        result.airPressure_ = value;
        return this;
      }

      public Builder SetAirPressure(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPressure = true;
        result.airPressure_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeTemp, applied to AirPressure.
      /// </summary>
      public Builder MergeAirPressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPressure &&
            result.airPressure_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.airPressure_ = global::google.protobuf.FloatValue.CreateBuilder(result.airPressure_).MergeFrom(value).BuildPartial();
        } else {
          result.airPressure_ = value;
        }
        result.hasAirPressure = true;
        return this;
      }

      public Builder ClearAirPressure() {
        PrepareBuilder();
        result.hasAirPressure = false;
        result.airPressure_ = null;
        return this;
      }

      public bool HasBar {
        get { return result.hasBar; }
      }

      public global::google.protobuf.FloatValue Bar {
        get { return result.Bar; }
        set { SetBar(value); }
      }

      public Builder SetBar(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBar = true;
        result.bar_ = value;
        return this;
      }

      public Builder SetBar(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBar = true;
        result.bar_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeTemp, applied to Bar.
      /// </summary>
      public Builder MergeBar(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBar &&
            result.bar_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.bar_ = global::google.protobuf.FloatValue.CreateBuilder(result.bar_).MergeFrom(value).BuildPartial();
        } else {
          result.bar_ = value;
        }
        result.hasBar = true;
        return this;
      }

      /// <summary>
      /// Same reset as ClearTemp: afterwards HasBar is false and Bar reads as
      /// FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearBar() {
        PrepareBuilder();
        result.hasBar = false;
        result.bar_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
