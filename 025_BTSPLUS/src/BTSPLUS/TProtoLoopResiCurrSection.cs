/*
 * Defines the message for one entry of the CurrSections list: three optional floats, CurrUpper,
 * CurrLower and IR, each with its own presence flag, together with the Builder that creates and
 * edits it. A built message never changes. Builder shares its source until the first edit, then
 * works on a private copy, and BuildPartial hands that copy out frozen. Parsing maps wire tags or
 * field names onto the three floats and keeps anything else as unknown fields, which WriteTo
 * writes back after the known fields.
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
  /// Message TProtoLoopResiCurrSection of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoLoopResiCurrSection : pb::GeneratedMessage<TProtoLoopResiCurrSection, TProtoLoopResiCurrSection.Builder>, ProtoInterface {
    private static readonly TProtoLoopResiCurrSection defaultInstance;

    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom. CurrUpper (field 1) therefore sits at
    /// position 1 and CurrLower (field 2) at position 0.
    /// </summary>
    private static readonly string[] _tProtoLoopResiCurrSectionFieldNames;

    /// <summary>
    /// Tags in the same order as the names, all with the 32-bit wire type: 21 = 2&lt;&lt;3|5 for
    /// CurrLower, 13 = 1&lt;&lt;3|5 for CurrUpper, 29 = 3&lt;&lt;3|5 for IR.
    /// </summary>
    private static readonly uint[] _tProtoLoopResiCurrSectionFieldTags;

    static TProtoLoopResiCurrSection() {
      defaultInstance = new TProtoLoopResiCurrSection().MakeReadOnly();
      _tProtoLoopResiCurrSectionFieldNames = new string[] { "CurrLower", "CurrUpper", "IR",  };
      _tProtoLoopResiCurrSectionFieldTags = new uint[] { 21, 13, 29,  };
      // Touches StepInfo.Descriptor so StepInfo's static setup has run before this type's
      // Descriptor or accessor table is read.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoLoopResiCurrSection() { }

    public static TProtoLoopResiCurrSection DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoLoopResiCurrSection DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoLoopResiCurrSection ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoLoopResiCurrSection__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoLoopResiCurrSection, TProtoLoopResiCurrSection.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoLoopResiCurrSection__FieldAccessorTable; }
    }

    public const int CurrUpperFieldNumber = 1;

    private bool hasCurrUpper;

    /// <summary>
    /// 0 when absent; only HasCurrUpper tells an absent value apart from an explicit 0.
    /// </summary>
    private float currUpper_ = 0F;

    public bool HasCurrUpper {
      get { return hasCurrUpper; }
    }

    public float CurrUpper {
      get { return currUpper_; }
    }

    public const int CurrLowerFieldNumber = 2;

    private bool hasCurrLower;

    private float currLower_ = 0F;

    public bool HasCurrLower {
      get { return hasCurrLower; }
    }

    public float CurrLower {
      get { return currLower_; }
    }

    public const int IRFieldNumber = 3;

    private bool hasIR;

    private float iR_ = 0F;

    public bool HasIR {
      get { return hasIR; }
    }

    public float IR {
      get { return iR_; }
    }

    /// <summary>
    /// No field is required, so every instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Computes and caches the size first, then writes the present floats in field order; each
    /// takes one tag byte and four data bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoLoopResiCurrSectionFieldNames;
      if (hasCurrUpper) {
        output.WriteFloat(1, field_names[1], CurrUpper);
      }
      if (hasCurrLower) {
        output.WriteFloat(2, field_names[0], CurrLower);
      }
      if (hasIR) {
        output.WriteFloat(3, field_names[2], IR);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed. It is filled on first use and kept, since a built message
    /// doesn't change.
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
    /// With all three floats present and no unknown fields the total is 3 × (1 + 4) = 15 bytes;
    /// with none it is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCurrUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, CurrUpper);
      }
      if (hasCurrLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, CurrLower);
      }
      if (hasIR) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, IR);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload fills a new Builder from the input and freezes it with BuildParsed.
    /// </summary>
    public static TProtoLoopResiCurrSection ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint byte count before the message and reads only that many bytes.
    /// </summary>
    public static TProtoLoopResiCurrSection ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoLoopResiCurrSection ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze: the type holds no list, and its floats are written only through Builder.
    /// </summary>
    private TProtoLoopResiCurrSection MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoLoopResiCurrSection prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoLoopResiCurrSection, TProtoLoopResiCurrSection.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only so the first edit copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoLoopResiCurrSection cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder; PrepareBuilder copies before any write
      /// in that state.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoLoopResiCurrSection result;

      /// <summary>
      /// Clears the flag before merging the old result into the new one, because MergeFrom calls
      /// PrepareBuilder again. Example: starting from a message with IR = 1.5, SetCurrUpper(2)
      /// first copies IR = 1.5 into a new message, then sets CurrUpper there.
      /// </summary>
      private TProtoLoopResiCurrSection PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoLoopResiCurrSection original = result;
          result = new TProtoLoopResiCurrSection();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoLoopResiCurrSection MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result. An editable one is copied, so the two builders never write into
      /// one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoLoopResiCurrSection.Descriptor; }
      }

      public override TProtoLoopResiCurrSection DefaultInstanceForType {
        get { return TProtoLoopResiCurrSection.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared so the next edit copies, leaving the returned message unchanged.
      /// </summary>
      public override TProtoLoopResiCurrSection BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoLoopResiCurrSection) {
          return MergeFrom((TProtoLoopResiCurrSection) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each float present in other overwrites the value here; absent ones leave it alone. The
      /// reference check against the default skips even the copy.
      /// </summary>
      public override Builder MergeFrom(TProtoLoopResiCurrSection other) {
        if (other == TProtoLoopResiCurrSection.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCurrUpper) {
          CurrUpper = other.CurrUpper;
        }
        if (other.HasCurrLower) {
          CurrLower = other.CurrLower;
        }
        if (other.HasIR) {
          IR = other.IR;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an enclosing group closes. The three known float tags
      /// set their fields, and a repeated tag keeps the last value. Everything else is stored as
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field arriving with tag 0 is looked up in the sorted names; for example "IR"
          // is at position 2 and becomes tag 29.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoLoopResiCurrSectionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoLoopResiCurrSectionFieldTags[field_ordinal];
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
              // Tag 0 without a name is invalid, so parsing throws.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: saves the unknown fields and returns.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unknown numbers, and known numbers with a different wire type, are kept rather
              // than rejected.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat stores into the field and returns whether it read a value, which becomes
              // the presence flag.
              result.hasCurrUpper = input.ReadFloat(ref result.currUpper_);
              break;
            }
            case 21: {
              result.hasCurrLower = input.ReadFloat(ref result.currLower_);
              break;
            }
            case 29: {
              result.hasIR = input.ReadFloat(ref result.iR_);
              break;
            }
          }
        }

        // Saves the unknown fields gathered during this call.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCurrUpper {
        get { return result.hasCurrUpper; }
      }

      public float CurrUpper {
        get { return result.CurrUpper; }
        set { SetCurrUpper(value); }
      }

      /// <summary>
      /// Sets presence too, so an explicit 0 is still written.
      /// </summary>
      public Builder SetCurrUpper(float value) {
        PrepareBuilder();
        result.hasCurrUpper = true;
        result.currUpper_ = value;
        return this;
      }

      /// <summary>
      /// Back to 0 and absent, so field 1 is left out when written.
      /// </summary>
      public Builder ClearCurrUpper() {
        PrepareBuilder();
        result.hasCurrUpper = false;
        result.currUpper_ = 0F;
        return this;
      }

      public bool HasCurrLower {
        get { return result.hasCurrLower; }
      }

      public float CurrLower {
        get { return result.CurrLower; }
        set { SetCurrLower(value); }
      }

      /// <summary>
      /// Marks field 2 present, so it is written even when the value is 0.
      /// </summary>
      public Builder SetCurrLower(float value) {
        PrepareBuilder();
        result.hasCurrLower = true;
        result.currLower_ = value;
        return this;
      }

      public Builder ClearCurrLower() {
        PrepareBuilder();
        result.hasCurrLower = false;
        result.currLower_ = 0F;
        return this;
      }

      public bool HasIR {
        get { return result.hasIR; }
      }

      public float IR {
        get { return result.IR; }
        set { SetIR(value); }
      }

      /// <summary>
      /// Marks field 3 present along with the value.
      /// </summary>
      public Builder SetIR(float value) {
        PrepareBuilder();
        result.hasIR = true;
        result.iR_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and resets to 0, so IR is omitted on output and reads as 0.
      /// </summary>
      public Builder ClearIR() {
        PrepareBuilder();
        result.hasIR = false;
        result.iR_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
