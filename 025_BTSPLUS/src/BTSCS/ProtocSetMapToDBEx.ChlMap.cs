/*
 * Holds one channel-map record of five optional int32 values (UnitID, ChlID, AuxChlID, RealChlID,
 * ChlType), nested as ProtocSetMapToDBEx.Types.ChlMap, and converts it to and from the protocol
 * buffer wire format. A built message is not changed afterwards; all changes go through the nested
 * Builder. The Builder shares a read-only instance until the first setter or merge, then copies it
 * into a private one. The static ParseFrom methods create a Builder, feed the input through its
 * MergeFrom tag loop and return the built message. WriteTo and SerializedSize emit only fields
 * whose has-flag is set, followed by any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  public sealed partial class ProtocSetMapToDBEx {
    public static partial class Types {
      /// <summary>
      /// Message ChlMap of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
      /// the callers use, with their types, numbered as the descriptor in that holder records them.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class ChlMap : pb::GeneratedMessage<ChlMap, ChlMap.Builder> {
        /// <summary>
        /// Shared empty message. New Builders start from it, MergeFrom treats a reference to it as
        /// having nothing to copy, and the parent message's parser passes it to ReadMessageArray as
        /// the prototype for each list element.
        /// </summary>
        private static readonly ChlMap defaultInstance;

        /// <summary>
        /// Field names kept in ordinal sort order so the parser's Array.BinarySearch finds them.
        /// WriteTo picks names by this sorted position, which is why UnitID uses index 4.
        /// </summary>
        private static readonly string[] _chlMapFieldNames;

        /// <summary>
        /// Wire tags in the same order as _chlMapFieldNames. Each tag is the field number shifted
        /// left three bits with varint wire type 0, so AuxChlID, field 3, gives 3 &lt;&lt; 3 = 24.
        /// Reordering one array without the other maps a name to the wrong field.
        /// </summary>
        private static readonly uint[] _chlMapFieldTags;

        static ChlMap() {
          defaultInstance = new ChlMap().MakeReadOnly();
          _chlMapFieldNames = new string[] { "AuxChlID", "ChlID", "ChlType", "RealChlID", "UnitID",  };
          _chlMapFieldTags = new uint[] { 24, 16, 40, 32, 8,  };
          // Reads ProtocCmd.Descriptor only to make that class finish its static initialization
          // before any descriptor of this type is requested; the comparison result is discarded.
          object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
        }

        /// <summary>
        /// Private, so instances come only from the static initializer and from
        /// Builder.PrepareBuilder.
        /// </summary>
        private ChlMap() { }

        public static ChlMap DefaultInstance {
          get { return defaultInstance; }
        }

        public override ChlMap DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override ChlMap ThisMessage {
          get { return this; }
        }

        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<ChlMap, ChlMap.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable; }
        }

        public const int UnitIDFieldNumber = 1;

        /// <summary>
        /// Tells an explicitly set 0 apart from an unset field, since both read back as 0 from
        /// UnitID; only a set flag makes the field go on the wire.
        /// </summary>
        private bool hasUnitID;

        private int unitID_ = 0;

        public bool HasUnitID {
          get { return hasUnitID; }
        }

        public int UnitID {
          get { return unitID_; }
        }

        public const int ChlIDFieldNumber = 2;

        private bool hasChlID;

        private int chlID_ = 0;

        public bool HasChlID {
          get { return hasChlID; }
        }

        public int ChlID {
          get { return chlID_; }
        }

        public const int AuxChlIDFieldNumber = 3;

        private bool hasAuxChlID;

        private int auxChlID_ = 0;

        public bool HasAuxChlID {
          get { return hasAuxChlID; }
        }

        public int AuxChlID {
          get { return auxChlID_; }
        }

        public const int RealChlIDFieldNumber = 4;

        private bool hasRealChlID;

        private int realChlID_ = 0;

        public bool HasRealChlID {
          get { return hasRealChlID; }
        }

        public int RealChlID {
          get { return realChlID_; }
        }

        public const int ChlTypeFieldNumber = 5;

        private bool hasChlType;

        private int chlType_ = 0;

        public bool HasChlType {
          get { return hasChlType; }
        }

        public int ChlType {
          get { return chlType_; }
        }

        /// <summary>
        /// No field is required, so this returns true unconditionally.
        /// </summary>
        public override bool IsInitialized {
          get {
            return true;
          }
        }

        /// <summary>
        /// Fills the size cache first, then writes fields in field-number order 1 to 5, each only
        /// if its has-flag is set. An unset field costs no bytes, while a field explicitly set to 0
        /// is still written.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _chlMapFieldNames;
          if (hasUnitID) {
            output.WriteInt32(1, field_names[4], UnitID);
          }
          if (hasChlID) {
            output.WriteInt32(2, field_names[1], ChlID);
          }
          if (hasAuxChlID) {
            output.WriteInt32(3, field_names[0], AuxChlID);
          }
          if (hasRealChlID) {
            output.WriteInt32(4, field_names[3], RealChlID);
          }
          if (hasChlType) {
            output.WriteInt32(5, field_names[2], ChlType);
          }
          UnknownFields.WriteTo(output);
        }

        /// <summary>
        /// -1 means not yet computed. The first size request fills it and nothing here resets it.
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
        /// Sums the tag-plus-varint size of each set field and the unknown fields, then caches the
        /// total. Example: with only UnitID = 5 set, 1 tag byte + 1 value byte = 2. A negative
        /// value such as UnitID = -1 takes a ten-byte varint, giving 11.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasUnitID) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
          }
          if (hasChlID) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, ChlID);
          }
          if (hasAuxChlID) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, AuxChlID);
          }
          if (hasRealChlID) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, RealChlID);
          }
          if (hasChlType) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, ChlType);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }

        /// <summary>
        /// Each ParseFrom overload starts from an empty Builder, merges the whole input through
        /// MergeFrom and returns the built message. The overloads differ only in input source and
        /// in whether an extension registry is passed on.
        /// </summary>
        public static ChlMap ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }

        public static ChlMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }

        public static ChlMap ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }

        public static ChlMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }

        public static ChlMap ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }

        public static ChlMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }

        public static ChlMap ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }

        public static ChlMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }

        /// <summary>
        /// The delimited variants read a length prefix first, so several messages can be read one
        /// after another from one stream.
        /// </summary>
        public static ChlMap ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }

        public static ChlMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// There is no collection to freeze here, since all fields are scalars, so the same
        /// instance is returned.
        /// </summary>
        private ChlMap MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }

        /// <summary>
        /// The Builder shares this instance and copies it only when a setter or merge runs.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }

        public override Builder CreateBuilderForType() { return new Builder(); }

        public static Builder CreateBuilder(ChlMap prototype) {
          return new Builder(prototype);
        }

        #region Builder
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<ChlMap, ChlMap.Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }

          /// <summary>
          /// Starts on the shared default instance marked read-only, so an unused Builder allocates
          /// no message.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }

          internal Builder(ChlMap cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          /// <summary>
          /// True while result may be shared: the default instance, a prototype passed in, or a
          /// message already returned by BuildPartial. PrepareBuilder must copy it before any
          /// write.
          /// </summary>
          private bool resultIsReadOnly;

          private ChlMap result;

          /// <summary>
          /// Copy-on-write step that every mutator calls first. When result is shared, it swaps in
          /// a fresh ChlMap and merges the old values into it. resultIsReadOnly is cleared before
          /// MergeFrom because MergeFrom calls PrepareBuilder itself, which would otherwise recurse
          /// without end.
          /// </summary>
          private ChlMap PrepareBuilder() {
            if (resultIsReadOnly) {
              ChlMap original = result;
              result = new ChlMap();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          protected override ChlMap MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Returns to the shared default without allocating; a message built earlier keeps its
          /// values.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A read-only result can be shared by the clone. A private one is copied through
          /// MergeFrom so the two Builders never write into the same instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Descriptor; }
          }

          public override ChlMap DefaultInstanceForType {
            get { return ChlMap.DefaultInstance; }
          }

          /// <summary>
          /// Hands out result and marks it shared, so the next setter on this Builder copies first
          /// and the returned message stays as it is.
          /// </summary>
          public override ChlMap BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          /// <summary>
          /// Messages of this type take the typed merge below; any other message goes to the base
          /// class merge.
          /// </summary>
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is ChlMap) {
              return MergeFrom((ChlMap) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// Copies only fields whose has-flag is set in other, overwriting this Builder's values;
          /// a field unset in other keeps its current value. Unknown fields are merged too. Passing
          /// the default instance returns at once by reference comparison.
          /// </summary>
          public override Builder MergeFrom(ChlMap other) {
            if (other == ChlMap.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasUnitID) {
              UnitID = other.UnitID;
            }
            if (other.HasChlID) {
              ChlID = other.ChlID;
            }
            if (other.HasAuxChlID) {
              AuxChlID = other.AuxChlID;
            }
            if (other.HasRealChlID) {
              RealChlID = other.RealChlID;
            }
            if (other.HasChlType) {
              ChlType = other.ChlType;
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Reads tags until ReadTag reports end of input. A repeated occurrence of a field
          /// overwrites the earlier one, so the last value wins. Example: bytes 08 05 08 07 leave
          /// UnitID = 7.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            // Created only when the first unknown field appears, seeded with the unknown fields
            // already held, and stored back on every return path.
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Input that names fields instead of giving numeric tags reports tag 0 with a name.
              // The name is looked up in the sorted names and replaced by its tag; an unknown name
              // is kept as an unknown field and the loop moves on.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_chlMapFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _chlMapFieldTags[field_ordinal];
                else {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Tag 0 without a name is not a valid field, so parsing stops with an exception.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag closes this message when it sits inside a group, so the loop
                  // returns early after saving unknown fields.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    if (unknownFields != null) {
                      this.UnknownFields = unknownFields.Build();
                    }
                    return this;
                  }
                  // Any other tag, such as an unlisted field number, is kept as an unknown field
                  // so WriteTo emits it again.
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  break;
                }
                // Tag 8 is field 1 with varint type. ReadInt32 stores the value in place, and its
                // returned flag becomes hasUnitID.
                case 8: {
                  result.hasUnitID = input.ReadInt32(ref result.unitID_);
                  break;
                }
                case 16: {
                  result.hasChlID = input.ReadInt32(ref result.chlID_);
                  break;
                }
                case 24: {
                  result.hasAuxChlID = input.ReadInt32(ref result.auxChlID_);
                  break;
                }
                case 32: {
                  result.hasRealChlID = input.ReadInt32(ref result.realChlID_);
                  break;
                }
                case 40: {
                  result.hasChlType = input.ReadInt32(ref result.chlType_);
                  break;
                }
              }
            }

            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }

          /// <summary>
          /// Builder getters read result directly without PrepareBuilder, so reading never forces a
          /// copy.
          /// </summary>
          public bool HasUnitID {
            get { return result.hasUnitID; }
          }

          public int UnitID {
            get { return result.UnitID; }
            set { SetUnitID(value); }
          }

          /// <summary>
          /// Copies a shared result first, then sets value and flag together; it returns the
          /// Builder so calls can be chained.
          /// </summary>
          public Builder SetUnitID(int value) {
            PrepareBuilder();
            result.hasUnitID = true;
            result.unitID_ = value;
            return this;
          }

          /// <summary>
          /// Resets the value to 0 and clears the flag, so WriteTo leaves the field out again.
          /// </summary>
          public Builder ClearUnitID() {
            PrepareBuilder();
            result.hasUnitID = false;
            result.unitID_ = 0;
            return this;
          }

          public bool HasChlID {
            get { return result.hasChlID; }
          }

          public int ChlID {
            get { return result.ChlID; }
            set { SetChlID(value); }
          }

          public Builder SetChlID(int value) {
            PrepareBuilder();
            result.hasChlID = true;
            result.chlID_ = value;
            return this;
          }

          public Builder ClearChlID() {
            PrepareBuilder();
            result.hasChlID = false;
            result.chlID_ = 0;
            return this;
          }

          public bool HasAuxChlID {
            get { return result.hasAuxChlID; }
          }

          public int AuxChlID {
            get { return result.AuxChlID; }
            set { SetAuxChlID(value); }
          }

          public Builder SetAuxChlID(int value) {
            PrepareBuilder();
            result.hasAuxChlID = true;
            result.auxChlID_ = value;
            return this;
          }

          public Builder ClearAuxChlID() {
            PrepareBuilder();
            result.hasAuxChlID = false;
            result.auxChlID_ = 0;
            return this;
          }

          public bool HasRealChlID {
            get { return result.hasRealChlID; }
          }

          public int RealChlID {
            get { return result.RealChlID; }
            set { SetRealChlID(value); }
          }

          public Builder SetRealChlID(int value) {
            PrepareBuilder();
            result.hasRealChlID = true;
            result.realChlID_ = value;
            return this;
          }

          public Builder ClearRealChlID() {
            PrepareBuilder();
            result.hasRealChlID = false;
            result.realChlID_ = 0;
            return this;
          }

          public bool HasChlType {
            get { return result.hasChlType; }
          }

          public int ChlType {
            get { return result.ChlType; }
            set { SetChlType(value); }
          }

          public Builder SetChlType(int value) {
            PrepareBuilder();
            result.hasChlType = true;
            result.chlType_ = value;
            return this;
          }

          public Builder ClearChlType() {
            PrepareBuilder();
            result.hasChlType = false;
            result.chlType_ = 0;
            return this;
          }
        }
        #endregion
      }
    }
  }

  #endregion
}

#endregion Designer generated code
