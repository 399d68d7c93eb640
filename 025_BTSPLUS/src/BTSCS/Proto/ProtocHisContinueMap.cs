/*
 * Builds, once, the protobuf file descriptor for ProtocHisContinueMap and
 * ProtocHisContinueMapResp, and exposes it with a message descriptor and a reflection accessor
 * table for each. The descriptor is built on top of StartChl's descriptor, which is passed in as a
 * dependency while the embedded bytes are parsed. Reading StartChl.Descriptor runs StartChl's own
 * static constructor, so that descriptor exists before this one is linked. The library then fills
 * the static fields through the assigner callback.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ProtocHisContinueMap {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocHisContinueMap__Descriptor;
    /// <summary>
    /// Qualified with global::BTSCS because the bare name would resolve to this enclosing static
    /// class, not to the message type.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocHisContinueMap, global::BTSCS.ProtocHisContinueMap.Builder> internal__static_BTSCS_ProtocHisContinueMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ProtocHisContinueMapResp, ProtocHisContinueMapResp.Builder> internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once on first use. A failure while decoding or linking leaves the class permanently
    /// unusable through TypeInitializationException.
    /// </summary>
    static ProtocHisContinueMap() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChpQcm90b2NIaXNDb250aW51ZU1hcC5wcm90bxIFQlRTQ1MaDlN0YXJ0Q2hs" +
          "LnByb3RvIpIFChRQcm90b2NIaXNDb250aW51ZU1hcBIPCgdEZXZUeXBlGAEg" +
          "AigFEg0KBURldklEGAIgAigFEhEKBlVuaXRJRBgDIAEoBToBMBIcCgZDaGxN" +
          "YXAYBCADKAsyDC5TdGFydENobE1hcBIMCgRHdWlkGAUgAigMEhMKC0JhdHRl" +
          "cnlNYXNzGAYgAigBEg8KB0NyZWF0b3IYByACKAkSCgoCU24YCCACKAkSDgoG" +
          "UmVtYXJrGAkgAigJEg4KBlRlc3RTbhgKIAIoCRIQCghTdGVwVGltZRgLIAIo" +
          "BBIRCglUb3RhbFRpbWUYDCACKAQSDAoEVm9sdBgNIAIoAhIMCgRDdXJyGA4g" +
          "AigCEgwKBENDYXAYDyACKAISDAoERENhcBgQIAIoAhIMCgRDRW5nGBEgAigC" +
          "EgwKBERFbmcYEiACKAISEAoISGlzRGV2SUQYEyACKAUSEQoJSGlzVW5pdElE" +
          "GBQgAigFEhAKCEhpc0NobElEGBUgAigFEhEKCUhpc1Rlc3RJRBgWIAIoDRIT" +
          "CgtIaXNNYXhTZXFJRBgXIAIoDRIPCgdCYXJDb2RlGBggASgMEhAKCFN0ZXBO" +
          "YW1lGBkgASgMEhAKCFRlc3ROYW1lGBogASgMEhAKCFRvdGFsQ2FwGBsgASgC" +
          "EhAKCFRvdGFsRW5nGBwgASgCEhEKCUxhc3RTZXFJRBgdIAEoDRITCgtMYXN0" +
          "Q3ljbGVJRBgeIAEoDRIVCg1MYXN0U3RlcEluZGV4GB8gASgNEhQKDExhc3RS" +
          "dW5JbmRleBggIAEoDRIUCgxMYXN0TG9nU2VxSUQYISABKA0SFQoNTGFzdEZy" +
          "ZWVTZXFJRBgiIAEoDSIWCgZDbHNDbWQSDAoHQ0xTX0NNRBDuASKGAQoYUHJv" +
          "dG9jSGlzQ29udGludWVNYXBSZXNwEg8KB0RldlR5cGUYASACKAUSDQoFRGV2" +
          "SUQYAiACKAUSEQoGVW5pdElEGAMgASgFOgEwEg4KBlJlc3VsdBgEIAIoBRIO" +
          "CgZUZXN0SUQYBSACKAUiFwoGQ2xzQ21kEg0KB0NMU19DTUQQ7oEC");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Assigned before the lines below, since they read Descriptor.MessageTypes and the
        // property returns only this field.
        descriptor = root;
        internal__static_BTSCS_ProtocHisContinueMap__Descriptor = Descriptor.MessageTypes[0];
        // The table lists 34 names, one per field in position order. A field added to the message
        // needs its name inserted at the same position here; otherwise every later name shifts
        // onto the wrong field.
        internal__static_BTSCS_ProtocHisContinueMap__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocHisContinueMap, global::BTSCS.ProtocHisContinueMap.Builder>(internal__static_BTSCS_ProtocHisContinueMap__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlMap", "Guid", "BatteryMass", "Creator", "Sn", "Remark", "TestSn", "StepTime", "TotalTime", "Volt", "Curr", "CCap", "DCap", "CEng", "DEng", "HisDevID", "HisUnitID", "HisChlID", "HisTestID", "HisMaxSeqID", "BarCode", "StepName", "TestName", "TotalCap", "TotalEng", "LastSeqID", "LastCycleID", "LastStepIndex", "LastRunIndex", "LastLogSeqID", "LastFreeSeqID", });
        // Index 1 is the second message in the serialized descriptor and gets the five-name table
        // that follows.
        internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ProtocHisContinueMapResp, ProtocHisContinueMapResp.Builder>(internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "TestID", });
        // Null means no extension registry is returned for this file.
        return null;
      };
      // StartChl.Descriptor is the single dependency. Evaluating it here forces StartChl's
      // initialization first, and the library needs it to resolve any types this file takes from
      // it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            StartChl.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion
