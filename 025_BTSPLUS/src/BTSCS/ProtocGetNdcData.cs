/*
 * Holds int32 DevType, DevID and UnitID (numbers 1 to 3), a string NdcFileName (number 4) and an
 * unsigned 64-bit StartPos (number 5) as one immutable message. Values are set through the nested
 * Builder, which shares a read-only instance until its first change and then works on a private
 * copy created by PrepareBuilder. BuildPartial hands that copy out as read-only. Reading goes from
 * ParseFrom to Builder.MergeFrom, which maps tags 8, 16, 24, 34 and 40 to fields and keeps any
 * other tag as an unknown field. WriteTo emits only the set fields, then the unknown ones.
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
  /// Message ProtocGetNdcData of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetNdcData : pb::GeneratedMessage<ProtocGetNdcData, ProtocGetNdcData.Builder>, ProtoInterface {
    /// <summary>
    /// Common empty message; builders begin with it, and MergeFrom returns early when given this
    /// exact instance.
    /// </summary>
    private static readonly ProtocGetNdcData defaultInstance;

    /// <summary>
    /// In ordinal order, which the binary search in MergeFrom requires: 'D' &lt; 'N' &lt; 'S' &lt;
    /// 'U', and "DevID" precedes "DevType" because 'I' &lt; 'T'. Any added name must keep this
    /// order, with its tag placed at the same index.
    /// </summary>
    private static readonly string[] _protocGetNdcDataFieldNames;

    /// <summary>
    /// NdcFileName is field 4, length-delimited (wire type 2), giving 4 &lt;&lt; 3 | 2 = 34.
    /// StartPos is field 5 as a varint, giving 5 &lt;&lt; 3 = 40.
    /// </summary>
    private static readonly uint[] _protocGetNdcDataFieldTags;

    static ProtocGetNdcData() {
      defaultInstance = new ProtocGetNdcData().MakeReadOnly();
      _protocGetNdcDataFieldNames = new string[] { "DevID", "DevType", "NdcFileName", "StartPos", "UnitID",  };
      _protocGetNdcDataFieldTags = new uint[] { 16, 8, 34, 40, 24,  };
      // Reading ProtocCmd.Descriptor triggers that class's static initialization, which Descriptor
      // and InternalFieldAccessors depend on. The comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from this class and its Builder.
    /// </summary>
    private ProtocGetNdcData() { }

    public static ProtocGetNdcData DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetNdcData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetNdcData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocGetNdcData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetNdcData, ProtocGetNdcData.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocGetNdcData__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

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

    /// <summary>
    /// Must match tag 34 in MergeFrom and the number passed to WriteString and ComputeStringSize.
    /// </summary>
    public const int NdcFileNameFieldNumber = 4;

    private bool hasNdcFileName;

    private string ndcFileName_ = "";

    public bool HasNdcFileName {
      get { return hasNdcFileName; }
    }

    public string NdcFileName {
      get { return ndcFileName_; }
    }

    /// <summary>
    /// Must match tag 40 in MergeFrom and the number used by WriteUInt64 and ComputeUInt64Size.
    /// </summary>
    public const int StartPosFieldNumber = 5;

    private bool hasStartPos;

    /// <summary>
    /// Unsigned, so the full 64-bit range is available and no value is sign-extended on the wire.
    /// </summary>
    private ulong startPos_ = 0UL;

    public bool HasStartPos {
      get { return hasStartPos; }
    }

    /// <summary>
    /// ulong is not a CLS type, so the property is marked as not CLS-compliant.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong StartPos {
      get { return startPos_; }
    }

    /// <summary>
    /// No field is required, so a message with nothing set still passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called to cache the size in memoizedSerializedSize before anything is written.
      CalcSerializedSize();
      string[] field_names = _protocGetNdcDataFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        // The names come from the sorted array: UnitID is index 4, NdcFileName 2, StartPos 3.
        output.WriteInt32(3, field_names[4], UnitID);
      }
      if (hasNdcFileName) {
        output.WriteString(4, field_names[2], NdcFileName);
      }
      if (hasStartPos) {
        // Written as an unsigned varint, so small positions need few bytes.
        output.WriteUInt64(5, field_names[3], StartPos);
      }
      // Unknown fields captured while parsing are written after the known ones, so they are not
      // lost on a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 until the first size computation; never cleared afterwards, so the message must not
    /// change once it has been measured.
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
    /// Sums the tag size and value size of each set field plus the unknown fields. Example: a
    /// five-byte NdcFileName and StartPos 1000 give (1 + 1 + 5) + (1 + 2) = 10 bytes. StartPos at
    /// ulong's maximum needs a ten-byte varint, 11 bytes with its tag.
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
      if (hasNdcFileName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, NdcFileName);
      }
      if (hasStartPos) {
        size += pb::CodedOutputStream.ComputeUInt64Size(5, StartPos);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload builds a fresh Builder, merges the input and returns BuildParsed;
    /// overloads with a registry pass it along.
    /// </summary>
    public static ProtocGetNdcData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetNdcData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetNdcData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetNdcData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetNdcData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetNdcData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetNdcData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetNdcData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length and then only that many bytes, so several messages can share one
    /// stream.
    /// </summary>
    public static ProtocGetNdcData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocGetNdcData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Does nothing to the object; the Builder's resultIsReadOnly flag alone marks it as no longer
    /// writable.
    /// </summary>
    private ProtocGetNdcData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this message until its first setter call, which copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocGetNdcData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetNdcData, ProtocGetNdcData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Keeps a reference to cloneFrom without copying. The flag below makes PrepareBuilder copy
      /// before the first write, so cloneFrom is never altered.
      /// </summary>
      internal Builder(ProtocGetNdcData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or already built; any write must first go through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocGetNdcData result;

      /// <summary>
      /// Replaces a shared result with a fresh instance and merges the old values into it. Clearing
      /// the flag first stops the PrepareBuilder call inside MergeFrom from copying again. An
      /// original equal to DefaultInstance copies nothing, since the fresh instance already holds
      /// the defaults.
      /// </summary>
      private ProtocGetNdcData PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetNdcData original = result;
          result = new ProtocGetNdcData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetNdcData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Switches back to DefaultInstance rather than resetting fields, so messages already built
      /// keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result may be shared. A private one is merged into a new builder so that edits
      /// to either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocGetNdcData.Descriptor; }
      }

      public override ProtocGetNdcData DefaultInstanceForType {
        get { return ProtocGetNdcData.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. The next change copies it, so the returned message
      /// keeps, for example, its StartPos even if the builder later sets a new one.
      /// </summary>
      public override ProtocGetNdcData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Field-by-field merging is done only for ProtocGetNdcData; other message types are handed
      /// to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocGetNdcData) {
          return MergeFrom((ProtocGetNdcData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies each field set in other, overwriting the builder's value, and leaves the others.
      /// Example: a builder with StartPos 500, merged with a message that explicitly holds StartPos
      /// 0, ends with StartPos 0. Merged with one that lacks StartPos, it keeps 500. Unknown fields
      /// are combined.
      /// </summary>
      public override Builder MergeFrom(ProtocGetNdcData other) {
        if (other == ProtocGetNdcData.DefaultInstance) return this;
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
        if (other.HasNdcFileName) {
          NdcFileName = other.NdcFileName;
        }
        if (other.HasStartPos) {
          StartPos = other.StartPos;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input is exhausted, storing known fields directly into result, which
      /// PrepareBuilder made private at the top. A repeated tag overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input reports tag 0 with a field name. A match in the sorted array yields
          // the tag; for example, "StartPos" at index 3 becomes 40.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetNdcDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetNdcDataFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is kept as an unknown field and the loop continues with the
              // next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name cannot be a field and stops parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a group inside another.
              // Unknown fields gathered so far are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Started from the existing unknown fields on first use, so fields from earlier
              // merges stay.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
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
              // ReadString decodes the length-delimited UTF-8 bytes of tag 34 into ndcFileName_
              // and reports whether the field was present.
              result.hasNdcFileName = input.ReadString(ref result.ndcFileName_);
              break;
            }
            case 40: {
              // ReadUInt64 reads the varint of tag 40 as unsigned, so values above long.MaxValue
              // keep their full range.
              result.hasStartPos = input.ReadUInt64(ref result.startPos_);
              break;
            }
          }
        }

        // Unknown fields are stored once, after the loop ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Once set, DevType is written even when 0, taking two bytes: tag 8 and value 0.
      /// </summary>
      public Builder SetDevType(int value) {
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

      public bool HasNdcFileName {
        get { return result.hasNdcFileName; }
      }

      public string NdcFileName {
        get { return result.NdcFileName; }
        set { SetNdcFileName(value); }
      }

      /// <summary>
      /// Throws on null before PrepareBuilder runs, so a rejected name leaves the builder
      /// untouched.
      /// </summary>
      public Builder SetNdcFileName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNdcFileName = true;
        result.ndcFileName_ = value;
        return this;
      }

      /// <summary>
      /// Drops the flag and restores the default text, so no NdcFileName is written.
      /// </summary>
      public Builder ClearNdcFileName() {
        PrepareBuilder();
        result.hasNdcFileName = false;
        result.ndcFileName_ = "";
        return this;
      }

      public bool HasStartPos {
        get { return result.hasStartPos; }
      }

      [global::System.CLSCompliant(false)]
      public ulong StartPos {
        get { return result.StartPos; }
        set { SetStartPos(value); }
      }

      /// <summary>
      /// Marks StartPos present even for 0, so it is then written as two bytes: tag 40 and value 0.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetStartPos(ulong value) {
        PrepareBuilder();
        result.hasStartPos = true;
        result.startPos_ = value;
        return this;
      }

      /// <summary>
      /// Resets StartPos to 0UL and clears its flag, so the field is left out of the output.
      /// </summary>
      public Builder ClearStartPos() {
        PrepareBuilder();
        result.hasStartPos = false;
        result.startPos_ = 0UL;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
