/*
 * Holds an immutable protocol-buffer response with four optional int32 fields and a repeated list
 * of TZwjLastDfTime sub-messages, and a nested Builder that is the only way to set them. Parsing
 * runs through Builder.MergeFrom over a coded input stream, which fills the builder's private
 * message field by field, and BuildParsed then hands that message back frozen. A builder shares
 * one instance with the messages it builds and copies it on its first write, so a built message
 * never changes afterward. Writing computes and caches the size before output, and IsInitialized
 * requires DevType, DevID and Result, plus initialized list elements.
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
  /// Message ProtocLastRecDfResp of ProtocLastRecDf.proto (BTSCS.Proto.ProtocLastRecDf), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocLastRecDfResp : pb::GeneratedMessage<ProtocLastRecDfResp, ProtocLastRecDfResp.Builder>, ProtoRespInterface {
    /// <summary>
    /// Shared empty, read-only instance: every new or cleared Builder starts from it, and MergeFrom
    /// skips it by reference comparison.
    /// </summary>
    private static readonly ProtocLastRecDfResp defaultInstance;

    /// <summary>
    /// Names are in ordinal sort order so MergeFrom can binary-search them, and each index must
    /// line up with the same index in _protocLastRecDfRespFieldTags.
    /// </summary>
    private static readonly string[] _protocLastRecDfRespFieldNames;

    /// <summary>
    /// Each tag is field number shifted left three bits, OR'd with the wire type, e.g. DevID is
    /// field 2 as a varint, giving 16, and Devs is field 5 length-delimited, giving 5*8+2 = 42.
    /// </summary>
    private static readonly uint[] _protocLastRecDfRespFieldTags;

    static ProtocLastRecDfResp() {
      // Freezing the default's list keeps the shared instance from being changed through devs_.
      defaultInstance = new ProtocLastRecDfResp().MakeReadOnly();
      _protocLastRecDfRespFieldNames = new string[] { "DevID", "DevType", "Devs", "Result", "UnitID",  };
      _protocLastRecDfRespFieldTags = new uint[] { 16, 8, 42, 32, 24,  };
      // Reading a static member of ProtocLastRecDf runs that type's static initializer now; the
      // comparison result itself is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocLastRecDf.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from Builder.
    /// </summary>
    private ProtocLastRecDfResp() { }

    public static ProtocLastRecDfResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocLastRecDfResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocLastRecDfResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocLastRecDf.internal__static_BTSCS_ProtocLastRecDfResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocLastRecDfResp, ProtocLastRecDfResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocLastRecDf.internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum ClsCmd {
        CLS_CMD = 33002,
      }

    }
    #endregion

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// The has-flags tell "set to 0" apart from "never set", since the value fields read 0 in both
    /// cases.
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

    public const int DevsFieldNumber = 5;

    /// <summary>
    /// Mutable while a builder owns this message; MakeReadOnly freezes it when the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.TZwjLastDfTime> devs_ = new pbc::PopsicleList<global::BTSCS.TZwjLastDfTime>();

    /// <summary>
    /// Callers get a read-only wrapper, so a built message's list cannot be edited through it.
    /// </summary>
    public scg::IList<global::BTSCS.TZwjLastDfTime> DevsList {
      get { return pbc::Lists.AsReadOnly(devs_); }
    }

    public int DevsCount {
      get { return devs_.Count; }
    }

    public global::BTSCS.TZwjLastDfTime GetDevs(int index) {
      return devs_[index];
    }

    /// <summary>
    /// UnitID is optional and is not checked; an empty Devs list passes, while any element that is
    /// itself not initialized fails the whole message.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDevType) return false;
        if (!hasDevID) return false;
        if (!hasResult) return false;
        foreach (global::BTSCS.TZwjLastDfTime element in DevsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// The size is computed and cached first, then fields go out in field-number order 1 to 5;
    /// field_names is indexed by sorted position, so DevType (field 1) uses index 1 and DevID
    /// (field 2) index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocLastRecDfRespFieldNames;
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
        output.WriteInt32(4, field_names[3], Result);
      }
      // An empty list writes nothing for field 5.
      if (devs_.Count > 0) {
        output.WriteMessageArray(5, field_names[2], devs_);
      }
      // Fields kept from parsing that this type does not know are written after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; the first computation stores its value here and later calls
    /// return it.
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
    /// Example: with only DevType=1 and DevID=300 set, field 1 costs 1 tag byte + 1 value byte = 2,
    /// and field 2 costs 1 tag byte + 2 varint bytes = 3, for 5 bytes plus unknown fields; a
    /// negative int32 is encoded as a 10-byte varint.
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
      foreach (global::BTSCS.TZwjLastDfTime element in DevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes with
    /// BuildParsed, so all of them share MergeFrom's tag handling.
    /// </summary>
    public static ProtocLastRecDfResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited form reads a varint length prefix first, so several messages can follow one
    /// another on the same stream.
    /// </summary>
    public static ProtocLastRecDfResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocLastRecDfResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs freezing; the scalar fields have no setters on the message, and only
    /// Builder writes them.
    /// </summary>
    private ProtocLastRecDfResp MakeReadOnly() {
      devs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocLastRecDfResp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocLastRecDfResp, ProtocLastRecDfResp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // The read-only flag forces PrepareBuilder to copy before any write, so the shared default
        // is never modified.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocLastRecDfResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocLastRecDfResp result;

      /// <summary>
      /// Copy-on-write: when result is shared, a fresh message is created and the old one is merged
      /// into it. The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
      /// again and would otherwise loop back here; merging from the default returns at once.
      /// </summary>
      private ProtocLastRecDfResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocLastRecDfResp original = result;
          result = new ProtocLastRecDfResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routed through PrepareBuilder so that base-class code writing to the message never touches
      /// a shared instance.
      /// </summary>
      protected override ProtocLastRecDfResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Repoints to the shared default without allocating; the next write makes a fresh copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared message can simply be shared again, but a message still being edited is copied,
      /// so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocLastRecDfResp.Descriptor; }
      }

      public override ProtocLastRecDfResp DefaultInstanceForType {
        get { return ProtocLastRecDfResp.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check here. Marking the result read-only means a later write on this
      /// builder copies first instead of altering the message just returned.
      /// </summary>
      public override ProtocLastRecDfResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types fall to the base merge, which works through the descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocLastRecDfResp) {
          return MergeFrom((ProtocLastRecDfResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in other overwrite, unset ones leave this builder's value alone, and Devs is
      /// appended rather than replaced, e.g. [a] merged with [b] gives [a, b].
      /// </summary>
      public override Builder MergeFrom(ProtocLastRecDfResp other) {
        if (other == ProtocLastRecDfResp.DefaultInstance) return this;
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
        if (other.devs_.Count != 0) {
          result.devs_.Add(other.devs_);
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
        // Reads until the input ends (ReadTag returns false) or an end-group tag returns early
        // below.
        while (input.ReadTag(out tag, out field_name)) {
          // When the reader gives no tag but a field name, the name is mapped to its tag through
          // the sorted name array; names not found are kept as unknown fields and the loop moves
          // on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocLastRecDfRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocLastRecDfRespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is never valid and aborts parsing.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group, so parsing
              // stops here without consuming more.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are kept, not dropped; the set is built lazily from the existing
              // unknown fields so earlier ones survive the merge.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 stores straight into the field through the ref, and its return value
              // becomes the has-flag.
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
            case 42: {
              // Each occurrence of field 5 appends elements, so repeated occurrences accumulate in
              // arrival order.
              input.ReadMessageArray(tag, field_name, result.devs_, global::BTSCS.TZwjLastDfTime.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are replaced only if this parse actually met some.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// After clearing, the field is omitted on write and IsInitialized turns false, since DevType
      /// is required.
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
      /// Calls PrepareBuilder because the live mutable list is handed out; edits through it change
      /// this builder's message directly.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.TZwjLastDfTime> DevsList {
        get { return PrepareBuilder().devs_; }
      }

      public int DevsCount {
        get { return result.DevsCount; }
      }

      public global::BTSCS.TZwjLastDfTime GetDevs(int index) {
        return result.GetDevs(index);
      }

      /// <summary>
      /// Replaces an existing element, so the index must already be within DevsCount.
      /// </summary>
      public Builder SetDevs(int index, global::BTSCS.TZwjLastDfTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_[index] = value;
        return this;
      }

      /// <summary>
      /// The element is built at call time; later changes to builderForValue do not reach the list.
      /// </summary>
      public Builder SetDevs(int index, global::BTSCS.TZwjLastDfTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDevs(global::BTSCS.TZwjLastDfTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_.Add(value);
        return this;
      }

      public Builder AddDevs(global::BTSCS.TZwjLastDfTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all values in their enumeration order after any existing elements.
      /// </summary>
      public Builder AddRangeDevs(scg::IEnumerable<global::BTSCS.TZwjLastDfTime> values) {
        PrepareBuilder();
        result.devs_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the list; the scalar fields keep their values.
      /// </summary>
      public Builder ClearDevs() {
        PrepareBuilder();
        result.devs_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
