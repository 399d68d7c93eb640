/*
 * Immutable message holding one flat record of 51 optional scalar, string and byte fields plus two
 * repeated message lists (AutoAdd under field 34, JoinItem under field 53), with a nested Builder
 * that does all writing. Data enters through ParseFrom or the Builder: MergeFrom reads wire tags
 * straight into the builder's private result, BuildPartial freezes the lists and marks the result
 * shared, and later edits make PrepareBuilder copy it first. WriteTo and CalcSerializedSize emit
 * or count a singular field only when its has-flag is set and a list only when it has elements.
 * Field names and tags sit in two parallel static arrays used for name-based input and output.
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
  /// Message DBCItem of DbcBase.proto (BTSPLUS.DbcBase), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DBCItem : pb::GeneratedMessage<DBCItem, DBCItem.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance with every has-flag false and both lists empty. Builders start from
    /// it, and the typed MergeFrom skips it by reference check.
    /// </summary>
    private static readonly DBCItem defaultInstance;

    /// <summary>
    /// Names sorted by ordinal comparison, which puts every uppercase name first, so the lowercase
    /// "cycle" and "listAutoAdd" end the array at indexes 51 and 52. Matching is case-sensitive:
    /// "cycle" is the stored spelling for the Cycle field, and a name given as "Cycle" is not found
    /// by the binary search.
    /// </summary>
    private static readonly string[] _dBCItemFieldNames;

    private static readonly uint[] _dBCItemFieldTags;

    /// <summary>
    /// Runs once before first use and fills the default instance and both lookup arrays. The two
    /// arrays must be filled together because MergeFrom reads them by the same index.
    /// </summary>
    static DBCItem() {
      defaultInstance = new DBCItem().MakeReadOnly();
      _dBCItemFieldNames = new string[] { "AdjacentInterval", "AuxID", "Baud", "BinaryParam", "ByteFormat", "CalculateType", "CommBox", "CommParam", "CtrlJump", "CtrlSignalIndex", "CtrlSignalType", "CycleType", "DataPos", "DbcAddParamGroup", "DbcIndex", "FrameInterval", "FrameSend", "GlobalVariable", "GroupsName", "InterfaceID", "IsAuxChl", "IsCanFD", "IsSigned", "Length", "ListJoinItem", "MaxValue", "MessageChannel", "MessageID", "MessageType", "MinValue", "MsgComment", "MsgName", "MultiplexorValue", "Offset", "PackInterval", "PackRemark", "PackSend", "ParamGroup", "Path", "ResHead", "ResTail", "Scale", "SendIndex", "SignalComment", "SignalDataType", "SignalIndex", "SignalName", "SignalType", "StartPos", "StepLength", "Unit", "cycle", "listAutoAdd",  };
      // Parallel to the name array and built as field number times 8 plus wire type. For example,
      // index 0 AdjacentInterval is 44*8+0 = 352 (varint), index 3 BinaryParam is 25*8+2 = 202
      // (length-delimited), and index 41 Scale is 6*8+1 = 49 (64-bit). Reordering one array
      // without the other would give a name the wrong tag.
      _dBCItemFieldTags = new uint[] { 352, 136, 296, 202, 104, 160, 360, 378, 256, 392, 384, 248, 144, 410, 328, 216, 232, 128, 210, 288, 416, 344, 96, 72, 426, 81, 368, 16, 24, 89, 114, 10, 400, 57, 224, 282, 240, 170, 306, 314, 322, 49, 176, 122, 336, 265, 34, 152, 64, 184, 42, 192, 274,  };
      // Reads DbcBase.Descriptor only so that DbcBase's static constructor runs before Descriptor
      // or InternalFieldAccessors is used; the result of the comparison is thrown away.
      object.ReferenceEquals(global::BTSPLUS.DbcBase.Descriptor, null);
    }

    private DBCItem() { }

    public static DBCItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override DBCItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DBCItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DbcBase.internal__static_BTSPLUS_DBCItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DBCItem, DBCItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DbcBase.internal__static_BTSPLUS_DBCItem__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers 1 to 53 fix the wire tags, but WriteTo, CalcSerializedSize and MergeFrom use
    /// literal tags derived from them rather than these constants. A renumbering must therefore
    /// change the literals, the tag array and the constant together, or bytes written before the
    /// change will no longer match.
    /// </summary>
    public const int MsgNameFieldNumber = 1;

    /// <summary>
    /// Every singular field has a flag like this. It is true only after a setter or a parsed value,
    /// and it alone decides whether the field is written, so an explicit empty string or zero is
    /// still sent.
    /// </summary>
    private bool hasMsgName;

    /// <summary>
    /// Unset strings read as an empty string rather than null, and the builder's setters reject
    /// null, so MsgName never returns null.
    /// </summary>
    private string msgName_ = "";

    public bool HasMsgName {
      get { return hasMsgName; }
    }

    public string MsgName {
      get { return msgName_; }
    }

    public const int MessageIDFieldNumber = 2;

    private bool hasMessageID;

    /// <summary>
    /// Stored as an unsigned 32-bit value and written as a varint under tag 16 (field 2, wire type
    /// 0). Its size grows with the value: 0 to 127 take one byte, and 128 to 16383 take two.
    /// </summary>
    private uint messageID_ = 0;

    public bool HasMessageID {
      get { return hasMessageID; }
    }

    /// <summary>
    /// The public uint and ulong members are marked not CLS-compliant because unsigned types are
    /// outside the Common Language Specification; every unsigned member in this class carries the
    /// same mark.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint MessageID {
      get { return messageID_; }
    }

    public const int MessageTypeFieldNumber = 3;

    private bool hasMessageType;

    private uint messageType_ = 0;

    public bool HasMessageType {
      get { return hasMessageType; }
    }

    [global::System.CLSCompliant(false)]
    public uint MessageType {
      get { return messageType_; }
    }

    public const int SignalNameFieldNumber = 4;

    private bool hasSignalName;

    private string signalName_ = "";

    public bool HasSignalName {
      get { return hasSignalName; }
    }

    public string SignalName {
      get { return signalName_; }
    }

    public const int UnitFieldNumber = 5;

    private bool hasUnit;

    private string unit_ = "";

    public bool HasUnit {
      get { return hasUnit; }
    }

    public string Unit {
      get { return unit_; }
    }

    public const int ScaleFieldNumber = 6;

    private bool hasScale;

    /// <summary>
    /// Doubles use wire type 1, a fixed eight bytes, so Scale's tag is 6*8+1 = 49 and the field
    /// always costs 9 bytes whatever its value, including 0, NaN or infinity.
    /// </summary>
    private double scale_ = 0D;

    public bool HasScale {
      get { return hasScale; }
    }

    public double Scale {
      get { return scale_; }
    }

    public const int OffsetFieldNumber = 7;

    private bool hasOffset;

    private double offset_ = 0D;

    public bool HasOffset {
      get { return hasOffset; }
    }

    public double Offset {
      get { return offset_; }
    }

    public const int StartPosFieldNumber = 8;

    private bool hasStartPos;

    private uint startPos_ = 0;

    public bool HasStartPos {
      get { return hasStartPos; }
    }

    [global::System.CLSCompliant(false)]
    public uint StartPos {
      get { return startPos_; }
    }

    public const int LengthFieldNumber = 9;

    private bool hasLength;

    private uint length_ = 0;

    public bool HasLength {
      get { return hasLength; }
    }

    [global::System.CLSCompliant(false)]
    public uint Length {
      get { return length_; }
    }

    public const int MaxValueFieldNumber = 10;

    private bool hasMaxValue;

    private double maxValue_ = 0D;

    public bool HasMaxValue {
      get { return hasMaxValue; }
    }

    public double MaxValue {
      get { return maxValue_; }
    }

    public const int MinValueFieldNumber = 11;

    private bool hasMinValue;

    private double minValue_ = 0D;

    public bool HasMinValue {
      get { return hasMinValue; }
    }

    public double MinValue {
      get { return minValue_; }
    }

    public const int IsSignedFieldNumber = 12;

    private bool hasIsSigned;

    /// <summary>
    /// The only bool field. It is written as a one-byte varint under tag 96, so a present IsSigned
    /// always adds 2 bytes, whether true or false.
    /// </summary>
    private bool isSigned_ = false;

    public bool HasIsSigned {
      get { return hasIsSigned; }
    }

    public bool IsSigned {
      get { return isSigned_; }
    }

    public const int ByteFormatFieldNumber = 13;

    private bool hasByteFormat;

    private uint byteFormat_ = 0;

    public bool HasByteFormat {
      get { return hasByteFormat; }
    }

    [global::System.CLSCompliant(false)]
    public uint ByteFormat {
      get { return byteFormat_; }
    }

    public const int MsgCommentFieldNumber = 14;

    private bool hasMsgComment;

    private string msgComment_ = "";

    public bool HasMsgComment {
      get { return hasMsgComment; }
    }

    public string MsgComment {
      get { return msgComment_; }
    }

    public const int SignalCommentFieldNumber = 15;

    private bool hasSignalComment;

    private string signalComment_ = "";

    public bool HasSignalComment {
      get { return hasSignalComment; }
    }

    public string SignalComment {
      get { return signalComment_; }
    }

    public const int GlobalVariableFieldNumber = 16;

    private bool hasGlobalVariable;

    /// <summary>
    /// Field 16 is the first whose tag, 16*8 = 128, no longer fits in one varint byte. This field
    /// and every later one spend 2 bytes on the tag alone.
    /// </summary>
    private uint globalVariable_ = 0;

    public bool HasGlobalVariable {
      get { return hasGlobalVariable; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalVariable {
      get { return globalVariable_; }
    }

    public const int AuxIDFieldNumber = 17;

    private bool hasAuxID;

    private uint auxID_ = 0;

    public bool HasAuxID {
      get { return hasAuxID; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    public const int DataPosFieldNumber = 18;

    private bool hasDataPos;

    private uint dataPos_ = 0;

    public bool HasDataPos {
      get { return hasDataPos; }
    }

    [global::System.CLSCompliant(false)]
    public uint DataPos {
      get { return dataPos_; }
    }

    public const int SignalTypeFieldNumber = 19;

    private bool hasSignalType;

    private uint signalType_ = 0;

    public bool HasSignalType {
      get { return hasSignalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint SignalType {
      get { return signalType_; }
    }

    public const int CalculateTypeFieldNumber = 20;

    private bool hasCalculateType;

    private uint calculateType_ = 0;

    public bool HasCalculateType {
      get { return hasCalculateType; }
    }

    [global::System.CLSCompliant(false)]
    public uint CalculateType {
      get { return calculateType_; }
    }

    public const int ParamGroupFieldNumber = 21;

    private bool hasParamGroup;

    /// <summary>
    /// Byte fields default to ByteString.Empty rather than null. ByteString is immutable in this
    /// library, so the builder stores the caller's instance directly and does not copy it.
    /// </summary>
    private pb::ByteString paramGroup_ = pb::ByteString.Empty;

    public bool HasParamGroup {
      get { return hasParamGroup; }
    }

    public pb::ByteString ParamGroup {
      get { return paramGroup_; }
    }

    public const int SendIndexFieldNumber = 22;

    private bool hasSendIndex;

    private uint sendIndex_ = 0;

    public bool HasSendIndex {
      get { return hasSendIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint SendIndex {
      get { return sendIndex_; }
    }

    public const int StepLengthFieldNumber = 23;

    private bool hasStepLength;

    private uint stepLength_ = 0;

    public bool HasStepLength {
      get { return hasStepLength; }
    }

    [global::System.CLSCompliant(false)]
    public uint StepLength {
      get { return stepLength_; }
    }

    public const int CycleFieldNumber = 24;

    private bool hasCycle;

    private uint cycle_ = 0;

    public bool HasCycle {
      get { return hasCycle; }
    }

    [global::System.CLSCompliant(false)]
    public uint Cycle {
      get { return cycle_; }
    }

    public const int BinaryParamFieldNumber = 25;

    private bool hasBinaryParam;

    private pb::ByteString binaryParam_ = pb::ByteString.Empty;

    public bool HasBinaryParam {
      get { return hasBinaryParam; }
    }

    public pb::ByteString BinaryParam {
      get { return binaryParam_; }
    }

    public const int GroupsNameFieldNumber = 26;

    private bool hasGroupsName;

    private string groupsName_ = "";

    public bool HasGroupsName {
      get { return hasGroupsName; }
    }

    public string GroupsName {
      get { return groupsName_; }
    }

    public const int FrameIntervalFieldNumber = 27;

    private bool hasFrameInterval;

    private uint frameInterval_ = 0;

    public bool HasFrameInterval {
      get { return hasFrameInterval; }
    }

    [global::System.CLSCompliant(false)]
    public uint FrameInterval {
      get { return frameInterval_; }
    }

    public const int PackIntervalFieldNumber = 28;

    private bool hasPackInterval;

    private uint packInterval_ = 0;

    public bool HasPackInterval {
      get { return hasPackInterval; }
    }

    [global::System.CLSCompliant(false)]
    public uint PackInterval {
      get { return packInterval_; }
    }

    public const int FrameSendFieldNumber = 29;

    private bool hasFrameSend;

    private uint frameSend_ = 0;

    public bool HasFrameSend {
      get { return hasFrameSend; }
    }

    [global::System.CLSCompliant(false)]
    public uint FrameSend {
      get { return frameSend_; }
    }

    public const int PackSendFieldNumber = 30;

    private bool hasPackSend;

    private uint packSend_ = 0;

    public bool HasPackSend {
      get { return hasPackSend; }
    }

    [global::System.CLSCompliant(false)]
    public uint PackSend {
      get { return packSend_; }
    }

    public const int CycleTypeFieldNumber = 31;

    private bool hasCycleType;

    private uint cycleType_ = 0;

    public bool HasCycleType {
      get { return hasCycleType; }
    }

    [global::System.CLSCompliant(false)]
    public uint CycleType {
      get { return cycleType_; }
    }

    public const int CtrlJumpFieldNumber = 32;

    private bool hasCtrlJump;

    private uint ctrlJump_ = 0;

    public bool HasCtrlJump {
      get { return hasCtrlJump; }
    }

    [global::System.CLSCompliant(false)]
    public uint CtrlJump {
      get { return ctrlJump_; }
    }

    public const int SignalIndexFieldNumber = 33;

    private bool hasSignalIndex;

    /// <summary>
    /// The only 64-bit field. It uses fixed64 encoding (wire type 1) under tag 33*8+1 = 265, so it
    /// always takes 8 value bytes plus a 2-byte tag.
    /// </summary>
    private ulong signalIndex_ = 0UL;

    public bool HasSignalIndex {
      get { return hasSignalIndex; }
    }

    [global::System.CLSCompliant(false)]
    public ulong SignalIndex {
      get { return signalIndex_; }
    }

    public const int ListAutoAddFieldNumber = 34;

    /// <summary>
    /// Repeated field with no has-flag: an empty list means absent, and nothing is written for it.
    /// The list stays editable inside the builder until MakeReadOnly freezes it at build time.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.AutoAdd> listAutoAdd_ = new pbc::PopsicleList<global::BTSPLUS.AutoAdd>();

    /// <summary>
    /// Returns a read-only wrapper, so callers of a built message cannot add or remove elements
    /// through this property.
    /// </summary>
    public scg::IList<global::BTSPLUS.AutoAdd> ListAutoAddList {
      get { return pbc::Lists.AsReadOnly(listAutoAdd_); }
    }

    public int ListAutoAddCount {
      get { return listAutoAdd_.Count; }
    }

    /// <summary>
    /// Reads the list by position, so index must be between 0 and ListAutoAddCount - 1.
    /// </summary>
    public global::BTSPLUS.AutoAdd GetListAutoAdd(int index) {
      return listAutoAdd_[index];
    }

    public const int PackRemarkFieldNumber = 35;

    private bool hasPackRemark;

    private string packRemark_ = "";

    public bool HasPackRemark {
      get { return hasPackRemark; }
    }

    public string PackRemark {
      get { return packRemark_; }
    }

    public const int InterfaceIDFieldNumber = 36;

    private bool hasInterfaceID;

    private uint interfaceID_ = 0;

    public bool HasInterfaceID {
      get { return hasInterfaceID; }
    }

    [global::System.CLSCompliant(false)]
    public uint InterfaceID {
      get { return interfaceID_; }
    }

    public const int BaudFieldNumber = 37;

    private bool hasBaud;

    private uint baud_ = 0;

    public bool HasBaud {
      get { return hasBaud; }
    }

    [global::System.CLSCompliant(false)]
    public uint Baud {
      get { return baud_; }
    }

    public const int PathFieldNumber = 38;

    private bool hasPath;

    private string path_ = "";

    public bool HasPath {
      get { return hasPath; }
    }

    public string Path {
      get { return path_; }
    }

    public const int ResHeadFieldNumber = 39;

    private bool hasResHead;

    private pb::ByteString resHead_ = pb::ByteString.Empty;

    public bool HasResHead {
      get { return hasResHead; }
    }

    public pb::ByteString ResHead {
      get { return resHead_; }
    }

    public const int ResTailFieldNumber = 40;

    private bool hasResTail;

    private pb::ByteString resTail_ = pb::ByteString.Empty;

    public bool HasResTail {
      get { return hasResTail; }
    }

    public pb::ByteString ResTail {
      get { return resTail_; }
    }

    public const int DbcIndexFieldNumber = 41;

    private bool hasDbcIndex;

    private uint dbcIndex_ = 0;

    public bool HasDbcIndex {
      get { return hasDbcIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint DbcIndex {
      get { return dbcIndex_; }
    }

    public const int SignalDataTypeFieldNumber = 42;

    private bool hasSignalDataType;

    private uint signalDataType_ = 0;

    public bool HasSignalDataType {
      get { return hasSignalDataType; }
    }

    [global::System.CLSCompliant(false)]
    public uint SignalDataType {
      get { return signalDataType_; }
    }

    public const int IsCanFDFieldNumber = 43;

    private bool hasIsCanFD;

    /// <summary>
    /// Held as a uint, not a bool, so any 32-bit value read or set is kept as is and written back
    /// unchanged.
    /// </summary>
    private uint isCanFD_ = 0;

    public bool HasIsCanFD {
      get { return hasIsCanFD; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsCanFD {
      get { return isCanFD_; }
    }

    public const int AdjacentIntervalFieldNumber = 44;

    private bool hasAdjacentInterval;

    private uint adjacentInterval_ = 0;

    public bool HasAdjacentInterval {
      get { return hasAdjacentInterval; }
    }

    [global::System.CLSCompliant(false)]
    public uint AdjacentInterval {
      get { return adjacentInterval_; }
    }

    public const int CommBoxFieldNumber = 45;

    private bool hasCommBox;

    private uint commBox_ = 0;

    public bool HasCommBox {
      get { return hasCommBox; }
    }

    [global::System.CLSCompliant(false)]
    public uint CommBox {
      get { return commBox_; }
    }

    public const int MessageChannelFieldNumber = 46;

    private bool hasMessageChannel;

    private uint messageChannel_ = 0;

    public bool HasMessageChannel {
      get { return hasMessageChannel; }
    }

    [global::System.CLSCompliant(false)]
    public uint MessageChannel {
      get { return messageChannel_; }
    }

    public const int CommParamFieldNumber = 47;

    private bool hasCommParam;

    private string commParam_ = "";

    public bool HasCommParam {
      get { return hasCommParam; }
    }

    public string CommParam {
      get { return commParam_; }
    }

    public const int CtrlSignalTypeFieldNumber = 48;

    private bool hasCtrlSignalType;

    private uint ctrlSignalType_ = 0;

    public bool HasCtrlSignalType {
      get { return hasCtrlSignalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint CtrlSignalType {
      get { return ctrlSignalType_; }
    }

    public const int CtrlSignalIndexFieldNumber = 49;

    private bool hasCtrlSignalIndex;

    private uint ctrlSignalIndex_ = 0;

    public bool HasCtrlSignalIndex {
      get { return hasCtrlSignalIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint CtrlSignalIndex {
      get { return ctrlSignalIndex_; }
    }

    public const int MultiplexorValueFieldNumber = 50;

    private bool hasMultiplexorValue;

    private uint multiplexorValue_ = 0;

    public bool HasMultiplexorValue {
      get { return hasMultiplexorValue; }
    }

    [global::System.CLSCompliant(false)]
    public uint MultiplexorValue {
      get { return multiplexorValue_; }
    }

    public const int DbcAddParamGroupFieldNumber = 51;

    private bool hasDbcAddParamGroup;

    private pb::ByteString dbcAddParamGroup_ = pb::ByteString.Empty;

    public bool HasDbcAddParamGroup {
      get { return hasDbcAddParamGroup; }
    }

    public pb::ByteString DbcAddParamGroup {
      get { return dbcAddParamGroup_; }
    }

    public const int IsAuxChlFieldNumber = 52;

    private bool hasIsAuxChl;

    private uint isAuxChl_ = 0;

    public bool HasIsAuxChl {
      get { return hasIsAuxChl; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsAuxChl {
      get { return isAuxChl_; }
    }

    public const int ListJoinItemFieldNumber = 53;

    /// <summary>
    /// Second repeated list, with the same rules as listAutoAdd_: no has-flag, omitted when empty,
    /// and frozen by MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.JoinItem> listJoinItem_ = new pbc::PopsicleList<global::BTSPLUS.JoinItem>();

    public scg::IList<global::BTSPLUS.JoinItem> ListJoinItemList {
      get { return pbc::Lists.AsReadOnly(listJoinItem_); }
    }

    public int ListJoinItemCount {
      get { return listJoinItem_.Count; }
    }

    public global::BTSPLUS.JoinItem GetListJoinItem(int index) {
      return listJoinItem_[index];
    }

    /// <summary>
    /// Returns true without looking at any field or list element, so neither Build nor BuildParsed
    /// rejects a DBCItem for missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Makes sure the memoized size exists before any bytes are written; fields then follow in
      // ascending field-number order and unknown fields come last.
      CalcSerializedSize();
      string[] field_names = _dBCItemFieldNames;
      if (hasMsgName) {
        // The second argument is a name taken from the sorted array by position, not by field
        // number, so index 31 must keep meaning "MsgName". Adding a name to the array shifts these
        // indexes and every call below would then pass the wrong name.
        output.WriteString(1, field_names[31], MsgName);
      }
      if (hasMessageID) {
        output.WriteUInt32(2, field_names[27], MessageID);
      }
      if (hasMessageType) {
        output.WriteUInt32(3, field_names[28], MessageType);
      }
      if (hasSignalName) {
        output.WriteString(4, field_names[46], SignalName);
      }
      if (hasUnit) {
        output.WriteString(5, field_names[50], Unit);
      }
      if (hasScale) {
        // Written as eight fixed bytes, so the value goes out bit for bit as set.
        output.WriteDouble(6, field_names[41], Scale);
      }
      if (hasOffset) {
        output.WriteDouble(7, field_names[33], Offset);
      }
      if (hasStartPos) {
        output.WriteUInt32(8, field_names[48], StartPos);
      }
      if (hasLength) {
        output.WriteUInt32(9, field_names[23], Length);
      }
      if (hasMaxValue) {
        output.WriteDouble(10, field_names[25], MaxValue);
      }
      if (hasMinValue) {
        output.WriteDouble(11, field_names[29], MinValue);
      }
      if (hasIsSigned) {
        output.WriteBool(12, field_names[22], IsSigned);
      }
      if (hasByteFormat) {
        output.WriteUInt32(13, field_names[4], ByteFormat);
      }
      if (hasMsgComment) {
        output.WriteString(14, field_names[30], MsgComment);
      }
      if (hasSignalComment) {
        output.WriteString(15, field_names[43], SignalComment);
      }
      if (hasGlobalVariable) {
        output.WriteUInt32(16, field_names[17], GlobalVariable);
      }
      if (hasAuxID) {
        output.WriteUInt32(17, field_names[1], AuxID);
      }
      if (hasDataPos) {
        output.WriteUInt32(18, field_names[12], DataPos);
      }
      if (hasSignalType) {
        output.WriteUInt32(19, field_names[47], SignalType);
      }
      if (hasCalculateType) {
        output.WriteUInt32(20, field_names[5], CalculateType);
      }
      if (hasParamGroup) {
        // Byte fields are length-prefixed: tag 170 takes 2 bytes, then a varint length, then the
        // bytes themselves.
        output.WriteBytes(21, field_names[37], ParamGroup);
      }
      if (hasSendIndex) {
        output.WriteUInt32(22, field_names[42], SendIndex);
      }
      if (hasStepLength) {
        output.WriteUInt32(23, field_names[49], StepLength);
      }
      if (hasCycle) {
        output.WriteUInt32(24, field_names[51], Cycle);
      }
      if (hasBinaryParam) {
        output.WriteBytes(25, field_names[3], BinaryParam);
      }
      if (hasGroupsName) {
        output.WriteString(26, field_names[18], GroupsName);
      }
      if (hasFrameInterval) {
        output.WriteUInt32(27, field_names[15], FrameInterval);
      }
      if (hasPackInterval) {
        output.WriteUInt32(28, field_names[34], PackInterval);
      }
      if (hasFrameSend) {
        output.WriteUInt32(29, field_names[16], FrameSend);
      }
      if (hasPackSend) {
        output.WriteUInt32(30, field_names[36], PackSend);
      }
      if (hasCycleType) {
        output.WriteUInt32(31, field_names[11], CycleType);
      }
      if (hasCtrlJump) {
        output.WriteUInt32(32, field_names[8], CtrlJump);
      }
      if (hasSignalIndex) {
        // Fixed64 writes the ulong as eight bytes, with no varint shortening for small values.
        output.WriteFixed64(33, field_names[45], SignalIndex);
      }
      // The list is written only when it has elements. WriteMessageArray writes each element
      // separately under tag 274 with its own length prefix, in list order.
      if (listAutoAdd_.Count > 0) {
        output.WriteMessageArray(34, field_names[52], listAutoAdd_);
      }
      if (hasPackRemark) {
        output.WriteString(35, field_names[35], PackRemark);
      }
      if (hasInterfaceID) {
        output.WriteUInt32(36, field_names[19], InterfaceID);
      }
      if (hasBaud) {
        output.WriteUInt32(37, field_names[2], Baud);
      }
      if (hasPath) {
        output.WriteString(38, field_names[38], Path);
      }
      if (hasResHead) {
        output.WriteBytes(39, field_names[39], ResHead);
      }
      if (hasResTail) {
        output.WriteBytes(40, field_names[40], ResTail);
      }
      if (hasDbcIndex) {
        output.WriteUInt32(41, field_names[14], DbcIndex);
      }
      if (hasSignalDataType) {
        output.WriteUInt32(42, field_names[44], SignalDataType);
      }
      if (hasIsCanFD) {
        output.WriteUInt32(43, field_names[21], IsCanFD);
      }
      if (hasAdjacentInterval) {
        output.WriteUInt32(44, field_names[0], AdjacentInterval);
      }
      if (hasCommBox) {
        output.WriteUInt32(45, field_names[6], CommBox);
      }
      if (hasMessageChannel) {
        output.WriteUInt32(46, field_names[26], MessageChannel);
      }
      if (hasCommParam) {
        output.WriteString(47, field_names[7], CommParam);
      }
      if (hasCtrlSignalType) {
        output.WriteUInt32(48, field_names[10], CtrlSignalType);
      }
      if (hasCtrlSignalIndex) {
        output.WriteUInt32(49, field_names[9], CtrlSignalIndex);
      }
      if (hasMultiplexorValue) {
        output.WriteUInt32(50, field_names[32], MultiplexorValue);
      }
      if (hasDbcAddParamGroup) {
        output.WriteBytes(51, field_names[13], DbcAddParamGroup);
      }
      if (hasIsAuxChl) {
        output.WriteUInt32(52, field_names[20], IsAuxChl);
      }
      if (listJoinItem_.Count > 0) {
        output.WriteMessageArray(53, field_names[24], listJoinItem_);
      }
      // Fields kept from parsing that this schema does not know go out after all known fields, so
      // a parse and write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. CalcSerializedSize stores the total here on first use, and both
    /// SerializedSize and WriteTo then reuse it.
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
    /// Adds the tag size plus the value size for every flagged field and every list element, then
    /// the unknown fields. The result must equal what WriteTo emits, because writers that nest this
    /// message use it as the length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasMsgName) {
        // Strings count as tag + varint length + UTF-8 byte count. For example, MsgName "abc"
        // gives 1 + 1 + 3 = 5 bytes, and a 200-character ASCII string gives 1 + 2 + 200 = 203.
        size += pb::CodedOutputStream.ComputeStringSize(1, MsgName);
      }
      if (hasMessageID) {
        // Example: MessageID 0 costs 2 bytes and MessageID 300 costs 3, because 300 needs a
        // two-byte varint.
        size += pb::CodedOutputStream.ComputeUInt32Size(2, MessageID);
      }
      if (hasMessageType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, MessageType);
      }
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, SignalName);
      }
      if (hasUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Unit);
      }
      if (hasScale) {
        // Always 9 bytes, a one-byte tag plus eight value bytes.
        size += pb::CodedOutputStream.ComputeDoubleSize(6, Scale);
      }
      if (hasOffset) {
        size += pb::CodedOutputStream.ComputeDoubleSize(7, Offset);
      }
      if (hasStartPos) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, StartPos);
      }
      if (hasLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, Length);
      }
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(10, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(11, MinValue);
      }
      if (hasIsSigned) {
        // Always 2 bytes, a tag plus a single value byte.
        size += pb::CodedOutputStream.ComputeBoolSize(12, IsSigned);
      }
      if (hasByteFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, ByteFormat);
      }
      if (hasMsgComment) {
        size += pb::CodedOutputStream.ComputeStringSize(14, MsgComment);
      }
      if (hasSignalComment) {
        size += pb::CodedOutputStream.ComputeStringSize(15, SignalComment);
      }
      if (hasGlobalVariable) {
        // Example: GlobalVariable 5 costs 3 bytes, a 2-byte tag (128) plus a 1-byte varint.
        size += pb::CodedOutputStream.ComputeUInt32Size(16, GlobalVariable);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, AuxID);
      }
      if (hasDataPos) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, DataPos);
      }
      if (hasSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, SignalType);
      }
      if (hasCalculateType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, CalculateType);
      }
      if (hasParamGroup) {
        // Example: a 4-byte ParamGroup costs 2 (tag 170) + 1 (length) + 4 = 7 bytes, and an empty
        // one that was set still costs 3.
        size += pb::CodedOutputStream.ComputeBytesSize(21, ParamGroup);
      }
      if (hasSendIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, SendIndex);
      }
      if (hasStepLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(23, StepLength);
      }
      if (hasCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, Cycle);
      }
      if (hasBinaryParam) {
        size += pb::CodedOutputStream.ComputeBytesSize(25, BinaryParam);
      }
      if (hasGroupsName) {
        size += pb::CodedOutputStream.ComputeStringSize(26, GroupsName);
      }
      if (hasFrameInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(27, FrameInterval);
      }
      if (hasPackInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(28, PackInterval);
      }
      if (hasFrameSend) {
        size += pb::CodedOutputStream.ComputeUInt32Size(29, FrameSend);
      }
      if (hasPackSend) {
        size += pb::CodedOutputStream.ComputeUInt32Size(30, PackSend);
      }
      if (hasCycleType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(31, CycleType);
      }
      if (hasCtrlJump) {
        size += pb::CodedOutputStream.ComputeUInt32Size(32, CtrlJump);
      }
      if (hasSignalIndex) {
        // Always 10 bytes, a 2-byte tag (265) plus eight fixed bytes.
        size += pb::CodedOutputStream.ComputeFixed64Size(33, SignalIndex);
      }
      // Each element adds its own tag, length prefix and body. For example, an element whose body
      // is 3 bytes adds 2 + 1 + 3 = 6, so three such elements add 18.
      foreach (global::BTSPLUS.AutoAdd element in ListAutoAddList) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, element);
      }
      if (hasPackRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(35, PackRemark);
      }
      if (hasInterfaceID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(36, InterfaceID);
      }
      if (hasBaud) {
        size += pb::CodedOutputStream.ComputeUInt32Size(37, Baud);
      }
      if (hasPath) {
        size += pb::CodedOutputStream.ComputeStringSize(38, Path);
      }
      if (hasResHead) {
        size += pb::CodedOutputStream.ComputeBytesSize(39, ResHead);
      }
      if (hasResTail) {
        size += pb::CodedOutputStream.ComputeBytesSize(40, ResTail);
      }
      if (hasDbcIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(41, DbcIndex);
      }
      if (hasSignalDataType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(42, SignalDataType);
      }
      if (hasIsCanFD) {
        size += pb::CodedOutputStream.ComputeUInt32Size(43, IsCanFD);
      }
      if (hasAdjacentInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(44, AdjacentInterval);
      }
      if (hasCommBox) {
        size += pb::CodedOutputStream.ComputeUInt32Size(45, CommBox);
      }
      if (hasMessageChannel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(46, MessageChannel);
      }
      if (hasCommParam) {
        size += pb::CodedOutputStream.ComputeStringSize(47, CommParam);
      }
      if (hasCtrlSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(48, CtrlSignalType);
      }
      if (hasCtrlSignalIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(49, CtrlSignalIndex);
      }
      if (hasMultiplexorValue) {
        size += pb::CodedOutputStream.ComputeUInt32Size(50, MultiplexorValue);
      }
      if (hasDbcAddParamGroup) {
        size += pb::CodedOutputStream.ComputeBytesSize(51, DbcAddParamGroup);
      }
      if (hasIsAuxChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(52, IsAuxChl);
      }
      // Tag 426 also takes 2 bytes, so a JoinItem element costs 2 + length prefix + its body size.
      foreach (global::BTSPLUS.JoinItem element in ListJoinItemList) {
        size += pb::CodedOutputStream.ComputeMessageSize(53, element);
      }
      size += UnknownFields.SerializedSize;
      // From here on the size is fixed for this instance; nothing in this class resets the stored
      // value.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload makes a fresh builder, merges the whole input into it and returns
    /// BuildParsed. Input with no known fields yields an instance equal in content to the default,
    /// and a zero tag makes MergeFrom throw.
    /// </summary>
    public static DBCItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static DBCItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static DBCItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static DBCItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static DBCItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DBCItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static DBCItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DBCItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and then only that many bytes, so several DBCItems can be read
    /// back to back from one stream.
    /// </summary>
    public static DBCItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static DBCItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists. Singular fields need no freezing because only the builder's private code
    /// writes them, and the builder copies a shared result before writing.
    /// </summary>
    private DBCItem MakeReadOnly() {
      listAutoAdd_.MakeReadOnly();
      listJoinItem_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// Both builder factories share an existing instance, the default or the prototype, so making a
    /// builder copies nothing until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(DBCItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DBCItem, DBCItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing DefaultInstance; resultIsReadOnly true means PrepareBuilder will copy
      /// before the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(DBCItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype, or a message already handed
      /// out by BuildPartial, meaning it must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private DBCItem result;

      /// <summary>
      /// Copy-on-write: a shared result is swapped for a new DBCItem, with fresh empty lists, and
      /// the old values are merged in. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself and would otherwise recurse. Copying from DefaultInstance is cheap
      /// because MergeFrom returns at once for it.
      /// </summary>
      private DBCItem PrepareBuilder() {
        if (resultIsReadOnly) {
          DBCItem original = result;
          result = new DBCItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DBCItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance instead of clearing 53 fields one by one, so the
      /// next change makes a new empty copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone too. A result being edited is copied through
      /// MergeFrom so later changes in either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.DBCItem.Descriptor; }
      }

      public override DBCItem DefaultInstanceForType {
        get { return DBCItem.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared, so the message handed out is not changed by later
      /// calls on this builder. A second call without changes returns the same instance.
      /// </summary>
      public override DBCItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A DBCItem takes the typed field-by-field merge below, and any other message goes to the
      /// base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DBCItem) {
          return MergeFrom((DBCItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Flagged singular fields in other overwrite this builder's values, and unflagged ones leave
      /// the current values untouched. Lists are appended rather than replaced, and unknown fields
      /// are merged last.
      /// </summary>
      public override Builder MergeFrom(DBCItem other) {
        if (other == DBCItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMsgName) {
          // Goes through the property setter, so each copied value passes the same null check and
          // has-flag handling as a direct SetMsgName call.
          MsgName = other.MsgName;
        }
        if (other.HasMessageID) {
          MessageID = other.MessageID;
        }
        if (other.HasMessageType) {
          MessageType = other.MessageType;
        }
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasUnit) {
          Unit = other.Unit;
        }
        if (other.HasScale) {
          Scale = other.Scale;
        }
        if (other.HasOffset) {
          Offset = other.Offset;
        }
        if (other.HasStartPos) {
          StartPos = other.StartPos;
        }
        if (other.HasLength) {
          Length = other.Length;
        }
        if (other.HasMaxValue) {
          MaxValue = other.MaxValue;
        }
        if (other.HasMinValue) {
          MinValue = other.MinValue;
        }
        if (other.HasIsSigned) {
          IsSigned = other.IsSigned;
        }
        if (other.HasByteFormat) {
          ByteFormat = other.ByteFormat;
        }
        if (other.HasMsgComment) {
          MsgComment = other.MsgComment;
        }
        if (other.HasSignalComment) {
          SignalComment = other.SignalComment;
        }
        if (other.HasGlobalVariable) {
          GlobalVariable = other.GlobalVariable;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasDataPos) {
          DataPos = other.DataPos;
        }
        if (other.HasSignalType) {
          SignalType = other.SignalType;
        }
        if (other.HasCalculateType) {
          CalculateType = other.CalculateType;
        }
        if (other.HasParamGroup) {
          ParamGroup = other.ParamGroup;
        }
        if (other.HasSendIndex) {
          SendIndex = other.SendIndex;
        }
        if (other.HasStepLength) {
          StepLength = other.StepLength;
        }
        if (other.HasCycle) {
          Cycle = other.Cycle;
        }
        if (other.HasBinaryParam) {
          BinaryParam = other.BinaryParam;
        }
        if (other.HasGroupsName) {
          GroupsName = other.GroupsName;
        }
        if (other.HasFrameInterval) {
          FrameInterval = other.FrameInterval;
        }
        if (other.HasPackInterval) {
          PackInterval = other.PackInterval;
        }
        if (other.HasFrameSend) {
          FrameSend = other.FrameSend;
        }
        if (other.HasPackSend) {
          PackSend = other.PackSend;
        }
        if (other.HasCycleType) {
          CycleType = other.CycleType;
        }
        if (other.HasCtrlJump) {
          CtrlJump = other.CtrlJump;
        }
        if (other.HasSignalIndex) {
          SignalIndex = other.SignalIndex;
        }
        if (other.listAutoAdd_.Count != 0) {
          // Appends other's elements after the existing ones. For example, merging 3 AutoAdd
          // elements into a builder holding 2 leaves 5, with the original 2 first.
          result.listAutoAdd_.Add(other.listAutoAdd_);
        }
        if (other.HasPackRemark) {
          PackRemark = other.PackRemark;
        }
        if (other.HasInterfaceID) {
          InterfaceID = other.InterfaceID;
        }
        if (other.HasBaud) {
          Baud = other.Baud;
        }
        if (other.HasPath) {
          Path = other.Path;
        }
        if (other.HasResHead) {
          ResHead = other.ResHead;
        }
        if (other.HasResTail) {
          ResTail = other.ResTail;
        }
        if (other.HasDbcIndex) {
          DbcIndex = other.DbcIndex;
        }
        if (other.HasSignalDataType) {
          SignalDataType = other.SignalDataType;
        }
        if (other.HasIsCanFD) {
          IsCanFD = other.IsCanFD;
        }
        if (other.HasAdjacentInterval) {
          AdjacentInterval = other.AdjacentInterval;
        }
        if (other.HasCommBox) {
          CommBox = other.CommBox;
        }
        if (other.HasMessageChannel) {
          MessageChannel = other.MessageChannel;
        }
        if (other.HasCommParam) {
          CommParam = other.CommParam;
        }
        if (other.HasCtrlSignalType) {
          CtrlSignalType = other.CtrlSignalType;
        }
        if (other.HasCtrlSignalIndex) {
          CtrlSignalIndex = other.CtrlSignalIndex;
        }
        if (other.HasMultiplexorValue) {
          MultiplexorValue = other.MultiplexorValue;
        }
        if (other.HasDbcAddParamGroup) {
          DbcAddParamGroup = other.DbcAddParamGroup;
        }
        if (other.HasIsAuxChl) {
          IsAuxChl = other.IsAuxChl;
        }
        if (other.listJoinItem_.Count != 0) {
          result.listJoinItem_.Add(other.listJoinItem_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end of input, putting known fields straight into result.
      /// Unknown tags go to an UnknownFieldSet builder made only when first needed and seeded with
      /// the existing unknown fields, so earlier ones are kept. For a singular field seen twice the
      /// last value wins, while list fields gain one element per occurrence.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input that identifies fields by name. For example, "Baud"
          // is found at index 2 and becomes tag 296, then takes the normal case below. A name not
          // found, including "Cycle" in place of "cycle", is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dBCItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dBCItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot occur in valid protobuf data, so parsing stops with
            // an exception; fields already read stay in the builder's result.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag marks the end of this message when it is read as a group. Unknown
              // fields gathered so far are saved before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // A tag the schema does not list is parsed by wire type and kept, so it survives a
              // later WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Each Read call stores the value through the reference and returns whether one was
              // read; that return value becomes the has-flag.
              result.hasMsgName = input.ReadString(ref result.msgName_);
              break;
            }
            case 16: {
              result.hasMessageID = input.ReadUInt32(ref result.messageID_);
              break;
            }
            case 24: {
              result.hasMessageType = input.ReadUInt32(ref result.messageType_);
              break;
            }
            case 34: {
              result.hasSignalName = input.ReadString(ref result.signalName_);
              break;
            }
            case 42: {
              result.hasUnit = input.ReadString(ref result.unit_);
              break;
            }
            // Tag 49 is field 6 with wire type 1, so eight bytes are read as a double.
            case 49: {
              result.hasScale = input.ReadDouble(ref result.scale_);
              break;
            }
            case 57: {
              result.hasOffset = input.ReadDouble(ref result.offset_);
              break;
            }
            case 64: {
              result.hasStartPos = input.ReadUInt32(ref result.startPos_);
              break;
            }
            case 72: {
              result.hasLength = input.ReadUInt32(ref result.length_);
              break;
            }
            case 81: {
              result.hasMaxValue = input.ReadDouble(ref result.maxValue_);
              break;
            }
            case 89: {
              result.hasMinValue = input.ReadDouble(ref result.minValue_);
              break;
            }
            case 96: {
              result.hasIsSigned = input.ReadBool(ref result.isSigned_);
              break;
            }
            case 104: {
              result.hasByteFormat = input.ReadUInt32(ref result.byteFormat_);
              break;
            }
            case 114: {
              result.hasMsgComment = input.ReadString(ref result.msgComment_);
              break;
            }
            case 122: {
              result.hasSignalComment = input.ReadString(ref result.signalComment_);
              break;
            }
            // From here on the tags are 128 or more and are read as two varint bytes; the switch
            // compares the decoded number, so this does not affect matching.
            case 128: {
              result.hasGlobalVariable = input.ReadUInt32(ref result.globalVariable_);
              break;
            }
            case 136: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 144: {
              result.hasDataPos = input.ReadUInt32(ref result.dataPos_);
              break;
            }
            case 152: {
              result.hasSignalType = input.ReadUInt32(ref result.signalType_);
              break;
            }
            case 160: {
              result.hasCalculateType = input.ReadUInt32(ref result.calculateType_);
              break;
            }
            // Tag 170 is field 21 with wire type 2: a length, then that many bytes are read into a
            // ByteString.
            case 170: {
              result.hasParamGroup = input.ReadBytes(ref result.paramGroup_);
              break;
            }
            case 176: {
              result.hasSendIndex = input.ReadUInt32(ref result.sendIndex_);
              break;
            }
            case 184: {
              result.hasStepLength = input.ReadUInt32(ref result.stepLength_);
              break;
            }
            case 192: {
              result.hasCycle = input.ReadUInt32(ref result.cycle_);
              break;
            }
            case 202: {
              result.hasBinaryParam = input.ReadBytes(ref result.binaryParam_);
              break;
            }
            case 210: {
              result.hasGroupsName = input.ReadString(ref result.groupsName_);
              break;
            }
            case 216: {
              result.hasFrameInterval = input.ReadUInt32(ref result.frameInterval_);
              break;
            }
            case 224: {
              result.hasPackInterval = input.ReadUInt32(ref result.packInterval_);
              break;
            }
            case 232: {
              result.hasFrameSend = input.ReadUInt32(ref result.frameSend_);
              break;
            }
            case 240: {
              result.hasPackSend = input.ReadUInt32(ref result.packSend_);
              break;
            }
            case 248: {
              result.hasCycleType = input.ReadUInt32(ref result.cycleType_);
              break;
            }
            case 256: {
              result.hasCtrlJump = input.ReadUInt32(ref result.ctrlJump_);
              break;
            }
            // Tag 265 is field 33 with wire type 1, read as eight fixed bytes into the ulong.
            case 265: {
              result.hasSignalIndex = input.ReadFixed64(ref result.signalIndex_);
              break;
            }
            case 274: {
              // Parses one AutoAdd from the length-delimited body, starting from
              // AutoAdd.DefaultInstance, and appends it to the list, so repeated occurrences of
              // tag 274 accumulate in order.
              input.ReadMessageArray(tag, field_name, result.listAutoAdd_, global::BTSPLUS.AutoAdd.DefaultInstance, extensionRegistry);
              break;
            }
            case 282: {
              result.hasPackRemark = input.ReadString(ref result.packRemark_);
              break;
            }
            case 288: {
              result.hasInterfaceID = input.ReadUInt32(ref result.interfaceID_);
              break;
            }
            case 296: {
              result.hasBaud = input.ReadUInt32(ref result.baud_);
              break;
            }
            case 306: {
              result.hasPath = input.ReadString(ref result.path_);
              break;
            }
            case 314: {
              result.hasResHead = input.ReadBytes(ref result.resHead_);
              break;
            }
            case 322: {
              result.hasResTail = input.ReadBytes(ref result.resTail_);
              break;
            }
            case 328: {
              result.hasDbcIndex = input.ReadUInt32(ref result.dbcIndex_);
              break;
            }
            case 336: {
              result.hasSignalDataType = input.ReadUInt32(ref result.signalDataType_);
              break;
            }
            case 344: {
              result.hasIsCanFD = input.ReadUInt32(ref result.isCanFD_);
              break;
            }
            case 352: {
              result.hasAdjacentInterval = input.ReadUInt32(ref result.adjacentInterval_);
              break;
            }
            case 360: {
              result.hasCommBox = input.ReadUInt32(ref result.commBox_);
              break;
            }
            case 368: {
              result.hasMessageChannel = input.ReadUInt32(ref result.messageChannel_);
              break;
            }
            case 378: {
              result.hasCommParam = input.ReadString(ref result.commParam_);
              break;
            }
            case 384: {
              result.hasCtrlSignalType = input.ReadUInt32(ref result.ctrlSignalType_);
              break;
            }
            case 392: {
              result.hasCtrlSignalIndex = input.ReadUInt32(ref result.ctrlSignalIndex_);
              break;
            }
            case 400: {
              result.hasMultiplexorValue = input.ReadUInt32(ref result.multiplexorValue_);
              break;
            }
            case 410: {
              result.hasDbcAddParamGroup = input.ReadBytes(ref result.dbcAddParamGroup_);
              break;
            }
            case 416: {
              result.hasIsAuxChl = input.ReadUInt32(ref result.isAuxChl_);
              break;
            }
            case 426: {
              // Same as tag 274 but for field 53 (53*8+2 = 426), appending JoinItem elements.
              input.ReadMessageArray(tag, field_name, result.listJoinItem_, global::BTSPLUS.JoinItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields from this read replace this.UnknownFields once, at the end, and include
        // those present before the read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so checking or reading a
      /// field never forces a copy of a shared result.
      /// </summary>
      public bool HasMsgName {
        get { return result.hasMsgName; }
      }

      public string MsgName {
        get { return result.MsgName; }
        set { SetMsgName(value); }
      }

      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected call leaves the builder
      /// untouched and makes no copy. Any non-null string, including the empty one, sets the
      /// has-flag.
      /// </summary>
      public Builder SetMsgName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgName = true;
        result.msgName_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the unset state: flag false and value "", never null, so the field is left out
      /// of output and size.
      /// </summary>
      public Builder ClearMsgName() {
        PrepareBuilder();
        result.hasMsgName = false;
        result.msgName_ = "";
        return this;
      }

      public bool HasMessageID {
        get { return result.hasMessageID; }
      }

      [global::System.CLSCompliant(false)]
      public uint MessageID {
        get { return result.MessageID; }
        set { SetMessageID(value); }
      }

      /// <summary>
      /// Value types need no null check. Any uint, including 0, sets the has-flag, so
      /// SetMessageID(0) still writes 2 bytes while ClearMessageID writes none.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetMessageID(uint value) {
        PrepareBuilder();
        result.hasMessageID = true;
        result.messageID_ = value;
        return this;
      }

      public Builder ClearMessageID() {
        PrepareBuilder();
        result.hasMessageID = false;
        result.messageID_ = 0;
        return this;
      }

      public bool HasMessageType {
        get { return result.hasMessageType; }
      }

      [global::System.CLSCompliant(false)]
      public uint MessageType {
        get { return result.MessageType; }
        set { SetMessageType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMessageType(uint value) {
        PrepareBuilder();
        result.hasMessageType = true;
        result.messageType_ = value;
        return this;
      }

      public Builder ClearMessageType() {
        PrepareBuilder();
        result.hasMessageType = false;
        result.messageType_ = 0;
        return this;
      }

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }

      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }

      public Builder SetSignalName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }

      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
        return this;
      }

      public bool HasUnit {
        get { return result.hasUnit; }
      }

      public string Unit {
        get { return result.Unit; }
        set { SetUnit(value); }
      }

      public Builder SetUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUnit = true;
        result.unit_ = value;
        return this;
      }

      public Builder ClearUnit() {
        PrepareBuilder();
        result.hasUnit = false;
        result.unit_ = "";
        return this;
      }

      public bool HasScale {
        get { return result.hasScale; }
      }

      public double Scale {
        get { return result.Scale; }
        set { SetScale(value); }
      }

      /// <summary>
      /// Stores the double exactly as given; NaN and infinities are kept and cost the same 9 bytes
      /// when written.
      /// </summary>
      public Builder SetScale(double value) {
        PrepareBuilder();
        result.hasScale = true;
        result.scale_ = value;
        return this;
      }

      public Builder ClearScale() {
        PrepareBuilder();
        result.hasScale = false;
        result.scale_ = 0D;
        return this;
      }

      public bool HasOffset {
        get { return result.hasOffset; }
      }

      public double Offset {
        get { return result.Offset; }
        set { SetOffset(value); }
      }

      public Builder SetOffset(double value) {
        PrepareBuilder();
        result.hasOffset = true;
        result.offset_ = value;
        return this;
      }

      public Builder ClearOffset() {
        PrepareBuilder();
        result.hasOffset = false;
        result.offset_ = 0D;
        return this;
      }

      public bool HasStartPos {
        get { return result.hasStartPos; }
      }

      [global::System.CLSCompliant(false)]
      public uint StartPos {
        get { return result.StartPos; }
        set { SetStartPos(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStartPos(uint value) {
        PrepareBuilder();
        result.hasStartPos = true;
        result.startPos_ = value;
        return this;
      }

      public Builder ClearStartPos() {
        PrepareBuilder();
        result.hasStartPos = false;
        result.startPos_ = 0;
        return this;
      }

      public bool HasLength {
        get { return result.hasLength; }
      }

      [global::System.CLSCompliant(false)]
      public uint Length {
        get { return result.Length; }
        set { SetLength(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLength(uint value) {
        PrepareBuilder();
        result.hasLength = true;
        result.length_ = value;
        return this;
      }

      public Builder ClearLength() {
        PrepareBuilder();
        result.hasLength = false;
        result.length_ = 0;
        return this;
      }

      public bool HasMaxValue {
        get { return result.hasMaxValue; }
      }

      public double MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }

      public Builder SetMaxValue(double value) {
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }

      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        result.maxValue_ = 0D;
        return this;
      }

      public bool HasMinValue {
        get { return result.hasMinValue; }
      }

      public double MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }

      public Builder SetMinValue(double value) {
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }

      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = 0D;
        return this;
      }

      public bool HasIsSigned {
        get { return result.hasIsSigned; }
      }

      public bool IsSigned {
        get { return result.IsSigned; }
        set { SetIsSigned(value); }
      }

      /// <summary>
      /// SetIsSigned(false) differs from ClearIsSigned: the first marks the field present and
      /// writes a 0 byte, and the second omits it.
      /// </summary>
      public Builder SetIsSigned(bool value) {
        PrepareBuilder();
        result.hasIsSigned = true;
        result.isSigned_ = value;
        return this;
      }

      public Builder ClearIsSigned() {
        PrepareBuilder();
        result.hasIsSigned = false;
        result.isSigned_ = false;
        return this;
      }

      public bool HasByteFormat {
        get { return result.hasByteFormat; }
      }

      [global::System.CLSCompliant(false)]
      public uint ByteFormat {
        get { return result.ByteFormat; }
        set { SetByteFormat(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetByteFormat(uint value) {
        PrepareBuilder();
        result.hasByteFormat = true;
        result.byteFormat_ = value;
        return this;
      }

      public Builder ClearByteFormat() {
        PrepareBuilder();
        result.hasByteFormat = false;
        result.byteFormat_ = 0;
        return this;
      }

      public bool HasMsgComment {
        get { return result.hasMsgComment; }
      }

      public string MsgComment {
        get { return result.MsgComment; }
        set { SetMsgComment(value); }
      }

      public Builder SetMsgComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMsgComment = true;
        result.msgComment_ = value;
        return this;
      }

      public Builder ClearMsgComment() {
        PrepareBuilder();
        result.hasMsgComment = false;
        result.msgComment_ = "";
        return this;
      }

      public bool HasSignalComment {
        get { return result.hasSignalComment; }
      }

      public string SignalComment {
        get { return result.SignalComment; }
        set { SetSignalComment(value); }
      }

      public Builder SetSignalComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalComment = true;
        result.signalComment_ = value;
        return this;
      }

      public Builder ClearSignalComment() {
        PrepareBuilder();
        result.hasSignalComment = false;
        result.signalComment_ = "";
        return this;
      }

      public bool HasGlobalVariable {
        get { return result.hasGlobalVariable; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalVariable {
        get { return result.GlobalVariable; }
        set { SetGlobalVariable(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalVariable(uint value) {
        PrepareBuilder();
        result.hasGlobalVariable = true;
        result.globalVariable_ = value;
        return this;
      }

      public Builder ClearGlobalVariable() {
        PrepareBuilder();
        result.hasGlobalVariable = false;
        result.globalVariable_ = 0;
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }

      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasDataPos {
        get { return result.hasDataPos; }
      }

      [global::System.CLSCompliant(false)]
      public uint DataPos {
        get { return result.DataPos; }
        set { SetDataPos(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDataPos(uint value) {
        PrepareBuilder();
        result.hasDataPos = true;
        result.dataPos_ = value;
        return this;
      }

      public Builder ClearDataPos() {
        PrepareBuilder();
        result.hasDataPos = false;
        result.dataPos_ = 0;
        return this;
      }

      public bool HasSignalType {
        get { return result.hasSignalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint SignalType {
        get { return result.SignalType; }
        set { SetSignalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSignalType(uint value) {
        PrepareBuilder();
        result.hasSignalType = true;
        result.signalType_ = value;
        return this;
      }

      public Builder ClearSignalType() {
        PrepareBuilder();
        result.hasSignalType = false;
        result.signalType_ = 0;
        return this;
      }

      public bool HasCalculateType {
        get { return result.hasCalculateType; }
      }

      [global::System.CLSCompliant(false)]
      public uint CalculateType {
        get { return result.CalculateType; }
        set { SetCalculateType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCalculateType(uint value) {
        PrepareBuilder();
        result.hasCalculateType = true;
        result.calculateType_ = value;
        return this;
      }

      public Builder ClearCalculateType() {
        PrepareBuilder();
        result.hasCalculateType = false;
        result.calculateType_ = 0;
        return this;
      }

      public bool HasParamGroup {
        get { return result.hasParamGroup; }
      }

      public pb::ByteString ParamGroup {
        get { return result.ParamGroup; }
        set { SetParamGroup(value); }
      }

      /// <summary>
      /// An empty ByteString is accepted and marks the field present, so it is written as tag plus
      /// a zero length (3 bytes); only null is rejected.
      /// </summary>
      public Builder SetParamGroup(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParamGroup = true;
        result.paramGroup_ = value;
        return this;
      }

      public Builder ClearParamGroup() {
        PrepareBuilder();
        result.hasParamGroup = false;
        result.paramGroup_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSendIndex {
        get { return result.hasSendIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint SendIndex {
        get { return result.SendIndex; }
        set { SetSendIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSendIndex(uint value) {
        PrepareBuilder();
        result.hasSendIndex = true;
        result.sendIndex_ = value;
        return this;
      }

      public Builder ClearSendIndex() {
        PrepareBuilder();
        result.hasSendIndex = false;
        result.sendIndex_ = 0;
        return this;
      }

      public bool HasStepLength {
        get { return result.hasStepLength; }
      }

      [global::System.CLSCompliant(false)]
      public uint StepLength {
        get { return result.StepLength; }
        set { SetStepLength(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepLength(uint value) {
        PrepareBuilder();
        result.hasStepLength = true;
        result.stepLength_ = value;
        return this;
      }

      public Builder ClearStepLength() {
        PrepareBuilder();
        result.hasStepLength = false;
        result.stepLength_ = 0;
        return this;
      }

      public bool HasCycle {
        get { return result.hasCycle; }
      }

      [global::System.CLSCompliant(false)]
      public uint Cycle {
        get { return result.Cycle; }
        set { SetCycle(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCycle(uint value) {
        PrepareBuilder();
        result.hasCycle = true;
        result.cycle_ = value;
        return this;
      }

      public Builder ClearCycle() {
        PrepareBuilder();
        result.hasCycle = false;
        result.cycle_ = 0;
        return this;
      }

      public bool HasBinaryParam {
        get { return result.hasBinaryParam; }
      }

      public pb::ByteString BinaryParam {
        get { return result.BinaryParam; }
        set { SetBinaryParam(value); }
      }

      public Builder SetBinaryParam(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBinaryParam = true;
        result.binaryParam_ = value;
        return this;
      }

      public Builder ClearBinaryParam() {
        PrepareBuilder();
        result.hasBinaryParam = false;
        result.binaryParam_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGroupsName {
        get { return result.hasGroupsName; }
      }

      public string GroupsName {
        get { return result.GroupsName; }
        set { SetGroupsName(value); }
      }

      public Builder SetGroupsName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGroupsName = true;
        result.groupsName_ = value;
        return this;
      }

      public Builder ClearGroupsName() {
        PrepareBuilder();
        result.hasGroupsName = false;
        result.groupsName_ = "";
        return this;
      }

      public bool HasFrameInterval {
        get { return result.hasFrameInterval; }
      }

      [global::System.CLSCompliant(false)]
      public uint FrameInterval {
        get { return result.FrameInterval; }
        set { SetFrameInterval(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFrameInterval(uint value) {
        PrepareBuilder();
        result.hasFrameInterval = true;
        result.frameInterval_ = value;
        return this;
      }

      public Builder ClearFrameInterval() {
        PrepareBuilder();
        result.hasFrameInterval = false;
        result.frameInterval_ = 0;
        return this;
      }

      public bool HasPackInterval {
        get { return result.hasPackInterval; }
      }

      [global::System.CLSCompliant(false)]
      public uint PackInterval {
        get { return result.PackInterval; }
        set { SetPackInterval(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPackInterval(uint value) {
        PrepareBuilder();
        result.hasPackInterval = true;
        result.packInterval_ = value;
        return this;
      }

      public Builder ClearPackInterval() {
        PrepareBuilder();
        result.hasPackInterval = false;
        result.packInterval_ = 0;
        return this;
      }

      public bool HasFrameSend {
        get { return result.hasFrameSend; }
      }

      [global::System.CLSCompliant(false)]
      public uint FrameSend {
        get { return result.FrameSend; }
        set { SetFrameSend(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFrameSend(uint value) {
        PrepareBuilder();
        result.hasFrameSend = true;
        result.frameSend_ = value;
        return this;
      }

      public Builder ClearFrameSend() {
        PrepareBuilder();
        result.hasFrameSend = false;
        result.frameSend_ = 0;
        return this;
      }

      public bool HasPackSend {
        get { return result.hasPackSend; }
      }

      [global::System.CLSCompliant(false)]
      public uint PackSend {
        get { return result.PackSend; }
        set { SetPackSend(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPackSend(uint value) {
        PrepareBuilder();
        result.hasPackSend = true;
        result.packSend_ = value;
        return this;
      }

      public Builder ClearPackSend() {
        PrepareBuilder();
        result.hasPackSend = false;
        result.packSend_ = 0;
        return this;
      }

      public bool HasCycleType {
        get { return result.hasCycleType; }
      }

      [global::System.CLSCompliant(false)]
      public uint CycleType {
        get { return result.CycleType; }
        set { SetCycleType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCycleType(uint value) {
        PrepareBuilder();
        result.hasCycleType = true;
        result.cycleType_ = value;
        return this;
      }

      public Builder ClearCycleType() {
        PrepareBuilder();
        result.hasCycleType = false;
        result.cycleType_ = 0;
        return this;
      }

      public bool HasCtrlJump {
        get { return result.hasCtrlJump; }
      }

      [global::System.CLSCompliant(false)]
      public uint CtrlJump {
        get { return result.CtrlJump; }
        set { SetCtrlJump(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCtrlJump(uint value) {
        PrepareBuilder();
        result.hasCtrlJump = true;
        result.ctrlJump_ = value;
        return this;
      }

      public Builder ClearCtrlJump() {
        PrepareBuilder();
        result.hasCtrlJump = false;
        result.ctrlJump_ = 0;
        return this;
      }

      public bool HasSignalIndex {
        get { return result.hasSignalIndex; }
      }

      [global::System.CLSCompliant(false)]
      public ulong SignalIndex {
        get { return result.SignalIndex; }
        set { SetSignalIndex(value); }
      }

      /// <summary>
      /// Accepts the whole ulong range; the encoding is fixed, so every value costs the same 10
      /// bytes.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetSignalIndex(ulong value) {
        PrepareBuilder();
        result.hasSignalIndex = true;
        result.signalIndex_ = value;
        return this;
      }

      public Builder ClearSignalIndex() {
        PrepareBuilder();
        result.hasSignalIndex = false;
        result.signalIndex_ = 0UL;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder, so even reading this property copies a shared result. The list
      /// returned belongs to the builder's current result and is frozen when the builder builds, so
      /// hold the reference only until then.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.AutoAdd> ListAutoAddList {
        get { return PrepareBuilder().listAutoAdd_; }
      }

      public int ListAutoAddCount {
        get { return result.ListAutoAddCount; }
      }

      /// <summary>
      /// Reads through result without copying, so index must be within 0 to ListAutoAddCount - 1.
      /// </summary>
      public global::BTSPLUS.AutoAdd GetListAutoAdd(int index) {
        return result.GetListAutoAdd(index);
      }

      /// <summary>
      /// Replaces the element at an existing position; it does not grow the list, so index must
      /// already be in range.
      /// </summary>
      public Builder SetListAutoAdd(int index, global::BTSPLUS.AutoAdd value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listAutoAdd_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds the nested message at the time of this call and stores the built message, not the
      /// builder.
      /// </summary>
      public Builder SetListAutoAdd(int index, global::BTSPLUS.AutoAdd.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listAutoAdd_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends after the existing elements, and WriteTo and CalcSerializedSize keep this order.
      /// </summary>
      public Builder AddListAutoAdd(global::BTSPLUS.AutoAdd value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listAutoAdd_.Add(value);
        return this;
      }

      public Builder AddListAutoAdd(global::BTSPLUS.AutoAdd.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listAutoAdd_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in enumeration order after the current ones.
      /// </summary>
      public Builder AddRangeListAutoAdd(scg::IEnumerable<global::BTSPLUS.AutoAdd> values) {
        PrepareBuilder();
        result.listAutoAdd_.Add(values);
        return this;
      }

      /// <summary>
      /// Removes all elements; since lists have no has-flag, an empty list is simply left out of
      /// output and size.
      /// </summary>
      public Builder ClearListAutoAdd() {
        PrepareBuilder();
        result.listAutoAdd_.Clear();
        return this;
      }

      public bool HasPackRemark {
        get { return result.hasPackRemark; }
      }

      public string PackRemark {
        get { return result.PackRemark; }
        set { SetPackRemark(value); }
      }

      /// <summary>
      /// Same rules as the other string setters: null is rejected before any copy, and an empty
      /// string still marks the field present.
      /// </summary>
      public Builder SetPackRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPackRemark = true;
        result.packRemark_ = value;
        return this;
      }

      public Builder ClearPackRemark() {
        PrepareBuilder();
        result.hasPackRemark = false;
        result.packRemark_ = "";
        return this;
      }

      public bool HasInterfaceID {
        get { return result.hasInterfaceID; }
      }

      [global::System.CLSCompliant(false)]
      public uint InterfaceID {
        get { return result.InterfaceID; }
        set { SetInterfaceID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetInterfaceID(uint value) {
        PrepareBuilder();
        result.hasInterfaceID = true;
        result.interfaceID_ = value;
        return this;
      }

      public Builder ClearInterfaceID() {
        PrepareBuilder();
        result.hasInterfaceID = false;
        result.interfaceID_ = 0;
        return this;
      }

      public bool HasBaud {
        get { return result.hasBaud; }
      }

      [global::System.CLSCompliant(false)]
      public uint Baud {
        get { return result.Baud; }
        set { SetBaud(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetBaud(uint value) {
        PrepareBuilder();
        result.hasBaud = true;
        result.baud_ = value;
        return this;
      }

      public Builder ClearBaud() {
        PrepareBuilder();
        result.hasBaud = false;
        result.baud_ = 0;
        return this;
      }

      public bool HasPath {
        get { return result.hasPath; }
      }

      public string Path {
        get { return result.Path; }
        set { SetPath(value); }
      }

      /// <summary>
      /// An empty Path marks the field present and costs 3 bytes (2-byte tag 306 plus a zero
      /// length); ClearPath makes it absent.
      /// </summary>
      public Builder SetPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPath = true;
        result.path_ = value;
        return this;
      }

      public Builder ClearPath() {
        PrepareBuilder();
        result.hasPath = false;
        result.path_ = "";
        return this;
      }

      public bool HasResHead {
        get { return result.hasResHead; }
      }

      public pb::ByteString ResHead {
        get { return result.ResHead; }
        set { SetResHead(value); }
      }

      /// <summary>
      /// ResHead and ResTail follow the ByteString rules: null is rejected, and empty is accepted
      /// and written.
      /// </summary>
      public Builder SetResHead(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResHead = true;
        result.resHead_ = value;
        return this;
      }

      public Builder ClearResHead() {
        PrepareBuilder();
        result.hasResHead = false;
        result.resHead_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasResTail {
        get { return result.hasResTail; }
      }

      public pb::ByteString ResTail {
        get { return result.ResTail; }
        set { SetResTail(value); }
      }

      public Builder SetResTail(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResTail = true;
        result.resTail_ = value;
        return this;
      }

      public Builder ClearResTail() {
        PrepareBuilder();
        result.hasResTail = false;
        result.resTail_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasDbcIndex {
        get { return result.hasDbcIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint DbcIndex {
        get { return result.DbcIndex; }
        set { SetDbcIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDbcIndex(uint value) {
        PrepareBuilder();
        result.hasDbcIndex = true;
        result.dbcIndex_ = value;
        return this;
      }

      public Builder ClearDbcIndex() {
        PrepareBuilder();
        result.hasDbcIndex = false;
        result.dbcIndex_ = 0;
        return this;
      }

      public bool HasSignalDataType {
        get { return result.hasSignalDataType; }
      }

      [global::System.CLSCompliant(false)]
      public uint SignalDataType {
        get { return result.SignalDataType; }
        set { SetSignalDataType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSignalDataType(uint value) {
        PrepareBuilder();
        result.hasSignalDataType = true;
        result.signalDataType_ = value;
        return this;
      }

      public Builder ClearSignalDataType() {
        PrepareBuilder();
        result.hasSignalDataType = false;
        result.signalDataType_ = 0;
        return this;
      }

      public bool HasIsCanFD {
        get { return result.hasIsCanFD; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsCanFD {
        get { return result.IsCanFD; }
        set { SetIsCanFD(value); }
      }

      /// <summary>
      /// Any uint is stored and written back unchanged, since the field is not limited to 0 and 1.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetIsCanFD(uint value) {
        PrepareBuilder();
        result.hasIsCanFD = true;
        result.isCanFD_ = value;
        return this;
      }

      public Builder ClearIsCanFD() {
        PrepareBuilder();
        result.hasIsCanFD = false;
        result.isCanFD_ = 0;
        return this;
      }

      public bool HasAdjacentInterval {
        get { return result.hasAdjacentInterval; }
      }

      [global::System.CLSCompliant(false)]
      public uint AdjacentInterval {
        get { return result.AdjacentInterval; }
        set { SetAdjacentInterval(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAdjacentInterval(uint value) {
        PrepareBuilder();
        result.hasAdjacentInterval = true;
        result.adjacentInterval_ = value;
        return this;
      }

      public Builder ClearAdjacentInterval() {
        PrepareBuilder();
        result.hasAdjacentInterval = false;
        result.adjacentInterval_ = 0;
        return this;
      }

      public bool HasCommBox {
        get { return result.hasCommBox; }
      }

      [global::System.CLSCompliant(false)]
      public uint CommBox {
        get { return result.CommBox; }
        set { SetCommBox(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCommBox(uint value) {
        PrepareBuilder();
        result.hasCommBox = true;
        result.commBox_ = value;
        return this;
      }

      public Builder ClearCommBox() {
        PrepareBuilder();
        result.hasCommBox = false;
        result.commBox_ = 0;
        return this;
      }

      public bool HasMessageChannel {
        get { return result.hasMessageChannel; }
      }

      [global::System.CLSCompliant(false)]
      public uint MessageChannel {
        get { return result.MessageChannel; }
        set { SetMessageChannel(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMessageChannel(uint value) {
        PrepareBuilder();
        result.hasMessageChannel = true;
        result.messageChannel_ = value;
        return this;
      }

      public Builder ClearMessageChannel() {
        PrepareBuilder();
        result.hasMessageChannel = false;
        result.messageChannel_ = 0;
        return this;
      }

      public bool HasCommParam {
        get { return result.hasCommParam; }
      }

      public string CommParam {
        get { return result.CommParam; }
        set { SetCommParam(value); }
      }

      public Builder SetCommParam(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCommParam = true;
        result.commParam_ = value;
        return this;
      }

      public Builder ClearCommParam() {
        PrepareBuilder();
        result.hasCommParam = false;
        result.commParam_ = "";
        return this;
      }

      public bool HasCtrlSignalType {
        get { return result.hasCtrlSignalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint CtrlSignalType {
        get { return result.CtrlSignalType; }
        set { SetCtrlSignalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCtrlSignalType(uint value) {
        PrepareBuilder();
        result.hasCtrlSignalType = true;
        result.ctrlSignalType_ = value;
        return this;
      }

      public Builder ClearCtrlSignalType() {
        PrepareBuilder();
        result.hasCtrlSignalType = false;
        result.ctrlSignalType_ = 0;
        return this;
      }

      public bool HasCtrlSignalIndex {
        get { return result.hasCtrlSignalIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint CtrlSignalIndex {
        get { return result.CtrlSignalIndex; }
        set { SetCtrlSignalIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCtrlSignalIndex(uint value) {
        PrepareBuilder();
        result.hasCtrlSignalIndex = true;
        result.ctrlSignalIndex_ = value;
        return this;
      }

      public Builder ClearCtrlSignalIndex() {
        PrepareBuilder();
        result.hasCtrlSignalIndex = false;
        result.ctrlSignalIndex_ = 0;
        return this;
      }

      public bool HasMultiplexorValue {
        get { return result.hasMultiplexorValue; }
      }

      [global::System.CLSCompliant(false)]
      public uint MultiplexorValue {
        get { return result.MultiplexorValue; }
        set { SetMultiplexorValue(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMultiplexorValue(uint value) {
        PrepareBuilder();
        result.hasMultiplexorValue = true;
        result.multiplexorValue_ = value;
        return this;
      }

      public Builder ClearMultiplexorValue() {
        PrepareBuilder();
        result.hasMultiplexorValue = false;
        result.multiplexorValue_ = 0;
        return this;
      }

      public bool HasDbcAddParamGroup {
        get { return result.hasDbcAddParamGroup; }
      }

      public pb::ByteString DbcAddParamGroup {
        get { return result.DbcAddParamGroup; }
        set { SetDbcAddParamGroup(value); }
      }

      public Builder SetDbcAddParamGroup(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDbcAddParamGroup = true;
        result.dbcAddParamGroup_ = value;
        return this;
      }

      public Builder ClearDbcAddParamGroup() {
        PrepareBuilder();
        result.hasDbcAddParamGroup = false;
        result.dbcAddParamGroup_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasIsAuxChl {
        get { return result.hasIsAuxChl; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsAuxChl {
        get { return result.IsAuxChl; }
        set { SetIsAuxChl(value); }
      }

      /// <summary>
      /// Like IsCanFD, any uint is kept; the value uses tag 416, which takes 2 bytes.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetIsAuxChl(uint value) {
        PrepareBuilder();
        result.hasIsAuxChl = true;
        result.isAuxChl_ = value;
        return this;
      }

      public Builder ClearIsAuxChl() {
        PrepareBuilder();
        result.hasIsAuxChl = false;
        result.isAuxChl_ = 0;
        return this;
      }

      /// <summary>
      /// Like ListAutoAddList, this copies a shared result first and returns the live list, which
      /// is frozen at build time.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.JoinItem> ListJoinItemList {
        get { return PrepareBuilder().listJoinItem_; }
      }

      public int ListJoinItemCount {
        get { return result.ListJoinItemCount; }
      }

      public global::BTSPLUS.JoinItem GetListJoinItem(int index) {
        return result.GetListJoinItem(index);
      }

      /// <summary>
      /// Replaces an element at an existing index after a null check, and does not add one.
      /// </summary>
      public Builder SetListJoinItem(int index, global::BTSPLUS.JoinItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listJoinItem_[index] = value;
        return this;
      }

      public Builder SetListJoinItem(int index, global::BTSPLUS.JoinItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listJoinItem_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one JoinItem at the end; null is rejected before any copy is made.
      /// </summary>
      public Builder AddListJoinItem(global::BTSPLUS.JoinItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.listJoinItem_.Add(value);
        return this;
      }

      public Builder AddListJoinItem(global::BTSPLUS.JoinItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.listJoinItem_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all given JoinItems in order after the current elements.
      /// </summary>
      public Builder AddRangeListJoinItem(scg::IEnumerable<global::BTSPLUS.JoinItem> values) {
        PrepareBuilder();
        result.listJoinItem_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the JoinItem list so field 53 is no longer written.
      /// </summary>
      public Builder ClearListJoinItem() {
        PrepareBuilder();
        result.listJoinItem_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
