/*
 * Holds one AuxMap message of four required int32 fields as an immutable object, with a Builder
 * that fills it by setters, by merging another message or by reading a coded stream. Instances
 * come only from the Builder, which shares a read-only message until the first change and then
 * copies it, so a built message never changes. Parsing maps each tag, or field name, to a field
 * and keeps everything else as unknown fields. WriteTo writes the present fields in number order
 * followed by those unknown fields, and the serialized size is computed once and cached.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message AuxMap of AuxMap.proto. The descriptor embedded in Proto.AuxMap is damaged and does not parse, so this class
  /// does not load it when first used (only reflection reaches it). Its fields are the names of the accessor
  /// table there, numbered in that order, with the types its callers use (int32 otherwise, as in UnitChlInfo).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AuxMap : pb::GeneratedMessage<AuxMap, AuxMap.Builder> {
    /// <summary>
    /// Shared instance with nothing set: the Builder's starting point and the value MergeFrom
    /// skips.
    /// </summary>
    private static readonly AuxMap defaultInstance;

    /// <summary>
    /// Must stay in ordinal sorted order, because MergeFrom looks names up with Array.BinarySearch;
    /// a name out of order would not be found.
    /// </summary>
    private static readonly string[] _auxMapFieldNames;

    /// <summary>
    /// Tag for the name at the same index, the field number shifted left by 3 with wire type 0:
    /// ChlType is field 3, so 3 &lt;&lt; 3 = 24.
    /// </summary>
    private static readonly uint[] _auxMapFieldTags;

    static AuxMap() {
      defaultInstance = new AuxMap().MakeReadOnly();
      _auxMapFieldNames = new string[] { "AuxID", "ChlType", "RealChlID", "XwjVer",  };
      _auxMapFieldTags = new uint[] { 8, 24, 16, 32,  };
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and the Builder.
    /// </summary>
    private AuxMap() { }

    public static AuxMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override AuxMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override AuxMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.AuxMap.internal__static_AuxMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<AuxMap, AuxMap.Builder> InternalFieldAccessors {
      get { return global::Proto.AuxMap.internal__static_AuxMap__FieldAccessorTable; }
    }

    public const int AuxIDFieldNumber = 1;

    /// <summary>
    /// Presence is tracked only by this flag, so an explicit 0 and an unset field differ; the same
    /// holds for the other three fields.
    /// </summary>
    private bool hasAuxID;

    private int auxID_ = 0;

    public bool HasAuxID {
      get { return hasAuxID; }
    }

    public int AuxID {
      get { return auxID_; }
    }

    public const int RealChlIDFieldNumber = 2;

    private bool hasRealChlID;

    private int realChlID_ = 0;

    public bool HasRealChlID {
      get { return hasRealChlID; }
    }

    public int RealChlID {
      get { return realChlID_; }
    }

    public const int ChlTypeFieldNumber = 3;

    private bool hasChlType;

    private int chlType_ = 0;

    public bool HasChlType {
      get { return hasChlType; }
    }

    public int ChlType {
      get { return chlType_; }
    }

    public const int XwjVerFieldNumber = 4;

    private bool hasXwjVer;

    private int xwjVer_ = 0;

    public bool HasXwjVer {
      get { return hasXwjVer; }
    }

    public int XwjVer {
      get { return xwjVer_; }
    }

    /// <summary>
    /// Every field is required: a message missing any one reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasAuxID) return false;
        if (!hasRealChlID) return false;
        if (!hasChlType) return false;
        if (!hasXwjVer) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before anything is written.
      CalcSerializedSize();
      // Names are indexed by sorted position, not field number: RealChlID (field 2) is names[2],
      // ChlType (field 3) is names[1].
      string[] field_names = _auxMapFieldNames;
      // Only fields whose flag is set are written, in field-number order.
      if (hasAuxID) {
        output.WriteInt32(1, field_names[0], AuxID);
      }
      if (hasRealChlID) {
        output.WriteInt32(2, field_names[2], RealChlID);
      }
      if (hasChlType) {
        output.WriteInt32(3, field_names[1], ChlType);
      }
      if (hasXwjVer) {
        output.WriteInt32(4, field_names[3], XwjVer);
      }
      // Unknown fields read earlier go out unchanged after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the Builder copies a read-only message before changing anything,
    /// so a handed-out message keeps its fields and its cached size.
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
    /// Sums each present field's tag-and-value size plus the unknown fields, then stores the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAuxID) {
        // As a varint, a negative int32 is sign-extended and takes 10 value bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, AuxID);
      }
      if (hasRealChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, RealChlID);
      }
      if (hasChlType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ChlType);
      }
      if (hasXwjVer) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, XwjVer);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom starts a fresh Builder, merges the input into it and builds; the cast turns
    /// the base MergeFrom result back into Builder.
    /// </summary>
    public static AuxMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static AuxMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static AuxMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static AuxMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static AuxMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static AuxMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static AuxMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static AuxMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes as one message.
    /// </summary>
    public static AuxMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static AuxMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze: being read-only is tracked by the Builder's resultIsReadOnly flag, not by
    /// the message.
    /// </summary>
    private AuxMap MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The new Builder shares the prototype until its first change.
    /// </summary>
    public static Builder CreateBuilder(AuxMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<AuxMap, AuxMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the read-only default; no copy is made until a field is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(AuxMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private AuxMap result;

      /// <summary>
      /// Copy-on-write: on the first change after sharing or building, the shared message is copied
      /// into a new instance, so messages handed out earlier stay unchanged.
      /// </summary>
      private AuxMap PrepareBuilder() {
        if (resultIsReadOnly) {
          AuxMap original = result;
          result = new AuxMap();
          // Cleared before MergeFrom, which calls PrepareBuilder again and would otherwise copy
          // once more.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override AuxMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Back to the shared default; a message already handed out is not touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared again; an unfinished one is copied so the two builders
      /// cannot change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::AuxMap.Descriptor; }
      }

      public override AuxMap DefaultInstanceForType {
        get { return AuxMap.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the result and marks it read-only, so the next setter copies before changing it;
      /// required fields are not checked here.
      /// </summary>
      public override AuxMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type goes to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is AuxMap) {
          return MergeFrom((AuxMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(AuxMap other) {
        // The default instance has nothing set, so merging it changes nothing and makes no copy.
        if (other == AuxMap.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields the other message has set are copied, each overwriting this builder's value.
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasRealChlID) {
          RealChlID = other.RealChlID;
        }
        if (other.HasChlType) {
          ChlType = other.ChlType;
        }
        if (other.HasXwjVer) {
          XwjVer = other.XwjVer;
        }
        // Unknown fields of both messages are combined.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, starting from the ones already held,
        // so those are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Loops until ReadTag returns false at the end of input.
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of numbering them gives tag 0 and a name, which is
          // turned into a tag: "ChlType" is found at index 1 and becomes 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_auxMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _auxMapFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unknown name is kept as an unknown field and the loop moves on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a known name is invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another, so
              // merging stops there.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag, including a known field number with another wire type, is stored as
              // unknown.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The flag takes ReadInt32's result, so a field counts as present only when its
              // value was read.
              result.hasAuxID = input.ReadInt32(ref result.auxID_);
              break;
            }
            case 16: {
              result.hasRealChlID = input.ReadInt32(ref result.realChlID_);
              break;
            }
            case 24: {
              result.hasChlType = input.ReadInt32(ref result.chlType_);
              break;
            }
            case 32: {
              result.hasXwjVer = input.ReadInt32(ref result.xwjVer_);
              break;
            }
          }
        }

        // Unknown fields gathered in the loop replace the builder's set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }

      public int AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }

      /// <summary>
      /// Each setter calls PrepareBuilder first, so a shared message is copied before it changes.
      /// </summary>
      public Builder SetAuxID(int value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value; a cleared field is not written and makes IsInitialized false.
      /// </summary>
      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasRealChlID {
        get { return result.hasRealChlID; }
      }

      public int RealChlID {
        get { return result.RealChlID; }
        set { SetRealChlID(value); }
      }

      public Builder SetRealChlID(int value) {
        PrepareBuilder();
        result.hasRealChlID = true;
        result.realChlID_ = value;
        return this;
      }

      public Builder ClearRealChlID() {
        PrepareBuilder();
        result.hasRealChlID = false;
        result.realChlID_ = 0;
        return this;
      }

      public bool HasChlType {
        get { return result.hasChlType; }
      }

      public int ChlType {
        get { return result.ChlType; }
        set { SetChlType(value); }
      }

      public Builder SetChlType(int value) {
        PrepareBuilder();
        result.hasChlType = true;
        result.chlType_ = value;
        return this;
      }

      public Builder ClearChlType() {
        PrepareBuilder();
        result.hasChlType = false;
        result.chlType_ = 0;
        return this;
      }

      public bool HasXwjVer {
        get { return result.hasXwjVer; }
      }

      public int XwjVer {
        get { return result.XwjVer; }
        set { SetXwjVer(value); }
      }

      public Builder SetXwjVer(int value) {
        PrepareBuilder();
        result.hasXwjVer = true;
        result.xwjVer_ = value;
        return this;
      }

      public Builder ClearXwjVer() {
        PrepareBuilder();
        result.hasXwjVer = false;
        result.xwjVer_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
