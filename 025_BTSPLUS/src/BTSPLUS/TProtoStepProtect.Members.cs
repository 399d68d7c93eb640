#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages
  /// <summary>
  /// The members of TProtoStepProtect that its other files do not hold, in the same generated form,
  /// with the fields and numbers of its embedded descriptor (BTSPLUS.StepInfo).
  /// </summary>
  public sealed partial class TProtoStepProtect : pb::GeneratedMessage<TProtoStepProtect, TProtoStepProtect.Builder>, ProtoInterface {
    private static readonly TProtoStepProtect defaultInstance;

    private static readonly string[] _tProtoStepProtectFieldNames;

    private static readonly uint[] _tProtoStepProtectFieldTags;

    static TProtoStepProtect() {
      defaultInstance = new TProtoStepProtect().MakeReadOnly();
      _tProtoStepProtectFieldNames = new string[] { "AddVolt", "AdjacentVoltDrop", "AirPressDelayTime", "AirPressHoldTime", "AllStopWhenFree", "AuxIdleTempDesendSud", "AuxIdleTempRiseSud", "AuxMaxMinVol", "AuxPressLower", "AuxPressUpper", "AuxSecondTempLower", "AuxSecondTempUpper", "AuxSecondVoltLower", "AuxSecondVoltUpper", "AuxTempLower", "AuxTempRiseSud", "AuxTempUpper", "AuxVolLower", "AuxVolUpper", "BMSCommunicationErr", "CCCTime", "CCCVolLower", "CCCVolUpper", "CCVolRiseRate", "CVCurRiseRate", "CapEngBaseValue", "CapMult", "CapMultLower", "CapMultUpper", "CapStatisticsEnable", "CapUpper", "ChgDchgStartVoltRate", "ChgDchgTimePrt", "CurAbnormalProtect", "CurAbsSuperDiff", "CurBiasDeviate", "CurLower", "CurPerSuperDiff", "CurRiseAbnormal", "CurRiseErrorCount", "CurSuperDiffCCCVC", "CurSuperDiffPer", "CurUpper", "CurrErrCountPrt", "CurrSurge", "CycleCCapChange", "CycleCapStatisticsEnable", "CycleDCapChange", "CycleEndCCap", "DCVolDescendRate", "DelayTime", "DeltaIDelayTime", "DeltaIDown", "DeltaIUp", "DeltaVDown", "DeltaVUp", "DetalVol", "DetalVolTime", "Dtdt", "EndCapLower", "FreeCurr", "GlobalVoltUpLow", "HasVolChangeOpen", "HasVolLowerBefStart", "HasVolUpperBefStart", "HoldAirDelayTime", "IdleVolDesendSud", "IdleVolRiseSud", "IntervalVolDeviate", "LeadTempLower", "LeadTempUpper", "LoopResi", "MainAuxDelayTime", "MultTemp", "N2User", "PPMUser", "PowUpLow", "PowerVolLower", "PowerVolUpper", "PressLower", "PressUpper", "PrtVoltDrop", "RateValueOnTime", "ReleaseTime", "ReleaseValue", "Remark", "RestVolDesendSud", "RestVolRiseSud", "RestVolSudTime", "ResumeDelayTime", "SecParaType", "SecTempUnion", "SecondVoltLower", "SecondVoltUpper", "SteadyPressTime", "StepDelayTime", "StepStartCurrDelay", "StepStartCurrLowerDelay", "StepStartVoltDelay", "TP1Down", "TP1Up", "TP2Down", "TP2Up", "TResumAuto", "TailBattery", "ThridPartyVolLower", "ThridPartyVolUpper", "UseBedTempRange", "VBBT", "VLowerResumeDelayTime", "VacuumLeakRate", "VacuumLeakRateTime", "VacuumTime", "VacuumValue", "VolAbsSupperDiff", "VolChangeSud", "VolDescendAbnormal", "VolDescendErrorCount", "VolInspect", "VolInspectCond", "VolJumpValue", "VolJumpValue2", "VolLower", "VolPerSuperDiff", "VolRiseAbnormal", "VolRiseErrorCount", "VolSuperDiffCCCVC", "VolUpper", "VolViasDeviate", "VoltDrop", "VoltGreaterOnTime", "VoltIntervalDeviation", "VoltLessOnTime", "VoltRiseSpeed", "VoltWiringPrt", "WXTempLower", "WXTempUpper",  };
      _tProtoStepProtectFieldTags = new uint[] { 1018, 970, 490, 498, 986, 626, 618, 378, 370, 362, 562, 554, 546, 538, 338, 394, 330, 354, 346, 962, 106, 122, 114, 130, 810, 1082, 242, 266, 258, 938, 66, 898, 890, 818, 146, 194, 18, 154, 848, 200, 274, 978, 10, 994, 1058, 906, 930, 914, 922, 138, 42, 762, 754, 746, 738, 730, 58, 50, 698, 634, 1010, 1026, 298, 514, 506, 450, 586, 578, 1002, 477, 469, 666, 386, 306, 674, 690, 1066, 234, 226, 98, 90, 858, 1098, 442, 434, 946, 602, 594, 610, 322, 658, 570, 530, 522, 458, 314, 882, 1074, 874, 786, 778, 802, 794, 682, 954, 650, 642, 706, 722, 714, 402, 410, 426, 418, 178, 290, 832, 168, 250, 770, 218, 1090, 34, 186, 840, 208, 282, 26, 162, 1050, 1106, 866, 1034, 1042, 1114, 82, 74,  };
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoStepProtect() { }

    public static TProtoStepProtect DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepProtect DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepProtect ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepProtect__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepProtect, TProtoStepProtect.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepProtect__FieldAccessorTable; }
    }

    public const int CurUpperFieldNumber = 1;

    private bool hasCurUpper;

    private global::google.protobuf.FloatValue curUpper_;

    public bool HasCurUpper {
      get { return hasCurUpper; }
    }

    public global::google.protobuf.FloatValue CurUpper {
      get { return curUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CurLowerFieldNumber = 2;

    private bool hasCurLower;

    private global::google.protobuf.FloatValue curLower_;

    public bool HasCurLower {
      get { return hasCurLower; }
    }

    public global::google.protobuf.FloatValue CurLower {
      get { return curLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolUpperFieldNumber = 3;

    private bool hasVolUpper;

    private global::google.protobuf.FloatValue volUpper_;

    public bool HasVolUpper {
      get { return hasVolUpper; }
    }

    public global::google.protobuf.FloatValue VolUpper {
      get { return volUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolLowerFieldNumber = 4;

    private bool hasVolLower;

    private global::google.protobuf.FloatValue volLower_;

    public bool HasVolLower {
      get { return hasVolLower; }
    }

    public global::google.protobuf.FloatValue VolLower {
      get { return volLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DelayTimeFieldNumber = 5;

    private bool hasDelayTime;

    private global::google.protobuf.UInt32Value delayTime_;

    public bool HasDelayTime {
      get { return hasDelayTime; }
    }

    public global::google.protobuf.UInt32Value DelayTime {
      get { return delayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int DetalVolTimeFieldNumber = 6;

    private bool hasDetalVolTime;

    private global::google.protobuf.UInt32Value detalVolTime_;

    public bool HasDetalVolTime {
      get { return hasDetalVolTime; }
    }

    public global::google.protobuf.UInt32Value DetalVolTime {
      get { return detalVolTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int DetalVolFieldNumber = 7;

    private bool hasDetalVol;

    private global::google.protobuf.FloatValue detalVol_;

    public bool HasDetalVol {
      get { return hasDetalVol; }
    }

    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CapUpperFieldNumber = 8;

    private bool hasCapUpper;

    private global::google.protobuf.FloatValue capUpper_;

    public bool HasCapUpper {
      get { return hasCapUpper; }
    }

    public global::google.protobuf.FloatValue CapUpper {
      get { return capUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int WXTempUpperFieldNumber = 9;

    private bool hasWXTempUpper;

    private global::google.protobuf.FloatValue wXTempUpper_;

    public bool HasWXTempUpper {
      get { return hasWXTempUpper; }
    }

    public global::google.protobuf.FloatValue WXTempUpper {
      get { return wXTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int WXTempLowerFieldNumber = 10;

    private bool hasWXTempLower;

    private global::google.protobuf.FloatValue wXTempLower_;

    public bool HasWXTempLower {
      get { return hasWXTempLower; }
    }

    public global::google.protobuf.FloatValue WXTempLower {
      get { return wXTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int PressUpperFieldNumber = 11;

    private bool hasPressUpper;

    private global::google.protobuf.FloatValue pressUpper_;

    public bool HasPressUpper {
      get { return hasPressUpper; }
    }

    public global::google.protobuf.FloatValue PressUpper {
      get { return pressUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int PressLowerFieldNumber = 12;

    private bool hasPressLower;

    private global::google.protobuf.FloatValue pressLower_;

    public bool HasPressLower {
      get { return hasPressLower; }
    }

    public global::google.protobuf.FloatValue PressLower {
      get { return pressLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CCCTimeFieldNumber = 13;

    private bool hasCCCTime;

    private global::google.protobuf.UInt64Value cCCTime_;

    public bool HasCCCTime {
      get { return hasCCCTime; }
    }

    public global::google.protobuf.UInt64Value CCCTime {
      get { return cCCTime_ ?? global::google.protobuf.UInt64Value.DefaultInstance; }
    }

    public const int CCCVolUpperFieldNumber = 14;

    private bool hasCCCVolUpper;

    private global::google.protobuf.FloatValue cCCVolUpper_;

    public bool HasCCCVolUpper {
      get { return hasCCCVolUpper; }
    }

    public global::google.protobuf.FloatValue CCCVolUpper {
      get { return cCCVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CCCVolLowerFieldNumber = 15;

    private bool hasCCCVolLower;

    private global::google.protobuf.FloatValue cCCVolLower_;

    public bool HasCCCVolLower {
      get { return hasCCCVolLower; }
    }

    public global::google.protobuf.FloatValue CCCVolLower {
      get { return cCCVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CCVolRiseRateFieldNumber = 16;

    private pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting> cCVolRiseRate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting>();

    public scg::IList<global::BTSPLUS.TProtoSpeedSetting> CCVolRiseRateList {
      get { return pbc::Lists.AsReadOnly(cCVolRiseRate_); }
    }

    public int CCVolRiseRateCount {
      get { return cCVolRiseRate_.Count; }
    }

    public global::BTSPLUS.TProtoSpeedSetting GetCCVolRiseRate(int index) {
      return cCVolRiseRate_[index];
    }

    public const int DCVolDescendRateFieldNumber = 17;

    private pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting> dCVolDescendRate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting>();

    public scg::IList<global::BTSPLUS.TProtoSpeedSetting> DCVolDescendRateList {
      get { return pbc::Lists.AsReadOnly(dCVolDescendRate_); }
    }

    public int DCVolDescendRateCount {
      get { return dCVolDescendRate_.Count; }
    }

    public global::BTSPLUS.TProtoSpeedSetting GetDCVolDescendRate(int index) {
      return dCVolDescendRate_[index];
    }

    public const int CurAbsSuperDiffFieldNumber = 18;

    private bool hasCurAbsSuperDiff;

    private global::google.protobuf.FloatValue curAbsSuperDiff_;

    public bool HasCurAbsSuperDiff {
      get { return hasCurAbsSuperDiff; }
    }

    public global::google.protobuf.FloatValue CurAbsSuperDiff {
      get { return curAbsSuperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CurPerSuperDiffFieldNumber = 19;

    private bool hasCurPerSuperDiff;

    private global::google.protobuf.FloatValue curPerSuperDiff_;

    public bool HasCurPerSuperDiff {
      get { return hasCurPerSuperDiff; }
    }

    public global::google.protobuf.FloatValue CurPerSuperDiff {
      get { return curPerSuperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolViasDeviateFieldNumber = 20;

    private pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate> volViasDeviate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate>();

    public scg::IList<global::BTSPLUS.TProtoBiasDeviate> VolViasDeviateList {
      get { return pbc::Lists.AsReadOnly(volViasDeviate_); }
    }

    public int VolViasDeviateCount {
      get { return volViasDeviate_.Count; }
    }

    public global::BTSPLUS.TProtoBiasDeviate GetVolViasDeviate(int index) {
      return volViasDeviate_[index];
    }

    public const int VolDescendErrorCountFieldNumber = 21;

    private pbc::PopsicleList<uint> volDescendErrorCount_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolDescendErrorCountList {
      get { return pbc::Lists.AsReadOnly(volDescendErrorCount_); }
    }

    public int VolDescendErrorCountCount {
      get { return volDescendErrorCount_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetVolDescendErrorCount(int index) {
      return volDescendErrorCount_[index];
    }

    public const int VolAbsSupperDiffFieldNumber = 22;

    private bool hasVolAbsSupperDiff;

    private global::google.protobuf.FloatValue volAbsSupperDiff_;

    public bool HasVolAbsSupperDiff {
      get { return hasVolAbsSupperDiff; }
    }

    public global::google.protobuf.FloatValue VolAbsSupperDiff {
      get { return volAbsSupperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolPerSuperDiffFieldNumber = 23;

    private bool hasVolPerSuperDiff;

    private global::google.protobuf.FloatValue volPerSuperDiff_;

    public bool HasVolPerSuperDiff {
      get { return hasVolPerSuperDiff; }
    }

    public global::google.protobuf.FloatValue VolPerSuperDiff {
      get { return volPerSuperDiff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CurBiasDeviateFieldNumber = 24;

    private pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate> curBiasDeviate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviate>();

    public scg::IList<global::BTSPLUS.TProtoBiasDeviate> CurBiasDeviateList {
      get { return pbc::Lists.AsReadOnly(curBiasDeviate_); }
    }

    public int CurBiasDeviateCount {
      get { return curBiasDeviate_.Count; }
    }

    public global::BTSPLUS.TProtoBiasDeviate GetCurBiasDeviate(int index) {
      return curBiasDeviate_[index];
    }

    public const int CurRiseErrorCountFieldNumber = 25;

    private pbc::PopsicleList<uint> curRiseErrorCount_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> CurRiseErrorCountList {
      get { return pbc::Lists.AsReadOnly(curRiseErrorCount_); }
    }

    public int CurRiseErrorCountCount {
      get { return curRiseErrorCount_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetCurRiseErrorCount(int index) {
      return curRiseErrorCount_[index];
    }

    public const int VolRiseErrorCountFieldNumber = 26;

    private pbc::PopsicleList<uint> volRiseErrorCount_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolRiseErrorCountList {
      get { return pbc::Lists.AsReadOnly(volRiseErrorCount_); }
    }

    public int VolRiseErrorCountCount {
      get { return volRiseErrorCount_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetVolRiseErrorCount(int index) {
      return volRiseErrorCount_[index];
    }

    public const int VolJumpValueFieldNumber = 27;

    private bool hasVolJumpValue;

    private global::google.protobuf.FloatValue volJumpValue_;

    public bool HasVolJumpValue {
      get { return hasVolJumpValue; }
    }

    public global::google.protobuf.FloatValue VolJumpValue {
      get { return volJumpValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int PowerVolUpperFieldNumber = 28;

    private bool hasPowerVolUpper;

    private global::google.protobuf.FloatValue powerVolUpper_;

    public bool HasPowerVolUpper {
      get { return hasPowerVolUpper; }
    }

    public global::google.protobuf.FloatValue PowerVolUpper {
      get { return powerVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int PowerVolLowerFieldNumber = 29;

    private bool hasPowerVolLower;

    private global::google.protobuf.FloatValue powerVolLower_;

    public bool HasPowerVolLower {
      get { return hasPowerVolLower; }
    }

    public global::google.protobuf.FloatValue PowerVolLower {
      get { return powerVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CapMultFieldNumber = 30;

    private bool hasCapMult;

    private global::google.protobuf.DoubleValue capMult_;

    public bool HasCapMult {
      get { return hasCapMult; }
    }

    public global::google.protobuf.DoubleValue CapMult {
      get { return capMult_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    public const int VolInspectFieldNumber = 31;

    private bool hasVolInspect;

    private global::google.protobuf.FloatValue volInspect_;

    public bool HasVolInspect {
      get { return hasVolInspect; }
    }

    public global::google.protobuf.FloatValue VolInspect {
      get { return volInspect_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CapMultUpperFieldNumber = 32;

    private bool hasCapMultUpper;

    private global::google.protobuf.DoubleValue capMultUpper_;

    public bool HasCapMultUpper {
      get { return hasCapMultUpper; }
    }

    public global::google.protobuf.DoubleValue CapMultUpper {
      get { return capMultUpper_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    public const int CapMultLowerFieldNumber = 33;

    private bool hasCapMultLower;

    private global::google.protobuf.DoubleValue capMultLower_;

    public bool HasCapMultLower {
      get { return hasCapMultLower; }
    }

    public global::google.protobuf.DoubleValue CapMultLower {
      get { return capMultLower_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    public const int CurSuperDiffCCCVCFieldNumber = 34;

    private bool hasCurSuperDiffCCCVC;

    private global::google.protobuf.FloatValue curSuperDiffCCCVC_;

    public bool HasCurSuperDiffCCCVC {
      get { return hasCurSuperDiffCCCVC; }
    }

    public global::google.protobuf.FloatValue CurSuperDiffCCCVC {
      get { return curSuperDiffCCCVC_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolSuperDiffCCCVCFieldNumber = 35;

    private bool hasVolSuperDiffCCCVC;

    private global::google.protobuf.FloatValue volSuperDiffCCCVC_;

    public bool HasVolSuperDiffCCCVC {
      get { return hasVolSuperDiffCCCVC; }
    }

    public global::google.protobuf.FloatValue VolSuperDiffCCCVC {
      get { return volSuperDiffCCCVC_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolChangeSudFieldNumber = 36;

    private bool hasVolChangeSud;

    private global::google.protobuf.FloatValue volChangeSud_;

    public bool HasVolChangeSud {
      get { return hasVolChangeSud; }
    }

    public global::google.protobuf.FloatValue VolChangeSud {
      get { return volChangeSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int HasVolChangeOpenFieldNumber = 37;

    private bool hasHasVolChangeOpen;

    private global::google.protobuf.BoolValue hasVolChangeOpen_;

    public bool HasHasVolChangeOpen {
      get { return hasHasVolChangeOpen; }
    }

    public global::google.protobuf.BoolValue HasVolChangeOpen {
      get { return hasVolChangeOpen_ ?? global::google.protobuf.BoolValue.DefaultInstance; }
    }

    public const int MultTempFieldNumber = 38;

    private bool hasMultTemp;

    private global::BTSPLUS.TProtoMultTemp multTemp_;

    public bool HasMultTemp {
      get { return hasMultTemp; }
    }

    public global::BTSPLUS.TProtoMultTemp MultTemp {
      get { return multTemp_ ?? global::BTSPLUS.TProtoMultTemp.DefaultInstance; }
    }

    public const int StepDelayTimeFieldNumber = 39;

    private bool hasStepDelayTime;

    private global::google.protobuf.UInt32Value stepDelayTime_;

    public bool HasStepDelayTime {
      get { return hasStepDelayTime; }
    }

    public global::google.protobuf.UInt32Value StepDelayTime {
      get { return stepDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int ResumeDelayTimeFieldNumber = 40;

    private bool hasResumeDelayTime;

    private global::google.protobuf.UInt32Value resumeDelayTime_;

    public bool HasResumeDelayTime {
      get { return hasResumeDelayTime; }
    }

    public global::google.protobuf.UInt32Value ResumeDelayTime {
      get { return resumeDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int AuxTempUpperFieldNumber = 41;

    private bool hasAuxTempUpper;

    private global::google.protobuf.FloatValue auxTempUpper_;

    public bool HasAuxTempUpper {
      get { return hasAuxTempUpper; }
    }

    public global::google.protobuf.FloatValue AuxTempUpper {
      get { return auxTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxTempLowerFieldNumber = 42;

    private bool hasAuxTempLower;

    private global::google.protobuf.FloatValue auxTempLower_;

    public bool HasAuxTempLower {
      get { return hasAuxTempLower; }
    }

    public global::google.protobuf.FloatValue AuxTempLower {
      get { return auxTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxVolUpperFieldNumber = 43;

    private bool hasAuxVolUpper;

    private global::google.protobuf.FloatValue auxVolUpper_;

    public bool HasAuxVolUpper {
      get { return hasAuxVolUpper; }
    }

    public global::google.protobuf.FloatValue AuxVolUpper {
      get { return auxVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxVolLowerFieldNumber = 44;

    private bool hasAuxVolLower;

    private global::google.protobuf.FloatValue auxVolLower_;

    public bool HasAuxVolLower {
      get { return hasAuxVolLower; }
    }

    public global::google.protobuf.FloatValue AuxVolLower {
      get { return auxVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxPressUpperFieldNumber = 45;

    private bool hasAuxPressUpper;

    private global::google.protobuf.FloatValue auxPressUpper_;

    public bool HasAuxPressUpper {
      get { return hasAuxPressUpper; }
    }

    public global::google.protobuf.FloatValue AuxPressUpper {
      get { return auxPressUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxPressLowerFieldNumber = 46;

    private bool hasAuxPressLower;

    private global::google.protobuf.FloatValue auxPressLower_;

    public bool HasAuxPressLower {
      get { return hasAuxPressLower; }
    }

    public global::google.protobuf.FloatValue AuxPressLower {
      get { return auxPressLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxMaxMinVolFieldNumber = 47;

    private bool hasAuxMaxMinVol;

    private global::google.protobuf.FloatValue auxMaxMinVol_;

    public bool HasAuxMaxMinVol {
      get { return hasAuxMaxMinVol; }
    }

    public global::google.protobuf.FloatValue AuxMaxMinVol {
      get { return auxMaxMinVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int MainAuxDelayTimeFieldNumber = 48;

    private bool hasMainAuxDelayTime;

    private global::google.protobuf.UInt32Value mainAuxDelayTime_;

    public bool HasMainAuxDelayTime {
      get { return hasMainAuxDelayTime; }
    }

    public global::google.protobuf.UInt32Value MainAuxDelayTime {
      get { return mainAuxDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int AuxTempRiseSudFieldNumber = 49;

    private bool hasAuxTempRiseSud;

    private global::google.protobuf.FloatValue auxTempRiseSud_;

    public bool HasAuxTempRiseSud {
      get { return hasAuxTempRiseSud; }
    }

    public global::google.protobuf.FloatValue AuxTempRiseSud {
      get { return auxTempRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VacuumLeakRateFieldNumber = 50;

    private bool hasVacuumLeakRate;

    private global::google.protobuf.FloatValue vacuumLeakRate_;

    public bool HasVacuumLeakRate {
      get { return hasVacuumLeakRate; }
    }

    public global::google.protobuf.FloatValue VacuumLeakRate {
      get { return vacuumLeakRate_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VacuumLeakRateTimeFieldNumber = 51;

    private bool hasVacuumLeakRateTime;

    private global::google.protobuf.UInt32Value vacuumLeakRateTime_;

    public bool HasVacuumLeakRateTime {
      get { return hasVacuumLeakRateTime; }
    }

    public global::google.protobuf.UInt32Value VacuumLeakRateTime {
      get { return vacuumLeakRateTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int VacuumValueFieldNumber = 52;

    private bool hasVacuumValue;

    private global::google.protobuf.FloatValue vacuumValue_;

    public bool HasVacuumValue {
      get { return hasVacuumValue; }
    }

    public global::google.protobuf.FloatValue VacuumValue {
      get { return vacuumValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VacuumTimeFieldNumber = 53;

    private bool hasVacuumTime;

    private global::google.protobuf.FloatValue vacuumTime_;

    public bool HasVacuumTime {
      get { return hasVacuumTime; }
    }

    public global::google.protobuf.FloatValue VacuumTime {
      get { return vacuumTime_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ReleaseValueFieldNumber = 54;

    private bool hasReleaseValue;

    private global::google.protobuf.FloatValue releaseValue_;

    public bool HasReleaseValue {
      get { return hasReleaseValue; }
    }

    public global::google.protobuf.FloatValue ReleaseValue {
      get { return releaseValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ReleaseTimeFieldNumber = 55;

    private bool hasReleaseTime;

    private global::google.protobuf.UInt32Value releaseTime_;

    public bool HasReleaseTime {
      get { return hasReleaseTime; }
    }

    public global::google.protobuf.UInt32Value ReleaseTime {
      get { return releaseTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int HoldAirDelayTimeFieldNumber = 56;

    private bool hasHoldAirDelayTime;

    private global::google.protobuf.UInt32Value holdAirDelayTime_;

    public bool HasHoldAirDelayTime {
      get { return hasHoldAirDelayTime; }
    }

    public global::google.protobuf.UInt32Value HoldAirDelayTime {
      get { return holdAirDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int SteadyPressTimeFieldNumber = 57;

    private bool hasSteadyPressTime;

    private global::google.protobuf.UInt32Value steadyPressTime_;

    public bool HasSteadyPressTime {
      get { return hasSteadyPressTime; }
    }

    public global::google.protobuf.UInt32Value SteadyPressTime {
      get { return steadyPressTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LeadTempUpperFieldNumber = 58;

    private pbc::PopsicleList<float> leadTempUpper_ = new pbc::PopsicleList<float>();

    public scg::IList<float> LeadTempUpperList {
      get { return pbc::Lists.AsReadOnly(leadTempUpper_); }
    }

    public int LeadTempUpperCount {
      get { return leadTempUpper_.Count; }
    }

    public float GetLeadTempUpper(int index) {
      return leadTempUpper_[index];
    }

    public const int LeadTempLowerFieldNumber = 59;

    private pbc::PopsicleList<float> leadTempLower_ = new pbc::PopsicleList<float>();

    public scg::IList<float> LeadTempLowerList {
      get { return pbc::Lists.AsReadOnly(leadTempLower_); }
    }

    public int LeadTempLowerCount {
      get { return leadTempLower_.Count; }
    }

    public float GetLeadTempLower(int index) {
      return leadTempLower_[index];
    }

    public const int AirPressDelayTimeFieldNumber = 61;

    private bool hasAirPressDelayTime;

    private global::google.protobuf.UInt32Value airPressDelayTime_;

    public bool HasAirPressDelayTime {
      get { return hasAirPressDelayTime; }
    }

    public global::google.protobuf.UInt32Value AirPressDelayTime {
      get { return airPressDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int AirPressHoldTimeFieldNumber = 62;

    private bool hasAirPressHoldTime;

    private global::google.protobuf.UInt32Value airPressHoldTime_;

    public bool HasAirPressHoldTime {
      get { return hasAirPressHoldTime; }
    }

    public global::google.protobuf.UInt32Value AirPressHoldTime {
      get { return airPressHoldTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int HasVolUpperBefStartFieldNumber = 63;

    private bool hasHasVolUpperBefStart;

    private global::google.protobuf.BoolValue hasVolUpperBefStart_;

    public bool HasHasVolUpperBefStart {
      get { return hasHasVolUpperBefStart; }
    }

    public global::google.protobuf.BoolValue HasVolUpperBefStart {
      get { return hasVolUpperBefStart_ ?? global::google.protobuf.BoolValue.DefaultInstance; }
    }

    public const int HasVolLowerBefStartFieldNumber = 64;

    private bool hasHasVolLowerBefStart;

    private global::google.protobuf.BoolValue hasVolLowerBefStart_;

    public bool HasHasVolLowerBefStart {
      get { return hasHasVolLowerBefStart; }
    }

    public global::google.protobuf.BoolValue HasVolLowerBefStart {
      get { return hasVolLowerBefStart_ ?? global::google.protobuf.BoolValue.DefaultInstance; }
    }

    public const int SecondVoltUpperFieldNumber = 65;

    private bool hasSecondVoltUpper;

    private global::google.protobuf.FloatValue secondVoltUpper_;

    public bool HasSecondVoltUpper {
      get { return hasSecondVoltUpper; }
    }

    public global::google.protobuf.FloatValue SecondVoltUpper {
      get { return secondVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int SecondVoltLowerFieldNumber = 66;

    private bool hasSecondVoltLower;

    private global::google.protobuf.FloatValue secondVoltLower_;

    public bool HasSecondVoltLower {
      get { return hasSecondVoltLower; }
    }

    public global::google.protobuf.FloatValue SecondVoltLower {
      get { return secondVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxSecondVoltUpperFieldNumber = 67;

    private bool hasAuxSecondVoltUpper;

    private global::google.protobuf.FloatValue auxSecondVoltUpper_;

    public bool HasAuxSecondVoltUpper {
      get { return hasAuxSecondVoltUpper; }
    }

    public global::google.protobuf.FloatValue AuxSecondVoltUpper {
      get { return auxSecondVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxSecondVoltLowerFieldNumber = 68;

    private bool hasAuxSecondVoltLower;

    private global::google.protobuf.FloatValue auxSecondVoltLower_;

    public bool HasAuxSecondVoltLower {
      get { return hasAuxSecondVoltLower; }
    }

    public global::google.protobuf.FloatValue AuxSecondVoltLower {
      get { return auxSecondVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxSecondTempUpperFieldNumber = 69;

    private bool hasAuxSecondTempUpper;

    private global::google.protobuf.FloatValue auxSecondTempUpper_;

    public bool HasAuxSecondTempUpper {
      get { return hasAuxSecondTempUpper; }
    }

    public global::google.protobuf.FloatValue AuxSecondTempUpper {
      get { return auxSecondTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxSecondTempLowerFieldNumber = 70;

    private bool hasAuxSecondTempLower;

    private global::google.protobuf.FloatValue auxSecondTempLower_;

    public bool HasAuxSecondTempLower {
      get { return hasAuxSecondTempLower; }
    }

    public global::google.protobuf.FloatValue AuxSecondTempLower {
      get { return auxSecondTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int SecTempUnionFieldNumber = 71;

    private bool hasSecTempUnion;

    private global::BTSPLUS.TProtoSecTempUnion secTempUnion_;

    public bool HasSecTempUnion {
      get { return hasSecTempUnion; }
    }

    public global::BTSPLUS.TProtoSecTempUnion SecTempUnion {
      get { return secTempUnion_ ?? global::BTSPLUS.TProtoSecTempUnion.DefaultInstance; }
    }

    public const int IdleVolRiseSudFieldNumber = 72;

    private bool hasIdleVolRiseSud;

    private global::google.protobuf.FloatValue idleVolRiseSud_;

    public bool HasIdleVolRiseSud {
      get { return hasIdleVolRiseSud; }
    }

    public global::google.protobuf.FloatValue IdleVolRiseSud {
      get { return idleVolRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int IdleVolDesendSudFieldNumber = 73;

    private bool hasIdleVolDesendSud;

    private global::google.protobuf.FloatValue idleVolDesendSud_;

    public bool HasIdleVolDesendSud {
      get { return hasIdleVolDesendSud; }
    }

    public global::google.protobuf.FloatValue IdleVolDesendSud {
      get { return idleVolDesendSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int RestVolRiseSudFieldNumber = 74;

    private bool hasRestVolRiseSud;

    private global::google.protobuf.FloatValue restVolRiseSud_;

    public bool HasRestVolRiseSud {
      get { return hasRestVolRiseSud; }
    }

    public global::google.protobuf.FloatValue RestVolRiseSud {
      get { return restVolRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int RestVolDesendSudFieldNumber = 75;

    private bool hasRestVolDesendSud;

    private global::google.protobuf.FloatValue restVolDesendSud_;

    public bool HasRestVolDesendSud {
      get { return hasRestVolDesendSud; }
    }

    public global::google.protobuf.FloatValue RestVolDesendSud {
      get { return restVolDesendSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int RestVolSudTimeFieldNumber = 76;

    private bool hasRestVolSudTime;

    private global::google.protobuf.UInt32Value restVolSudTime_;

    public bool HasRestVolSudTime {
      get { return hasRestVolSudTime; }
    }

    public global::google.protobuf.UInt32Value RestVolSudTime {
      get { return restVolSudTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int AuxIdleTempRiseSudFieldNumber = 77;

    private bool hasAuxIdleTempRiseSud;

    private global::google.protobuf.FloatValue auxIdleTempRiseSud_;

    public bool HasAuxIdleTempRiseSud {
      get { return hasAuxIdleTempRiseSud; }
    }

    public global::google.protobuf.FloatValue AuxIdleTempRiseSud {
      get { return auxIdleTempRiseSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxIdleTempDesendSudFieldNumber = 78;

    private bool hasAuxIdleTempDesendSud;

    private global::google.protobuf.FloatValue auxIdleTempDesendSud_;

    public bool HasAuxIdleTempDesendSud {
      get { return hasAuxIdleTempDesendSud; }
    }

    public global::google.protobuf.FloatValue AuxIdleTempDesendSud {
      get { return auxIdleTempDesendSud_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int EndCapLowerFieldNumber = 79;

    private bool hasEndCapLower;

    private global::google.protobuf.DoubleValue endCapLower_;

    public bool HasEndCapLower {
      get { return hasEndCapLower; }
    }

    public global::google.protobuf.DoubleValue EndCapLower {
      get { return endCapLower_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    public const int ThridPartyVolUpperFieldNumber = 80;

    private bool hasThridPartyVolUpper;

    private global::google.protobuf.FloatValue thridPartyVolUpper_;

    public bool HasThridPartyVolUpper {
      get { return hasThridPartyVolUpper; }
    }

    public global::google.protobuf.FloatValue ThridPartyVolUpper {
      get { return thridPartyVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ThridPartyVolLowerFieldNumber = 81;

    private bool hasThridPartyVolLower;

    private global::google.protobuf.FloatValue thridPartyVolLower_;

    public bool HasThridPartyVolLower {
      get { return hasThridPartyVolLower; }
    }

    public global::google.protobuf.FloatValue ThridPartyVolLower {
      get { return thridPartyVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int SecParaTypeFieldNumber = 82;

    private pbc::PopsicleList<global::BTSPLUS.TProtoSecondParaType> secParaType_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSecondParaType>();

    public scg::IList<global::BTSPLUS.TProtoSecondParaType> SecParaTypeList {
      get { return pbc::Lists.AsReadOnly(secParaType_); }
    }

    public int SecParaTypeCount {
      get { return secParaType_.Count; }
    }

    public global::BTSPLUS.TProtoSecondParaType GetSecParaType(int index) {
      return secParaType_[index];
    }

    public const int LoopResiFieldNumber = 83;

    private bool hasLoopResi;

    private global::BTSPLUS.TProtoLoopResi loopResi_;

    public bool HasLoopResi {
      get { return hasLoopResi; }
    }

    public global::BTSPLUS.TProtoLoopResi LoopResi {
      get { return loopResi_ ?? global::BTSPLUS.TProtoLoopResi.DefaultInstance; }
    }

    public const int N2UserFieldNumber = 84;

    private bool hasN2User;

    private global::BTSPLUS.TProtoN2UserDefinedCombination n2User_;

    public bool HasN2User {
      get { return hasN2User; }
    }

    public global::BTSPLUS.TProtoN2UserDefinedCombination N2User {
      get { return n2User_ ?? global::BTSPLUS.TProtoN2UserDefinedCombination.DefaultInstance; }
    }

    public const int TResumAutoFieldNumber = 85;

    private bool hasTResumAuto;

    private global::BTSPLUS.TProtoTempResumAuto tResumAuto_;

    public bool HasTResumAuto {
      get { return hasTResumAuto; }
    }

    public global::BTSPLUS.TProtoTempResumAuto TResumAuto {
      get { return tResumAuto_ ?? global::BTSPLUS.TProtoTempResumAuto.DefaultInstance; }
    }

    public const int PPMUserFieldNumber = 86;

    private bool hasPPMUser;

    private global::BTSPLUS.TProtoPPMUserDefinedCombination pPMUser_;

    public bool HasPPMUser {
      get { return hasPPMUser; }
    }

    public global::BTSPLUS.TProtoPPMUserDefinedCombination PPMUser {
      get { return pPMUser_ ?? global::BTSPLUS.TProtoPPMUserDefinedCombination.DefaultInstance; }
    }

    public const int DtdtFieldNumber = 87;

    private bool hasDtdt;

    private global::BTSPLUS.TProtoDTdtSetting dtdt_;

    public bool HasDtdt {
      get { return hasDtdt; }
    }

    public global::BTSPLUS.TProtoDTdtSetting Dtdt {
      get { return dtdt_ ?? global::BTSPLUS.TProtoDTdtSetting.DefaultInstance; }
    }

    public const int UseBedTempRangeFieldNumber = 88;

    private bool hasUseBedTempRange;

    private global::google.protobuf.UInt32Value useBedTempRange_;

    public bool HasUseBedTempRange {
      get { return hasUseBedTempRange; }
    }

    public global::google.protobuf.UInt32Value UseBedTempRange {
      get { return useBedTempRange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int VLowerResumeDelayTimeFieldNumber = 89;

    private bool hasVLowerResumeDelayTime;

    private global::google.protobuf.FloatValue vLowerResumeDelayTime_;

    public bool HasVLowerResumeDelayTime {
      get { return hasVLowerResumeDelayTime; }
    }

    public global::google.protobuf.FloatValue VLowerResumeDelayTime {
      get { return vLowerResumeDelayTime_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VBBTFieldNumber = 90;

    private bool hasVBBT;

    private global::BTSPLUS.TProtoVoltBiasByTime vBBT_;

    public bool HasVBBT {
      get { return hasVBBT; }
    }

    public global::BTSPLUS.TProtoVoltBiasByTime VBBT {
      get { return vBBT_ ?? global::BTSPLUS.TProtoVoltBiasByTime.DefaultInstance; }
    }

    public const int DeltaVUpFieldNumber = 91;

    private bool hasDeltaVUp;

    private global::google.protobuf.FloatValue deltaVUp_;

    public bool HasDeltaVUp {
      get { return hasDeltaVUp; }
    }

    public global::google.protobuf.FloatValue DeltaVUp {
      get { return deltaVUp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DeltaVDownFieldNumber = 92;

    private bool hasDeltaVDown;

    private global::google.protobuf.FloatValue deltaVDown_;

    public bool HasDeltaVDown {
      get { return hasDeltaVDown; }
    }

    public global::google.protobuf.FloatValue DeltaVDown {
      get { return deltaVDown_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DeltaIUpFieldNumber = 93;

    private bool hasDeltaIUp;

    private global::google.protobuf.FloatValue deltaIUp_;

    public bool HasDeltaIUp {
      get { return hasDeltaIUp; }
    }

    public global::google.protobuf.FloatValue DeltaIUp {
      get { return deltaIUp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DeltaIDownFieldNumber = 94;

    private bool hasDeltaIDown;

    private global::google.protobuf.FloatValue deltaIDown_;

    public bool HasDeltaIDown {
      get { return hasDeltaIDown; }
    }

    public global::google.protobuf.FloatValue DeltaIDown {
      get { return deltaIDown_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DeltaIDelayTimeFieldNumber = 95;

    private bool hasDeltaIDelayTime;

    private global::google.protobuf.UInt32Value deltaIDelayTime_;

    public bool HasDeltaIDelayTime {
      get { return hasDeltaIDelayTime; }
    }

    public global::google.protobuf.UInt32Value DeltaIDelayTime {
      get { return deltaIDelayTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int VolInspectCondFieldNumber = 96;

    private bool hasVolInspectCond;

    private global::google.protobuf.FloatValue volInspectCond_;

    public bool HasVolInspectCond {
      get { return hasVolInspectCond; }
    }

    public global::google.protobuf.FloatValue VolInspectCond {
      get { return volInspectCond_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TP1UpFieldNumber = 97;

    private bool hasTP1Up;

    private global::google.protobuf.FloatValue tP1Up_;

    public bool HasTP1Up {
      get { return hasTP1Up; }
    }

    public global::google.protobuf.FloatValue TP1Up {
      get { return tP1Up_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TP1DownFieldNumber = 98;

    private bool hasTP1Down;

    private global::google.protobuf.FloatValue tP1Down_;

    public bool HasTP1Down {
      get { return hasTP1Down; }
    }

    public global::google.protobuf.FloatValue TP1Down {
      get { return tP1Down_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TP2UpFieldNumber = 99;

    private bool hasTP2Up;

    private global::google.protobuf.FloatValue tP2Up_;

    public bool HasTP2Up {
      get { return hasTP2Up; }
    }

    public global::google.protobuf.FloatValue TP2Up {
      get { return tP2Up_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TP2DownFieldNumber = 100;

    private bool hasTP2Down;

    private global::google.protobuf.FloatValue tP2Down_;

    public bool HasTP2Down {
      get { return hasTP2Down; }
    }

    public global::google.protobuf.FloatValue TP2Down {
      get { return tP2Down_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CVCurRiseRateFieldNumber = 101;

    private pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting> cVCurRiseRate_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSpeedSetting>();

    public scg::IList<global::BTSPLUS.TProtoSpeedSetting> CVCurRiseRateList {
      get { return pbc::Lists.AsReadOnly(cVCurRiseRate_); }
    }

    public int CVCurRiseRateCount {
      get { return cVCurRiseRate_.Count; }
    }

    public global::BTSPLUS.TProtoSpeedSetting GetCVCurRiseRate(int index) {
      return cVCurRiseRate_[index];
    }

    public const int CurAbnormalProtectFieldNumber = 102;

    private bool hasCurAbnormalProtect;

    private global::google.protobuf.UInt32Value curAbnormalProtect_;

    public bool HasCurAbnormalProtect {
      get { return hasCurAbnormalProtect; }
    }

    public global::google.protobuf.UInt32Value CurAbnormalProtect {
      get { return curAbnormalProtect_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int VolDescendAbnormalFieldNumber = 104;

    private pbc::PopsicleList<uint> volDescendAbnormal_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolDescendAbnormalList {
      get { return pbc::Lists.AsReadOnly(volDescendAbnormal_); }
    }

    public int VolDescendAbnormalCount {
      get { return volDescendAbnormal_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetVolDescendAbnormal(int index) {
      return volDescendAbnormal_[index];
    }

    public const int VolRiseAbnormalFieldNumber = 105;

    private pbc::PopsicleList<uint> volRiseAbnormal_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> VolRiseAbnormalList {
      get { return pbc::Lists.AsReadOnly(volRiseAbnormal_); }
    }

    public int VolRiseAbnormalCount {
      get { return volRiseAbnormal_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetVolRiseAbnormal(int index) {
      return volRiseAbnormal_[index];
    }

    public const int CurRiseAbnormalFieldNumber = 106;

    private pbc::PopsicleList<uint> curRiseAbnormal_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> CurRiseAbnormalList {
      get { return pbc::Lists.AsReadOnly(curRiseAbnormal_); }
    }

    public int CurRiseAbnormalCount {
      get { return curRiseAbnormal_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetCurRiseAbnormal(int index) {
      return curRiseAbnormal_[index];
    }

    public const int PrtVoltDropFieldNumber = 107;

    private bool hasPrtVoltDrop;

    private global::BTSPLUS.TProtoPrtVoltDrop prtVoltDrop_;

    public bool HasPrtVoltDrop {
      get { return hasPrtVoltDrop; }
    }

    public global::BTSPLUS.TProtoPrtVoltDrop PrtVoltDrop {
      get { return prtVoltDrop_ ?? global::BTSPLUS.TProtoPrtVoltDrop.DefaultInstance; }
    }

    public const int VoltIntervalDeviationFieldNumber = 108;

    private bool hasVoltIntervalDeviation;

    private global::BTSPLUS.TProtoVoltIntervalDeviation voltIntervalDeviation_;

    public bool HasVoltIntervalDeviation {
      get { return hasVoltIntervalDeviation; }
    }

    public global::BTSPLUS.TProtoVoltIntervalDeviation VoltIntervalDeviation {
      get { return voltIntervalDeviation_ ?? global::BTSPLUS.TProtoVoltIntervalDeviation.DefaultInstance; }
    }

    public const int StepStartVoltDelayFieldNumber = 109;

    private bool hasStepStartVoltDelay;

    private global::google.protobuf.UInt32Value stepStartVoltDelay_;

    public bool HasStepStartVoltDelay {
      get { return hasStepStartVoltDelay; }
    }

    public global::google.protobuf.UInt32Value StepStartVoltDelay {
      get { return stepStartVoltDelay_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int StepStartCurrDelayFieldNumber = 110;

    private bool hasStepStartCurrDelay;

    private global::google.protobuf.UInt32Value stepStartCurrDelay_;

    public bool HasStepStartCurrDelay {
      get { return hasStepStartCurrDelay; }
    }

    public global::google.protobuf.UInt32Value StepStartCurrDelay {
      get { return stepStartCurrDelay_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int ChgDchgTimePrtFieldNumber = 111;

    private bool hasChgDchgTimePrt;

    private global::google.protobuf.UInt32Value chgDchgTimePrt_;

    public bool HasChgDchgTimePrt {
      get { return hasChgDchgTimePrt; }
    }

    public global::google.protobuf.UInt32Value ChgDchgTimePrt {
      get { return chgDchgTimePrt_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int ChgDchgStartVoltRateFieldNumber = 112;

    private bool hasChgDchgStartVoltRate;

    private global::BTSPLUS.TProtoChgDchgStartVoltRate chgDchgStartVoltRate_;

    public bool HasChgDchgStartVoltRate {
      get { return hasChgDchgStartVoltRate; }
    }

    public global::BTSPLUS.TProtoChgDchgStartVoltRate ChgDchgStartVoltRate {
      get { return chgDchgStartVoltRate_ ?? global::BTSPLUS.TProtoChgDchgStartVoltRate.DefaultInstance; }
    }

    public const int CycleCCapChangeFieldNumber = 113;

    private bool hasCycleCCapChange;

    private global::BTSPLUS.TProtoCycleCap cycleCCapChange_;

    public bool HasCycleCCapChange {
      get { return hasCycleCCapChange; }
    }

    public global::BTSPLUS.TProtoCycleCap CycleCCapChange {
      get { return cycleCCapChange_ ?? global::BTSPLUS.TProtoCycleCap.DefaultInstance; }
    }

    public const int CycleDCapChangeFieldNumber = 114;

    private bool hasCycleDCapChange;

    private global::BTSPLUS.TProtoCycleCap cycleDCapChange_;

    public bool HasCycleDCapChange {
      get { return hasCycleDCapChange; }
    }

    public global::BTSPLUS.TProtoCycleCap CycleDCapChange {
      get { return cycleDCapChange_ ?? global::BTSPLUS.TProtoCycleCap.DefaultInstance; }
    }

    public const int CycleEndCCapFieldNumber = 115;

    private bool hasCycleEndCCap;

    private global::BTSPLUS.TProtoCycleCap cycleEndCCap_;

    public bool HasCycleEndCCap {
      get { return hasCycleEndCCap; }
    }

    public global::BTSPLUS.TProtoCycleCap CycleEndCCap {
      get { return cycleEndCCap_ ?? global::BTSPLUS.TProtoCycleCap.DefaultInstance; }
    }

    public const int CycleCapStatisticsEnableFieldNumber = 116;

    private bool hasCycleCapStatisticsEnable;

    private global::google.protobuf.UInt32Value cycleCapStatisticsEnable_;

    public bool HasCycleCapStatisticsEnable {
      get { return hasCycleCapStatisticsEnable; }
    }

    public global::google.protobuf.UInt32Value CycleCapStatisticsEnable {
      get { return cycleCapStatisticsEnable_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int CapStatisticsEnableFieldNumber = 117;

    private bool hasCapStatisticsEnable;

    private global::google.protobuf.UInt32Value capStatisticsEnable_;

    public bool HasCapStatisticsEnable {
      get { return hasCapStatisticsEnable; }
    }

    public global::google.protobuf.UInt32Value CapStatisticsEnable {
      get { return capStatisticsEnable_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int RemarkFieldNumber = 118;

    private bool hasRemark;

    private global::google.protobuf.StringValue remark_;

    public bool HasRemark {
      get { return hasRemark; }
    }

    public global::google.protobuf.StringValue Remark {
      get { return remark_ ?? global::google.protobuf.StringValue.DefaultInstance; }
    }

    public const int TailBatteryFieldNumber = 119;

    private bool hasTailBattery;

    private global::BTSPLUS.TProtoTailBattery tailBattery_;

    public bool HasTailBattery {
      get { return hasTailBattery; }
    }

    public global::BTSPLUS.TProtoTailBattery TailBattery {
      get { return tailBattery_ ?? global::BTSPLUS.TProtoTailBattery.DefaultInstance; }
    }

    public const int BMSCommunicationErrFieldNumber = 120;

    private bool hasBMSCommunicationErr;

    private global::google.protobuf.UInt32Value bMSCommunicationErr_;

    public bool HasBMSCommunicationErr {
      get { return hasBMSCommunicationErr; }
    }

    public global::google.protobuf.UInt32Value BMSCommunicationErr {
      get { return bMSCommunicationErr_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int AdjacentVoltDropFieldNumber = 121;

    private pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviateCond> adjacentVoltDrop_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBiasDeviateCond>();

    public scg::IList<global::BTSPLUS.TProtoBiasDeviateCond> AdjacentVoltDropList {
      get { return pbc::Lists.AsReadOnly(adjacentVoltDrop_); }
    }

    public int AdjacentVoltDropCount {
      get { return adjacentVoltDrop_.Count; }
    }

    public global::BTSPLUS.TProtoBiasDeviateCond GetAdjacentVoltDrop(int index) {
      return adjacentVoltDrop_[index];
    }

    public const int CurSuperDiffPerFieldNumber = 122;

    private bool hasCurSuperDiffPer;

    private global::google.protobuf.FloatValue curSuperDiffPer_;

    public bool HasCurSuperDiffPer {
      get { return hasCurSuperDiffPer; }
    }

    public global::google.protobuf.FloatValue CurSuperDiffPer {
      get { return curSuperDiffPer_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AllStopWhenFreeFieldNumber = 123;

    private bool hasAllStopWhenFree;

    private global::google.protobuf.Int32Value allStopWhenFree_;

    public bool HasAllStopWhenFree {
      get { return hasAllStopWhenFree; }
    }

    public global::google.protobuf.Int32Value AllStopWhenFree {
      get { return allStopWhenFree_ ?? global::google.protobuf.Int32Value.DefaultInstance; }
    }

    public const int CurrErrCountPrtFieldNumber = 124;

    private bool hasCurrErrCountPrt;

    private global::BTSPLUS.CurrErrCount currErrCountPrt_;

    public bool HasCurrErrCountPrt {
      get { return hasCurrErrCountPrt; }
    }

    public global::BTSPLUS.CurrErrCount CurrErrCountPrt {
      get { return currErrCountPrt_ ?? global::BTSPLUS.CurrErrCount.DefaultInstance; }
    }

    public const int IntervalVolDeviateFieldNumber = 125;

    private bool hasIntervalVolDeviate;

    private global::BTSPLUS.TProtoIntervalVolDeviate intervalVolDeviate_;

    public bool HasIntervalVolDeviate {
      get { return hasIntervalVolDeviate; }
    }

    public global::BTSPLUS.TProtoIntervalVolDeviate IntervalVolDeviate {
      get { return intervalVolDeviate_ ?? global::BTSPLUS.TProtoIntervalVolDeviate.DefaultInstance; }
    }

    public const int FreeCurrFieldNumber = 126;

    private bool hasFreeCurr;

    private global::BTSPLUS.TProtoFreeCurr freeCurr_;

    public bool HasFreeCurr {
      get { return hasFreeCurr; }
    }

    public global::BTSPLUS.TProtoFreeCurr FreeCurr {
      get { return freeCurr_ ?? global::BTSPLUS.TProtoFreeCurr.DefaultInstance; }
    }

    public const int AddVoltFieldNumber = 127;

    private bool hasAddVolt;

    private global::BTSPLUS.TProtoAddVolt addVolt_;

    public bool HasAddVolt {
      get { return hasAddVolt; }
    }

    public global::BTSPLUS.TProtoAddVolt AddVolt {
      get { return addVolt_ ?? global::BTSPLUS.TProtoAddVolt.DefaultInstance; }
    }

    public const int GlobalVoltUpLowFieldNumber = 128;

    private bool hasGlobalVoltUpLow;

    private global::BTSPLUS.TProtoGlobalVoltUpLow globalVoltUpLow_;

    public bool HasGlobalVoltUpLow {
      get { return hasGlobalVoltUpLow; }
    }

    public global::BTSPLUS.TProtoGlobalVoltUpLow GlobalVoltUpLow {
      get { return globalVoltUpLow_ ?? global::BTSPLUS.TProtoGlobalVoltUpLow.DefaultInstance; }
    }

    public const int VoltLessOnTimeFieldNumber = 129;

    private bool hasVoltLessOnTime;

    private global::BTSPLUS.TProtoVoltOnTime voltLessOnTime_;

    public bool HasVoltLessOnTime {
      get { return hasVoltLessOnTime; }
    }

    public global::BTSPLUS.TProtoVoltOnTime VoltLessOnTime {
      get { return voltLessOnTime_ ?? global::BTSPLUS.TProtoVoltOnTime.DefaultInstance; }
    }

    public const int VoltRiseSpeedFieldNumber = 130;

    private pbc::PopsicleList<global::BTSPLUS.TProtoVoltRiseSpeed> voltRiseSpeed_ = new pbc::PopsicleList<global::BTSPLUS.TProtoVoltRiseSpeed>();

    public scg::IList<global::BTSPLUS.TProtoVoltRiseSpeed> VoltRiseSpeedList {
      get { return pbc::Lists.AsReadOnly(voltRiseSpeed_); }
    }

    public int VoltRiseSpeedCount {
      get { return voltRiseSpeed_.Count; }
    }

    public global::BTSPLUS.TProtoVoltRiseSpeed GetVoltRiseSpeed(int index) {
      return voltRiseSpeed_[index];
    }

    public const int VoltDropFieldNumber = 131;

    private bool hasVoltDrop;

    private global::BTSPLUS.TProtoVoltRiseSpeed voltDrop_;

    public bool HasVoltDrop {
      get { return hasVoltDrop; }
    }

    public global::BTSPLUS.TProtoVoltRiseSpeed VoltDrop {
      get { return voltDrop_ ?? global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance; }
    }

    public const int CurrSurgeFieldNumber = 132;

    private bool hasCurrSurge;

    private global::BTSPLUS.TProtoVoltRiseSpeed currSurge_;

    public bool HasCurrSurge {
      get { return hasCurrSurge; }
    }

    public global::BTSPLUS.TProtoVoltRiseSpeed CurrSurge {
      get { return currSurge_ ?? global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance; }
    }

    public const int PowUpLowFieldNumber = 133;

    private bool hasPowUpLow;

    private global::BTSPLUS.TProtoGlobalPowUpLow powUpLow_;

    public bool HasPowUpLow {
      get { return hasPowUpLow; }
    }

    public global::BTSPLUS.TProtoGlobalPowUpLow PowUpLow {
      get { return powUpLow_ ?? global::BTSPLUS.TProtoGlobalPowUpLow.DefaultInstance; }
    }

    public const int StepStartCurrLowerDelayFieldNumber = 134;

    private bool hasStepStartCurrLowerDelay;

    private global::google.protobuf.Int32Value stepStartCurrLowerDelay_;

    public bool HasStepStartCurrLowerDelay {
      get { return hasStepStartCurrLowerDelay; }
    }

    public global::google.protobuf.Int32Value StepStartCurrLowerDelay {
      get { return stepStartCurrLowerDelay_ ?? global::google.protobuf.Int32Value.DefaultInstance; }
    }

    public const int CapEngBaseValueFieldNumber = 135;

    private bool hasCapEngBaseValue;

    private global::BTSPLUS.TProtoCapEngBaseValue capEngBaseValue_;

    public bool HasCapEngBaseValue {
      get { return hasCapEngBaseValue; }
    }

    public global::BTSPLUS.TProtoCapEngBaseValue CapEngBaseValue {
      get { return capEngBaseValue_ ?? global::BTSPLUS.TProtoCapEngBaseValue.DefaultInstance; }
    }

    public const int VolJumpValue2FieldNumber = 136;

    private bool hasVolJumpValue2;

    private global::google.protobuf.FloatValue volJumpValue2_;

    public bool HasVolJumpValue2 {
      get { return hasVolJumpValue2; }
    }

    public global::google.protobuf.FloatValue VolJumpValue2 {
      get { return volJumpValue2_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int RateValueOnTimeFieldNumber = 137;

    private bool hasRateValueOnTime;

    private global::BTSPLUS.TProtoRateValueOnTime rateValueOnTime_;

    public bool HasRateValueOnTime {
      get { return hasRateValueOnTime; }
    }

    public global::BTSPLUS.TProtoRateValueOnTime RateValueOnTime {
      get { return rateValueOnTime_ ?? global::BTSPLUS.TProtoRateValueOnTime.DefaultInstance; }
    }

    public const int VoltGreaterOnTimeFieldNumber = 138;

    private bool hasVoltGreaterOnTime;

    private global::BTSPLUS.TProtoVoltOnTime voltGreaterOnTime_;

    public bool HasVoltGreaterOnTime {
      get { return hasVoltGreaterOnTime; }
    }

    public global::BTSPLUS.TProtoVoltOnTime VoltGreaterOnTime {
      get { return voltGreaterOnTime_ ?? global::BTSPLUS.TProtoVoltOnTime.DefaultInstance; }
    }

    public const int VoltWiringPrtFieldNumber = 139;

    private bool hasVoltWiringPrt;

    private global::google.protobuf.FloatValue voltWiringPrt_;

    public bool HasVoltWiringPrt {
      get { return hasVoltWiringPrt; }
    }

    public global::google.protobuf.FloatValue VoltWiringPrt {
      get { return voltWiringPrt_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCurUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, CurUpper);
      }
      if (hasCurLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, CurLower);
      }
      if (hasVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, VolUpper);
      }
      if (hasVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, VolLower);
      }
      if (hasDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, DelayTime);
      }
      if (hasDetalVolTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, DetalVolTime);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, DetalVol);
      }
      if (hasCapUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, CapUpper);
      }
      if (hasWXTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, WXTempUpper);
      }
      if (hasWXTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, WXTempLower);
      }
      if (hasPressUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, PressUpper);
      }
      if (hasPressLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, PressLower);
      }
      if (hasCCCTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, CCCTime);
      }
      if (hasCCCVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, CCCVolUpper);
      }
      if (hasCCCVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, CCCVolLower);
      }
      foreach (global::BTSPLUS.TProtoSpeedSetting element in CCVolRiseRateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, element);
      }
      foreach (global::BTSPLUS.TProtoSpeedSetting element in DCVolDescendRateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, element);
      }
      if (hasCurAbsSuperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, CurAbsSuperDiff);
      }
      if (hasCurPerSuperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, CurPerSuperDiff);
      }
      foreach (global::BTSPLUS.TProtoBiasDeviate element in VolViasDeviateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, element);
      }
      {
        int dataSize = 0;
        foreach (uint element in VolDescendErrorCountList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volDescendErrorCount_.Count;
      }
      if (hasVolAbsSupperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, VolAbsSupperDiff);
      }
      if (hasVolPerSuperDiff) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, VolPerSuperDiff);
      }
      foreach (global::BTSPLUS.TProtoBiasDeviate element in CurBiasDeviateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      {
        int dataSize = 0;
        foreach (uint element in CurRiseErrorCountList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * curRiseErrorCount_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in VolRiseErrorCountList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volRiseErrorCount_.Count;
      }
      if (hasVolJumpValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, VolJumpValue);
      }
      if (hasPowerVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, PowerVolUpper);
      }
      if (hasPowerVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, PowerVolLower);
      }
      if (hasCapMult) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, CapMult);
      }
      if (hasVolInspect) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, VolInspect);
      }
      if (hasCapMultUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, CapMultUpper);
      }
      if (hasCapMultLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(33, CapMultLower);
      }
      if (hasCurSuperDiffCCCVC) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, CurSuperDiffCCCVC);
      }
      if (hasVolSuperDiffCCCVC) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, VolSuperDiffCCCVC);
      }
      if (hasVolChangeSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(36, VolChangeSud);
      }
      if (hasHasVolChangeOpen) {
        size += pb::CodedOutputStream.ComputeMessageSize(37, HasVolChangeOpen);
      }
      if (hasMultTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, MultTemp);
      }
      if (hasStepDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(39, StepDelayTime);
      }
      if (hasResumeDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(40, ResumeDelayTime);
      }
      if (hasAuxTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(41, AuxTempUpper);
      }
      if (hasAuxTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(42, AuxTempLower);
      }
      if (hasAuxVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(43, AuxVolUpper);
      }
      if (hasAuxVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(44, AuxVolLower);
      }
      if (hasAuxPressUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(45, AuxPressUpper);
      }
      if (hasAuxPressLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(46, AuxPressLower);
      }
      if (hasAuxMaxMinVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(47, AuxMaxMinVol);
      }
      if (hasMainAuxDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(48, MainAuxDelayTime);
      }
      if (hasAuxTempRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(49, AuxTempRiseSud);
      }
      if (hasVacuumLeakRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(50, VacuumLeakRate);
      }
      if (hasVacuumLeakRateTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(51, VacuumLeakRateTime);
      }
      if (hasVacuumValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(52, VacuumValue);
      }
      if (hasVacuumTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(53, VacuumTime);
      }
      if (hasReleaseValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(54, ReleaseValue);
      }
      if (hasReleaseTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(55, ReleaseTime);
      }
      if (hasHoldAirDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(56, HoldAirDelayTime);
      }
      if (hasSteadyPressTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(57, SteadyPressTime);
      }
      {
        int dataSize = 0;
        dataSize = 4 * leadTempUpper_.Count;
        size += dataSize;
        size += 2 * leadTempUpper_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * leadTempLower_.Count;
        size += dataSize;
        size += 2 * leadTempLower_.Count;
      }
      if (hasAirPressDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(61, AirPressDelayTime);
      }
      if (hasAirPressHoldTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(62, AirPressHoldTime);
      }
      if (hasHasVolUpperBefStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(63, HasVolUpperBefStart);
      }
      if (hasHasVolLowerBefStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(64, HasVolLowerBefStart);
      }
      if (hasSecondVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(65, SecondVoltUpper);
      }
      if (hasSecondVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(66, SecondVoltLower);
      }
      if (hasAuxSecondVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(67, AuxSecondVoltUpper);
      }
      if (hasAuxSecondVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(68, AuxSecondVoltLower);
      }
      if (hasAuxSecondTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(69, AuxSecondTempUpper);
      }
      if (hasAuxSecondTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(70, AuxSecondTempLower);
      }
      if (hasSecTempUnion) {
        size += pb::CodedOutputStream.ComputeMessageSize(71, SecTempUnion);
      }
      if (hasIdleVolRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(72, IdleVolRiseSud);
      }
      if (hasIdleVolDesendSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(73, IdleVolDesendSud);
      }
      if (hasRestVolRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(74, RestVolRiseSud);
      }
      if (hasRestVolDesendSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(75, RestVolDesendSud);
      }
      if (hasRestVolSudTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(76, RestVolSudTime);
      }
      if (hasAuxIdleTempRiseSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(77, AuxIdleTempRiseSud);
      }
      if (hasAuxIdleTempDesendSud) {
        size += pb::CodedOutputStream.ComputeMessageSize(78, AuxIdleTempDesendSud);
      }
      if (hasEndCapLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(79, EndCapLower);
      }
      if (hasThridPartyVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(80, ThridPartyVolUpper);
      }
      if (hasThridPartyVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(81, ThridPartyVolLower);
      }
      foreach (global::BTSPLUS.TProtoSecondParaType element in SecParaTypeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(82, element);
      }
      if (hasLoopResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(83, LoopResi);
      }
      if (hasN2User) {
        size += pb::CodedOutputStream.ComputeMessageSize(84, N2User);
      }
      if (hasTResumAuto) {
        size += pb::CodedOutputStream.ComputeMessageSize(85, TResumAuto);
      }
      if (hasPPMUser) {
        size += pb::CodedOutputStream.ComputeMessageSize(86, PPMUser);
      }
      if (hasDtdt) {
        size += pb::CodedOutputStream.ComputeMessageSize(87, Dtdt);
      }
      if (hasUseBedTempRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(88, UseBedTempRange);
      }
      if (hasVLowerResumeDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(89, VLowerResumeDelayTime);
      }
      if (hasVBBT) {
        size += pb::CodedOutputStream.ComputeMessageSize(90, VBBT);
      }
      if (hasDeltaVUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(91, DeltaVUp);
      }
      if (hasDeltaVDown) {
        size += pb::CodedOutputStream.ComputeMessageSize(92, DeltaVDown);
      }
      if (hasDeltaIUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(93, DeltaIUp);
      }
      if (hasDeltaIDown) {
        size += pb::CodedOutputStream.ComputeMessageSize(94, DeltaIDown);
      }
      if (hasDeltaIDelayTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(95, DeltaIDelayTime);
      }
      if (hasVolInspectCond) {
        size += pb::CodedOutputStream.ComputeMessageSize(96, VolInspectCond);
      }
      if (hasTP1Up) {
        size += pb::CodedOutputStream.ComputeMessageSize(97, TP1Up);
      }
      if (hasTP1Down) {
        size += pb::CodedOutputStream.ComputeMessageSize(98, TP1Down);
      }
      if (hasTP2Up) {
        size += pb::CodedOutputStream.ComputeMessageSize(99, TP2Up);
      }
      if (hasTP2Down) {
        size += pb::CodedOutputStream.ComputeMessageSize(100, TP2Down);
      }
      foreach (global::BTSPLUS.TProtoSpeedSetting element in CVCurRiseRateList) {
        size += pb::CodedOutputStream.ComputeMessageSize(101, element);
      }
      if (hasCurAbnormalProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(102, CurAbnormalProtect);
      }
      {
        int dataSize = 0;
        foreach (uint element in VolDescendAbnormalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volDescendAbnormal_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in VolRiseAbnormalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * volRiseAbnormal_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in CurRiseAbnormalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * curRiseAbnormal_.Count;
      }
      if (hasPrtVoltDrop) {
        size += pb::CodedOutputStream.ComputeMessageSize(107, PrtVoltDrop);
      }
      if (hasVoltIntervalDeviation) {
        size += pb::CodedOutputStream.ComputeMessageSize(108, VoltIntervalDeviation);
      }
      if (hasStepStartVoltDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(109, StepStartVoltDelay);
      }
      if (hasStepStartCurrDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(110, StepStartCurrDelay);
      }
      if (hasChgDchgTimePrt) {
        size += pb::CodedOutputStream.ComputeMessageSize(111, ChgDchgTimePrt);
      }
      if (hasChgDchgStartVoltRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(112, ChgDchgStartVoltRate);
      }
      if (hasCycleCCapChange) {
        size += pb::CodedOutputStream.ComputeMessageSize(113, CycleCCapChange);
      }
      if (hasCycleDCapChange) {
        size += pb::CodedOutputStream.ComputeMessageSize(114, CycleDCapChange);
      }
      if (hasCycleEndCCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(115, CycleEndCCap);
      }
      if (hasCycleCapStatisticsEnable) {
        size += pb::CodedOutputStream.ComputeMessageSize(116, CycleCapStatisticsEnable);
      }
      if (hasCapStatisticsEnable) {
        size += pb::CodedOutputStream.ComputeMessageSize(117, CapStatisticsEnable);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeMessageSize(118, Remark);
      }
      if (hasTailBattery) {
        size += pb::CodedOutputStream.ComputeMessageSize(119, TailBattery);
      }
      if (hasBMSCommunicationErr) {
        size += pb::CodedOutputStream.ComputeMessageSize(120, BMSCommunicationErr);
      }
      foreach (global::BTSPLUS.TProtoBiasDeviateCond element in AdjacentVoltDropList) {
        size += pb::CodedOutputStream.ComputeMessageSize(121, element);
      }
      if (hasCurSuperDiffPer) {
        size += pb::CodedOutputStream.ComputeMessageSize(122, CurSuperDiffPer);
      }
      if (hasAllStopWhenFree) {
        size += pb::CodedOutputStream.ComputeMessageSize(123, AllStopWhenFree);
      }
      if (hasCurrErrCountPrt) {
        size += pb::CodedOutputStream.ComputeMessageSize(124, CurrErrCountPrt);
      }
      if (hasIntervalVolDeviate) {
        size += pb::CodedOutputStream.ComputeMessageSize(125, IntervalVolDeviate);
      }
      if (hasFreeCurr) {
        size += pb::CodedOutputStream.ComputeMessageSize(126, FreeCurr);
      }
      if (hasAddVolt) {
        size += pb::CodedOutputStream.ComputeMessageSize(127, AddVolt);
      }
      if (hasGlobalVoltUpLow) {
        size += pb::CodedOutputStream.ComputeMessageSize(128, GlobalVoltUpLow);
      }
      if (hasVoltLessOnTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(129, VoltLessOnTime);
      }
      foreach (global::BTSPLUS.TProtoVoltRiseSpeed element in VoltRiseSpeedList) {
        size += pb::CodedOutputStream.ComputeMessageSize(130, element);
      }
      if (hasVoltDrop) {
        size += pb::CodedOutputStream.ComputeMessageSize(131, VoltDrop);
      }
      if (hasCurrSurge) {
        size += pb::CodedOutputStream.ComputeMessageSize(132, CurrSurge);
      }
      if (hasPowUpLow) {
        size += pb::CodedOutputStream.ComputeMessageSize(133, PowUpLow);
      }
      if (hasStepStartCurrLowerDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(134, StepStartCurrLowerDelay);
      }
      if (hasCapEngBaseValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(135, CapEngBaseValue);
      }
      if (hasVolJumpValue2) {
        size += pb::CodedOutputStream.ComputeMessageSize(136, VolJumpValue2);
      }
      if (hasRateValueOnTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(137, RateValueOnTime);
      }
      if (hasVoltGreaterOnTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(138, VoltGreaterOnTime);
      }
      if (hasVoltWiringPrt) {
        size += pb::CodedOutputStream.ComputeMessageSize(139, VoltWiringPrt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoStepProtect ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepProtect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepProtect ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepProtect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepProtect ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepProtect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepProtect ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepProtect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepProtect ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepProtect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoStepProtect MakeReadOnly() {
      cCVolRiseRate_.MakeReadOnly();
      dCVolDescendRate_.MakeReadOnly();
      volViasDeviate_.MakeReadOnly();
      volDescendErrorCount_.MakeReadOnly();
      curBiasDeviate_.MakeReadOnly();
      curRiseErrorCount_.MakeReadOnly();
      volRiseErrorCount_.MakeReadOnly();
      leadTempUpper_.MakeReadOnly();
      leadTempLower_.MakeReadOnly();
      secParaType_.MakeReadOnly();
      cVCurRiseRate_.MakeReadOnly();
      volDescendAbnormal_.MakeReadOnly();
      volRiseAbnormal_.MakeReadOnly();
      curRiseAbnormal_.MakeReadOnly();
      adjacentVoltDrop_.MakeReadOnly();
      voltRiseSpeed_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoStepProtect prototype) {
      return new Builder(prototype);
    }

    #region Builder
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepProtect, TProtoStepProtect.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoStepProtect cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoStepProtect result;

      private TProtoStepProtect PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepProtect original = result;
          result = new TProtoStepProtect();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoStepProtect MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepProtect.Descriptor; }
      }

      public override TProtoStepProtect DefaultInstanceForType {
        get { return TProtoStepProtect.DefaultInstance; }
      }

      public override TProtoStepProtect BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepProtect) {
          return MergeFrom((TProtoStepProtect) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoStepProtect other) {
        if (other == TProtoStepProtect.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCurUpper) {
          MergeCurUpper(other.CurUpper);
        }
        if (other.HasCurLower) {
          MergeCurLower(other.CurLower);
        }
        if (other.HasVolUpper) {
          MergeVolUpper(other.VolUpper);
        }
        if (other.HasVolLower) {
          MergeVolLower(other.VolLower);
        }
        if (other.HasDelayTime) {
          MergeDelayTime(other.DelayTime);
        }
        if (other.HasDetalVolTime) {
          MergeDetalVolTime(other.DetalVolTime);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        if (other.HasCapUpper) {
          MergeCapUpper(other.CapUpper);
        }
        if (other.HasWXTempUpper) {
          MergeWXTempUpper(other.WXTempUpper);
        }
        if (other.HasWXTempLower) {
          MergeWXTempLower(other.WXTempLower);
        }
        if (other.HasPressUpper) {
          MergePressUpper(other.PressUpper);
        }
        if (other.HasPressLower) {
          MergePressLower(other.PressLower);
        }
        if (other.HasCCCTime) {
          MergeCCCTime(other.CCCTime);
        }
        if (other.HasCCCVolUpper) {
          MergeCCCVolUpper(other.CCCVolUpper);
        }
        if (other.HasCCCVolLower) {
          MergeCCCVolLower(other.CCCVolLower);
        }
        if (other.cCVolRiseRate_.Count != 0) {
          result.cCVolRiseRate_.Add(other.cCVolRiseRate_);
        }
        if (other.dCVolDescendRate_.Count != 0) {
          result.dCVolDescendRate_.Add(other.dCVolDescendRate_);
        }
        if (other.HasCurAbsSuperDiff) {
          MergeCurAbsSuperDiff(other.CurAbsSuperDiff);
        }
        if (other.HasCurPerSuperDiff) {
          MergeCurPerSuperDiff(other.CurPerSuperDiff);
        }
        if (other.volViasDeviate_.Count != 0) {
          result.volViasDeviate_.Add(other.volViasDeviate_);
        }
        if (other.volDescendErrorCount_.Count != 0) {
          result.volDescendErrorCount_.Add(other.volDescendErrorCount_);
        }
        if (other.HasVolAbsSupperDiff) {
          MergeVolAbsSupperDiff(other.VolAbsSupperDiff);
        }
        if (other.HasVolPerSuperDiff) {
          MergeVolPerSuperDiff(other.VolPerSuperDiff);
        }
        if (other.curBiasDeviate_.Count != 0) {
          result.curBiasDeviate_.Add(other.curBiasDeviate_);
        }
        if (other.curRiseErrorCount_.Count != 0) {
          result.curRiseErrorCount_.Add(other.curRiseErrorCount_);
        }
        if (other.volRiseErrorCount_.Count != 0) {
          result.volRiseErrorCount_.Add(other.volRiseErrorCount_);
        }
        if (other.HasVolJumpValue) {
          MergeVolJumpValue(other.VolJumpValue);
        }
        if (other.HasPowerVolUpper) {
          MergePowerVolUpper(other.PowerVolUpper);
        }
        if (other.HasPowerVolLower) {
          MergePowerVolLower(other.PowerVolLower);
        }
        if (other.HasCapMult) {
          MergeCapMult(other.CapMult);
        }
        if (other.HasVolInspect) {
          MergeVolInspect(other.VolInspect);
        }
        if (other.HasCapMultUpper) {
          MergeCapMultUpper(other.CapMultUpper);
        }
        if (other.HasCapMultLower) {
          MergeCapMultLower(other.CapMultLower);
        }
        if (other.HasCurSuperDiffCCCVC) {
          MergeCurSuperDiffCCCVC(other.CurSuperDiffCCCVC);
        }
        if (other.HasVolSuperDiffCCCVC) {
          MergeVolSuperDiffCCCVC(other.VolSuperDiffCCCVC);
        }
        if (other.HasVolChangeSud) {
          MergeVolChangeSud(other.VolChangeSud);
        }
        if (other.HasHasVolChangeOpen) {
          MergeHasVolChangeOpen(other.HasVolChangeOpen);
        }
        if (other.HasMultTemp) {
          MergeMultTemp(other.MultTemp);
        }
        if (other.HasStepDelayTime) {
          MergeStepDelayTime(other.StepDelayTime);
        }
        if (other.HasResumeDelayTime) {
          MergeResumeDelayTime(other.ResumeDelayTime);
        }
        if (other.HasAuxTempUpper) {
          MergeAuxTempUpper(other.AuxTempUpper);
        }
        if (other.HasAuxTempLower) {
          MergeAuxTempLower(other.AuxTempLower);
        }
        if (other.HasAuxVolUpper) {
          MergeAuxVolUpper(other.AuxVolUpper);
        }
        if (other.HasAuxVolLower) {
          MergeAuxVolLower(other.AuxVolLower);
        }
        if (other.HasAuxPressUpper) {
          MergeAuxPressUpper(other.AuxPressUpper);
        }
        if (other.HasAuxPressLower) {
          MergeAuxPressLower(other.AuxPressLower);
        }
        if (other.HasAuxMaxMinVol) {
          MergeAuxMaxMinVol(other.AuxMaxMinVol);
        }
        if (other.HasMainAuxDelayTime) {
          MergeMainAuxDelayTime(other.MainAuxDelayTime);
        }
        if (other.HasAuxTempRiseSud) {
          MergeAuxTempRiseSud(other.AuxTempRiseSud);
        }
        if (other.HasVacuumLeakRate) {
          MergeVacuumLeakRate(other.VacuumLeakRate);
        }
        if (other.HasVacuumLeakRateTime) {
          MergeVacuumLeakRateTime(other.VacuumLeakRateTime);
        }
        if (other.HasVacuumValue) {
          MergeVacuumValue(other.VacuumValue);
        }
        if (other.HasVacuumTime) {
          MergeVacuumTime(other.VacuumTime);
        }
        if (other.HasReleaseValue) {
          MergeReleaseValue(other.ReleaseValue);
        }
        if (other.HasReleaseTime) {
          MergeReleaseTime(other.ReleaseTime);
        }
        if (other.HasHoldAirDelayTime) {
          MergeHoldAirDelayTime(other.HoldAirDelayTime);
        }
        if (other.HasSteadyPressTime) {
          MergeSteadyPressTime(other.SteadyPressTime);
        }
        if (other.leadTempUpper_.Count != 0) {
          result.leadTempUpper_.Add(other.leadTempUpper_);
        }
        if (other.leadTempLower_.Count != 0) {
          result.leadTempLower_.Add(other.leadTempLower_);
        }
        if (other.HasAirPressDelayTime) {
          MergeAirPressDelayTime(other.AirPressDelayTime);
        }
        if (other.HasAirPressHoldTime) {
          MergeAirPressHoldTime(other.AirPressHoldTime);
        }
        if (other.HasHasVolUpperBefStart) {
          MergeHasVolUpperBefStart(other.HasVolUpperBefStart);
        }
        if (other.HasHasVolLowerBefStart) {
          MergeHasVolLowerBefStart(other.HasVolLowerBefStart);
        }
        if (other.HasSecondVoltUpper) {
          MergeSecondVoltUpper(other.SecondVoltUpper);
        }
        if (other.HasSecondVoltLower) {
          MergeSecondVoltLower(other.SecondVoltLower);
        }
        if (other.HasAuxSecondVoltUpper) {
          MergeAuxSecondVoltUpper(other.AuxSecondVoltUpper);
        }
        if (other.HasAuxSecondVoltLower) {
          MergeAuxSecondVoltLower(other.AuxSecondVoltLower);
        }
        if (other.HasAuxSecondTempUpper) {
          MergeAuxSecondTempUpper(other.AuxSecondTempUpper);
        }
        if (other.HasAuxSecondTempLower) {
          MergeAuxSecondTempLower(other.AuxSecondTempLower);
        }
        if (other.HasSecTempUnion) {
          MergeSecTempUnion(other.SecTempUnion);
        }
        if (other.HasIdleVolRiseSud) {
          MergeIdleVolRiseSud(other.IdleVolRiseSud);
        }
        if (other.HasIdleVolDesendSud) {
          MergeIdleVolDesendSud(other.IdleVolDesendSud);
        }
        if (other.HasRestVolRiseSud) {
          MergeRestVolRiseSud(other.RestVolRiseSud);
        }
        if (other.HasRestVolDesendSud) {
          MergeRestVolDesendSud(other.RestVolDesendSud);
        }
        if (other.HasRestVolSudTime) {
          MergeRestVolSudTime(other.RestVolSudTime);
        }
        if (other.HasAuxIdleTempRiseSud) {
          MergeAuxIdleTempRiseSud(other.AuxIdleTempRiseSud);
        }
        if (other.HasAuxIdleTempDesendSud) {
          MergeAuxIdleTempDesendSud(other.AuxIdleTempDesendSud);
        }
        if (other.HasEndCapLower) {
          MergeEndCapLower(other.EndCapLower);
        }
        if (other.HasThridPartyVolUpper) {
          MergeThridPartyVolUpper(other.ThridPartyVolUpper);
        }
        if (other.HasThridPartyVolLower) {
          MergeThridPartyVolLower(other.ThridPartyVolLower);
        }
        if (other.secParaType_.Count != 0) {
          result.secParaType_.Add(other.secParaType_);
        }
        if (other.HasLoopResi) {
          MergeLoopResi(other.LoopResi);
        }
        if (other.HasN2User) {
          MergeN2User(other.N2User);
        }
        if (other.HasTResumAuto) {
          MergeTResumAuto(other.TResumAuto);
        }
        if (other.HasPPMUser) {
          MergePPMUser(other.PPMUser);
        }
        if (other.HasDtdt) {
          MergeDtdt(other.Dtdt);
        }
        if (other.HasUseBedTempRange) {
          MergeUseBedTempRange(other.UseBedTempRange);
        }
        if (other.HasVLowerResumeDelayTime) {
          MergeVLowerResumeDelayTime(other.VLowerResumeDelayTime);
        }
        if (other.HasVBBT) {
          MergeVBBT(other.VBBT);
        }
        if (other.HasDeltaVUp) {
          MergeDeltaVUp(other.DeltaVUp);
        }
        if (other.HasDeltaVDown) {
          MergeDeltaVDown(other.DeltaVDown);
        }
        if (other.HasDeltaIUp) {
          MergeDeltaIUp(other.DeltaIUp);
        }
        if (other.HasDeltaIDown) {
          MergeDeltaIDown(other.DeltaIDown);
        }
        if (other.HasDeltaIDelayTime) {
          MergeDeltaIDelayTime(other.DeltaIDelayTime);
        }
        if (other.HasVolInspectCond) {
          MergeVolInspectCond(other.VolInspectCond);
        }
        if (other.HasTP1Up) {
          MergeTP1Up(other.TP1Up);
        }
        if (other.HasTP1Down) {
          MergeTP1Down(other.TP1Down);
        }
        if (other.HasTP2Up) {
          MergeTP2Up(other.TP2Up);
        }
        if (other.HasTP2Down) {
          MergeTP2Down(other.TP2Down);
        }
        if (other.cVCurRiseRate_.Count != 0) {
          result.cVCurRiseRate_.Add(other.cVCurRiseRate_);
        }
        if (other.HasCurAbnormalProtect) {
          MergeCurAbnormalProtect(other.CurAbnormalProtect);
        }
        if (other.volDescendAbnormal_.Count != 0) {
          result.volDescendAbnormal_.Add(other.volDescendAbnormal_);
        }
        if (other.volRiseAbnormal_.Count != 0) {
          result.volRiseAbnormal_.Add(other.volRiseAbnormal_);
        }
        if (other.curRiseAbnormal_.Count != 0) {
          result.curRiseAbnormal_.Add(other.curRiseAbnormal_);
        }
        if (other.HasPrtVoltDrop) {
          MergePrtVoltDrop(other.PrtVoltDrop);
        }
        if (other.HasVoltIntervalDeviation) {
          MergeVoltIntervalDeviation(other.VoltIntervalDeviation);
        }
        if (other.HasStepStartVoltDelay) {
          MergeStepStartVoltDelay(other.StepStartVoltDelay);
        }
        if (other.HasStepStartCurrDelay) {
          MergeStepStartCurrDelay(other.StepStartCurrDelay);
        }
        if (other.HasChgDchgTimePrt) {
          MergeChgDchgTimePrt(other.ChgDchgTimePrt);
        }
        if (other.HasChgDchgStartVoltRate) {
          MergeChgDchgStartVoltRate(other.ChgDchgStartVoltRate);
        }
        if (other.HasCycleCCapChange) {
          MergeCycleCCapChange(other.CycleCCapChange);
        }
        if (other.HasCycleDCapChange) {
          MergeCycleDCapChange(other.CycleDCapChange);
        }
        if (other.HasCycleEndCCap) {
          MergeCycleEndCCap(other.CycleEndCCap);
        }
        if (other.HasCycleCapStatisticsEnable) {
          MergeCycleCapStatisticsEnable(other.CycleCapStatisticsEnable);
        }
        if (other.HasCapStatisticsEnable) {
          MergeCapStatisticsEnable(other.CapStatisticsEnable);
        }
        if (other.HasRemark) {
          MergeRemark(other.Remark);
        }
        if (other.HasTailBattery) {
          MergeTailBattery(other.TailBattery);
        }
        if (other.HasBMSCommunicationErr) {
          MergeBMSCommunicationErr(other.BMSCommunicationErr);
        }
        if (other.adjacentVoltDrop_.Count != 0) {
          result.adjacentVoltDrop_.Add(other.adjacentVoltDrop_);
        }
        if (other.HasCurSuperDiffPer) {
          MergeCurSuperDiffPer(other.CurSuperDiffPer);
        }
        if (other.HasAllStopWhenFree) {
          MergeAllStopWhenFree(other.AllStopWhenFree);
        }
        if (other.HasCurrErrCountPrt) {
          MergeCurrErrCountPrt(other.CurrErrCountPrt);
        }
        if (other.HasIntervalVolDeviate) {
          MergeIntervalVolDeviate(other.IntervalVolDeviate);
        }
        if (other.HasFreeCurr) {
          MergeFreeCurr(other.FreeCurr);
        }
        if (other.HasAddVolt) {
          MergeAddVolt(other.AddVolt);
        }
        if (other.HasGlobalVoltUpLow) {
          MergeGlobalVoltUpLow(other.GlobalVoltUpLow);
        }
        if (other.HasVoltLessOnTime) {
          MergeVoltLessOnTime(other.VoltLessOnTime);
        }
        if (other.voltRiseSpeed_.Count != 0) {
          result.voltRiseSpeed_.Add(other.voltRiseSpeed_);
        }
        if (other.HasVoltDrop) {
          MergeVoltDrop(other.VoltDrop);
        }
        if (other.HasCurrSurge) {
          MergeCurrSurge(other.CurrSurge);
        }
        if (other.HasPowUpLow) {
          MergePowUpLow(other.PowUpLow);
        }
        if (other.HasStepStartCurrLowerDelay) {
          MergeStepStartCurrLowerDelay(other.StepStartCurrLowerDelay);
        }
        if (other.HasCapEngBaseValue) {
          MergeCapEngBaseValue(other.CapEngBaseValue);
        }
        if (other.HasVolJumpValue2) {
          MergeVolJumpValue2(other.VolJumpValue2);
        }
        if (other.HasRateValueOnTime) {
          MergeRateValueOnTime(other.RateValueOnTime);
        }
        if (other.HasVoltGreaterOnTime) {
          MergeVoltGreaterOnTime(other.VoltGreaterOnTime);
        }
        if (other.HasVoltWiringPrt) {
          MergeVoltWiringPrt(other.VoltWiringPrt);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepProtectFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepProtectFieldTags[field_ordinal];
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
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurUpper) {
                subBuilder.MergeFrom(CurUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurUpper = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurLower) {
                subBuilder.MergeFrom(CurLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurLower = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolUpper) {
                subBuilder.MergeFrom(VolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolUpper = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolLower) {
                subBuilder.MergeFrom(VolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolLower = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDelayTime) {
                subBuilder.MergeFrom(DelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DelayTime = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDetalVolTime) {
                subBuilder.MergeFrom(DetalVolTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVolTime = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCapUpper) {
                subBuilder.MergeFrom(CapUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapUpper = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasWXTempUpper) {
                subBuilder.MergeFrom(WXTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WXTempUpper = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasWXTempLower) {
                subBuilder.MergeFrom(WXTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WXTempLower = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPressUpper) {
                subBuilder.MergeFrom(PressUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressUpper = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPressLower) {
                subBuilder.MergeFrom(PressLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressLower = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.UInt64Value.Builder subBuilder = global::google.protobuf.UInt64Value.CreateBuilder();
              if (result.hasCCCTime) {
                subBuilder.MergeFrom(CCCTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCCTime = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCCCVolUpper) {
                subBuilder.MergeFrom(CCCVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCCVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCCCVolLower) {
                subBuilder.MergeFrom(CCCVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCCVolLower = subBuilder.BuildPartial();
              break;
            }
            case 130: {
              input.ReadMessageArray(tag, field_name, result.cCVolRiseRate_, global::BTSPLUS.TProtoSpeedSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 138: {
              input.ReadMessageArray(tag, field_name, result.dCVolDescendRate_, global::BTSPLUS.TProtoSpeedSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 146: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurAbsSuperDiff) {
                subBuilder.MergeFrom(CurAbsSuperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurAbsSuperDiff = subBuilder.BuildPartial();
              break;
            }
            case 154: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurPerSuperDiff) {
                subBuilder.MergeFrom(CurPerSuperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurPerSuperDiff = subBuilder.BuildPartial();
              break;
            }
            case 162: {
              input.ReadMessageArray(tag, field_name, result.volViasDeviate_, global::BTSPLUS.TProtoBiasDeviate.DefaultInstance, extensionRegistry);
              break;
            }
            case 170:
            case 168: {
              input.ReadUInt32Array(tag, field_name, result.volDescendErrorCount_);
              break;
            }
            case 178: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolAbsSupperDiff) {
                subBuilder.MergeFrom(VolAbsSupperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolAbsSupperDiff = subBuilder.BuildPartial();
              break;
            }
            case 186: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolPerSuperDiff) {
                subBuilder.MergeFrom(VolPerSuperDiff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolPerSuperDiff = subBuilder.BuildPartial();
              break;
            }
            case 194: {
              input.ReadMessageArray(tag, field_name, result.curBiasDeviate_, global::BTSPLUS.TProtoBiasDeviate.DefaultInstance, extensionRegistry);
              break;
            }
            case 202:
            case 200: {
              input.ReadUInt32Array(tag, field_name, result.curRiseErrorCount_);
              break;
            }
            case 210:
            case 208: {
              input.ReadUInt32Array(tag, field_name, result.volRiseErrorCount_);
              break;
            }
            case 218: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolJumpValue) {
                subBuilder.MergeFrom(VolJumpValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolJumpValue = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPowerVolUpper) {
                subBuilder.MergeFrom(PowerVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPowerVolLower) {
                subBuilder.MergeFrom(PowerVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerVolLower = subBuilder.BuildPartial();
              break;
            }
            case 242: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapMult) {
                subBuilder.MergeFrom(CapMult);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapMult = subBuilder.BuildPartial();
              break;
            }
            case 250: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolInspect) {
                subBuilder.MergeFrom(VolInspect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolInspect = subBuilder.BuildPartial();
              break;
            }
            case 258: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapMultUpper) {
                subBuilder.MergeFrom(CapMultUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapMultUpper = subBuilder.BuildPartial();
              break;
            }
            case 266: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapMultLower) {
                subBuilder.MergeFrom(CapMultLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapMultLower = subBuilder.BuildPartial();
              break;
            }
            case 274: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurSuperDiffCCCVC) {
                subBuilder.MergeFrom(CurSuperDiffCCCVC);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurSuperDiffCCCVC = subBuilder.BuildPartial();
              break;
            }
            case 282: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolSuperDiffCCCVC) {
                subBuilder.MergeFrom(VolSuperDiffCCCVC);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolSuperDiffCCCVC = subBuilder.BuildPartial();
              break;
            }
            case 290: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolChangeSud) {
                subBuilder.MergeFrom(VolChangeSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolChangeSud = subBuilder.BuildPartial();
              break;
            }
            case 298: {
              global::google.protobuf.BoolValue.Builder subBuilder = global::google.protobuf.BoolValue.CreateBuilder();
              if (result.hasHasVolChangeOpen) {
                subBuilder.MergeFrom(HasVolChangeOpen);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HasVolChangeOpen = subBuilder.BuildPartial();
              break;
            }
            case 306: {
              global::BTSPLUS.TProtoMultTemp.Builder subBuilder = global::BTSPLUS.TProtoMultTemp.CreateBuilder();
              if (result.hasMultTemp) {
                subBuilder.MergeFrom(MultTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MultTemp = subBuilder.BuildPartial();
              break;
            }
            case 314: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepDelayTime) {
                subBuilder.MergeFrom(StepDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 322: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasResumeDelayTime) {
                subBuilder.MergeFrom(ResumeDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ResumeDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 330: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempUpper) {
                subBuilder.MergeFrom(AuxTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempUpper = subBuilder.BuildPartial();
              break;
            }
            case 338: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempLower) {
                subBuilder.MergeFrom(AuxTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempLower = subBuilder.BuildPartial();
              break;
            }
            case 346: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolUpper) {
                subBuilder.MergeFrom(AuxVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 354: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolLower) {
                subBuilder.MergeFrom(AuxVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolLower = subBuilder.BuildPartial();
              break;
            }
            case 362: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxPressUpper) {
                subBuilder.MergeFrom(AuxPressUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxPressUpper = subBuilder.BuildPartial();
              break;
            }
            case 370: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxPressLower) {
                subBuilder.MergeFrom(AuxPressLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxPressLower = subBuilder.BuildPartial();
              break;
            }
            case 378: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxMaxMinVol) {
                subBuilder.MergeFrom(AuxMaxMinVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxMaxMinVol = subBuilder.BuildPartial();
              break;
            }
            case 386: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMainAuxDelayTime) {
                subBuilder.MergeFrom(MainAuxDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainAuxDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 394: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempRiseSud) {
                subBuilder.MergeFrom(AuxTempRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 402: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVacuumLeakRate) {
                subBuilder.MergeFrom(VacuumLeakRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VacuumLeakRate = subBuilder.BuildPartial();
              break;
            }
            case 410: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasVacuumLeakRateTime) {
                subBuilder.MergeFrom(VacuumLeakRateTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VacuumLeakRateTime = subBuilder.BuildPartial();
              break;
            }
            case 418: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVacuumValue) {
                subBuilder.MergeFrom(VacuumValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VacuumValue = subBuilder.BuildPartial();
              break;
            }
            case 426: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVacuumTime) {
                subBuilder.MergeFrom(VacuumTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VacuumTime = subBuilder.BuildPartial();
              break;
            }
            case 434: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasReleaseValue) {
                subBuilder.MergeFrom(ReleaseValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReleaseValue = subBuilder.BuildPartial();
              break;
            }
            case 442: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasReleaseTime) {
                subBuilder.MergeFrom(ReleaseTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReleaseTime = subBuilder.BuildPartial();
              break;
            }
            case 450: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasHoldAirDelayTime) {
                subBuilder.MergeFrom(HoldAirDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HoldAirDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 458: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSteadyPressTime) {
                subBuilder.MergeFrom(SteadyPressTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SteadyPressTime = subBuilder.BuildPartial();
              break;
            }
            case 466:
            case 469: {
              input.ReadFloatArray(tag, field_name, result.leadTempUpper_);
              break;
            }
            case 474:
            case 477: {
              input.ReadFloatArray(tag, field_name, result.leadTempLower_);
              break;
            }
            case 490: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAirPressDelayTime) {
                subBuilder.MergeFrom(AirPressDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPressDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 498: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAirPressHoldTime) {
                subBuilder.MergeFrom(AirPressHoldTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AirPressHoldTime = subBuilder.BuildPartial();
              break;
            }
            case 506: {
              global::google.protobuf.BoolValue.Builder subBuilder = global::google.protobuf.BoolValue.CreateBuilder();
              if (result.hasHasVolUpperBefStart) {
                subBuilder.MergeFrom(HasVolUpperBefStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HasVolUpperBefStart = subBuilder.BuildPartial();
              break;
            }
            case 514: {
              global::google.protobuf.BoolValue.Builder subBuilder = global::google.protobuf.BoolValue.CreateBuilder();
              if (result.hasHasVolLowerBefStart) {
                subBuilder.MergeFrom(HasVolLowerBefStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              HasVolLowerBefStart = subBuilder.BuildPartial();
              break;
            }
            case 522: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSecondVoltUpper) {
                subBuilder.MergeFrom(SecondVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SecondVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 530: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSecondVoltLower) {
                subBuilder.MergeFrom(SecondVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SecondVoltLower = subBuilder.BuildPartial();
              break;
            }
            case 538: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondVoltUpper) {
                subBuilder.MergeFrom(AuxSecondVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 546: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondVoltLower) {
                subBuilder.MergeFrom(AuxSecondVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondVoltLower = subBuilder.BuildPartial();
              break;
            }
            case 554: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondTempUpper) {
                subBuilder.MergeFrom(AuxSecondTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondTempUpper = subBuilder.BuildPartial();
              break;
            }
            case 562: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxSecondTempLower) {
                subBuilder.MergeFrom(AuxSecondTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxSecondTempLower = subBuilder.BuildPartial();
              break;
            }
            case 570: {
              global::BTSPLUS.TProtoSecTempUnion.Builder subBuilder = global::BTSPLUS.TProtoSecTempUnion.CreateBuilder();
              if (result.hasSecTempUnion) {
                subBuilder.MergeFrom(SecTempUnion);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SecTempUnion = subBuilder.BuildPartial();
              break;
            }
            case 578: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasIdleVolRiseSud) {
                subBuilder.MergeFrom(IdleVolRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IdleVolRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 586: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasIdleVolDesendSud) {
                subBuilder.MergeFrom(IdleVolDesendSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IdleVolDesendSud = subBuilder.BuildPartial();
              break;
            }
            case 594: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasRestVolRiseSud) {
                subBuilder.MergeFrom(RestVolRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RestVolRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 602: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasRestVolDesendSud) {
                subBuilder.MergeFrom(RestVolDesendSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RestVolDesendSud = subBuilder.BuildPartial();
              break;
            }
            case 610: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRestVolSudTime) {
                subBuilder.MergeFrom(RestVolSudTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RestVolSudTime = subBuilder.BuildPartial();
              break;
            }
            case 618: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxIdleTempRiseSud) {
                subBuilder.MergeFrom(AuxIdleTempRiseSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxIdleTempRiseSud = subBuilder.BuildPartial();
              break;
            }
            case 626: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxIdleTempDesendSud) {
                subBuilder.MergeFrom(AuxIdleTempDesendSud);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxIdleTempDesendSud = subBuilder.BuildPartial();
              break;
            }
            case 634: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasEndCapLower) {
                subBuilder.MergeFrom(EndCapLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EndCapLower = subBuilder.BuildPartial();
              break;
            }
            case 642: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasThridPartyVolUpper) {
                subBuilder.MergeFrom(ThridPartyVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ThridPartyVolUpper = subBuilder.BuildPartial();
              break;
            }
            case 650: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasThridPartyVolLower) {
                subBuilder.MergeFrom(ThridPartyVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ThridPartyVolLower = subBuilder.BuildPartial();
              break;
            }
            case 658: {
              input.ReadMessageArray(tag, field_name, result.secParaType_, global::BTSPLUS.TProtoSecondParaType.DefaultInstance, extensionRegistry);
              break;
            }
            case 666: {
              global::BTSPLUS.TProtoLoopResi.Builder subBuilder = global::BTSPLUS.TProtoLoopResi.CreateBuilder();
              if (result.hasLoopResi) {
                subBuilder.MergeFrom(LoopResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResi = subBuilder.BuildPartial();
              break;
            }
            case 674: {
              global::BTSPLUS.TProtoN2UserDefinedCombination.Builder subBuilder = global::BTSPLUS.TProtoN2UserDefinedCombination.CreateBuilder();
              if (result.hasN2User) {
                subBuilder.MergeFrom(N2User);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              N2User = subBuilder.BuildPartial();
              break;
            }
            case 682: {
              global::BTSPLUS.TProtoTempResumAuto.Builder subBuilder = global::BTSPLUS.TProtoTempResumAuto.CreateBuilder();
              if (result.hasTResumAuto) {
                subBuilder.MergeFrom(TResumAuto);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TResumAuto = subBuilder.BuildPartial();
              break;
            }
            case 690: {
              global::BTSPLUS.TProtoPPMUserDefinedCombination.Builder subBuilder = global::BTSPLUS.TProtoPPMUserDefinedCombination.CreateBuilder();
              if (result.hasPPMUser) {
                subBuilder.MergeFrom(PPMUser);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PPMUser = subBuilder.BuildPartial();
              break;
            }
            case 698: {
              global::BTSPLUS.TProtoDTdtSetting.Builder subBuilder = global::BTSPLUS.TProtoDTdtSetting.CreateBuilder();
              if (result.hasDtdt) {
                subBuilder.MergeFrom(Dtdt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Dtdt = subBuilder.BuildPartial();
              break;
            }
            case 706: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasUseBedTempRange) {
                subBuilder.MergeFrom(UseBedTempRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UseBedTempRange = subBuilder.BuildPartial();
              break;
            }
            case 714: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVLowerResumeDelayTime) {
                subBuilder.MergeFrom(VLowerResumeDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VLowerResumeDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 722: {
              global::BTSPLUS.TProtoVoltBiasByTime.Builder subBuilder = global::BTSPLUS.TProtoVoltBiasByTime.CreateBuilder();
              if (result.hasVBBT) {
                subBuilder.MergeFrom(VBBT);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VBBT = subBuilder.BuildPartial();
              break;
            }
            case 730: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaVUp) {
                subBuilder.MergeFrom(DeltaVUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaVUp = subBuilder.BuildPartial();
              break;
            }
            case 738: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaVDown) {
                subBuilder.MergeFrom(DeltaVDown);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaVDown = subBuilder.BuildPartial();
              break;
            }
            case 746: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaIUp) {
                subBuilder.MergeFrom(DeltaIUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaIUp = subBuilder.BuildPartial();
              break;
            }
            case 754: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDeltaIDown) {
                subBuilder.MergeFrom(DeltaIDown);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaIDown = subBuilder.BuildPartial();
              break;
            }
            case 762: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasDeltaIDelayTime) {
                subBuilder.MergeFrom(DeltaIDelayTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeltaIDelayTime = subBuilder.BuildPartial();
              break;
            }
            case 770: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolInspectCond) {
                subBuilder.MergeFrom(VolInspectCond);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolInspectCond = subBuilder.BuildPartial();
              break;
            }
            case 778: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP1Up) {
                subBuilder.MergeFrom(TP1Up);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP1Up = subBuilder.BuildPartial();
              break;
            }
            case 786: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP1Down) {
                subBuilder.MergeFrom(TP1Down);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP1Down = subBuilder.BuildPartial();
              break;
            }
            case 794: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP2Up) {
                subBuilder.MergeFrom(TP2Up);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP2Up = subBuilder.BuildPartial();
              break;
            }
            case 802: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTP2Down) {
                subBuilder.MergeFrom(TP2Down);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TP2Down = subBuilder.BuildPartial();
              break;
            }
            case 810: {
              input.ReadMessageArray(tag, field_name, result.cVCurRiseRate_, global::BTSPLUS.TProtoSpeedSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 818: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCurAbnormalProtect) {
                subBuilder.MergeFrom(CurAbnormalProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurAbnormalProtect = subBuilder.BuildPartial();
              break;
            }
            case 834:
            case 832: {
              input.ReadUInt32Array(tag, field_name, result.volDescendAbnormal_);
              break;
            }
            case 842:
            case 840: {
              input.ReadUInt32Array(tag, field_name, result.volRiseAbnormal_);
              break;
            }
            case 850:
            case 848: {
              input.ReadUInt32Array(tag, field_name, result.curRiseAbnormal_);
              break;
            }
            case 858: {
              global::BTSPLUS.TProtoPrtVoltDrop.Builder subBuilder = global::BTSPLUS.TProtoPrtVoltDrop.CreateBuilder();
              if (result.hasPrtVoltDrop) {
                subBuilder.MergeFrom(PrtVoltDrop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PrtVoltDrop = subBuilder.BuildPartial();
              break;
            }
            case 866: {
              global::BTSPLUS.TProtoVoltIntervalDeviation.Builder subBuilder = global::BTSPLUS.TProtoVoltIntervalDeviation.CreateBuilder();
              if (result.hasVoltIntervalDeviation) {
                subBuilder.MergeFrom(VoltIntervalDeviation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltIntervalDeviation = subBuilder.BuildPartial();
              break;
            }
            case 874: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepStartVoltDelay) {
                subBuilder.MergeFrom(StepStartVoltDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepStartVoltDelay = subBuilder.BuildPartial();
              break;
            }
            case 882: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepStartCurrDelay) {
                subBuilder.MergeFrom(StepStartCurrDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepStartCurrDelay = subBuilder.BuildPartial();
              break;
            }
            case 890: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasChgDchgTimePrt) {
                subBuilder.MergeFrom(ChgDchgTimePrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChgDchgTimePrt = subBuilder.BuildPartial();
              break;
            }
            case 898: {
              global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder subBuilder = global::BTSPLUS.TProtoChgDchgStartVoltRate.CreateBuilder();
              if (result.hasChgDchgStartVoltRate) {
                subBuilder.MergeFrom(ChgDchgStartVoltRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChgDchgStartVoltRate = subBuilder.BuildPartial();
              break;
            }
            case 906: {
              global::BTSPLUS.TProtoCycleCap.Builder subBuilder = global::BTSPLUS.TProtoCycleCap.CreateBuilder();
              if (result.hasCycleCCapChange) {
                subBuilder.MergeFrom(CycleCCapChange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleCCapChange = subBuilder.BuildPartial();
              break;
            }
            case 914: {
              global::BTSPLUS.TProtoCycleCap.Builder subBuilder = global::BTSPLUS.TProtoCycleCap.CreateBuilder();
              if (result.hasCycleDCapChange) {
                subBuilder.MergeFrom(CycleDCapChange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleDCapChange = subBuilder.BuildPartial();
              break;
            }
            case 922: {
              global::BTSPLUS.TProtoCycleCap.Builder subBuilder = global::BTSPLUS.TProtoCycleCap.CreateBuilder();
              if (result.hasCycleEndCCap) {
                subBuilder.MergeFrom(CycleEndCCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleEndCCap = subBuilder.BuildPartial();
              break;
            }
            case 930: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCycleCapStatisticsEnable) {
                subBuilder.MergeFrom(CycleCapStatisticsEnable);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleCapStatisticsEnable = subBuilder.BuildPartial();
              break;
            }
            case 938: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCapStatisticsEnable) {
                subBuilder.MergeFrom(CapStatisticsEnable);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapStatisticsEnable = subBuilder.BuildPartial();
              break;
            }
            case 946: {
              global::google.protobuf.StringValue.Builder subBuilder = global::google.protobuf.StringValue.CreateBuilder();
              if (result.hasRemark) {
                subBuilder.MergeFrom(Remark);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Remark = subBuilder.BuildPartial();
              break;
            }
            case 954: {
              global::BTSPLUS.TProtoTailBattery.Builder subBuilder = global::BTSPLUS.TProtoTailBattery.CreateBuilder();
              if (result.hasTailBattery) {
                subBuilder.MergeFrom(TailBattery);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TailBattery = subBuilder.BuildPartial();
              break;
            }
            case 962: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasBMSCommunicationErr) {
                subBuilder.MergeFrom(BMSCommunicationErr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BMSCommunicationErr = subBuilder.BuildPartial();
              break;
            }
            case 970: {
              input.ReadMessageArray(tag, field_name, result.adjacentVoltDrop_, global::BTSPLUS.TProtoBiasDeviateCond.DefaultInstance, extensionRegistry);
              break;
            }
            case 978: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurSuperDiffPer) {
                subBuilder.MergeFrom(CurSuperDiffPer);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurSuperDiffPer = subBuilder.BuildPartial();
              break;
            }
            case 986: {
              global::google.protobuf.Int32Value.Builder subBuilder = global::google.protobuf.Int32Value.CreateBuilder();
              if (result.hasAllStopWhenFree) {
                subBuilder.MergeFrom(AllStopWhenFree);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AllStopWhenFree = subBuilder.BuildPartial();
              break;
            }
            case 994: {
              global::BTSPLUS.CurrErrCount.Builder subBuilder = global::BTSPLUS.CurrErrCount.CreateBuilder();
              if (result.hasCurrErrCountPrt) {
                subBuilder.MergeFrom(CurrErrCountPrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurrErrCountPrt = subBuilder.BuildPartial();
              break;
            }
            case 1002: {
              global::BTSPLUS.TProtoIntervalVolDeviate.Builder subBuilder = global::BTSPLUS.TProtoIntervalVolDeviate.CreateBuilder();
              if (result.hasIntervalVolDeviate) {
                subBuilder.MergeFrom(IntervalVolDeviate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IntervalVolDeviate = subBuilder.BuildPartial();
              break;
            }
            case 1010: {
              global::BTSPLUS.TProtoFreeCurr.Builder subBuilder = global::BTSPLUS.TProtoFreeCurr.CreateBuilder();
              if (result.hasFreeCurr) {
                subBuilder.MergeFrom(FreeCurr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurr = subBuilder.BuildPartial();
              break;
            }
            case 1018: {
              global::BTSPLUS.TProtoAddVolt.Builder subBuilder = global::BTSPLUS.TProtoAddVolt.CreateBuilder();
              if (result.hasAddVolt) {
                subBuilder.MergeFrom(AddVolt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AddVolt = subBuilder.BuildPartial();
              break;
            }
            case 1026: {
              global::BTSPLUS.TProtoGlobalVoltUpLow.Builder subBuilder = global::BTSPLUS.TProtoGlobalVoltUpLow.CreateBuilder();
              if (result.hasGlobalVoltUpLow) {
                subBuilder.MergeFrom(GlobalVoltUpLow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalVoltUpLow = subBuilder.BuildPartial();
              break;
            }
            case 1034: {
              global::BTSPLUS.TProtoVoltOnTime.Builder subBuilder = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder();
              if (result.hasVoltLessOnTime) {
                subBuilder.MergeFrom(VoltLessOnTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltLessOnTime = subBuilder.BuildPartial();
              break;
            }
            case 1042: {
              input.ReadMessageArray(tag, field_name, result.voltRiseSpeed_, global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance, extensionRegistry);
              break;
            }
            case 1050: {
              global::BTSPLUS.TProtoVoltRiseSpeed.Builder subBuilder = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder();
              if (result.hasVoltDrop) {
                subBuilder.MergeFrom(VoltDrop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltDrop = subBuilder.BuildPartial();
              break;
            }
            case 1058: {
              global::BTSPLUS.TProtoVoltRiseSpeed.Builder subBuilder = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder();
              if (result.hasCurrSurge) {
                subBuilder.MergeFrom(CurrSurge);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurrSurge = subBuilder.BuildPartial();
              break;
            }
            case 1066: {
              global::BTSPLUS.TProtoGlobalPowUpLow.Builder subBuilder = global::BTSPLUS.TProtoGlobalPowUpLow.CreateBuilder();
              if (result.hasPowUpLow) {
                subBuilder.MergeFrom(PowUpLow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowUpLow = subBuilder.BuildPartial();
              break;
            }
            case 1074: {
              global::google.protobuf.Int32Value.Builder subBuilder = global::google.protobuf.Int32Value.CreateBuilder();
              if (result.hasStepStartCurrLowerDelay) {
                subBuilder.MergeFrom(StepStartCurrLowerDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepStartCurrLowerDelay = subBuilder.BuildPartial();
              break;
            }
            case 1082: {
              global::BTSPLUS.TProtoCapEngBaseValue.Builder subBuilder = global::BTSPLUS.TProtoCapEngBaseValue.CreateBuilder();
              if (result.hasCapEngBaseValue) {
                subBuilder.MergeFrom(CapEngBaseValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CapEngBaseValue = subBuilder.BuildPartial();
              break;
            }
            case 1090: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolJumpValue2) {
                subBuilder.MergeFrom(VolJumpValue2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolJumpValue2 = subBuilder.BuildPartial();
              break;
            }
            case 1098: {
              global::BTSPLUS.TProtoRateValueOnTime.Builder subBuilder = global::BTSPLUS.TProtoRateValueOnTime.CreateBuilder();
              if (result.hasRateValueOnTime) {
                subBuilder.MergeFrom(RateValueOnTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RateValueOnTime = subBuilder.BuildPartial();
              break;
            }
            case 1106: {
              global::BTSPLUS.TProtoVoltOnTime.Builder subBuilder = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder();
              if (result.hasVoltGreaterOnTime) {
                subBuilder.MergeFrom(VoltGreaterOnTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltGreaterOnTime = subBuilder.BuildPartial();
              break;
            }
            case 1114: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltWiringPrt) {
                subBuilder.MergeFrom(VoltWiringPrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltWiringPrt = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCurUpper {
        get { return result.hasCurUpper; }
      }

      public global::google.protobuf.FloatValue CurUpper {
        get { return result.CurUpper; }
        set { SetCurUpper(value); }
      }

      public Builder SetCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = value;
        return this;
      }

      public Builder SetCurUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurUpper = true;
        result.curUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurUpper &&
            result.curUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.curUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.curUpper_ = value;
        }
        result.hasCurUpper = true;
        return this;
      }

      public Builder ClearCurUpper() {
        PrepareBuilder();
        result.hasCurUpper = false;
        result.curUpper_ = null;
        return this;
      }

      public bool HasCurLower {
        get { return result.hasCurLower; }
      }

      public global::google.protobuf.FloatValue CurLower {
        get { return result.CurLower; }
        set { SetCurLower(value); }
      }

      public Builder SetCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = value;
        return this;
      }

      public Builder SetCurLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurLower = true;
        result.curLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurLower &&
            result.curLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.curLower_).MergeFrom(value).BuildPartial();
        } else {
          result.curLower_ = value;
        }
        result.hasCurLower = true;
        return this;
      }

      public Builder ClearCurLower() {
        PrepareBuilder();
        result.hasCurLower = false;
        result.curLower_ = null;
        return this;
      }

      public bool HasVolUpper {
        get { return result.hasVolUpper; }
      }

      public global::google.protobuf.FloatValue VolUpper {
        get { return result.VolUpper; }
        set { SetVolUpper(value); }
      }

      public Builder SetVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = value;
        return this;
      }

      public Builder SetVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolUpper = true;
        result.volUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolUpper &&
            result.volUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.volUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.volUpper_ = value;
        }
        result.hasVolUpper = true;
        return this;
      }

      public Builder ClearVolUpper() {
        PrepareBuilder();
        result.hasVolUpper = false;
        result.volUpper_ = null;
        return this;
      }

      public bool HasVolLower {
        get { return result.hasVolLower; }
      }

      public global::google.protobuf.FloatValue VolLower {
        get { return result.VolLower; }
        set { SetVolLower(value); }
      }

      public Builder SetVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = value;
        return this;
      }

      public Builder SetVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolLower = true;
        result.volLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolLower &&
            result.volLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.volLower_).MergeFrom(value).BuildPartial();
        } else {
          result.volLower_ = value;
        }
        result.hasVolLower = true;
        return this;
      }

      public Builder ClearVolLower() {
        PrepareBuilder();
        result.hasVolLower = false;
        result.volLower_ = null;
        return this;
      }

      public bool HasDelayTime {
        get { return result.hasDelayTime; }
      }

      public global::google.protobuf.UInt32Value DelayTime {
        get { return result.DelayTime; }
        set { SetDelayTime(value); }
      }

      public Builder SetDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDelayTime = true;
        result.delayTime_ = value;
        return this;
      }

      public Builder SetDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDelayTime = true;
        result.delayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDelayTime &&
            result.delayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.delayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.delayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.delayTime_ = value;
        }
        result.hasDelayTime = true;
        return this;
      }

      public Builder ClearDelayTime() {
        PrepareBuilder();
        result.hasDelayTime = false;
        result.delayTime_ = null;
        return this;
      }

      public bool HasDetalVolTime {
        get { return result.hasDetalVolTime; }
      }

      public global::google.protobuf.UInt32Value DetalVolTime {
        get { return result.DetalVolTime; }
        set { SetDetalVolTime(value); }
      }

      public Builder SetDetalVolTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVolTime = true;
        result.detalVolTime_ = value;
        return this;
      }

      public Builder SetDetalVolTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVolTime = true;
        result.detalVolTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDetalVolTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVolTime &&
            result.detalVolTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.detalVolTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.detalVolTime_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVolTime_ = value;
        }
        result.hasDetalVolTime = true;
        return this;
      }

      public Builder ClearDetalVolTime() {
        PrepareBuilder();
        result.hasDetalVolTime = false;
        result.detalVolTime_ = null;
        return this;
      }

      public bool HasDetalVol {
        get { return result.hasDetalVol; }
      }

      public global::google.protobuf.FloatValue DetalVol {
        get { return result.DetalVol; }
        set { SetDetalVol(value); }
      }

      public Builder SetDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = value;
        return this;
      }

      public Builder SetDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVol &&
            result.detalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVol_ = value;
        }
        result.hasDetalVol = true;
        return this;
      }

      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }

      public bool HasCapUpper {
        get { return result.hasCapUpper; }
      }

      public global::google.protobuf.FloatValue CapUpper {
        get { return result.CapUpper; }
        set { SetCapUpper(value); }
      }

      public Builder SetCapUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapUpper = true;
        result.capUpper_ = value;
        return this;
      }

      public Builder SetCapUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapUpper = true;
        result.capUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCapUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapUpper &&
            result.capUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.capUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.capUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.capUpper_ = value;
        }
        result.hasCapUpper = true;
        return this;
      }

      public Builder ClearCapUpper() {
        PrepareBuilder();
        result.hasCapUpper = false;
        result.capUpper_ = null;
        return this;
      }

      public bool HasWXTempUpper {
        get { return result.hasWXTempUpper; }
      }

      public global::google.protobuf.FloatValue WXTempUpper {
        get { return result.WXTempUpper; }
        set { SetWXTempUpper(value); }
      }

      public Builder SetWXTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWXTempUpper = true;
        result.wXTempUpper_ = value;
        return this;
      }

      public Builder SetWXTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWXTempUpper = true;
        result.wXTempUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeWXTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWXTempUpper &&
            result.wXTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.wXTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.wXTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.wXTempUpper_ = value;
        }
        result.hasWXTempUpper = true;
        return this;
      }

      public Builder ClearWXTempUpper() {
        PrepareBuilder();
        result.hasWXTempUpper = false;
        result.wXTempUpper_ = null;
        return this;
      }

      public bool HasWXTempLower {
        get { return result.hasWXTempLower; }
      }

      public global::google.protobuf.FloatValue WXTempLower {
        get { return result.WXTempLower; }
        set { SetWXTempLower(value); }
      }

      public Builder SetWXTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWXTempLower = true;
        result.wXTempLower_ = value;
        return this;
      }

      public Builder SetWXTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWXTempLower = true;
        result.wXTempLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeWXTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWXTempLower &&
            result.wXTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.wXTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.wXTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.wXTempLower_ = value;
        }
        result.hasWXTempLower = true;
        return this;
      }

      public Builder ClearWXTempLower() {
        PrepareBuilder();
        result.hasWXTempLower = false;
        result.wXTempLower_ = null;
        return this;
      }

      public bool HasPressUpper {
        get { return result.hasPressUpper; }
      }

      public global::google.protobuf.FloatValue PressUpper {
        get { return result.PressUpper; }
        set { SetPressUpper(value); }
      }

      public Builder SetPressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressUpper = true;
        result.pressUpper_ = value;
        return this;
      }

      public Builder SetPressUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressUpper = true;
        result.pressUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergePressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressUpper &&
            result.pressUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pressUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.pressUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.pressUpper_ = value;
        }
        result.hasPressUpper = true;
        return this;
      }

      public Builder ClearPressUpper() {
        PrepareBuilder();
        result.hasPressUpper = false;
        result.pressUpper_ = null;
        return this;
      }

      public bool HasPressLower {
        get { return result.hasPressLower; }
      }

      public global::google.protobuf.FloatValue PressLower {
        get { return result.PressLower; }
        set { SetPressLower(value); }
      }

      public Builder SetPressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressLower = true;
        result.pressLower_ = value;
        return this;
      }

      public Builder SetPressLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressLower = true;
        result.pressLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergePressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressLower &&
            result.pressLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pressLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.pressLower_).MergeFrom(value).BuildPartial();
        } else {
          result.pressLower_ = value;
        }
        result.hasPressLower = true;
        return this;
      }

      public Builder ClearPressLower() {
        PrepareBuilder();
        result.hasPressLower = false;
        result.pressLower_ = null;
        return this;
      }

      public bool HasCCCTime {
        get { return result.hasCCCTime; }
      }

      public global::google.protobuf.UInt64Value CCCTime {
        get { return result.CCCTime; }
        set { SetCCCTime(value); }
      }

      public Builder SetCCCTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCCTime = true;
        result.cCCTime_ = value;
        return this;
      }

      public Builder SetCCCTime(global::google.protobuf.UInt64Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCCTime = true;
        result.cCCTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCCCTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCCTime &&
            result.cCCTime_ != global::google.protobuf.UInt64Value.DefaultInstance) {
            result.cCCTime_ = global::google.protobuf.UInt64Value.CreateBuilder(result.cCCTime_).MergeFrom(value).BuildPartial();
        } else {
          result.cCCTime_ = value;
        }
        result.hasCCCTime = true;
        return this;
      }

      public Builder ClearCCCTime() {
        PrepareBuilder();
        result.hasCCCTime = false;
        result.cCCTime_ = null;
        return this;
      }

      public bool HasCCCVolUpper {
        get { return result.hasCCCVolUpper; }
      }

      public global::google.protobuf.FloatValue CCCVolUpper {
        get { return result.CCCVolUpper; }
        set { SetCCCVolUpper(value); }
      }

      public Builder SetCCCVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCCVolUpper = true;
        result.cCCVolUpper_ = value;
        return this;
      }

      public Builder SetCCCVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCCVolUpper = true;
        result.cCCVolUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCCCVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCCVolUpper &&
            result.cCCVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cCCVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.cCCVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.cCCVolUpper_ = value;
        }
        result.hasCCCVolUpper = true;
        return this;
      }

      public Builder ClearCCCVolUpper() {
        PrepareBuilder();
        result.hasCCCVolUpper = false;
        result.cCCVolUpper_ = null;
        return this;
      }

      public bool HasCCCVolLower {
        get { return result.hasCCCVolLower; }
      }

      public global::google.protobuf.FloatValue CCCVolLower {
        get { return result.CCCVolLower; }
        set { SetCCCVolLower(value); }
      }

      public Builder SetCCCVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCCVolLower = true;
        result.cCCVolLower_ = value;
        return this;
      }

      public Builder SetCCCVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCCVolLower = true;
        result.cCCVolLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCCCVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCCVolLower &&
            result.cCCVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cCCVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.cCCVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.cCCVolLower_ = value;
        }
        result.hasCCCVolLower = true;
        return this;
      }

      public Builder ClearCCCVolLower() {
        PrepareBuilder();
        result.hasCCCVolLower = false;
        result.cCCVolLower_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoSpeedSetting> CCVolRiseRateList {
        get { return PrepareBuilder().cCVolRiseRate_; }
      }

      public int CCVolRiseRateCount {
        get { return result.CCVolRiseRateCount; }
      }

      public global::BTSPLUS.TProtoSpeedSetting GetCCVolRiseRate(int index) {
        return result.GetCCVolRiseRate(index);
      }

      public Builder SetCCVolRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cCVolRiseRate_[index] = value;
        return this;
      }

      public Builder SetCCVolRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cCVolRiseRate_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddCCVolRiseRate(global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cCVolRiseRate_.Add(value);
        return this;
      }

      public Builder AddCCVolRiseRate(global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cCVolRiseRate_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeCCVolRiseRate(scg::IEnumerable<global::BTSPLUS.TProtoSpeedSetting> values) {
        PrepareBuilder();
        result.cCVolRiseRate_.Add(values);
        return this;
      }

      public Builder ClearCCVolRiseRate() {
        PrepareBuilder();
        result.cCVolRiseRate_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoSpeedSetting> DCVolDescendRateList {
        get { return PrepareBuilder().dCVolDescendRate_; }
      }

      public int DCVolDescendRateCount {
        get { return result.DCVolDescendRateCount; }
      }

      public global::BTSPLUS.TProtoSpeedSetting GetDCVolDescendRate(int index) {
        return result.GetDCVolDescendRate(index);
      }

      public Builder SetDCVolDescendRate(int index, global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dCVolDescendRate_[index] = value;
        return this;
      }

      public Builder SetDCVolDescendRate(int index, global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dCVolDescendRate_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDCVolDescendRate(global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dCVolDescendRate_.Add(value);
        return this;
      }

      public Builder AddDCVolDescendRate(global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dCVolDescendRate_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeDCVolDescendRate(scg::IEnumerable<global::BTSPLUS.TProtoSpeedSetting> values) {
        PrepareBuilder();
        result.dCVolDescendRate_.Add(values);
        return this;
      }

      public Builder ClearDCVolDescendRate() {
        PrepareBuilder();
        result.dCVolDescendRate_.Clear();
        return this;
      }

      public bool HasCurAbsSuperDiff {
        get { return result.hasCurAbsSuperDiff; }
      }

      public global::google.protobuf.FloatValue CurAbsSuperDiff {
        get { return result.CurAbsSuperDiff; }
        set { SetCurAbsSuperDiff(value); }
      }

      public Builder SetCurAbsSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurAbsSuperDiff = true;
        result.curAbsSuperDiff_ = value;
        return this;
      }

      public Builder SetCurAbsSuperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurAbsSuperDiff = true;
        result.curAbsSuperDiff_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurAbsSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurAbsSuperDiff &&
            result.curAbsSuperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curAbsSuperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.curAbsSuperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.curAbsSuperDiff_ = value;
        }
        result.hasCurAbsSuperDiff = true;
        return this;
      }

      public Builder ClearCurAbsSuperDiff() {
        PrepareBuilder();
        result.hasCurAbsSuperDiff = false;
        result.curAbsSuperDiff_ = null;
        return this;
      }

      public bool HasCurPerSuperDiff {
        get { return result.hasCurPerSuperDiff; }
      }

      public global::google.protobuf.FloatValue CurPerSuperDiff {
        get { return result.CurPerSuperDiff; }
        set { SetCurPerSuperDiff(value); }
      }

      public Builder SetCurPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurPerSuperDiff = true;
        result.curPerSuperDiff_ = value;
        return this;
      }

      public Builder SetCurPerSuperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurPerSuperDiff = true;
        result.curPerSuperDiff_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurPerSuperDiff &&
            result.curPerSuperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curPerSuperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.curPerSuperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.curPerSuperDiff_ = value;
        }
        result.hasCurPerSuperDiff = true;
        return this;
      }

      public Builder ClearCurPerSuperDiff() {
        PrepareBuilder();
        result.hasCurPerSuperDiff = false;
        result.curPerSuperDiff_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoBiasDeviate> VolViasDeviateList {
        get { return PrepareBuilder().volViasDeviate_; }
      }

      public int VolViasDeviateCount {
        get { return result.VolViasDeviateCount; }
      }

      public global::BTSPLUS.TProtoBiasDeviate GetVolViasDeviate(int index) {
        return result.GetVolViasDeviate(index);
      }

      public Builder SetVolViasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.volViasDeviate_[index] = value;
        return this;
      }

      public Builder SetVolViasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.volViasDeviate_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddVolViasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.volViasDeviate_.Add(value);
        return this;
      }

      public Builder AddVolViasDeviate(global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.volViasDeviate_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeVolViasDeviate(scg::IEnumerable<global::BTSPLUS.TProtoBiasDeviate> values) {
        PrepareBuilder();
        result.volViasDeviate_.Add(values);
        return this;
      }

      public Builder ClearVolViasDeviate() {
        PrepareBuilder();
        result.volViasDeviate_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolDescendErrorCountList {
        get { return PrepareBuilder().volDescendErrorCount_; }
      }

      public int VolDescendErrorCountCount {
        get { return result.VolDescendErrorCountCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetVolDescendErrorCount(int index) {
        return result.GetVolDescendErrorCount(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVolDescendErrorCount(int index, uint value) {
        PrepareBuilder();
        result.volDescendErrorCount_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddVolDescendErrorCount(uint value) {
        PrepareBuilder();
        result.volDescendErrorCount_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolDescendErrorCount(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volDescendErrorCount_.Add(values);
        return this;
      }

      public Builder ClearVolDescendErrorCount() {
        PrepareBuilder();
        result.volDescendErrorCount_.Clear();
        return this;
      }

      public bool HasVolAbsSupperDiff {
        get { return result.hasVolAbsSupperDiff; }
      }

      public global::google.protobuf.FloatValue VolAbsSupperDiff {
        get { return result.VolAbsSupperDiff; }
        set { SetVolAbsSupperDiff(value); }
      }

      public Builder SetVolAbsSupperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolAbsSupperDiff = true;
        result.volAbsSupperDiff_ = value;
        return this;
      }

      public Builder SetVolAbsSupperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolAbsSupperDiff = true;
        result.volAbsSupperDiff_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolAbsSupperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolAbsSupperDiff &&
            result.volAbsSupperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volAbsSupperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.volAbsSupperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.volAbsSupperDiff_ = value;
        }
        result.hasVolAbsSupperDiff = true;
        return this;
      }

      public Builder ClearVolAbsSupperDiff() {
        PrepareBuilder();
        result.hasVolAbsSupperDiff = false;
        result.volAbsSupperDiff_ = null;
        return this;
      }

      public bool HasVolPerSuperDiff {
        get { return result.hasVolPerSuperDiff; }
      }

      public global::google.protobuf.FloatValue VolPerSuperDiff {
        get { return result.VolPerSuperDiff; }
        set { SetVolPerSuperDiff(value); }
      }

      public Builder SetVolPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolPerSuperDiff = true;
        result.volPerSuperDiff_ = value;
        return this;
      }

      public Builder SetVolPerSuperDiff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolPerSuperDiff = true;
        result.volPerSuperDiff_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolPerSuperDiff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolPerSuperDiff &&
            result.volPerSuperDiff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volPerSuperDiff_ = global::google.protobuf.FloatValue.CreateBuilder(result.volPerSuperDiff_).MergeFrom(value).BuildPartial();
        } else {
          result.volPerSuperDiff_ = value;
        }
        result.hasVolPerSuperDiff = true;
        return this;
      }

      public Builder ClearVolPerSuperDiff() {
        PrepareBuilder();
        result.hasVolPerSuperDiff = false;
        result.volPerSuperDiff_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoBiasDeviate> CurBiasDeviateList {
        get { return PrepareBuilder().curBiasDeviate_; }
      }

      public int CurBiasDeviateCount {
        get { return result.CurBiasDeviateCount; }
      }

      public global::BTSPLUS.TProtoBiasDeviate GetCurBiasDeviate(int index) {
        return result.GetCurBiasDeviate(index);
      }

      public Builder SetCurBiasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.curBiasDeviate_[index] = value;
        return this;
      }

      public Builder SetCurBiasDeviate(int index, global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.curBiasDeviate_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddCurBiasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.curBiasDeviate_.Add(value);
        return this;
      }

      public Builder AddCurBiasDeviate(global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.curBiasDeviate_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeCurBiasDeviate(scg::IEnumerable<global::BTSPLUS.TProtoBiasDeviate> values) {
        PrepareBuilder();
        result.curBiasDeviate_.Add(values);
        return this;
      }

      public Builder ClearCurBiasDeviate() {
        PrepareBuilder();
        result.curBiasDeviate_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> CurRiseErrorCountList {
        get { return PrepareBuilder().curRiseErrorCount_; }
      }

      public int CurRiseErrorCountCount {
        get { return result.CurRiseErrorCountCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetCurRiseErrorCount(int index) {
        return result.GetCurRiseErrorCount(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCurRiseErrorCount(int index, uint value) {
        PrepareBuilder();
        result.curRiseErrorCount_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddCurRiseErrorCount(uint value) {
        PrepareBuilder();
        result.curRiseErrorCount_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeCurRiseErrorCount(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.curRiseErrorCount_.Add(values);
        return this;
      }

      public Builder ClearCurRiseErrorCount() {
        PrepareBuilder();
        result.curRiseErrorCount_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolRiseErrorCountList {
        get { return PrepareBuilder().volRiseErrorCount_; }
      }

      public int VolRiseErrorCountCount {
        get { return result.VolRiseErrorCountCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetVolRiseErrorCount(int index) {
        return result.GetVolRiseErrorCount(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVolRiseErrorCount(int index, uint value) {
        PrepareBuilder();
        result.volRiseErrorCount_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddVolRiseErrorCount(uint value) {
        PrepareBuilder();
        result.volRiseErrorCount_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolRiseErrorCount(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volRiseErrorCount_.Add(values);
        return this;
      }

      public Builder ClearVolRiseErrorCount() {
        PrepareBuilder();
        result.volRiseErrorCount_.Clear();
        return this;
      }

      public bool HasVolJumpValue {
        get { return result.hasVolJumpValue; }
      }

      public global::google.protobuf.FloatValue VolJumpValue {
        get { return result.VolJumpValue; }
        set { SetVolJumpValue(value); }
      }

      public Builder SetVolJumpValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolJumpValue = true;
        result.volJumpValue_ = value;
        return this;
      }

      public Builder SetVolJumpValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolJumpValue = true;
        result.volJumpValue_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolJumpValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolJumpValue &&
            result.volJumpValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volJumpValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.volJumpValue_).MergeFrom(value).BuildPartial();
        } else {
          result.volJumpValue_ = value;
        }
        result.hasVolJumpValue = true;
        return this;
      }

      public Builder ClearVolJumpValue() {
        PrepareBuilder();
        result.hasVolJumpValue = false;
        result.volJumpValue_ = null;
        return this;
      }

      public bool HasPowerVolUpper {
        get { return result.hasPowerVolUpper; }
      }

      public global::google.protobuf.FloatValue PowerVolUpper {
        get { return result.PowerVolUpper; }
        set { SetPowerVolUpper(value); }
      }

      public Builder SetPowerVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerVolUpper = true;
        result.powerVolUpper_ = value;
        return this;
      }

      public Builder SetPowerVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerVolUpper = true;
        result.powerVolUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergePowerVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerVolUpper &&
            result.powerVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powerVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.powerVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.powerVolUpper_ = value;
        }
        result.hasPowerVolUpper = true;
        return this;
      }

      public Builder ClearPowerVolUpper() {
        PrepareBuilder();
        result.hasPowerVolUpper = false;
        result.powerVolUpper_ = null;
        return this;
      }

      public bool HasPowerVolLower {
        get { return result.hasPowerVolLower; }
      }

      public global::google.protobuf.FloatValue PowerVolLower {
        get { return result.PowerVolLower; }
        set { SetPowerVolLower(value); }
      }

      public Builder SetPowerVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerVolLower = true;
        result.powerVolLower_ = value;
        return this;
      }

      public Builder SetPowerVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerVolLower = true;
        result.powerVolLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergePowerVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerVolLower &&
            result.powerVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powerVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.powerVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.powerVolLower_ = value;
        }
        result.hasPowerVolLower = true;
        return this;
      }

      public Builder ClearPowerVolLower() {
        PrepareBuilder();
        result.hasPowerVolLower = false;
        result.powerVolLower_ = null;
        return this;
      }

      public bool HasCapMult {
        get { return result.hasCapMult; }
      }

      public global::google.protobuf.DoubleValue CapMult {
        get { return result.CapMult; }
        set { SetCapMult(value); }
      }

      public Builder SetCapMult(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapMult = true;
        result.capMult_ = value;
        return this;
      }

      public Builder SetCapMult(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapMult = true;
        result.capMult_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCapMult(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapMult &&
            result.capMult_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capMult_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capMult_).MergeFrom(value).BuildPartial();
        } else {
          result.capMult_ = value;
        }
        result.hasCapMult = true;
        return this;
      }

      public Builder ClearCapMult() {
        PrepareBuilder();
        result.hasCapMult = false;
        result.capMult_ = null;
        return this;
      }

      public bool HasVolInspect {
        get { return result.hasVolInspect; }
      }

      public global::google.protobuf.FloatValue VolInspect {
        get { return result.VolInspect; }
        set { SetVolInspect(value); }
      }

      public Builder SetVolInspect(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolInspect = true;
        result.volInspect_ = value;
        return this;
      }

      public Builder SetVolInspect(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolInspect = true;
        result.volInspect_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolInspect(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolInspect &&
            result.volInspect_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volInspect_ = global::google.protobuf.FloatValue.CreateBuilder(result.volInspect_).MergeFrom(value).BuildPartial();
        } else {
          result.volInspect_ = value;
        }
        result.hasVolInspect = true;
        return this;
      }

      public Builder ClearVolInspect() {
        PrepareBuilder();
        result.hasVolInspect = false;
        result.volInspect_ = null;
        return this;
      }

      public bool HasCapMultUpper {
        get { return result.hasCapMultUpper; }
      }

      public global::google.protobuf.DoubleValue CapMultUpper {
        get { return result.CapMultUpper; }
        set { SetCapMultUpper(value); }
      }

      public Builder SetCapMultUpper(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapMultUpper = true;
        result.capMultUpper_ = value;
        return this;
      }

      public Builder SetCapMultUpper(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapMultUpper = true;
        result.capMultUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCapMultUpper(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapMultUpper &&
            result.capMultUpper_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capMultUpper_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capMultUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.capMultUpper_ = value;
        }
        result.hasCapMultUpper = true;
        return this;
      }

      public Builder ClearCapMultUpper() {
        PrepareBuilder();
        result.hasCapMultUpper = false;
        result.capMultUpper_ = null;
        return this;
      }

      public bool HasCapMultLower {
        get { return result.hasCapMultLower; }
      }

      public global::google.protobuf.DoubleValue CapMultLower {
        get { return result.CapMultLower; }
        set { SetCapMultLower(value); }
      }

      public Builder SetCapMultLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapMultLower = true;
        result.capMultLower_ = value;
        return this;
      }

      public Builder SetCapMultLower(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapMultLower = true;
        result.capMultLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCapMultLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapMultLower &&
            result.capMultLower_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capMultLower_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capMultLower_).MergeFrom(value).BuildPartial();
        } else {
          result.capMultLower_ = value;
        }
        result.hasCapMultLower = true;
        return this;
      }

      public Builder ClearCapMultLower() {
        PrepareBuilder();
        result.hasCapMultLower = false;
        result.capMultLower_ = null;
        return this;
      }

      public bool HasCurSuperDiffCCCVC {
        get { return result.hasCurSuperDiffCCCVC; }
      }

      public global::google.protobuf.FloatValue CurSuperDiffCCCVC {
        get { return result.CurSuperDiffCCCVC; }
        set { SetCurSuperDiffCCCVC(value); }
      }

      public Builder SetCurSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurSuperDiffCCCVC = true;
        result.curSuperDiffCCCVC_ = value;
        return this;
      }

      public Builder SetCurSuperDiffCCCVC(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurSuperDiffCCCVC = true;
        result.curSuperDiffCCCVC_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurSuperDiffCCCVC &&
            result.curSuperDiffCCCVC_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curSuperDiffCCCVC_ = global::google.protobuf.FloatValue.CreateBuilder(result.curSuperDiffCCCVC_).MergeFrom(value).BuildPartial();
        } else {
          result.curSuperDiffCCCVC_ = value;
        }
        result.hasCurSuperDiffCCCVC = true;
        return this;
      }

      public Builder ClearCurSuperDiffCCCVC() {
        PrepareBuilder();
        result.hasCurSuperDiffCCCVC = false;
        result.curSuperDiffCCCVC_ = null;
        return this;
      }

      public bool HasVolSuperDiffCCCVC {
        get { return result.hasVolSuperDiffCCCVC; }
      }

      public global::google.protobuf.FloatValue VolSuperDiffCCCVC {
        get { return result.VolSuperDiffCCCVC; }
        set { SetVolSuperDiffCCCVC(value); }
      }

      public Builder SetVolSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolSuperDiffCCCVC = true;
        result.volSuperDiffCCCVC_ = value;
        return this;
      }

      public Builder SetVolSuperDiffCCCVC(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolSuperDiffCCCVC = true;
        result.volSuperDiffCCCVC_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolSuperDiffCCCVC(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolSuperDiffCCCVC &&
            result.volSuperDiffCCCVC_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volSuperDiffCCCVC_ = global::google.protobuf.FloatValue.CreateBuilder(result.volSuperDiffCCCVC_).MergeFrom(value).BuildPartial();
        } else {
          result.volSuperDiffCCCVC_ = value;
        }
        result.hasVolSuperDiffCCCVC = true;
        return this;
      }

      public Builder ClearVolSuperDiffCCCVC() {
        PrepareBuilder();
        result.hasVolSuperDiffCCCVC = false;
        result.volSuperDiffCCCVC_ = null;
        return this;
      }

      public bool HasVolChangeSud {
        get { return result.hasVolChangeSud; }
      }

      public global::google.protobuf.FloatValue VolChangeSud {
        get { return result.VolChangeSud; }
        set { SetVolChangeSud(value); }
      }

      public Builder SetVolChangeSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolChangeSud = true;
        result.volChangeSud_ = value;
        return this;
      }

      public Builder SetVolChangeSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolChangeSud = true;
        result.volChangeSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolChangeSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolChangeSud &&
            result.volChangeSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volChangeSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.volChangeSud_).MergeFrom(value).BuildPartial();
        } else {
          result.volChangeSud_ = value;
        }
        result.hasVolChangeSud = true;
        return this;
      }

      public Builder ClearVolChangeSud() {
        PrepareBuilder();
        result.hasVolChangeSud = false;
        result.volChangeSud_ = null;
        return this;
      }

      public bool HasHasVolChangeOpen {
        get { return result.hasHasVolChangeOpen; }
      }

      public global::google.protobuf.BoolValue HasVolChangeOpen {
        get { return result.HasVolChangeOpen; }
        set { SetHasVolChangeOpen(value); }
      }

      public Builder SetHasVolChangeOpen(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHasVolChangeOpen = true;
        result.hasVolChangeOpen_ = value;
        return this;
      }

      public Builder SetHasVolChangeOpen(global::google.protobuf.BoolValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHasVolChangeOpen = true;
        result.hasVolChangeOpen_ = builderForValue.Build();
        return this;
      }

      public Builder MergeHasVolChangeOpen(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHasVolChangeOpen &&
            result.hasVolChangeOpen_ != global::google.protobuf.BoolValue.DefaultInstance) {
            result.hasVolChangeOpen_ = global::google.protobuf.BoolValue.CreateBuilder(result.hasVolChangeOpen_).MergeFrom(value).BuildPartial();
        } else {
          result.hasVolChangeOpen_ = value;
        }
        result.hasHasVolChangeOpen = true;
        return this;
      }

      public Builder ClearHasVolChangeOpen() {
        PrepareBuilder();
        result.hasHasVolChangeOpen = false;
        result.hasVolChangeOpen_ = null;
        return this;
      }

      public bool HasMultTemp {
        get { return result.hasMultTemp; }
      }

      public global::BTSPLUS.TProtoMultTemp MultTemp {
        get { return result.MultTemp; }
        set { SetMultTemp(value); }
      }

      public Builder SetMultTemp(global::BTSPLUS.TProtoMultTemp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultTemp = true;
        result.multTemp_ = value;
        return this;
      }

      public Builder SetMultTemp(global::BTSPLUS.TProtoMultTemp.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultTemp = true;
        result.multTemp_ = builderForValue.Build();
        return this;
      }

      public Builder MergeMultTemp(global::BTSPLUS.TProtoMultTemp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultTemp &&
            result.multTemp_ != global::BTSPLUS.TProtoMultTemp.DefaultInstance) {
            result.multTemp_ = global::BTSPLUS.TProtoMultTemp.CreateBuilder(result.multTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.multTemp_ = value;
        }
        result.hasMultTemp = true;
        return this;
      }

      public Builder ClearMultTemp() {
        PrepareBuilder();
        result.hasMultTemp = false;
        result.multTemp_ = null;
        return this;
      }

      public bool HasStepDelayTime {
        get { return result.hasStepDelayTime; }
      }

      public global::google.protobuf.UInt32Value StepDelayTime {
        get { return result.StepDelayTime; }
        set { SetStepDelayTime(value); }
      }

      public Builder SetStepDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepDelayTime = true;
        result.stepDelayTime_ = value;
        return this;
      }

      public Builder SetStepDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepDelayTime = true;
        result.stepDelayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStepDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepDelayTime &&
            result.stepDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.stepDelayTime_ = value;
        }
        result.hasStepDelayTime = true;
        return this;
      }

      public Builder ClearStepDelayTime() {
        PrepareBuilder();
        result.hasStepDelayTime = false;
        result.stepDelayTime_ = null;
        return this;
      }

      public bool HasResumeDelayTime {
        get { return result.hasResumeDelayTime; }
      }

      public global::google.protobuf.UInt32Value ResumeDelayTime {
        get { return result.ResumeDelayTime; }
        set { SetResumeDelayTime(value); }
      }

      public Builder SetResumeDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResumeDelayTime = true;
        result.resumeDelayTime_ = value;
        return this;
      }

      public Builder SetResumeDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasResumeDelayTime = true;
        result.resumeDelayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeResumeDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasResumeDelayTime &&
            result.resumeDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.resumeDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.resumeDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.resumeDelayTime_ = value;
        }
        result.hasResumeDelayTime = true;
        return this;
      }

      public Builder ClearResumeDelayTime() {
        PrepareBuilder();
        result.hasResumeDelayTime = false;
        result.resumeDelayTime_ = null;
        return this;
      }

      public bool HasAuxTempUpper {
        get { return result.hasAuxTempUpper; }
      }

      public global::google.protobuf.FloatValue AuxTempUpper {
        get { return result.AuxTempUpper; }
        set { SetAuxTempUpper(value); }
      }

      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = value;
        return this;
      }

      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempUpper &&
            result.auxTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempUpper_ = value;
        }
        result.hasAuxTempUpper = true;
        return this;
      }

      public Builder ClearAuxTempUpper() {
        PrepareBuilder();
        result.hasAuxTempUpper = false;
        result.auxTempUpper_ = null;
        return this;
      }

      public bool HasAuxTempLower {
        get { return result.hasAuxTempLower; }
      }

      public global::google.protobuf.FloatValue AuxTempLower {
        get { return result.AuxTempLower; }
        set { SetAuxTempLower(value); }
      }

      public Builder SetAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = value;
        return this;
      }

      public Builder SetAuxTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempLower &&
            result.auxTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempLower_ = value;
        }
        result.hasAuxTempLower = true;
        return this;
      }

      public Builder ClearAuxTempLower() {
        PrepareBuilder();
        result.hasAuxTempLower = false;
        result.auxTempLower_ = null;
        return this;
      }

      public bool HasAuxVolUpper {
        get { return result.hasAuxVolUpper; }
      }

      public global::google.protobuf.FloatValue AuxVolUpper {
        get { return result.AuxVolUpper; }
        set { SetAuxVolUpper(value); }
      }

      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = value;
        return this;
      }

      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolUpper &&
            result.auxVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolUpper_ = value;
        }
        result.hasAuxVolUpper = true;
        return this;
      }

      public Builder ClearAuxVolUpper() {
        PrepareBuilder();
        result.hasAuxVolUpper = false;
        result.auxVolUpper_ = null;
        return this;
      }

      public bool HasAuxVolLower {
        get { return result.hasAuxVolLower; }
      }

      public global::google.protobuf.FloatValue AuxVolLower {
        get { return result.AuxVolLower; }
        set { SetAuxVolLower(value); }
      }

      public Builder SetAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = value;
        return this;
      }

      public Builder SetAuxVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolLower &&
            result.auxVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolLower_ = value;
        }
        result.hasAuxVolLower = true;
        return this;
      }

      public Builder ClearAuxVolLower() {
        PrepareBuilder();
        result.hasAuxVolLower = false;
        result.auxVolLower_ = null;
        return this;
      }

      public bool HasAuxPressUpper {
        get { return result.hasAuxPressUpper; }
      }

      public global::google.protobuf.FloatValue AuxPressUpper {
        get { return result.AuxPressUpper; }
        set { SetAuxPressUpper(value); }
      }

      public Builder SetAuxPressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxPressUpper = true;
        result.auxPressUpper_ = value;
        return this;
      }

      public Builder SetAuxPressUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxPressUpper = true;
        result.auxPressUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxPressUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxPressUpper &&
            result.auxPressUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxPressUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxPressUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxPressUpper_ = value;
        }
        result.hasAuxPressUpper = true;
        return this;
      }

      public Builder ClearAuxPressUpper() {
        PrepareBuilder();
        result.hasAuxPressUpper = false;
        result.auxPressUpper_ = null;
        return this;
      }

      public bool HasAuxPressLower {
        get { return result.hasAuxPressLower; }
      }

      public global::google.protobuf.FloatValue AuxPressLower {
        get { return result.AuxPressLower; }
        set { SetAuxPressLower(value); }
      }

      public Builder SetAuxPressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxPressLower = true;
        result.auxPressLower_ = value;
        return this;
      }

      public Builder SetAuxPressLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxPressLower = true;
        result.auxPressLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxPressLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxPressLower &&
            result.auxPressLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxPressLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxPressLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxPressLower_ = value;
        }
        result.hasAuxPressLower = true;
        return this;
      }

      public Builder ClearAuxPressLower() {
        PrepareBuilder();
        result.hasAuxPressLower = false;
        result.auxPressLower_ = null;
        return this;
      }

      public bool HasAuxMaxMinVol {
        get { return result.hasAuxMaxMinVol; }
      }

      public global::google.protobuf.FloatValue AuxMaxMinVol {
        get { return result.AuxMaxMinVol; }
        set { SetAuxMaxMinVol(value); }
      }

      public Builder SetAuxMaxMinVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxMaxMinVol = true;
        result.auxMaxMinVol_ = value;
        return this;
      }

      public Builder SetAuxMaxMinVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxMaxMinVol = true;
        result.auxMaxMinVol_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxMaxMinVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxMaxMinVol &&
            result.auxMaxMinVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxMaxMinVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxMaxMinVol_).MergeFrom(value).BuildPartial();
        } else {
          result.auxMaxMinVol_ = value;
        }
        result.hasAuxMaxMinVol = true;
        return this;
      }

      public Builder ClearAuxMaxMinVol() {
        PrepareBuilder();
        result.hasAuxMaxMinVol = false;
        result.auxMaxMinVol_ = null;
        return this;
      }

      public bool HasMainAuxDelayTime {
        get { return result.hasMainAuxDelayTime; }
      }

      public global::google.protobuf.UInt32Value MainAuxDelayTime {
        get { return result.MainAuxDelayTime; }
        set { SetMainAuxDelayTime(value); }
      }

      public Builder SetMainAuxDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainAuxDelayTime = true;
        result.mainAuxDelayTime_ = value;
        return this;
      }

      public Builder SetMainAuxDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainAuxDelayTime = true;
        result.mainAuxDelayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeMainAuxDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainAuxDelayTime &&
            result.mainAuxDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.mainAuxDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.mainAuxDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.mainAuxDelayTime_ = value;
        }
        result.hasMainAuxDelayTime = true;
        return this;
      }

      public Builder ClearMainAuxDelayTime() {
        PrepareBuilder();
        result.hasMainAuxDelayTime = false;
        result.mainAuxDelayTime_ = null;
        return this;
      }

      public bool HasAuxTempRiseSud {
        get { return result.hasAuxTempRiseSud; }
      }

      public global::google.protobuf.FloatValue AuxTempRiseSud {
        get { return result.AuxTempRiseSud; }
        set { SetAuxTempRiseSud(value); }
      }

      public Builder SetAuxTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempRiseSud = true;
        result.auxTempRiseSud_ = value;
        return this;
      }

      public Builder SetAuxTempRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempRiseSud = true;
        result.auxTempRiseSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempRiseSud &&
            result.auxTempRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempRiseSud_ = value;
        }
        result.hasAuxTempRiseSud = true;
        return this;
      }

      public Builder ClearAuxTempRiseSud() {
        PrepareBuilder();
        result.hasAuxTempRiseSud = false;
        result.auxTempRiseSud_ = null;
        return this;
      }

      public bool HasVacuumLeakRate {
        get { return result.hasVacuumLeakRate; }
      }

      public global::google.protobuf.FloatValue VacuumLeakRate {
        get { return result.VacuumLeakRate; }
        set { SetVacuumLeakRate(value); }
      }

      public Builder SetVacuumLeakRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVacuumLeakRate = true;
        result.vacuumLeakRate_ = value;
        return this;
      }

      public Builder SetVacuumLeakRate(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVacuumLeakRate = true;
        result.vacuumLeakRate_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVacuumLeakRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVacuumLeakRate &&
            result.vacuumLeakRate_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.vacuumLeakRate_ = global::google.protobuf.FloatValue.CreateBuilder(result.vacuumLeakRate_).MergeFrom(value).BuildPartial();
        } else {
          result.vacuumLeakRate_ = value;
        }
        result.hasVacuumLeakRate = true;
        return this;
      }

      public Builder ClearVacuumLeakRate() {
        PrepareBuilder();
        result.hasVacuumLeakRate = false;
        result.vacuumLeakRate_ = null;
        return this;
      }

      public bool HasVacuumLeakRateTime {
        get { return result.hasVacuumLeakRateTime; }
      }

      public global::google.protobuf.UInt32Value VacuumLeakRateTime {
        get { return result.VacuumLeakRateTime; }
        set { SetVacuumLeakRateTime(value); }
      }

      public Builder SetVacuumLeakRateTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVacuumLeakRateTime = true;
        result.vacuumLeakRateTime_ = value;
        return this;
      }

      public Builder SetVacuumLeakRateTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVacuumLeakRateTime = true;
        result.vacuumLeakRateTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVacuumLeakRateTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVacuumLeakRateTime &&
            result.vacuumLeakRateTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.vacuumLeakRateTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.vacuumLeakRateTime_).MergeFrom(value).BuildPartial();
        } else {
          result.vacuumLeakRateTime_ = value;
        }
        result.hasVacuumLeakRateTime = true;
        return this;
      }

      public Builder ClearVacuumLeakRateTime() {
        PrepareBuilder();
        result.hasVacuumLeakRateTime = false;
        result.vacuumLeakRateTime_ = null;
        return this;
      }

      public bool HasVacuumValue {
        get { return result.hasVacuumValue; }
      }

      public global::google.protobuf.FloatValue VacuumValue {
        get { return result.VacuumValue; }
        set { SetVacuumValue(value); }
      }

      public Builder SetVacuumValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVacuumValue = true;
        result.vacuumValue_ = value;
        return this;
      }

      public Builder SetVacuumValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVacuumValue = true;
        result.vacuumValue_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVacuumValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVacuumValue &&
            result.vacuumValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.vacuumValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.vacuumValue_).MergeFrom(value).BuildPartial();
        } else {
          result.vacuumValue_ = value;
        }
        result.hasVacuumValue = true;
        return this;
      }

      public Builder ClearVacuumValue() {
        PrepareBuilder();
        result.hasVacuumValue = false;
        result.vacuumValue_ = null;
        return this;
      }

      public bool HasVacuumTime {
        get { return result.hasVacuumTime; }
      }

      public global::google.protobuf.FloatValue VacuumTime {
        get { return result.VacuumTime; }
        set { SetVacuumTime(value); }
      }

      public Builder SetVacuumTime(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVacuumTime = true;
        result.vacuumTime_ = value;
        return this;
      }

      public Builder SetVacuumTime(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVacuumTime = true;
        result.vacuumTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVacuumTime(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVacuumTime &&
            result.vacuumTime_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.vacuumTime_ = global::google.protobuf.FloatValue.CreateBuilder(result.vacuumTime_).MergeFrom(value).BuildPartial();
        } else {
          result.vacuumTime_ = value;
        }
        result.hasVacuumTime = true;
        return this;
      }

      public Builder ClearVacuumTime() {
        PrepareBuilder();
        result.hasVacuumTime = false;
        result.vacuumTime_ = null;
        return this;
      }

      public bool HasReleaseValue {
        get { return result.hasReleaseValue; }
      }

      public global::google.protobuf.FloatValue ReleaseValue {
        get { return result.ReleaseValue; }
        set { SetReleaseValue(value); }
      }

      public Builder SetReleaseValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReleaseValue = true;
        result.releaseValue_ = value;
        return this;
      }

      public Builder SetReleaseValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReleaseValue = true;
        result.releaseValue_ = builderForValue.Build();
        return this;
      }

      public Builder MergeReleaseValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReleaseValue &&
            result.releaseValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.releaseValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.releaseValue_).MergeFrom(value).BuildPartial();
        } else {
          result.releaseValue_ = value;
        }
        result.hasReleaseValue = true;
        return this;
      }

      public Builder ClearReleaseValue() {
        PrepareBuilder();
        result.hasReleaseValue = false;
        result.releaseValue_ = null;
        return this;
      }

      public bool HasReleaseTime {
        get { return result.hasReleaseTime; }
      }

      public global::google.protobuf.UInt32Value ReleaseTime {
        get { return result.ReleaseTime; }
        set { SetReleaseTime(value); }
      }

      public Builder SetReleaseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReleaseTime = true;
        result.releaseTime_ = value;
        return this;
      }

      public Builder SetReleaseTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReleaseTime = true;
        result.releaseTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeReleaseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReleaseTime &&
            result.releaseTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.releaseTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.releaseTime_).MergeFrom(value).BuildPartial();
        } else {
          result.releaseTime_ = value;
        }
        result.hasReleaseTime = true;
        return this;
      }

      public Builder ClearReleaseTime() {
        PrepareBuilder();
        result.hasReleaseTime = false;
        result.releaseTime_ = null;
        return this;
      }

      public bool HasHoldAirDelayTime {
        get { return result.hasHoldAirDelayTime; }
      }

      public global::google.protobuf.UInt32Value HoldAirDelayTime {
        get { return result.HoldAirDelayTime; }
        set { SetHoldAirDelayTime(value); }
      }

      public Builder SetHoldAirDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHoldAirDelayTime = true;
        result.holdAirDelayTime_ = value;
        return this;
      }

      public Builder SetHoldAirDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHoldAirDelayTime = true;
        result.holdAirDelayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeHoldAirDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHoldAirDelayTime &&
            result.holdAirDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.holdAirDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.holdAirDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.holdAirDelayTime_ = value;
        }
        result.hasHoldAirDelayTime = true;
        return this;
      }

      public Builder ClearHoldAirDelayTime() {
        PrepareBuilder();
        result.hasHoldAirDelayTime = false;
        result.holdAirDelayTime_ = null;
        return this;
      }

      public bool HasSteadyPressTime {
        get { return result.hasSteadyPressTime; }
      }

      public global::google.protobuf.UInt32Value SteadyPressTime {
        get { return result.SteadyPressTime; }
        set { SetSteadyPressTime(value); }
      }

      public Builder SetSteadyPressTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSteadyPressTime = true;
        result.steadyPressTime_ = value;
        return this;
      }

      public Builder SetSteadyPressTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSteadyPressTime = true;
        result.steadyPressTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSteadyPressTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSteadyPressTime &&
            result.steadyPressTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.steadyPressTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.steadyPressTime_).MergeFrom(value).BuildPartial();
        } else {
          result.steadyPressTime_ = value;
        }
        result.hasSteadyPressTime = true;
        return this;
      }

      public Builder ClearSteadyPressTime() {
        PrepareBuilder();
        result.hasSteadyPressTime = false;
        result.steadyPressTime_ = null;
        return this;
      }

      public pbc::IPopsicleList<float> LeadTempUpperList {
        get { return PrepareBuilder().leadTempUpper_; }
      }

      public int LeadTempUpperCount {
        get { return result.LeadTempUpperCount; }
      }

      public float GetLeadTempUpper(int index) {
        return result.GetLeadTempUpper(index);
      }

      public Builder SetLeadTempUpper(int index, float value) {
        PrepareBuilder();
        result.leadTempUpper_[index] = value;
        return this;
      }

      public Builder AddLeadTempUpper(float value) {
        PrepareBuilder();
        result.leadTempUpper_.Add(value);
        return this;
      }

      public Builder AddRangeLeadTempUpper(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.leadTempUpper_.Add(values);
        return this;
      }

      public Builder ClearLeadTempUpper() {
        PrepareBuilder();
        result.leadTempUpper_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> LeadTempLowerList {
        get { return PrepareBuilder().leadTempLower_; }
      }

      public int LeadTempLowerCount {
        get { return result.LeadTempLowerCount; }
      }

      public float GetLeadTempLower(int index) {
        return result.GetLeadTempLower(index);
      }

      public Builder SetLeadTempLower(int index, float value) {
        PrepareBuilder();
        result.leadTempLower_[index] = value;
        return this;
      }

      public Builder AddLeadTempLower(float value) {
        PrepareBuilder();
        result.leadTempLower_.Add(value);
        return this;
      }

      public Builder AddRangeLeadTempLower(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.leadTempLower_.Add(values);
        return this;
      }

      public Builder ClearLeadTempLower() {
        PrepareBuilder();
        result.leadTempLower_.Clear();
        return this;
      }

      public bool HasAirPressDelayTime {
        get { return result.hasAirPressDelayTime; }
      }

      public global::google.protobuf.UInt32Value AirPressDelayTime {
        get { return result.AirPressDelayTime; }
        set { SetAirPressDelayTime(value); }
      }

      public Builder SetAirPressDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPressDelayTime = true;
        result.airPressDelayTime_ = value;
        return this;
      }

      public Builder SetAirPressDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPressDelayTime = true;
        result.airPressDelayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAirPressDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPressDelayTime &&
            result.airPressDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.airPressDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.airPressDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.airPressDelayTime_ = value;
        }
        result.hasAirPressDelayTime = true;
        return this;
      }

      public Builder ClearAirPressDelayTime() {
        PrepareBuilder();
        result.hasAirPressDelayTime = false;
        result.airPressDelayTime_ = null;
        return this;
      }

      public bool HasAirPressHoldTime {
        get { return result.hasAirPressHoldTime; }
      }

      public global::google.protobuf.UInt32Value AirPressHoldTime {
        get { return result.AirPressHoldTime; }
        set { SetAirPressHoldTime(value); }
      }

      public Builder SetAirPressHoldTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAirPressHoldTime = true;
        result.airPressHoldTime_ = value;
        return this;
      }

      public Builder SetAirPressHoldTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAirPressHoldTime = true;
        result.airPressHoldTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAirPressHoldTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAirPressHoldTime &&
            result.airPressHoldTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.airPressHoldTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.airPressHoldTime_).MergeFrom(value).BuildPartial();
        } else {
          result.airPressHoldTime_ = value;
        }
        result.hasAirPressHoldTime = true;
        return this;
      }

      public Builder ClearAirPressHoldTime() {
        PrepareBuilder();
        result.hasAirPressHoldTime = false;
        result.airPressHoldTime_ = null;
        return this;
      }

      public bool HasHasVolUpperBefStart {
        get { return result.hasHasVolUpperBefStart; }
      }

      public global::google.protobuf.BoolValue HasVolUpperBefStart {
        get { return result.HasVolUpperBefStart; }
        set { SetHasVolUpperBefStart(value); }
      }

      public Builder SetHasVolUpperBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHasVolUpperBefStart = true;
        result.hasVolUpperBefStart_ = value;
        return this;
      }

      public Builder SetHasVolUpperBefStart(global::google.protobuf.BoolValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHasVolUpperBefStart = true;
        result.hasVolUpperBefStart_ = builderForValue.Build();
        return this;
      }

      public Builder MergeHasVolUpperBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHasVolUpperBefStart &&
            result.hasVolUpperBefStart_ != global::google.protobuf.BoolValue.DefaultInstance) {
            result.hasVolUpperBefStart_ = global::google.protobuf.BoolValue.CreateBuilder(result.hasVolUpperBefStart_).MergeFrom(value).BuildPartial();
        } else {
          result.hasVolUpperBefStart_ = value;
        }
        result.hasHasVolUpperBefStart = true;
        return this;
      }

      public Builder ClearHasVolUpperBefStart() {
        PrepareBuilder();
        result.hasHasVolUpperBefStart = false;
        result.hasVolUpperBefStart_ = null;
        return this;
      }

      public bool HasHasVolLowerBefStart {
        get { return result.hasHasVolLowerBefStart; }
      }

      public global::google.protobuf.BoolValue HasVolLowerBefStart {
        get { return result.HasVolLowerBefStart; }
        set { SetHasVolLowerBefStart(value); }
      }

      public Builder SetHasVolLowerBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHasVolLowerBefStart = true;
        result.hasVolLowerBefStart_ = value;
        return this;
      }

      public Builder SetHasVolLowerBefStart(global::google.protobuf.BoolValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHasVolLowerBefStart = true;
        result.hasVolLowerBefStart_ = builderForValue.Build();
        return this;
      }

      public Builder MergeHasVolLowerBefStart(global::google.protobuf.BoolValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHasVolLowerBefStart &&
            result.hasVolLowerBefStart_ != global::google.protobuf.BoolValue.DefaultInstance) {
            result.hasVolLowerBefStart_ = global::google.protobuf.BoolValue.CreateBuilder(result.hasVolLowerBefStart_).MergeFrom(value).BuildPartial();
        } else {
          result.hasVolLowerBefStart_ = value;
        }
        result.hasHasVolLowerBefStart = true;
        return this;
      }

      public Builder ClearHasVolLowerBefStart() {
        PrepareBuilder();
        result.hasHasVolLowerBefStart = false;
        result.hasVolLowerBefStart_ = null;
        return this;
      }

      public bool HasSecondVoltUpper {
        get { return result.hasSecondVoltUpper; }
      }

      public global::google.protobuf.FloatValue SecondVoltUpper {
        get { return result.SecondVoltUpper; }
        set { SetSecondVoltUpper(value); }
      }

      public Builder SetSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSecondVoltUpper = true;
        result.secondVoltUpper_ = value;
        return this;
      }

      public Builder SetSecondVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSecondVoltUpper = true;
        result.secondVoltUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSecondVoltUpper &&
            result.secondVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.secondVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.secondVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.secondVoltUpper_ = value;
        }
        result.hasSecondVoltUpper = true;
        return this;
      }

      public Builder ClearSecondVoltUpper() {
        PrepareBuilder();
        result.hasSecondVoltUpper = false;
        result.secondVoltUpper_ = null;
        return this;
      }

      public bool HasSecondVoltLower {
        get { return result.hasSecondVoltLower; }
      }

      public global::google.protobuf.FloatValue SecondVoltLower {
        get { return result.SecondVoltLower; }
        set { SetSecondVoltLower(value); }
      }

      public Builder SetSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSecondVoltLower = true;
        result.secondVoltLower_ = value;
        return this;
      }

      public Builder SetSecondVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSecondVoltLower = true;
        result.secondVoltLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSecondVoltLower &&
            result.secondVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.secondVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.secondVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.secondVoltLower_ = value;
        }
        result.hasSecondVoltLower = true;
        return this;
      }

      public Builder ClearSecondVoltLower() {
        PrepareBuilder();
        result.hasSecondVoltLower = false;
        result.secondVoltLower_ = null;
        return this;
      }

      public bool HasAuxSecondVoltUpper {
        get { return result.hasAuxSecondVoltUpper; }
      }

      public global::google.protobuf.FloatValue AuxSecondVoltUpper {
        get { return result.AuxSecondVoltUpper; }
        set { SetAuxSecondVoltUpper(value); }
      }

      public Builder SetAuxSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondVoltUpper = true;
        result.auxSecondVoltUpper_ = value;
        return this;
      }

      public Builder SetAuxSecondVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondVoltUpper = true;
        result.auxSecondVoltUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxSecondVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondVoltUpper &&
            result.auxSecondVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondVoltUpper_ = value;
        }
        result.hasAuxSecondVoltUpper = true;
        return this;
      }

      public Builder ClearAuxSecondVoltUpper() {
        PrepareBuilder();
        result.hasAuxSecondVoltUpper = false;
        result.auxSecondVoltUpper_ = null;
        return this;
      }

      public bool HasAuxSecondVoltLower {
        get { return result.hasAuxSecondVoltLower; }
      }

      public global::google.protobuf.FloatValue AuxSecondVoltLower {
        get { return result.AuxSecondVoltLower; }
        set { SetAuxSecondVoltLower(value); }
      }

      public Builder SetAuxSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondVoltLower = true;
        result.auxSecondVoltLower_ = value;
        return this;
      }

      public Builder SetAuxSecondVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondVoltLower = true;
        result.auxSecondVoltLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxSecondVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondVoltLower &&
            result.auxSecondVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondVoltLower_ = value;
        }
        result.hasAuxSecondVoltLower = true;
        return this;
      }

      public Builder ClearAuxSecondVoltLower() {
        PrepareBuilder();
        result.hasAuxSecondVoltLower = false;
        result.auxSecondVoltLower_ = null;
        return this;
      }

      public bool HasAuxSecondTempUpper {
        get { return result.hasAuxSecondTempUpper; }
      }

      public global::google.protobuf.FloatValue AuxSecondTempUpper {
        get { return result.AuxSecondTempUpper; }
        set { SetAuxSecondTempUpper(value); }
      }

      public Builder SetAuxSecondTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondTempUpper = true;
        result.auxSecondTempUpper_ = value;
        return this;
      }

      public Builder SetAuxSecondTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondTempUpper = true;
        result.auxSecondTempUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxSecondTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondTempUpper &&
            result.auxSecondTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondTempUpper_ = value;
        }
        result.hasAuxSecondTempUpper = true;
        return this;
      }

      public Builder ClearAuxSecondTempUpper() {
        PrepareBuilder();
        result.hasAuxSecondTempUpper = false;
        result.auxSecondTempUpper_ = null;
        return this;
      }

      public bool HasAuxSecondTempLower {
        get { return result.hasAuxSecondTempLower; }
      }

      public global::google.protobuf.FloatValue AuxSecondTempLower {
        get { return result.AuxSecondTempLower; }
        set { SetAuxSecondTempLower(value); }
      }

      public Builder SetAuxSecondTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxSecondTempLower = true;
        result.auxSecondTempLower_ = value;
        return this;
      }

      public Builder SetAuxSecondTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxSecondTempLower = true;
        result.auxSecondTempLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxSecondTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxSecondTempLower &&
            result.auxSecondTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxSecondTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxSecondTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxSecondTempLower_ = value;
        }
        result.hasAuxSecondTempLower = true;
        return this;
      }

      public Builder ClearAuxSecondTempLower() {
        PrepareBuilder();
        result.hasAuxSecondTempLower = false;
        result.auxSecondTempLower_ = null;
        return this;
      }

      public bool HasSecTempUnion {
        get { return result.hasSecTempUnion; }
      }

      public global::BTSPLUS.TProtoSecTempUnion SecTempUnion {
        get { return result.SecTempUnion; }
        set { SetSecTempUnion(value); }
      }

      public Builder SetSecTempUnion(global::BTSPLUS.TProtoSecTempUnion value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSecTempUnion = true;
        result.secTempUnion_ = value;
        return this;
      }

      public Builder SetSecTempUnion(global::BTSPLUS.TProtoSecTempUnion.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSecTempUnion = true;
        result.secTempUnion_ = builderForValue.Build();
        return this;
      }

      public Builder MergeSecTempUnion(global::BTSPLUS.TProtoSecTempUnion value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSecTempUnion &&
            result.secTempUnion_ != global::BTSPLUS.TProtoSecTempUnion.DefaultInstance) {
            result.secTempUnion_ = global::BTSPLUS.TProtoSecTempUnion.CreateBuilder(result.secTempUnion_).MergeFrom(value).BuildPartial();
        } else {
          result.secTempUnion_ = value;
        }
        result.hasSecTempUnion = true;
        return this;
      }

      public Builder ClearSecTempUnion() {
        PrepareBuilder();
        result.hasSecTempUnion = false;
        result.secTempUnion_ = null;
        return this;
      }

      public bool HasIdleVolRiseSud {
        get { return result.hasIdleVolRiseSud; }
      }

      public global::google.protobuf.FloatValue IdleVolRiseSud {
        get { return result.IdleVolRiseSud; }
        set { SetIdleVolRiseSud(value); }
      }

      public Builder SetIdleVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIdleVolRiseSud = true;
        result.idleVolRiseSud_ = value;
        return this;
      }

      public Builder SetIdleVolRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIdleVolRiseSud = true;
        result.idleVolRiseSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeIdleVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIdleVolRiseSud &&
            result.idleVolRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.idleVolRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.idleVolRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.idleVolRiseSud_ = value;
        }
        result.hasIdleVolRiseSud = true;
        return this;
      }

      public Builder ClearIdleVolRiseSud() {
        PrepareBuilder();
        result.hasIdleVolRiseSud = false;
        result.idleVolRiseSud_ = null;
        return this;
      }

      public bool HasIdleVolDesendSud {
        get { return result.hasIdleVolDesendSud; }
      }

      public global::google.protobuf.FloatValue IdleVolDesendSud {
        get { return result.IdleVolDesendSud; }
        set { SetIdleVolDesendSud(value); }
      }

      public Builder SetIdleVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIdleVolDesendSud = true;
        result.idleVolDesendSud_ = value;
        return this;
      }

      public Builder SetIdleVolDesendSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIdleVolDesendSud = true;
        result.idleVolDesendSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeIdleVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIdleVolDesendSud &&
            result.idleVolDesendSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.idleVolDesendSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.idleVolDesendSud_).MergeFrom(value).BuildPartial();
        } else {
          result.idleVolDesendSud_ = value;
        }
        result.hasIdleVolDesendSud = true;
        return this;
      }

      public Builder ClearIdleVolDesendSud() {
        PrepareBuilder();
        result.hasIdleVolDesendSud = false;
        result.idleVolDesendSud_ = null;
        return this;
      }

      public bool HasRestVolRiseSud {
        get { return result.hasRestVolRiseSud; }
      }

      public global::google.protobuf.FloatValue RestVolRiseSud {
        get { return result.RestVolRiseSud; }
        set { SetRestVolRiseSud(value); }
      }

      public Builder SetRestVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRestVolRiseSud = true;
        result.restVolRiseSud_ = value;
        return this;
      }

      public Builder SetRestVolRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRestVolRiseSud = true;
        result.restVolRiseSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeRestVolRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRestVolRiseSud &&
            result.restVolRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.restVolRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.restVolRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.restVolRiseSud_ = value;
        }
        result.hasRestVolRiseSud = true;
        return this;
      }

      public Builder ClearRestVolRiseSud() {
        PrepareBuilder();
        result.hasRestVolRiseSud = false;
        result.restVolRiseSud_ = null;
        return this;
      }

      public bool HasRestVolDesendSud {
        get { return result.hasRestVolDesendSud; }
      }

      public global::google.protobuf.FloatValue RestVolDesendSud {
        get { return result.RestVolDesendSud; }
        set { SetRestVolDesendSud(value); }
      }

      public Builder SetRestVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRestVolDesendSud = true;
        result.restVolDesendSud_ = value;
        return this;
      }

      public Builder SetRestVolDesendSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRestVolDesendSud = true;
        result.restVolDesendSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeRestVolDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRestVolDesendSud &&
            result.restVolDesendSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.restVolDesendSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.restVolDesendSud_).MergeFrom(value).BuildPartial();
        } else {
          result.restVolDesendSud_ = value;
        }
        result.hasRestVolDesendSud = true;
        return this;
      }

      public Builder ClearRestVolDesendSud() {
        PrepareBuilder();
        result.hasRestVolDesendSud = false;
        result.restVolDesendSud_ = null;
        return this;
      }

      public bool HasRestVolSudTime {
        get { return result.hasRestVolSudTime; }
      }

      public global::google.protobuf.UInt32Value RestVolSudTime {
        get { return result.RestVolSudTime; }
        set { SetRestVolSudTime(value); }
      }

      public Builder SetRestVolSudTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRestVolSudTime = true;
        result.restVolSudTime_ = value;
        return this;
      }

      public Builder SetRestVolSudTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRestVolSudTime = true;
        result.restVolSudTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeRestVolSudTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRestVolSudTime &&
            result.restVolSudTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.restVolSudTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.restVolSudTime_).MergeFrom(value).BuildPartial();
        } else {
          result.restVolSudTime_ = value;
        }
        result.hasRestVolSudTime = true;
        return this;
      }

      public Builder ClearRestVolSudTime() {
        PrepareBuilder();
        result.hasRestVolSudTime = false;
        result.restVolSudTime_ = null;
        return this;
      }

      public bool HasAuxIdleTempRiseSud {
        get { return result.hasAuxIdleTempRiseSud; }
      }

      public global::google.protobuf.FloatValue AuxIdleTempRiseSud {
        get { return result.AuxIdleTempRiseSud; }
        set { SetAuxIdleTempRiseSud(value); }
      }

      public Builder SetAuxIdleTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxIdleTempRiseSud = true;
        result.auxIdleTempRiseSud_ = value;
        return this;
      }

      public Builder SetAuxIdleTempRiseSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxIdleTempRiseSud = true;
        result.auxIdleTempRiseSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxIdleTempRiseSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxIdleTempRiseSud &&
            result.auxIdleTempRiseSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxIdleTempRiseSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxIdleTempRiseSud_).MergeFrom(value).BuildPartial();
        } else {
          result.auxIdleTempRiseSud_ = value;
        }
        result.hasAuxIdleTempRiseSud = true;
        return this;
      }

      public Builder ClearAuxIdleTempRiseSud() {
        PrepareBuilder();
        result.hasAuxIdleTempRiseSud = false;
        result.auxIdleTempRiseSud_ = null;
        return this;
      }

      public bool HasAuxIdleTempDesendSud {
        get { return result.hasAuxIdleTempDesendSud; }
      }

      public global::google.protobuf.FloatValue AuxIdleTempDesendSud {
        get { return result.AuxIdleTempDesendSud; }
        set { SetAuxIdleTempDesendSud(value); }
      }

      public Builder SetAuxIdleTempDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxIdleTempDesendSud = true;
        result.auxIdleTempDesendSud_ = value;
        return this;
      }

      public Builder SetAuxIdleTempDesendSud(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxIdleTempDesendSud = true;
        result.auxIdleTempDesendSud_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxIdleTempDesendSud(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxIdleTempDesendSud &&
            result.auxIdleTempDesendSud_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxIdleTempDesendSud_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxIdleTempDesendSud_).MergeFrom(value).BuildPartial();
        } else {
          result.auxIdleTempDesendSud_ = value;
        }
        result.hasAuxIdleTempDesendSud = true;
        return this;
      }

      public Builder ClearAuxIdleTempDesendSud() {
        PrepareBuilder();
        result.hasAuxIdleTempDesendSud = false;
        result.auxIdleTempDesendSud_ = null;
        return this;
      }

      public bool HasEndCapLower {
        get { return result.hasEndCapLower; }
      }

      public global::google.protobuf.DoubleValue EndCapLower {
        get { return result.EndCapLower; }
        set { SetEndCapLower(value); }
      }

      public Builder SetEndCapLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEndCapLower = true;
        result.endCapLower_ = value;
        return this;
      }

      public Builder SetEndCapLower(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEndCapLower = true;
        result.endCapLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeEndCapLower(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEndCapLower &&
            result.endCapLower_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.endCapLower_ = global::google.protobuf.DoubleValue.CreateBuilder(result.endCapLower_).MergeFrom(value).BuildPartial();
        } else {
          result.endCapLower_ = value;
        }
        result.hasEndCapLower = true;
        return this;
      }

      public Builder ClearEndCapLower() {
        PrepareBuilder();
        result.hasEndCapLower = false;
        result.endCapLower_ = null;
        return this;
      }

      public bool HasThridPartyVolUpper {
        get { return result.hasThridPartyVolUpper; }
      }

      public global::google.protobuf.FloatValue ThridPartyVolUpper {
        get { return result.ThridPartyVolUpper; }
        set { SetThridPartyVolUpper(value); }
      }

      public Builder SetThridPartyVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThridPartyVolUpper = true;
        result.thridPartyVolUpper_ = value;
        return this;
      }

      public Builder SetThridPartyVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThridPartyVolUpper = true;
        result.thridPartyVolUpper_ = builderForValue.Build();
        return this;
      }

      public Builder MergeThridPartyVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThridPartyVolUpper &&
            result.thridPartyVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.thridPartyVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.thridPartyVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.thridPartyVolUpper_ = value;
        }
        result.hasThridPartyVolUpper = true;
        return this;
      }

      public Builder ClearThridPartyVolUpper() {
        PrepareBuilder();
        result.hasThridPartyVolUpper = false;
        result.thridPartyVolUpper_ = null;
        return this;
      }

      public bool HasThridPartyVolLower {
        get { return result.hasThridPartyVolLower; }
      }

      public global::google.protobuf.FloatValue ThridPartyVolLower {
        get { return result.ThridPartyVolLower; }
        set { SetThridPartyVolLower(value); }
      }

      public Builder SetThridPartyVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThridPartyVolLower = true;
        result.thridPartyVolLower_ = value;
        return this;
      }

      public Builder SetThridPartyVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThridPartyVolLower = true;
        result.thridPartyVolLower_ = builderForValue.Build();
        return this;
      }

      public Builder MergeThridPartyVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThridPartyVolLower &&
            result.thridPartyVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.thridPartyVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.thridPartyVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.thridPartyVolLower_ = value;
        }
        result.hasThridPartyVolLower = true;
        return this;
      }

      public Builder ClearThridPartyVolLower() {
        PrepareBuilder();
        result.hasThridPartyVolLower = false;
        result.thridPartyVolLower_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoSecondParaType> SecParaTypeList {
        get { return PrepareBuilder().secParaType_; }
      }

      public int SecParaTypeCount {
        get { return result.SecParaTypeCount; }
      }

      public global::BTSPLUS.TProtoSecondParaType GetSecParaType(int index) {
        return result.GetSecParaType(index);
      }

      public Builder SetSecParaType(int index, global::BTSPLUS.TProtoSecondParaType value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.secParaType_[index] = value;
        return this;
      }

      public Builder SetSecParaType(int index, global::BTSPLUS.TProtoSecondParaType.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.secParaType_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSecParaType(global::BTSPLUS.TProtoSecondParaType value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.secParaType_.Add(value);
        return this;
      }

      public Builder AddSecParaType(global::BTSPLUS.TProtoSecondParaType.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.secParaType_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeSecParaType(scg::IEnumerable<global::BTSPLUS.TProtoSecondParaType> values) {
        PrepareBuilder();
        result.secParaType_.Add(values);
        return this;
      }

      public Builder ClearSecParaType() {
        PrepareBuilder();
        result.secParaType_.Clear();
        return this;
      }

      public bool HasLoopResi {
        get { return result.hasLoopResi; }
      }

      public global::BTSPLUS.TProtoLoopResi LoopResi {
        get { return result.LoopResi; }
        set { SetLoopResi(value); }
      }

      public Builder SetLoopResi(global::BTSPLUS.TProtoLoopResi value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResi = true;
        result.loopResi_ = value;
        return this;
      }

      public Builder SetLoopResi(global::BTSPLUS.TProtoLoopResi.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResi = true;
        result.loopResi_ = builderForValue.Build();
        return this;
      }

      public Builder MergeLoopResi(global::BTSPLUS.TProtoLoopResi value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResi &&
            result.loopResi_ != global::BTSPLUS.TProtoLoopResi.DefaultInstance) {
            result.loopResi_ = global::BTSPLUS.TProtoLoopResi.CreateBuilder(result.loopResi_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResi_ = value;
        }
        result.hasLoopResi = true;
        return this;
      }

      public Builder ClearLoopResi() {
        PrepareBuilder();
        result.hasLoopResi = false;
        result.loopResi_ = null;
        return this;
      }

      public bool HasN2User {
        get { return result.hasN2User; }
      }

      public global::BTSPLUS.TProtoN2UserDefinedCombination N2User {
        get { return result.N2User; }
        set { SetN2User(value); }
      }

      public Builder SetN2User(global::BTSPLUS.TProtoN2UserDefinedCombination value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasN2User = true;
        result.n2User_ = value;
        return this;
      }

      public Builder SetN2User(global::BTSPLUS.TProtoN2UserDefinedCombination.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasN2User = true;
        result.n2User_ = builderForValue.Build();
        return this;
      }

      public Builder MergeN2User(global::BTSPLUS.TProtoN2UserDefinedCombination value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasN2User &&
            result.n2User_ != global::BTSPLUS.TProtoN2UserDefinedCombination.DefaultInstance) {
            result.n2User_ = global::BTSPLUS.TProtoN2UserDefinedCombination.CreateBuilder(result.n2User_).MergeFrom(value).BuildPartial();
        } else {
          result.n2User_ = value;
        }
        result.hasN2User = true;
        return this;
      }

      public Builder ClearN2User() {
        PrepareBuilder();
        result.hasN2User = false;
        result.n2User_ = null;
        return this;
      }

      public bool HasTResumAuto {
        get { return result.hasTResumAuto; }
      }

      public global::BTSPLUS.TProtoTempResumAuto TResumAuto {
        get { return result.TResumAuto; }
        set { SetTResumAuto(value); }
      }

      public Builder SetTResumAuto(global::BTSPLUS.TProtoTempResumAuto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTResumAuto = true;
        result.tResumAuto_ = value;
        return this;
      }

      public Builder SetTResumAuto(global::BTSPLUS.TProtoTempResumAuto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTResumAuto = true;
        result.tResumAuto_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTResumAuto(global::BTSPLUS.TProtoTempResumAuto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTResumAuto &&
            result.tResumAuto_ != global::BTSPLUS.TProtoTempResumAuto.DefaultInstance) {
            result.tResumAuto_ = global::BTSPLUS.TProtoTempResumAuto.CreateBuilder(result.tResumAuto_).MergeFrom(value).BuildPartial();
        } else {
          result.tResumAuto_ = value;
        }
        result.hasTResumAuto = true;
        return this;
      }

      public Builder ClearTResumAuto() {
        PrepareBuilder();
        result.hasTResumAuto = false;
        result.tResumAuto_ = null;
        return this;
      }

      public bool HasPPMUser {
        get { return result.hasPPMUser; }
      }

      public global::BTSPLUS.TProtoPPMUserDefinedCombination PPMUser {
        get { return result.PPMUser; }
        set { SetPPMUser(value); }
      }

      public Builder SetPPMUser(global::BTSPLUS.TProtoPPMUserDefinedCombination value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPPMUser = true;
        result.pPMUser_ = value;
        return this;
      }

      public Builder SetPPMUser(global::BTSPLUS.TProtoPPMUserDefinedCombination.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPPMUser = true;
        result.pPMUser_ = builderForValue.Build();
        return this;
      }

      public Builder MergePPMUser(global::BTSPLUS.TProtoPPMUserDefinedCombination value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPPMUser &&
            result.pPMUser_ != global::BTSPLUS.TProtoPPMUserDefinedCombination.DefaultInstance) {
            result.pPMUser_ = global::BTSPLUS.TProtoPPMUserDefinedCombination.CreateBuilder(result.pPMUser_).MergeFrom(value).BuildPartial();
        } else {
          result.pPMUser_ = value;
        }
        result.hasPPMUser = true;
        return this;
      }

      public Builder ClearPPMUser() {
        PrepareBuilder();
        result.hasPPMUser = false;
        result.pPMUser_ = null;
        return this;
      }

      public bool HasDtdt {
        get { return result.hasDtdt; }
      }

      public global::BTSPLUS.TProtoDTdtSetting Dtdt {
        get { return result.Dtdt; }
        set { SetDtdt(value); }
      }

      public Builder SetDtdt(global::BTSPLUS.TProtoDTdtSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDtdt = true;
        result.dtdt_ = value;
        return this;
      }

      public Builder SetDtdt(global::BTSPLUS.TProtoDTdtSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDtdt = true;
        result.dtdt_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDtdt(global::BTSPLUS.TProtoDTdtSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDtdt &&
            result.dtdt_ != global::BTSPLUS.TProtoDTdtSetting.DefaultInstance) {
            result.dtdt_ = global::BTSPLUS.TProtoDTdtSetting.CreateBuilder(result.dtdt_).MergeFrom(value).BuildPartial();
        } else {
          result.dtdt_ = value;
        }
        result.hasDtdt = true;
        return this;
      }

      public Builder ClearDtdt() {
        PrepareBuilder();
        result.hasDtdt = false;
        result.dtdt_ = null;
        return this;
      }

      public bool HasUseBedTempRange {
        get { return result.hasUseBedTempRange; }
      }

      public global::google.protobuf.UInt32Value UseBedTempRange {
        get { return result.UseBedTempRange; }
        set { SetUseBedTempRange(value); }
      }

      public Builder SetUseBedTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUseBedTempRange = true;
        result.useBedTempRange_ = value;
        return this;
      }

      public Builder SetUseBedTempRange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUseBedTempRange = true;
        result.useBedTempRange_ = builderForValue.Build();
        return this;
      }

      public Builder MergeUseBedTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUseBedTempRange &&
            result.useBedTempRange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.useBedTempRange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.useBedTempRange_).MergeFrom(value).BuildPartial();
        } else {
          result.useBedTempRange_ = value;
        }
        result.hasUseBedTempRange = true;
        return this;
      }

      public Builder ClearUseBedTempRange() {
        PrepareBuilder();
        result.hasUseBedTempRange = false;
        result.useBedTempRange_ = null;
        return this;
      }

      public bool HasVLowerResumeDelayTime {
        get { return result.hasVLowerResumeDelayTime; }
      }

      public global::google.protobuf.FloatValue VLowerResumeDelayTime {
        get { return result.VLowerResumeDelayTime; }
        set { SetVLowerResumeDelayTime(value); }
      }

      public Builder SetVLowerResumeDelayTime(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVLowerResumeDelayTime = true;
        result.vLowerResumeDelayTime_ = value;
        return this;
      }

      public Builder SetVLowerResumeDelayTime(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVLowerResumeDelayTime = true;
        result.vLowerResumeDelayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVLowerResumeDelayTime(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVLowerResumeDelayTime &&
            result.vLowerResumeDelayTime_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.vLowerResumeDelayTime_ = global::google.protobuf.FloatValue.CreateBuilder(result.vLowerResumeDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.vLowerResumeDelayTime_ = value;
        }
        result.hasVLowerResumeDelayTime = true;
        return this;
      }

      public Builder ClearVLowerResumeDelayTime() {
        PrepareBuilder();
        result.hasVLowerResumeDelayTime = false;
        result.vLowerResumeDelayTime_ = null;
        return this;
      }

      public bool HasVBBT {
        get { return result.hasVBBT; }
      }

      public global::BTSPLUS.TProtoVoltBiasByTime VBBT {
        get { return result.VBBT; }
        set { SetVBBT(value); }
      }

      public Builder SetVBBT(global::BTSPLUS.TProtoVoltBiasByTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVBBT = true;
        result.vBBT_ = value;
        return this;
      }

      public Builder SetVBBT(global::BTSPLUS.TProtoVoltBiasByTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVBBT = true;
        result.vBBT_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVBBT(global::BTSPLUS.TProtoVoltBiasByTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVBBT &&
            result.vBBT_ != global::BTSPLUS.TProtoVoltBiasByTime.DefaultInstance) {
            result.vBBT_ = global::BTSPLUS.TProtoVoltBiasByTime.CreateBuilder(result.vBBT_).MergeFrom(value).BuildPartial();
        } else {
          result.vBBT_ = value;
        }
        result.hasVBBT = true;
        return this;
      }

      public Builder ClearVBBT() {
        PrepareBuilder();
        result.hasVBBT = false;
        result.vBBT_ = null;
        return this;
      }

      public bool HasDeltaVUp {
        get { return result.hasDeltaVUp; }
      }

      public global::google.protobuf.FloatValue DeltaVUp {
        get { return result.DeltaVUp; }
        set { SetDeltaVUp(value); }
      }

      public Builder SetDeltaVUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaVUp = true;
        result.deltaVUp_ = value;
        return this;
      }

      public Builder SetDeltaVUp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaVUp = true;
        result.deltaVUp_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDeltaVUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaVUp &&
            result.deltaVUp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaVUp_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaVUp_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaVUp_ = value;
        }
        result.hasDeltaVUp = true;
        return this;
      }

      public Builder ClearDeltaVUp() {
        PrepareBuilder();
        result.hasDeltaVUp = false;
        result.deltaVUp_ = null;
        return this;
      }

      public bool HasDeltaVDown {
        get { return result.hasDeltaVDown; }
      }

      public global::google.protobuf.FloatValue DeltaVDown {
        get { return result.DeltaVDown; }
        set { SetDeltaVDown(value); }
      }

      public Builder SetDeltaVDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaVDown = true;
        result.deltaVDown_ = value;
        return this;
      }

      public Builder SetDeltaVDown(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaVDown = true;
        result.deltaVDown_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDeltaVDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaVDown &&
            result.deltaVDown_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaVDown_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaVDown_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaVDown_ = value;
        }
        result.hasDeltaVDown = true;
        return this;
      }

      public Builder ClearDeltaVDown() {
        PrepareBuilder();
        result.hasDeltaVDown = false;
        result.deltaVDown_ = null;
        return this;
      }

      public bool HasDeltaIUp {
        get { return result.hasDeltaIUp; }
      }

      public global::google.protobuf.FloatValue DeltaIUp {
        get { return result.DeltaIUp; }
        set { SetDeltaIUp(value); }
      }

      public Builder SetDeltaIUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaIUp = true;
        result.deltaIUp_ = value;
        return this;
      }

      public Builder SetDeltaIUp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaIUp = true;
        result.deltaIUp_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDeltaIUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaIUp &&
            result.deltaIUp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaIUp_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaIUp_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaIUp_ = value;
        }
        result.hasDeltaIUp = true;
        return this;
      }

      public Builder ClearDeltaIUp() {
        PrepareBuilder();
        result.hasDeltaIUp = false;
        result.deltaIUp_ = null;
        return this;
      }

      public bool HasDeltaIDown {
        get { return result.hasDeltaIDown; }
      }

      public global::google.protobuf.FloatValue DeltaIDown {
        get { return result.DeltaIDown; }
        set { SetDeltaIDown(value); }
      }

      public Builder SetDeltaIDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaIDown = true;
        result.deltaIDown_ = value;
        return this;
      }

      public Builder SetDeltaIDown(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaIDown = true;
        result.deltaIDown_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDeltaIDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaIDown &&
            result.deltaIDown_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.deltaIDown_ = global::google.protobuf.FloatValue.CreateBuilder(result.deltaIDown_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaIDown_ = value;
        }
        result.hasDeltaIDown = true;
        return this;
      }

      public Builder ClearDeltaIDown() {
        PrepareBuilder();
        result.hasDeltaIDown = false;
        result.deltaIDown_ = null;
        return this;
      }

      public bool HasDeltaIDelayTime {
        get { return result.hasDeltaIDelayTime; }
      }

      public global::google.protobuf.UInt32Value DeltaIDelayTime {
        get { return result.DeltaIDelayTime; }
        set { SetDeltaIDelayTime(value); }
      }

      public Builder SetDeltaIDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeltaIDelayTime = true;
        result.deltaIDelayTime_ = value;
        return this;
      }

      public Builder SetDeltaIDelayTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeltaIDelayTime = true;
        result.deltaIDelayTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDeltaIDelayTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeltaIDelayTime &&
            result.deltaIDelayTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.deltaIDelayTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.deltaIDelayTime_).MergeFrom(value).BuildPartial();
        } else {
          result.deltaIDelayTime_ = value;
        }
        result.hasDeltaIDelayTime = true;
        return this;
      }

      public Builder ClearDeltaIDelayTime() {
        PrepareBuilder();
        result.hasDeltaIDelayTime = false;
        result.deltaIDelayTime_ = null;
        return this;
      }

      public bool HasVolInspectCond {
        get { return result.hasVolInspectCond; }
      }

      public global::google.protobuf.FloatValue VolInspectCond {
        get { return result.VolInspectCond; }
        set { SetVolInspectCond(value); }
      }

      public Builder SetVolInspectCond(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolInspectCond = true;
        result.volInspectCond_ = value;
        return this;
      }

      public Builder SetVolInspectCond(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolInspectCond = true;
        result.volInspectCond_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolInspectCond(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolInspectCond &&
            result.volInspectCond_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volInspectCond_ = global::google.protobuf.FloatValue.CreateBuilder(result.volInspectCond_).MergeFrom(value).BuildPartial();
        } else {
          result.volInspectCond_ = value;
        }
        result.hasVolInspectCond = true;
        return this;
      }

      public Builder ClearVolInspectCond() {
        PrepareBuilder();
        result.hasVolInspectCond = false;
        result.volInspectCond_ = null;
        return this;
      }

      public bool HasTP1Up {
        get { return result.hasTP1Up; }
      }

      public global::google.protobuf.FloatValue TP1Up {
        get { return result.TP1Up; }
        set { SetTP1Up(value); }
      }

      public Builder SetTP1Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP1Up = true;
        result.tP1Up_ = value;
        return this;
      }

      public Builder SetTP1Up(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP1Up = true;
        result.tP1Up_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTP1Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP1Up &&
            result.tP1Up_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP1Up_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP1Up_).MergeFrom(value).BuildPartial();
        } else {
          result.tP1Up_ = value;
        }
        result.hasTP1Up = true;
        return this;
      }

      public Builder ClearTP1Up() {
        PrepareBuilder();
        result.hasTP1Up = false;
        result.tP1Up_ = null;
        return this;
      }

      public bool HasTP1Down {
        get { return result.hasTP1Down; }
      }

      public global::google.protobuf.FloatValue TP1Down {
        get { return result.TP1Down; }
        set { SetTP1Down(value); }
      }

      public Builder SetTP1Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP1Down = true;
        result.tP1Down_ = value;
        return this;
      }

      public Builder SetTP1Down(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP1Down = true;
        result.tP1Down_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTP1Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP1Down &&
            result.tP1Down_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP1Down_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP1Down_).MergeFrom(value).BuildPartial();
        } else {
          result.tP1Down_ = value;
        }
        result.hasTP1Down = true;
        return this;
      }

      public Builder ClearTP1Down() {
        PrepareBuilder();
        result.hasTP1Down = false;
        result.tP1Down_ = null;
        return this;
      }

      public bool HasTP2Up {
        get { return result.hasTP2Up; }
      }

      public global::google.protobuf.FloatValue TP2Up {
        get { return result.TP2Up; }
        set { SetTP2Up(value); }
      }

      public Builder SetTP2Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP2Up = true;
        result.tP2Up_ = value;
        return this;
      }

      public Builder SetTP2Up(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP2Up = true;
        result.tP2Up_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTP2Up(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP2Up &&
            result.tP2Up_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP2Up_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP2Up_).MergeFrom(value).BuildPartial();
        } else {
          result.tP2Up_ = value;
        }
        result.hasTP2Up = true;
        return this;
      }

      public Builder ClearTP2Up() {
        PrepareBuilder();
        result.hasTP2Up = false;
        result.tP2Up_ = null;
        return this;
      }

      public bool HasTP2Down {
        get { return result.hasTP2Down; }
      }

      public global::google.protobuf.FloatValue TP2Down {
        get { return result.TP2Down; }
        set { SetTP2Down(value); }
      }

      public Builder SetTP2Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTP2Down = true;
        result.tP2Down_ = value;
        return this;
      }

      public Builder SetTP2Down(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTP2Down = true;
        result.tP2Down_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTP2Down(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTP2Down &&
            result.tP2Down_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tP2Down_ = global::google.protobuf.FloatValue.CreateBuilder(result.tP2Down_).MergeFrom(value).BuildPartial();
        } else {
          result.tP2Down_ = value;
        }
        result.hasTP2Down = true;
        return this;
      }

      public Builder ClearTP2Down() {
        PrepareBuilder();
        result.hasTP2Down = false;
        result.tP2Down_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoSpeedSetting> CVCurRiseRateList {
        get { return PrepareBuilder().cVCurRiseRate_; }
      }

      public int CVCurRiseRateCount {
        get { return result.CVCurRiseRateCount; }
      }

      public global::BTSPLUS.TProtoSpeedSetting GetCVCurRiseRate(int index) {
        return result.GetCVCurRiseRate(index);
      }

      public Builder SetCVCurRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cVCurRiseRate_[index] = value;
        return this;
      }

      public Builder SetCVCurRiseRate(int index, global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cVCurRiseRate_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddCVCurRiseRate(global::BTSPLUS.TProtoSpeedSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.cVCurRiseRate_.Add(value);
        return this;
      }

      public Builder AddCVCurRiseRate(global::BTSPLUS.TProtoSpeedSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.cVCurRiseRate_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeCVCurRiseRate(scg::IEnumerable<global::BTSPLUS.TProtoSpeedSetting> values) {
        PrepareBuilder();
        result.cVCurRiseRate_.Add(values);
        return this;
      }

      public Builder ClearCVCurRiseRate() {
        PrepareBuilder();
        result.cVCurRiseRate_.Clear();
        return this;
      }

      public bool HasCurAbnormalProtect {
        get { return result.hasCurAbnormalProtect; }
      }

      public global::google.protobuf.UInt32Value CurAbnormalProtect {
        get { return result.CurAbnormalProtect; }
        set { SetCurAbnormalProtect(value); }
      }

      public Builder SetCurAbnormalProtect(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurAbnormalProtect = true;
        result.curAbnormalProtect_ = value;
        return this;
      }

      public Builder SetCurAbnormalProtect(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurAbnormalProtect = true;
        result.curAbnormalProtect_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurAbnormalProtect(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurAbnormalProtect &&
            result.curAbnormalProtect_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.curAbnormalProtect_ = global::google.protobuf.UInt32Value.CreateBuilder(result.curAbnormalProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.curAbnormalProtect_ = value;
        }
        result.hasCurAbnormalProtect = true;
        return this;
      }

      public Builder ClearCurAbnormalProtect() {
        PrepareBuilder();
        result.hasCurAbnormalProtect = false;
        result.curAbnormalProtect_ = null;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolDescendAbnormalList {
        get { return PrepareBuilder().volDescendAbnormal_; }
      }

      public int VolDescendAbnormalCount {
        get { return result.VolDescendAbnormalCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetVolDescendAbnormal(int index) {
        return result.GetVolDescendAbnormal(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVolDescendAbnormal(int index, uint value) {
        PrepareBuilder();
        result.volDescendAbnormal_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddVolDescendAbnormal(uint value) {
        PrepareBuilder();
        result.volDescendAbnormal_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolDescendAbnormal(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volDescendAbnormal_.Add(values);
        return this;
      }

      public Builder ClearVolDescendAbnormal() {
        PrepareBuilder();
        result.volDescendAbnormal_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> VolRiseAbnormalList {
        get { return PrepareBuilder().volRiseAbnormal_; }
      }

      public int VolRiseAbnormalCount {
        get { return result.VolRiseAbnormalCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetVolRiseAbnormal(int index) {
        return result.GetVolRiseAbnormal(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVolRiseAbnormal(int index, uint value) {
        PrepareBuilder();
        result.volRiseAbnormal_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddVolRiseAbnormal(uint value) {
        PrepareBuilder();
        result.volRiseAbnormal_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeVolRiseAbnormal(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.volRiseAbnormal_.Add(values);
        return this;
      }

      public Builder ClearVolRiseAbnormal() {
        PrepareBuilder();
        result.volRiseAbnormal_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> CurRiseAbnormalList {
        get { return PrepareBuilder().curRiseAbnormal_; }
      }

      public int CurRiseAbnormalCount {
        get { return result.CurRiseAbnormalCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetCurRiseAbnormal(int index) {
        return result.GetCurRiseAbnormal(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCurRiseAbnormal(int index, uint value) {
        PrepareBuilder();
        result.curRiseAbnormal_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddCurRiseAbnormal(uint value) {
        PrepareBuilder();
        result.curRiseAbnormal_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeCurRiseAbnormal(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.curRiseAbnormal_.Add(values);
        return this;
      }

      public Builder ClearCurRiseAbnormal() {
        PrepareBuilder();
        result.curRiseAbnormal_.Clear();
        return this;
      }

      public bool HasPrtVoltDrop {
        get { return result.hasPrtVoltDrop; }
      }

      public global::BTSPLUS.TProtoPrtVoltDrop PrtVoltDrop {
        get { return result.PrtVoltDrop; }
        set { SetPrtVoltDrop(value); }
      }

      public Builder SetPrtVoltDrop(global::BTSPLUS.TProtoPrtVoltDrop value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPrtVoltDrop = true;
        result.prtVoltDrop_ = value;
        return this;
      }

      public Builder SetPrtVoltDrop(global::BTSPLUS.TProtoPrtVoltDrop.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPrtVoltDrop = true;
        result.prtVoltDrop_ = builderForValue.Build();
        return this;
      }

      public Builder MergePrtVoltDrop(global::BTSPLUS.TProtoPrtVoltDrop value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPrtVoltDrop &&
            result.prtVoltDrop_ != global::BTSPLUS.TProtoPrtVoltDrop.DefaultInstance) {
            result.prtVoltDrop_ = global::BTSPLUS.TProtoPrtVoltDrop.CreateBuilder(result.prtVoltDrop_).MergeFrom(value).BuildPartial();
        } else {
          result.prtVoltDrop_ = value;
        }
        result.hasPrtVoltDrop = true;
        return this;
      }

      public Builder ClearPrtVoltDrop() {
        PrepareBuilder();
        result.hasPrtVoltDrop = false;
        result.prtVoltDrop_ = null;
        return this;
      }

      public bool HasVoltIntervalDeviation {
        get { return result.hasVoltIntervalDeviation; }
      }

      public global::BTSPLUS.TProtoVoltIntervalDeviation VoltIntervalDeviation {
        get { return result.VoltIntervalDeviation; }
        set { SetVoltIntervalDeviation(value); }
      }

      public Builder SetVoltIntervalDeviation(global::BTSPLUS.TProtoVoltIntervalDeviation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltIntervalDeviation = true;
        result.voltIntervalDeviation_ = value;
        return this;
      }

      public Builder SetVoltIntervalDeviation(global::BTSPLUS.TProtoVoltIntervalDeviation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltIntervalDeviation = true;
        result.voltIntervalDeviation_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVoltIntervalDeviation(global::BTSPLUS.TProtoVoltIntervalDeviation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltIntervalDeviation &&
            result.voltIntervalDeviation_ != global::BTSPLUS.TProtoVoltIntervalDeviation.DefaultInstance) {
            result.voltIntervalDeviation_ = global::BTSPLUS.TProtoVoltIntervalDeviation.CreateBuilder(result.voltIntervalDeviation_).MergeFrom(value).BuildPartial();
        } else {
          result.voltIntervalDeviation_ = value;
        }
        result.hasVoltIntervalDeviation = true;
        return this;
      }

      public Builder ClearVoltIntervalDeviation() {
        PrepareBuilder();
        result.hasVoltIntervalDeviation = false;
        result.voltIntervalDeviation_ = null;
        return this;
      }

      public bool HasStepStartVoltDelay {
        get { return result.hasStepStartVoltDelay; }
      }

      public global::google.protobuf.UInt32Value StepStartVoltDelay {
        get { return result.StepStartVoltDelay; }
        set { SetStepStartVoltDelay(value); }
      }

      public Builder SetStepStartVoltDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepStartVoltDelay = true;
        result.stepStartVoltDelay_ = value;
        return this;
      }

      public Builder SetStepStartVoltDelay(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepStartVoltDelay = true;
        result.stepStartVoltDelay_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStepStartVoltDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepStartVoltDelay &&
            result.stepStartVoltDelay_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepStartVoltDelay_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepStartVoltDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.stepStartVoltDelay_ = value;
        }
        result.hasStepStartVoltDelay = true;
        return this;
      }

      public Builder ClearStepStartVoltDelay() {
        PrepareBuilder();
        result.hasStepStartVoltDelay = false;
        result.stepStartVoltDelay_ = null;
        return this;
      }

      public bool HasStepStartCurrDelay {
        get { return result.hasStepStartCurrDelay; }
      }

      public global::google.protobuf.UInt32Value StepStartCurrDelay {
        get { return result.StepStartCurrDelay; }
        set { SetStepStartCurrDelay(value); }
      }

      public Builder SetStepStartCurrDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepStartCurrDelay = true;
        result.stepStartCurrDelay_ = value;
        return this;
      }

      public Builder SetStepStartCurrDelay(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepStartCurrDelay = true;
        result.stepStartCurrDelay_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStepStartCurrDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepStartCurrDelay &&
            result.stepStartCurrDelay_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepStartCurrDelay_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepStartCurrDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.stepStartCurrDelay_ = value;
        }
        result.hasStepStartCurrDelay = true;
        return this;
      }

      public Builder ClearStepStartCurrDelay() {
        PrepareBuilder();
        result.hasStepStartCurrDelay = false;
        result.stepStartCurrDelay_ = null;
        return this;
      }

      public bool HasChgDchgTimePrt {
        get { return result.hasChgDchgTimePrt; }
      }

      public global::google.protobuf.UInt32Value ChgDchgTimePrt {
        get { return result.ChgDchgTimePrt; }
        set { SetChgDchgTimePrt(value); }
      }

      public Builder SetChgDchgTimePrt(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChgDchgTimePrt = true;
        result.chgDchgTimePrt_ = value;
        return this;
      }

      public Builder SetChgDchgTimePrt(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChgDchgTimePrt = true;
        result.chgDchgTimePrt_ = builderForValue.Build();
        return this;
      }

      public Builder MergeChgDchgTimePrt(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChgDchgTimePrt &&
            result.chgDchgTimePrt_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.chgDchgTimePrt_ = global::google.protobuf.UInt32Value.CreateBuilder(result.chgDchgTimePrt_).MergeFrom(value).BuildPartial();
        } else {
          result.chgDchgTimePrt_ = value;
        }
        result.hasChgDchgTimePrt = true;
        return this;
      }

      public Builder ClearChgDchgTimePrt() {
        PrepareBuilder();
        result.hasChgDchgTimePrt = false;
        result.chgDchgTimePrt_ = null;
        return this;
      }

      public bool HasChgDchgStartVoltRate {
        get { return result.hasChgDchgStartVoltRate; }
      }

      public global::BTSPLUS.TProtoChgDchgStartVoltRate ChgDchgStartVoltRate {
        get { return result.ChgDchgStartVoltRate; }
        set { SetChgDchgStartVoltRate(value); }
      }

      public Builder SetChgDchgStartVoltRate(global::BTSPLUS.TProtoChgDchgStartVoltRate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChgDchgStartVoltRate = true;
        result.chgDchgStartVoltRate_ = value;
        return this;
      }

      public Builder SetChgDchgStartVoltRate(global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChgDchgStartVoltRate = true;
        result.chgDchgStartVoltRate_ = builderForValue.Build();
        return this;
      }

      public Builder MergeChgDchgStartVoltRate(global::BTSPLUS.TProtoChgDchgStartVoltRate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChgDchgStartVoltRate &&
            result.chgDchgStartVoltRate_ != global::BTSPLUS.TProtoChgDchgStartVoltRate.DefaultInstance) {
            result.chgDchgStartVoltRate_ = global::BTSPLUS.TProtoChgDchgStartVoltRate.CreateBuilder(result.chgDchgStartVoltRate_).MergeFrom(value).BuildPartial();
        } else {
          result.chgDchgStartVoltRate_ = value;
        }
        result.hasChgDchgStartVoltRate = true;
        return this;
      }

      public Builder ClearChgDchgStartVoltRate() {
        PrepareBuilder();
        result.hasChgDchgStartVoltRate = false;
        result.chgDchgStartVoltRate_ = null;
        return this;
      }

      public bool HasCycleCCapChange {
        get { return result.hasCycleCCapChange; }
      }

      public global::BTSPLUS.TProtoCycleCap CycleCCapChange {
        get { return result.CycleCCapChange; }
        set { SetCycleCCapChange(value); }
      }

      public Builder SetCycleCCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleCCapChange = true;
        result.cycleCCapChange_ = value;
        return this;
      }

      public Builder SetCycleCCapChange(global::BTSPLUS.TProtoCycleCap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleCCapChange = true;
        result.cycleCCapChange_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCycleCCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleCCapChange &&
            result.cycleCCapChange_ != global::BTSPLUS.TProtoCycleCap.DefaultInstance) {
            result.cycleCCapChange_ = global::BTSPLUS.TProtoCycleCap.CreateBuilder(result.cycleCCapChange_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleCCapChange_ = value;
        }
        result.hasCycleCCapChange = true;
        return this;
      }

      public Builder ClearCycleCCapChange() {
        PrepareBuilder();
        result.hasCycleCCapChange = false;
        result.cycleCCapChange_ = null;
        return this;
      }

      public bool HasCycleDCapChange {
        get { return result.hasCycleDCapChange; }
      }

      public global::BTSPLUS.TProtoCycleCap CycleDCapChange {
        get { return result.CycleDCapChange; }
        set { SetCycleDCapChange(value); }
      }

      public Builder SetCycleDCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleDCapChange = true;
        result.cycleDCapChange_ = value;
        return this;
      }

      public Builder SetCycleDCapChange(global::BTSPLUS.TProtoCycleCap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleDCapChange = true;
        result.cycleDCapChange_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCycleDCapChange(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleDCapChange &&
            result.cycleDCapChange_ != global::BTSPLUS.TProtoCycleCap.DefaultInstance) {
            result.cycleDCapChange_ = global::BTSPLUS.TProtoCycleCap.CreateBuilder(result.cycleDCapChange_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleDCapChange_ = value;
        }
        result.hasCycleDCapChange = true;
        return this;
      }

      public Builder ClearCycleDCapChange() {
        PrepareBuilder();
        result.hasCycleDCapChange = false;
        result.cycleDCapChange_ = null;
        return this;
      }

      public bool HasCycleEndCCap {
        get { return result.hasCycleEndCCap; }
      }

      public global::BTSPLUS.TProtoCycleCap CycleEndCCap {
        get { return result.CycleEndCCap; }
        set { SetCycleEndCCap(value); }
      }

      public Builder SetCycleEndCCap(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleEndCCap = true;
        result.cycleEndCCap_ = value;
        return this;
      }

      public Builder SetCycleEndCCap(global::BTSPLUS.TProtoCycleCap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleEndCCap = true;
        result.cycleEndCCap_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCycleEndCCap(global::BTSPLUS.TProtoCycleCap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleEndCCap &&
            result.cycleEndCCap_ != global::BTSPLUS.TProtoCycleCap.DefaultInstance) {
            result.cycleEndCCap_ = global::BTSPLUS.TProtoCycleCap.CreateBuilder(result.cycleEndCCap_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleEndCCap_ = value;
        }
        result.hasCycleEndCCap = true;
        return this;
      }

      public Builder ClearCycleEndCCap() {
        PrepareBuilder();
        result.hasCycleEndCCap = false;
        result.cycleEndCCap_ = null;
        return this;
      }

      public bool HasCycleCapStatisticsEnable {
        get { return result.hasCycleCapStatisticsEnable; }
      }

      public global::google.protobuf.UInt32Value CycleCapStatisticsEnable {
        get { return result.CycleCapStatisticsEnable; }
        set { SetCycleCapStatisticsEnable(value); }
      }

      public Builder SetCycleCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleCapStatisticsEnable = true;
        result.cycleCapStatisticsEnable_ = value;
        return this;
      }

      public Builder SetCycleCapStatisticsEnable(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleCapStatisticsEnable = true;
        result.cycleCapStatisticsEnable_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCycleCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleCapStatisticsEnable &&
            result.cycleCapStatisticsEnable_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cycleCapStatisticsEnable_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cycleCapStatisticsEnable_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleCapStatisticsEnable_ = value;
        }
        result.hasCycleCapStatisticsEnable = true;
        return this;
      }

      public Builder ClearCycleCapStatisticsEnable() {
        PrepareBuilder();
        result.hasCycleCapStatisticsEnable = false;
        result.cycleCapStatisticsEnable_ = null;
        return this;
      }

      public bool HasCapStatisticsEnable {
        get { return result.hasCapStatisticsEnable; }
      }

      public global::google.protobuf.UInt32Value CapStatisticsEnable {
        get { return result.CapStatisticsEnable; }
        set { SetCapStatisticsEnable(value); }
      }

      public Builder SetCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapStatisticsEnable = true;
        result.capStatisticsEnable_ = value;
        return this;
      }

      public Builder SetCapStatisticsEnable(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapStatisticsEnable = true;
        result.capStatisticsEnable_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCapStatisticsEnable(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapStatisticsEnable &&
            result.capStatisticsEnable_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.capStatisticsEnable_ = global::google.protobuf.UInt32Value.CreateBuilder(result.capStatisticsEnable_).MergeFrom(value).BuildPartial();
        } else {
          result.capStatisticsEnable_ = value;
        }
        result.hasCapStatisticsEnable = true;
        return this;
      }

      public Builder ClearCapStatisticsEnable() {
        PrepareBuilder();
        result.hasCapStatisticsEnable = false;
        result.capStatisticsEnable_ = null;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public global::google.protobuf.StringValue Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      public Builder SetRemark(global::google.protobuf.StringValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder SetRemark(global::google.protobuf.StringValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = builderForValue.Build();
        return this;
      }

      public Builder MergeRemark(global::google.protobuf.StringValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRemark &&
            result.remark_ != global::google.protobuf.StringValue.DefaultInstance) {
            result.remark_ = global::google.protobuf.StringValue.CreateBuilder(result.remark_).MergeFrom(value).BuildPartial();
        } else {
          result.remark_ = value;
        }
        result.hasRemark = true;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = null;
        return this;
      }

      public bool HasTailBattery {
        get { return result.hasTailBattery; }
      }

      public global::BTSPLUS.TProtoTailBattery TailBattery {
        get { return result.TailBattery; }
        set { SetTailBattery(value); }
      }

      public Builder SetTailBattery(global::BTSPLUS.TProtoTailBattery value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTailBattery = true;
        result.tailBattery_ = value;
        return this;
      }

      public Builder SetTailBattery(global::BTSPLUS.TProtoTailBattery.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTailBattery = true;
        result.tailBattery_ = builderForValue.Build();
        return this;
      }

      public Builder MergeTailBattery(global::BTSPLUS.TProtoTailBattery value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTailBattery &&
            result.tailBattery_ != global::BTSPLUS.TProtoTailBattery.DefaultInstance) {
            result.tailBattery_ = global::BTSPLUS.TProtoTailBattery.CreateBuilder(result.tailBattery_).MergeFrom(value).BuildPartial();
        } else {
          result.tailBattery_ = value;
        }
        result.hasTailBattery = true;
        return this;
      }

      public Builder ClearTailBattery() {
        PrepareBuilder();
        result.hasTailBattery = false;
        result.tailBattery_ = null;
        return this;
      }

      public bool HasBMSCommunicationErr {
        get { return result.hasBMSCommunicationErr; }
      }

      public global::google.protobuf.UInt32Value BMSCommunicationErr {
        get { return result.BMSCommunicationErr; }
        set { SetBMSCommunicationErr(value); }
      }

      public Builder SetBMSCommunicationErr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBMSCommunicationErr = true;
        result.bMSCommunicationErr_ = value;
        return this;
      }

      public Builder SetBMSCommunicationErr(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBMSCommunicationErr = true;
        result.bMSCommunicationErr_ = builderForValue.Build();
        return this;
      }

      public Builder MergeBMSCommunicationErr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBMSCommunicationErr &&
            result.bMSCommunicationErr_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.bMSCommunicationErr_ = global::google.protobuf.UInt32Value.CreateBuilder(result.bMSCommunicationErr_).MergeFrom(value).BuildPartial();
        } else {
          result.bMSCommunicationErr_ = value;
        }
        result.hasBMSCommunicationErr = true;
        return this;
      }

      public Builder ClearBMSCommunicationErr() {
        PrepareBuilder();
        result.hasBMSCommunicationErr = false;
        result.bMSCommunicationErr_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoBiasDeviateCond> AdjacentVoltDropList {
        get { return PrepareBuilder().adjacentVoltDrop_; }
      }

      public int AdjacentVoltDropCount {
        get { return result.AdjacentVoltDropCount; }
      }

      public global::BTSPLUS.TProtoBiasDeviateCond GetAdjacentVoltDrop(int index) {
        return result.GetAdjacentVoltDrop(index);
      }

      public Builder SetAdjacentVoltDrop(int index, global::BTSPLUS.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.adjacentVoltDrop_[index] = value;
        return this;
      }

      public Builder SetAdjacentVoltDrop(int index, global::BTSPLUS.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.adjacentVoltDrop_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAdjacentVoltDrop(global::BTSPLUS.TProtoBiasDeviateCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.adjacentVoltDrop_.Add(value);
        return this;
      }

      public Builder AddAdjacentVoltDrop(global::BTSPLUS.TProtoBiasDeviateCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.adjacentVoltDrop_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAdjacentVoltDrop(scg::IEnumerable<global::BTSPLUS.TProtoBiasDeviateCond> values) {
        PrepareBuilder();
        result.adjacentVoltDrop_.Add(values);
        return this;
      }

      public Builder ClearAdjacentVoltDrop() {
        PrepareBuilder();
        result.adjacentVoltDrop_.Clear();
        return this;
      }

      public bool HasCurSuperDiffPer {
        get { return result.hasCurSuperDiffPer; }
      }

      public global::google.protobuf.FloatValue CurSuperDiffPer {
        get { return result.CurSuperDiffPer; }
        set { SetCurSuperDiffPer(value); }
      }

      public Builder SetCurSuperDiffPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurSuperDiffPer = true;
        result.curSuperDiffPer_ = value;
        return this;
      }

      public Builder SetCurSuperDiffPer(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurSuperDiffPer = true;
        result.curSuperDiffPer_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurSuperDiffPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurSuperDiffPer &&
            result.curSuperDiffPer_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curSuperDiffPer_ = global::google.protobuf.FloatValue.CreateBuilder(result.curSuperDiffPer_).MergeFrom(value).BuildPartial();
        } else {
          result.curSuperDiffPer_ = value;
        }
        result.hasCurSuperDiffPer = true;
        return this;
      }

      public Builder ClearCurSuperDiffPer() {
        PrepareBuilder();
        result.hasCurSuperDiffPer = false;
        result.curSuperDiffPer_ = null;
        return this;
      }

      public bool HasAllStopWhenFree {
        get { return result.hasAllStopWhenFree; }
      }

      public global::google.protobuf.Int32Value AllStopWhenFree {
        get { return result.AllStopWhenFree; }
        set { SetAllStopWhenFree(value); }
      }

      public Builder SetAllStopWhenFree(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllStopWhenFree = true;
        result.allStopWhenFree_ = value;
        return this;
      }

      public Builder SetAllStopWhenFree(global::google.protobuf.Int32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllStopWhenFree = true;
        result.allStopWhenFree_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAllStopWhenFree(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllStopWhenFree &&
            result.allStopWhenFree_ != global::google.protobuf.Int32Value.DefaultInstance) {
            result.allStopWhenFree_ = global::google.protobuf.Int32Value.CreateBuilder(result.allStopWhenFree_).MergeFrom(value).BuildPartial();
        } else {
          result.allStopWhenFree_ = value;
        }
        result.hasAllStopWhenFree = true;
        return this;
      }

      public Builder ClearAllStopWhenFree() {
        PrepareBuilder();
        result.hasAllStopWhenFree = false;
        result.allStopWhenFree_ = null;
        return this;
      }

      public bool HasCurrErrCountPrt {
        get { return result.hasCurrErrCountPrt; }
      }

      public global::BTSPLUS.CurrErrCount CurrErrCountPrt {
        get { return result.CurrErrCountPrt; }
        set { SetCurrErrCountPrt(value); }
      }

      public Builder SetCurrErrCountPrt(global::BTSPLUS.CurrErrCount value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrErrCountPrt = true;
        result.currErrCountPrt_ = value;
        return this;
      }

      public Builder SetCurrErrCountPrt(global::BTSPLUS.CurrErrCount.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrErrCountPrt = true;
        result.currErrCountPrt_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurrErrCountPrt(global::BTSPLUS.CurrErrCount value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrErrCountPrt &&
            result.currErrCountPrt_ != global::BTSPLUS.CurrErrCount.DefaultInstance) {
            result.currErrCountPrt_ = global::BTSPLUS.CurrErrCount.CreateBuilder(result.currErrCountPrt_).MergeFrom(value).BuildPartial();
        } else {
          result.currErrCountPrt_ = value;
        }
        result.hasCurrErrCountPrt = true;
        return this;
      }

      public Builder ClearCurrErrCountPrt() {
        PrepareBuilder();
        result.hasCurrErrCountPrt = false;
        result.currErrCountPrt_ = null;
        return this;
      }

      public bool HasIntervalVolDeviate {
        get { return result.hasIntervalVolDeviate; }
      }

      public global::BTSPLUS.TProtoIntervalVolDeviate IntervalVolDeviate {
        get { return result.IntervalVolDeviate; }
        set { SetIntervalVolDeviate(value); }
      }

      public Builder SetIntervalVolDeviate(global::BTSPLUS.TProtoIntervalVolDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIntervalVolDeviate = true;
        result.intervalVolDeviate_ = value;
        return this;
      }

      public Builder SetIntervalVolDeviate(global::BTSPLUS.TProtoIntervalVolDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIntervalVolDeviate = true;
        result.intervalVolDeviate_ = builderForValue.Build();
        return this;
      }

      public Builder MergeIntervalVolDeviate(global::BTSPLUS.TProtoIntervalVolDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIntervalVolDeviate &&
            result.intervalVolDeviate_ != global::BTSPLUS.TProtoIntervalVolDeviate.DefaultInstance) {
            result.intervalVolDeviate_ = global::BTSPLUS.TProtoIntervalVolDeviate.CreateBuilder(result.intervalVolDeviate_).MergeFrom(value).BuildPartial();
        } else {
          result.intervalVolDeviate_ = value;
        }
        result.hasIntervalVolDeviate = true;
        return this;
      }

      public Builder ClearIntervalVolDeviate() {
        PrepareBuilder();
        result.hasIntervalVolDeviate = false;
        result.intervalVolDeviate_ = null;
        return this;
      }

      public bool HasFreeCurr {
        get { return result.hasFreeCurr; }
      }

      public global::BTSPLUS.TProtoFreeCurr FreeCurr {
        get { return result.FreeCurr; }
        set { SetFreeCurr(value); }
      }

      public Builder SetFreeCurr(global::BTSPLUS.TProtoFreeCurr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurr = true;
        result.freeCurr_ = value;
        return this;
      }

      public Builder SetFreeCurr(global::BTSPLUS.TProtoFreeCurr.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurr = true;
        result.freeCurr_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFreeCurr(global::BTSPLUS.TProtoFreeCurr value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurr &&
            result.freeCurr_ != global::BTSPLUS.TProtoFreeCurr.DefaultInstance) {
            result.freeCurr_ = global::BTSPLUS.TProtoFreeCurr.CreateBuilder(result.freeCurr_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurr_ = value;
        }
        result.hasFreeCurr = true;
        return this;
      }

      public Builder ClearFreeCurr() {
        PrepareBuilder();
        result.hasFreeCurr = false;
        result.freeCurr_ = null;
        return this;
      }

      public bool HasAddVolt {
        get { return result.hasAddVolt; }
      }

      public global::BTSPLUS.TProtoAddVolt AddVolt {
        get { return result.AddVolt; }
        set { SetAddVolt(value); }
      }

      public Builder SetAddVolt(global::BTSPLUS.TProtoAddVolt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAddVolt = true;
        result.addVolt_ = value;
        return this;
      }

      public Builder SetAddVolt(global::BTSPLUS.TProtoAddVolt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAddVolt = true;
        result.addVolt_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAddVolt(global::BTSPLUS.TProtoAddVolt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAddVolt &&
            result.addVolt_ != global::BTSPLUS.TProtoAddVolt.DefaultInstance) {
            result.addVolt_ = global::BTSPLUS.TProtoAddVolt.CreateBuilder(result.addVolt_).MergeFrom(value).BuildPartial();
        } else {
          result.addVolt_ = value;
        }
        result.hasAddVolt = true;
        return this;
      }

      public Builder ClearAddVolt() {
        PrepareBuilder();
        result.hasAddVolt = false;
        result.addVolt_ = null;
        return this;
      }

      public bool HasGlobalVoltUpLow {
        get { return result.hasGlobalVoltUpLow; }
      }

      public global::BTSPLUS.TProtoGlobalVoltUpLow GlobalVoltUpLow {
        get { return result.GlobalVoltUpLow; }
        set { SetGlobalVoltUpLow(value); }
      }

      public Builder SetGlobalVoltUpLow(global::BTSPLUS.TProtoGlobalVoltUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalVoltUpLow = true;
        result.globalVoltUpLow_ = value;
        return this;
      }

      public Builder SetGlobalVoltUpLow(global::BTSPLUS.TProtoGlobalVoltUpLow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalVoltUpLow = true;
        result.globalVoltUpLow_ = builderForValue.Build();
        return this;
      }

      public Builder MergeGlobalVoltUpLow(global::BTSPLUS.TProtoGlobalVoltUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalVoltUpLow &&
            result.globalVoltUpLow_ != global::BTSPLUS.TProtoGlobalVoltUpLow.DefaultInstance) {
            result.globalVoltUpLow_ = global::BTSPLUS.TProtoGlobalVoltUpLow.CreateBuilder(result.globalVoltUpLow_).MergeFrom(value).BuildPartial();
        } else {
          result.globalVoltUpLow_ = value;
        }
        result.hasGlobalVoltUpLow = true;
        return this;
      }

      public Builder ClearGlobalVoltUpLow() {
        PrepareBuilder();
        result.hasGlobalVoltUpLow = false;
        result.globalVoltUpLow_ = null;
        return this;
      }

      public bool HasVoltLessOnTime {
        get { return result.hasVoltLessOnTime; }
      }

      public global::BTSPLUS.TProtoVoltOnTime VoltLessOnTime {
        get { return result.VoltLessOnTime; }
        set { SetVoltLessOnTime(value); }
      }

      public Builder SetVoltLessOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltLessOnTime = true;
        result.voltLessOnTime_ = value;
        return this;
      }

      public Builder SetVoltLessOnTime(global::BTSPLUS.TProtoVoltOnTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltLessOnTime = true;
        result.voltLessOnTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVoltLessOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltLessOnTime &&
            result.voltLessOnTime_ != global::BTSPLUS.TProtoVoltOnTime.DefaultInstance) {
            result.voltLessOnTime_ = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder(result.voltLessOnTime_).MergeFrom(value).BuildPartial();
        } else {
          result.voltLessOnTime_ = value;
        }
        result.hasVoltLessOnTime = true;
        return this;
      }

      public Builder ClearVoltLessOnTime() {
        PrepareBuilder();
        result.hasVoltLessOnTime = false;
        result.voltLessOnTime_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoVoltRiseSpeed> VoltRiseSpeedList {
        get { return PrepareBuilder().voltRiseSpeed_; }
      }

      public int VoltRiseSpeedCount {
        get { return result.VoltRiseSpeedCount; }
      }

      public global::BTSPLUS.TProtoVoltRiseSpeed GetVoltRiseSpeed(int index) {
        return result.GetVoltRiseSpeed(index);
      }

      public Builder SetVoltRiseSpeed(int index, global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.voltRiseSpeed_[index] = value;
        return this;
      }

      public Builder SetVoltRiseSpeed(int index, global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.voltRiseSpeed_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddVoltRiseSpeed(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.voltRiseSpeed_.Add(value);
        return this;
      }

      public Builder AddVoltRiseSpeed(global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.voltRiseSpeed_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeVoltRiseSpeed(scg::IEnumerable<global::BTSPLUS.TProtoVoltRiseSpeed> values) {
        PrepareBuilder();
        result.voltRiseSpeed_.Add(values);
        return this;
      }

      public Builder ClearVoltRiseSpeed() {
        PrepareBuilder();
        result.voltRiseSpeed_.Clear();
        return this;
      }

      public bool HasVoltDrop {
        get { return result.hasVoltDrop; }
      }

      public global::BTSPLUS.TProtoVoltRiseSpeed VoltDrop {
        get { return result.VoltDrop; }
        set { SetVoltDrop(value); }
      }

      public Builder SetVoltDrop(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltDrop = true;
        result.voltDrop_ = value;
        return this;
      }

      public Builder SetVoltDrop(global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltDrop = true;
        result.voltDrop_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVoltDrop(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltDrop &&
            result.voltDrop_ != global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance) {
            result.voltDrop_ = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder(result.voltDrop_).MergeFrom(value).BuildPartial();
        } else {
          result.voltDrop_ = value;
        }
        result.hasVoltDrop = true;
        return this;
      }

      public Builder ClearVoltDrop() {
        PrepareBuilder();
        result.hasVoltDrop = false;
        result.voltDrop_ = null;
        return this;
      }

      public bool HasCurrSurge {
        get { return result.hasCurrSurge; }
      }

      public global::BTSPLUS.TProtoVoltRiseSpeed CurrSurge {
        get { return result.CurrSurge; }
        set { SetCurrSurge(value); }
      }

      public Builder SetCurrSurge(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrSurge = true;
        result.currSurge_ = value;
        return this;
      }

      public Builder SetCurrSurge(global::BTSPLUS.TProtoVoltRiseSpeed.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrSurge = true;
        result.currSurge_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurrSurge(global::BTSPLUS.TProtoVoltRiseSpeed value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrSurge &&
            result.currSurge_ != global::BTSPLUS.TProtoVoltRiseSpeed.DefaultInstance) {
            result.currSurge_ = global::BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder(result.currSurge_).MergeFrom(value).BuildPartial();
        } else {
          result.currSurge_ = value;
        }
        result.hasCurrSurge = true;
        return this;
      }

      public Builder ClearCurrSurge() {
        PrepareBuilder();
        result.hasCurrSurge = false;
        result.currSurge_ = null;
        return this;
      }

      public bool HasPowUpLow {
        get { return result.hasPowUpLow; }
      }

      public global::BTSPLUS.TProtoGlobalPowUpLow PowUpLow {
        get { return result.PowUpLow; }
        set { SetPowUpLow(value); }
      }

      public Builder SetPowUpLow(global::BTSPLUS.TProtoGlobalPowUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowUpLow = true;
        result.powUpLow_ = value;
        return this;
      }

      public Builder SetPowUpLow(global::BTSPLUS.TProtoGlobalPowUpLow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowUpLow = true;
        result.powUpLow_ = builderForValue.Build();
        return this;
      }

      public Builder MergePowUpLow(global::BTSPLUS.TProtoGlobalPowUpLow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowUpLow &&
            result.powUpLow_ != global::BTSPLUS.TProtoGlobalPowUpLow.DefaultInstance) {
            result.powUpLow_ = global::BTSPLUS.TProtoGlobalPowUpLow.CreateBuilder(result.powUpLow_).MergeFrom(value).BuildPartial();
        } else {
          result.powUpLow_ = value;
        }
        result.hasPowUpLow = true;
        return this;
      }

      public Builder ClearPowUpLow() {
        PrepareBuilder();
        result.hasPowUpLow = false;
        result.powUpLow_ = null;
        return this;
      }

      public bool HasStepStartCurrLowerDelay {
        get { return result.hasStepStartCurrLowerDelay; }
      }

      public global::google.protobuf.Int32Value StepStartCurrLowerDelay {
        get { return result.StepStartCurrLowerDelay; }
        set { SetStepStartCurrLowerDelay(value); }
      }

      public Builder SetStepStartCurrLowerDelay(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepStartCurrLowerDelay = true;
        result.stepStartCurrLowerDelay_ = value;
        return this;
      }

      public Builder SetStepStartCurrLowerDelay(global::google.protobuf.Int32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepStartCurrLowerDelay = true;
        result.stepStartCurrLowerDelay_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStepStartCurrLowerDelay(global::google.protobuf.Int32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepStartCurrLowerDelay &&
            result.stepStartCurrLowerDelay_ != global::google.protobuf.Int32Value.DefaultInstance) {
            result.stepStartCurrLowerDelay_ = global::google.protobuf.Int32Value.CreateBuilder(result.stepStartCurrLowerDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.stepStartCurrLowerDelay_ = value;
        }
        result.hasStepStartCurrLowerDelay = true;
        return this;
      }

      public Builder ClearStepStartCurrLowerDelay() {
        PrepareBuilder();
        result.hasStepStartCurrLowerDelay = false;
        result.stepStartCurrLowerDelay_ = null;
        return this;
      }

      public bool HasCapEngBaseValue {
        get { return result.hasCapEngBaseValue; }
      }

      public global::BTSPLUS.TProtoCapEngBaseValue CapEngBaseValue {
        get { return result.CapEngBaseValue; }
        set { SetCapEngBaseValue(value); }
      }

      public Builder SetCapEngBaseValue(global::BTSPLUS.TProtoCapEngBaseValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapEngBaseValue = true;
        result.capEngBaseValue_ = value;
        return this;
      }

      public Builder SetCapEngBaseValue(global::BTSPLUS.TProtoCapEngBaseValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapEngBaseValue = true;
        result.capEngBaseValue_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCapEngBaseValue(global::BTSPLUS.TProtoCapEngBaseValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapEngBaseValue &&
            result.capEngBaseValue_ != global::BTSPLUS.TProtoCapEngBaseValue.DefaultInstance) {
            result.capEngBaseValue_ = global::BTSPLUS.TProtoCapEngBaseValue.CreateBuilder(result.capEngBaseValue_).MergeFrom(value).BuildPartial();
        } else {
          result.capEngBaseValue_ = value;
        }
        result.hasCapEngBaseValue = true;
        return this;
      }

      public Builder ClearCapEngBaseValue() {
        PrepareBuilder();
        result.hasCapEngBaseValue = false;
        result.capEngBaseValue_ = null;
        return this;
      }

      public bool HasVolJumpValue2 {
        get { return result.hasVolJumpValue2; }
      }

      public global::google.protobuf.FloatValue VolJumpValue2 {
        get { return result.VolJumpValue2; }
        set { SetVolJumpValue2(value); }
      }

      public Builder SetVolJumpValue2(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolJumpValue2 = true;
        result.volJumpValue2_ = value;
        return this;
      }

      public Builder SetVolJumpValue2(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolJumpValue2 = true;
        result.volJumpValue2_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVolJumpValue2(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolJumpValue2 &&
            result.volJumpValue2_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volJumpValue2_ = global::google.protobuf.FloatValue.CreateBuilder(result.volJumpValue2_).MergeFrom(value).BuildPartial();
        } else {
          result.volJumpValue2_ = value;
        }
        result.hasVolJumpValue2 = true;
        return this;
      }

      public Builder ClearVolJumpValue2() {
        PrepareBuilder();
        result.hasVolJumpValue2 = false;
        result.volJumpValue2_ = null;
        return this;
      }

      public bool HasRateValueOnTime {
        get { return result.hasRateValueOnTime; }
      }

      public global::BTSPLUS.TProtoRateValueOnTime RateValueOnTime {
        get { return result.RateValueOnTime; }
        set { SetRateValueOnTime(value); }
      }

      public Builder SetRateValueOnTime(global::BTSPLUS.TProtoRateValueOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRateValueOnTime = true;
        result.rateValueOnTime_ = value;
        return this;
      }

      public Builder SetRateValueOnTime(global::BTSPLUS.TProtoRateValueOnTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRateValueOnTime = true;
        result.rateValueOnTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeRateValueOnTime(global::BTSPLUS.TProtoRateValueOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRateValueOnTime &&
            result.rateValueOnTime_ != global::BTSPLUS.TProtoRateValueOnTime.DefaultInstance) {
            result.rateValueOnTime_ = global::BTSPLUS.TProtoRateValueOnTime.CreateBuilder(result.rateValueOnTime_).MergeFrom(value).BuildPartial();
        } else {
          result.rateValueOnTime_ = value;
        }
        result.hasRateValueOnTime = true;
        return this;
      }

      public Builder ClearRateValueOnTime() {
        PrepareBuilder();
        result.hasRateValueOnTime = false;
        result.rateValueOnTime_ = null;
        return this;
      }

      public bool HasVoltGreaterOnTime {
        get { return result.hasVoltGreaterOnTime; }
      }

      public global::BTSPLUS.TProtoVoltOnTime VoltGreaterOnTime {
        get { return result.VoltGreaterOnTime; }
        set { SetVoltGreaterOnTime(value); }
      }

      public Builder SetVoltGreaterOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltGreaterOnTime = true;
        result.voltGreaterOnTime_ = value;
        return this;
      }

      public Builder SetVoltGreaterOnTime(global::BTSPLUS.TProtoVoltOnTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltGreaterOnTime = true;
        result.voltGreaterOnTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVoltGreaterOnTime(global::BTSPLUS.TProtoVoltOnTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltGreaterOnTime &&
            result.voltGreaterOnTime_ != global::BTSPLUS.TProtoVoltOnTime.DefaultInstance) {
            result.voltGreaterOnTime_ = global::BTSPLUS.TProtoVoltOnTime.CreateBuilder(result.voltGreaterOnTime_).MergeFrom(value).BuildPartial();
        } else {
          result.voltGreaterOnTime_ = value;
        }
        result.hasVoltGreaterOnTime = true;
        return this;
      }

      public Builder ClearVoltGreaterOnTime() {
        PrepareBuilder();
        result.hasVoltGreaterOnTime = false;
        result.voltGreaterOnTime_ = null;
        return this;
      }

      public bool HasVoltWiringPrt {
        get { return result.hasVoltWiringPrt; }
      }

      public global::google.protobuf.FloatValue VoltWiringPrt {
        get { return result.VoltWiringPrt; }
        set { SetVoltWiringPrt(value); }
      }

      public Builder SetVoltWiringPrt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltWiringPrt = true;
        result.voltWiringPrt_ = value;
        return this;
      }

      public Builder SetVoltWiringPrt(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltWiringPrt = true;
        result.voltWiringPrt_ = builderForValue.Build();
        return this;
      }

      public Builder MergeVoltWiringPrt(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltWiringPrt &&
            result.voltWiringPrt_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltWiringPrt_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltWiringPrt_).MergeFrom(value).BuildPartial();
        } else {
          result.voltWiringPrt_ = value;
        }
        result.hasVoltWiringPrt = true;
        return this;
      }

      public Builder ClearVoltWiringPrt() {
        PrepareBuilder();
        result.hasVoltWiringPrt = false;
        result.voltWiringPrt_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
