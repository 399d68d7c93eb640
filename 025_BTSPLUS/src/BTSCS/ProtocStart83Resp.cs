/*
 * Holds a reply with four optional 32-bit integers (DevType, DevID, UnitID, Result) and a repeated
 * list of UnitChlStartInfo messages, and converts it to and from protocol buffer bytes. All
 * parsing goes through the nested Builder, whose stream MergeFrom fills a private message that
 * BuildParsed then hands out. Scalars carry has-flags that decide whether they are written; the
 * list is written only when it is not empty. Building freezes the list, so a built message cannot
 * change, its size can be cached, and builders can share instances until their first edit.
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
  /// Message ProtocStart83Resp of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocStart83Resp : pb::GeneratedMessage<ProtocStart83Resp, ProtocStart83Resp.Builder>, ProtoRespInterface {
    /// <summary>
    /// Empty message shared by new builders; the reference check in MergeFrom uses it to skip empty
    /// merges.
    /// </summary>
    private static readonly ProtocStart83Resp defaultInstance;

    /// <summary>
    /// Kept in ordinal order for the binary search in the stream MergeFrom, with the tags array
    /// below in matching positions.
    /// </summary>
    private static readonly string[] _protocStart83RespFieldNames;

    /// <summary>
    /// StartChlInfo is field 5 with wire type 2 (length-delimited), so its tag is (5&lt;&lt;3)|2 =
    /// 42, while the varint fields end in 0, for example DevID is (2&lt;&lt;3)|0 = 16.
    /// </summary>
    private static readonly uint[] _protocStart83RespFieldTags;

    static ProtocStart83Resp() {
      defaultInstance = new ProtocStart83Resp().MakeReadOnly();
      _protocStart83RespFieldNames = new string[] { "DevID", "DevType", "Result", "StartChlInfo", "UnitID",  };
      _protocStart83RespFieldTags = new uint[] { 16, 8, 32, 42, 24,  };
      // Touching the holder's Descriptor forces its static setup to run before the descriptor and
      // accessor table getters below are used; the result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so only the static constructor and builders create instances.
    /// </summary>
    private ProtocStart83Resp() { }

    public static ProtocStart83Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocStart83Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocStart83Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocStart83Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocStart83Resp, ProtocStart83Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocStart83Resp__FieldAccessorTable; }
    }

    /// <summary>
    /// Scalar fields follow one pattern: a number constant, a has-flag, a value that defaults to 0
    /// and getters, with all writes going through the Builder.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Lets a field that was never set be told apart from one set to 0; only flagged fields are
    /// serialized.
    /// </summary>
    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int ResultFieldNumber = 4;

    private bool hasResult;

    private int result_ = 0;

    public bool HasResult {
      get { return hasResult; }
    }

    public int Result {
      get { return result_; }
    }

    public const int StartChlInfoFieldNumber = 5;

    /// <summary>
    /// Starts empty and is frozen by MakeReadOnly when the message is built; until then only the
    /// owning builder changes it.
    /// </summary>
    private pbc::PopsicleList<global::UnitChlStartInfo> startChlInfo_ = new pbc::PopsicleList<global::UnitChlStartInfo>();

    /// <summary>
    /// Returns a read-only view, so callers cannot change a built message through it.
    /// </summary>
    public scg::IList<global::UnitChlStartInfo> StartChlInfoList {
      get { return pbc::Lists.AsReadOnly(startChlInfo_); }
    }

    public int StartChlInfoCount {
      get { return startChlInfo_.Count; }
    }

    /// <summary>
    /// An index outside 0 to StartChlInfoCount - 1 throws from the list.
    /// </summary>
    public global::UnitChlStartInfo GetStartChlInfo(int index) {
      return startChlInfo_[index];
    }

    /// <summary>
    /// There are no required fields, so every instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the scalars in field-number order, then every list element, then any unknown fields
    /// kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the value itself is not used here.
      CalcSerializedSize();
      string[] field_names = _protocStart83RespFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[4], UnitID);
      }
      if (hasResult) {
        output.WriteInt32(4, field_names[2], Result);
      }
      // An empty list writes nothing, so an empty list and an absent field look the same on the
      // wire.
      if (startChlInfo_.Count > 0) {
        output.WriteMessageArray(5, field_names[3], startChlInfo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed; since a built message does not change, it is computed at
    /// most once.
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
    /// Adds up set scalars, every list element and the unknown fields. Example: DevType = 1 costs 2
    /// bytes, and one element whose own size is 6 costs 1 tag byte + 1 length byte + 6 = 8, so the
    /// total is 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Result);
      }
      // Each element is counted with its own tag and length prefix, so the cost grows with the
      // number of elements.
      foreach (global::UnitChlStartInfo element in StartChlInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload creates a fresh builder, merges the input and returns what BuildParsed gives
    /// back, passing any registry on to the parser.
    /// </summary>
    public static ProtocStart83Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocStart83Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocStart83Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocStart83Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocStart83Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocStart83Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocStart83Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocStart83Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message bytes and reads only that many, so messages can
    /// be stacked in one stream.
    /// </summary>
    public static ProtocStart83Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocStart83Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezing the list is what makes a built instance unchangeable; after this the list refuses
    /// edits.
    /// </summary>
    private ProtocStart83Resp MakeReadOnly() {
      startChlInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this instance until its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocStart83Resp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocStart83Resp, ProtocStart83Resp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares DefaultInstance at first; PrepareBuilder allocates a private message on the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocStart83Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with others and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocStart83Resp result;

      /// <summary>
      /// Called by every mutating member: it swaps a shared result for a new private message and
      /// merges the old values in, including a new list holding the same elements.
      /// </summary>
      private ProtocStart83Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocStart83Resp original = result;
          result = new ProtocStart83Resp();
          // Must come before MergeFrom, which itself calls PrepareBuilder; with the flag still
          // set, that call would copy again without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocStart83Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing the empty default, dropping scalars and list elements alike.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private one is merged into a new builder so the two
      /// builders do not share a mutable list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocStart83Resp.Descriptor; }
      }

      public override ProtocStart83Resp DefaultInstanceForType {
        get { return ProtocStart83Resp.DefaultInstance; }
      }

      /// <summary>
      /// After this returns, the builder treats its result as shared, so later edits copy it and
      /// the returned message with its frozen list stays as it is.
      /// </summary>
      public override ProtocStart83Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocStart83Resp) {
          return MergeFrom((ProtocStart83Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in the other message overwrite ours, and its list elements are appended after
      /// ours rather than replacing them.
      /// </summary>
      public override Builder MergeFrom(ProtocStart83Resp other) {
        // Merging the empty default is a no-op, caught here by reference.
        if (other == ProtocStart83Resp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasResult) {
          Result = other.Result;
        }
        // Appends all of the other message's elements in their order.
        if (other.startChlInfo_.Count != 0) {
          result.startChlInfo_.Add(other.startChlInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag closes a message nested as a group. A
      /// repeated scalar tag overwrites the earlier value, while each tag 42 adds to the list.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily from the existing unknown fields, only when an unrecognized field appears.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names its fields arrives with tag 0; the name is looked up in the sorted
          // array, so "StartChlInfo" is found at index 3 and becomes tag 42.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocStart83RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocStart83RespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized names are kept as unknown fields and skipped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid input and ends parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Closes this message and hands control back to the enclosing parser.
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
            case 8: {
              // The value is written through the reference, and ReadInt32's return sets the
              // has-flag.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasResult = input.ReadInt32(ref result.result_);
              break;
            }
            // Parses the element messages against UnitChlStartInfo.DefaultInstance and appends
            // them to the list; elements that are already there stay in place.
            case 42: {
              input.ReadMessageArray(tag, field_name, result.startChlInfo_, global::UnitChlStartInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Keeps any unknown fields gathered in the loop; if none appeared, the current set is not
        // replaced.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go straight to result without PrepareBuilder, so they never cause a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Setting any value, even 0, turns the flag on so the field is written.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Returns the field to unset: flag false and value 0.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasResult {
        get { return result.hasResult; }
      }

      public int Result {
        get { return result.Result; }
        set { SetResult(value); }
      }

      public Builder SetResult(int value) {
        PrepareBuilder();
        result.hasResult = true;
        result.result_ = value;
        return this;
      }

      public Builder ClearResult() {
        PrepareBuilder();
        result.hasResult = false;
        result.result_ = 0;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder so the list handed back is this builder's own private list, which the
      /// caller may edit in place.
      /// </summary>
      public pbc::IPopsicleList<global::UnitChlStartInfo> StartChlInfoList {
        get { return PrepareBuilder().startChlInfo_; }
      }

      public int StartChlInfoCount {
        get { return result.StartChlInfoCount; }
      }

      /// <summary>
      /// Reads from the current result without copying; a bad index throws from the list.
      /// </summary>
      public global::UnitChlStartInfo GetStartChlInfo(int index) {
        return result.GetStartChlInfo(index);
      }

      /// <summary>
      /// Null values are rejected before the copy step; the index must already exist in the list.
      /// </summary>
      public Builder SetStartChlInfo(int index, global::UnitChlStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startChlInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from builderForValue at this moment.
      /// </summary>
      public Builder SetStartChlInfo(int index, global::UnitChlStartInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.startChlInfo_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Null is rejected; the element is added at the end of the list.
      /// </summary>
      public Builder AddStartChlInfo(global::UnitChlStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startChlInfo_.Add(value);
        return this;
      }

      public Builder AddStartChlInfo(global::UnitChlStartInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.startChlInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends the given values in order after the existing elements.
      /// </summary>
      public Builder AddRangeStartChlInfo(scg::IEnumerable<global::UnitChlStartInfo> values) {
        PrepareBuilder();
        result.startChlInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's private list; messages already built keep their own frozen
      /// lists.
      /// </summary>
      public Builder ClearStartChlInfo() {
        PrepareBuilder();
        result.startChlInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
