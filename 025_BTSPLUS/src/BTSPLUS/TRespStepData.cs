/*
 * Defines an immutable protocol buffer message with two optional byte-string fields, Guid (field
 * 1) and StepGuid (field 2), and a Builder to fill it. Input flows through a Builder's MergeFrom
 * and then BuildParsed. Output flows through WriteTo after the size is memoized. Each field has
 * its own presence flag, so an empty byte string that was set is still written and an unset one is
 * left out. The Builder shares a frozen instance until its first change and then copies it, so
 * built messages never change. The descriptor comes from the StepInfo holder.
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
  /// Message TRespStepData of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStepData : pb::GeneratedMessage<TRespStepData, TRespStepData.Builder>, ProtoInterface {
    /// <summary>
    /// Shared message with both fields empty and both flags false. New Builders start from it, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly TRespStepData defaultInstance;

    /// <summary>
    /// "Guid" sorts before "StepGuid" in ordinal order, as the binary search in MergeFrom needs.
    /// The tags array keeps each tag at its name's index.
    /// </summary>
    private static readonly string[] _tRespStepDataFieldNames;

    /// <summary>
    /// 10 = 1 &lt;&lt; 3 | 2 and 18 = 2 &lt;&lt; 3 | 2, where wire type 2 means length-delimited
    /// bytes.
    /// </summary>
    private static readonly uint[] _tRespStepDataFieldTags;

    static TRespStepData() {
      defaultInstance = new TRespStepData().MakeReadOnly();
      _tRespStepDataFieldNames = new string[] { "Guid", "StepGuid",  };
      _tRespStepDataFieldTags = new uint[] { 10, 18,  };
      // Reading StepInfo.Descriptor runs that holder's static initialization before the descriptor
      // fields below are read. The result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TRespStepData() { }

    public static TRespStepData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStepData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStepData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TRespStepData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStepData, TRespStepData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TRespStepData__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    /// <summary>
    /// Presence flag for field 1. Output depends on this flag, not on whether the bytes are empty.
    /// </summary>
    private bool hasGuid;

    /// <summary>
    /// Starts as ByteString.Empty rather than null, so Guid never returns null. A ByteString's
    /// contents cannot change, so copies can share the reference.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StepGuidFieldNumber = 2;

    private bool hasStepGuid;

    private pb::ByteString stepGuid_ = pb::ByteString.Empty;

    public bool HasStepGuid {
      get { return hasStepGuid; }
    }

    public pb::ByteString StepGuid {
      get { return stepGuid_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Memoizes the size, then writes field 1 and field 2, each only if present, followed by any
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespStepDataFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      if (hasStepGuid) {
        output.WriteBytes(2, field_names[1], StepGuid);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The value is never reset, which holds because a
    /// frozen instance is not changed.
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
    /// Each present field costs 1 tag byte, a varint length and its bytes. Example: a 16-byte Guid
    /// gives 1 + 1 + 16 = 18, and adding a 16-byte StepGuid makes 36. A field that is set but empty
    /// still costs 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasStepGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, StepGuid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload uses a fresh Builder, merges the whole input and calls BuildParsed.
    /// Malformed input surfaces as the exception thrown during the merge.
    /// </summary>
    public static TRespStepData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStepData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStepData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStepData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStepData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStepData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespStepData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStepData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and parses only that many bytes, so several messages can share
    /// one stream.
    /// </summary>
    public static TRespStepData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespStepData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Both fields hold ByteStrings, whose contents cannot change, so there is nothing to freeze.
    /// </summary>
    private TRespStepData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, so this message is left as it
    /// is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespStepData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStepData, TRespStepData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default, marked read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespStepData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared. Every setter and clearer must pass through PrepareBuilder
      /// while this is true.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespStepData result;

      /// <summary>
      /// Copy-on-write step: swaps in a fresh instance and copies the old fields into it. The flag
      /// is cleared first, so the nested PrepareBuilder call inside MergeFrom does nothing.
      /// </summary>
      private TRespStepData PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStepData original = result;
          result = new TRespStepData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespStepData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default without altering the previous result, which may already
      /// have been handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone. A writable one is copied, so the two Builders
      /// never alias one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespStepData.Descriptor; }
      }

      public override TRespStepData DefaultInstanceForType {
        get { return TRespStepData.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current result. A later change on this Builder copies it first, so
      /// the returned message keeps its values.
      /// </summary>
      public override TRespStepData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStepData) {
          return MergeFrom((TRespStepData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field is copied only when the source has it, and through its setter, so the null
      /// check and PrepareBuilder run for each field. Fields unset in the source keep their values
      /// here.
      /// </summary>
      public override Builder MergeFrom(TRespStepData other) {
        if (other == TRespStepData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasStepGuid) {
          StepGuid = other.StepGuid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. A named tag
      /// of 0 is mapped through the two tables. Unrecognized names and tags go into a lazily
      /// created unknown-field set, which is stored back before returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStepDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStepDataFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            case 10: {
              // Reads a length-prefixed byte string into Guid and sets its flag. A later tag 10
              // replaces this value.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              // Same for StepGuid under tag 18; the last occurrence wins.
              result.hasStepGuid = input.ReadBytes(ref result.stepGuid_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the Builder
      /// unchanged. The copy is made before either field is touched, so a shared instance is never
      /// altered.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and restores the empty value, so Guid is left out of the output again.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasStepGuid {
        get { return result.hasStepGuid; }
      }

      public pb::ByteString StepGuid {
        get { return result.StepGuid; }
        set { SetStepGuid(value); }
      }

      /// <summary>
      /// Null is rejected first; the copy is then made before the field is written, as in SetGuid.
      /// </summary>
      public Builder SetStepGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepGuid = true;
        result.stepGuid_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and restores the empty value, so StepGuid is no longer written.
      /// </summary>
      public Builder ClearStepGuid() {
        PrepareBuilder();
        result.hasStepGuid = false;
        result.stepGuid_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
