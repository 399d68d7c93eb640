/*
 * Holds two optional single-precision values, Volt and Press, as an immutable protocol-buffer
 * message with a mutable Builder. The static ParseFrom overloads fill a fresh Builder from bytes
 * or a stream and then freeze the result. WriteTo emits only the fields whose presence flags are
 * set, followed by any unknown fields kept from parsing. The Builder shares a read-only instance
 * until its first change and then copies it, so built messages never change. Both fields use the
 * fixed 4-byte float encoding, which makes the serialized size a plain sum.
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
  /// Message TIdleVoltPress of GlobalPrt.proto (BTSPLUS.GlobalPrt), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TIdleVoltPress : pb::GeneratedMessage<TIdleVoltPress, TIdleVoltPress.Builder>, ProtoInterface {
    private static readonly TIdleVoltPress defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sort order for the parser's binary search, so Press comes before
    /// Volt even though Volt has field number 1. This is why the writer uses index 1 for Volt and
    /// index 0 for Press.
    /// </summary>
    private static readonly string[] _tIdleVoltPressFieldNames;

    /// <summary>
    /// Tags run parallel to the name table, each being the field number times 8 plus wire type 5
    /// for 32-bit floats: Press 2*8+5=21, Volt 1*8+5=13.
    /// </summary>
    private static readonly uint[] _tIdleVoltPressFieldTags;

    static TIdleVoltPress() {
      defaultInstance = new TIdleVoltPress().MakeReadOnly();
      _tIdleVoltPressFieldNames = new string[] { "Press", "Volt",  };
      _tIdleVoltPressFieldTags = new uint[] { 21, 13,  };
      // Reading GlobalPrt.Descriptor makes sure that class's static initialization has run before
      // the descriptor and accessor table are used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.GlobalPrt.Descriptor, null);
    }

    private TIdleVoltPress() { }

    public static TIdleVoltPress DefaultInstance {
      get { return defaultInstance; }
    }

    public override TIdleVoltPress DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TIdleVoltPress ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TIdleVoltPress__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TIdleVoltPress, TIdleVoltPress.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TIdleVoltPress__FieldAccessorTable; }
    }

    public const int VoltFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so a Volt of 0 that was set is still written,
    /// while an unset one is left out.
    /// </summary>
    private bool hasVolt;

    private float volt_ = 0F;

    public bool HasVolt {
      get { return hasVolt; }
    }

    public float Volt {
      get { return volt_; }
    }

    public const int PressFieldNumber = 2;

    private bool hasPress;

    private float press_ = 0F;

    public bool HasPress {
      get { return hasPress; }
    }

    public float Press {
      get { return press_; }
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so every instance counts as initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tIdleVoltPressFieldNames;
      if (hasVolt) {
        // field_names[1] is Volt because the name table is sorted by name, not ordered by field
        // number.
        output.WriteFloat(1, field_names[1], Volt);
      }
      if (hasPress) {
        output.WriteFloat(2, field_names[0], Press);
      }
      // Unknown fields kept from parsing are written back last, so they survive a read followed by
      // a rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Each set float costs one tag byte plus four data bytes. With both fields set and no unknown
    /// fields the size is 5 + 5 = 10; with neither set it is just the size of the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Volt);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Press);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TIdleVoltPress ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges into a fresh Builder and calls BuildParsed, so the result
      // is frozen; malformed input surfaces as an exception.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TIdleVoltPress ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TIdleVoltPress ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TIdleVoltPress ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TIdleVoltPress ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TIdleVoltPress ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TIdleVoltPress ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TIdleVoltPress ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TIdleVoltPress ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so messages can be read one
      // after another from a stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TIdleVoltPress ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There are no list fields to freeze, so this only returns the instance; immutability rests on
    /// the Builder's resultIsReadOnly flag.
    /// </summary>
    private TIdleVoltPress MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TIdleVoltPress prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TIdleVoltPress, TIdleVoltPress.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TIdleVoltPress cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TIdleVoltPress result;

      /// <summary>
      /// Copy on write: the first change swaps in a fresh instance and merges the shared one into
      /// it. The flag is cleared before MergeFrom, because MergeFrom calls PrepareBuilder again and
      /// would otherwise copy again without end.
      /// </summary>
      private TIdleVoltPress PrepareBuilder() {
        if (resultIsReadOnly) {
          TIdleVoltPress original = result;
          result = new TIdleVoltPress();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TIdleVoltPress MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops both values and the unknown fields by going back to the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a result being changed is copied, so the two builders
      /// stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TIdleVoltPress.Descriptor; }
      }

      public override TIdleVoltPress DefaultInstanceForType {
        get { return TIdleVoltPress.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current result. Because of the flag, the next change on this
      /// Builder copies first and the returned message stays unchanged.
      /// </summary>
      public override TIdleVoltPress BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TIdleVoltPress) {
          return MergeFrom((TIdleVoltPress) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TIdleVoltPress other) {
        // Reference comparison: merging the empty default changes nothing and skips the copy.
        if (other == TIdleVoltPress.DefaultInstance) return this;
        PrepareBuilder();
        // A field set in other overwrites this one, and an unset one leaves it alone. Merging Volt
        // 3.3 into a builder holding Volt 1.0 and Press 2.0 gives Volt 3.3 and Press 2.0.
        if (other.HasVolt) {
          Volt = other.Volt;
        }
        if (other.HasPress) {
          Press = other.Press;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group.
      /// Unrecognised tags go to a lazily created unknown-field set seeded with the existing
      /// unknown fields, which is stored only on the way out.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input gives tag 0 with a field name, which is mapped to its tag through the
          // sorted tables or kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tIdleVoltPressFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tIdleVoltPressFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Reached only for tag 0 without a name, which is not a valid tag.
            case 0: {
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
            // Only 13 and 21 count as known; the same field numbers sent with another wire type
            // fall to default and are kept as unknown fields.
            case 13: {
              // ReadFloat reports whether a value was read, and that becomes the presence flag.
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
            case 21: {
              result.hasPress = input.ReadFloat(ref result.press_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVolt {
        get { return result.hasVolt; }
      }

      public float Volt {
        get { return result.Volt; }
        set { SetVolt(value); }
      }

      /// <summary>
      /// Marks Volt present even when the value is 0 or NaN, so it will be written.
      /// </summary>
      public Builder SetVolt(float value) {
        PrepareBuilder();
        result.hasVolt = true;
        result.volt_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so Volt reads 0 and is no longer written.
      /// </summary>
      public Builder ClearVolt() {
        PrepareBuilder();
        result.hasVolt = false;
        result.volt_ = 0F;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }

      public float Press {
        get { return result.Press; }
        set { SetPress(value); }
      }

      /// <summary>
      /// Marks Press present whatever the value, so it will be written.
      /// </summary>
      public Builder SetPress(float value) {
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }

      /// <summary>
      /// Resets only Press; Volt and unknown fields stay as they are.
      /// </summary>
      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
