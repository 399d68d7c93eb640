/*
 * Holds one step condition as a protocol buffer message with twelve optional fields: five unsigned
 * integers, an enum, a double, three strings and three nested messages. Each field keeps a value
 * and a presence flag, and only fields whose flag is set are sized, written or merged. Instances
 * are read-only by convention; the nested Builder copies a shared instance when it is first
 * changed, then hands its result back out on build. Parsing runs through
 * Builder.MergeFrom(ICodedInputStream), which maps wire tags (or field names looked up in a sorted
 * table) onto fields and keeps anything it does not recognise as unknown fields. Serialising calls
 * CalcSerializedSize first, caches the size, and then writes the set fields in field-number order.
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
  /// Message TProtoStepDbcCondition of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepDbcCondition : pb::GeneratedMessage<TProtoStepDbcCondition, TProtoStepDbcCondition.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, created once in the static constructor. Every new or cleared Builder
    /// points at it, merging it is skipped, and nested-message getters return the matching
    /// DefaultInstance when their field is null.
    /// </summary>
    private static readonly TProtoStepDbcCondition defaultInstance;

    /// <summary>
    /// Field names in ordinal (case-sensitive) sorted order, which Array.BinarySearch in the parser
    /// depends on; for example "BMSCondSetExtDev" sorts before "BmsSendSignal" because 'M' (77) is
    /// less than 'm' (109). WriteTo also indexes this array by position, so adding a name means
    /// re-sorting it and updating every index used there.
    /// </summary>
    private static readonly string[] _tProtoStepDbcConditionFieldNames;

    /// <summary>
    /// Wire tags parallel to the names above, index for index, so the name at position i parses as
    /// the tag at position i. Each tag is field number shifted left three bits plus wire type:
    /// CmpType is 1&lt;&lt;3|0 = 8, CmpDataF is 3&lt;&lt;3|1 = 25 (64-bit), and SignalName is
    /// 7&lt;&lt;3|2 = 58 (length-delimited).
    /// </summary>
    private static readonly uint[] _tProtoStepDbcConditionFieldTags;

    static TProtoStepDbcCondition() {
      // Built with the private constructor, so every field is at its default and every presence
      // flag is false.
      defaultInstance = new TProtoStepDbcCondition().MakeReadOnly();
      _tProtoStepDbcConditionFieldNames = new string[] { "BMSCondSetEnv", "BMSCondSetExtDev", "BmsSendSignal", "CmpDataF", "CmpType", "Comment", "GlobalType", "GlobalUserID", "JumpStepNo", "OperatorCondition", "SignalName", "SignalUnit",  };
      _tProtoStepDbcConditionFieldTags = new uint[] { 98, 90, 82, 25, 8, 74, 40, 48, 32, 16, 58, 66,  };
      // Reading StepInfo.Descriptor makes that class finish its static initialisation, which
      // builds the descriptor and accessor table the two properties below return; the comparison
      // result itself is thrown away.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoStepDbcCondition() { }

    public static TProtoStepDbcCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepDbcCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepDbcCondition ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from StepInfo's static state, which the static constructor has already forced to load.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepDbcCondition__Descriptor; }
    }

    /// <summary>
    /// Per-field accessors that the base message class uses for access by descriptor, as opposed to
    /// the typed properties below.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepDbcCondition, TProtoStepDbcCondition.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepDbcCondition__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number used on the wire and in the Write and Compute calls; the numbers 1 to 12 must
    /// match the tags in the tag table and in the parser switch.
    /// </summary>
    public const int CmpTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from the value, so a field explicitly set to 0 counts as present
    /// and is written, while a field never set is skipped even though both read back as 0.
    /// </summary>
    private bool hasCmpType;

    private uint cmpType_ = 0;

    public bool HasCmpType {
      get { return hasCmpType; }
    }

    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    public const int OperatorConditionFieldNumber = 2;

    private bool hasOperatorCondition;

    /// <summary>
    /// An unset field reads as coNone, and the parser also leaves it at coNone when it meets a
    /// number the enum does not define.
    /// </summary>
    private global::BTSPLUS.TCndOperator operatorCondition_ = global::BTSPLUS.TCndOperator.coNone;

    public bool HasOperatorCondition {
      get { return hasOperatorCondition; }
    }

    public global::BTSPLUS.TCndOperator OperatorCondition {
      get { return operatorCondition_; }
    }

    public const int CmpDataFFieldNumber = 3;

    private bool hasCmpDataF;

    /// <summary>
    /// Written and read as a fixed eight-byte double (wire type 1), not as a varint.
    /// </summary>
    private double cmpDataF_ = 0D;

    public bool HasCmpDataF {
      get { return hasCmpDataF; }
    }

    public double CmpDataF {
      get { return cmpDataF_; }
    }

    public const int JumpStepNoFieldNumber = 4;

    private bool hasJumpStepNo;

    private uint jumpStepNo_ = 0;

    public bool HasJumpStepNo {
      get { return hasJumpStepNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint JumpStepNo {
      get { return jumpStepNo_; }
    }

    public const int GlobalTypeFieldNumber = 5;

    private bool hasGlobalType;

    private uint globalType_ = 0;

    public bool HasGlobalType {
      get { return hasGlobalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalType {
      get { return globalType_; }
    }

    public const int GlobalUserIDFieldNumber = 6;

    private bool hasGlobalUserID;

    private uint globalUserID_ = 0;

    public bool HasGlobalUserID {
      get { return hasGlobalUserID; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalUserID {
      get { return globalUserID_; }
    }

    public const int SignalNameFieldNumber = 7;

    private bool hasSignalName;

    /// <summary>
    /// Starts empty rather than null, and the builder's setter rejects null, so SignalName never
    /// returns null.
    /// </summary>
    private string signalName_ = "";

    public bool HasSignalName {
      get { return hasSignalName; }
    }

    public string SignalName {
      get { return signalName_; }
    }

    public const int SignalUnitFieldNumber = 8;

    private bool hasSignalUnit;

    private string signalUnit_ = "";

    public bool HasSignalUnit {
      get { return hasSignalUnit; }
    }

    public string SignalUnit {
      get { return signalUnit_; }
    }

    public const int CommentFieldNumber = 9;

    private bool hasComment;

    private string comment_ = "";

    public bool HasComment {
      get { return hasComment; }
    }

    public string Comment {
      get { return comment_; }
    }

    public const int BmsSendSignalFieldNumber = 10;

    private bool hasBmsSendSignal;

    /// <summary>
    /// Stays null until a value is set or parsed; the getter below hides the null by returning the
    /// nested type's DefaultInstance.
    /// </summary>
    private global::BTSPLUS.TProtoBmsTriggerSendSignal bmsSendSignal_;

    public bool HasBmsSendSignal {
      get { return hasBmsSendSignal; }
    }

    public global::BTSPLUS.TProtoBmsTriggerSendSignal BmsSendSignal {
      get { return bmsSendSignal_ ?? global::BTSPLUS.TProtoBmsTriggerSendSignal.DefaultInstance; }
    }

    public const int BMSCondSetExtDevFieldNumber = 11;

    private bool hasBMSCondSetExtDev;

    private global::BTSPLUS.TProtoExtDevCondSet bMSCondSetExtDev_;

    public bool HasBMSCondSetExtDev {
      get { return hasBMSCondSetExtDev; }
    }

    public global::BTSPLUS.TProtoExtDevCondSet BMSCondSetExtDev {
      get { return bMSCondSetExtDev_ ?? global::BTSPLUS.TProtoExtDevCondSet.DefaultInstance; }
    }

    public const int BMSCondSetEnvFieldNumber = 12;

    private bool hasBMSCondSetEnv;

    private global::BTSPLUS.TProtoEnvironment bMSCondSetEnv_;

    public bool HasBMSCondSetEnv {
      get { return hasBMSCondSetEnv; }
    }

    public global::BTSPLUS.TProtoEnvironment BMSCondSetEnv {
      get { return bMSCondSetEnv_ ?? global::BTSPLUS.TProtoEnvironment.DefaultInstance; }
    }

    /// <summary>
    /// Returns true for every instance, whichever fields are set, so building or parsing never
    /// fails for lack of a field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the fields whose presence flag is set, in ascending field number, and then any
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the return value is not used here, but the
      // cached value is there for any stream or nested-message code that reads SerializedSize.
      CalcSerializedSize();
      string[] field_names = _tProtoStepDbcConditionFieldNames;
      // The index picks the name from the sorted name table, so 4 is "CmpType", 9 is
      // "OperatorCondition" and 0 is "BMSCondSetEnv"; these indexes follow alphabetical order, not
      // field numbers.
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[4], CmpType);
      }
      if (hasOperatorCondition) {
        // Passes the enum both as its integer value, which is what goes on the wire, and as the
        // enum object itself.
        output.WriteEnum(2, field_names[9], (int) OperatorCondition, OperatorCondition);
      }
      if (hasCmpDataF) {
        output.WriteDouble(3, field_names[3], CmpDataF);
      }
      if (hasJumpStepNo) {
        output.WriteUInt32(4, field_names[8], JumpStepNo);
      }
      if (hasGlobalType) {
        output.WriteUInt32(5, field_names[6], GlobalType);
      }
      if (hasGlobalUserID) {
        output.WriteUInt32(6, field_names[7], GlobalUserID);
      }
      if (hasSignalName) {
        output.WriteString(7, field_names[10], SignalName);
      }
      if (hasSignalUnit) {
        output.WriteString(8, field_names[11], SignalUnit);
      }
      if (hasComment) {
        output.WriteString(9, field_names[5], Comment);
      }
      if (hasBmsSendSignal) {
        output.WriteMessage(10, field_names[2], BmsSendSignal);
      }
      if (hasBMSCondSetExtDev) {
        output.WriteMessage(11, field_names[1], BMSCondSetExtDev);
      }
      if (hasBMSCondSetEnv) {
        output.WriteMessage(12, field_names[0], BMSCondSetEnv);
      }
      // Writes back bytes the parser did not recognise, so round-tripping a message with unknown
      // fields keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte size of this instance.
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
    /// Adds up the tag-plus-value size of each present field and the unknown fields, then stores
    /// the total in memoizedSerializedSize. A message with only CmpType = 5 set comes to 2 bytes
    /// (one tag byte and one varint byte), plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      if (hasOperatorCondition) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) OperatorCondition);
      }
      if (hasCmpDataF) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, CmpDataF);
      }
      if (hasJumpStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, JumpStepNo);
      }
      if (hasGlobalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, GlobalType);
      }
      if (hasGlobalUserID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, GlobalUserID);
      }
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(7, SignalName);
      }
      if (hasSignalUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(8, SignalUnit);
      }
      if (hasComment) {
        size += pb::CodedOutputStream.ComputeStringSize(9, Comment);
      }
      if (hasBmsSendSignal) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, BmsSendSignal);
      }
      if (hasBMSCondSetExtDev) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, BMSCondSetExtDev);
      }
      if (hasBMSCondSetEnv) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, BMSCondSetEnv);
      }
      // Unknown fields count toward the size because WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload makes a fresh Builder, merges the whole input into it and returns
    /// the result of BuildParsed; the overloads differ only in the source and in whether an
    /// extension registry is passed.
    /// </summary>
    public static TProtoStepDbcCondition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and merges only that many bytes, so several messages can be read
    /// one after another from the same stream.
    /// </summary>
    public static TProtoStepDbcCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepDbcCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object unchanged; read-only status lives only in the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoStepDbcCondition MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// The new builder starts out pointing at the shared default instance without copying it.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance and copies it only when a setter or merge first runs, so
    /// this message itself is never changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoStepDbcCondition prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepDbcCondition, TProtoStepDbcCondition.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance, marked read-only so the first change allocates a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom as read-only, so cloneFrom is not changed by anything later done through
      /// this builder.
      /// </summary>
      internal Builder(TProtoStepDbcCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the outside (the default instance, a prototype or an
      /// already built message) and must be copied before any field is written.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoStepDbcCondition result;

      /// <summary>
      /// Copy-on-write: if result is shared, replaces it with a fresh message and copies the old
      /// field values into it, then clears the flag. Every setter, clearer and merge calls this
      /// before writing through result.
      /// </summary>
      private TProtoStepDbcCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepDbcCondition original = result;
          result = new TProtoStepDbcCondition();
          resultIsReadOnly = false;
          // Runs after resultIsReadOnly is cleared, so the nested PrepareBuilder call inside
          // MergeFrom sees a writable result and does not copy again; if the original is the
          // default instance, MergeFrom returns at once and the new empty message is already
          // correct.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoStepDbcCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of resetting fields one by one, so no allocation
      /// happens until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a writable one must be copied through
      /// MergeFrom, or the two builders would write into the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepDbcCondition.Descriptor; }
      }

      public override TProtoStepDbcCondition DefaultInstanceForType {
        get { return TProtoStepDbcCondition.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it, so any later change on this builder copies first
      /// and the returned message is never changed through it. Calling it twice with no change in
      /// between returns the same instance.
      /// </summary>
      public override TProtoStepDbcCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are handed to the base class merge; this type takes the typed
      /// path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepDbcCondition) {
          return MergeFrom((TProtoStepDbcCondition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoStepDbcCondition other) {
        // Reference check for the shared empty message: merging it would change nothing, and
        // returning early also avoids copying a read-only result.
        if (other == TProtoStepDbcCondition.DefaultInstance) return this;
        // Makes result writable once here, so the setters below do not each test for a copy.
        PrepareBuilder();
        if (other.HasCmpType) {
          CmpType = other.CmpType;
        }
        if (other.HasOperatorCondition) {
          OperatorCondition = other.OperatorCondition;
        }
        if (other.HasCmpDataF) {
          CmpDataF = other.CmpDataF;
        }
        if (other.HasJumpStepNo) {
          JumpStepNo = other.JumpStepNo;
        }
        if (other.HasGlobalType) {
          GlobalType = other.GlobalType;
        }
        if (other.HasGlobalUserID) {
          GlobalUserID = other.GlobalUserID;
        }
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        if (other.HasComment) {
          Comment = other.Comment;
        }
        if (other.HasBmsSendSignal) {
          MergeBmsSendSignal(other.BmsSendSignal);
        }
        if (other.HasBMSCondSetExtDev) {
          MergeBMSCondSetExtDev(other.BMSCondSetExtDev);
        }
        if (other.HasBMSCondSetEnv) {
          MergeBMSCondSetEnv(other.BMSCondSetEnv);
        }
        // Unknown fields from other are added to this builder's own, not swapped in for them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag shows up; known tags fill result
      /// directly, and the rest go into an unknown-field builder that is created only when it is
      /// first needed and stored at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false when the input is exhausted, which is the normal way out of the
        // loop for a top-level message.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from input that names its fields instead of
          // numbering them; the name is turned into the matching wire tag so the switch below can
          // treat both kinds of input the same.
          if(tag == 0 && field_name != null) {
            // Works only because the name table is sorted with the same ordinal comparer; a
            // negative result means the name is not a field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepDbcConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepDbcConditionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Hands the name on so the unknown field is kept instead of failing the parse;
              // continue skips the switch, since tag is still 0 and would otherwise throw.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A plain zero tag with no name is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside another, so
              // control returns to the caller without reading further.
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
            // Each scalar case reads directly into result's field by ref, and the presence flag is
            // set from the read method's return value; a repeated tag overwrites the earlier
            // value.
            case 8: {
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns false when the number on the wire is not a value of TCndOperator;
              // the field then stays unset, and the number is kept below as an unknown varint
              // under field 2 so it is not lost when the message is written again.
              if(input.ReadEnum(ref result.operatorCondition_, out unknown)) {
                result.hasOperatorCondition = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The cast to ulong keeps the value's bits, so a negative int becomes a large
                // unsigned varint, matching how enums are encoded.
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            // Tag 25 is field 3 with wire type 1, the fixed eight-byte form the double needs.
            case 25: {
              result.hasCmpDataF = input.ReadDouble(ref result.cmpDataF_);
              break;
            }
            case 32: {
              result.hasJumpStepNo = input.ReadUInt32(ref result.jumpStepNo_);
              break;
            }
            case 40: {
              result.hasGlobalType = input.ReadUInt32(ref result.globalType_);
              break;
            }
            case 48: {
              result.hasGlobalUserID = input.ReadUInt32(ref result.globalUserID_);
              break;
            }
            // Strings come from length-delimited fields (wire type 2), which is why their tags are
            // 58, 66 and 74.
            case 58: {
              result.hasSignalName = input.ReadString(ref result.signalName_);
              break;
            }
            case 66: {
              result.hasSignalUnit = input.ReadString(ref result.signalUnit_);
              break;
            }
            case 74: {
              result.hasComment = input.ReadString(ref result.comment_);
              break;
            }
            case 82: {
              // When the nested field shows up more than once, the earlier value is loaded into
              // the sub-builder first, so later occurrences merge field by field into it rather
              // than replacing it.
              global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder subBuilder = global::BTSPLUS.TProtoBmsTriggerSendSignal.CreateBuilder();
              if (result.hasBmsSendSignal) {
                subBuilder.MergeFrom(BmsSendSignal);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Stored through the property setter, which sets hasBmsSendSignal as well; the two
              // cases after this one follow the same pattern for fields 11 and 12.
              BmsSendSignal = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::BTSPLUS.TProtoExtDevCondSet.Builder subBuilder = global::BTSPLUS.TProtoExtDevCondSet.CreateBuilder();
              if (result.hasBMSCondSetExtDev) {
                subBuilder.MergeFrom(BMSCondSetExtDev);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BMSCondSetExtDev = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::BTSPLUS.TProtoEnvironment.Builder subBuilder = global::BTSPLUS.TProtoEnvironment.CreateBuilder();
              if (result.hasBMSCondSetEnv) {
                subBuilder.MergeFrom(BMSCondSetEnv);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BMSCondSetEnv = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCmpType {
        get { return result.hasCmpType; }
      }

      [global::System.CLSCompliant(false)]
      public uint CmpType {
        get { return result.CmpType; }
        set { SetCmpType(value); }
      }

      /// <summary>
      /// Like every setter on this builder, returns the builder itself so calls can be chained.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCmpType(uint value) {
        PrepareBuilder();
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets both the flag and the value, so after clearing the field is skipped on
      /// write and reads back as 0.
      /// </summary>
      public Builder ClearCmpType() {
        PrepareBuilder();
        result.hasCmpType = false;
        result.cmpType_ = 0;
        return this;
      }

      public bool HasOperatorCondition {
        get { return result.hasOperatorCondition; }
      }

      public global::BTSPLUS.TCndOperator OperatorCondition {
        get { return result.OperatorCondition; }
        set { SetOperatorCondition(value); }
      }

      public Builder SetOperatorCondition(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorCondition = true;
        result.operatorCondition_ = value;
        return this;
      }

      public Builder ClearOperatorCondition() {
        PrepareBuilder();
        result.hasOperatorCondition = false;
        result.operatorCondition_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }

      public bool HasCmpDataF {
        get { return result.hasCmpDataF; }
      }

      public double CmpDataF {
        get { return result.CmpDataF; }
        set { SetCmpDataF(value); }
      }

      public Builder SetCmpDataF(double value) {
        PrepareBuilder();
        result.hasCmpDataF = true;
        result.cmpDataF_ = value;
        return this;
      }

      public Builder ClearCmpDataF() {
        PrepareBuilder();
        result.hasCmpDataF = false;
        result.cmpDataF_ = 0D;
        return this;
      }

      public bool HasJumpStepNo {
        get { return result.hasJumpStepNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint JumpStepNo {
        get { return result.JumpStepNo; }
        set { SetJumpStepNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetJumpStepNo(uint value) {
        PrepareBuilder();
        result.hasJumpStepNo = true;
        result.jumpStepNo_ = value;
        return this;
      }

      public Builder ClearJumpStepNo() {
        PrepareBuilder();
        result.hasJumpStepNo = false;
        result.jumpStepNo_ = 0;
        return this;
      }

      public bool HasGlobalType {
        get { return result.hasGlobalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalType {
        get { return result.GlobalType; }
        set { SetGlobalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalType(uint value) {
        PrepareBuilder();
        result.hasGlobalType = true;
        result.globalType_ = value;
        return this;
      }

      public Builder ClearGlobalType() {
        PrepareBuilder();
        result.hasGlobalType = false;
        result.globalType_ = 0;
        return this;
      }

      public bool HasGlobalUserID {
        get { return result.hasGlobalUserID; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalUserID {
        get { return result.GlobalUserID; }
        set { SetGlobalUserID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalUserID(uint value) {
        PrepareBuilder();
        result.hasGlobalUserID = true;
        result.globalUserID_ = value;
        return this;
      }

      public Builder ClearGlobalUserID() {
        PrepareBuilder();
        result.hasGlobalUserID = false;
        result.globalUserID_ = 0;
        return this;
      }

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }

      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
      /// unchanged; the empty string is accepted and counts as present.
      /// </summary>
      public Builder SetSignalName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }

      /// <summary>
      /// Sets the value back to the empty string rather than null, keeping the getter's non-null
      /// guarantee.
      /// </summary>
      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
        return this;
      }

      public bool HasSignalUnit {
        get { return result.hasSignalUnit; }
      }

      public string SignalUnit {
        get { return result.SignalUnit; }
        set { SetSignalUnit(value); }
      }

      public Builder SetSignalUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalUnit = true;
        result.signalUnit_ = value;
        return this;
      }

      public Builder ClearSignalUnit() {
        PrepareBuilder();
        result.hasSignalUnit = false;
        result.signalUnit_ = "";
        return this;
      }

      public bool HasComment {
        get { return result.hasComment; }
      }

      public string Comment {
        get { return result.Comment; }
        set { SetComment(value); }
      }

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

      public bool HasBmsSendSignal {
        get { return result.hasBmsSendSignal; }
      }

      public global::BTSPLUS.TProtoBmsTriggerSendSignal BmsSendSignal {
        get { return result.BmsSendSignal; }
        set { SetBmsSendSignal(value); }
      }

      public Builder SetBmsSendSignal(global::BTSPLUS.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns, not the builder itself.
      /// </summary>
      public Builder SetBmsSendSignal(global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value into the current nested message instead of replacing it; for example, an
      /// existing value with one sub-field set, merged with a value that sets another sub-field,
      /// ends up with both.
      /// </summary>
      public Builder MergeBmsSendSignal(global::BTSPLUS.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When nothing is present yet, or only the shared default, there is nothing to combine, so
        // value is stored by reference instead.
        if (result.hasBmsSendSignal &&
            result.bmsSendSignal_ != global::BTSPLUS.TProtoBmsTriggerSendSignal.DefaultInstance) {
            result.bmsSendSignal_ = global::BTSPLUS.TProtoBmsTriggerSendSignal.CreateBuilder(result.bmsSendSignal_).MergeFrom(value).BuildPartial();
        } else {
          // The given instance itself is kept, with no copy made.
          result.bmsSendSignal_ = value;
        }
        result.hasBmsSendSignal = true;
        return this;
      }

      /// <summary>
      /// Setting the field to null makes the getter return the DefaultInstance again, while the
      /// cleared flag keeps the field out of WriteTo and CalcSerializedSize.
      /// </summary>
      public Builder ClearBmsSendSignal() {
        PrepareBuilder();
        result.hasBmsSendSignal = false;
        result.bmsSendSignal_ = null;
        return this;
      }

      public bool HasBMSCondSetExtDev {
        get { return result.hasBMSCondSetExtDev; }
      }

      public global::BTSPLUS.TProtoExtDevCondSet BMSCondSetExtDev {
        get { return result.BMSCondSetExtDev; }
        set { SetBMSCondSetExtDev(value); }
      }

      public Builder SetBMSCondSetExtDev(global::BTSPLUS.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBMSCondSetExtDev = true;
        result.bMSCondSetExtDev_ = value;
        return this;
      }

      public Builder SetBMSCondSetExtDev(global::BTSPLUS.TProtoExtDevCondSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBMSCondSetExtDev = true;
        result.bMSCondSetExtDev_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Works the same way as MergeBmsSendSignal: it combines with a present, non-default value
      /// and stores value by reference otherwise.
      /// </summary>
      public Builder MergeBMSCondSetExtDev(global::BTSPLUS.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBMSCondSetExtDev &&
            result.bMSCondSetExtDev_ != global::BTSPLUS.TProtoExtDevCondSet.DefaultInstance) {
            result.bMSCondSetExtDev_ = global::BTSPLUS.TProtoExtDevCondSet.CreateBuilder(result.bMSCondSetExtDev_).MergeFrom(value).BuildPartial();
        } else {
          result.bMSCondSetExtDev_ = value;
        }
        result.hasBMSCondSetExtDev = true;
        return this;
      }

      public Builder ClearBMSCondSetExtDev() {
        PrepareBuilder();
        result.hasBMSCondSetExtDev = false;
        result.bMSCondSetExtDev_ = null;
        return this;
      }

      public bool HasBMSCondSetEnv {
        get { return result.hasBMSCondSetEnv; }
      }

      public global::BTSPLUS.TProtoEnvironment BMSCondSetEnv {
        get { return result.BMSCondSetEnv; }
        set { SetBMSCondSetEnv(value); }
      }

      public Builder SetBMSCondSetEnv(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBMSCondSetEnv = true;
        result.bMSCondSetEnv_ = value;
        return this;
      }

      public Builder SetBMSCondSetEnv(global::BTSPLUS.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBMSCondSetEnv = true;
        result.bMSCondSetEnv_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default environment value, otherwise stores value as given,
      /// and then always marks the field present.
      /// </summary>
      public Builder MergeBMSCondSetEnv(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBMSCondSetEnv &&
            result.bMSCondSetEnv_ != global::BTSPLUS.TProtoEnvironment.DefaultInstance) {
            result.bMSCondSetEnv_ = global::BTSPLUS.TProtoEnvironment.CreateBuilder(result.bMSCondSetEnv_).MergeFrom(value).BuildPartial();
        } else {
          result.bMSCondSetEnv_ = value;
        }
        result.hasBMSCondSetEnv = true;
        return this;
      }

      /// <summary>
      /// Returns the field to null and unset, so BMSCondSetEnv reads as
      /// TProtoEnvironment.DefaultInstance and is no longer written.
      /// </summary>
      public Builder ClearBMSCondSetEnv() {
        PrepareBuilder();
        result.hasBMSCondSetEnv = false;
        result.bMSCondSetEnv_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
