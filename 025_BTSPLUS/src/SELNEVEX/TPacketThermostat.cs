/*
 * Holds an immutable message with an operation code, an optional thermostat map, a device type and
 * three repeated lists, and converts it to and from the protocol buffers wire format. Messages
 * come from the nested Builder, which starts on a shared read-only instance and copies it into a
 * fresh mutable one only when PrepareBuilder runs on the first edit. BuildPartial freezes the
 * three lists and hands out the message, and the next edit after that copies again. Parsing runs a
 * new Builder's MergeFrom over the input and then BuildParsed. WriteTo memoizes the serialized
 * size before it writes anything.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages
  /// <summary>
  /// Message TPacketThermostat of Thermostat.proto (SELNEVEX.Thermostat), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketThermostat : pb::GeneratedMessage<TPacketThermostat, TPacketThermostat.Builder> {
    /// <summary>
    /// Shared empty, read-only instance. Every new or cleared Builder points at it until its first
    /// edit, and MergeFrom compares against it by reference to skip an empty source without copying
    /// anything.
    /// </summary>
    private static readonly TPacketThermostat defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sort order ("DevType" sorts before "Devs" because 'T' is below
    /// 's'), which the BinarySearch in Builder.MergeFrom depends on. The entry at index i pairs
    /// with the tag at the same index in _tPacketThermostatFieldTags, so a reordering must change
    /// both arrays together.
    /// </summary>
    private static readonly string[] _tPacketThermostatFieldNames;

    /// <summary>
    /// Each tag is field number times 8 plus wire type. Operation, field 1 as a varint (type 0),
    /// gives 8. Devs, field 3 as a length-delimited message (type 2), gives 3*8+2 = 26.
    /// </summary>
    private static readonly uint[] _tPacketThermostatFieldTags;

    /// <summary>
    /// Runs once, before first use of the type. The ReferenceEquals result is discarded; the call
    /// only reads Thermostat.Descriptor, which forces that class's static initialization.
    /// </summary>
    static TPacketThermostat() {
      defaultInstance = new TPacketThermostat().MakeReadOnly();
      _tPacketThermostatFieldNames = new string[] { "AutoPlcMapInfo", "DevType", "Devs", "ExternalDevMapInfo", "Operation", "Thermostat",  };
      _tPacketThermostatFieldTags = new uint[] { 50, 32, 26, 42, 8, 18,  };
      object.ReferenceEquals(global::SELNEVEX.Thermostat.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private TPacketThermostat() { }

    public static TPacketThermostat DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketThermostat DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketThermostat ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.Thermostat.internal__static_SELNEVEX_TPacketThermostat__Descriptor; }
    }

    /// <summary>
    /// The accessor table and the descriptor above both come from the Thermostat class, so they
    /// describe the same six fields.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TPacketThermostat, TPacketThermostat.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.Thermostat.internal__static_SELNEVEX_TPacketThermostat__FieldAccessorTable; }
    }

    public const int OperationFieldNumber = 1;

    private bool hasOperation;

    /// <summary>
    /// Stays 0 when unset. Only hasOperation decides whether field 1 is written, so an explicitly
    /// set 0 is still serialized.
    /// </summary>
    private uint operation_ = 0;

    public bool HasOperation {
      get { return hasOperation; }
    }

    [global::System.CLSCompliant(false)]
    public uint Operation {
      get { return operation_; }
    }

    public const int ThermostatFieldNumber = 2;

    private bool hasThermostat;

    /// <summary>
    /// Null until set. The Thermostat getter substitutes TThermostatMap.DefaultInstance, so readers
    /// never get null, and hasThermostat tells an empty map that was set apart from one that is
    /// absent.
    /// </summary>
    private global::BTSPLUS.TThermostatMap thermostat_;

    public bool HasThermostat {
      get { return hasThermostat; }
    }

    public global::BTSPLUS.TThermostatMap Thermostat {
      get { return thermostat_ ?? global::BTSPLUS.TThermostatMap.DefaultInstance; }
    }

    public const int DevsFieldNumber = 3;

    /// <summary>
    /// Stays mutable until MakeReadOnly freezes it. Callers outside see it only through the
    /// read-only wrapper returned by DevsList, while the Builder edits this same list object
    /// directly.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TThermostatMap> devs_ = new pbc::PopsicleList<global::BTSPLUS.TThermostatMap>();

    public scg::IList<global::BTSPLUS.TThermostatMap> DevsList {
      get { return pbc::Lists.AsReadOnly(devs_); }
    }

    public int DevsCount {
      get { return devs_.Count; }
    }

    /// <summary>
    /// Indexes the list directly, so an index outside 0..DevsCount-1 throws from the list.
    /// </summary>
    public global::BTSPLUS.TThermostatMap GetDevs(int index) {
      return devs_[index];
    }

    public const int DevTypeFieldNumber = 4;

    private bool hasDevType;

    private uint devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int ExternalDevMapInfoFieldNumber = 5;

    private pbc::PopsicleList<global::BTSPLUS.TExternalDevMapInfo> externalDevMapInfo_ = new pbc::PopsicleList<global::BTSPLUS.TExternalDevMapInfo>();

    public scg::IList<global::BTSPLUS.TExternalDevMapInfo> ExternalDevMapInfoList {
      get { return pbc::Lists.AsReadOnly(externalDevMapInfo_); }
    }

    public int ExternalDevMapInfoCount {
      get { return externalDevMapInfo_.Count; }
    }

    public global::BTSPLUS.TExternalDevMapInfo GetExternalDevMapInfo(int index) {
      return externalDevMapInfo_[index];
    }

    public const int AutoPlcMapInfoFieldNumber = 6;

    private pbc::PopsicleList<global::BTSPLUS.TAutoPlcMapInfo> autoPlcMapInfo_ = new pbc::PopsicleList<global::BTSPLUS.TAutoPlcMapInfo>();

    public scg::IList<global::BTSPLUS.TAutoPlcMapInfo> AutoPlcMapInfoList {
      get { return pbc::Lists.AsReadOnly(autoPlcMapInfo_); }
    }

    public int AutoPlcMapInfoCount {
      get { return autoPlcMapInfo_.Count; }
    }

    public global::BTSPLUS.TAutoPlcMapInfo GetAutoPlcMapInfo(int index) {
      return autoPlcMapInfo_[index];
    }

    /// <summary>
    /// Nothing is checked here, so every instance counts as complete whichever fields are set or
    /// left unset.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the fields in field-number order. A scalar or the single map is written only when its
    /// has-flag is set, and a list only when it is non-empty. Unknown fields kept from parsing come
    /// last. The field_names indexes follow the sorted name table, not the field numbers: index 4
    /// is Operation and index 0 is AutoPlcMapInfo.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the return value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tPacketThermostatFieldNames;
      if (hasOperation) {
        output.WriteUInt32(1, field_names[4], Operation);
      }
      if (hasThermostat) {
        output.WriteMessage(2, field_names[5], Thermostat);
      }
      if (devs_.Count > 0) {
        output.WriteMessageArray(3, field_names[2], devs_);
      }
      if (hasDevType) {
        output.WriteUInt32(4, field_names[1], DevType);
      }
      if (externalDevMapInfo_.Count > 0) {
        output.WriteMessageArray(5, field_names[3], externalDevMapInfo_);
      }
      if (autoPlcMapInfo_.Count > 0) {
        output.WriteMessageArray(6, field_names[0], autoPlcMapInfo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once a size is stored it is never recomputed,
    /// so it is correct only if the message does not change after the first size query.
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
    /// Applies the same presence rules as WriteTo and adds the size of the unknown fields. Example:
    /// with only Operation = 5 set, the size is 1 byte for tag 8 plus 1 varint byte, giving 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Operation);
      }
      if (hasThermostat) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Thermostat);
      }
      // Each element costs its own tag plus a length prefix plus its body, so an empty list adds
      // nothing.
      foreach (global::BTSPLUS.TThermostatMap element in DevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, DevType);
      }
      foreach (global::BTSPLUS.TExternalDevMapInfo element in ExternalDevMapInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::BTSPLUS.TAutoPlcMapInfo element in AutoPlcMapInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh Builder, merges the input into it and finishes with
    /// BuildParsed. A zero tag in the input raises InvalidProtocolBufferException from MergeFrom.
    /// </summary>
    public static TPacketThermostat ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketThermostat ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketThermostat ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketThermostat ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketThermostat ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketThermostat ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketThermostat ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketThermostat ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, which lets one stream
    /// hold several messages back to back.
    /// </summary>
    public static TPacketThermostat ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketThermostat ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the three lists in place and returns this. The scalars need no freezing because the
    /// message has no public setters.
    /// </summary>
    private TPacketThermostat MakeReadOnly() {
      devs_.MakeReadOnly();
      externalDevMapInfo_.MakeReadOnly();
      autoPlcMapInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this instance until its first edit, so ToBuilder makes no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketThermostat prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketThermostat, TPacketThermostat.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default with resultIsReadOnly set, so nothing is allocated until a
      /// mutator calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketThermostat cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be shared with others: the default instance, a prototype, or a
      /// message already built. Every mutator must pass through PrepareBuilder while this flag is
      /// true.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketThermostat result;

      /// <summary>
      /// Copy-on-write step: swaps a shared result for a new instance and merges the old contents
      /// into it. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder
      /// itself and would otherwise loop back here. When the original is the default instance,
      /// MergeFrom returns at once and the copy stays empty.
      /// </summary>
      private TPacketThermostat PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketThermostat original = result;
          result = new TPacketThermostat();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketThermostat MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance without touching the old working copy, so any message
      /// built earlier keeps its contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely by the new builder. A mutable one has to be copied
      /// through MergeFrom, or else both builders would edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::SELNEVEX.TPacketThermostat.Descriptor; }
      }

      public override TPacketThermostat DefaultInstanceForType {
        get { return TPacketThermostat.DefaultInstance; }
      }

      /// <summary>
      /// Returns result without any completeness check. Calling it twice returns the same instance.
      /// Setting the flag here makes the next edit copy, instead of changing the message already
      /// handed out.
      /// </summary>
      public override TPacketThermostat BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of the same type takes the typed merge below; any other message goes through the
      /// base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketThermostat) {
          return MergeFrom((TPacketThermostat) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite this builder's values, Thermostat is merged through
      /// MergeThermostat, and the lists are appended rather than replaced. Example: merging a
      /// message with two Devs into one that holds one Devs leaves three.
      /// </summary>
      public override Builder MergeFrom(TPacketThermostat other) {
        if (other == TPacketThermostat.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperation) {
          Operation = other.Operation;
        }
        if (other.HasThermostat) {
          MergeThermostat(other.Thermostat);
        }
        // The elements are added after the existing ones, in their original order.
        if (other.devs_.Count != 0) {
          result.devs_.Add(other.devs_);
        }
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.externalDevMapInfo_.Count != 0) {
          result.externalDevMapInfo_.Add(other.externalDevMapInfo_);
        }
        if (other.autoPlcMapInfo_.Count != 0) {
          result.autoPlcMapInfo_.Add(other.autoPlcMapInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each known tag writes
      /// straight into result, which PrepareBuilder has already made mutable. Unknown tags are
      /// collected in a builder that is created only when first needed and starts from the existing
      /// UnknownFields, so fields kept from earlier input survive.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is resolved by looking the name up in the
          // sorted table. Example: "DevType" is found at index 1, so the tag becomes 32 and the
          // switch treats it as field 4.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketThermostatFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketThermostatFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Zero is never a valid tag on the wire.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a nested group. Unknown
              // fields gathered so far are stored before returning.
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
              // The has-flag takes the bool that ReadUInt32 returns.
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
            // When Thermostat occurs more than once, each later occurrence is merged into the
            // earlier one rather than replacing it, as the wire format specifies for embedded
            // messages.
            case 18: {
              global::BTSPLUS.TThermostatMap.Builder subBuilder = global::BTSPLUS.TThermostatMap.CreateBuilder();
              if (result.hasThermostat) {
                subBuilder.MergeFrom(Thermostat);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Thermostat = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Appends the parsed elements to the existing list; the default instance supplies
              // the element type to build.
              input.ReadMessageArray(tag, field_name, result.devs_, global::BTSPLUS.TThermostatMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.externalDevMapInfo_, global::BTSPLUS.TExternalDevMapInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.autoPlcMapInfo_, global::BTSPLUS.TAutoPlcMapInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // UnknownFields is replaced only if an unknown field actually appeared, so input made only
        // of known fields leaves it as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOperation {
        get { return result.hasOperation; }
      }

      [global::System.CLSCompliant(false)]
      public uint Operation {
        get { return result.Operation; }
        set { SetOperation(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is left out on write and reads back as 0.
      /// </summary>
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }

      public bool HasThermostat {
        get { return result.hasThermostat; }
      }

      public global::BTSPLUS.TThermostatMap Thermostat {
        get { return result.Thermostat; }
        set { SetThermostat(value); }
      }

      /// <summary>
      /// Replaces any earlier map outright; MergeThermostat combines maps instead. A null value is
      /// rejected before the copy-on-write step, so the builder is left unchanged.
      /// </summary>
      public Builder SetThermostat(global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThermostat = true;
        result.thermostat_ = value;
        return this;
      }

      /// <summary>
      /// Stores whatever builderForValue.Build() returns and sets the flag. A null builder is
      /// rejected before anything changes.
      /// </summary>
      public Builder SetThermostat(global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThermostat = true;
        result.thermostat_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default map is already present, value is merged into a builder made from it.
      /// Otherwise value is stored as it is. Comparing against DefaultInstance by reference avoids
      /// building a copy of an empty map.
      /// </summary>
      public Builder MergeThermostat(global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThermostat &&
            result.thermostat_ != global::BTSPLUS.TThermostatMap.DefaultInstance) {
            result.thermostat_ = global::BTSPLUS.TThermostatMap.CreateBuilder(result.thermostat_).MergeFrom(value).BuildPartial();
        } else {
          result.thermostat_ = value;
        }
        result.hasThermostat = true;
        return this;
      }

      public Builder ClearThermostat() {
        PrepareBuilder();
        result.hasThermostat = false;
        // Once the field is null, the getter falls back to the default instance.
        result.thermostat_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live list after PrepareBuilder, so edits made through it change this builder's
      /// message directly. Once BuildPartial freezes that list, it belongs to the built message.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TThermostatMap> DevsList {
        get { return PrepareBuilder().devs_; }
      }

      /// <summary>
      /// Reads result without calling PrepareBuilder, so counting never triggers a copy.
      /// </summary>
      public int DevsCount {
        get { return result.DevsCount; }
      }

      public global::BTSPLUS.TThermostatMap GetDevs(int index) {
        return result.GetDevs(index);
      }

      /// <summary>
      /// Replaces the element at index, which must already exist in the list.
      /// </summary>
      public Builder SetDevs(int index, global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_[index] = value;
        return this;
      }

      public Builder SetDevs(int index, global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDevs(global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_.Add(value);
        return this;
      }

      public Builder AddDevs(global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in order, after the copy-on-write step.
      /// </summary>
      public Builder AddRangeDevs(scg::IEnumerable<global::BTSPLUS.TThermostatMap> values) {
        PrepareBuilder();
        result.devs_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the working list. A message built earlier holds a different list object,
      /// because PrepareBuilder copied the elements into a new one.
      /// </summary>
      public Builder ClearDevs() {
        PrepareBuilder();
        result.devs_.Clear();
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      /// <summary>
      /// Like DevsList, this getter copies a shared result first and then returns the live list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TExternalDevMapInfo> ExternalDevMapInfoList {
        get { return PrepareBuilder().externalDevMapInfo_; }
      }

      public int ExternalDevMapInfoCount {
        get { return result.ExternalDevMapInfoCount; }
      }

      public global::BTSPLUS.TExternalDevMapInfo GetExternalDevMapInfo(int index) {
        return result.GetExternalDevMapInfo(index);
      }

      public Builder SetExternalDevMapInfo(int index, global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.externalDevMapInfo_[index] = value;
        return this;
      }

      public Builder SetExternalDevMapInfo(int index, global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDevMapInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.externalDevMapInfo_.Add(value);
        return this;
      }

      public Builder AddExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDevMapInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeExternalDevMapInfo(scg::IEnumerable<global::BTSPLUS.TExternalDevMapInfo> values) {
        PrepareBuilder();
        result.externalDevMapInfo_.Add(values);
        return this;
      }

      public Builder ClearExternalDevMapInfo() {
        PrepareBuilder();
        result.externalDevMapInfo_.Clear();
        return this;
      }

      /// <summary>
      /// Returns the live list after the copy-on-write step; count and index reads below go through
      /// result without copying.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAutoPlcMapInfo> AutoPlcMapInfoList {
        get { return PrepareBuilder().autoPlcMapInfo_; }
      }

      public int AutoPlcMapInfoCount {
        get { return result.AutoPlcMapInfoCount; }
      }

      public global::BTSPLUS.TAutoPlcMapInfo GetAutoPlcMapInfo(int index) {
        return result.GetAutoPlcMapInfo(index);
      }

      public Builder SetAutoPlcMapInfo(int index, global::BTSPLUS.TAutoPlcMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.autoPlcMapInfo_[index] = value;
        return this;
      }

      public Builder SetAutoPlcMapInfo(int index, global::BTSPLUS.TAutoPlcMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.autoPlcMapInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAutoPlcMapInfo(global::BTSPLUS.TAutoPlcMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.autoPlcMapInfo_.Add(value);
        return this;
      }

      public Builder AddAutoPlcMapInfo(global::BTSPLUS.TAutoPlcMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.autoPlcMapInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAutoPlcMapInfo(scg::IEnumerable<global::BTSPLUS.TAutoPlcMapInfo> values) {
        PrepareBuilder();
        result.autoPlcMapInfo_.Add(values);
        return this;
      }

      public Builder ClearAutoPlcMapInfo() {
        PrepareBuilder();
        result.autoPlcMapInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
