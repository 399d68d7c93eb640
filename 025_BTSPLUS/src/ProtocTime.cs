/*
 * Carries a year, month, day, hour, minute and second as six optional int32 fields of an immutable
 * protocol buffers message, set only through its nested Builder. A Builder shares a read-only
 * instance until its first change, then copies it, and BuildPartial hands it back read-only.
 * Parsing maps wire tags, or field names from text-style readers, onto the six fields and keeps
 * anything else as unknown fields. Writing emits only the fields that were set, in field-number
 * order. No value is range-checked and no field is required.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message ProtocTime of ProtocTime.proto (Proto.ProtocTime), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocTime : pb::GeneratedMessage<ProtocTime, ProtocTime.Builder> {
    /// <summary>
    /// Shared empty message, used by new and cleared Builders until their first change.
    /// </summary>
    private static readonly ProtocTime defaultInstance;

    /// <summary>
    /// Names in ordinal sort order for the binary search in MergeFrom. "Minute" comes before
    /// "Month" because 'i' sorts before 'o'.
    /// </summary>
    private static readonly string[] _protocTimeFieldNames;

    /// <summary>
    /// Tags parallel to the names, each being the field number times 8 for varint wire type: Day is
    /// field 3, giving 24; Year is field 1, giving 8; Second is field 6, giving 48.
    /// </summary>
    private static readonly uint[] _protocTimeFieldTags;

    static ProtocTime() {
      defaultInstance = new ProtocTime().MakeReadOnly();
      _protocTimeFieldNames = new string[] { "Day", "Hour", "Minute", "Month", "Second", "Year",  };
      _protocTimeFieldTags = new uint[] { 24, 32, 40, 16, 48, 8,  };
      // Reading Proto.ProtocTime.Descriptor runs that type's static initialization now, so the
      // descriptor and accessor table exist before reflection needs them. The comparison result is
      // discarded.
      object.ReferenceEquals(global::Proto.ProtocTime.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and Builder.PrepareBuilder.
    /// </summary>
    private ProtocTime() { }

    public static ProtocTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.ProtocTime.internal__static_ProtocTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocTime, ProtocTime.Builder> InternalFieldAccessors {
      get { return global::Proto.ProtocTime.internal__static_ProtocTime__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, tag 8. Any int32 is stored as given, including 0 or negative values; nothing checks
    /// a calendar range.
    /// </summary>
    public const int YearFieldNumber = 1;

    /// <summary>
    /// Set only by SetYear or by parsing. A Year of 0 with this flag false means the field is
    /// absent, not zero.
    /// </summary>
    private bool hasYear;

    private int year_ = 0;

    public bool HasYear {
      get { return hasYear; }
    }

    public int Year {
      get { return year_; }
    }

    /// <summary>
    /// Field 2, tag 16. Like every field here it has no range check, so 0 or 13 is stored
    /// unchanged.
    /// </summary>
    public const int MonthFieldNumber = 2;

    private bool hasMonth;

    private int month_ = 0;

    public bool HasMonth {
      get { return hasMonth; }
    }

    public int Month {
      get { return month_; }
    }

    /// <summary>
    /// Field 3, tag 24; fields 4 to 6 follow with tags 32, 40 and 48.
    /// </summary>
    public const int DayFieldNumber = 3;

    private bool hasDay;

    private int day_ = 0;

    public bool HasDay {
      get { return hasDay; }
    }

    public int Day {
      get { return day_; }
    }

    public const int HourFieldNumber = 4;

    private bool hasHour;

    private int hour_ = 0;

    public bool HasHour {
      get { return hasHour; }
    }

    public int Hour {
      get { return hour_; }
    }

    public const int MinuteFieldNumber = 5;

    private bool hasMinute;

    private int minute_ = 0;

    public bool HasMinute {
      get { return hasMinute; }
    }

    public int Minute {
      get { return minute_; }
    }

    public const int SecondFieldNumber = 6;

    private bool hasSecond;

    private int second_ = 0;

    public bool HasSecond {
      get { return hasSecond; }
    }

    public int Second {
      get { return second_; }
    }

    /// <summary>
    /// With every field optional, any message, even an empty one, is initialized, so BuildParsed
    /// never rejects it for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits set fields in number order Year, Month, Day, Hour, Minute, Second, picking each name
    /// by its index in the alphabetical table. If nothing is set, only unknown fields are written,
    /// which is zero bytes for a new message.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the result is not used here.
      CalcSerializedSize();
      string[] field_names = _protocTimeFieldNames;
      if (hasYear) {
        output.WriteInt32(1, field_names[5], Year);
      }
      if (hasMonth) {
        output.WriteInt32(2, field_names[3], Month);
      }
      if (hasDay) {
        output.WriteInt32(3, field_names[0], Day);
      }
      if (hasHour) {
        output.WriteInt32(4, field_names[1], Hour);
      }
      if (hasMinute) {
        output.WriteInt32(5, field_names[2], Minute);
      }
      if (hasSecond) {
        output.WriteInt32(6, field_names[4], Second);
      }
      // Unknown fields kept from parsing follow the known ones, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Once computed, it is reused for the life of the
    /// instance.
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
    /// Each set field costs one tag byte, since numbers 1 to 6 fit in one, plus its varint.
    /// Example: Day = 31, Hour = 12 and Minute = 5 give 2 + 2 + 2 = 6 bytes. A value of 300 adds 3,
    /// and a negative value costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasYear) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Year);
      }
      if (hasMonth) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Month);
      }
      if (hasDay) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Day);
      }
      if (hasHour) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Hour);
      }
      if (hasMinute) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Minute);
      }
      if (hasSecond) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Second);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload parses into a new Builder and returns through BuildParsed. With no required
    /// fields, only malformed or truncated input makes parsing fail.
    /// </summary>
    public static ProtocTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then one message of that length.
    /// </summary>
    public static ProtocTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged. The Builder's resultIsReadOnly flag is what keeps a built message
    /// from being written again.
    /// </summary>
    private ProtocTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The Builder shares prototype until its first change, so later edits never reach prototype.
    /// </summary>
    public static Builder CreateBuilder(ProtocTime prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocTime, ProtocTime.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocTime result;

      private ProtocTime PrepareBuilder() {
        if (resultIsReadOnly) {
          // Copy-on-write: the shared result is kept as original, replaced by a new instance, and
          // merged back in before any field is written.
          ProtocTime original = result;
          result = new ProtocTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without allocating; any private copy is dropped.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private one is copied through MergeFrom, keeping the
      /// two Builders independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::ProtocTime.Descriptor; }
      }

      public override ProtocTime DefaultInstanceForType {
        get { return ProtocTime.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared. A later SetDay, for example, copies first, so the
      /// returned message keeps its old Day.
      /// </summary>
      public override ProtocTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocTime) {
          return MergeFrom((ProtocTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the shared default is skipped by reference. Only fields set in other overwrite:
      /// merging a message with just Hour = 9 into one with Day = 4 gives Day = 4 and Hour = 9.
      /// </summary>
      public override Builder MergeFrom(ProtocTime other) {
        if (other == ProtocTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasYear) {
          Year = other.Year;
        }
        if (other.HasMonth) {
          Month = other.Month;
        }
        if (other.HasDay) {
          Day = other.Day;
        }
        if (other.HasHour) {
          Hour = other.Hour;
        }
        if (other.HasMinute) {
          Minute = other.Minute;
        }
        if (other.HasSecond) {
          Second = other.Second;
        }
        // Unknown fields of other are combined with this Builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag appears. Tags 8 to 48 in steps of 8 are the
      /// six varint fields, and a repeated tag overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created from the existing unknown fields only when the first unrecognised tag appears,
        // and stored back once at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input such as "Second" is found at index 4 of the name table and becomes tag 48.
          // A name not in the table goes to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocTimeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is never valid in the binary format.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Catches unknown numbers and known numbers with another wire type. For example,
              // field 6 sent length-delimited arrives as tag 50 (6 << 3 | 2) and is preserved
              // here.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 fills the private field directly, and its return value becomes the
              // has-flag.
              result.hasYear = input.ReadInt32(ref result.year_);
              break;
            }
            case 16: {
              result.hasMonth = input.ReadInt32(ref result.month_);
              break;
            }
            case 24: {
              result.hasDay = input.ReadInt32(ref result.day_);
              break;
            }
            case 32: {
              result.hasHour = input.ReadInt32(ref result.hour_);
              break;
            }
            case 40: {
              result.hasMinute = input.ReadInt32(ref result.minute_);
              break;
            }
            case 48: {
              result.hasSecond = input.ReadInt32(ref result.second_);
              break;
            }
          }
        }

        // The unknown-field set is stored only if something unrecognised was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasYear {
        get { return result.hasYear; }
      }

      public int Year {
        get { return result.Year; }
        set { SetYear(value); }
      }

      /// <summary>
      /// SetYear, like the other setters, copies a shared result first, then sets flag and value
      /// together, and returns this for chaining.
      /// </summary>
      public Builder SetYear(int value) {
        PrepareBuilder();
        result.hasYear = true;
        result.year_ = value;
        return this;
      }

      /// <summary>
      /// Clears flag and value together, so WriteTo then leaves Year out.
      /// </summary>
      public Builder ClearYear() {
        PrepareBuilder();
        result.hasYear = false;
        result.year_ = 0;
        return this;
      }

      public bool HasMonth {
        get { return result.hasMonth; }
      }

      public int Month {
        get { return result.Month; }
        set { SetMonth(value); }
      }

      public Builder SetMonth(int value) {
        PrepareBuilder();
        result.hasMonth = true;
        result.month_ = value;
        return this;
      }

      public Builder ClearMonth() {
        PrepareBuilder();
        result.hasMonth = false;
        result.month_ = 0;
        return this;
      }

      public bool HasDay {
        get { return result.hasDay; }
      }

      public int Day {
        get { return result.Day; }
        set { SetDay(value); }
      }

      public Builder SetDay(int value) {
        PrepareBuilder();
        result.hasDay = true;
        result.day_ = value;
        return this;
      }

      public Builder ClearDay() {
        PrepareBuilder();
        result.hasDay = false;
        result.day_ = 0;
        return this;
      }

      public bool HasHour {
        get { return result.hasHour; }
      }

      public int Hour {
        get { return result.Hour; }
        set { SetHour(value); }
      }

      public Builder SetHour(int value) {
        PrepareBuilder();
        result.hasHour = true;
        result.hour_ = value;
        return this;
      }

      public Builder ClearHour() {
        PrepareBuilder();
        result.hasHour = false;
        result.hour_ = 0;
        return this;
      }

      public bool HasMinute {
        get { return result.hasMinute; }
      }

      public int Minute {
        get { return result.Minute; }
        set { SetMinute(value); }
      }

      public Builder SetMinute(int value) {
        PrepareBuilder();
        result.hasMinute = true;
        result.minute_ = value;
        return this;
      }

      public Builder ClearMinute() {
        PrepareBuilder();
        result.hasMinute = false;
        result.minute_ = 0;
        return this;
      }

      public bool HasSecond {
        get { return result.hasSecond; }
      }

      public int Second {
        get { return result.Second; }
        set { SetSecond(value); }
      }

      public Builder SetSecond(int value) {
        PrepareBuilder();
        result.hasSecond = true;
        result.second_ = value;
        return this;
      }

      public Builder ClearSecond() {
        PrepareBuilder();
        result.hasSecond = false;
        result.second_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
