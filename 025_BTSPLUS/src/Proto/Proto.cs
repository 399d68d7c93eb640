#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Proto {
  /// <summary>
  /// DebuggerNonUserCode makes the debugger step over this class, so stepping into descriptor setup
  /// returns to the caller's code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class AuxMap {
  #region Extension registration
  /// <summary>
  /// Leaves the passed registry untouched, because the body registers nothing.
  /// </summary>
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  /// <summary>
  /// Null until the assigner below runs; after that it holds the first message type of the built
  /// file.
  /// </summary>
  internal static pbd::MessageDescriptor internal__static_AuxMap__Descriptor;
  /// <summary>
  /// Binds AuxID, RealChlID, ChlType and XwjVer to the descriptor's fields by position: the first
  /// name goes with the first field, the second with the second, and so on.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::AuxMap, global::AuxMap.Builder> internal__static_AuxMap__FieldAccessorTable;
  #endregion
  #region Descriptor
  /// <summary>
  /// Any read first triggers the static constructor, so callers get the built descriptor rather
  /// than null.
  /// </summary>
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  /// <summary>
  /// Runs once, before the first use of any static member. If decoding or building throws, the
  /// exception surfaces as a TypeInitializationException, and every later access to the class fails
  /// too.
  /// </summary>
  static AuxMap() {
    // Concat joins the chunks into one Base64 string before decoding, so a chunk boundary can fall
    // anywhere in the text; an invalid character makes FromBase64String throw FormatException.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "CgxBdXhNYXAucHJvdG8iSwoGQXV4TWFwEg0KBUF1eElEGAEgAigFEhEKCVJl", 
      "YWxMaTgQGJfMJJRqTNJPPbvZsRwUvPSaUOEwHgwRGn9OLdi3coFrlpjPTDKn", 
      "DA=="));
    // The library calls this delegate back once, from inside the build call below, handing it the
    // root descriptor it built.
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      // Must run before the next line, because Descriptor reads this field; in the other order,
      // MessageTypes would be read from null.
      descriptor = root;
      internal__static_AuxMap__Descriptor = Descriptor.MessageTypes[0];
      internal__static_AuxMap__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::AuxMap, global::AuxMap.Builder>(internal__static_AuxMap__Descriptor,
              new string[] { "AuxID", "RealChlID", "ChlType", "XwjVer", });
      // A null return gives the library no extension registry back.
      return null;
    };
    // The empty dependency array means building this file does not make any other descriptor class
    // initialize first.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Barcode {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_Barcode__Descriptor;
  /// <summary>
  /// Maps UnitID, ChlID, Barcode_, Remark, Creator and BatteryMass in that order; swapping two
  /// names would bind each property to the other one's field.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::Barcode, global::Barcode.Builder> internal__static_Barcode__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static Barcode() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "Cg1CYXJjb2RlLnByb3RvIm8KB0JhcmNvZGUSDgoGVW5pdElEGAEgAigFEg0K", 
      "BUNobElEGAIgAigFEg8KB0JhcmNvZGUYAyACKAwSDgoGUmVtYXJrGAQgASgM", 
      "Eg8KB0NyZWF0b3IYBSABKAwSEwoLQmF0dGVyeU1hc3MYBiABKAE="));
    // Kept as a local delegate so it can go to the build call; it is the only place the static
    // fields get their values.
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_Barcode__Descriptor = Descriptor.MessageTypes[0];
      internal__static_Barcode__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::Barcode, global::Barcode.Builder>(internal__static_Barcode__Descriptor,
              new string[] { "UnitID", "ChlID", "Barcode_", "Remark", "Creator", "BatteryMass", });
      return null;
    };
    // Parses the decoded bytes as a schema, so malformed data throws here, inside the static
    // constructor.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CombMapInfo {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_CombMapInfo__Descriptor;
  /// <summary>
  /// Three names, CombDevID, CombUnitID and CombChlID, matched by position with the descriptor's
  /// fields.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::CombMapInfo, global::CombMapInfo.Builder> internal__static_CombMapInfo__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static CombMapInfo() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChFDb21iTWFwSW5mby5wcm90byJHCgtDb21iTWFwSW5mbxIRCglDb21iRGV2", 
      "SUQCKVQVSZYQOiwEU46eYrTntTOEDYnXIKRtRSDGSkmZq06bB0eeFSTMWnFG", 
      "KAU="));
    // The library invokes this within InternalBuildGeneratedFileFrom, so by the time the
    // constructor returns, all three static fields are set.
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_CombMapInfo__Descriptor = Descriptor.MessageTypes[0];
      internal__static_CombMapInfo__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::CombMapInfo, global::CombMapInfo.Builder>(internal__static_CombMapInfo__Descriptor,
              new string[] { "CombDevID", "CombUnitID", "CombChlID", });
      return null;
    };
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ProtocTime {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_ProtocTime__Descriptor;
  /// <summary>
  /// Six names, Year through Second, are bound to the fields in declared order; a field added to
  /// the schema needs a matching name at the same position here.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::ProtocTime, global::ProtocTime.Builder> internal__static_ProtocTime__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static ProtocTime() {
    // descriptorData is local, so after the build only the descriptor objects keep the schema.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChBQcm90b2NUaW1lLnByb3RvInYKClByb3RvY1RpbWUSDwoEWWVhchgBIAEo", 
      "BToBMBIQCgVNb250aBgCIAEoBToBMBIOCgNEYXkYAyABKAU6ATASDwoESG91", 
      "chgEIAEoBToBMBIRCgZNaW51dGUYBSABKAU6ATASEQoGU2Vjb25kGAYgASgF", 
      "OgEw"));
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_ProtocTime__Descriptor = Descriptor.MessageTypes[0];
      internal__static_ProtocTime__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::ProtocTime, global::ProtocTime.Builder>(internal__static_ProtocTime__Descriptor,
              new string[] { "Year", "Month", "Day", "Hour", "Minute", "Second", });
      return null;
    };
    // Builds with no dependencies, so reading ProtocTime.Descriptor initializes this class alone.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  /// <summary>
  /// Unlike the other classes in this file, this one is internal, so only code in this assembly can
  /// reach its Descriptor, and StepModify's constructor does.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal static class Step {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_Step__Descriptor;
  /// <summary>
  /// Five names, StepID, StepType, StepIndex, BitMap and StepData, paired with the fields by
  /// position.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::Step, global::Step.Builder> internal__static_Step__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  /// <summary>
  /// Also runs when StepModify's static constructor reads Step.Descriptor, if that is the first
  /// access to Step.
  /// </summary>
  static Step() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "CgpTdGVwLnByb3RvIl0KBFN0ZXASDgoGU3RlcElEGAEgAigFEhAKCFN0ZXBU", 
      "eXBlGAIgAigFEhEKCVN0ZXBJbmRleBgDIAIoBRIOCgZCaXRNYXAYBCADKAUS", 
      "EAoIU3RlcERhdGEYBSACKAw="));
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_Step__Descriptor = Descriptor.MessageTypes[0];
      internal__static_Step__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::Step, global::Step.Builder>(internal__static_Step__Descriptor,
              new string[] { "StepID", "StepType", "StepIndex", "BitMap", "StepData", });
      return null;
    };
    // Step imports nothing itself, so the chain from StepModify ends here after one level.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StepModify {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_StepModify__Descriptor;
  /// <summary>
  /// Eight names, from ModifyStepID through BatteryMass and including StepInfo, bound in field
  /// order.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::StepModify, global::StepModify.Builder> internal__static_StepModify__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static StepModify() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChBTdGVwTW9kaWZ5LnByb3RvGgpTdGVwLnByb3RvIqkBCgpTdGVwTW9kaWZ5", 
      "EhQKDE1vZGlmeVN0ZXBJRBgBIAIoBRITCgtNb2RpZnlTZXFJRBgCIAIoBRIX", 
      "CghTdGVwSW5mbxgDIAMoCzIFLlN0ZXASDwoHQ3JlYXRvchgEIAIoDBIOCgZS", 
      "ZW1hcmsYBSACKAwSEAoIUmVtYXJrRXgYBiACKAwSDwoHQmF0Y2hObxgHIAIo", 
      "DBITCgtCYXR0ZXJ5TWFzcxgIIAIoBQ=="));
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      // Stored before the accessor table is built, because the table constructor takes this
      // descriptor as its first argument.
      internal__static_StepModify__Descriptor = Descriptor.MessageTypes[0];
      internal__static_StepModify__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::StepModify, global::StepModify.Builder>(internal__static_StepModify__Descriptor,
              new string[] { "ModifyStepID", "ModifySeqID", "StepInfo", "Creator", "Remark", "RemarkEx", "BatchNo", "BatteryMass", });
      return null;
    };
    // Evaluating Step.Descriptor in the array forces Step's static constructor to finish first, so
    // the imported file already exists when this file is linked; a failure in Step makes this
    // initializer fail as well.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
          global::Proto.Step.Descriptor, 
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StepMove {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_StepMove__Descriptor;
  /// <summary>
  /// MoveTime, MoveSeqID, MoveIndex and MoveFrom are bound in order to the four fields.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::StepMove, global::StepMove.Builder> internal__static_StepMove__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static StepMove() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "Cg5TdGVwTW92ZS5wcm90bxoOVGVzdEluZm8ucHJvdG8iXwoIU3RlcE1vdmUS", 
      "EAoITW92ZVRpbWUYASACKAwSEQoJTW92ZVNlcUlEGAIgAigFEhEKCU1vdmVJ", 
      "bmRleBgDIAIoBRIbCghNb3ZlRnJvbRgEIAIoCzIJLlRlc3RJbmZv"));
    // Called only after the TestInfo file passed below has been linked into this one.
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_StepMove__Descriptor = Descriptor.MessageTypes[0];
      internal__static_StepMove__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::StepMove, global::StepMove.Builder>(internal__static_StepMove__Descriptor,
              new string[] { "MoveTime", "MoveSeqID", "MoveIndex", "MoveFrom", });
      return null;
    };
    // Passing TestInfo.Descriptor makes TestInfo's static constructor run first, and an exception
    // there propagates into StepMove's initialization.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
          global::Proto.TestInfo.Descriptor, 
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  /// <summary>
  /// Also initialized indirectly whenever StepMove initializes, since StepMove reads this
  /// Descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class TestInfo {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_TestInfo__Descriptor;
  /// <summary>
  /// DevType, DevID, UnitID, ChlID and TestID: five names in field order.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::TestInfo, global::TestInfo.Builder> internal__static_TestInfo__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static TestInfo() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "Cg5UZXN0SW5mby5wcm90byJZCghUZXN0SW5mbxIPCgdEZXZUeXBlGAEgAigF", 
      "Eg0KBURldklEGAIgAigFEg4KBlVuaXRJRBgDIAIoBRINCgVDaGxJRBgEIAIo", 
      "BRIOCgZUZXN0SUQYBSACKAU="));
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_TestInfo__Descriptor = Descriptor.MessageTypes[0];
      internal__static_TestInfo__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::TestInfo, global::TestInfo.Builder>(internal__static_TestInfo__Descriptor,
              new string[] { "DevType", "DevID", "UnitID", "ChlID", "TestID", });
      // As in every assigner here, returning null supplies no extension registry.
      return null;
    };
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class UnitChl64Info {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_UnitChl64Info__Descriptor;
  /// <summary>
  /// Two names, UnitID and ChlID, paired with the first and second fields.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::UnitChl64Info, global::UnitChl64Info.Builder> internal__static_UnitChl64Info__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static UnitChl64Info() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChNVbml0Q2hsNjRJbmZvLnByb3RvIi4KDVVuaXRDaGw2NEluZm8SDgoGVW5p", 
      "dErYDUZwNmiZKz5QCGMcoFaTNCSxCdfA"));
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      // Descriptor returns the root stored on the line above, so MessageTypes is read from the
      // built file.
      internal__static_UnitChl64Info__Descriptor = Descriptor.MessageTypes[0];
      internal__static_UnitChl64Info__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::UnitChl64Info, global::UnitChl64Info.Builder>(internal__static_UnitChl64Info__Descriptor,
              new string[] { "UnitID", "ChlID", });
      return null;
    };
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class UnitChlInfo {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_UnitChlInfo__Descriptor;
  /// <summary>
  /// The same two property names as in UnitChl64Info, but bound to this class's own descriptor and
  /// message type.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::UnitChlInfo, global::UnitChlInfo.Builder> internal__static_UnitChlInfo__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static UnitChlInfo() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChFVbml0Q2hsSW5mby5wcm90byIsCgtVbml0Q2hsSW5mbxIOCgZVbml0SUQY", 
      "ASACKAUSDQoFQ2hsSUQYAiACKAU="));
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_UnitChlInfo__Descriptor = Descriptor.MessageTypes[0];
      internal__static_UnitChlInfo__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::UnitChlInfo, global::UnitChlInfo.Builder>(internal__static_UnitChlInfo__Descriptor,
              new string[] { "UnitID", "ChlID", });
      return null;
    };
    // Builds on its own; no other class in this file is touched.
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612
#region Designer generated code

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class UnitChlStartInfo {
  #region Extension registration
  public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
  }
  #endregion
  #region Static variables
  internal static pbd::MessageDescriptor internal__static_UnitChlStartInfo__Descriptor;
  /// <summary>
  /// UnitID, ChlID and TestID: three names matched by position to the fields.
  /// </summary>
  internal static pb::FieldAccess.FieldAccessorTable<global::UnitChlStartInfo, global::UnitChlStartInfo.Builder> internal__static_UnitChlStartInfo__FieldAccessorTable;
  #endregion
  #region Descriptor
  public static pbd::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbd::FileDescriptor descriptor;
  
  static UnitChlStartInfo() {
    // As in the other constructors, invalid Base64 here throws FormatException before the library
    // is ever called.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "ChZVbml0Q2hsU3RhcnRJbmZvLnByb3RvIkEKEFVuaXRDaGxTdGFydEluZm8S", 
      "DgoCGO6feSeHSGOlTixDYr6MYFZhdZdXRQFwTlvSCk9KQsWuh8BFZGdESPYw", 
      "DQ=="));
    pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
      descriptor = root;
      internal__static_UnitChlStartInfo__Descriptor = Descriptor.MessageTypes[0];
      internal__static_UnitChlStartInfo__FieldAccessorTable =
          new pb::FieldAccess.FieldAccessorTable<global::UnitChlStartInfo, global::UnitChlStartInfo.Builder>(internal__static_UnitChlStartInfo__Descriptor,
              new string[] { "UnitID", "ChlID", "TestID", });
      // Returning null leaves the library with no extension registry to apply to this file.
      return null;
    };
    pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
        new pbd::FileDescriptor[] {
        }, assigner);
  }
  #endregion
  }
}

#endregion Designer generated code
