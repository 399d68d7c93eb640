/*
 * Holds one main channel number and a list of TAuxChl messages, and moves them to and from the
 * protocol buffer wire format. A built message is read-only. Callers get one through the nested
 * Builder or through ParseFrom, which merges input into a new builder and builds it. The Builder
 * starts from the shared default or a prototype and copies it only on its first change. WriteTo
 * and SerializedSize share one cached size, and the static constructor fills the sorted name and
 * tag tables that the stream reader uses to turn named fields into tags.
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
  /// Message TAuxChlMap of AuxChlMap.proto (BTSPLUS.AuxChlMap). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAuxChlMap : pb::GeneratedMessage<TAuxChlMap, TAuxChlMap.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message: new builders and Clear point at it until a change forces a private
    /// copy, and MergeFrom treats it as nothing to merge.
    /// </summary>
    private static readonly TAuxChlMap defaultInstance;

    /// <summary>
    /// Field names in ordinal order so MergeFrom can binary-search them; index i lines up with
    /// _tAuxChlMapFieldTags[i].
    /// </summary>
    private static readonly string[] _tAuxChlMapFieldNames;

    private static readonly uint[] _tAuxChlMapFieldTags;

    static TAuxChlMap() {
      // MakeReadOnly freezes the empty AuxChl list, so the shared default can never gain elements.
      defaultInstance = new TAuxChlMap().MakeReadOnly();
      _tAuxChlMapFieldNames = new string[] { "AuxChl", "MainChlID",  };
      // A tag is the field number shifted left three bits plus the wire type: AuxChl is 2<<3|2 =
      // 18 (length-delimited) and MainChlID is 1<<3|0 = 8 (varint).
      _tAuxChlMapFieldTags = new uint[] { 18, 8,  };
      // Reads the holder's Descriptor only so that its static initialization runs before this type
      // is used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.AuxChlMap.Descriptor, null);
    }

    private TAuxChlMap() { }

    public static TAuxChlMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAuxChlMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAuxChlMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.AuxChlMap.internal__static_BTSPLUS_TAuxChlMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAuxChlMap, TAuxChlMap.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.AuxChlMap.internal__static_BTSPLUS_TAuxChlMap__FieldAccessorTable; }
    }

    public const int MainChlIDFieldNumber = 1;

    /// <summary>
    /// Records whether MainChlID was set or read, so a set zero is still written while an unset
    /// field is skipped.
    /// </summary>
    private bool hasMainChlID;

    private uint mainChlID_ = 0;

    public bool HasMainChlID {
      get { return hasMainChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint MainChlID {
      get { return mainChlID_; }
    }

    public const int AuxChlFieldNumber = 2;

    /// <summary>
    /// Owned by this instance: the builder and the stream reader fill it directly before the build,
    /// and MakeReadOnly freezes it afterwards.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TAuxChl> auxChl_ = new pbc::PopsicleList<global::BTSPLUS.TAuxChl>();

    public scg::IList<global::BTSPLUS.TAuxChl> AuxChlList {
      // Callers get a read-only view, so a built message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(auxChl_); }
    }

    public int AuxChlCount {
      get { return auxChl_.Count; }
    }

    public global::BTSPLUS.TAuxChl GetAuxChl(int index) {
      // An index outside 0..AuxChlCount-1 throws from the list indexer.
      return auxChl_[index];
    }

    public override bool IsInitialized {
      get {
        // Always true because no field is checked, so a message with nothing set still counts as
        // complete when built or parsed.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache first, which also sizes each TAuxChl through ComputeMessageSize, so
      // the nested length prefixes are known before any bytes go out.
      CalcSerializedSize();
      string[] field_names = _tAuxChlMapFieldNames;
      if (hasMainChlID) {
        // field_names is in ordinal order, so MainChlID sits at index 1 and AuxChl at index 0;
        // fields are still written in number order, followed by any unknown fields kept from
        // parsing.
        output.WriteUInt32(1, field_names[1], MainChlID);
      }
      if (auxChl_.Count > 0) {
        // Skipped when the list is empty, so an empty list costs no bytes.
        output.WriteMessageArray(2, field_names[0], auxChl_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is returned without counting again.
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
      if (hasMainChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MainChlID);
      }
      // Each element adds its tag, its length prefix and its own size; for example, MainChlID 5
      // alone gives 1 tag byte plus 1 value byte = 2.
      foreach (global::BTSPLUS.TAuxChl element in AuxChlList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      // Stored so that later SerializedSize and WriteTo calls return at once.
      memoizedSerializedSize = size;
      return size;
    }

    public static TAuxChlMap ParseFrom(pb::ByteString data) {
      // Every overload merges into a fresh builder and builds it; a zero tag in the input throws
      // InvalidTag from the merge.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAuxChlMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAuxChlMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAuxChlMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAuxChlMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAuxChlMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAuxChlMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAuxChlMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAuxChlMap ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so several messages can follow
      // each other in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAuxChlMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TAuxChlMap MakeReadOnly() {
      // Freezing the list is the only state change; after it, the list refuses additions.
      auxChl_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder alone copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAuxChlMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAuxChlMap, TAuxChlMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default, marked read-only, so no message is allocated until a
        // setter or merge runs.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TAuxChlMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default, a prototype or a message already built) and must
      /// be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TAuxChlMap result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first: it swaps in a new message and merges the
      /// shared one into it. The flag is cleared before MergeFrom, so MergeFrom's own
      /// PrepareBuilder call does nothing instead of recursing.
      /// </summary>
      private TAuxChlMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TAuxChlMap original = result;
          result = new TAuxChlMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAuxChlMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the default instead of clearing fields, so messages built earlier keep
        // their values.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can be shared by the clone too; a private one is copied so the two
        // builders never write to the same message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TAuxChlMap.Descriptor; }
      }

      public override TAuxChlMap DefaultInstanceForType {
        get { return TAuxChlMap.DefaultInstance; }
      }

      public override TAuxChlMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks the result as shared before handing it out, so a later change on this builder
        // copies it first. For example, calling AddAuxChl after Build leaves the first built
        // message's list unchanged.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAuxChlMap) {
          return MergeFrom((TAuxChlMap) other);
        } else {
          // Messages of another type are merged by the base class through the descriptor.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TAuxChlMap other) {
        // Merging the default would change nothing, so the copy step is skipped.
        if (other == TAuxChlMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainChlID) {
          // A set scalar overwrites: MainChlID 5 merged with another message holding 7 ends as 7,
          // and an unset one leaves 5.
          MainChlID = other.MainChlID;
        }
        if (other.auxChl_.Count != 0) {
          // Lists append: [a] merged with [b, c] gives [a, b, c].
          result.auxChl_.Add(other.auxChl_);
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
        // Loops until ReadTag reports the end of input, or until an end-group tag closes a group
        // that holds this message.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that gives fields by name; the name is looked
          // up in the sorted table and turned into its tag, and an unknown name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAuxChlMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAuxChlMapFieldTags[field_ordinal];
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
              // A zero tag with no name is never valid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group, and unknown fields
              // gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag goes into an unknown-field set seeded from the existing ones, so
              // WriteTo writes it back.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has flag takes ReadUInt32's result, so it is set only when a value was read; a
              // repeated field 1 keeps the last value.
              result.hasMainChlID = input.ReadUInt32(ref result.mainChlID_);
              break;
            }
            case 18: {
              // Each occurrence parses TAuxChl messages and adds them to the end of the list.
              input.ReadMessageArray(tag, field_name, result.auxChl_, global::BTSPLUS.TAuxChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMainChlID {
        get { return result.hasMainChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint MainChlID {
        get { return result.MainChlID; }
        // The setter goes through SetMainChlID, so a shared result is copied first.
        set { SetMainChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMainChlID(uint value) {
        PrepareBuilder();
        result.hasMainChlID = true;
        result.mainChlID_ = value;
        return this;
      }

      public Builder ClearMainChlID() {
        PrepareBuilder();
        result.hasMainChlID = false;
        // Resets to 0 and clears the flag, so the field is not written.
        result.mainChlID_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TAuxChl> AuxChlList {
        // Runs PrepareBuilder and hands out result's own list, so additions through it land in the
        // message; after a Build, fetching the list again first makes a fresh copy.
        get { return PrepareBuilder().auxChl_; }
      }

      public int AuxChlCount {
        // Reads without copying; when nothing has changed, the count comes from the shared result.
        get { return result.AuxChlCount; }
      }

      public global::BTSPLUS.TAuxChl GetAuxChl(int index) {
        return result.GetAuxChl(index);
      }

      public Builder SetAuxChl(int index, global::BTSPLUS.TAuxChl value) {
        // A null element is refused before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChl_[index] = value;
        return this;
      }

      public Builder SetAuxChl(int index, global::BTSPLUS.TAuxChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The builder is built at once, so later changes to that builder do not reach this list.
        result.auxChl_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAuxChl(global::BTSPLUS.TAuxChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChl_.Add(value);
        return this;
      }

      public Builder AddAuxChl(global::BTSPLUS.TAuxChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChl_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAuxChl(scg::IEnumerable<global::BTSPLUS.TAuxChl> values) {
        PrepareBuilder();
        // Appends the values in order after any existing elements.
        result.auxChl_.Add(values);
        return this;
      }

      public Builder ClearAuxChl() {
        PrepareBuilder();
        // Empties only this builder's copy; messages built earlier keep their lists.
        result.auxChl_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
