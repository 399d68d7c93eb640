/*
 * Defines an immutable protocol-buffer message that groups an optional TProtoMainRt as field 1, an
 * optional unsigned ChNo as field 5, and four repeated lists as fields 2, 3, 4 and 6: AuxRt,
 * DbcRt, SmbusRt and UpCastRt. SmbusRt holds TProtoDbcRt elements, the same type as DbcRt. Parsing
 * runs from ParseFrom into the Builder's MergeFrom loop, which dispatches on wire tags and appends
 * list elements in arrival order. WriteTo emits fields in field-number order, with unknown fields
 * last. The Builder shares a message until its first change and then copies it, and BuildPartial
 * freezes the four lists through MakeReadOnly before sharing the instance again.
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
  /// Message TProtoOneRt of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoOneRt : pb::GeneratedMessage<TProtoOneRt, TProtoOneRt.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no lists filled and nothing set. Getters fall back to it, new
    /// Builders start from it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoOneRt defaultInstance;

    /// <summary>
    /// Names are sorted ordinally, not by field number, so that Array.BinarySearch in MergeFrom
    /// works. _tProtoOneRtFieldTags holds each name's tag at the same index; for example, ChNo is
    /// at index 1 and the tag at index 1 is 40.
    /// </summary>
    private static readonly string[] _tProtoOneRtFieldNames;

    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. Length-delimited messages use 2, so
    /// MainRt is 1*8+2 = 10 and UpCastRt is 6*8+2 = 50; the varint ChNo uses 0, giving 5*8+0 = 40.
    /// </summary>
    private static readonly uint[] _tProtoOneRtFieldTags;

    static TProtoOneRt() {
      defaultInstance = new TProtoOneRt().MakeReadOnly();
      _tProtoOneRtFieldNames = new string[] { "AuxRt", "ChNo", "DbcRt", "MainRt", "SmbusRt", "UpCastRt",  };
      _tProtoOneRtFieldTags = new uint[] { 18, 40, 26, 10, 34, 50,  };
      // Reads RtData.Descriptor only to make that class run its static initialization, so the
      // descriptor and accessor table used below exist before first use.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    private TProtoOneRt() { }

    public static TProtoOneRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoOneRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoOneRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoOneRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoOneRt, TProtoOneRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoOneRt__FieldAccessorTable; }
    }

    public const int MainRtFieldNumber = 1;

    private bool hasMainRt;

    private global::BTSPLUS.TProtoMainRt mainRt_;

    public bool HasMainRt {
      get { return hasMainRt; }
    }

    public global::BTSPLUS.TProtoMainRt MainRt {
      // Never returns null: an absent MainRt reads as TProtoMainRt.DefaultInstance, so use
      // HasMainRt to tell absence from an empty value.
      get { return mainRt_ ?? global::BTSPLUS.TProtoMainRt.DefaultInstance; }
    }

    public const int AuxRtFieldNumber = 2;

    /// <summary>
    /// Repeated fields start as empty lists and are never null. A PopsicleList stays writable until
    /// MakeReadOnly freezes it, after which the Builder changes only a fresh copy.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoAuxRt> auxRt_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAuxRt>();

    public scg::IList<global::BTSPLUS.TProtoAuxRt> AuxRtList {
      // Callers get a read-only view, so the message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(auxRt_); }
    }

    public int AuxRtCount {
      get { return auxRt_.Count; }
    }

    public global::BTSPLUS.TProtoAuxRt GetAuxRt(int index) {
      return auxRt_[index];
    }

    public const int DbcRtFieldNumber = 3;

    private pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt> dbcRt_ = new pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt>();

    public scg::IList<global::BTSPLUS.TProtoDbcRt> DbcRtList {
      get { return pbc::Lists.AsReadOnly(dbcRt_); }
    }

    public int DbcRtCount {
      get { return dbcRt_.Count; }
    }

    public global::BTSPLUS.TProtoDbcRt GetDbcRt(int index) {
      return dbcRt_[index];
    }

    public const int SmbusRtFieldNumber = 4;

    /// <summary>
    /// Same element type as dbcRt_, but a separate field, number 4, read and written under its own
    /// tag.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt> smbusRt_ = new pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt>();

    public scg::IList<global::BTSPLUS.TProtoDbcRt> SmbusRtList {
      get { return pbc::Lists.AsReadOnly(smbusRt_); }
    }

    public int SmbusRtCount {
      get { return smbusRt_.Count; }
    }

    public global::BTSPLUS.TProtoDbcRt GetSmbusRt(int index) {
      return smbusRt_[index];
    }

    public const int ChNoFieldNumber = 5;

    private bool hasChNo;

    /// <summary>
    /// Stays 0 when absent; HasChNo tells an absent channel number from an explicit 0.
    /// </summary>
    private uint chNo_ = 0;

    public bool HasChNo {
      get { return hasChNo; }
    }

    /// <summary>
    /// uint is not CLS-compliant, hence the attribute on this public member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int UpCastRtFieldNumber = 6;

    private pbc::PopsicleList<global::BTSPLUS.TProtoUpCastRt> upCastRt_ = new pbc::PopsicleList<global::BTSPLUS.TProtoUpCastRt>();

    public scg::IList<global::BTSPLUS.TProtoUpCastRt> UpCastRtList {
      get { return pbc::Lists.AsReadOnly(upCastRt_); }
    }

    public int UpCastRtCount {
      get { return upCastRt_.Count; }
    }

    public global::BTSPLUS.TProtoUpCastRt GetUpCastRt(int index) {
      return upCastRt_[index];
    }

    /// <summary>
    /// No required fields are checked, so this is true for every instance and building never fails
    /// on initialization grounds.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a later SerializedSize call reuses it.
      CalcSerializedSize();
      string[] field_names = _tProtoOneRtFieldNames;
      if (hasMainRt) {
        // field_names is indexed by sorted position, not by field number: MainRt is 3, AuxRt 0,
        // DbcRt 2, SmbusRt 4, ChNo 1 and UpCastRt 5.
        output.WriteMessage(1, field_names[3], MainRt);
      }
      // An empty list writes nothing. Each element of a non-empty list is written as its own tag,
      // length and body record, in list order.
      if (auxRt_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], auxRt_);
      }
      if (dbcRt_.Count > 0) {
        output.WriteMessageArray(3, field_names[2], dbcRt_);
      }
      if (smbusRt_.Count > 0) {
        output.WriteMessageArray(4, field_names[4], smbusRt_);
      }
      // Written only when set, so an explicit 0 is kept and an absent value is not written.
      if (hasChNo) {
        output.WriteUInt32(5, field_names[1], ChNo);
      }
      if (upCastRt_.Count > 0) {
        output.WriteMessageArray(6, field_names[5], upCastRt_);
      }
      // Unknown fields kept from parsing are written last, so data this type does not understand
      // survives a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; a real size is never negative.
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
      if (hasMainRt) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, MainRt);
      }
      // Each list element adds its own tag, length and body. For example, two AuxRt elements of 3
      // and 4 bytes add (1+1+3) + (1+1+4) = 11.
      foreach (global::BTSPLUS.TProtoAuxRt element in AuxRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::BTSPLUS.TProtoDbcRt element in DbcRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::BTSPLUS.TProtoDbcRt element in SmbusRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasChNo) {
        // Counts the tag byte plus a varint of 1 to 5 bytes: ChNo 5 costs 2 bytes, and ChNo 300
        // costs 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ChNo);
      }
      foreach (global::BTSPLUS.TProtoUpCastRt element in UpCastRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoOneRt ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts from an empty Builder, merges the input and calls
      // BuildParsed. The overloads that take an ExtensionRegistry pass it to nested reads.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoOneRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoOneRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoOneRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoOneRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoOneRt ParseDelimitedFrom(global::System.IO.Stream input) {
      // In the delimited form a varint length comes first, and only that many bytes are read, so
      // several messages can share one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoOneRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes all four lists, so neither the built message nor the list views it hands out can
    /// change afterwards. The Builder calls this from BuildPartial.
    /// </summary>
    private TProtoOneRt MakeReadOnly() {
      auxRt_.MakeReadOnly();
      dbcRt_.MakeReadOnly();
      smbusRt_.MakeReadOnly();
      upCastRt_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoOneRt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoOneRt, TProtoOneRt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts by sharing the default instance; the first mutating call makes a copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoOneRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must not be written; PrepareBuilder clears it by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoOneRt result;

      /// <summary>
      /// Copy-on-write step that runs before any change. A shared result is replaced by a fresh
      /// instance with new writable lists, and the old content is merged in, which appends the old
      /// lists' elements rather than reusing the frozen list objects. The flag is cleared first
      /// because MergeFrom calls PrepareBuilder again.
      /// </summary>
      private TProtoOneRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoOneRt original = result;
          result = new TProtoOneRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoOneRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing the default instance, so no copy is made until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can be shared again. A private one is copied so the two builders never
        // write into the same lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoOneRt.Descriptor; }
      }

      public override TProtoOneRt DefaultInstanceForType {
        get { return TProtoOneRt.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists through MakeReadOnly before handing result out. A second call with no
      /// change in between returns the same instance.
      /// </summary>
      public override TProtoOneRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoOneRt) {
          return MergeFrom((TProtoOneRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoOneRt other) {
        // Reference check: merging the empty default instance changes nothing, so no copy is made.
        if (other == TProtoOneRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainRt) {
          MergeMainRt(other.MainRt);
        }
        // Repeated fields are appended, not replaced. Merging a message with 2 AuxRt elements into
        // a builder holding 3 gives 5, with this builder's elements first and then other's.
        if (other.auxRt_.Count != 0) {
          result.auxRt_.Add(other.auxRt_);
        }
        if (other.dbcRt_.Count != 0) {
          result.dbcRt_.Add(other.dbcRt_);
        }
        if (other.smbusRt_.Count != 0) {
          result.smbusRt_.Add(other.smbusRt_);
        }
        // A set ChNo in other overwrites this builder's value, even an explicit 0; an unset one
        // leaves the builder's value alone.
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.upCastRt_.Count != 0) {
          result.upCastRt_.Add(other.upCastRt_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing merges into what the builder already holds: lists grow, singular fields are
        // merged or overwritten, and absent fields are kept.
        PrepareBuilder();
        // Created only at the first unknown field, seeded with the unknown fields already kept,
        // and stored back when reading stops.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of the input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the stream names its fields. The name is mapped to a
          // numeric tag through the sorted arrays, and an unmatched name is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoOneRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoOneRtFieldTags[field_ordinal];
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
              // A numeric tag of 0 is not valid on the wire, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group. Reading stops
              // and the rest of the stream is left to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags are kept rather than dropped, so WriteTo can emit them again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::BTSPLUS.TProtoMainRt.Builder subBuilder = global::BTSPLUS.TProtoMainRt.CreateBuilder();
              // A MainRt seen again is merged into the earlier value rather than replacing it. The
              // assignment goes through SetMainRt, which also sets hasMainRt.
              if (result.hasMainRt) {
                subBuilder.MergeFrom(MainRt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainRt = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Appends the element or elements read under this tag to the list. Elements already
              // there from earlier input or merges stay in front of them.
              input.ReadMessageArray(tag, field_name, result.auxRt_, global::BTSPLUS.TProtoAuxRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.dbcRt_, global::BTSPLUS.TProtoDbcRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              // Tag 34 is field 4; its elements are read as TProtoDbcRt into smbusRt_.
              input.ReadMessageArray(tag, field_name, result.smbusRt_, global::BTSPLUS.TProtoDbcRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 40: {
              // ReadUInt32 stores the varint in chNo_, and its return value becomes the presence
              // flag. A later occurrence of tag 40 overwrites the earlier value.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.upCastRt_, global::BTSPLUS.TProtoUpCastRt.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMainRt {
        get { return result.hasMainRt; }
      }

      public global::BTSPLUS.TProtoMainRt MainRt {
        get { return result.MainRt; }
        set { SetMainRt(value); }
      }

      public Builder SetMainRt(global::BTSPLUS.TProtoMainRt value) {
        // Null is rejected; use ClearMainRt to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainRt = true;
        result.mainRt_ = value;
        return this;
      }

      public Builder SetMainRt(global::BTSPLUS.TProtoMainRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainRt = true;
        result.mainRt_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges only when a non-default value is already present; otherwise the given value is
      /// stored as is.
      /// </summary>
      public Builder MergeMainRt(global::BTSPLUS.TProtoMainRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainRt &&
            result.mainRt_ != global::BTSPLUS.TProtoMainRt.DefaultInstance) {
            result.mainRt_ = global::BTSPLUS.TProtoMainRt.CreateBuilder(result.mainRt_).MergeFrom(value).BuildPartial();
        } else {
          result.mainRt_ = value;
        }
        result.hasMainRt = true;
        return this;
      }

      public Builder ClearMainRt() {
        PrepareBuilder();
        result.hasMainRt = false;
        // Set to null rather than the default instance; the getter maps null back to
        // TProtoMainRt.DefaultInstance.
        result.mainRt_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoAuxRt> AuxRtList {
        // Returns the builder's own writable list after calling PrepareBuilder, so edits through
        // it cannot reach a shared message. Even a plain read through this property causes that
        // copy.
        get { return PrepareBuilder().auxRt_; }
      }

      public int AuxRtCount {
        // Reads result directly, without PrepareBuilder, so counting does not force a copy.
        get { return result.AuxRtCount; }
      }

      public global::BTSPLUS.TProtoAuxRt GetAuxRt(int index) {
        return result.GetAuxRt(index);
      }

      public Builder SetAuxRt(int index, global::BTSPLUS.TProtoAuxRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces the element at an existing index; it does not grow the list.
        result.auxRt_[index] = value;
        return this;
      }

      public Builder SetAuxRt(int index, global::BTSPLUS.TProtoAuxRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxRt_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAuxRt(global::BTSPLUS.TProtoAuxRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxRt_.Add(value);
        return this;
      }

      public Builder AddAuxRt(global::BTSPLUS.TProtoAuxRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxRt_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAuxRt(scg::IEnumerable<global::BTSPLUS.TProtoAuxRt> values) {
        PrepareBuilder();
        // Appends every element of values after the current ones, in enumeration order.
        result.auxRt_.Add(values);
        return this;
      }

      public Builder ClearAuxRt() {
        PrepareBuilder();
        // Empties only the builder's own list; the shared message it was copied from keeps its
        // elements.
        result.auxRt_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoDbcRt> DbcRtList {
        get { return PrepareBuilder().dbcRt_; }
      }

      public int DbcRtCount {
        get { return result.DbcRtCount; }
      }

      public global::BTSPLUS.TProtoDbcRt GetDbcRt(int index) {
        return result.GetDbcRt(index);
      }

      public Builder SetDbcRt(int index, global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dbcRt_[index] = value;
        return this;
      }

      public Builder SetDbcRt(int index, global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dbcRt_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDbcRt(global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dbcRt_.Add(value);
        return this;
      }

      public Builder AddDbcRt(global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dbcRt_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeDbcRt(scg::IEnumerable<global::BTSPLUS.TProtoDbcRt> values) {
        PrepareBuilder();
        result.dbcRt_.Add(values);
        return this;
      }

      public Builder ClearDbcRt() {
        PrepareBuilder();
        result.dbcRt_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoDbcRt> SmbusRtList {
        get { return PrepareBuilder().smbusRt_; }
      }

      public int SmbusRtCount {
        get { return result.SmbusRtCount; }
      }

      public global::BTSPLUS.TProtoDbcRt GetSmbusRt(int index) {
        return result.GetSmbusRt(index);
      }

      public Builder SetSmbusRt(int index, global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Elements of SmbusRt are TProtoDbcRt, the same type used by DbcRt.
        result.smbusRt_[index] = value;
        return this;
      }

      public Builder SetSmbusRt(int index, global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusRt_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSmbusRt(global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusRt_.Add(value);
        return this;
      }

      public Builder AddSmbusRt(global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusRt_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeSmbusRt(scg::IEnumerable<global::BTSPLUS.TProtoDbcRt> values) {
        PrepareBuilder();
        result.smbusRt_.Add(values);
        return this;
      }

      public Builder ClearSmbusRt() {
        PrepareBuilder();
        result.smbusRt_.Clear();
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        // Resets the value to 0 and clears the flag, so the field reads 0 and is not written.
        result.chNo_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoUpCastRt> UpCastRtList {
        // Like AuxRtList, this runs the copy-on-write step before exposing the writable list.
        get { return PrepareBuilder().upCastRt_; }
      }

      public int UpCastRtCount {
        get { return result.UpCastRtCount; }
      }

      public global::BTSPLUS.TProtoUpCastRt GetUpCastRt(int index) {
        return result.GetUpCastRt(index);
      }

      public Builder SetUpCastRt(int index, global::BTSPLUS.TProtoUpCastRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.upCastRt_[index] = value;
        return this;
      }

      public Builder SetUpCastRt(int index, global::BTSPLUS.TProtoUpCastRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.upCastRt_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddUpCastRt(global::BTSPLUS.TProtoUpCastRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.upCastRt_.Add(value);
        return this;
      }

      public Builder AddUpCastRt(global::BTSPLUS.TProtoUpCastRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.upCastRt_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeUpCastRt(scg::IEnumerable<global::BTSPLUS.TProtoUpCastRt> values) {
        PrepareBuilder();
        // Appends every element of values after the existing UpCastRt elements, in enumeration
        // order.
        result.upCastRt_.Add(values);
        return this;
      }

      public Builder ClearUpCastRt() {
        PrepareBuilder();
        // Empties only the builder's own list; a message already built from this builder keeps its
        // elements.
        result.upCastRt_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
