/*
 * Holds one immutable PLC status record made of int fields, repeated int and uint fields, and
 * nested messages, and converts it to and from the protocol buffer wire format through the
 * Google.ProtocolBuffers runtime. Values get in only through the nested Builder. Its MergeFrom
 * methods parse bytes or streams or copy another record, and its Set, Add, Clear and Merge methods
 * make single edits. BuildPartial hands out the finished, frozen message. The builder shares a
 * read-only message until its first edit and copies it at that point, so a message it has handed
 * out never changes afterwards. WriteTo emits only the present fields in field-number order and
 * caches the byte count; the two static arrays let readers that report fields by name turn those
 * names back into tags.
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
  /// Message ProtocPLCStatus of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocPLCStatus : pb::GeneratedMessage<ProtocPLCStatus, ProtocPLCStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only message. Every getter on it returns 0, an empty list or a nested
    /// default instance, and the typed MergeFrom treats a reference to it as nothing to merge.
    /// </summary>
    private static readonly ProtocPLCStatus defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which Array.BinarySearch in MergeFrom relies on. WriteTo
    /// uses the same indices to label fields, so index 7 must stay DevType and index 32 UnitID.
    /// </summary>
    private static readonly string[] _protocPLCStatusFieldNames;

    /// <summary>
    /// Tags parallel to the names: entry i is the wire tag of name i, that is the field number
    /// times 8 plus the wire type. AllNG, field 16 as a varint, gives 128; PLCStatus10PPM, field 28
    /// and length-delimited, gives 28*8+2 = 226. Adding or moving a name without its tag sends
    /// name-based input to the wrong field.
    /// </summary>
    private static readonly uint[] _protocPLCStatusFieldTags;

    static ProtocPLCStatus() {
      // Freezing the default instance's lists makes later adds to them fail, so the shared
      // instance cannot be changed; builders copy it before their first edit.
      defaultInstance = new ProtocPLCStatus().MakeReadOnly();
      _protocPLCStatusFieldNames = new string[] { "AllNG", "BarcodeComeFrom", "BarcodeValid", "CapFinish", "Chl5VErr", "ConnectStatus", "DevID", "DevType", "FixtureScreen", "FixtureTemp", "IcOrAg", "Move12", "Move22", "PLCDeviceType", "PLCStatus", "PLCStatus10PPM", "PLCStatus432", "PLCStatusM2AU", "PLCStatusMiniCell", "PLCStatusTFE", "Param1", "Param2", "Param3", "Param4", "PlcStatus3PT", "PlcStatusJN", "PlcStatusMTW", "Polarity", "PressureChange", "PressureErr", "StepFinish", "TempHeatingSwitch", "UnitID", "WithOrWithoutBattery2",  };
      _protocPLCStatusFieldTags = new uint[] { 128, 56, 136, 144, 152, 40, 16, 8, 64, 72, 112, 104, 120, 32, 48, 226, 264, 234, 218, 250, 184, 192, 200, 208, 242, 258, 274, 176, 80, 160, 88, 168, 24, 96,  };
      // Reads ProtocCmd.Descriptor only so that the holder class's static setup runs before
      // Descriptor or InternalFieldAccessors below are used. The comparison's result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Only this class and its Builder create instances; other code obtains one from
    /// DefaultInstance, a ParseFrom call or a builder.
    /// </summary>
    private ProtocPLCStatus() { }

    public static ProtocPLCStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocPLCStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocPLCStatus ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below both live in the ProtocCmd holder, which the
    /// static constructor has already initialized.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocPLCStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocPLCStatus, ProtocPLCStatus.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, read as varint tag 8. Numbers up to 15 give tags below 128, so their tag takes one
    /// byte in the size count.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Set only by the builder or by parsing. This flag, not a nonzero value, decides whether
    /// WriteTo emits the field, so an explicit 0 is still written and an unset field reads as 0.
    /// </summary>
    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    /// <summary>
    /// Field 2, varint tag 16.
    /// </summary>
    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    /// <summary>
    /// Field 3, varint tag 24.
    /// </summary>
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
    /// Field 4, varint tag 32.
    /// </summary>
    public const int PLCDeviceTypeFieldNumber = 4;

    private bool hasPLCDeviceType;

    private int pLCDeviceType_ = 0;

    public bool HasPLCDeviceType {
      get { return hasPLCDeviceType; }
    }

    public int PLCDeviceType {
      get { return pLCDeviceType_; }
    }

    /// <summary>
    /// Field 5, varint tag 40.
    /// </summary>
    public const int ConnectStatusFieldNumber = 5;

    private bool hasConnectStatus;

    private int connectStatus_ = 0;

    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }

    public int ConnectStatus {
      get { return connectStatus_; }
    }

    /// <summary>
    /// Repeated int field 6. MergeFrom accepts tag 48 for one varint value and tag 50 for a packed
    /// block; the size count reserves one tag byte per element.
    /// </summary>
    public const int PLCStatusFieldNumber = 6;

    /// <summary>
    /// Never null. On a built message MakeReadOnly has frozen it, and outside code sees it only
    /// through the read-only wrapper below.
    /// </summary>
    private pbc::PopsicleList<int> pLCStatus_ = new pbc::PopsicleList<int>();

    /// <summary>
    /// Read-only view, so callers cannot add to a built message; the builder's property of the same
    /// name returns the live list instead.
    /// </summary>
    public scg::IList<int> PLCStatusList {
      get { return pbc::Lists.AsReadOnly(pLCStatus_); }
    }

    public int PLCStatusCount {
      get { return pLCStatus_.Count; }
    }

    /// <summary>
    /// The index must lie between 0 and PLCStatusCount - 1; outside that range the list indexer
    /// throws.
    /// </summary>
    public int GetPLCStatus(int index) {
      return pLCStatus_[index];
    }

    /// <summary>
    /// Repeated int field 7: tag 56 for one value, 58 for a packed block.
    /// </summary>
    public const int BarcodeComeFromFieldNumber = 7;

    private pbc::PopsicleList<int> barcodeComeFrom_ = new pbc::PopsicleList<int>();

    public scg::IList<int> BarcodeComeFromList {
      get { return pbc::Lists.AsReadOnly(barcodeComeFrom_); }
    }

    public int BarcodeComeFromCount {
      get { return barcodeComeFrom_.Count; }
    }

    public int GetBarcodeComeFrom(int index) {
      return barcodeComeFrom_[index];
    }

    /// <summary>
    /// Field 8, varint tag 64.
    /// </summary>
    public const int FixtureScreenFieldNumber = 8;

    private bool hasFixtureScreen;

    private int fixtureScreen_ = 0;

    public bool HasFixtureScreen {
      get { return hasFixtureScreen; }
    }

    public int FixtureScreen {
      get { return fixtureScreen_; }
    }

    /// <summary>
    /// Field 9, varint tag 72.
    /// </summary>
    public const int FixtureTempFieldNumber = 9;

    private bool hasFixtureTemp;

    private int fixtureTemp_ = 0;

    public bool HasFixtureTemp {
      get { return hasFixtureTemp; }
    }

    public int FixtureTemp {
      get { return fixtureTemp_; }
    }

    /// <summary>
    /// Field 10, varint tag 80.
    /// </summary>
    public const int PressureChangeFieldNumber = 10;

    private bool hasPressureChange;

    private int pressureChange_ = 0;

    public bool HasPressureChange {
      get { return hasPressureChange; }
    }

    public int PressureChange {
      get { return pressureChange_; }
    }

    /// <summary>
    /// Field 11, varint tag 88.
    /// </summary>
    public const int StepFinishFieldNumber = 11;

    private bool hasStepFinish;

    private int stepFinish_ = 0;

    public bool HasStepFinish {
      get { return hasStepFinish; }
    }

    public int StepFinish {
      get { return stepFinish_; }
    }

    /// <summary>
    /// Field 12, varint tag 96.
    /// </summary>
    public const int WithOrWithoutBattery2FieldNumber = 12;

    private bool hasWithOrWithoutBattery2;

    private int withOrWithoutBattery2_ = 0;

    public bool HasWithOrWithoutBattery2 {
      get { return hasWithOrWithoutBattery2; }
    }

    public int WithOrWithoutBattery2 {
      get { return withOrWithoutBattery2_; }
    }

    /// <summary>
    /// Field 13, varint tag 104.
    /// </summary>
    public const int Move12FieldNumber = 13;

    private bool hasMove12;

    private int move12_ = 0;

    public bool HasMove12 {
      get { return hasMove12; }
    }

    public int Move12 {
      get { return move12_; }
    }

    /// <summary>
    /// Field 14, varint tag 112.
    /// </summary>
    public const int IcOrAgFieldNumber = 14;

    private bool hasIcOrAg;

    private int icOrAg_ = 0;

    public bool HasIcOrAg {
      get { return hasIcOrAg; }
    }

    public int IcOrAg {
      get { return icOrAg_; }
    }

    /// <summary>
    /// Field 15, varint tag 120, the last field whose tag fits in one byte.
    /// </summary>
    public const int Move22FieldNumber = 15;

    private bool hasMove22;

    private int move22_ = 0;

    public bool HasMove22 {
      get { return hasMove22; }
    }

    public int Move22 {
      get { return move22_; }
    }

    /// <summary>
    /// Field 16, varint tag 128. From here on each tag needs two varint bytes, which
    /// ComputeInt32Size accounts for.
    /// </summary>
    public const int AllNGFieldNumber = 16;

    private bool hasAllNG;

    private int allNG_ = 0;

    public bool HasAllNG {
      get { return hasAllNG; }
    }

    public int AllNG {
      get { return allNG_; }
    }

    /// <summary>
    /// Field 17, varint tag 136.
    /// </summary>
    public const int BarcodeValidFieldNumber = 17;

    private bool hasBarcodeValid;

    private int barcodeValid_ = 0;

    public bool HasBarcodeValid {
      get { return hasBarcodeValid; }
    }

    public int BarcodeValid {
      get { return barcodeValid_; }
    }

    /// <summary>
    /// Field 18, varint tag 144.
    /// </summary>
    public const int CapFinishFieldNumber = 18;

    private bool hasCapFinish;

    private int capFinish_ = 0;

    public bool HasCapFinish {
      get { return hasCapFinish; }
    }

    public int CapFinish {
      get { return capFinish_; }
    }

    /// <summary>
    /// Field 19, varint tag 152.
    /// </summary>
    public const int Chl5VErrFieldNumber = 19;

    private bool hasChl5VErr;

    private int chl5VErr_ = 0;

    public bool HasChl5VErr {
      get { return hasChl5VErr; }
    }

    public int Chl5VErr {
      get { return chl5VErr_; }
    }

    /// <summary>
    /// Field 20, varint tag 160.
    /// </summary>
    public const int PressureErrFieldNumber = 20;

    private bool hasPressureErr;

    private int pressureErr_ = 0;

    public bool HasPressureErr {
      get { return hasPressureErr; }
    }

    public int PressureErr {
      get { return pressureErr_; }
    }

    /// <summary>
    /// Field 21, varint tag 168.
    /// </summary>
    public const int TempHeatingSwitchFieldNumber = 21;

    private bool hasTempHeatingSwitch;

    private int tempHeatingSwitch_ = 0;

    public bool HasTempHeatingSwitch {
      get { return hasTempHeatingSwitch; }
    }

    public int TempHeatingSwitch {
      get { return tempHeatingSwitch_; }
    }

    /// <summary>
    /// Field 22, varint tag 176.
    /// </summary>
    public const int PolarityFieldNumber = 22;

    private bool hasPolarity;

    private int polarity_ = 0;

    public bool HasPolarity {
      get { return hasPolarity; }
    }

    public int Polarity {
      get { return polarity_; }
    }

    /// <summary>
    /// Field 23, varint tag 184.
    /// </summary>
    public const int Param1FieldNumber = 23;

    private bool hasParam1;

    private int param1_ = 0;

    public bool HasParam1 {
      get { return hasParam1; }
    }

    public int Param1 {
      get { return param1_; }
    }

    /// <summary>
    /// Field 24, varint tag 192.
    /// </summary>
    public const int Param2FieldNumber = 24;

    private bool hasParam2;

    private int param2_ = 0;

    public bool HasParam2 {
      get { return hasParam2; }
    }

    public int Param2 {
      get { return param2_; }
    }

    /// <summary>
    /// Field 25, varint tag 200.
    /// </summary>
    public const int Param3FieldNumber = 25;

    private bool hasParam3;

    private int param3_ = 0;

    public bool HasParam3 {
      get { return hasParam3; }
    }

    public int Param3 {
      get { return param3_; }
    }

    /// <summary>
    /// Field 26, varint tag 208, the last plain int field.
    /// </summary>
    public const int Param4FieldNumber = 26;

    private bool hasParam4;

    private int param4_ = 0;

    public bool HasParam4 {
      get { return hasParam4; }
    }

    public int Param4 {
      get { return param4_; }
    }

    /// <summary>
    /// Nested message field 27, length-delimited tag 27*8+2 = 218.
    /// </summary>
    public const int PLCStatusMiniCellFieldNumber = 27;

    private bool hasPLCStatusMiniCell;

    /// <summary>
    /// Null until the field is set or parsed; ClearPLCStatusMiniCell puts null back.
    /// </summary>
    private global::BTSCS.PLCStatusMiniCellInfo pLCStatusMiniCell_;

    public bool HasPLCStatusMiniCell {
      get { return hasPLCStatusMiniCell; }
    }

    /// <summary>
    /// Substitutes the type's DefaultInstance for null so callers never receive null;
    /// HasPLCStatusMiniCell tells an unset field from one set to an empty message.
    /// </summary>
    public global::BTSCS.PLCStatusMiniCellInfo PLCStatusMiniCell {
      get { return pLCStatusMiniCell_ ?? global::BTSCS.PLCStatusMiniCellInfo.DefaultInstance; }
    }

    /// <summary>
    /// Nested message field 28, tag 226.
    /// </summary>
    public const int PLCStatus10PPMFieldNumber = 28;

    private bool hasPLCStatus10PPM;

    private global::BTSCS.PLCStatus10PPMInfo pLCStatus10PPM_;

    public bool HasPLCStatus10PPM {
      get { return hasPLCStatus10PPM; }
    }

    /// <summary>
    /// Same null-to-default rule as PLCStatusMiniCell; check HasPLCStatus10PPM for presence.
    /// </summary>
    public global::BTSCS.PLCStatus10PPMInfo PLCStatus10PPM {
      get { return pLCStatus10PPM_ ?? global::BTSCS.PLCStatus10PPMInfo.DefaultInstance; }
    }

    /// <summary>
    /// Nested message field 29, tag 234.
    /// </summary>
    public const int PLCStatusM2AUFieldNumber = 29;

    private bool hasPLCStatusM2AU;

    private global::BTSCS.PLCStatusM2AUInfo pLCStatusM2AU_;

    public bool HasPLCStatusM2AU {
      get { return hasPLCStatusM2AU; }
    }

    public global::BTSCS.PLCStatusM2AUInfo PLCStatusM2AU {
      get { return pLCStatusM2AU_ ?? global::BTSCS.PLCStatusM2AUInfo.DefaultInstance; }
    }

    /// <summary>
    /// Nested message field 30, tag 242.
    /// </summary>
    public const int PlcStatus3PTFieldNumber = 30;

    private bool hasPlcStatus3PT;

    private global::BTSCS.PLCStatus3PTInfo plcStatus3PT_;

    public bool HasPlcStatus3PT {
      get { return hasPlcStatus3PT; }
    }

    public global::BTSCS.PLCStatus3PTInfo PlcStatus3PT {
      get { return plcStatus3PT_ ?? global::BTSCS.PLCStatus3PTInfo.DefaultInstance; }
    }

    /// <summary>
    /// Nested message field 31, tag 250.
    /// </summary>
    public const int PLCStatusTFEFieldNumber = 31;

    private bool hasPLCStatusTFE;

    private global::BTSCS.PLCStatusTFEInfo pLCStatusTFE_;

    public bool HasPLCStatusTFE {
      get { return hasPLCStatusTFE; }
    }

    public global::BTSCS.PLCStatusTFEInfo PLCStatusTFE {
      get { return pLCStatusTFE_ ?? global::BTSCS.PLCStatusTFEInfo.DefaultInstance; }
    }

    /// <summary>
    /// Nested message field 32, tag 258.
    /// </summary>
    public const int PlcStatusJNFieldNumber = 32;

    private bool hasPlcStatusJN;

    private global::BTSCS.PLCStatusJNInfo plcStatusJN_;

    public bool HasPlcStatusJN {
      get { return hasPlcStatusJN; }
    }

    public global::BTSCS.PLCStatusJNInfo PlcStatusJN {
      get { return plcStatusJN_ ?? global::BTSCS.PLCStatusJNInfo.DefaultInstance; }
    }

    /// <summary>
    /// Repeated uint field 33: tag 264 for one value, 266 for a packed block. Both need two tag
    /// bytes.
    /// </summary>
    public const int PLCStatus432FieldNumber = 33;

    private pbc::PopsicleList<uint> pLCStatus432_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> PLCStatus432List {
      get { return pbc::Lists.AsReadOnly(pLCStatus432_); }
    }

    public int PLCStatus432Count {
      get { return pLCStatus432_.Count; }
    }

    public uint GetPLCStatus432(int index) {
      return pLCStatus432_[index];
    }

    /// <summary>
    /// Repeated message field 34, tag 274. Each element is its own length-delimited record.
    /// </summary>
    public const int PlcStatusMTWFieldNumber = 34;

    private pbc::PopsicleList<global::BTSCS.PLCStatusMTWInfo> plcStatusMTW_ = new pbc::PopsicleList<global::BTSCS.PLCStatusMTWInfo>();

    public scg::IList<global::BTSCS.PLCStatusMTWInfo> PlcStatusMTWList {
      get { return pbc::Lists.AsReadOnly(plcStatusMTW_); }
    }

    public int PlcStatusMTWCount {
      get { return plcStatusMTW_.Count; }
    }

    public global::BTSCS.PLCStatusMTWInfo GetPlcStatusMTW(int index) {
      return plcStatusMTW_[index];
    }

    /// <summary>
    /// No field is checked, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits the set fields in ascending field number, then the unknown fields kept from parsing.
    /// Unset scalars, unset nested messages and empty lists write nothing, so the default instance
    /// writes only its unknown fields, which are none.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out; the returned count is not used here.
      CalcSerializedSize();
      // Each write passes the field's name taken from the sorted array by index, for outputs that
      // label fields by name. An index that does not match its field gives the value the wrong
      // label.
      string[] field_names = _protocPLCStatusFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[7], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[6], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[32], UnitID);
      }
      if (hasPLCDeviceType) {
        output.WriteInt32(4, field_names[13], PLCDeviceType);
      }
      if (hasConnectStatus) {
        output.WriteInt32(5, field_names[5], ConnectStatus);
      }
      // Lists are written only when nonempty, matching the size count, which adds nothing for an
      // empty list.
      if (pLCStatus_.Count > 0) {
        output.WriteInt32Array(6, field_names[14], pLCStatus_);
      }
      if (barcodeComeFrom_.Count > 0) {
        output.WriteInt32Array(7, field_names[1], barcodeComeFrom_);
      }
      if (hasFixtureScreen) {
        output.WriteInt32(8, field_names[8], FixtureScreen);
      }
      if (hasFixtureTemp) {
        output.WriteInt32(9, field_names[9], FixtureTemp);
      }
      if (hasPressureChange) {
        output.WriteInt32(10, field_names[28], PressureChange);
      }
      if (hasStepFinish) {
        output.WriteInt32(11, field_names[30], StepFinish);
      }
      if (hasWithOrWithoutBattery2) {
        output.WriteInt32(12, field_names[33], WithOrWithoutBattery2);
      }
      if (hasMove12) {
        output.WriteInt32(13, field_names[11], Move12);
      }
      if (hasIcOrAg) {
        output.WriteInt32(14, field_names[10], IcOrAg);
      }
      if (hasMove22) {
        output.WriteInt32(15, field_names[12], Move22);
      }
      if (hasAllNG) {
        output.WriteInt32(16, field_names[0], AllNG);
      }
      if (hasBarcodeValid) {
        output.WriteInt32(17, field_names[2], BarcodeValid);
      }
      if (hasCapFinish) {
        output.WriteInt32(18, field_names[3], CapFinish);
      }
      if (hasChl5VErr) {
        output.WriteInt32(19, field_names[4], Chl5VErr);
      }
      if (hasPressureErr) {
        output.WriteInt32(20, field_names[29], PressureErr);
      }
      if (hasTempHeatingSwitch) {
        output.WriteInt32(21, field_names[31], TempHeatingSwitch);
      }
      if (hasPolarity) {
        output.WriteInt32(22, field_names[27], Polarity);
      }
      if (hasParam1) {
        output.WriteInt32(23, field_names[20], Param1);
      }
      if (hasParam2) {
        output.WriteInt32(24, field_names[21], Param2);
      }
      if (hasParam3) {
        output.WriteInt32(25, field_names[22], Param3);
      }
      if (hasParam4) {
        output.WriteInt32(26, field_names[23], Param4);
      }
      // Nested messages are written through the getter only when the has-flag is set, so a cleared
      // (null) field never reaches WriteMessage.
      if (hasPLCStatusMiniCell) {
        output.WriteMessage(27, field_names[18], PLCStatusMiniCell);
      }
      if (hasPLCStatus10PPM) {
        output.WriteMessage(28, field_names[15], PLCStatus10PPM);
      }
      if (hasPLCStatusM2AU) {
        output.WriteMessage(29, field_names[17], PLCStatusM2AU);
      }
      if (hasPlcStatus3PT) {
        output.WriteMessage(30, field_names[24], PlcStatus3PT);
      }
      if (hasPLCStatusTFE) {
        output.WriteMessage(31, field_names[19], PLCStatusTFE);
      }
      if (hasPlcStatusJN) {
        output.WriteMessage(32, field_names[25], PlcStatusJN);
      }
      // The uint list goes out under field 33, mirroring the two-bytes-per-tag rule in
      // CalcSerializedSize.
      if (pLCStatus432_.Count > 0) {
        output.WriteUInt32Array(33, field_names[16], pLCStatus432_);
      }
      if (plcStatusMTW_.Count > 0) {
        // Each element becomes a separate field-34 record in list order.
        output.WriteMessageArray(34, field_names[26], plcStatusMTW_);
      }
      // Unknown fields go last, so fields that were not recognized on input survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Any other value is returned as is, which holds because a built
    /// message no longer changes.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached count when present and computes it on first use otherwise.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up each present field's tag and value bytes with the runtime's Compute helpers,
    /// matching exactly what WriteTo emits. For example, DevType = 5 adds 1 tag byte plus 1 value
    /// byte, 2 in all, while a negative int32 takes 10 value bytes.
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
      if (hasPLCDeviceType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, PLCDeviceType);
      }
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ConnectStatus);
      }
      {
        // Repeated ints count each element's value bytes plus one tag byte per element. Values 1
        // and 300 give 1 + 2 value bytes and 2 tag bytes, 5 in all; an empty list adds 0.
        int dataSize = 0;
        foreach (int element in PLCStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * pLCStatus_.Count;
      }
      {
        // Same per-element count for field 7, again with one tag byte per element.
        int dataSize = 0;
        foreach (int element in BarcodeComeFromList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * barcodeComeFrom_.Count;
      }
      if (hasFixtureScreen) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, FixtureScreen);
      }
      if (hasFixtureTemp) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, FixtureTemp);
      }
      if (hasPressureChange) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, PressureChange);
      }
      if (hasStepFinish) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, StepFinish);
      }
      if (hasWithOrWithoutBattery2) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, WithOrWithoutBattery2);
      }
      if (hasMove12) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, Move12);
      }
      if (hasIcOrAg) {
        size += pb::CodedOutputStream.ComputeInt32Size(14, IcOrAg);
      }
      if (hasMove22) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, Move22);
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, AllNG);
      }
      if (hasBarcodeValid) {
        size += pb::CodedOutputStream.ComputeInt32Size(17, BarcodeValid);
      }
      if (hasCapFinish) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, CapFinish);
      }
      if (hasChl5VErr) {
        size += pb::CodedOutputStream.ComputeInt32Size(19, Chl5VErr);
      }
      if (hasPressureErr) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, PressureErr);
      }
      if (hasTempHeatingSwitch) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, TempHeatingSwitch);
      }
      if (hasPolarity) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, Polarity);
      }
      if (hasParam1) {
        size += pb::CodedOutputStream.ComputeInt32Size(23, Param1);
      }
      if (hasParam2) {
        size += pb::CodedOutputStream.ComputeInt32Size(24, Param2);
      }
      if (hasParam3) {
        size += pb::CodedOutputStream.ComputeInt32Size(25, Param3);
      }
      if (hasParam4) {
        size += pb::CodedOutputStream.ComputeInt32Size(26, Param4);
      }
      // ComputeMessageSize covers the tag, the length prefix and the nested message's own size.
      if (hasPLCStatusMiniCell) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, PLCStatusMiniCell);
      }
      if (hasPLCStatus10PPM) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, PLCStatus10PPM);
      }
      if (hasPLCStatusM2AU) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, PLCStatusM2AU);
      }
      if (hasPlcStatus3PT) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, PlcStatus3PT);
      }
      if (hasPLCStatusTFE) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, PLCStatusTFE);
      }
      if (hasPlcStatusJN) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, PlcStatusJN);
      }
      {
        // Field 33's tag, 264, takes two varint bytes, hence 2 per element. A single value 7 adds
        // 1 value byte and 2 tag bytes, 3 in all.
        int dataSize = 0;
        foreach (uint element in PLCStatus432List) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * pLCStatus432_.Count;
      }
      // Every element is counted with its own tag and length prefix, since WriteMessageArray
      // writes them one by one.
      foreach (global::BTSCS.PLCStatusMTWInfo element in PlcStatusMTWList) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, element);
      }
      // Unknown fields are part of the output, so they count toward the size too.
      size += UnknownFields.SerializedSize;
      // Cached for SerializedSize and for WriteTo's next call.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts an empty builder, merges the whole input and returns the
    /// frozen result. Malformed input surfaces as whatever exception MergeFrom raises, and no
    /// partial message is returned.
    /// </summary>
    public static ProtocPLCStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// The registry is passed down to MergeFrom and from there to nested reads.
    /// </summary>
    public static ProtocPLCStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocPLCStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocPLCStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads the stream until it ends, so the stream must hold this one message and nothing after
    /// it.
    /// </summary>
    public static ProtocPLCStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocPLCStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Takes an already-open coded stream, for example one positioned inside a larger message.
    /// </summary>
    public static ProtocPLCStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocPLCStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static ProtocPLCStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocPLCStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the four lists so no add or set can reach them afterwards. Scalars and nested fields
    /// need no extra step because only a builder writes them. It runs on the default instance and
    /// in BuildPartial.
    /// </summary>
    private ProtocPLCStatus MakeReadOnly() {
      pLCStatus_.MakeReadOnly();
      barcodeComeFrom_.MakeReadOnly();
      pLCStatus432_.MakeReadOnly();
      plcStatusMTW_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Starts a builder that shares this message. The builder's first edit copies it, so this
    /// message stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same as ToBuilder: the prototype is shared, not copied, until the first edit.
    /// </summary>
    public static Builder CreateBuilder(ProtocPLCStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocPLCStatus, ProtocPLCStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance marked read-only, so no message is allocated until
      /// the first edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying it; the read-only flag makes the first edit copy it.
      /// </summary>
      internal Builder(ProtocPLCStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by other code: the default instance, a message passed in, or
      /// one already returned by BuildPartial. Every mutator must call PrepareBuilder first to
      /// respect it.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocPLCStatus result;

      /// <summary>
      /// Copy-on-write step. When result is shared, it swaps in a new empty message, clears the
      /// flag and merges the old values in. The flag is cleared before MergeFrom so that
      /// MergeFrom's own PrepareBuilder call does nothing instead of recursing. Lists are appended
      /// into the new message's own lists, leaving the original's frozen lists untouched.
      /// </summary>
      private ProtocPLCStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocPLCStatus original = result;
          result = new ProtocPLCStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads from result without copying; the message type always answers true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class always receives a private, writable
      /// message.
      /// </summary>
      protected override ProtocPLCStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every value and any unknown fields at once by pointing back at the shared default
      /// instance, without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either one copies before editing.
      /// A writable result must be copied through MergeFrom, or edits on one builder would show in
      /// the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocPLCStatus.Descriptor; }
      }

      public override ProtocPLCStatus DefaultInstanceForType {
        get { return ProtocPLCStatus.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared. Later edits on this builder copy first, so the
      /// returned message stays as it was. Calling it twice with no edit in between returns the
      /// same instance.
      /// </summary>
      public override ProtocPLCStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this type takes the typed merge below; any other message type goes to the
      /// base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocPLCStatus) {
          return MergeFrom((ProtocPLCStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in other overwrite, set nested messages merge field by field, lists are
      /// appended and unknown fields are merged. Fields not set in other leave this builder's
      /// values alone. Example: this builder holds DevType 3 and PLCStatus [1], other holds DevType
      /// 4 and PLCStatus [2]; afterwards DevType is 4 and PLCStatus is [1, 2].
      /// </summary>
      public override Builder MergeFrom(ProtocPLCStatus other) {
        // The default instance carries nothing, so returning early also skips the copy that
        // PrepareBuilder would make.
        if (other == ProtocPLCStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          // Assigning through the builder property calls SetDevType, which also sets the has-flag.
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasPLCDeviceType) {
          PLCDeviceType = other.PLCDeviceType;
        }
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        // Appended, not replaced, so merging the same message twice doubles its list entries.
        if (other.pLCStatus_.Count != 0) {
          result.pLCStatus_.Add(other.pLCStatus_);
        }
        if (other.barcodeComeFrom_.Count != 0) {
          result.barcodeComeFrom_.Add(other.barcodeComeFrom_);
        }
        if (other.HasFixtureScreen) {
          FixtureScreen = other.FixtureScreen;
        }
        if (other.HasFixtureTemp) {
          FixtureTemp = other.FixtureTemp;
        }
        if (other.HasPressureChange) {
          PressureChange = other.PressureChange;
        }
        if (other.HasStepFinish) {
          StepFinish = other.StepFinish;
        }
        if (other.HasWithOrWithoutBattery2) {
          WithOrWithoutBattery2 = other.WithOrWithoutBattery2;
        }
        if (other.HasMove12) {
          Move12 = other.Move12;
        }
        if (other.HasIcOrAg) {
          IcOrAg = other.IcOrAg;
        }
        if (other.HasMove22) {
          Move22 = other.Move22;
        }
        if (other.HasAllNG) {
          AllNG = other.AllNG;
        }
        if (other.HasBarcodeValid) {
          BarcodeValid = other.BarcodeValid;
        }
        if (other.HasCapFinish) {
          CapFinish = other.CapFinish;
        }
        if (other.HasChl5VErr) {
          Chl5VErr = other.Chl5VErr;
        }
        if (other.HasPressureErr) {
          PressureErr = other.PressureErr;
        }
        if (other.HasTempHeatingSwitch) {
          TempHeatingSwitch = other.TempHeatingSwitch;
        }
        if (other.HasPolarity) {
          Polarity = other.Polarity;
        }
        if (other.HasParam1) {
          Param1 = other.Param1;
        }
        if (other.HasParam2) {
          Param2 = other.Param2;
        }
        if (other.HasParam3) {
          Param3 = other.Param3;
        }
        if (other.HasParam4) {
          Param4 = other.Param4;
        }
        // Combines with any value already present through MergePLCStatusMiniCell instead of
        // replacing it.
        if (other.HasPLCStatusMiniCell) {
          MergePLCStatusMiniCell(other.PLCStatusMiniCell);
        }
        if (other.HasPLCStatus10PPM) {
          MergePLCStatus10PPM(other.PLCStatus10PPM);
        }
        if (other.HasPLCStatusM2AU) {
          MergePLCStatusM2AU(other.PLCStatusM2AU);
        }
        if (other.HasPlcStatus3PT) {
          MergePlcStatus3PT(other.PlcStatus3PT);
        }
        if (other.HasPLCStatusTFE) {
          MergePLCStatusTFE(other.PLCStatusTFE);
        }
        if (other.HasPlcStatusJN) {
          MergePlcStatusJN(other.PlcStatusJN);
        }
        // The uint list is appended like the int lists.
        if (other.pLCStatus432_.Count != 0) {
          result.pLCStatus432_.Add(other.pLCStatus432_);
        }
        // Elements are appended as the same message references; nothing is merged between them.
        if (other.plcStatusMTW_.Count != 0) {
          result.plcStatusMTW_.Add(other.plcStatusMTW_);
        }
        // Unknown fields of both messages are kept.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Same as the overload below with no extensions registered.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go straight into
      /// result; every other field goes into an unknown-field set that is built once when reading
      /// stops. Repeated fields accumulate, and a scalar seen twice keeps the last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field turns up, seeded with the unknown fields
        // already held, so a clean input adds no work.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based readers report tag 0 together with a field name. The name is looked up in
          // the sorted name table and replaced by its tag: "DevID" is index 6 and maps to 16.
          // Names not in the table are stored as unknown fields and reading continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocPLCStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocPLCStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that came with no name cannot belong to any field, so the input is
            // rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early and leaves the rest of the input to the
              // caller, as when this message is read as a group. Unknown fields collected so far
              // are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized tags are kept rather than skipped, so WriteTo reproduces them.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 returns whether a value was read, and that becomes the has-flag. Tag 8
              // is field 1 with the varint wire type.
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
            case 32: {
              result.hasPLCDeviceType = input.ReadInt32(ref result.pLCDeviceType_);
              break;
            }
            case 40: {
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            // Tag 50 is field 6 as a packed block (wire type 2) and tag 48 a single varint. Both
            // go to ReadInt32Array, which uses the tag to tell the forms apart and appends the
            // values to the list.
            case 50:
            case 48: {
              input.ReadInt32Array(tag, field_name, result.pLCStatus_);
              break;
            }
            // Field 7 in the same two forms: 58 packed, 56 single.
            case 58:
            case 56: {
              input.ReadInt32Array(tag, field_name, result.barcodeComeFrom_);
              break;
            }
            case 64: {
              result.hasFixtureScreen = input.ReadInt32(ref result.fixtureScreen_);
              break;
            }
            case 72: {
              result.hasFixtureTemp = input.ReadInt32(ref result.fixtureTemp_);
              break;
            }
            case 80: {
              result.hasPressureChange = input.ReadInt32(ref result.pressureChange_);
              break;
            }
            case 88: {
              result.hasStepFinish = input.ReadInt32(ref result.stepFinish_);
              break;
            }
            case 96: {
              result.hasWithOrWithoutBattery2 = input.ReadInt32(ref result.withOrWithoutBattery2_);
              break;
            }
            case 104: {
              result.hasMove12 = input.ReadInt32(ref result.move12_);
              break;
            }
            case 112: {
              result.hasIcOrAg = input.ReadInt32(ref result.icOrAg_);
              break;
            }
            case 120: {
              result.hasMove22 = input.ReadInt32(ref result.move22_);
              break;
            }
            case 128: {
              result.hasAllNG = input.ReadInt32(ref result.allNG_);
              break;
            }
            case 136: {
              result.hasBarcodeValid = input.ReadInt32(ref result.barcodeValid_);
              break;
            }
            case 144: {
              result.hasCapFinish = input.ReadInt32(ref result.capFinish_);
              break;
            }
            case 152: {
              result.hasChl5VErr = input.ReadInt32(ref result.chl5VErr_);
              break;
            }
            case 160: {
              result.hasPressureErr = input.ReadInt32(ref result.pressureErr_);
              break;
            }
            case 168: {
              result.hasTempHeatingSwitch = input.ReadInt32(ref result.tempHeatingSwitch_);
              break;
            }
            case 176: {
              result.hasPolarity = input.ReadInt32(ref result.polarity_);
              break;
            }
            case 184: {
              result.hasParam1 = input.ReadInt32(ref result.param1_);
              break;
            }
            case 192: {
              result.hasParam2 = input.ReadInt32(ref result.param2_);
              break;
            }
            case 200: {
              result.hasParam3 = input.ReadInt32(ref result.param3_);
              break;
            }
            case 208: {
              result.hasParam4 = input.ReadInt32(ref result.param4_);
              break;
            }
            // Tag 218 is field 27, length-delimited. A value already present is merged in first,
            // so two occurrences in one input combine rather than the later one replacing the
            // earlier.
            case 218: {
              global::BTSCS.PLCStatusMiniCellInfo.Builder subBuilder = global::BTSCS.PLCStatusMiniCellInfo.CreateBuilder();
              if (result.hasPLCStatusMiniCell) {
                subBuilder.MergeFrom(PLCStatusMiniCell);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The builder property setter null-checks the value and sets the has-flag.
              // BuildPartial skips the completeness check.
              PLCStatusMiniCell = subBuilder.BuildPartial();
              break;
            }
            // Field 28 (226), read with the same merge-with-existing rule.
            case 226: {
              global::BTSCS.PLCStatus10PPMInfo.Builder subBuilder = global::BTSCS.PLCStatus10PPMInfo.CreateBuilder();
              if (result.hasPLCStatus10PPM) {
                subBuilder.MergeFrom(PLCStatus10PPM);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatus10PPM = subBuilder.BuildPartial();
              break;
            }
            // Field 29 (234), same rule.
            case 234: {
              global::BTSCS.PLCStatusM2AUInfo.Builder subBuilder = global::BTSCS.PLCStatusM2AUInfo.CreateBuilder();
              if (result.hasPLCStatusM2AU) {
                subBuilder.MergeFrom(PLCStatusM2AU);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusM2AU = subBuilder.BuildPartial();
              break;
            }
            // Field 30 (242), same rule.
            case 242: {
              global::BTSCS.PLCStatus3PTInfo.Builder subBuilder = global::BTSCS.PLCStatus3PTInfo.CreateBuilder();
              if (result.hasPlcStatus3PT) {
                subBuilder.MergeFrom(PlcStatus3PT);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PlcStatus3PT = subBuilder.BuildPartial();
              break;
            }
            // Field 31 (250), same rule.
            case 250: {
              global::BTSCS.PLCStatusTFEInfo.Builder subBuilder = global::BTSCS.PLCStatusTFEInfo.CreateBuilder();
              if (result.hasPLCStatusTFE) {
                subBuilder.MergeFrom(PLCStatusTFE);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusTFE = subBuilder.BuildPartial();
              break;
            }
            // Field 32 (258), same rule.
            case 258: {
              global::BTSCS.PLCStatusJNInfo.Builder subBuilder = global::BTSCS.PLCStatusJNInfo.CreateBuilder();
              if (result.hasPlcStatusJN) {
                subBuilder.MergeFrom(PlcStatusJN);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PlcStatusJN = subBuilder.BuildPartial();
              break;
            }
            // Field 33 in its two forms: 266 packed, 264 a single uint varint. Both append to the
            // list.
            case 266:
            case 264: {
              input.ReadUInt32Array(tag, field_name, result.pLCStatus432_);
              break;
            }
            // Each tag-274 record is parsed into a new element and appended. The default instance
            // serves as the template for new elements.
            case 274: {
              input.ReadMessageArray(tag, field_name, result.plcStatusMTW_, global::BTSCS.PLCStatusMTWInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are stored only once reading reaches the end of the input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go straight to result and never trigger the copy in PrepareBuilder.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

      /// <summary>
      /// The setter routes through SetDevType, so the same copy and flag rules apply.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Marks the field present even for 0, so WriteTo emits it.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Resets the field to absent and 0; WriteTo then omits it.
      /// </summary>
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

      /// <summary>
      /// Same pattern for field 2: copy if shared, set the flag, store the value.
      /// </summary>
      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      /// <summary>
      /// Back to absent and 0.
      /// </summary>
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

      /// <summary>
      /// Field 3; present after this call whatever the value.
      /// </summary>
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

      public bool HasPLCDeviceType {
        get { return result.hasPLCDeviceType; }
      }

      public int PLCDeviceType {
        get { return result.PLCDeviceType; }
        set { SetPLCDeviceType(value); }
      }

      /// <summary>
      /// Field 4; present after this call.
      /// </summary>
      public Builder SetPLCDeviceType(int value) {
        PrepareBuilder();
        result.hasPLCDeviceType = true;
        result.pLCDeviceType_ = value;
        return this;
      }

      public Builder ClearPLCDeviceType() {
        PrepareBuilder();
        result.hasPLCDeviceType = false;
        result.pLCDeviceType_ = 0;
        return this;
      }

      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }

      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }

      /// <summary>
      /// Field 5; present after this call.
      /// </summary>
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }

      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live list after PrepareBuilder, so items added or changed through it go
      /// straight into the message being built. After BuildPartial that list belongs to the built
      /// message and is frozen.
      /// </summary>
      public pbc::IPopsicleList<int> PLCStatusList {
        get { return PrepareBuilder().pLCStatus_; }
      }

      public int PLCStatusCount {
        get { return result.PLCStatusCount; }
      }

      /// <summary>
      /// Reads from result without copying; the index must be below PLCStatusCount.
      /// </summary>
      public int GetPLCStatus(int index) {
        return result.GetPLCStatus(index);
      }

      /// <summary>
      /// Replaces an existing element only; the index must already exist, because this does not
      /// grow the list.
      /// </summary>
      public Builder SetPLCStatus(int index, int value) {
        PrepareBuilder();
        result.pLCStatus_[index] = value;
        return this;
      }

      /// <summary>
      /// Appends one value at the end; order is kept on write.
      /// </summary>
      public Builder AddPLCStatus(int value) {
        PrepareBuilder();
        result.pLCStatus_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends every value of the sequence in order after the existing ones.
      /// </summary>
      public Builder AddRangePLCStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pLCStatus_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's list. A message already built keeps its own list because
      /// PrepareBuilder copied first.
      /// </summary>
      public Builder ClearPLCStatus() {
        PrepareBuilder();
        result.pLCStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Live list for field 7, same rules as PLCStatusList.
      /// </summary>
      public pbc::IPopsicleList<int> BarcodeComeFromList {
        get { return PrepareBuilder().barcodeComeFrom_; }
      }

      public int BarcodeComeFromCount {
        get { return result.BarcodeComeFromCount; }
      }

      public int GetBarcodeComeFrom(int index) {
        return result.GetBarcodeComeFrom(index);
      }

      /// <summary>
      /// The index must already exist; this does not grow the list.
      /// </summary>
      public Builder SetBarcodeComeFrom(int index, int value) {
        PrepareBuilder();
        result.barcodeComeFrom_[index] = value;
        return this;
      }

      public Builder AddBarcodeComeFrom(int value) {
        PrepareBuilder();
        result.barcodeComeFrom_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends in sequence order after the existing values.
      /// </summary>
      public Builder AddRangeBarcodeComeFrom(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.barcodeComeFrom_.Add(values);
        return this;
      }

      /// <summary>
      /// Clears only the copy held by this builder.
      /// </summary>
      public Builder ClearBarcodeComeFrom() {
        PrepareBuilder();
        result.barcodeComeFrom_.Clear();
        return this;
      }

      public bool HasFixtureScreen {
        get { return result.hasFixtureScreen; }
      }

      public int FixtureScreen {
        get { return result.FixtureScreen; }
        set { SetFixtureScreen(value); }
      }

      /// <summary>
      /// Field 8; present after this call whatever the value.
      /// </summary>
      public Builder SetFixtureScreen(int value) {
        PrepareBuilder();
        result.hasFixtureScreen = true;
        result.fixtureScreen_ = value;
        return this;
      }

      public Builder ClearFixtureScreen() {
        PrepareBuilder();
        result.hasFixtureScreen = false;
        result.fixtureScreen_ = 0;
        return this;
      }

      public bool HasFixtureTemp {
        get { return result.hasFixtureTemp; }
      }

      public int FixtureTemp {
        get { return result.FixtureTemp; }
        set { SetFixtureTemp(value); }
      }

      /// <summary>
      /// Field 9; present after this call.
      /// </summary>
      public Builder SetFixtureTemp(int value) {
        PrepareBuilder();
        result.hasFixtureTemp = true;
        result.fixtureTemp_ = value;
        return this;
      }

      public Builder ClearFixtureTemp() {
        PrepareBuilder();
        result.hasFixtureTemp = false;
        result.fixtureTemp_ = 0;
        return this;
      }

      public bool HasPressureChange {
        get { return result.hasPressureChange; }
      }

      public int PressureChange {
        get { return result.PressureChange; }
        set { SetPressureChange(value); }
      }

      /// <summary>
      /// Field 10; present after this call.
      /// </summary>
      public Builder SetPressureChange(int value) {
        PrepareBuilder();
        result.hasPressureChange = true;
        result.pressureChange_ = value;
        return this;
      }

      public Builder ClearPressureChange() {
        PrepareBuilder();
        result.hasPressureChange = false;
        result.pressureChange_ = 0;
        return this;
      }

      public bool HasStepFinish {
        get { return result.hasStepFinish; }
      }

      public int StepFinish {
        get { return result.StepFinish; }
        set { SetStepFinish(value); }
      }

      /// <summary>
      /// Field 11; present after this call.
      /// </summary>
      public Builder SetStepFinish(int value) {
        PrepareBuilder();
        result.hasStepFinish = true;
        result.stepFinish_ = value;
        return this;
      }

      public Builder ClearStepFinish() {
        PrepareBuilder();
        result.hasStepFinish = false;
        result.stepFinish_ = 0;
        return this;
      }

      public bool HasWithOrWithoutBattery2 {
        get { return result.hasWithOrWithoutBattery2; }
      }

      public int WithOrWithoutBattery2 {
        get { return result.WithOrWithoutBattery2; }
        set { SetWithOrWithoutBattery2(value); }
      }

      /// <summary>
      /// Field 12; present after this call.
      /// </summary>
      public Builder SetWithOrWithoutBattery2(int value) {
        PrepareBuilder();
        result.hasWithOrWithoutBattery2 = true;
        result.withOrWithoutBattery2_ = value;
        return this;
      }

      public Builder ClearWithOrWithoutBattery2() {
        PrepareBuilder();
        result.hasWithOrWithoutBattery2 = false;
        result.withOrWithoutBattery2_ = 0;
        return this;
      }

      public bool HasMove12 {
        get { return result.hasMove12; }
      }

      public int Move12 {
        get { return result.Move12; }
        set { SetMove12(value); }
      }

      /// <summary>
      /// Field 13; present after this call.
      /// </summary>
      public Builder SetMove12(int value) {
        PrepareBuilder();
        result.hasMove12 = true;
        result.move12_ = value;
        return this;
      }

      public Builder ClearMove12() {
        PrepareBuilder();
        result.hasMove12 = false;
        result.move12_ = 0;
        return this;
      }

      public bool HasIcOrAg {
        get { return result.hasIcOrAg; }
      }

      public int IcOrAg {
        get { return result.IcOrAg; }
        set { SetIcOrAg(value); }
      }

      /// <summary>
      /// Field 14; present after this call.
      /// </summary>
      public Builder SetIcOrAg(int value) {
        PrepareBuilder();
        result.hasIcOrAg = true;
        result.icOrAg_ = value;
        return this;
      }

      public Builder ClearIcOrAg() {
        PrepareBuilder();
        result.hasIcOrAg = false;
        result.icOrAg_ = 0;
        return this;
      }

      public bool HasMove22 {
        get { return result.hasMove22; }
      }

      public int Move22 {
        get { return result.Move22; }
        set { SetMove22(value); }
      }

      /// <summary>
      /// Field 15; present after this call.
      /// </summary>
      public Builder SetMove22(int value) {
        PrepareBuilder();
        result.hasMove22 = true;
        result.move22_ = value;
        return this;
      }

      public Builder ClearMove22() {
        PrepareBuilder();
        result.hasMove22 = false;
        result.move22_ = 0;
        return this;
      }

      public bool HasAllNG {
        get { return result.hasAllNG; }
      }

      public int AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }

      /// <summary>
      /// Field 16; present after this call. Its two-byte tag is counted by ComputeInt32Size.
      /// </summary>
      public Builder SetAllNG(int value) {
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }

      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = 0;
        return this;
      }

      public bool HasBarcodeValid {
        get { return result.hasBarcodeValid; }
      }

      public int BarcodeValid {
        get { return result.BarcodeValid; }
        set { SetBarcodeValid(value); }
      }

      /// <summary>
      /// Field 17; present after this call.
      /// </summary>
      public Builder SetBarcodeValid(int value) {
        PrepareBuilder();
        result.hasBarcodeValid = true;
        result.barcodeValid_ = value;
        return this;
      }

      public Builder ClearBarcodeValid() {
        PrepareBuilder();
        result.hasBarcodeValid = false;
        result.barcodeValid_ = 0;
        return this;
      }

      public bool HasCapFinish {
        get { return result.hasCapFinish; }
      }

      public int CapFinish {
        get { return result.CapFinish; }
        set { SetCapFinish(value); }
      }

      /// <summary>
      /// Field 18; present after this call.
      /// </summary>
      public Builder SetCapFinish(int value) {
        PrepareBuilder();
        result.hasCapFinish = true;
        result.capFinish_ = value;
        return this;
      }

      public Builder ClearCapFinish() {
        PrepareBuilder();
        result.hasCapFinish = false;
        result.capFinish_ = 0;
        return this;
      }

      public bool HasChl5VErr {
        get { return result.hasChl5VErr; }
      }

      public int Chl5VErr {
        get { return result.Chl5VErr; }
        set { SetChl5VErr(value); }
      }

      /// <summary>
      /// Field 19; present after this call.
      /// </summary>
      public Builder SetChl5VErr(int value) {
        PrepareBuilder();
        result.hasChl5VErr = true;
        result.chl5VErr_ = value;
        return this;
      }

      public Builder ClearChl5VErr() {
        PrepareBuilder();
        result.hasChl5VErr = false;
        result.chl5VErr_ = 0;
        return this;
      }

      public bool HasPressureErr {
        get { return result.hasPressureErr; }
      }

      public int PressureErr {
        get { return result.PressureErr; }
        set { SetPressureErr(value); }
      }

      /// <summary>
      /// Field 20; present after this call.
      /// </summary>
      public Builder SetPressureErr(int value) {
        PrepareBuilder();
        result.hasPressureErr = true;
        result.pressureErr_ = value;
        return this;
      }

      public Builder ClearPressureErr() {
        PrepareBuilder();
        result.hasPressureErr = false;
        result.pressureErr_ = 0;
        return this;
      }

      public bool HasTempHeatingSwitch {
        get { return result.hasTempHeatingSwitch; }
      }

      public int TempHeatingSwitch {
        get { return result.TempHeatingSwitch; }
        set { SetTempHeatingSwitch(value); }
      }

      /// <summary>
      /// Field 21; present after this call.
      /// </summary>
      public Builder SetTempHeatingSwitch(int value) {
        PrepareBuilder();
        result.hasTempHeatingSwitch = true;
        result.tempHeatingSwitch_ = value;
        return this;
      }

      public Builder ClearTempHeatingSwitch() {
        PrepareBuilder();
        result.hasTempHeatingSwitch = false;
        result.tempHeatingSwitch_ = 0;
        return this;
      }

      public bool HasPolarity {
        get { return result.hasPolarity; }
      }

      public int Polarity {
        get { return result.Polarity; }
        set { SetPolarity(value); }
      }

      /// <summary>
      /// Field 22; present after this call.
      /// </summary>
      public Builder SetPolarity(int value) {
        PrepareBuilder();
        result.hasPolarity = true;
        result.polarity_ = value;
        return this;
      }

      public Builder ClearPolarity() {
        PrepareBuilder();
        result.hasPolarity = false;
        result.polarity_ = 0;
        return this;
      }

      public bool HasParam1 {
        get { return result.hasParam1; }
      }

      public int Param1 {
        get { return result.Param1; }
        set { SetParam1(value); }
      }

      /// <summary>
      /// Field 23; present after this call.
      /// </summary>
      public Builder SetParam1(int value) {
        PrepareBuilder();
        result.hasParam1 = true;
        result.param1_ = value;
        return this;
      }

      public Builder ClearParam1() {
        PrepareBuilder();
        result.hasParam1 = false;
        result.param1_ = 0;
        return this;
      }

      public bool HasParam2 {
        get { return result.hasParam2; }
      }

      public int Param2 {
        get { return result.Param2; }
        set { SetParam2(value); }
      }

      /// <summary>
      /// Field 24; present after this call.
      /// </summary>
      public Builder SetParam2(int value) {
        PrepareBuilder();
        result.hasParam2 = true;
        result.param2_ = value;
        return this;
      }

      public Builder ClearParam2() {
        PrepareBuilder();
        result.hasParam2 = false;
        result.param2_ = 0;
        return this;
      }

      public bool HasParam3 {
        get { return result.hasParam3; }
      }

      public int Param3 {
        get { return result.Param3; }
        set { SetParam3(value); }
      }

      /// <summary>
      /// Field 25; present after this call.
      /// </summary>
      public Builder SetParam3(int value) {
        PrepareBuilder();
        result.hasParam3 = true;
        result.param3_ = value;
        return this;
      }

      public Builder ClearParam3() {
        PrepareBuilder();
        result.hasParam3 = false;
        result.param3_ = 0;
        return this;
      }

      public bool HasParam4 {
        get { return result.hasParam4; }
      }

      public int Param4 {
        get { return result.Param4; }
        set { SetParam4(value); }
      }

      /// <summary>
      /// Field 26; present after this call.
      /// </summary>
      public Builder SetParam4(int value) {
        PrepareBuilder();
        result.hasParam4 = true;
        result.param4_ = value;
        return this;
      }

      /// <summary>
      /// Back to absent and 0, like the other Clear methods.
      /// </summary>
      public Builder ClearParam4() {
        PrepareBuilder();
        result.hasParam4 = false;
        result.param4_ = 0;
        return this;
      }

      public bool HasPLCStatusMiniCell {
        get { return result.hasPLCStatusMiniCell; }
      }

      /// <summary>
      /// The getter never returns null, because the message substitutes the default instance.
      /// </summary>
      public global::BTSCS.PLCStatusMiniCellInfo PLCStatusMiniCell {
        get { return result.PLCStatusMiniCell; }
        set { SetPLCStatusMiniCell(value); }
      }

      /// <summary>
      /// Null is rejected before anything changes. The message is stored as given, replacing any
      /// earlier value rather than merging with it.
      /// </summary>
      public Builder SetPLCStatusMiniCell(global::BTSCS.PLCStatusMiniCellInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusMiniCell = true;
        result.pLCStatusMiniCell_ = value;
        return this;
      }

      /// <summary>
      /// Stores builderForValue.Build(), the sub-builder's message as it stands at this call.
      /// </summary>
      public Builder SetPLCStatusMiniCell(global::BTSCS.PLCStatusMiniCellInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusMiniCell = true;
        result.pLCStatusMiniCell_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default value is already present, builds a new message with the old value's
      /// fields overlaid by the set fields of value. Otherwise value is stored as is. Either way
      /// the field ends up present.
      /// </summary>
      public Builder MergePLCStatusMiniCell(global::BTSCS.PLCStatusMiniCellInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusMiniCell &&
            result.pLCStatusMiniCell_ != global::BTSCS.PLCStatusMiniCellInfo.DefaultInstance) {
            result.pLCStatusMiniCell_ = global::BTSCS.PLCStatusMiniCellInfo.CreateBuilder(result.pLCStatusMiniCell_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusMiniCell_ = value;
        }
        result.hasPLCStatusMiniCell = true;
        return this;
      }

      /// <summary>
      /// Puts null back. The getter then yields the default instance and WriteTo skips the field.
      /// </summary>
      public Builder ClearPLCStatusMiniCell() {
        PrepareBuilder();
        result.hasPLCStatusMiniCell = false;
        result.pLCStatusMiniCell_ = null;
        return this;
      }

      public bool HasPLCStatus10PPM {
        get { return result.hasPLCStatus10PPM; }
      }

      public global::BTSCS.PLCStatus10PPMInfo PLCStatus10PPM {
        get { return result.PLCStatus10PPM; }
        set { SetPLCStatus10PPM(value); }
      }

      /// <summary>
      /// Field 28: null rejected, value replaces any earlier one.
      /// </summary>
      public Builder SetPLCStatus10PPM(global::BTSCS.PLCStatus10PPMInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatus10PPM = true;
        result.pLCStatus10PPM_ = value;
        return this;
      }

      public Builder SetPLCStatus10PPM(global::BTSCS.PLCStatus10PPMInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatus10PPM = true;
        result.pLCStatus10PPM_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges with a present, non-default value; otherwise stores value.
      /// </summary>
      public Builder MergePLCStatus10PPM(global::BTSCS.PLCStatus10PPMInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatus10PPM &&
            result.pLCStatus10PPM_ != global::BTSCS.PLCStatus10PPMInfo.DefaultInstance) {
            result.pLCStatus10PPM_ = global::BTSCS.PLCStatus10PPMInfo.CreateBuilder(result.pLCStatus10PPM_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatus10PPM_ = value;
        }
        result.hasPLCStatus10PPM = true;
        return this;
      }

      public Builder ClearPLCStatus10PPM() {
        PrepareBuilder();
        result.hasPLCStatus10PPM = false;
        result.pLCStatus10PPM_ = null;
        return this;
      }

      public bool HasPLCStatusM2AU {
        get { return result.hasPLCStatusM2AU; }
      }

      public global::BTSCS.PLCStatusM2AUInfo PLCStatusM2AU {
        get { return result.PLCStatusM2AU; }
        set { SetPLCStatusM2AU(value); }
      }

      /// <summary>
      /// Field 29: null rejected, value replaces any earlier one.
      /// </summary>
      public Builder SetPLCStatusM2AU(global::BTSCS.PLCStatusM2AUInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusM2AU = true;
        result.pLCStatusM2AU_ = value;
        return this;
      }

      public Builder SetPLCStatusM2AU(global::BTSCS.PLCStatusM2AUInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusM2AU = true;
        result.pLCStatusM2AU_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 29.
      /// </summary>
      public Builder MergePLCStatusM2AU(global::BTSCS.PLCStatusM2AUInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusM2AU &&
            result.pLCStatusM2AU_ != global::BTSCS.PLCStatusM2AUInfo.DefaultInstance) {
            result.pLCStatusM2AU_ = global::BTSCS.PLCStatusM2AUInfo.CreateBuilder(result.pLCStatusM2AU_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusM2AU_ = value;
        }
        result.hasPLCStatusM2AU = true;
        return this;
      }

      public Builder ClearPLCStatusM2AU() {
        PrepareBuilder();
        result.hasPLCStatusM2AU = false;
        result.pLCStatusM2AU_ = null;
        return this;
      }

      public bool HasPlcStatus3PT {
        get { return result.hasPlcStatus3PT; }
      }

      public global::BTSCS.PLCStatus3PTInfo PlcStatus3PT {
        get { return result.PlcStatus3PT; }
        set { SetPlcStatus3PT(value); }
      }

      /// <summary>
      /// Field 30: null rejected, value replaces any earlier one.
      /// </summary>
      public Builder SetPlcStatus3PT(global::BTSCS.PLCStatus3PTInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlcStatus3PT = true;
        result.plcStatus3PT_ = value;
        return this;
      }

      public Builder SetPlcStatus3PT(global::BTSCS.PLCStatus3PTInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPlcStatus3PT = true;
        result.plcStatus3PT_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 30.
      /// </summary>
      public Builder MergePlcStatus3PT(global::BTSCS.PLCStatus3PTInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlcStatus3PT &&
            result.plcStatus3PT_ != global::BTSCS.PLCStatus3PTInfo.DefaultInstance) {
            result.plcStatus3PT_ = global::BTSCS.PLCStatus3PTInfo.CreateBuilder(result.plcStatus3PT_).MergeFrom(value).BuildPartial();
        } else {
          result.plcStatus3PT_ = value;
        }
        result.hasPlcStatus3PT = true;
        return this;
      }

      public Builder ClearPlcStatus3PT() {
        PrepareBuilder();
        result.hasPlcStatus3PT = false;
        result.plcStatus3PT_ = null;
        return this;
      }

      public bool HasPLCStatusTFE {
        get { return result.hasPLCStatusTFE; }
      }

      public global::BTSCS.PLCStatusTFEInfo PLCStatusTFE {
        get { return result.PLCStatusTFE; }
        set { SetPLCStatusTFE(value); }
      }

      /// <summary>
      /// Field 31: null rejected, value replaces any earlier one.
      /// </summary>
      public Builder SetPLCStatusTFE(global::BTSCS.PLCStatusTFEInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusTFE = true;
        result.pLCStatusTFE_ = value;
        return this;
      }

      public Builder SetPLCStatusTFE(global::BTSCS.PLCStatusTFEInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusTFE = true;
        result.pLCStatusTFE_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 31.
      /// </summary>
      public Builder MergePLCStatusTFE(global::BTSCS.PLCStatusTFEInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusTFE &&
            result.pLCStatusTFE_ != global::BTSCS.PLCStatusTFEInfo.DefaultInstance) {
            result.pLCStatusTFE_ = global::BTSCS.PLCStatusTFEInfo.CreateBuilder(result.pLCStatusTFE_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusTFE_ = value;
        }
        result.hasPLCStatusTFE = true;
        return this;
      }

      public Builder ClearPLCStatusTFE() {
        PrepareBuilder();
        result.hasPLCStatusTFE = false;
        result.pLCStatusTFE_ = null;
        return this;
      }

      public bool HasPlcStatusJN {
        get { return result.hasPlcStatusJN; }
      }

      public global::BTSCS.PLCStatusJNInfo PlcStatusJN {
        get { return result.PlcStatusJN; }
        set { SetPlcStatusJN(value); }
      }

      /// <summary>
      /// Field 32: null rejected, value replaces any earlier one.
      /// </summary>
      public Builder SetPlcStatusJN(global::BTSCS.PLCStatusJNInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlcStatusJN = true;
        result.plcStatusJN_ = value;
        return this;
      }

      public Builder SetPlcStatusJN(global::BTSCS.PLCStatusJNInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPlcStatusJN = true;
        result.plcStatusJN_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 32.
      /// </summary>
      public Builder MergePlcStatusJN(global::BTSCS.PLCStatusJNInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlcStatusJN &&
            result.plcStatusJN_ != global::BTSCS.PLCStatusJNInfo.DefaultInstance) {
            result.plcStatusJN_ = global::BTSCS.PLCStatusJNInfo.CreateBuilder(result.plcStatusJN_).MergeFrom(value).BuildPartial();
        } else {
          result.plcStatusJN_ = value;
        }
        result.hasPlcStatusJN = true;
        return this;
      }

      /// <summary>
      /// Back to null and absent; WriteTo then skips field 32.
      /// </summary>
      public Builder ClearPlcStatusJN() {
        PrepareBuilder();
        result.hasPlcStatusJN = false;
        result.plcStatusJN_ = null;
        return this;
      }

      /// <summary>
      /// Live uint list for field 33, with the same ownership rules as PLCStatusList.
      /// </summary>
      public pbc::IPopsicleList<uint> PLCStatus432List {
        get { return PrepareBuilder().pLCStatus432_; }
      }

      public int PLCStatus432Count {
        get { return result.PLCStatus432Count; }
      }

      public uint GetPLCStatus432(int index) {
        return result.GetPLCStatus432(index);
      }

      /// <summary>
      /// The index must already exist; this does not grow the list.
      /// </summary>
      public Builder SetPLCStatus432(int index, uint value) {
        PrepareBuilder();
        result.pLCStatus432_[index] = value;
        return this;
      }

      public Builder AddPLCStatus432(uint value) {
        PrepareBuilder();
        result.pLCStatus432_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends in sequence order after the existing values.
      /// </summary>
      public Builder AddRangePLCStatus432(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.pLCStatus432_.Add(values);
        return this;
      }

      /// <summary>
      /// Clears only the copy held by this builder.
      /// </summary>
      public Builder ClearPLCStatus432() {
        PrepareBuilder();
        result.pLCStatus432_.Clear();
        return this;
      }

      /// <summary>
      /// Live element list for field 34; elements added through it are not null-checked the way
      /// AddPlcStatusMTW checks them.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.PLCStatusMTWInfo> PlcStatusMTWList {
        get { return PrepareBuilder().plcStatusMTW_; }
      }

      public int PlcStatusMTWCount {
        get { return result.PlcStatusMTWCount; }
      }

      public global::BTSCS.PLCStatusMTWInfo GetPlcStatusMTW(int index) {
        return result.GetPlcStatusMTW(index);
      }

      /// <summary>
      /// Null is rejected before the builder copies; the index must already exist.
      /// </summary>
      public Builder SetPlcStatusMTW(int index, global::BTSCS.PLCStatusMTWInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcStatusMTW_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the sub-builder's message as built at this call.
      /// </summary>
      public Builder SetPlcStatusMTW(int index, global::BTSCS.PLCStatusMTWInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcStatusMTW_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Null is rejected; the element is appended and written after the existing ones.
      /// </summary>
      public Builder AddPlcStatusMTW(global::BTSCS.PLCStatusMTWInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcStatusMTW_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the sub-builder's message as built at this call.
      /// </summary>
      public Builder AddPlcStatusMTW(global::BTSCS.PLCStatusMTWInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcStatusMTW_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of the sequence in order.
      /// </summary>
      public Builder AddRangePlcStatusMTW(scg::IEnumerable<global::BTSCS.PLCStatusMTWInfo> values) {
        PrepareBuilder();
        result.plcStatusMTW_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's list; messages already built keep theirs.
      /// </summary>
      public Builder ClearPlcStatusMTW() {
        PrepareBuilder();
        result.plcStatusMTW_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
