/*
 * Defines a protocol buffer message with three int32 fields, DevType, DevID and UnitID, and a
 * repeated list of LightenUnitChl submessages, together with its Builder. A built message is
 * frozen. The Builder shares one message read-only until the first edit, then copies it and edits
 * the copy until BuildPartial freezes it again. Parsing goes through a fresh Builder's MergeFrom,
 * which maps wire tags 8, 16, 24 and 34 onto the fields. WriteTo first memoizes the total size,
 * then emits the set fields in field-number order, followed by any unknown fields kept from
 * parsing.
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
  /// Message ProtocLighten81 of ProtocLighten81.proto (BTSCS.Proto.ProtocLighten81), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocLighten81 : pb::GeneratedMessage<ProtocLighten81, ProtocLighten81.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance. New Builders start from it, and MergeFrom recognises it by
    /// reference as a source with nothing to merge.
    /// </summary>
    private static readonly ProtocLighten81 defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sort order, not field-number order, because MergeFrom finds them
    /// with Array.BinarySearch. A new name must go in its sorted position, with its tag at the same
    /// index in _protocLighten81FieldTags.
    /// </summary>
    private static readonly string[] _protocLighten81FieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. DevType, field 1 as
    /// a varint, is 1*8+0 = 8; LightenInfo, field 4 and length-delimited, is 4*8+2 = 34.
    /// </summary>
    private static readonly uint[] _protocLighten81FieldTags;

    static ProtocLighten81() {
      // The default is frozen at once, so its empty list can never be filled through any Builder.
      defaultInstance = new ProtocLighten81().MakeReadOnly();
      _protocLighten81FieldNames = new string[] { "DevID", "DevType", "LightenInfo", "UnitID",  };
      _protocLighten81FieldTags = new uint[] { 16, 8, 34, 24,  };
      // Reading the holder's Descriptor forces that class's static initialization before any field
      // accessor is needed; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocLighten81.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, a Builder or parsing.
    /// </summary>
    private ProtocLighten81() { }

    public static ProtocLighten81 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocLighten81 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocLighten81 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_ProtocLighten81__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocLighten81, ProtocLighten81.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_ProtocLighten81__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum ClsCmd {
        CLS_CMD = 199,
      }

    }
    #endregion

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// The presence flag is kept apart from the value, so an explicit 0 is told apart from an unset
    /// field; unset fields are neither sized nor written.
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

    public const int LightenInfoFieldNumber = 4;

    /// <summary>
    /// Mutable only while a Builder's working copy owns it; MakeReadOnly freezes it when the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.LightenUnitChl> lightenInfo_ = new pbc::PopsicleList<global::BTSCS.LightenUnitChl>();

    public scg::IList<global::BTSCS.LightenUnitChl> LightenInfoList {
      // Wrapped read-only so callers cannot change the list of a built message.
      get { return pbc::Lists.AsReadOnly(lightenInfo_); }
    }

    public int LightenInfoCount {
      get { return lightenInfo_.Count; }
    }

    /// <summary>
    /// No bounds check of its own; the index goes straight to the list indexer.
    /// </summary>
    public global::BTSCS.LightenUnitChl GetLightenInfo(int index) {
      return lightenInfo_[index];
    }

    public override bool IsInitialized {
      // DevType and DevID are required, while UnitID may be absent. An empty LightenInfo list
      // passes, but every element that is present must itself be initialized.
      get {
        if (!hasDevType) return false;
        if (!hasDevID) return false;
        foreach (global::BTSCS.LightenUnitChl element in LightenInfoList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first caches it. Through ComputeMessageSize it also caches each
      // element's size before any bytes are written.
      CalcSerializedSize();
      // The names are indexed by sorted position. DevType (field 1) is index 1, DevID (field 2) is
      // index 0, UnitID is index 3 and LightenInfo is index 2.
      string[] field_names = _protocLighten81FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[3], UnitID);
      }
      if (lightenInfo_.Count > 0) {
        output.WriteMessageArray(4, field_names[2], lightenInfo_);
      }
      // Fields read earlier but not recognised are written after the known ones, so a
      // parse-then-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since a real size is 0 or more. Nothing here resets it, so the
    /// cached value holds only while the fields no longer change.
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
      // Each set int32 costs a one-byte tag plus its varint. DevType 5 adds 2 bytes and DevType
      // 300 adds 3, while a negative value is sign-extended to a 10-byte varint.
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      // Each element adds its tag byte, a length prefix and its own serialized size.
      foreach (global::BTSCS.LightenUnitChl element in LightenInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocLighten81 ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a brand-new Builder and finishes with BuildParsed, so the
      // result is a frozen message owned by nobody else.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocLighten81 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocLighten81 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocLighten81 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocLighten81 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81 ParseDelimitedFrom(global::System.IO.Stream input) {
      // A length prefix is read first and then only that many bytes, so several messages can
      // follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocLighten81 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private ProtocLighten81 MakeReadOnly() {
      // Freezes the list in place and returns the same object. The scalars need no freezing
      // because the message itself exposes no setters.
      lightenInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance read-only and copies it only on its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocLighten81 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocLighten81, ProtocLighten81.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Points at the shared default without copying; PrepareBuilder makes the private copy on
        // the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocLighten81 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others, namely the default, a prototype or a message
      /// already returned by BuildPartial, and must not be written.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocLighten81 result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder again; if the flag were still
      /// true, that call would copy again without end. Merging the default returns at once, so a
      /// fresh Builder's first edit costs only the new object.
      /// </summary>
      private ProtocLighten81 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocLighten81 original = result;
          result = new ProtocLighten81();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so library code editing the message being built never writes
      /// into a shared instance.
      /// </summary>
      protected override ProtocLighten81 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops the working copy and returns to the shared default; nothing is copied until the
        // next edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by the clone as well. A private working copy is instead
        // merged into a new Builder, so the two Builders never edit the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocLighten81.Descriptor; }
      }

      public override ProtocLighten81 DefaultInstanceForType {
        get { return ProtocLighten81.DefaultInstance; }
      }

      public override ProtocLighten81 BuildPartial() {
        // A second build without edits in between returns the same instance. Otherwise the copy is
        // frozen and the flag is set, so later edits copy it again instead of changing the
        // returned message.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type are merged by the library's descriptor-based path.
        if (other is ProtocLighten81) {
          return MergeFrom((ProtocLighten81) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocLighten81 other) {
        // Merging the empty default changes nothing, so the copy is skipped.
        if (other == ProtocLighten81.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars overwrite ours only when set in other. Merging DevID 7 over 3 gives 7, while an
        // unset DevID in other leaves 3.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.lightenInfo_.Count != 0) {
          // Elements are appended rather than replaced: merging two elements into a list of three
          // gives five.
          result.lightenInfo_.Add(other.lightenInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsed values are written straight into result, so result must be a private copy before
        // the loop starts.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that carries a name comes from readers that identify fields by name. The
          // name is mapped to its binary tag; for example, "UnitID" is found at index 3 and
          // becomes tag 24. An unmatched name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocLighten81FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocLighten81FieldTags[field_ordinal];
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
              // A zero tag without a name is never a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group; pending
              // unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number arriving with a different wire type,
              // is kept among the unknown fields rather than dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The value is filled through ref, and ReadInt32's return becomes the presence flag.
              // If the tag repeats, the last value read stays.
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
            case 34: {
              // Each occurrence appends one element, which is parsed with
              // LightenUnitChl.DefaultInstance as its prototype.
              input.ReadMessageArray(tag, field_name, result.lightenInfo_, global::BTSCS.LightenUnitChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Reached at the end of the input. The unknown-field set is replaced only when something
        // unknown was actually read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        // Reads look at result directly, without PrepareBuilder, so inspecting a Builder never
        // forces a copy.
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      public Builder SetDevType(int value) {
        // Returns the Builder so calls chain, e.g. CreateBuilder().SetDevType(1).SetDevID(2).
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        // The flag and value are both reset, so DevType is left out of output again and
        // IsInitialized fails until DevType is set.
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
        // DevID is required, so clearing it also makes IsInitialized false.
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
        // UnitID is optional, so clearing it only removes it from output.
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.LightenUnitChl> LightenInfoList {
        // Returns the live list of the working copy, so edits through it change the message being
        // built, unlike the message's read-only LightenInfoList.
        get { return PrepareBuilder().lightenInfo_; }
      }

      public int LightenInfoCount {
        get { return result.LightenInfoCount; }
      }

      public global::BTSCS.LightenUnitChl GetLightenInfo(int index) {
        return result.GetLightenInfo(index);
      }

      public Builder SetLightenInfo(int index, global::BTSCS.LightenUnitChl value) {
        // Null is rejected before any copy is made; the index must already exist in the list.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lightenInfo_[index] = value;
        return this;
      }

      public Builder SetLightenInfo(int index, global::BTSCS.LightenUnitChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The element Builder is built at this moment, so later changes to it do not reach this
        // message.
        result.lightenInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddLightenInfo(global::BTSCS.LightenUnitChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.lightenInfo_.Add(value);
        return this;
      }

      public Builder AddLightenInfo(global::BTSCS.LightenUnitChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.lightenInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeLightenInfo(scg::IEnumerable<global::BTSCS.LightenUnitChl> values) {
        PrepareBuilder();
        // Appends the values in order to the working copy.
        result.lightenInfo_.Add(values);
        return this;
      }

      public Builder ClearLightenInfo() {
        PrepareBuilder();
        // Empties only the working copy; a message built earlier keeps its own elements, because
        // the first edit after building made a new copy.
        result.lightenInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
