/*
 * Defines the BitItem message for Protocol Buffers and its Builder. Each of the fifteen fields
 * keeps a value and a has-flag, and only fields whose flag is set are sized, written, merged or
 * counted by IsInitialized, which requires ten of them. A BitItem is never changed once a Builder
 * hands it out: builders start out sharing a read-only instance and copy it into a fresh BitItem
 * on the first change (PrepareBuilder), so BuildPartial can return the same object without
 * cloning. Parsing always runs through Builder.MergeFrom on a coded stream, which maps tags, or
 * field names when the input gives names, to fields and keeps everything else as unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message BitItem of ProtocDbcBase.proto (BTSCS.ProtocDbcBase), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BitItem : pb::GeneratedMessage<BitItem, BitItem.Builder> {
    /// <summary>
    /// Shared empty instance with every has-flag false. Builder constructors and Clear point at it,
    /// and MergeFrom(BitItem) skips it by reference comparison.
    /// </summary>
    private static readonly BitItem defaultInstance;

    /// <summary>
    /// Field names sorted in ordinal order. The Array.BinarySearch in Builder.MergeFrom depends on
    /// that order, so a name placed out of order would never be found.
    /// </summary>
    private static readonly string[] _bitItemFieldNames;

    /// <summary>
    /// Wire tags that pair index for index with _bitItemFieldNames. For example, index 10 is "Name"
    /// and tag 10, which is field 1 times 8 plus wire type 2 (length-delimited). The two arrays
    /// must change together.
    /// </summary>
    private static readonly uint[] _bitItemFieldTags;

    static BitItem() {
      // MakeReadOnly returns the same object, so the default instance is simply a BitItem that
      // holds every default value.
      defaultInstance = new BitItem().MakeReadOnly();
      _bitItemFieldNames = new string[] { "AuxID", "ByteOrder", "Comment", "DataPos", "Format", "GlobalVariable", "IsSigned", "Len", "MaxValue", "MinValue", "Name", "Offset", "Scale", "StartPos", "Unit",  };
      _bitItemFieldTags = new uint[] { 112, 72, 98, 120, 80, 104, 64, 40, 49, 57, 10, 25, 17, 32, 90,  };
      // Reading ProtocDbcBase.Descriptor makes that class initialize before BitItem is used. The
      // comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.ProtocDbcBase.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default instance, from Builder.PrepareBuilder or
    /// from parsing through a Builder.
    /// </summary>
    private BitItem() { }

    public static BitItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override BitItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BitItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below are both held by ProtocDbcBase, so this type
    /// carries no reflection data of its own.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.ProtocDbcBase.internal__static_BTSCS_BitItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BitItem, BitItem.Builder> InternalFieldAccessors {
      get { return global::BTSCS.ProtocDbcBase.internal__static_BTSCS_BitItem__FieldAccessorTable; }
    }

    /// <summary>
    /// Every field below follows the same pattern: a number constant, a has-flag, a backing value
    /// with its default, and getters. Each getter returns the default (empty string, 0 or false)
    /// while the flag is unset, so use HasX to tell an absent field from one set to zero.
    /// </summary>
    public const int NameFieldNumber = 1;

    private bool hasName;

    /// <summary>
    /// Starts as an empty string and is never null, because SetName rejects null and parsing reads
    /// into it by ref.
    /// </summary>
    private string name_ = "";

    public bool HasName {
      get { return hasName; }
    }

    public string Name {
      get { return name_; }
    }

    public const int ScaleFieldNumber = 2;

    private bool hasScale;

    private double scale_ = 0D;

    public bool HasScale {
      get { return hasScale; }
    }

    public double Scale {
      get { return scale_; }
    }

    public const int OffsetFieldNumber = 3;

    private bool hasOffset;

    private double offset_ = 0D;

    public bool HasOffset {
      get { return hasOffset; }
    }

    public double Offset {
      get { return offset_; }
    }

    public const int StartPosFieldNumber = 4;

    private bool hasStartPos;

    private uint startPos_ = 0;

    public bool HasStartPos {
      get { return hasStartPos; }
    }

    [global::System.CLSCompliant(false)]
    public uint StartPos {
      get { return startPos_; }
    }

    public const int LenFieldNumber = 5;

    private bool hasLen;

    private uint len_ = 0;

    public bool HasLen {
      get { return hasLen; }
    }

    [global::System.CLSCompliant(false)]
    public uint Len {
      get { return len_; }
    }

    public const int MaxValueFieldNumber = 6;

    private bool hasMaxValue;

    private double maxValue_ = 0D;

    public bool HasMaxValue {
      get { return hasMaxValue; }
    }

    public double MaxValue {
      get { return maxValue_; }
    }

    public const int MinValueFieldNumber = 7;

    private bool hasMinValue;

    private double minValue_ = 0D;

    public bool HasMinValue {
      get { return hasMinValue; }
    }

    public double MinValue {
      get { return minValue_; }
    }

    public const int IsSignedFieldNumber = 8;

    private bool hasIsSigned;

    private bool isSigned_ = false;

    public bool HasIsSigned {
      get { return hasIsSigned; }
    }

    public bool IsSigned {
      get { return isSigned_; }
    }

    public const int ByteOrderFieldNumber = 9;

    private bool hasByteOrder;

    private uint byteOrder_ = 0;

    public bool HasByteOrder {
      get { return hasByteOrder; }
    }

    [global::System.CLSCompliant(false)]
    public uint ByteOrder {
      get { return byteOrder_; }
    }

    public const int FormatFieldNumber = 10;

    private bool hasFormat;

    private uint format_ = 0;

    public bool HasFormat {
      get { return hasFormat; }
    }

    [global::System.CLSCompliant(false)]
    public uint Format {
      get { return format_; }
    }

    public const int UnitFieldNumber = 11;

    private bool hasUnit;

    private string unit_ = "";

    public bool HasUnit {
      get { return hasUnit; }
    }

    public string Unit {
      get { return unit_; }
    }

    public const int CommentFieldNumber = 12;

    private bool hasComment;

    private string comment_ = "";

    public bool HasComment {
      get { return hasComment; }
    }

    public string Comment {
      get { return comment_; }
    }

    public const int GlobalVariableFieldNumber = 13;

    private bool hasGlobalVariable;

    private uint globalVariable_ = 0;

    public bool HasGlobalVariable {
      get { return hasGlobalVariable; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalVariable {
      get { return globalVariable_; }
    }

    public const int AuxIDFieldNumber = 14;

    private bool hasAuxID;

    private uint auxID_ = 0;

    public bool HasAuxID {
      get { return hasAuxID; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    public const int DataPosFieldNumber = 15;

    private bool hasDataPos;

    private uint dataPos_ = 0;

    public bool HasDataPos {
      get { return hasDataPos; }
    }

    [global::System.CLSCompliant(false)]
    public uint DataPos {
      get { return dataPos_; }
    }

    /// <summary>
    /// Name, StartPos, Len, MaxValue, MinValue, ByteOrder, Format, GlobalVariable, AuxID and
    /// DataPos are required. Scale, Offset, IsSigned, Unit and Comment may be absent. Only the
    /// flags are checked, so a MaxValue that is set to 0 still counts as present.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasName) return false;
        if (!hasStartPos) return false;
        if (!hasLen) return false;
        if (!hasMaxValue) return false;
        if (!hasMinValue) return false;
        if (!hasByteOrder) return false;
        if (!hasFormat) return false;
        if (!hasGlobalVariable) return false;
        if (!hasAuxID) return false;
        if (!hasDataPos) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in ascending field number and then the unknown fields. The field_names
    /// indexes point into the sorted name array, so field 2 (Scale) uses index 12 and field 1
    /// (Name) uses index 10.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written. The return value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _bitItemFieldNames;
      if (hasName) {
        output.WriteString(1, field_names[10], Name);
      }
      if (hasScale) {
        output.WriteDouble(2, field_names[12], Scale);
      }
      if (hasOffset) {
        output.WriteDouble(3, field_names[11], Offset);
      }
      if (hasStartPos) {
        output.WriteUInt32(4, field_names[13], StartPos);
      }
      if (hasLen) {
        output.WriteUInt32(5, field_names[7], Len);
      }
      if (hasMaxValue) {
        output.WriteDouble(6, field_names[8], MaxValue);
      }
      if (hasMinValue) {
        output.WriteDouble(7, field_names[9], MinValue);
      }
      if (hasIsSigned) {
        output.WriteBool(8, field_names[6], IsSigned);
      }
      if (hasByteOrder) {
        output.WriteUInt32(9, field_names[1], ByteOrder);
      }
      if (hasFormat) {
        output.WriteUInt32(10, field_names[4], Format);
      }
      if (hasUnit) {
        output.WriteString(11, field_names[14], Unit);
      }
      if (hasComment) {
        output.WriteString(12, field_names[2], Comment);
      }
      if (hasGlobalVariable) {
        output.WriteUInt32(13, field_names[5], GlobalVariable);
      }
      if (hasAuxID) {
        output.WriteUInt32(14, field_names[0], AuxID);
      }
      if (hasDataPos) {
        output.WriteUInt32(15, field_names[3], DataPos);
      }
      // Unknown fields kept from parsing or merging are written back unchanged after the known
      // fields, so they survive a read and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Nothing in this class resets it once it is set.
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
    /// Adds up, for each set field, the bytes for its tag plus its value. For example, a set Scale
    /// adds 9 (one tag byte and eight bytes for the double), and Len = 300 adds 3 (one tag byte and
    /// a two-byte varint). An empty message with no unknown fields comes to 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasScale) {
        size += pb::CodedOutputStream.ComputeDoubleSize(2, Scale);
      }
      if (hasOffset) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, Offset);
      }
      if (hasStartPos) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, StartPos);
      }
      if (hasLen) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Len);
      }
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(6, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(7, MinValue);
      }
      if (hasIsSigned) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, IsSigned);
      }
      if (hasByteOrder) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, ByteOrder);
      }
      if (hasFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, Format);
      }
      if (hasUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(11, Unit);
      }
      if (hasComment) {
        size += pb::CodedOutputStream.ComputeStringSize(12, Comment);
      }
      if (hasGlobalVariable) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, GlobalVariable);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, AuxID);
      }
      if (hasDataPos) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, DataPos);
      }
      // Unknown fields count toward the size, which matches WriteTo writing them last.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the whole input into a new Builder and returns its result
    /// through BuildParsed. The overloads that take an extensionRegistry pass it on to the merge.
    /// </summary>
    public static BitItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static BitItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static BitItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static BitItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static BitItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static BitItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static BitItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static BitItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects the message to be preceded by its varint byte length, so several BitItems can be
    /// read one after another from one stream.
    /// </summary>
    public static BitItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static BitItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this and freezes nothing. The instance stays unchanged only because the Builder
    /// stops writing to it once resultIsReadOnly is set.
    /// </summary>
    private BitItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The new Builder shares the prototype until its first change, and then copies it, so the
    /// prototype is never modified.
    /// </summary>
    public static Builder CreateBuilder(BitItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BitItem, BitItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance and is marked read-only, so the first setter copies
      /// the instance instead of writing to it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying it. The read-only flag makes PrepareBuilder copy it
      /// before any write.
      /// </summary>
      internal Builder(BitItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder: the default instance, a prototype, or
      /// a message already returned by BuildPartial. Every setter goes through PrepareBuilder,
      /// which clears this flag by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private BitItem result;

      /// <summary>
      /// Copy on write: on the first change after construction, Clear or BuildPartial, this
      /// replaces result with a new BitItem holding the old values.
      /// </summary>
      private BitItem PrepareBuilder() {
        if (resultIsReadOnly) {
          BitItem original = result;
          result = new BitItem();
          // Must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder again. With
          // the flag still true, each call would copy again and recurse without end.
          resultIsReadOnly = false;
          // Copies only the fields that are set. If original is the default instance, MergeFrom
          // returns at once and leaves the new blank object as it is.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly, without copying it.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Forces a private copy, so the caller can write to the returned object without touching a
      /// shared instance.
      /// </summary>
      protected override BitItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Only points back at the default instance. Messages built earlier keep their values,
      /// because the builder never wrote to them after handing them out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A result that can still change is
      /// copied into a new Builder, so the two builders never edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.BitItem.Descriptor; }
      }

      public override BitItem DefaultInstanceForType {
        get { return BitItem.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized. It marks result read-only so the next setter copies it
      /// first, so calling this twice with no change between returns the same instance.
      /// </summary>
      public override BitItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A BitItem takes the typed merge. Any other message type is left to the base
      /// implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BitItem) {
          return MergeFrom((BitItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields that are set in other overwrite the current values, and unset ones leave the
      /// current values alone. For example, if this has Len 8 and other has only Scale 0.5, the
      /// result has Len 8 and Scale 0.5. Strings are replaced, never joined.
      /// </summary>
      public override Builder MergeFrom(BitItem other) {
        // Reference check that returns before PrepareBuilder, so merging the empty default does
        // not copy a shared result.
        if (other == BitItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasScale) {
          Scale = other.Scale;
        }
        if (other.HasOffset) {
          Offset = other.Offset;
        }
        if (other.HasStartPos) {
          StartPos = other.StartPos;
        }
        if (other.HasLen) {
          Len = other.Len;
        }
        if (other.HasMaxValue) {
          MaxValue = other.MaxValue;
        }
        if (other.HasMinValue) {
          MinValue = other.MinValue;
        }
        if (other.HasIsSigned) {
          IsSigned = other.IsSigned;
        }
        if (other.HasByteOrder) {
          ByteOrder = other.ByteOrder;
        }
        if (other.HasFormat) {
          Format = other.Format;
        }
        if (other.HasUnit) {
          Unit = other.Unit;
        }
        if (other.HasComment) {
          Comment = other.Comment;
        }
        if (other.HasGlobalVariable) {
          GlobalVariable = other.GlobalVariable;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasDataPos) {
          DataPos = other.DataPos;
        }
        // Unknown fields from other are merged in as well, so they survive a merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Reads without extensions, using the empty registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag and value pairs until the input ends or an end-group tag appears. Known tags
      /// write straight into result's backing fields. If a field appears twice, the later value
      /// replaces the earlier one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognized field appears. It starts from the unknown
        // fields already present, so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input gives field names. The name is looked up in the
          // sorted name array using the same ordinal comparison the array was sorted with.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_bitItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            // A found name becomes its wire tag, for example "Len" becomes 40, and falls through
            // to the switch like a binary tag.
            if(field_ordinal >= 0)
              tag = _bitItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name that is not found is stored as an unknown field, and the loop moves on to
              // the next field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a field name is never valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it sits inside a group. Unknown fields are
              // committed first so they are not lost on this early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag without a case is kept as an unknown field. This includes a known field
              // number sent with another wire type: Len sent as fixed32 has tag 45 (5 times 8 plus
              // 5), not 40, so it ends up here.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The has-flag takes the return value of the read, so the field counts as present
              // only when the read reports success.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 17: {
              result.hasScale = input.ReadDouble(ref result.scale_);
              break;
            }
            case 25: {
              result.hasOffset = input.ReadDouble(ref result.offset_);
              break;
            }
            case 32: {
              result.hasStartPos = input.ReadUInt32(ref result.startPos_);
              break;
            }
            case 40: {
              result.hasLen = input.ReadUInt32(ref result.len_);
              break;
            }
            case 49: {
              result.hasMaxValue = input.ReadDouble(ref result.maxValue_);
              break;
            }
            case 57: {
              result.hasMinValue = input.ReadDouble(ref result.minValue_);
              break;
            }
            case 64: {
              result.hasIsSigned = input.ReadBool(ref result.isSigned_);
              break;
            }
            case 72: {
              result.hasByteOrder = input.ReadUInt32(ref result.byteOrder_);
              break;
            }
            case 80: {
              result.hasFormat = input.ReadUInt32(ref result.format_);
              break;
            }
            case 90: {
              result.hasUnit = input.ReadString(ref result.unit_);
              break;
            }
            case 98: {
              result.hasComment = input.ReadString(ref result.comment_);
              break;
            }
            case 104: {
              result.hasGlobalVariable = input.ReadUInt32(ref result.globalVariable_);
              break;
            }
            case 112: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 120: {
              result.hasDataPos = input.ReadUInt32(ref result.dataPos_);
              break;
            }
          }
        }

        // Commits the collected unknown fields only if there were any, so a clean parse leaves
        // UnknownFields untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder's HasX and getter properties read result without calling PrepareBuilder, so
      /// reading never triggers a copy.
      /// </summary>
      public bool HasName {
        get { return result.hasName; }
      }

      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }

      /// <summary>
      /// The null check runs before PrepareBuilder, so a null argument throws without copying or
      /// changing the builder.
      /// </summary>
      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and restores the empty string. Name is required, so IsInitialized turns
      /// false until Name is set again.
      /// </summary>
      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        result.name_ = "";
        return this;
      }

      public bool HasScale {
        get { return result.hasScale; }
      }

      public double Scale {
        get { return result.Scale; }
        set { SetScale(value); }
      }

      /// <summary>
      /// Any double is stored as given, and setting the value sets the flag, so even 0 is written.
      /// </summary>
      public Builder SetScale(double value) {
        PrepareBuilder();
        result.hasScale = true;
        result.scale_ = value;
        return this;
      }

      /// <summary>
      /// Scale is optional, so clearing it leaves IsInitialized unchanged.
      /// </summary>
      public Builder ClearScale() {
        PrepareBuilder();
        result.hasScale = false;
        result.scale_ = 0D;
        return this;
      }

      public bool HasOffset {
        get { return result.hasOffset; }
      }

      public double Offset {
        get { return result.Offset; }
        set { SetOffset(value); }
      }

      public Builder SetOffset(double value) {
        PrepareBuilder();
        result.hasOffset = true;
        result.offset_ = value;
        return this;
      }

      public Builder ClearOffset() {
        PrepareBuilder();
        result.hasOffset = false;
        result.offset_ = 0D;
        return this;
      }

      public bool HasStartPos {
        get { return result.hasStartPos; }
      }

      [global::System.CLSCompliant(false)]
      public uint StartPos {
        get { return result.StartPos; }
        set { SetStartPos(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStartPos(uint value) {
        PrepareBuilder();
        // StartPos is required. Setting its flag, even for a value of 0, is what lets it pass
        // IsInitialized.
        result.hasStartPos = true;
        result.startPos_ = value;
        return this;
      }

      public Builder ClearStartPos() {
        PrepareBuilder();
        result.hasStartPos = false;
        result.startPos_ = 0;
        return this;
      }

      public bool HasLen {
        get { return result.hasLen; }
      }

      [global::System.CLSCompliant(false)]
      public uint Len {
        get { return result.Len; }
        set { SetLen(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLen(uint value) {
        PrepareBuilder();
        result.hasLen = true;
        result.len_ = value;
        return this;
      }

      /// <summary>
      /// Clearing the required Len turns IsInitialized false again.
      /// </summary>
      public Builder ClearLen() {
        PrepareBuilder();
        result.hasLen = false;
        result.len_ = 0;
        return this;
      }

      public bool HasMaxValue {
        get { return result.hasMaxValue; }
      }

      public double MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }

      public Builder SetMaxValue(double value) {
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }

      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        result.maxValue_ = 0D;
        return this;
      }

      public bool HasMinValue {
        get { return result.hasMinValue; }
      }

      public double MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }

      public Builder SetMinValue(double value) {
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }

      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = 0D;
        return this;
      }

      public bool HasIsSigned {
        get { return result.hasIsSigned; }
      }

      public bool IsSigned {
        get { return result.IsSigned; }
        set { SetIsSigned(value); }
      }

      /// <summary>
      /// Setting false still sets the flag, so the field is written as two bytes. ClearIsSigned is
      /// the only way to leave it out.
      /// </summary>
      public Builder SetIsSigned(bool value) {
        PrepareBuilder();
        result.hasIsSigned = true;
        result.isSigned_ = value;
        return this;
      }

      public Builder ClearIsSigned() {
        PrepareBuilder();
        result.hasIsSigned = false;
        result.isSigned_ = false;
        return this;
      }

      public bool HasByteOrder {
        get { return result.hasByteOrder; }
      }

      [global::System.CLSCompliant(false)]
      public uint ByteOrder {
        get { return result.ByteOrder; }
        set { SetByteOrder(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetByteOrder(uint value) {
        PrepareBuilder();
        result.hasByteOrder = true;
        result.byteOrder_ = value;
        return this;
      }

      public Builder ClearByteOrder() {
        PrepareBuilder();
        result.hasByteOrder = false;
        result.byteOrder_ = 0;
        return this;
      }

      public bool HasFormat {
        get { return result.hasFormat; }
      }

      [global::System.CLSCompliant(false)]
      public uint Format {
        get { return result.Format; }
        set { SetFormat(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFormat(uint value) {
        PrepareBuilder();
        result.hasFormat = true;
        result.format_ = value;
        return this;
      }

      public Builder ClearFormat() {
        PrepareBuilder();
        result.hasFormat = false;
        result.format_ = 0;
        return this;
      }

      public bool HasUnit {
        get { return result.hasUnit; }
      }

      public string Unit {
        get { return result.Unit; }
        set { SetUnit(value); }
      }

      /// <summary>
      /// Rejects null the same way SetName does, before any copy is made.
      /// </summary>
      public Builder SetUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUnit = true;
        result.unit_ = value;
        return this;
      }

      public Builder ClearUnit() {
        PrepareBuilder();
        result.hasUnit = false;
        result.unit_ = "";
        return this;
      }

      public bool HasComment {
        get { return result.hasComment; }
      }

      public string Comment {
        get { return result.Comment; }
        set { SetComment(value); }
      }

      /// <summary>
      /// Comment is optional, but null is still rejected so that the stored string is never null.
      /// </summary>
      public Builder SetComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasComment = true;
        result.comment_ = value;
        return this;
      }

      public Builder ClearComment() {
        PrepareBuilder();
        result.hasComment = false;
        result.comment_ = "";
        return this;
      }

      public bool HasGlobalVariable {
        get { return result.hasGlobalVariable; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalVariable {
        get { return result.GlobalVariable; }
        set { SetGlobalVariable(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalVariable(uint value) {
        PrepareBuilder();
        result.hasGlobalVariable = true;
        result.globalVariable_ = value;
        return this;
      }

      /// <summary>
      /// GlobalVariable is required, so clearing it turns IsInitialized false.
      /// </summary>
      public Builder ClearGlobalVariable() {
        PrepareBuilder();
        result.hasGlobalVariable = false;
        result.globalVariable_ = 0;
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }

      /// <summary>
      /// AuxID is required, so clearing it turns IsInitialized false.
      /// </summary>
      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasDataPos {
        get { return result.hasDataPos; }
      }

      [global::System.CLSCompliant(false)]
      public uint DataPos {
        get { return result.DataPos; }
        set { SetDataPos(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDataPos(uint value) {
        // Like every setter, this copies a shared result first, so a message returned earlier by
        // BuildPartial keeps its old DataPos.
        PrepareBuilder();
        result.hasDataPos = true;
        result.dataPos_ = value;
        return this;
      }

      /// <summary>
      /// DataPos is required, so clearing it turns IsInitialized false.
      /// </summary>
      public Builder ClearDataPos() {
        PrepareBuilder();
        result.hasDataPos = false;
        result.dataPos_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
