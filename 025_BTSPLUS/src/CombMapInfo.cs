/*
 * Holds three integers (CombDevID, CombUnitID, CombChlID) as an immutable protocol buffers
 * message; values can only be set through the nested Builder. A Builder shares a read-only
 * instance and copies it on its first change. BuildPartial hands that instance out and marks it
 * shared again, so later edits copy afresh. Parsing runs the Builder's MergeFrom loop, which maps
 * wire tags or field names to the private fields, and ends in BuildParsed. Writing walks the
 * has-flags in field-number order and then appends preserved unknown fields. All three fields are
 * required.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message CombMapInfo of CombMapInfo.proto. The descriptor embedded in Proto.CombMapInfo is damaged and does not parse, so this class
  /// does not load it when first used (only reflection reaches it). Its fields are the names of the accessor
  /// table there, numbered in that order, with the types its callers use (int32 otherwise, as in UnitChlInfo).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CombMapInfo : pb::GeneratedMessage<CombMapInfo, CombMapInfo.Builder> {
    /// <summary>
    /// Shared empty message. Every new or cleared Builder points at it until its first change, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly CombMapInfo defaultInstance;

    /// <summary>
    /// Names sorted in ordinal string order so MergeFrom can binary-search a name from a text-style
    /// reader. The order is alphabetical, not by field number.
    /// </summary>
    private static readonly string[] _combMapInfoFieldNames;

    /// <summary>
    /// Wire tags parallel to the names. Each tag is the field number shifted left three bits with
    /// varint wire type 0: CombChlID is field 3, so 3 &lt;&lt; 3 = 24; field 1 gives 8 and field 2
    /// gives 16. Reordering one array without the other would map names to the wrong fields.
    /// </summary>
    private static readonly uint[] _combMapInfoFieldTags;

    static CombMapInfo() {
      defaultInstance = new CombMapInfo().MakeReadOnly();
      _combMapInfoFieldNames = new string[] { "CombChlID", "CombDevID", "CombUnitID",  };
      _combMapInfoFieldTags = new uint[] { 24, 8, 16,  };
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and Builder.PrepareBuilder. Each
    /// starts with every has-flag false and every value 0.
    /// </summary>
    private CombMapInfo() { }

    public static CombMapInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override CombMapInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CombMapInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Builder.DescriptorForType and reflection-based paths reach Proto.CombMapInfo through this
    /// and the accessor table below. The typed getters, WriteTo and the stream MergeFrom never read
    /// it.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.CombMapInfo.internal__static_CombMapInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CombMapInfo, CombMapInfo.Builder> InternalFieldAccessors {
      get { return global::Proto.CombMapInfo.internal__static_CombMapInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 with varint wire type gives tag 8, the value used in WriteTo, CalcSerializedSize and
    /// the parse switch.
    /// </summary>
    public const int CombDevIDFieldNumber = 1;

    /// <summary>
    /// Becomes true only when a value is set or parsed. It separates an explicit 0 from an absent
    /// field, since combDevID_ is 0 either way.
    /// </summary>
    private bool hasCombDevID;

    private int combDevID_ = 0;

    public bool HasCombDevID {
      get { return hasCombDevID; }
    }

    public int CombDevID {
      get { return combDevID_; }
    }

    public const int CombUnitIDFieldNumber = 2;

    private bool hasCombUnitID;

    private int combUnitID_ = 0;

    public bool HasCombUnitID {
      get { return hasCombUnitID; }
    }

    public int CombUnitID {
      get { return combUnitID_; }
    }

    public const int CombChlIDFieldNumber = 3;

    private bool hasCombChlID;

    private int combChlID_ = 0;

    public bool HasCombChlID {
      get { return hasCombChlID; }
    }

    public int CombChlID {
      get { return combChlID_; }
    }

    /// <summary>
    /// A message missing any has-flag reports false; Builder.IsInitialized forwards this, and
    /// BuildParsed rejects such input. An explicit 0 counts as present.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasCombDevID) return false;
        if (!hasCombUnitID) return false;
        if (!hasCombChlID) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes fields in number order 1, 2, 3, while names come from the alphabetical table:
    /// field_names[1] is CombDevID and field_names[0] is CombChlID. Unset fields are skipped
    /// entirely.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _combMapInfoFieldNames;
      if (hasCombDevID) {
        output.WriteInt32(1, field_names[1], CombDevID);
      }
      if (hasCombUnitID) {
        output.WriteInt32(2, field_names[2], CombUnitID);
      }
      if (hasCombChlID) {
        output.WriteInt32(3, field_names[0], CombChlID);
      }
      // Unknown fields kept from parsing are written after the known ones, so a parse-and-write
      // round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative. Once computed, the value stays
    /// cached on this instance.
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
    /// Sums one tag byte plus the varint for each present field. Example: CombDevID = 300 takes 1 +
    /// 2 = 3 bytes and CombUnitID = 5 takes 2. A negative value is sign-extended to ten varint
    /// bytes, so -1 takes 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCombDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, CombDevID);
      }
      if (hasCombUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CombUnitID);
      }
      if (hasCombChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CombChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges into a new Builder and finishes with BuildParsed, which
    /// checks IsInitialized. Input lacking a required field therefore fails rather than giving a
    /// partial message.
    /// </summary>
    public static CombMapInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static CombMapInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static CombMapInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static CombMapInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static CombMapInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static CombMapInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static CombMapInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static CombMapInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes as one message, so several
    /// messages can follow each other in one stream.
    /// </summary>
    public static CombMapInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static CombMapInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged. The Builder's resultIsReadOnly flag is what stops
    /// further writes to it.
    /// </summary>
    private CombMapInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(CombMapInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CombMapInfo, CombMapInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Marked read-only so the first setter or merge copies the shared default instead of
      /// changing it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(CombMapInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default, a prototype or an already built message).
      /// PrepareBuilder clears it after making a private copy.
      /// </summary>
      private bool resultIsReadOnly;

      private CombMapInfo result;

      /// <summary>
      /// Copy-on-write step that every mutating method calls first. It swaps a shared result for a
      /// new instance and merges the old values in. When the original is the default, MergeFrom
      /// returns at once and the copy stays empty.
      /// </summary>
      private CombMapInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          CombMapInfo original = result;
          result = new CombMapInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CombMapInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is simply shared again. A private one is copied through MergeFrom, so
      /// later edits to either Builder don't reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::CombMapInfo.Descriptor; }
      }

      public override CombMapInfo DefaultInstanceForType {
        get { return CombMapInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared and returns it without copying, so later setters copy first and the
      /// returned message keeps its values. Required fields are not checked here.
      /// </summary>
      public override CombMapInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CombMapInfo) {
          return MergeFrom((CombMapInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CombMapInfo other) {
        // Only fields whose has-flag is set in other overwrite values here; absent ones leave
        // existing values in place.
        if (other == CombMapInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCombDevID) {
          CombDevID = other.CombDevID;
        }
        if (other.HasCombUnitID) {
          CombUnitID = other.CombUnitID;
        }
        if (other.HasCombChlID) {
          CombChlID = other.CombChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. If a field occurs more than
      /// once, the last value wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built from the current unknown fields only when the first unrecognised tag arrives, and
        // stored back once at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Text-style readers report tag 0 plus a name. A known name becomes its wire tag through
          // the parallel tables, e.g. "CombUnitID" at index 2 becomes 16; an unknown name is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_combMapInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _combMapInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is never valid in the binary format.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Catches unknown numbers and known numbers with another wire type. For example,
              // field 1 sent as fixed32 arrives as tag 13 (1 << 3 | 5) and is kept as unknown.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 fills the private field directly, and its return value becomes the
              // has-flag.
              result.hasCombDevID = input.ReadInt32(ref result.combDevID_);
              break;
            }
            case 16: {
              result.hasCombUnitID = input.ReadInt32(ref result.combUnitID_);
              break;
            }
            case 24: {
              result.hasCombChlID = input.ReadInt32(ref result.combChlID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCombDevID {
        get { return result.hasCombDevID; }
      }

      public int CombDevID {
        get { return result.CombDevID; }
        set { SetCombDevID(value); }
      }

      /// <summary>
      /// PrepareBuilder runs first so a shared result is copied before the write. The setter
      /// returns this for chaining.
      /// </summary>
      public Builder SetCombDevID(int value) {
        PrepareBuilder();
        result.hasCombDevID = true;
        result.combDevID_ = value;
        return this;
      }

      /// <summary>
      /// Resets the flag together with the value, so WriteTo then omits the field and IsInitialized
      /// reports false.
      /// </summary>
      public Builder ClearCombDevID() {
        PrepareBuilder();
        result.hasCombDevID = false;
        result.combDevID_ = 0;
        return this;
      }

      public bool HasCombUnitID {
        get { return result.hasCombUnitID; }
      }

      public int CombUnitID {
        get { return result.CombUnitID; }
        set { SetCombUnitID(value); }
      }

      public Builder SetCombUnitID(int value) {
        PrepareBuilder();
        result.hasCombUnitID = true;
        result.combUnitID_ = value;
        return this;
      }

      public Builder ClearCombUnitID() {
        PrepareBuilder();
        result.hasCombUnitID = false;
        result.combUnitID_ = 0;
        return this;
      }

      public bool HasCombChlID {
        get { return result.hasCombChlID; }
      }

      public int CombChlID {
        get { return result.CombChlID; }
        set { SetCombChlID(value); }
      }

      public Builder SetCombChlID(int value) {
        PrepareBuilder();
        result.hasCombChlID = true;
        result.combChlID_ = value;
        return this;
      }

      public Builder ClearCombChlID() {
        PrepareBuilder();
        result.hasCombChlID = false;
        result.combChlID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
