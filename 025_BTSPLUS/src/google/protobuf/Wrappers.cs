/*
 * Builds the file descriptor for the nine wrapper messages, along with the per-message descriptor
 * and accessor-table fields that each message class returns from Descriptor and
 * InternalFieldAccessors. The static constructor decodes the embedded descriptor bytes and hands
 * them to the library, which builds a FileDescriptor and calls the assigner delegate with it. The
 * assigner stores the root and fills each pair of fields by position in MessageTypes, then returns
 * an extension registry. The message classes read Descriptor in their own static constructors, so
 * these fields are set before they are used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {

  #region Descriptor holder
  /// <summary>
  /// Static holder for the schema of the well-known wrapper messages of google/protobuf/wrappers.proto (from the served Google.Protobuf package).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Wrappers {

    #region Extension registration
    /// <summary>
    /// Adds nothing, so the registry the assigner returns holds no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor and accessor-table pairs, one pair per wrapper message; they stay null until the
    /// assigner runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_google_protobuf_DoubleValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.DoubleValue, global::google.protobuf.DoubleValue.Builder> internal__static_google_protobuf_DoubleValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_FloatValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.FloatValue, global::google.protobuf.FloatValue.Builder> internal__static_google_protobuf_FloatValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_Int64Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int64Value, global::google.protobuf.Int64Value.Builder> internal__static_google_protobuf_Int64Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_UInt64Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt64Value, global::google.protobuf.UInt64Value.Builder> internal__static_google_protobuf_UInt64Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_Int32Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int32Value, global::google.protobuf.Int32Value.Builder> internal__static_google_protobuf_Int32Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_UInt32Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt32Value, global::google.protobuf.UInt32Value.Builder> internal__static_google_protobuf_UInt32Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_BoolValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BoolValue, global::google.protobuf.BoolValue.Builder> internal__static_google_protobuf_BoolValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_StringValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.StringValue, global::google.protobuf.StringValue.Builder> internal__static_google_protobuf_StringValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_google_protobuf_BytesValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BytesValue, global::google.protobuf.BytesValue.Builder> internal__static_google_protobuf_BytesValue__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property from a message class is what runs the static constructor below; after
    /// that constructor finishes, the property returns the built root.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static Wrappers() {
      // Base64 text of the serialized file descriptor, written in pieces and joined before
      // decoding.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Ch5nb29nbGUvcHJvdG9idWYvd3JhcHBlcnMucHJvdG8SD2dvb2dsZS5wcm90", 
            "b2J1ZiIcCgtEb3VibGVWYWx1ZRINCgV2YWx1ZRgBIAEoASIbCgpGbG9hdFZh", 
            "bHVlEg0KBXZhbHVlGAEgASgCIhsKCkludDY0VmFsdWUSDQoFdmFsdWUYASAB", 
            "KAMiHAoLVUludDY0VmFsdWUSDQoFdmFsdWUYASABKAQiGwoKSW50MzJWYWx1", 
            "ZRINCgV2YWx1ZRgBIAEoBSIcCgtVSW50MzJWYWx1ZRINCgV2YWx1ZRgBIAEo", 
            "DSIaCglCb29sVmFsdWUSDQoFdmFsdWUYASABKAgiHAoLU3RyaW5nVmFsdWUS", 
            "DQoFdmFsdWUYASABKAkiGwoKQnl0ZXNWYWx1ZRINCgV2YWx1ZRgBIAEoDEKD", 
            "AQoTY29tLmdvb2dsZS5wcm90b2J1ZkINV3JhcHBlcnNQcm90b1ABWjFnb29n", 
            "bGUuZ29sYW5nLm9yZy9wcm90b2J1Zi90eXBlcy9rbm93bi93cmFwcGVyc3Bi", 
            "+AEBogIDR1BCqgIeR29vZ2xlLlByb3RvYnVmLldlbGxLbm93blR5cGVzYgZw", 
            "cm90bzM="));
      // Receives the built root descriptor. descriptor must be assigned first, because every later
      // line reaches MessageTypes through the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Indexes 0 to 8 must follow the order of message types in the embedded descriptor; if the
        // order changes on only one side, a class gets another message's descriptor.
        internal__static_google_protobuf_DoubleValue__Descriptor = Descriptor.MessageTypes[0];
        // The string array names the message class property that backs each field; each wrapper
        // has one, Value.
        internal__static_google_protobuf_DoubleValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.DoubleValue, global::google.protobuf.DoubleValue.Builder>(internal__static_google_protobuf_DoubleValue__Descriptor,
                new string[] { "Value",  });
        internal__static_google_protobuf_FloatValue__Descriptor = Descriptor.MessageTypes[1];
        internal__static_google_protobuf_FloatValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.FloatValue, global::google.protobuf.FloatValue.Builder>(internal__static_google_protobuf_FloatValue__Descriptor,
                new string[] { "Value",  });
        internal__static_google_protobuf_Int64Value__Descriptor = Descriptor.MessageTypes[2];
        internal__static_google_protobuf_Int64Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int64Value, global::google.protobuf.Int64Value.Builder>(internal__static_google_protobuf_Int64Value__Descriptor,
                new string[] { "Value",  });
        // UInt64Value.Descriptor and its InternalFieldAccessors return these two fields.
        internal__static_google_protobuf_UInt64Value__Descriptor = Descriptor.MessageTypes[3];
        internal__static_google_protobuf_UInt64Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt64Value, global::google.protobuf.UInt64Value.Builder>(internal__static_google_protobuf_UInt64Value__Descriptor,
                new string[] { "Value",  });
        internal__static_google_protobuf_Int32Value__Descriptor = Descriptor.MessageTypes[4];
        internal__static_google_protobuf_Int32Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int32Value, global::google.protobuf.Int32Value.Builder>(internal__static_google_protobuf_Int32Value__Descriptor,
                new string[] { "Value",  });
        // UInt32Value returns these two through its Descriptor and InternalFieldAccessors
        // properties.
        internal__static_google_protobuf_UInt32Value__Descriptor = Descriptor.MessageTypes[5];
        internal__static_google_protobuf_UInt32Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt32Value, global::google.protobuf.UInt32Value.Builder>(internal__static_google_protobuf_UInt32Value__Descriptor,
                new string[] { "Value",  });
        internal__static_google_protobuf_BoolValue__Descriptor = Descriptor.MessageTypes[6];
        internal__static_google_protobuf_BoolValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BoolValue, global::google.protobuf.BoolValue.Builder>(internal__static_google_protobuf_BoolValue__Descriptor,
                new string[] { "Value",  });
        internal__static_google_protobuf_StringValue__Descriptor = Descriptor.MessageTypes[7];
        internal__static_google_protobuf_StringValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.StringValue, global::google.protobuf.StringValue.Builder>(internal__static_google_protobuf_StringValue__Descriptor,
                new string[] { "Value",  });
        // Index 8 is the last message type assigned here.
        internal__static_google_protobuf_BytesValue__Descriptor = Descriptor.MessageTypes[8];
        internal__static_google_protobuf_BytesValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BytesValue, global::google.protobuf.BytesValue.Builder>(internal__static_google_protobuf_BytesValue__Descriptor,
                new string[] { "Value",  });
        // RegisterAllExtensions adds nothing, so the registry returned to the library is empty.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means the descriptor is built without any other file to resolve against;
      // the assigner runs as part of this build.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
