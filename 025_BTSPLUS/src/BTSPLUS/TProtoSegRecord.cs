/*
 * Holds the nine optional fields of the TProtoSegRecord message and converts them to and from the
 * protocol buffers wire format. Each field is a nested wrapper message: UInt32Value for TimeUpper,
 * TimeLower and Interval, and FloatValue for the other six. Every field has a presence flag beside
 * a reference that may be null, and the getters substitute the wrapper's DefaultInstance for null.
 * The nested Builder shares a message until its first write and then copies it in PrepareBuilder;
 * parsing runs static ParseFrom, then Builder.MergeFrom(input), then BuildParsed. A field that
 * appears twice in the input is merged into rather than replaced, and writing emits the set fields
 * in field-number order after filling the cached size.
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
  /// Message TProtoSegRecord of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSegRecord : pb::GeneratedMessage<TProtoSegRecord, TProtoSegRecord.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with all nine flags false and all references null. New builders start
    /// from it.
    /// </summary>
    private static readonly TProtoSegRecord defaultInstance;

    /// <summary>
    /// Names sorted ordinally for the Array.BinarySearch in MergeFrom. WriteTo reads them by
    /// position, e.g. index 6 is "TimeUpper".
    /// </summary>
    private static readonly string[] _tProtoSegRecordFieldNames;

    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | 2, the length-delimited wire type used for nested
    /// messages. CurLower, field 4, gives 4*8+2 = 34, and TimeUpper, field 1, gives 10.
    /// </summary>
    private static readonly uint[] _tProtoSegRecordFieldTags;

    static TProtoSegRecord() {
      defaultInstance = new TProtoSegRecord().MakeReadOnly();
      // The two arrays must stay in the same order, because a name at index i maps to the tag at
      // index i.
      _tProtoSegRecordFieldNames = new string[] { "CurLower", "CurUpper", "DetalCur", "DetalVol", "Interval", "TimeLower", "TimeUpper", "VolLower", "VolUpper",  };
      _tProtoSegRecordFieldTags = new uint[] { 34, 26, 66, 74, 58, 18, 10, 50, 42,  };
      // Reading StepInfo.Descriptor makes StepInfo finish its static initialization, which
      // supplies Descriptor and InternalFieldAccessors below. The result of the comparison is
      // thrown away.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, a Builder or ParseFrom.
    /// </summary>
    private TProtoSegRecord() { }

    public static TProtoSegRecord DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSegRecord DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSegRecord ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSegRecord__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSegRecord, TProtoSegRecord.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSegRecord__FieldAccessorTable; }
    }

    public const int TimeUpperFieldNumber = 1;

    /// <summary>
    /// Presence is tracked by this flag, not by the reference. ClearTimeUpper resets the flag and
    /// nulls the reference together.
    /// </summary>
    private bool hasTimeUpper;

    private global::google.protobuf.UInt32Value timeUpper_;

    public bool HasTimeUpper {
      get { return hasTimeUpper; }
    }

    /// <summary>
    /// Substitutes the wrapper's shared DefaultInstance for a null reference, so callers test
    /// HasTimeUpper to tell an absent field from an empty one.
    /// </summary>
    public global::google.protobuf.UInt32Value TimeUpper {
      get { return timeUpper_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int TimeLowerFieldNumber = 2;

    private bool hasTimeLower;

    private global::google.protobuf.UInt32Value timeLower_;

    public bool HasTimeLower {
      get { return hasTimeLower; }
    }

    public global::google.protobuf.UInt32Value TimeLower {
      get { return timeLower_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int CurUpperFieldNumber = 3;

    private bool hasCurUpper;

    /// <summary>
    /// CurUpper and the other FloatValue fields follow the same flag-plus-reference pattern as the
    /// UInt32Value fields above.
    /// </summary>
    private global::google.protobuf.FloatValue curUpper_;

    public bool HasCurUpper {
      get { return hasCurUpper; }
    }

    public global::google.protobuf.FloatValue CurUpper {
      get { return curUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CurLowerFieldNumber = 4;

    private bool hasCurLower;

    private global::google.protobuf.FloatValue curLower_;

    public bool HasCurLower {
      get { return hasCurLower; }
    }

    public global::google.protobuf.FloatValue CurLower {
      get { return curLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolUpperFieldNumber = 5;

    private bool hasVolUpper;

    private global::google.protobuf.FloatValue volUpper_;

    public bool HasVolUpper {
      get { return hasVolUpper; }
    }

    public global::google.protobuf.FloatValue VolUpper {
      get { return volUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolLowerFieldNumber = 6;

    private bool hasVolLower;

    private global::google.protobuf.FloatValue volLower_;

    public bool HasVolLower {
      get { return hasVolLower; }
    }

    public global::google.protobuf.FloatValue VolLower {
      get { return volLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int IntervalFieldNumber = 7;

    private bool hasInterval;

    private global::google.protobuf.UInt32Value interval_;

    public bool HasInterval {
      get { return hasInterval; }
    }

    public global::google.protobuf.UInt32Value Interval {
      get { return interval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int DetalCurFieldNumber = 8;

    private bool hasDetalCur;

    private global::google.protobuf.FloatValue detalCur_;

    public bool HasDetalCur {
      get { return hasDetalCur; }
    }

    public global::google.protobuf.FloatValue DetalCur {
      get { return detalCur_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DetalVolFieldNumber = 9;

    private bool hasDetalVol;

    private global::google.protobuf.FloatValue detalVol_;

    public bool HasDetalVol {
      get { return hasDetalVol; }
    }

    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// No field here is required, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each set field as a length-prefixed nested message in field-number order 1 to 9. Any
    /// unknown fields kept from parsing follow, so data this type does not recognize is written
    /// back out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size before any bytes go out; its return value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoSegRecordFieldNames;
      if (hasTimeUpper) {
        output.WriteMessage(1, field_names[6], TimeUpper);
      }
      if (hasTimeLower) {
        output.WriteMessage(2, field_names[5], TimeLower);
      }
      if (hasCurUpper) {
        output.WriteMessage(3, field_names[1], CurUpper);
      }
      if (hasCurLower) {
        output.WriteMessage(4, field_names[0], CurLower);
      }
      if (hasVolUpper) {
        output.WriteMessage(5, field_names[8], VolUpper);
      }
      if (hasVolLower) {
        output.WriteMessage(6, field_names[7], VolLower);
      }
      if (hasInterval) {
        output.WriteMessage(7, field_names[4], Interval);
      }
      if (hasDetalCur) {
        output.WriteMessage(8, field_names[2], DetalCur);
      }
      if (hasDetalVol) {
        output.WriteMessage(9, field_names[3], DetalVol);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. The cached value stays valid because a message
    /// returned by a Builder is never written again; the Builder copies it before changing
    /// anything.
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
    /// For each set field, adds 1 tag byte, the length prefix and the nested message's own size,
    /// then adds the unknown fields and caches the sum. Example: a TimeUpper wrapper whose own size
    /// is 3 adds 1 + 1 + 3 = 5; with nothing else set the total is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTimeUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, TimeUpper);
      }
      if (hasTimeLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, TimeLower);
      }
      if (hasCurUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, CurUpper);
      }
      if (hasCurLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, CurLower);
      }
      if (hasVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, VolUpper);
      }
      if (hasVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, VolLower);
      }
      if (hasInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Interval);
      }
      if (hasDetalCur) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, DetalCur);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, DetalVol);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges all of the input and seals it with
    /// BuildParsed. The cast gives back the concrete Builder type.
    /// </summary>
    public static TProtoSegRecord ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSegRecord ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSegRecord ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSegRecord ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSegRecord ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSegRecord ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSegRecord ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSegRecord ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited forms read a length prefix and then only that many bytes, so consecutive messages
    /// can be read from one stream.
    /// </summary>
    public static TProtoSegRecord ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSegRecord ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Hands back the same instance; read-only state is kept only by the Builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TProtoSegRecord MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The Builder shares this message until it is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSegRecord prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSegRecord, TProtoSegRecord.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares DefaultInstance at first, so nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSegRecord cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a message others may hold (DefaultInstance, a prototype,
      /// or a message returned by BuildPartial). Writing to it then would change that message.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoSegRecord result;

      /// <summary>
      /// Copy-on-write before any change: installs a fresh message and merges the shared one into
      /// it. Clearing resultIsReadOnly first makes the nested PrepareBuilder call in MergeFrom a
      /// no-op, which avoids recursion. Because the fresh message has no flags set, each MergeX
      /// stores the original's wrapper reference directly.
      /// </summary>
      private TProtoSegRecord PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSegRecord original = result;
          result = new TProtoSegRecord();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSegRecord MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared empty message, with no allocation.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone because either builder copies before
      /// writing. A private one is merged into a new Builder, so the two change separately.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSegRecord.Descriptor; }
      }

      public override TProtoSegRecord DefaultInstanceForType {
        get { return TProtoSegRecord.DefaultInstance; }
      }

      /// <summary>
      /// Seals and returns the current message. The next change on this Builder copies first, so
      /// the returned message does not change afterwards.
      /// </summary>
      public override TProtoSegRecord BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSegRecord) {
          return MergeFrom((TProtoSegRecord) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Takes only the fields set in other. A field set on both sides is combined at the wrapper
      /// level through MergeX rather than replaced. The reference check against DefaultInstance
      /// skips all work when other is the empty message.
      /// </summary>
      public override Builder MergeFrom(TProtoSegRecord other) {
        if (other == TProtoSegRecord.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTimeUpper) {
          MergeTimeUpper(other.TimeUpper);
        }
        if (other.HasTimeLower) {
          MergeTimeLower(other.TimeLower);
        }
        if (other.HasCurUpper) {
          MergeCurUpper(other.CurUpper);
        }
        if (other.HasCurLower) {
          MergeCurLower(other.CurLower);
        }
        if (other.HasVolUpper) {
          MergeVolUpper(other.VolUpper);
        }
        if (other.HasVolLower) {
          MergeVolLower(other.VolLower);
        }
        if (other.HasInterval) {
          MergeInterval(other.Interval);
        }
        if (other.HasDetalCur) {
          MergeDetalCur(other.DetalCur);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag is met. Each known tag reads one
      /// nested wrapper, and unknown tags are kept in unknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily from the current UnknownFields, so unknown data from earlier merges is kept
        // alongside new data.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that name fields instead of numbering them report tag 0 with a name. The name
          // is looked up in the sorted table and replaced by its tag, and an unmatched name is
          // saved as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSegRecordFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSegRecordFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is invalid and aborts parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is being read as a group. Collected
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
            // Tag 10 is field 1, TimeUpper. If the field is already set, its current value seeds
            // the sub-builder, so a second occurrence in the input is merged onto the first
            // instead of replacing it. The result is stored through the TimeUpper setter, which
            // also sets the flag.
            case 10: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTimeUpper) {
                subBuilder.MergeFrom(TimeUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TimeUpper = subBuilder.BuildPartial();
              break;
            }
            // Tag 18 is field 2, TimeLower, read the same way and merged into any earlier
            // occurrence.
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTimeLower) {
                subBuilder.MergeFrom(TimeLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TimeLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 26 = 3<<3|2 is field 3, CurUpper, read as a FloatValue.
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurUpper) {
                subBuilder.MergeFrom(CurUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurUpper = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurLower) {
                subBuilder.MergeFrom(CurLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 42 = 5<<3|2 reads VolUpper; 50 below is field 6, VolLower.
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolUpper) {
                subBuilder.MergeFrom(VolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolUpper = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolLower) {
                subBuilder.MergeFrom(VolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 58 = 7<<3|2 reads Interval, the third UInt32Value field.
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasInterval) {
                subBuilder.MergeFrom(Interval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Interval = subBuilder.BuildPartial();
              break;
            }
            // Tags 66 and 74 are fields 8 and 9, DetalCur and DetalVol.
            case 66: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalCur) {
                subBuilder.MergeFrom(DetalCur);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalCur = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached at the end of input: any unknown fields gathered are attached to the message.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder accessors read and write through result. Each setter and merge calls
      /// PrepareBuilder first, so a shared message is never changed.
      /// </summary>
      public bool HasTimeUpper {
        get { return result.hasTimeUpper; }
      }

      public global::google.protobuf.UInt32Value TimeUpper {
        get { return result.TimeUpper; }
        set { SetTimeUpper(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the Builder untouched
      /// and makes no copy. The given wrapper is stored by reference.
      /// </summary>
      public Builder SetTimeUpper(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTimeUpper = true;
        result.timeUpper_ = value;
        return this;
      }

      /// <summary>
      /// Calls Build on builderForValue once and stores the message it returns.
      /// </summary>
      public Builder SetTimeUpper(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTimeUpper = true;
        result.timeUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value into the current TimeUpper. When a wrapper other than the default is
      /// already set, value is merged onto a copy of it, so fields set in value win and the rest
      /// are kept; otherwise value is stored as is. Example: with no TimeUpper set,
      /// MergeTimeUpper(v) stores v itself.
      /// </summary>
      public Builder MergeTimeUpper(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTimeUpper &&
            result.timeUpper_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.timeUpper_ = global::google.protobuf.UInt32Value.CreateBuilder(result.timeUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.timeUpper_ = value;
        }
        result.hasTimeUpper = true;
        return this;
      }

      /// <summary>
      /// Unsets the field and nulls the reference, so the getter falls back to the wrapper's
      /// DefaultInstance and WriteTo skips the field.
      /// </summary>
      public Builder ClearTimeUpper() {
        PrepareBuilder();
        result.hasTimeUpper = false;
        result.timeUpper_ = null;
        return this;
      }

      public bool HasTimeLower {
        get { return result.hasTimeLower; }
      }

      public global::google.protobuf.UInt32Value TimeLower {
        get { return result.TimeLower; }
        set { SetTimeLower(value); }
      }

      public Builder SetTimeLower(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTimeLower = true;
        result.timeLower_ = value;
        return this;
      }

      public Builder SetTimeLower(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTimeLower = true;
        result.timeLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeTimeUpper. Comparing against DefaultInstance by reference avoids
      /// building a copy when the current value is the shared empty wrapper.
      /// </summary>
      public Builder MergeTimeLower(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTimeLower &&
            result.timeLower_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.timeLower_ = global::google.protobuf.UInt32Value.CreateBuilder(result.timeLower_).MergeFrom(value).BuildPartial();
        } else {
          result.timeLower_ = value;
        }
        result.hasTimeLower = true;
        return this;
      }

      public Builder ClearTimeLower() {
        PrepareBuilder();
        result.hasTimeLower = false;
        result.timeLower_ = null;
        return this;
      }

      public bool HasCurUpper {
        get { return result.hasCurUpper; }
      }

      public global::google.protobuf.FloatValue CurUpper {
        get { return result.CurUpper; }
        set { SetCurUpper(value); }
      }

      public Builder SetCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = value;
        return this;
      }

      public Builder SetCurUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// FloatValue fields use the identical rule: merge onto an existing non-default wrapper,
      /// otherwise store value directly. The has-flag is set in both branches.
      /// </summary>
      public Builder MergeCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurUpper &&
            result.curUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.curUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.curUpper_ = value;
        }
        result.hasCurUpper = true;
        return this;
      }

      public Builder ClearCurUpper() {
        PrepareBuilder();
        result.hasCurUpper = false;
        result.curUpper_ = null;
        return this;
      }

      public bool HasCurLower {
        get { return result.hasCurLower; }
      }

      public global::google.protobuf.FloatValue CurLower {
        get { return result.CurLower; }
        set { SetCurLower(value); }
      }

      public Builder SetCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = value;
        return this;
      }

      public Builder SetCurLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurLower &&
            result.curLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.curLower_).MergeFrom(value).BuildPartial();
        } else {
          result.curLower_ = value;
        }
        result.hasCurLower = true;
        return this;
      }

      public Builder ClearCurLower() {
        PrepareBuilder();
        result.hasCurLower = false;
        result.curLower_ = null;
        return this;
      }

      public bool HasVolUpper {
        get { return result.hasVolUpper; }
      }

      public global::google.protobuf.FloatValue VolUpper {
        get { return result.VolUpper; }
        set { SetVolUpper(value); }
      }

      public Builder SetVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = value;
        return this;
      }

      public Builder SetVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolUpper &&
            result.volUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.volUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.volUpper_ = value;
        }
        result.hasVolUpper = true;
        return this;
      }

      public Builder ClearVolUpper() {
        PrepareBuilder();
        result.hasVolUpper = false;
        result.volUpper_ = null;
        return this;
      }

      public bool HasVolLower {
        get { return result.hasVolLower; }
      }

      public global::google.protobuf.FloatValue VolLower {
        get { return result.VolLower; }
        set { SetVolLower(value); }
      }

      public Builder SetVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = value;
        return this;
      }

      public Builder SetVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// VolLower, field 6, follows the same merge rule; after this call HasVolLower is true even
      /// when value is an empty wrapper.
      /// </summary>
      public Builder MergeVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolLower &&
            result.volLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.volLower_).MergeFrom(value).BuildPartial();
        } else {
          result.volLower_ = value;
        }
        result.hasVolLower = true;
        return this;
      }

      public Builder ClearVolLower() {
        PrepareBuilder();
        result.hasVolLower = false;
        result.volLower_ = null;
        return this;
      }

      public bool HasInterval {
        get { return result.hasInterval; }
      }

      public global::google.protobuf.UInt32Value Interval {
        get { return result.Interval; }
        set { SetInterval(value); }
      }

      public Builder SetInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = value;
        return this;
      }

      public Builder SetInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = builderForValue.Build();
        return this;
      }

      public Builder MergeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasInterval &&
            result.interval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.interval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.interval_).MergeFrom(value).BuildPartial();
        } else {
          result.interval_ = value;
        }
        result.hasInterval = true;
        return this;
      }

      /// <summary>
      /// After ClearInterval, Interval returns UInt32Value.DefaultInstance and CalcSerializedSize
      /// adds nothing for field 7.
      /// </summary>
      public Builder ClearInterval() {
        PrepareBuilder();
        result.hasInterval = false;
        result.interval_ = null;
        return this;
      }

      public bool HasDetalCur {
        get { return result.hasDetalCur; }
      }

      public global::google.protobuf.FloatValue DetalCur {
        get { return result.DetalCur; }
        set { SetDetalCur(value); }
      }

      public Builder SetDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = value;
        return this;
      }

      public Builder SetDetalCur(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalCur &&
            result.detalCur_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalCur_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalCur_).MergeFrom(value).BuildPartial();
        } else {
          result.detalCur_ = value;
        }
        result.hasDetalCur = true;
        return this;
      }

      public Builder ClearDetalCur() {
        PrepareBuilder();
        result.hasDetalCur = false;
        result.detalCur_ = null;
        return this;
      }

      public bool HasDetalVol {
        get { return result.hasDetalVol; }
      }

      public global::google.protobuf.FloatValue DetalVol {
        get { return result.DetalVol; }
        set { SetDetalVol(value); }
      }

      public Builder SetDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = value;
        return this;
      }

      public Builder SetDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Last field, number 9. Merging an empty DetalVol into an unset field still marks it
      /// present, so WriteTo includes it as field 9.
      /// </summary>
      public Builder MergeDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVol &&
            result.detalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVol_ = value;
        }
        result.hasDetalVol = true;
        return this;
      }

      /// <summary>
      /// Clearing DetalVol removes field 9 from both WriteTo and the size sum.
      /// </summary>
      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
