/*
 * Holds one status snapshot as an immutable Protocol Buffers message built on the library's
 * GeneratedMessage base. It carries a bare uint level, many optional UInt32Value wrapper fields,
 * and several repeated lists of float readings and uint values. Each single field pairs a private
 * value with a has-flag. Each repeated field sits in a PopsicleList that is exposed only as a
 * read-only view, a count and an indexed getter. No public member here writes a field, so values
 * can only be set from inside the class, for example through its Builder. Reflection and
 * serialization support come from the descriptor and accessor table held by PlcStatusInfo.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMTWStatus : global::Google.ProtocolBuffers.GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance of the message, returned by DefaultInstance and
    /// DefaultInstanceForType. Because it is static and readonly, it is assigned once during type
    /// initialization, and every caller then receives the same object.
    /// </summary>
    private static readonly TProtoMTWStatus defaultInstance;
    /// <summary>
    /// Static table of field names, shared by all instances. Like the tag table below it, it
    /// belongs to the type rather than to any single message, so it must never be modified per
    /// instance.
    /// </summary>
    private static readonly string[] _tProtoMTWStatusFieldNames;
    /// <summary>
    /// Static table of wire tags. A tag is computed as (field number &lt;&lt; 3) | wire type. For
    /// example, FixLevel is field 1 and is a varint, so its tag is (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoMTWStatusFieldTags;
    #region Constructors
    /// <summary>
    /// The private constructor blocks outside construction, so instances can only be created inside
    /// this class, such as by its Builder or for the shared default instance. Everything else must
    /// go through those paths.
    /// </summary>
    private TProtoMTWStatus() { }
    #endregion
    
    /// <summary>
    /// Static entry point to the empty message. Reading a field from it gives the has-flag false,
    /// the lists empty, and the wrapper getters their fallback value.
    /// </summary>
    public static TProtoMTWStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Instance-level route to the same shared default. The generic base class uses it when it
    /// holds only a TProtoMTWStatus value and not the type.
    /// </summary>
    public override TProtoMTWStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Returns this object as its concrete type, so that methods in the generic base class can
    /// return TProtoMTWStatus instead of a base-typed message.
    /// </summary>
    protected override TProtoMTWStatus ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// The schema description of this message, taken from PlcStatusInfo. It lists the field numbers
    /// and types that the constants and accessors below must match.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoMTWStatus__Descriptor; }
    }
    
    /// <summary>
    /// The accessor table the library uses for reflection-style reads of fields by descriptor. It
    /// also comes from PlcStatusInfo, so it must stay in step with the fields declared here.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoMTWStatus, TProtoMTWStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoMTWStatus__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Field numbers are the identities written on the wire. Renaming a property is harmless, but
    /// changing or reusing a number breaks reading of data already serialized with the old one.
    /// </summary>
    public const int FixLevelFieldNumber = 1;
    /// <summary>
    /// Records whether FixLevel was actually set. FixLevel itself returns 0 both when unset and
    /// when set to 0, so only this flag tells the two cases apart.
    /// </summary>
    private bool hasFixLevel;
    private uint fixLevel_;
    public bool HasFixLevel {
      get { return hasFixLevel; }
    }
    /// <summary>
    /// Marked non-CLS-compliant because uint is not a CLS type. Languages that lack unsigned
    /// integers may not be able to call this member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint FixLevel {
      get { return fixLevel_; }
    }
    
    /// <summary>
    /// Repeated fields have no has-flag. An absent list and an empty list look the same, and both
    /// report SetPressCount as 0.
    /// </summary>
    public const int SetPressFieldNumber = 2;
    /// <summary>
    /// PopsicleList is the library's list type that can be frozen. After the message is built the
    /// list is made read-only, and any further attempt to add to it fails.
    /// </summary>
    private pbc::PopsicleList<float> setPress_ = new pbc::PopsicleList<float>();
    /// <summary>
    /// Callers get a read-only view. Adding or removing entries through it is refused, so the list
    /// can only change before the message is built.
    /// </summary>
    public scg::IList<float> SetPressList {
      get { return pbc::Lists.AsReadOnly(setPress_); }
    }
    /// <summary>
    /// The count of values received for field 2. It is 0 when the field never appeared.
    /// </summary>
    public int SetPressCount {
      get { return setPress_.Count; }
    }
    /// <summary>
    /// The index must be in the range 0 to SetPressCount minus 1. For example, with two values only
    /// indexes 0 and 1 are valid, and any other index makes the list indexer throw rather than
    /// return a default.
    /// </summary>
    public float GetSetPress(int index) {
      return setPress_[index];
    }
    
    /// <summary>
    /// Holds a second float list with the same shape as SetPress. The code enforces no link between
    /// the two, so the lengths of SetPressList and RealPressList can differ and each must be
    /// checked on its own.
    /// </summary>
    public const int RealPressFieldNumber = 3;
    private pbc::PopsicleList<float> realPress_ = new pbc::PopsicleList<float>();
    public scg::IList<float> RealPressList {
      get { return pbc::Lists.AsReadOnly(realPress_); }
    }
    public int RealPressCount {
      get { return realPress_.Count; }
    }
    public float GetRealPress(int index) {
      return realPress_[index];
    }
    
    /// <summary>
    /// Each field from here onward that uses UInt32Value is a wrapper message rather than a bare
    /// uint. It has its own has-flag, exactly like FixLevel.
    /// </summary>
    public const int AutoStatusFieldNumber = 4;
    private bool hasAutoStatus;
    /// <summary>
    /// Stays null until the field is set. The getter below hides that null from callers.
    /// </summary>
    private global::google.protobuf.UInt32Value autoStatus_;
    /// <summary>
    /// True only when field 4 was present. Check this before treating AutoStatus as real data,
    /// because the getter never signals absence.
    /// </summary>
    public bool HasAutoStatus {
      get { return hasAutoStatus; }
    }
    /// <summary>
    /// Returns UInt32Value.DefaultInstance when nothing was set, so callers never get null here.
    /// The price is that a missing field and one explicitly set to the default wrapper look alike
    /// unless HasAutoStatus is checked.
    /// </summary>
    public global::google.protobuf.UInt32Value AutoStatus {
      get { return autoStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FixShieldFieldNumber = 5;
    private bool hasFixShield;
    private global::google.protobuf.UInt32Value fixShield_;
    public bool HasFixShield {
      get { return hasFixShield; }
    }
    /// <summary>
    /// Same pattern as AutoStatus: the getter never returns null, and presence is known only
    /// through HasFixShield.
    /// </summary>
    public global::google.protobuf.UInt32Value FixShield {
      get { return fixShield_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int SmokeAlarmFieldNumber = 6;
    private bool hasSmokeAlarm;
    private global::google.protobuf.UInt32Value smokeAlarm_;
    public bool HasSmokeAlarm {
      get { return hasSmokeAlarm; }
    }
    public global::google.protobuf.UInt32Value SmokeAlarm {
      get { return smokeAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FixStatusFieldNumber = 7;
    private bool hasFixStatus;
    private global::google.protobuf.UInt32Value fixStatus_;
    public bool HasFixStatus {
      get { return hasFixStatus; }
    }
    public global::google.protobuf.UInt32Value FixStatus {
      get { return fixStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int MaterialFieldNumber = 8;
    private bool hasMaterial;
    private global::google.protobuf.UInt32Value material_;
    public bool HasMaterial {
      get { return hasMaterial; }
    }
    public global::google.protobuf.UInt32Value Material {
      get { return material_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FixTempRangeFieldNumber = 9;
    private bool hasFixTempRange;
    private global::google.protobuf.UInt32Value fixTempRange_;
    public bool HasFixTempRange {
      get { return hasFixTempRange; }
    }
    public global::google.protobuf.UInt32Value FixTempRange {
      get { return fixTempRange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int RequestFieldNumber = 10;
    private bool hasRequest;
    private global::google.protobuf.UInt32Value request_;
    public bool HasRequest {
      get { return hasRequest; }
    }
    public global::google.protobuf.UInt32Value Request {
      get { return request_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// Field 11 is a repeated uint list. Values are read through PressChangeList, PressChangeCount
    /// or GetPressChange, and none of these has a presence flag.
    /// </summary>
    public const int PressChangeFieldNumber = 11;
    private pbc::PopsicleList<uint> pressChange_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// Needs CLSCompliant(false) because the element type is uint. The same holds for every other
    /// uint list in this class.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> PressChangeList {
      get { return pbc::Lists.AsReadOnly(pressChange_); }
    }
    public int PressChangeCount {
      get { return pressChange_.Count; }
    }
    
    [global::System.CLSCompliant(false)]
    public uint GetPressChange(int index) {
      return pressChange_[index];
    }
    
    public const int WorkFinishFieldNumber = 12;
    private pbc::PopsicleList<uint> workFinish_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> WorkFinishList {
      get { return pbc::Lists.AsReadOnly(workFinish_); }
    }
    public int WorkFinishCount {
      get { return workFinish_.Count; }
    }
    
    [global::System.CLSCompliant(false)]
    public uint GetWorkFinish(int index) {
      return workFinish_[index];
    }
    
    /// <summary>
    /// Each arrival of field 13 on the wire adds entries to this list, so HeartCount reflects how
    /// many values were received, not a single latest value.
    /// </summary>
    public const int HeartFieldNumber = 13;
    private pbc::PopsicleList<uint> heart_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> HeartList {
      get { return pbc::Lists.AsReadOnly(heart_); }
    }
    public int HeartCount {
      get { return heart_.Count; }
    }
    
    [global::System.CLSCompliant(false)]
    public uint GetHeart(int index) {
      return heart_[index];
    }
    
    public const int RunStatusFieldNumber = 14;
    private pbc::PopsicleList<uint> runStatus_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> RunStatusList {
      get { return pbc::Lists.AsReadOnly(runStatus_); }
    }
    public int RunStatusCount {
      get { return runStatus_.Count; }
    }
    
    [global::System.CLSCompliant(false)]
    public uint GetRunStatus(int index) {
      return runStatus_[index];
    }
    
    /// <summary>
    /// Field numbers 1 to 15 fit in a one-byte tag. From 16 upward the tag needs two bytes.
    /// </summary>
    public const int CaliTriggerFieldNumber = 15;
    private bool hasCaliTrigger;
    private global::google.protobuf.UInt32Value caliTrigger_;
    public bool HasCaliTrigger {
      get { return hasCaliTrigger; }
    }
    public global::google.protobuf.UInt32Value CaliTrigger {
      get { return caliTrigger_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// Field 16 is the first field needing a two-byte tag. As a length-delimited message its tag is
    /// (16 &lt;&lt; 3) | 2 = 130, which is written as the varint bytes 0x82 0x01.
    /// </summary>
    public const int CaliFinishFieldNumber = 16;
    private bool hasCaliFinish;
    private global::google.protobuf.UInt32Value caliFinish_;
    public bool HasCaliFinish {
      get { return hasCaliFinish; }
    }
    public global::google.protobuf.UInt32Value CaliFinish {
      get { return caliFinish_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int PressErrStopFieldNumber = 17;
    private bool hasPressErrStop;
    private global::google.protobuf.UInt32Value pressErrStop_;
    public bool HasPressErrStop {
      get { return hasPressErrStop; }
    }
    public global::google.protobuf.UInt32Value PressErrStop {
      get { return pressErrStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// Move2 at field 18 is a repeated uint list, while Move1 at field 51 is a single wrapped
    /// value. The two do not share accessors, and code reading one cannot assume the other's shape.
    /// </summary>
    public const int Move2FieldNumber = 18;
    private pbc::PopsicleList<uint> move2_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> Move2List {
      get { return pbc::Lists.AsReadOnly(move2_); }
    }
    public int Move2Count {
      get { return move2_.Count; }
    }
    
    [global::System.CLSCompliant(false)]
    public uint GetMove2(int index) {
      return move2_[index];
    }
    
    public const int FanStatusFieldNumber = 19;
    private pbc::PopsicleList<uint> fanStatus_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> FanStatusList {
      get { return pbc::Lists.AsReadOnly(fanStatus_); }
    }
    public int FanStatusCount {
      get { return fanStatus_.Count; }
    }
    
    [global::System.CLSCompliant(false)]
    public uint GetFanStatus(int index) {
      return fanStatus_[index];
    }
    
    /// <summary>
    /// The same wrapper pattern continues for fields 20 through 32. Each has its own has-flag and a
    /// getter that falls back to the default instance.
    /// </summary>
    public const int ForecastFieldNumber = 20;
    private bool hasForecast;
    private global::google.protobuf.UInt32Value forecast_;
    public bool HasForecast {
      get { return hasForecast; }
    }
    public global::google.protobuf.UInt32Value Forecast {
      get { return forecast_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int SpotCheckStartFieldNumber = 21;
    private bool hasSpotCheckStart;
    private global::google.protobuf.UInt32Value spotCheckStart_;
    public bool HasSpotCheckStart {
      get { return hasSpotCheckStart; }
    }
    public global::google.protobuf.UInt32Value SpotCheckStart {
      get { return spotCheckStart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int SpotCheckResultFieldNumber = 22;
    private bool hasSpotCheckResult;
    private global::google.protobuf.UInt32Value spotCheckResult_;
    public bool HasSpotCheckResult {
      get { return hasSpotCheckResult; }
    }
    public global::google.protobuf.UInt32Value SpotCheckResult {
      get { return spotCheckResult_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int SpotCheckDoingFieldNumber = 23;
    private bool hasSpotCheckDoing;
    private global::google.protobuf.UInt32Value spotCheckDoing_;
    public bool HasSpotCheckDoing {
      get { return hasSpotCheckDoing; }
    }
    public global::google.protobuf.UInt32Value SpotCheckDoing {
      get { return spotCheckDoing_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int TempHeartStopFieldNumber = 24;
    private bool hasTempHeartStop;
    private global::google.protobuf.UInt32Value tempHeartStop_;
    public bool HasTempHeartStop {
      get { return hasTempHeartStop; }
    }
    public global::google.protobuf.UInt32Value TempHeartStop {
      get { return tempHeartStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FixPolarityFieldNumber = 25;
    private bool hasFixPolarity;
    private global::google.protobuf.UInt32Value fixPolarity_;
    public bool HasFixPolarity {
      get { return hasFixPolarity; }
    }
    public global::google.protobuf.UInt32Value FixPolarity {
      get { return fixPolarity_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FixAbnormalAlarmFieldNumber = 26;
    private bool hasFixAbnormalAlarm;
    private global::google.protobuf.UInt32Value fixAbnormalAlarm_;
    public bool HasFixAbnormalAlarm {
      get { return hasFixAbnormalAlarm; }
    }
    public global::google.protobuf.UInt32Value FixAbnormalAlarm {
      get { return fixAbnormalAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int ParticleSmokeAlarmFieldNumber = 27;
    private bool hasParticleSmokeAlarm;
    private global::google.protobuf.UInt32Value particleSmokeAlarm_;
    public bool HasParticleSmokeAlarm {
      get { return hasParticleSmokeAlarm; }
    }
    public global::google.protobuf.UInt32Value ParticleSmokeAlarm {
      get { return particleSmokeAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int COSmokeAlarmFieldNumber = 28;
    private bool hasCOSmokeAlarm;
    private global::google.protobuf.UInt32Value cOSmokeAlarm_;
    public bool HasCOSmokeAlarm {
      get { return hasCOSmokeAlarm; }
    }
    public global::google.protobuf.UInt32Value COSmokeAlarm {
      get { return cOSmokeAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int AllowFeedFieldNumber = 29;
    private bool hasAllowFeed;
    private global::google.protobuf.UInt32Value allowFeed_;
    public bool HasAllowFeed {
      get { return hasAllowFeed; }
    }
    public global::google.protobuf.UInt32Value AllowFeed {
      get { return allowFeed_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int VolCurCheckFieldNumber = 30;
    private bool hasVolCurCheck;
    private global::google.protobuf.UInt32Value volCurCheck_;
    public bool HasVolCurCheck {
      get { return hasVolCurCheck; }
    }
    public global::google.protobuf.UInt32Value VolCurCheck {
      get { return volCurCheck_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int Fire1230FieldNumber = 31;
    private bool hasFire1230;
    private global::google.protobuf.UInt32Value fire1230_;
    public bool HasFire1230 {
      get { return hasFire1230; }
    }
    public global::google.protobuf.UInt32Value Fire1230 {
      get { return fire1230_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FireSprayStartFieldNumber = 32;
    private bool hasFireSprayStart;
    private global::google.protobuf.UInt32Value fireSprayStart_;
    public bool HasFireSprayStart {
      get { return hasFireSprayStart; }
    }
    public global::google.protobuf.UInt32Value FireSprayStart {
      get { return fireSprayStart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// EnvTemp is a float list. Each float occupies 4 bytes on the wire, so for example three
    /// readings make 12 bytes of value data, plus tag and length overhead.
    /// </summary>
    public const int EnvTempFieldNumber = 33;
    private pbc::PopsicleList<float> envTemp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> EnvTempList {
      get { return pbc::Lists.AsReadOnly(envTemp_); }
    }
    public int EnvTempCount {
      get { return envTemp_.Count; }
    }
    /// <summary>
    /// Reads one temperature entry. The index must be in the range 0 to EnvTempCount minus 1.
    /// </summary>
    public float GetEnvTemp(int index) {
      return envTemp_[index];
    }
    
    /// <summary>
    /// This wrapper follows the same rule as the others: SysAirPressStatus returns the default
    /// instance when unset, so read HasSysAirPressStatus first.
    /// </summary>
    public const int SysAirPressStatusFieldNumber = 34;
    private bool hasSysAirPressStatus;
    private global::google.protobuf.UInt32Value sysAirPressStatus_;
    public bool HasSysAirPressStatus {
      get { return hasSysAirPressStatus; }
    }
    public global::google.protobuf.UInt32Value SysAirPressStatus {
      get { return sysAirPressStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int SmokeExhaustFanStatusFieldNumber = 35;
    private bool hasSmokeExhaustFanStatus;
    private global::google.protobuf.UInt32Value smokeExhaustFanStatus_;
    public bool HasSmokeExhaustFanStatus {
      get { return hasSmokeExhaustFanStatus; }
    }
    public global::google.protobuf.UInt32Value SmokeExhaustFanStatus {
      get { return smokeExhaustFanStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int LightActivatStatusFieldNumber = 36;
    private bool hasLightActivatStatus;
    private global::google.protobuf.UInt32Value lightActivatStatus_;
    public bool HasLightActivatStatus {
      get { return hasLightActivatStatus; }
    }
    public global::google.protobuf.UInt32Value LightActivatStatus {
      get { return lightActivatStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int UrgentPoweroffFieldNumber = 37;
    private bool hasUrgentPoweroff;
    private global::google.protobuf.UInt32Value urgentPoweroff_;
    public bool HasUrgentPoweroff {
      get { return hasUrgentPoweroff; }
    }
    public global::google.protobuf.UInt32Value UrgentPoweroff {
      get { return urgentPoweroff_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int NeedleBedStatusFieldNumber = 38;
    private bool hasNeedleBedStatus;
    private global::google.protobuf.UInt32Value needleBedStatus_;
    public bool HasNeedleBedStatus {
      get { return hasNeedleBedStatus; }
    }
    public global::google.protobuf.UInt32Value NeedleBedStatus {
      get { return needleBedStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// Field 39 is a repeated uint list among mostly single fields. Its entries keep the order they
    /// arrived in, and NeedleBedEventCount gives how many arrived.
    /// </summary>
    public const int NeedleBedEventFieldNumber = 39;
    private pbc::PopsicleList<uint> needleBedEvent_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> NeedleBedEventList {
      get { return pbc::Lists.AsReadOnly(needleBedEvent_); }
    }
    public int NeedleBedEventCount {
      get { return needleBedEvent_.Count; }
    }
    
    [global::System.CLSCompliant(false)]
    public uint GetNeedleBedEvent(int index) {
      return needleBedEvent_[index];
    }
    
    public const int TrayStatusFieldNumber = 40;
    private bool hasTrayStatus;
    private global::google.protobuf.UInt32Value trayStatus_;
    public bool HasTrayStatus {
      get { return hasTrayStatus; }
    }
    public global::google.protobuf.UInt32Value TrayStatus {
      get { return trayStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// The field name is spelled FireSpary, as declared, next to FireSprayStart at field 32. The
    /// two are separate fields with separate numbers.
    /// </summary>
    public const int FireSparyFieldNumber = 41;
    private bool hasFireSpary;
    private global::google.protobuf.UInt32Value fireSpary_;
    public bool HasFireSpary {
      get { return hasFireSpary; }
    }
    public global::google.protobuf.UInt32Value FireSpary {
      get { return fireSpary_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FireSparyFaultFieldNumber = 42;
    private bool hasFireSparyFault;
    private global::google.protobuf.UInt32Value fireSparyFault_;
    public bool HasFireSparyFault {
      get { return hasFireSparyFault; }
    }
    public global::google.protobuf.UInt32Value FireSparyFault {
      get { return fireSparyFault_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int ComStatusFieldNumber = 43;
    private bool hasComStatus;
    private global::google.protobuf.UInt32Value comStatus_;
    public bool HasComStatus {
      get { return hasComStatus; }
    }
    public global::google.protobuf.UInt32Value ComStatus {
      get { return comStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int NeedleBedCloseFieldNumber = 44;
    private bool hasNeedleBedClose;
    private global::google.protobuf.UInt32Value needleBedClose_;
    public bool HasNeedleBedClose {
      get { return hasNeedleBedClose; }
    }
    public global::google.protobuf.UInt32Value NeedleBedClose {
      get { return needleBedClose_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FireLevelFieldNumber = 45;
    private bool hasFireLevel;
    private global::google.protobuf.UInt32Value fireLevel_;
    public bool HasFireLevel {
      get { return hasFireLevel; }
    }
    public global::google.protobuf.UInt32Value FireLevel {
      get { return fireLevel_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int VolSuddenlyFieldNumber = 46;
    private bool hasVolSuddenly;
    private global::google.protobuf.UInt32Value volSuddenly_;
    public bool HasVolSuddenly {
      get { return hasVolSuddenly; }
    }
    public global::google.protobuf.UInt32Value VolSuddenly {
      get { return volSuddenly_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int SingleCellTempAlarmFieldNumber = 47;
    private bool hasSingleCellTempAlarm;
    private global::google.protobuf.UInt32Value singleCellTempAlarm_;
    public bool HasSingleCellTempAlarm {
      get { return hasSingleCellTempAlarm; }
    }
    public global::google.protobuf.UInt32Value SingleCellTempAlarm {
      get { return singleCellTempAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int MultiCellTempAlarmFieldNumber = 48;
    private bool hasMultiCellTempAlarm;
    private global::google.protobuf.UInt32Value multiCellTempAlarm_;
    public bool HasMultiCellTempAlarm {
      get { return hasMultiCellTempAlarm; }
    }
    public global::google.protobuf.UInt32Value MultiCellTempAlarm {
      get { return multiCellTempAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int SingleCellEarlyTempAlarmFieldNumber = 49;
    private bool hasSingleCellEarlyTempAlarm;
    private global::google.protobuf.UInt32Value singleCellEarlyTempAlarm_;
    public bool HasSingleCellEarlyTempAlarm {
      get { return hasSingleCellEarlyTempAlarm; }
    }
    public global::google.protobuf.UInt32Value SingleCellEarlyTempAlarm {
      get { return singleCellEarlyTempAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int FixAbnorStopFieldNumber = 50;
    private bool hasFixAbnorStop;
    private global::google.protobuf.UInt32Value fixAbnorStop_;
    public bool HasFixAbnorStop {
      get { return hasFixAbnorStop; }
    }
    public global::google.protobuf.UInt32Value FixAbnorStop {
      get { return fixAbnorStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// Move1 is a single wrapped value, unlike the repeated Move2 at field 18. A missing Move1
    /// still reads as the default instance.
    /// </summary>
    public const int Move1FieldNumber = 51;
    private bool hasMove1;
    private global::google.protobuf.UInt32Value move1_;
    public bool HasMove1 {
      get { return hasMove1; }
    }
    public global::google.protobuf.UInt32Value Move1 {
      get { return move1_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int TurnCapFieldNumber = 52;
    private bool hasTurnCap;
    private global::google.protobuf.UInt32Value turnCap_;
    public bool HasTurnCap {
      get { return hasTurnCap; }
    }
    public global::google.protobuf.UInt32Value TurnCap {
      get { return turnCap_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int GlobalVolUpFieldNumber = 53;
    private bool hasGlobalVolUp;
    private global::google.protobuf.UInt32Value globalVolUp_;
    public bool HasGlobalVolUp {
      get { return hasGlobalVolUp; }
    }
    public global::google.protobuf.UInt32Value GlobalVolUp {
      get { return globalVolUp_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int AccessDoorFieldNumber = 54;
    private bool hasAccessDoor;
    private global::google.protobuf.UInt32Value accessDoor_;
    public bool HasAccessDoor {
      get { return hasAccessDoor; }
    }
    public global::google.protobuf.UInt32Value AccessDoor {
      get { return accessDoor_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int TempChangeOKFieldNumber = 55;
    private bool hasTempChangeOK;
    private global::google.protobuf.UInt32Value tempChangeOK_;
    public bool HasTempChangeOK {
      get { return hasTempChangeOK; }
    }
    public global::google.protobuf.UInt32Value TempChangeOK {
      get { return tempChangeOK_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int PressChangeOKFieldNumber = 56;
    private bool hasPressChangeOK;
    private global::google.protobuf.UInt32Value pressChangeOK_;
    public bool HasPressChangeOK {
      get { return hasPressChangeOK; }
    }
    public global::google.protobuf.UInt32Value PressChangeOK {
      get { return pressChangeOK_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int PushPollInPlaceFieldNumber = 57;
    private bool hasPushPollInPlace;
    private global::google.protobuf.UInt32Value pushPollInPlace_;
    public bool HasPushPollInPlace {
      get { return hasPushPollInPlace; }
    }
    public global::google.protobuf.UInt32Value PushPollInPlace {
      get { return pushPollInPlace_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public const int PushPollResetFieldNumber = 58;
    private bool hasPushPollReset;
    private global::google.protobuf.UInt32Value pushPollReset_;
    public bool HasPushPollReset {
      get { return hasPushPollReset; }
    }
    public global::google.protobuf.UInt32Value PushPollReset {
      get { return pushPollReset_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// LamTemp is another float list with the same read-only access pattern as EnvTemp.
    /// </summary>
    public const int LamTempFieldNumber = 59;
    private pbc::PopsicleList<float> lamTemp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> LamTempList {
      get { return pbc::Lists.AsReadOnly(lamTemp_); }
    }
    public int LamTempCount {
      get { return lamTemp_.Count; }
    }
    public float GetLamTemp(int index) {
      return lamTemp_[index];
    }
    
    /// <summary>
    /// The last field, number 60. Any new field must take a number not used above to keep existing
    /// encoded data readable.
    /// </summary>
    public const int InspectionTempFieldNumber = 60;
    private pbc::PopsicleList<float> inspectionTemp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> InspectionTempList {
      get { return pbc::Lists.AsReadOnly(inspectionTemp_); }
    }
    public int InspectionTempCount {
      get { return inspectionTemp_.Count; }
    }
    public float GetInspectionTemp(int index) {
      return inspectionTemp_[index];
    }
    
    /// <summary>
    /// Always reports true, since this message declares no check for required fields.
    /// Initialization checks by the library therefore never reject it for missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Cache for the encoded byte size. -1 means the size has not been computed yet, and a real
    /// size is never negative, so the marker cannot be mistaken for a real value. Because the
    /// message does not change once built, the size only needs to be computed once.
    /// </summary>
    private int memoizedSerializedSize = -1;
  }
  
}

#endregion
