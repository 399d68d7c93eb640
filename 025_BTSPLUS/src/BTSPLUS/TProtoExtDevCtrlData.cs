/*
 * Holds one message with two optional unsigned integers, Version and Chl, and a repeated list of
 * TProtoExtDevCtrlDataLevelInfo entries, and converts it to and from the protocol buffer wire
 * format. A built message is never changed; all edits go through the nested Builder. The Builder
 * shares a read-only message until its first edit and then copies it into a private mutable one.
 * Parsing runs through Builder.MergeFrom, which dispatches on each wire tag. Writing runs through
 * WriteTo after CalcSerializedSize has cached the byte count, and a has-flag on each scalar
 * decides whether it is written, so a field set to 0 is still emitted while an unset one is
 * skipped.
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
  /// Message TProtoExtDevCtrlData of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlData : pb::GeneratedMessage<TProtoExtDevCtrlData, TProtoExtDevCtrlData.Builder>, ProtoInterface {
    /// <summary>
    /// Shared, frozen, empty message returned by DefaultInstance and used as the starting state of
    /// every new Builder; MergeFrom compares against it by reference to skip work.
    /// </summary>
    private static readonly TProtoExtDevCtrlData defaultInstance;

    /// <summary>
    /// Field names in ordinal sorted order, which Array.BinarySearch in the parser requires;
    /// WriteTo indexes this array by position, so index 2 is Version, 0 is Chl and 1 is LevelInfo.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlDataFieldNames;

    /// <summary>
    /// Wire tags matched to the names by position, each being the field number shifted left three
    /// bits plus the wire type: Chl is (2 &lt;&lt; 3) | 0 = 16, LevelInfo is (3 &lt;&lt; 3) | 2 =
    /// 26 and Version is (1 &lt;&lt; 3) | 0 = 8. Reordering one array without the other breaks name
    /// lookup.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlDataFieldTags;

    static TProtoExtDevCtrlData() {
      defaultInstance = new TProtoExtDevCtrlData().MakeReadOnly();
      _tProtoExtDevCtrlDataFieldNames = new string[] { "Chl", "LevelInfo", "Version",  };
      _tProtoExtDevCtrlDataFieldTags = new uint[] { 16, 26, 8,  };
      // Reads StepInfo.Descriptor only so that class's static setup runs before any descriptor or
      // accessor table here is used; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static setup and from Builder.
    /// </summary>
    private TProtoExtDevCtrlData() { }

    public static TProtoExtDevCtrlData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlData, TProtoExtDevCtrlData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlData__FieldAccessorTable; }
    }

    public const int VersionFieldNumber = 1;

    private bool hasVersion;

    private uint version_ = 0;

    public bool HasVersion {
      get { return hasVersion; }
    }

    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }

    public const int ChlFieldNumber = 2;

    private bool hasChl;

    private uint chl_ = 0;

    public bool HasChl {
      get { return hasChl; }
    }

    [global::System.CLSCompliant(false)]
    public uint Chl {
      get { return chl_; }
    }

    public const int LevelInfoFieldNumber = 3;

    /// <summary>
    /// Backing list for field 3; it stays editable while a Builder owns the message and is frozen
    /// by MakeReadOnly when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo> levelInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo>();

    public scg::IList<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo> LevelInfoList {
      // Wraps the list read-only, so callers of a built message cannot change it through this
      // property.
      get { return pbc::Lists.AsReadOnly(levelInfo_); }
    }

    public int LevelInfoCount {
      get { return levelInfo_.Count; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo GetLevelInfo(int index) {
      return levelInfo_[index];
    }

    /// <summary>
    /// Always true: no field is checked, so a message with nothing set still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written; the returned number is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlDataFieldNames;
      // Fields go out in field-number order, each only when its has-flag is set; Version 0 with
      // HasVersion true still writes tag 8 and one zero byte.
      if (hasVersion) {
        output.WriteUInt32(1, field_names[2], Version);
      }
      if (hasChl) {
        output.WriteUInt32(2, field_names[0], Chl);
      }
      // An empty list writes nothing; otherwise every element is written as its own
      // length-delimited field 3 entry.
      if (levelInfo_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], levelInfo_);
      }
      // Fields that were read but not recognized are written back unchanged after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the byte count and is returned as is on every
    /// later call.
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
    /// Sums the encoded size of each set field plus the unknown fields and caches it. For example,
    /// Version = 1 and Chl = 300 with an empty list give 2 bytes (tag 8 and one value byte) plus 3
    /// bytes (tag 16 and two value bytes for 300), 5 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Version);
      }
      if (hasChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Chl);
      }
      // Each element adds its tag, its length prefix and its own serialized size.
      foreach (global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo element in LevelInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and then builds it, so fields
    /// absent from the input keep their defaults.
    /// </summary>
    public static TProtoExtDevCtrlData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another on the same stream.
    /// </summary>
    public static TProtoExtDevCtrlData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the repeated list so later edits to it throw; the scalars have no public setter on
    /// this type, so only Builder writes them.
    /// </summary>
    private TProtoExtDevCtrlData MakeReadOnly() {
      levelInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlData, TProtoExtDevCtrlData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Used by ToBuilder and Clone; no copy is made here, because PrepareBuilder copies on the
      /// first edit.
      /// </summary>
      internal Builder(TProtoExtDevCtrlData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already returned
      /// message) and so must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoExtDevCtrlData result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: a shared result is replaced by a fresh
      /// instance and the old values are merged into it. The flag is cleared before MergeFrom, so
      /// the PrepareBuilder call inside MergeFrom returns at once instead of recursing.
      /// </summary>
      private TProtoExtDevCtrlData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlData original = result;
          result = new TProtoExtDevCtrlData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the shared default; nothing is cleared in place, so
      /// messages already built stay intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again; a private one is copied so the two builders never
      /// edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlData.Descriptor; }
      }

      public override TProtoExtDevCtrlData DefaultInstanceForType {
        get { return TProtoExtDevCtrlData.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current result and marks it shared again, so any later edit on this builder
      /// first copies it and the returned message keeps its values.
      /// </summary>
      public override TProtoExtDevCtrlData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class, which merges them field by field through
      /// the descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlData) {
          return MergeFrom((TProtoExtDevCtrlData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in other overwrite ours, list entries are appended after ours, and unknown
      /// fields are merged; merging the default instance changes nothing. For example, merging Chl
      /// = 5 with two entries into a builder holding Chl = 1 and one entry gives Chl = 5 and three
      /// entries.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlData other) {
        if (other == TProtoExtDevCtrlData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasChl) {
          Chl = other.Chl;
        }
        if (other.levelInfo_.Count != 0) {
          result.levelInfo_.Add(other.levelInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill result
      /// directly; any other goes into an unknown field set that is created lazily from the current
      /// unknown fields and stored back on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from a reader that identifies fields by name; the name is
          // turned into its wire tag through the sorted tables, and an unknown name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlDataFieldTags[field_ordinal];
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
              // A zero tag from a binary stream is invalid and stops parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another
              // one, so parsing returns without reading further.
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
              // The has-flag comes from ReadUInt32's return value; a repeated tag 8 overwrites the
              // earlier value.
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 16: {
              result.hasChl = input.ReadUInt32(ref result.chl_);
              break;
            }
            case 26: {
              // Parses each occurrence as a TProtoExtDevCtrlDataLevelInfo and appends it to the
              // list.
              input.ReadMessageArray(tag, field_name, result.levelInfo_, global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVersion {
        get { return result.hasVersion; }
      }

      [global::System.CLSCompliant(false)]
      public uint Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }

      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }

      public bool HasChl {
        get { return result.hasChl; }
      }

      [global::System.CLSCompliant(false)]
      public uint Chl {
        get { return result.Chl; }
        set { SetChl(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChl(uint value) {
        PrepareBuilder();
        result.hasChl = true;
        result.chl_ = value;
        return this;
      }

      public Builder ClearChl() {
        PrepareBuilder();
        result.hasChl = false;
        result.chl_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo> LevelInfoList {
        // Returns the live list of a private copy, so edits made through it change this builder's
        // message directly.
        get { return PrepareBuilder().levelInfo_; }
      }

      public int LevelInfoCount {
        get { return result.LevelInfoCount; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo GetLevelInfo(int index) {
        return result.GetLevelInfo(index);
      }

      /// <summary>
      /// Replaces an existing entry, so the index must already be in range; a null value throws
      /// before anything is copied.
      /// </summary>
      public Builder SetLevelInfo(int index, global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.levelInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build returns at this moment.
      /// </summary>
      public Builder SetLevelInfo(int index, global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.levelInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddLevelInfo(global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.levelInfo_.Add(value);
        return this;
      }

      public Builder AddLevelInfo(global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.levelInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all values in their enumeration order.
      /// </summary>
      public Builder AddRangeLevelInfo(scg::IEnumerable<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo> values) {
        PrepareBuilder();
        result.levelInfo_.Add(values);
        return this;
      }

      public Builder ClearLevelInfo() {
        PrepareBuilder();
        result.levelInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
