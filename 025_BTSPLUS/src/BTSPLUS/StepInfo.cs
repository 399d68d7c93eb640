#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  /// <summary>
  /// Debuggers that honor Just My Code step over every member of this class instead of into it,
  /// which keeps descriptor setup out of normal stepping.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StepInfo {
    #region Extension registration
    /// <summary>
    /// The body is empty, so the registry passed in comes back unchanged. The assigner still calls
    /// this first, so anything registered here would be picked up in the same pass as the
    /// dependencies' registrations.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor for the message at MessageTypes index 0, written once inside the assigner.
    /// Static-constructor rules make other threads wait until that finishes, so outside the
    /// constructor it is only null if the build failed.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStepData__Descriptor;
    /// <summary>
    /// An accessor table pairs each field of a message descriptor with properties on the generic
    /// message and builder types. This lets reflective code read and set fields by FieldDescriptor
    /// instead of through typed members. Every table field in this class follows that pattern.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepData, global::BTSPLUS.TPacketStepData.Builder> internal__static_BTSPLUS_TPacketStepData__FieldAccessorTable;
    /// <summary>
    /// Index 1 descriptor. Only the assigner writes it and the table on the next line.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStepData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepData, global::BTSPLUS.TRespStepData.Builder> internal__static_BTSPLUS_TRespStepData__FieldAccessorTable;
    /// <summary>
    /// Index 2 descriptor, whose table covers twelve fields.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStepInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepInfo, global::BTSPLUS.TStepInfo.Builder> internal__static_BTSPLUS_TStepInfo__FieldAccessorTable;
    /// <summary>
    /// Index 3 descriptor, whose table holds twenty-nine field names, the second-largest list here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSet, global::BTSPLUS.TProtoStepSet.Builder> internal__static_BTSPLUS_TProtoStepSet__FieldAccessorTable;
    /// <summary>
    /// Index 4 descriptor. This field and its table are internal, so only code in this assembly can
    /// reach them without going through Descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepCutoff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCutoff, global::BTSPLUS.TProtoStepCutoff.Builder> internal__static_BTSPLUS_TProtoStepCutoff__FieldAccessorTable;
    /// <summary>
    /// Index 5 descriptor, whose table lists fifteen names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepRecord__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepRecord, global::BTSPLUS.TProtoStepRecord.Builder> internal__static_BTSPLUS_TProtoStepRecord__FieldAccessorTable;
    /// <summary>
    /// Index 6 descriptor, whose table shares three names with the index 5 table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSegRecord__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSegRecord, global::BTSPLUS.TProtoSegRecord.Builder> internal__static_BTSPLUS_TProtoSegRecord__FieldAccessorTable;
    /// <summary>
    /// Index 7 descriptor, paired with the largest accessor table in this class.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepProtect, global::BTSPLUS.TProtoStepProtect.Builder> internal__static_BTSPLUS_TProtoStepProtect__FieldAccessorTable;
    /// <summary>
    /// Index 8 descriptor. Its message type is the only one here whose name has no leading T;
    /// binding goes purely by index, so the name has no effect.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_CurrErrCount__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.CurrErrCount, global::BTSPLUS.CurrErrCount.Builder> internal__static_BTSPLUS_CurrErrCount__FieldAccessorTable;
    /// <summary>
    /// Index 9 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoLoopResi__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResi, global::BTSPLUS.TProtoLoopResi.Builder> internal__static_BTSPLUS_TProtoLoopResi__FieldAccessorTable;
    /// <summary>
    /// Index 10 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoLoopResiCurrSection__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResiCurrSection, global::BTSPLUS.TProtoLoopResiCurrSection.Builder> internal__static_BTSPLUS_TProtoLoopResiCurrSection__FieldAccessorTable;
    /// <summary>
    /// Index 11 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTailBattery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTailBattery, global::BTSPLUS.TProtoTailBattery.Builder> internal__static_BTSPLUS_TProtoTailBattery__FieldAccessorTable;
    /// <summary>
    /// Index 12 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPulseSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseSet, global::BTSPLUS.TProtoPulseSet.Builder> internal__static_BTSPLUS_TProtoPulseSet__FieldAccessorTable;
    /// <summary>
    /// Index 13 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPulseCont__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseCont, global::BTSPLUS.TProtoPulseCont.Builder> internal__static_BTSPLUS_TProtoPulseCont__FieldAccessorTable;
    /// <summary>
    /// Index 14 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoWaterCooler__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoWaterCooler, global::BTSPLUS.TProtoWaterCooler.Builder> internal__static_BTSPLUS_TProtoWaterCooler__FieldAccessorTable;
    /// <summary>
    /// Index 15 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSimSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimSet, global::BTSPLUS.TProtoSimSet.Builder> internal__static_BTSPLUS_TProtoSimSet__FieldAccessorTable;
    /// <summary>
    /// Index 16 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSpeedSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSpeedSetting, global::BTSPLUS.TProtoSpeedSetting.Builder> internal__static_BTSPLUS_TProtoSpeedSetting__FieldAccessorTable;
    /// <summary>
    /// Index 17 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBiasDeviate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviate, global::BTSPLUS.TProtoBiasDeviate.Builder> internal__static_BTSPLUS_TProtoBiasDeviate__FieldAccessorTable;
    /// <summary>
    /// Index 18 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSecondParaType__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSecondParaType, global::BTSPLUS.TProtoSecondParaType.Builder> internal__static_BTSPLUS_TProtoSecondParaType__FieldAccessorTable;
    /// <summary>
    /// Index 19 descriptor, whose table names twenty-eight fields.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCondition, global::BTSPLUS.TProtoStepCondition.Builder> internal__static_BTSPLUS_TProtoStepCondition__FieldAccessorTable;
    /// <summary>
    /// Index 20 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAutoPlcCondition, global::BTSPLUS.TProtoAutoPlcCondition.Builder> internal__static_BTSPLUS_TProtoAutoPlcCondition__FieldAccessorTable;
    /// <summary>
    /// Index 21 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondition, global::BTSPLUS.TProtoExtDevCondition.Builder> internal__static_BTSPLUS_TProtoExtDevCondition__FieldAccessorTable;
    /// <summary>
    /// Index 22 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsTriggerSendSignal, global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder> internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__FieldAccessorTable;
    /// <summary>
    /// Index 23 descriptor, whose table is nearly identical to the index 24 table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepDbcCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepDbcCondition, global::BTSPLUS.TProtoStepDbcCondition.Builder> internal__static_BTSPLUS_TProtoStepDbcCondition__FieldAccessorTable;
    /// <summary>
    /// Index 24 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepSmbusCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSmbusCondition, global::BTSPLUS.TProtoStepSmbusCondition.Builder> internal__static_BTSPLUS_TProtoStepSmbusCondition__FieldAccessorTable;
    /// <summary>
    /// Index 25 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExpressionLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExpressionLimit, global::BTSPLUS.TProtoExpressionLimit.Builder> internal__static_BTSPLUS_TProtoExpressionLimit__FieldAccessorTable;
    /// <summary>
    /// Index 26 descriptor, whose table names twenty-nine fields.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCtrlStepPara__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlStepPara, global::BTSPLUS.TProtoCtrlStepPara.Builder> internal__static_BTSPLUS_TProtoCtrlStepPara__FieldAccessorTable;
    /// <summary>
    /// Index 27 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlData, global::BTSPLUS.TProtoExtDevCtrlData.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlData__FieldAccessorTable;
    /// <summary>
    /// Index 28 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlock__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlock, global::BTSPLUS.TProtoExtDevCtrlBlock.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlock__FieldAccessorTable;
    /// <summary>
    /// Index 29 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItem, global::BTSPLUS.TProtoExtDevCtrlBlockItem.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__FieldAccessorTable;
    /// <summary>
    /// Index 30 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__FieldAccessorTable;
    /// <summary>
    /// Index 31 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom, global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__FieldAccessorTable;
    /// <summary>
    /// Index 32 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial, global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__FieldAccessorTable;
    /// <summary>
    /// Index 33 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo, global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__FieldAccessorTable;
    /// <summary>
    /// Index 34 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__FieldAccessorTable;
    /// <summary>
    /// Index 35 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__FieldAccessorTable;
    /// <summary>
    /// Index 36 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoEnvironment__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoEnvironment, global::BTSPLUS.TProtoEnvironment.Builder> internal__static_BTSPLUS_TProtoEnvironment__FieldAccessorTable;
    /// <summary>
    /// Index 37 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoMultTemp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMultTemp, global::BTSPLUS.TProtoMultTemp.Builder> internal__static_BTSPLUS_TProtoMultTemp__FieldAccessorTable;
    /// <summary>
    /// Index 38 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSecTempUnion__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSecTempUnion, global::BTSPLUS.TProtoSecTempUnion.Builder> internal__static_BTSPLUS_TProtoSecTempUnion__FieldAccessorTable;
    /// <summary>
    /// Index 39 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPrtVoltDrop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPrtVoltDrop, global::BTSPLUS.TProtoPrtVoltDrop.Builder> internal__static_BTSPLUS_TProtoPrtVoltDrop__FieldAccessorTable;
    /// <summary>
    /// Index 40 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoContinuous__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoContinuous, global::BTSPLUS.TProtoContinuous.Builder> internal__static_BTSPLUS_TProtoContinuous__FieldAccessorTable;
    /// <summary>
    /// Index 41 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSuddenChange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSuddenChange, global::BTSPLUS.TProtoSuddenChange.Builder> internal__static_BTSPLUS_TProtoSuddenChange__FieldAccessorTable;
    /// <summary>
    /// Index 42 descriptor. Its table uses the same two names as index 41 but resolves them against
    /// a different type.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSuddenChangeUint__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSuddenChangeUint, global::BTSPLUS.TProtoSuddenChangeUint.Builder> internal__static_BTSPLUS_TProtoSuddenChangeUint__FieldAccessorTable;
    /// <summary>
    /// Index 43 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBiasDeviateCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviateCond, global::BTSPLUS.TProtoBiasDeviateCond.Builder> internal__static_BTSPLUS_TProtoBiasDeviateCond__FieldAccessorTable;
    /// <summary>
    /// Index 44 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoRestVolSuddenly__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRestVolSuddenly, global::BTSPLUS.TProtoRestVolSuddenly.Builder> internal__static_BTSPLUS_TProtoRestVolSuddenly__FieldAccessorTable;
    /// <summary>
    /// Index 45 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSuperDiff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSuperDiff, global::BTSPLUS.TProtoSuperDiff.Builder> internal__static_BTSPLUS_TProtoSuperDiff__FieldAccessorTable;
    /// <summary>
    /// Index 46 descriptor, whose table names fourteen fields.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoN2UserDefinedCombination__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2UserDefinedCombination, global::BTSPLUS.TProtoN2UserDefinedCombination.Builder> internal__static_BTSPLUS_TProtoN2UserDefinedCombination__FieldAccessorTable;
    /// <summary>
    /// Index 47 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTempResumAuto__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempResumAuto, global::BTSPLUS.TProtoTempResumAuto.Builder> internal__static_BTSPLUS_TProtoTempResumAuto__FieldAccessorTable;
    /// <summary>
    /// Index 48 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoUpLowerLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoUpLowerLimit, global::BTSPLUS.TProtoUpLowerLimit.Builder> internal__static_BTSPLUS_TProtoUpLowerLimit__FieldAccessorTable;
    /// <summary>
    /// Index 49 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPPMCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMCond, global::BTSPLUS.TProtoPPMCond.Builder> internal__static_BTSPLUS_TProtoPPMCond__FieldAccessorTable;
    /// <summary>
    /// Index 50 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPPMUserDefinedCombination__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMUserDefinedCombination, global::BTSPLUS.TProtoPPMUserDefinedCombination.Builder> internal__static_BTSPLUS_TProtoPPMUserDefinedCombination__FieldAccessorTable;
    /// <summary>
    /// Index 51 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVoltBiasByTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltBiasByTime, global::BTSPLUS.TProtoVoltBiasByTime.Builder> internal__static_BTSPLUS_TProtoVoltBiasByTime__FieldAccessorTable;
    /// <summary>
    /// Index 52 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDTdtSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDTdtSetting, global::BTSPLUS.TProtoDTdtSetting.Builder> internal__static_BTSPLUS_TProtoDTdtSetting__FieldAccessorTable;
    /// <summary>
    /// Index 53 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVoltIntervalDeviation__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltIntervalDeviation, global::BTSPLUS.TProtoVoltIntervalDeviation.Builder> internal__static_BTSPLUS_TProtoVoltIntervalDeviation__FieldAccessorTable;
    /// <summary>
    /// Index 54 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChgDchgStartVoltRate, global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder> internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__FieldAccessorTable;
    /// <summary>
    /// Index 55 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCycleCap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCycleCap, global::BTSPLUS.TProtoCycleCap.Builder> internal__static_BTSPLUS_TProtoCycleCap__FieldAccessorTable;
    /// <summary>
    /// Index 56 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFollowParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParam, global::BTSPLUS.TProtoFollowParam.Builder> internal__static_BTSPLUS_TProtoFollowParam__FieldAccessorTable;
    /// <summary>
    /// Index 57 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFollowParamItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParamItem, global::BTSPLUS.TProtoFollowParamItem.Builder> internal__static_BTSPLUS_TProtoFollowParamItem__FieldAccessorTable;
    /// <summary>
    /// Index 58 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBmsLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsLimit, global::BTSPLUS.TProtoBmsLimit.Builder> internal__static_BTSPLUS_TProtoBmsLimit__FieldAccessorTable;
    /// <summary>
    /// Index 59 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTempFollow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempFollow, global::BTSPLUS.TProtoTempFollow.Builder> internal__static_BTSPLUS_TProtoTempFollow__FieldAccessorTable;
    /// <summary>
    /// Index 60 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBmsChgDchgSignalLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsChgDchgSignalLimit, global::BTSPLUS.TProtoBmsChgDchgSignalLimit.Builder> internal__static_BTSPLUS_TProtoBmsChgDchgSignalLimit__FieldAccessorTable;
    /// <summary>
    /// Index 61 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepGlobalProtect, global::BTSPLUS.TProtoStepGlobalProtect.Builder> internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable;
    /// <summary>
    /// Index 62 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TCycleStatistics__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TCycleStatistics, global::BTSPLUS.TCycleStatistics.Builder> internal__static_BTSPLUS_TCycleStatistics__FieldAccessorTable;
    /// <summary>
    /// Index 63 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStepThrowParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepThrowParam, global::BTSPLUS.TStepThrowParam.Builder> internal__static_BTSPLUS_TStepThrowParam__FieldAccessorTable;
    /// <summary>
    /// Index 64 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoIntervalVolDeviate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoIntervalVolDeviate, global::BTSPLUS.TProtoIntervalVolDeviate.Builder> internal__static_BTSPLUS_TProtoIntervalVolDeviate__FieldAccessorTable;
    /// <summary>
    /// Index 65 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBMSCommTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBMSCommTime, global::BTSPLUS.TProtoBMSCommTime.Builder> internal__static_BTSPLUS_TProtoBMSCommTime__FieldAccessorTable;
    /// <summary>
    /// Index 66 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFreeCurr__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFreeCurr, global::BTSPLUS.TProtoFreeCurr.Builder> internal__static_BTSPLUS_TProtoFreeCurr__FieldAccessorTable;
    /// <summary>
    /// Index 67 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAddVolt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAddVolt, global::BTSPLUS.TProtoAddVolt.Builder> internal__static_BTSPLUS_TProtoAddVolt__FieldAccessorTable;
    /// <summary>
    /// Index 68 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalVoltUpLow, global::BTSPLUS.TProtoGlobalVoltUpLow.Builder> internal__static_BTSPLUS_TProtoGlobalVoltUpLow__FieldAccessorTable;
    /// <summary>
    /// Index 69 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVoltOnTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltOnTime, global::BTSPLUS.TProtoVoltOnTime.Builder> internal__static_BTSPLUS_TProtoVoltOnTime__FieldAccessorTable;
    /// <summary>
    /// Index 70 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVoltRiseSpeed__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltRiseSpeed, global::BTSPLUS.TProtoVoltRiseSpeed.Builder> internal__static_BTSPLUS_TProtoVoltRiseSpeed__FieldAccessorTable;
    /// <summary>
    /// Index 71 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAbsEndTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAbsEndTime, global::BTSPLUS.TProtoAbsEndTime.Builder> internal__static_BTSPLUS_TProtoAbsEndTime__FieldAccessorTable;
    /// <summary>
    /// Index 72 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDTVdtSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDTVdtSetting, global::BTSPLUS.TProtoDTVdtSetting.Builder> internal__static_BTSPLUS_TProtoDTVdtSetting__FieldAccessorTable;
    /// <summary>
    /// Index 73 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoGlobalPowUpLow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalPowUpLow, global::BTSPLUS.TProtoGlobalPowUpLow.Builder> internal__static_BTSPLUS_TProtoGlobalPowUpLow__FieldAccessorTable;
    /// <summary>
    /// Index 74 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCapEngBaseValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCapEngBaseValue, global::BTSPLUS.TProtoCapEngBaseValue.Builder> internal__static_BTSPLUS_TProtoCapEngBaseValue__FieldAccessorTable;
    /// <summary>
    /// Index 75 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepMinDuration__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepMinDuration, global::BTSPLUS.TProtoStepMinDuration.Builder> internal__static_BTSPLUS_TProtoStepMinDuration__FieldAccessorTable;
    /// <summary>
    /// Index 76 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoRateValueOnTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRateValueOnTime, global::BTSPLUS.TProtoRateValueOnTime.Builder> internal__static_BTSPLUS_TProtoRateValueOnTime__FieldAccessorTable;
    /// <summary>
    /// Index 77 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondCmp, global::BTSPLUS.TProtoExtDevCondCmp.Builder> internal__static_BTSPLUS_TProtoExtDevCondCmp__FieldAccessorTable;
    /// <summary>
    /// Index 78 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondSet, global::BTSPLUS.TProtoExtDevCondSet.Builder> internal__static_BTSPLUS_TProtoExtDevCondSet__FieldAccessorTable;
    /// <summary>
    /// Index 79 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo, global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder> internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__FieldAccessorTable;
    /// <summary>
    /// Index 80 descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo, global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder> internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__FieldAccessorTable;
    /// <summary>
    /// Index 81 descriptor, the last position the assigner reads from MessageTypes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlBtsInfoItem, global::BTSPLUS.TProtoCtrlBtsInfoItem.Builder> internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Public entry point to the built file descriptor. Reading it runs the static constructor
    /// first, so the first caller pays for decoding and building, and every later read returns the
    /// same instance.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      // Returns the backing field set by the assigner. If the constructor threw, each later access
      // to this class throws TypeInitializationException and never reaches this getter.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only inside the assigner, and before any MessageTypes lookup, because those lookups
    /// read it back through Descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The runtime runs this once, before the first use of any static member, and makes other
    /// threads wait until it returns. The file descriptor and all 82 descriptor and table pairs are
    /// filled within this single call.
    /// </summary>
    static StepInfo() {
      // The Base64 text is split across many literals only for source layout. Concat rejoins them,
      // so the chunk boundaries carry no meaning. A malformed character makes FromBase64String
      // throw FormatException, which surfaces as TypeInitializationException and leaves the class
      // unusable for the rest of the application domain.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5TdGVwSW5mby5wcm90bxIHQlRTUExVUxoeZ29vZ2xlL3Byb3RvYnVmL3dy",
            "YXBwZXJzLnByb3RvGg5TdGVwVHlwZS5wcm90bxoNRGJjQmFzZS5wcm90bxoT",
            "VGhlcm1vc3RhdE1hcC5wcm90byLoAwoPVFBhY2tldFN0ZXBEYXRhEhIKBEd1",
            "aWQYASABKAxSBEd1aWQSLgoIU3RlcEluZm8YAiADKAsyEi5CVFNQTFVTLlRT",
            "dGVwSW5mb1IIU3RlcEluZm8SGgoIU3RlcEd1aWQYBCABKAxSCFN0ZXBHdWlk",
            "EiAKC1N0YXJ0U3RlcElEGAUgASgNUgtTdGFydFN0ZXBJRBI9CgxHbG9iYWxS",
            "ZWNvcmQYBiABKAsyGS5CVFNQTFVTLlRQcm90b1N0ZXBSZWNvcmRSDEdsb2Jh",
            "bFJlY29yZBJACg1HbG9iYWxQcm90ZWN0GAcgASgLMhouQlRTUExVUy5UUHJv",
            "dG9TdGVwUHJvdGVjdFINR2xvYmFsUHJvdGVjdBIaCghSYXRlTW9kZRgIIAEo",
            "DVIIUmF0ZU1vZGUSNQoHTXVsdENhcBgJIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5GbG9hdFZhbHVlUgdNdWx0Q2FwEjsKCk5vbWluYWxDYXAYCiABKAsyGy5n",
            "b29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIKTm9taW5hbENhcBJCCgtHbG9i",
            "YWxQYXJhbRgLIAEoCzIgLkJUU1BMVVMuVFByb3RvU3RlcEdsb2JhbFByb3Rl",
            "Y3RSC0dsb2JhbFBhcmFtIj8KDVRSZXNwU3RlcERhdGESEgoER3VpZBgBIAEo",
            "DFIER3VpZBIaCghTdGVwR3VpZBgCIAEoDFIIU3RlcEd1aWQijwUKCVRTdGVw",
            "SW5mbxIWCgZTdGVwSUQYASABKA1SBlN0ZXBJRBIcCglTdGVwSW5kZXgYAiAB",
            "KA1SCVN0ZXBJbmRleBIuCghTdGVwVHlwZRgDIAEoDjISLkJUU1BMVVMuVFN0",
            "ZXBUeXBlUghTdGVwVHlwZRIwCgdTdGVwU2V0GAQgASgLMhYuQlRTUExVUy5U",
            "UHJvdG9TdGVwU2V0UgdTdGVwU2V0EjMKB1N0ZXBDdXQYBSABKAsyGS5CVFNQ",
            "TFVTLlRQcm90b1N0ZXBDdXRvZmZSB1N0ZXBDdXQSOQoKU3RlcFJlY29yZBgG",
            "IAEoCzIZLkJUU1BMVVMuVFByb3RvU3RlcFJlY29yZFIKU3RlcFJlY29yZBI8",
            "CgtTdGVwUHJvdGVjdBgHIAEoCzIaLkJUU1BMVVMuVFByb3RvU3RlcFByb3Rl",
            "Y3RSC1N0ZXBQcm90ZWN0EkIKDVN0ZXBDb25kaXRpb24YCCADKAsyHC5CVFNQ",
            "TFVTLlRQcm90b1N0ZXBDb25kaXRpb25SDVN0ZXBDb25kaXRpb24SMgoHU3Vi",
            "U3RlcBgJIAEoCzIYLkJUU1BMVVMuVFBhY2tldFN0ZXBEYXRhUgdTdWJTdGVw",
            "EiQKDVN1YlN0ZXBSZW1hcmsYCiABKAlSDVN1YlN0ZXBSZW1hcmsSSwoQU3Rl",
            "cERiY0NvbmRpdGlvbhgLIAMoCzIfLkJUU1BMVVMuVFByb3RvU3RlcERiY0Nv",
            "bmRpdGlvblIQU3RlcERiY0NvbmRpdGlvbhJRChJTdGVwU21idXNDb25kaXRp",
            "b24YDCADKAsyIS5CVFNQTFVTLlRQcm90b1N0ZXBTbWJ1c0NvbmRpdGlvblIS",
            "U3RlcFNtYnVzQ29uZGl0aW9uIrANCg1UUHJvdG9TdGVwU2V0EjUKB0N1cnJl",
            "bnQYASABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIHQ3VycmVu",
            "dBI1CgdWb2x0YWdlGAIgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSB1ZvbHRhZ2USMQoFUG93ZXIYAyABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIFUG93ZXISOwoKUmVzaXN0YW5jZRgEIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgpSZXNpc3RhbmNlEjcKCEN1clJhbmdl",
            "GAUgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCEN1clJhbmdl",
            "EjcKCFByZXNzdXJlGAcgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSCFByZXNzdXJlEiIKDEN5Y2xlU3RhcnRObxgJIAEoDVIMQ3ljbGVTdGFy",
            "dE5vEiIKDEN5Y2xlTG9vcENudBgKIAEoDVIMQ3ljbGVMb29wQ250Eh4KCkpl",
            "bXBTdGVwTm8YCyABKA1SCkplbXBTdGVwTm8SMwoGQXV4Vm9sGAwgASgLMhsu",
            "Z29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSBkF1eFZvbBItCgVQdWxzZRgO",
            "IAEoCzIXLkJUU1BMVVMuVFByb3RvUHVsc2VTZXRSBVB1bHNlEicKA1NpbRgP",
            "IAEoCzIVLkJUU1BMVVMuVFByb3RvU2ltU2V0UgNTaW0SRAoNVm9sRXhwQ2R0",
            "Q29kZRgQIAEoCzIeLkJUU1BMVVMuVFByb3RvRXhwcmVzc2lvbkxpbWl0Ug1W",
            "b2xFeHBDZHRDb2RlEkQKDUN1ckV4cENkdENvZGUYESABKAsyHi5CVFNQTFVT",
            "LlRQcm90b0V4cHJlc3Npb25MaW1pdFINQ3VyRXhwQ2R0Q29kZRI3CghDdHJs",
            "UGFyYRgSIAEoCzIbLkJUU1BMVVMuVFByb3RvQ3RybFN0ZXBQYXJhUghDdHJs",
            "UGFyYRJACgxJc1NwbGl0Q0NDVkMYEyABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWVSDElzU3BsaXRDQ0NWQxJTChZQcmVzZXRSZXNlcnZlVGlt",
            "ZVBhdXNlGBQgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSFlBy",
            "ZXNldFJlc2VydmVUaW1lUGF1c2USTAoSU3dpdGNoQXV4RWxlY3Ryb2RlGBUg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhJTd2l0Y2hBdXhF",
            "bGVjdHJvZGUSPAoLV2F0ZXJDb29sZXIYFiABKAsyGi5CVFNQTFVTLlRQcm90",
            "b1dhdGVyQ29vbGVyUgtXYXRlckNvb2xlchI8CgtGb2xsb3dQYXJhbRgXIAEo",
            "CzIaLkJUU1BMVVMuVFByb3RvRm9sbG93UGFyYW1SC0ZvbGxvd1BhcmFtEjMK",
            "CEJtc0xpbWl0GBggAygLMhcuQlRTUExVUy5UUHJvdG9CbXNMaW1pdFIIQm1z",
            "TGltaXQSOQoKVGVtcEZvbGxvdxgZIAMoCzIZLkJUU1BMVVMuVFByb3RvVGVt",
            "cEZvbGxvd1IKVGVtcEZvbGxvdxIxCgVDUmF0ZRgaIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUgVDUmF0ZRI8CgtFbnZpcm9ubWVudBgbIAEo",
            "CzIaLkJUU1BMVVMuVFByb3RvRW52aXJvbm1lbnRSC0Vudmlyb25tZW50EkQK",
            "DVBvd0V4cENkdENvZGUYHCABKAsyHi5CVFNQTFVTLlRQcm90b0V4cHJlc3Np",
            "b25MaW1pdFINUG93RXhwQ2R0Q29kZRJGCgtTaWduYWxMaW1pdBgdIAMoCzIk",
            "LkJUU1BMVVMuVFByb3RvQm1zQ2hnRGNoZ1NpZ25hbExpbWl0UgtTaWduYWxM",
            "aW1pdBI8CgtCdXNDb21tVGltZRgeIAMoCzIaLkJUU1BMVVMuVFByb3RvQk1T",
            "Q29tbVRpbWVSC0J1c0NvbW1UaW1lEkgKD1N0ZXBNaW5EdXJhdGlvbhgfIAEo",
            "CzIeLkJUU1BMVVMuVFByb3RvU3RlcE1pbkR1cmF0aW9uUg9TdGVwTWluRHVy",
            "YXRpb24SPQoLQ2hhbmdlQ1ZQcmUYICABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVILQ2hhbmdlQ1ZQcmUirAcKEFRQcm90b1N0ZXBDdXRvZmYS",
            "NQoHQ3VycmVudBgBIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVl",
            "UgdDdXJyZW50EjUKB1ZvbHRhZ2UYAiABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIHVm9sdGFnZRIwCgRUaW1lGAMgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQ2NFZhbHVlUgRUaW1lEjgKCENhcGFjaXR5GAQgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLkRvdWJsZVZhbHVlUghDYXBhY2l0eRI0CgZFbmVy",
            "Z3kYBSABKAsyHC5nb29nbGUucHJvdG9idWYuRG91YmxlVmFsdWVSBkVuZXJn",
            "eRI3CghEZXRhbFZvbBgGIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUghEZXRhbFZvbBJBCg1QdWxzZVZvbExvd2VyGAcgASgLMhsuZ29vZ2xl",
            "LnByb3RvYnVmLkZsb2F0VmFsdWVSDVB1bHNlVm9sTG93ZXISJgoOSGFzVm9s",
            "QmVmU3RhcnQYCCABKAhSDkhhc1ZvbEJlZlN0YXJ0Ej8KDEF1eFRlbXBVcHBl",
            "chgJIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgxBdXhUZW1w",
            "VXBwZXISPwoMQXV4VGVtcExvd2VyGAogASgLMhsuZ29vZ2xlLnByb3RvYnVm",
            "LkZsb2F0VmFsdWVSDEF1eFRlbXBMb3dlchI9CgtBdXhWb2xVcHBlchgLIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgtBdXhWb2xVcHBlchI9",
            "CgtBdXhWb2xMb3dlchgMIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUgtBdXhWb2xMb3dlchI5CglTT0NDdXRPZmYYDSABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVIJU09DQ3V0T2ZmEj0KC0N1dG9mZkNSYXRl",
            "GA4gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSC0N1dG9mZkNS",
            "YXRlEjkKCkFic0VuZFRpbWUYDyABKAsyGS5CVFNQTFVTLlRQcm90b0Fic0Vu",
            "ZFRpbWVSCkFic0VuZFRpbWUSLwoERFZkdBgQIAEoCzIbLkJUU1BMVVMuVFBy",
            "b3RvRFRWZHRTZXR0aW5nUgREVmR0IvgGChBUUHJvdG9TdGVwUmVjb3JkEjgK",
            "CEludGVydmFsGAEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UghJbnRlcnZhbBI3CghEZXRhbEN1chgCIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5GbG9hdFZhbHVlUghEZXRhbEN1chI3CghEZXRhbFZvbBgDIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghEZXRhbFZvbBIYCgdQbGF0Vm9s",
            "GAQgAygCUgdQbGF0Vm9sEjMKBkF1eFZvbBgFIAEoCzIbLmdvb2dsZS5wcm90",
            "b2J1Zi5GbG9hdFZhbHVlUgZBdXhWb2wSNQoHQXV4VGVtcBgGIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgdBdXhUZW1wEjgKCFN0b3BUaW1l",
            "GAcgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghTdG9wVGlt",
            "ZRI+CgtQcm90ZWN0VGltZRgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVILUHJvdGVjdFRpbWUSKgoDU2VnGAkgAygLMhguQlRTUExVUy5U",
            "UHJvdG9TZWdSZWNvcmRSA1NlZxI6CglQYXVzZVRpbWUYCiABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSCVBhdXNlVGltZRI8CgpGaW5pc2hU",
            "aW1lGAsgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpGaW5p",
            "c2hUaW1lEkAKDFN0b3BJbnRlcnZhbBgMIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIMU3RvcEludGVydmFsEkYKD1Byb3RlY3RJbnRlcnZh",
            "bBgNIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIPUHJvdGVj",
            "dEludGVydmFsEkIKDVBhdXNlSW50ZXJ2YWwYDiABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSDVBhdXNlSW50ZXJ2YWwSRAoORmluaXNoSW50",
            "ZXJ2YWwYDyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDkZp",
            "bmlzaEludGVydmFsIpkECg9UUHJvdG9TZWdSZWNvcmQSOgoJVGltZVVwcGVy",
            "GAEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglUaW1lVXBw",
            "ZXISOgoJVGltZUxvd2VyGAIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUglUaW1lTG93ZXISNwoIQ3VyVXBwZXIYAyABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVIIQ3VyVXBwZXISNwoIQ3VyTG93ZXIYBCAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIIQ3VyTG93ZXISNwoI",
            "Vm9sVXBwZXIYBSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVII",
            "Vm9sVXBwZXISNwoIVm9sTG93ZXIYBiABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIIVm9sTG93ZXISOAoISW50ZXJ2YWwYByABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSCEludGVydmFsEjcKCERldGFsQ3Vy",
            "GAggASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCERldGFsQ3Vy",
            "EjcKCERldGFsVm9sGAkgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSCERldGFsVm9sIoZHChFUUHJvdG9TdGVwUHJvdGVjdBI3CghDdXJVcHBl",
            "chgBIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghDdXJVcHBl",
            "chI3CghDdXJMb3dlchgCIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUghDdXJMb3dlchI3CghWb2xVcHBlchgDIAEoCzIbLmdvb2dsZS5wcm90",
            "b2J1Zi5GbG9hdFZhbHVlUghWb2xVcHBlchI3CghWb2xMb3dlchgEIAEoCzIb",
            "Lmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghWb2xMb3dlchI6CglEZWxh",
            "eVRpbWUYBSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCURl",
            "bGF5VGltZRJACgxEZXRhbFZvbFRpbWUYBiABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSDERldGFsVm9sVGltZRI3CghEZXRhbFZvbBgHIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghEZXRhbFZvbBI3CghD",
            "YXBVcHBlchgIIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghD",
            "YXBVcHBlchI9CgtXWFRlbXBVcHBlchgJIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5GbG9hdFZhbHVlUgtXWFRlbXBVcHBlchI9CgtXWFRlbXBMb3dlchgKIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgtXWFRlbXBMb3dlchI7",
            "CgpQcmVzc1VwcGVyGAsgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSClByZXNzVXBwZXISOwoKUHJlc3NMb3dlchgMIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUgpQcmVzc0xvd2VyEjYKB0NDQ1RpbWUYDSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDY0VmFsdWVSB0NDQ1RpbWUSPQoL",
            "Q0NDVm9sVXBwZXIYDiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1",
            "ZVILQ0NDVm9sVXBwZXISPQoLQ0NDVm9sTG93ZXIYDyABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVILQ0NDVm9sTG93ZXISQQoNQ0NWb2xSaXNl",
            "UmF0ZRgQIAMoCzIbLkJUU1BMVVMuVFByb3RvU3BlZWRTZXR0aW5nUg1DQ1Zv",
            "bFJpc2VSYXRlEkcKEERDVm9sRGVzY2VuZFJhdGUYESADKAsyGy5CVFNQTFVT",
            "LlRQcm90b1NwZWVkU2V0dGluZ1IQRENWb2xEZXNjZW5kUmF0ZRJFCg9DdXJB",
            "YnNTdXBlckRpZmYYEiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1",
            "ZVIPQ3VyQWJzU3VwZXJEaWZmEkUKD0N1clBlclN1cGVyRGlmZhgTIAEoCzIb",
            "Lmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg9DdXJQZXJTdXBlckRpZmYS",
            "QgoOVm9sVmlhc0RldmlhdGUYFCADKAsyGi5CVFNQTFVTLlRQcm90b0JpYXNE",
            "ZXZpYXRlUg5Wb2xWaWFzRGV2aWF0ZRIyChRWb2xEZXNjZW5kRXJyb3JDb3Vu",
            "dBgVIAMoDVIUVm9sRGVzY2VuZEVycm9yQ291bnQSRwoQVm9sQWJzU3VwcGVy",
            "RGlmZhgWIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhBWb2xB",
            "YnNTdXBwZXJEaWZmEkUKD1ZvbFBlclN1cGVyRGlmZhgXIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg9Wb2xQZXJTdXBlckRpZmYSQgoOQ3Vy",
            "Qmlhc0RldmlhdGUYGCADKAsyGi5CVFNQTFVTLlRQcm90b0JpYXNEZXZpYXRl",
            "Ug5DdXJCaWFzRGV2aWF0ZRIsChFDdXJSaXNlRXJyb3JDb3VudBgZIAMoDVIR",
            "Q3VyUmlzZUVycm9yQ291bnQSLAoRVm9sUmlzZUVycm9yQ291bnQYGiADKA1S",
            "EVZvbFJpc2VFcnJvckNvdW50Ej8KDFZvbEp1bXBWYWx1ZRgbIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgxWb2xKdW1wVmFsdWUSQQoNUG93",
            "ZXJWb2xVcHBlchgcIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVl",
            "Ug1Qb3dlclZvbFVwcGVyEkEKDVBvd2VyVm9sTG93ZXIYHSABKAsyGy5nb29n",
            "bGUucHJvdG9idWYuRmxvYXRWYWx1ZVINUG93ZXJWb2xMb3dlchI2CgdDYXBN",
            "dWx0GB4gASgLMhwuZ29vZ2xlLnByb3RvYnVmLkRvdWJsZVZhbHVlUgdDYXBN",
            "dWx0EjsKClZvbEluc3BlY3QYHyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVIKVm9sSW5zcGVjdBJACgxDYXBNdWx0VXBwZXIYICABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuRG91YmxlVmFsdWVSDENhcE11bHRVcHBlchJACgxD",
            "YXBNdWx0TG93ZXIYISABKAsyHC5nb29nbGUucHJvdG9idWYuRG91YmxlVmFs",
            "dWVSDENhcE11bHRMb3dlchJJChFDdXJTdXBlckRpZmZDQ0NWQxgiIAEoCzIb",
            "Lmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhFDdXJTdXBlckRpZmZDQ0NW",
            "QxJJChFWb2xTdXBlckRpZmZDQ0NWQxgjIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5GbG9hdFZhbHVlUhFWb2xTdXBlckRpZmZDQ0NWQxI/CgxWb2xDaGFuZ2VT",
            "dWQYJCABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIMVm9sQ2hh",
            "bmdlU3VkEkYKEEhhc1ZvbENoYW5nZU9wZW4YJSABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuQm9vbFZhbHVlUhBIYXNWb2xDaGFuZ2VPcGVuEjMKCE11bHRUZW1w",
            "GCYgASgLMhcuQlRTUExVUy5UUHJvdG9NdWx0VGVtcFIITXVsdFRlbXASQgoN",
            "U3RlcERlbGF5VGltZRgnIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVINU3RlcERlbGF5VGltZRJGCg9SZXN1bWVEZWxheVRpbWUYKCABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSD1Jlc3VtZURlbGF5VGlt",
            "ZRI/CgxBdXhUZW1wVXBwZXIYKSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVIMQXV4VGVtcFVwcGVyEj8KDEF1eFRlbXBMb3dlchgqIAEoCzIb",
            "Lmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgxBdXhUZW1wTG93ZXISPQoL",
            "QXV4Vm9sVXBwZXIYKyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1",
            "ZVILQXV4Vm9sVXBwZXISPQoLQXV4Vm9sTG93ZXIYLCABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVILQXV4Vm9sTG93ZXISQQoNQXV4UHJlc3NV",
            "cHBlchgtIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg1BdXhQ",
            "cmVzc1VwcGVyEkEKDUF1eFByZXNzTG93ZXIYLiABKAsyGy5nb29nbGUucHJv",
            "dG9idWYuRmxvYXRWYWx1ZVINQXV4UHJlc3NMb3dlchI/CgxBdXhNYXhNaW5W",
            "b2wYLyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIMQXV4TWF4",
            "TWluVm9sEkgKEE1haW5BdXhEZWxheVRpbWUYMCABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSEE1haW5BdXhEZWxheVRpbWUSQwoOQXV4VGVt",
            "cFJpc2VTdWQYMSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIO",
            "QXV4VGVtcFJpc2VTdWQSQwoOVmFjdXVtTGVha1JhdGUYMiABKAsyGy5nb29n",
            "bGUucHJvdG9idWYuRmxvYXRWYWx1ZVIOVmFjdXVtTGVha1JhdGUSTAoSVmFj",
            "dXVtTGVha1JhdGVUaW1lGDMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUhJWYWN1dW1MZWFrUmF0ZVRpbWUSPQoLVmFjdXVtVmFsdWUYNCAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVILVmFjdXVtVmFsdWUS",
            "OwoKVmFjdXVtVGltZRg1IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUgpWYWN1dW1UaW1lEj8KDFJlbGVhc2VWYWx1ZRg2IAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgxSZWxlYXNlVmFsdWUSPgoLUmVsZWFz",
            "ZVRpbWUYNyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC1Jl",
            "bGVhc2VUaW1lEkgKEEhvbGRBaXJEZWxheVRpbWUYOCABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSEEhvbGRBaXJEZWxheVRpbWUSRgoPU3Rl",
            "YWR5UHJlc3NUaW1lGDkgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUg9TdGVhZHlQcmVzc1RpbWUSJAoNTGVhZFRlbXBVcHBlchg6IAMoAlIN",
            "TGVhZFRlbXBVcHBlchIkCg1MZWFkVGVtcExvd2VyGDsgAygCUg1MZWFkVGVt",
            "cExvd2VyEkoKEUFpclByZXNzRGVsYXlUaW1lGD0gASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUhFBaXJQcmVzc0RlbGF5VGltZRJIChBBaXJQ",
            "cmVzc0hvbGRUaW1lGD4gASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUhBBaXJQcmVzc0hvbGRUaW1lEkwKE0hhc1ZvbFVwcGVyQmVmU3RhcnQY",
            "PyABKAsyGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlUhNIYXNWb2xVcHBl",
            "ckJlZlN0YXJ0EkwKE0hhc1ZvbExvd2VyQmVmU3RhcnQYQCABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuQm9vbFZhbHVlUhNIYXNWb2xMb3dlckJlZlN0YXJ0EkUK",
            "D1NlY29uZFZvbHRVcHBlchhBIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9h",
            "dFZhbHVlUg9TZWNvbmRWb2x0VXBwZXISRQoPU2Vjb25kVm9sdExvd2VyGEIg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSD1NlY29uZFZvbHRM",
            "b3dlchJLChJBdXhTZWNvbmRWb2x0VXBwZXIYQyABKAsyGy5nb29nbGUucHJv",
            "dG9idWYuRmxvYXRWYWx1ZVISQXV4U2Vjb25kVm9sdFVwcGVyEksKEkF1eFNl",
            "Y29uZFZvbHRMb3dlchhEIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUhJBdXhTZWNvbmRWb2x0TG93ZXISSwoSQXV4U2Vjb25kVGVtcFVwcGVy",
            "GEUgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSEkF1eFNlY29u",
            "ZFRlbXBVcHBlchJLChJBdXhTZWNvbmRUZW1wTG93ZXIYRiABKAsyGy5nb29n",
            "bGUucHJvdG9idWYuRmxvYXRWYWx1ZVISQXV4U2Vjb25kVGVtcExvd2VyEj8K",
            "DFNlY1RlbXBVbmlvbhhHIAEoCzIbLkJUU1BMVVMuVFByb3RvU2VjVGVtcFVu",
            "aW9uUgxTZWNUZW1wVW5pb24SQwoOSWRsZVZvbFJpc2VTdWQYSCABKAsyGy5n",
            "b29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIOSWRsZVZvbFJpc2VTdWQSRwoQ",
            "SWRsZVZvbERlc2VuZFN1ZBhJIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9h",
            "dFZhbHVlUhBJZGxlVm9sRGVzZW5kU3VkEkMKDlJlc3RWb2xSaXNlU3VkGEog",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDlJlc3RWb2xSaXNl",
            "U3VkEkcKEFJlc3RWb2xEZXNlbmRTdWQYSyABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuRmxvYXRWYWx1ZVIQUmVzdFZvbERlc2VuZFN1ZBJECg5SZXN0Vm9sU3Vk",
            "VGltZRhMIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIOUmVz",
            "dFZvbFN1ZFRpbWUSSwoSQXV4SWRsZVRlbXBSaXNlU3VkGE0gASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSEkF1eElkbGVUZW1wUmlzZVN1ZBJP",
            "ChRBdXhJZGxlVGVtcERlc2VuZFN1ZBhOIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5GbG9hdFZhbHVlUhRBdXhJZGxlVGVtcERlc2VuZFN1ZBI+CgtFbmRDYXBM",
            "b3dlchhPIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5Eb3VibGVWYWx1ZVILRW5k",
            "Q2FwTG93ZXISSwoSVGhyaWRQYXJ0eVZvbFVwcGVyGFAgASgLMhsuZ29vZ2xl",
            "LnByb3RvYnVmLkZsb2F0VmFsdWVSElRocmlkUGFydHlWb2xVcHBlchJLChJU",
            "aHJpZFBhcnR5Vm9sTG93ZXIYUSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVISVGhyaWRQYXJ0eVZvbExvd2VyEj8KC1NlY1BhcmFUeXBlGFIg",
            "AygLMh0uQlRTUExVUy5UUHJvdG9TZWNvbmRQYXJhVHlwZVILU2VjUGFyYVR5",
            "cGUSMwoITG9vcFJlc2kYUyABKAsyFy5CVFNQTFVTLlRQcm90b0xvb3BSZXNp",
            "UghMb29wUmVzaRI/CgZOMlVzZXIYVCABKAsyJy5CVFNQTFVTLlRQcm90b04y",
            "VXNlckRlZmluZWRDb21iaW5hdGlvblIGTjJVc2VyEjwKClRSZXN1bUF1dG8Y",
            "VSABKAsyHC5CVFNQTFVTLlRQcm90b1RlbXBSZXN1bUF1dG9SClRSZXN1bUF1",
            "dG8SQgoHUFBNVXNlchhWIAEoCzIoLkJUU1BMVVMuVFByb3RvUFBNVXNlckRl",
            "ZmluZWRDb21iaW5hdGlvblIHUFBNVXNlchIuCgREdGR0GFcgASgLMhouQlRT",
            "UExVUy5UUHJvdG9EVGR0U2V0dGluZ1IERHRkdBJGCg9Vc2VCZWRUZW1wUmFu",
            "Z2UYWCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSD1VzZUJl",
            "ZFRlbXBSYW5nZRJRChVWTG93ZXJSZXN1bWVEZWxheVRpbWUYWSABKAsyGy5n",
            "b29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIVVkxvd2VyUmVzdW1lRGVsYXlU",
            "aW1lEjEKBFZCQlQYWiABKAsyHS5CVFNQTFVTLlRQcm90b1ZvbHRCaWFzQnlU",
            "aW1lUgRWQkJUEjcKCERlbHRhVlVwGFsgASgLMhsuZ29vZ2xlLnByb3RvYnVm",
            "LkZsb2F0VmFsdWVSCERlbHRhVlVwEjsKCkRlbHRhVkRvd24YXCABKAsyGy5n",
            "b29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIKRGVsdGFWRG93bhI3CghEZWx0",
            "YUlVcBhdIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghEZWx0",
            "YUlVcBI7CgpEZWx0YUlEb3duGF4gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZs",
            "b2F0VmFsdWVSCkRlbHRhSURvd24SRgoPRGVsdGFJRGVsYXlUaW1lGF8gASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9EZWx0YUlEZWxheVRp",
            "bWUSQwoOVm9sSW5zcGVjdENvbmQYYCABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIOVm9sSW5zcGVjdENvbmQSMQoFVFAxVXAYYSABKAsyGy5n",
            "b29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIFVFAxVXASNQoHVFAxRG93bhhi",
            "IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgdUUDFEb3duEjEK",
            "BVRQMlVwGGMgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSBVRQ",
            "MlVwEjUKB1RQMkRvd24YZCABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRW",
            "YWx1ZVIHVFAyRG93bhJBCg1DVkN1clJpc2VSYXRlGGUgAygLMhsuQlRTUExV",
            "Uy5UUHJvdG9TcGVlZFNldHRpbmdSDUNWQ3VyUmlzZVJhdGUSTAoSQ3VyQWJu",
            "b3JtYWxQcm90ZWN0GGYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUhJDdXJBYm5vcm1hbFByb3RlY3QSLgoSVm9sRGVzY2VuZEFibm9ybWFs",
            "GGggAygNUhJWb2xEZXNjZW5kQWJub3JtYWwSKAoPVm9sUmlzZUFibm9ybWFs",
            "GGkgAygNUg9Wb2xSaXNlQWJub3JtYWwSKAoPQ3VyUmlzZUFibm9ybWFsGGog",
            "AygNUg9DdXJSaXNlQWJub3JtYWwSPAoLUHJ0Vm9sdERyb3AYayABKAsyGi5C",
            "VFNQTFVTLlRQcm90b1BydFZvbHREcm9wUgtQcnRWb2x0RHJvcBJaChVWb2x0",
            "SW50ZXJ2YWxEZXZpYXRpb24YbCABKAsyJC5CVFNQTFVTLlRQcm90b1ZvbHRJ",
            "bnRlcnZhbERldmlhdGlvblIVVm9sdEludGVydmFsRGV2aWF0aW9uEkwKElN0",
            "ZXBTdGFydFZvbHREZWxheRhtIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVISU3RlcFN0YXJ0Vm9sdERlbGF5EkwKElN0ZXBTdGFydEN1cnJE",
            "ZWxheRhuIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVISU3Rl",
            "cFN0YXJ0Q3VyckRlbGF5EkQKDkNoZ0RjaGdUaW1lUHJ0GG8gASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg5DaGdEY2hnVGltZVBydBJXChRD",
            "aGdEY2hnU3RhcnRWb2x0UmF0ZRhwIAEoCzIjLkJUU1BMVVMuVFByb3RvQ2hn",
            "RGNoZ1N0YXJ0Vm9sdFJhdGVSFENoZ0RjaGdTdGFydFZvbHRSYXRlEkEKD0N5",
            "Y2xlQ0NhcENoYW5nZRhxIAEoCzIXLkJUU1BMVVMuVFByb3RvQ3ljbGVDYXBS",
            "D0N5Y2xlQ0NhcENoYW5nZRJBCg9DeWNsZURDYXBDaGFuZ2UYciABKAsyFy5C",
            "VFNQTFVTLlRQcm90b0N5Y2xlQ2FwUg9DeWNsZURDYXBDaGFuZ2USOwoMQ3lj",
            "bGVFbmRDQ2FwGHMgASgLMhcuQlRTUExVUy5UUHJvdG9DeWNsZUNhcFIMQ3lj",
            "bGVFbmRDQ2FwElgKGEN5Y2xlQ2FwU3RhdGlzdGljc0VuYWJsZRh0IAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIYQ3ljbGVDYXBTdGF0aXN0",
            "aWNzRW5hYmxlEk4KE0NhcFN0YXRpc3RpY3NFbmFibGUYdSABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSE0NhcFN0YXRpc3RpY3NFbmFibGUS",
            "NAoGUmVtYXJrGHYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVl",
            "UgZSZW1hcmsSPAoLVGFpbEJhdHRlcnkYdyABKAsyGi5CVFNQTFVTLlRQcm90",
            "b1RhaWxCYXR0ZXJ5UgtUYWlsQmF0dGVyeRJOChNCTVNDb21tdW5pY2F0aW9u",
            "RXJyGHggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhNCTVND",
            "b21tdW5pY2F0aW9uRXJyEkoKEEFkamFjZW50Vm9sdERyb3AYeSADKAsyHi5C",
            "VFNQTFVTLlRQcm90b0JpYXNEZXZpYXRlQ29uZFIQQWRqYWNlbnRWb2x0RHJv",
            "cBJFCg9DdXJTdXBlckRpZmZQZXIYeiABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIPQ3VyU3VwZXJEaWZmUGVyEkUKD0FsbFN0b3BXaGVuRnJl",
            "ZRh7IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlUg9BbGxTdG9w",
            "V2hlbkZyZWUSPwoPQ3VyckVyckNvdW50UHJ0GHwgASgLMhUuQlRTUExVUy5D",
            "dXJyRXJyQ291bnRSD0N1cnJFcnJDb3VudFBydBJRChJJbnRlcnZhbFZvbERl",
            "dmlhdGUYfSABKAsyIS5CVFNQTFVTLlRQcm90b0ludGVydmFsVm9sRGV2aWF0",
            "ZVISSW50ZXJ2YWxWb2xEZXZpYXRlEjMKCEZyZWVDdXJyGH4gASgLMhcuQlRT",
            "UExVUy5UUHJvdG9GcmVlQ3VyclIIRnJlZUN1cnISMAoHQWRkVm9sdBh/IAEo",
            "CzIWLkJUU1BMVVMuVFByb3RvQWRkVm9sdFIHQWRkVm9sdBJJCg9HbG9iYWxW",
            "b2x0VXBMb3cYgAEgASgLMh4uQlRTUExVUy5UUHJvdG9HbG9iYWxWb2x0VXBM",
            "b3dSD0dsb2JhbFZvbHRVcExvdxJCCg5Wb2x0TGVzc09uVGltZRiBASABKAsy",
            "GS5CVFNQTFVTLlRQcm90b1ZvbHRPblRpbWVSDlZvbHRMZXNzT25UaW1lEkMK",
            "DVZvbHRSaXNlU3BlZWQYggEgAygLMhwuQlRTUExVUy5UUHJvdG9Wb2x0Umlz",
            "ZVNwZWVkUg1Wb2x0UmlzZVNwZWVkEjkKCFZvbHREcm9wGIMBIAEoCzIcLkJU",
            "U1BMVVMuVFByb3RvVm9sdFJpc2VTcGVlZFIIVm9sdERyb3ASOwoJQ3VyclN1",
            "cmdlGIQBIAEoCzIcLkJUU1BMVVMuVFByb3RvVm9sdFJpc2VTcGVlZFIJQ3Vy",
            "clN1cmdlEjoKCFBvd1VwTG93GIUBIAEoCzIdLkJUU1BMVVMuVFByb3RvR2xv",
            "YmFsUG93VXBMb3dSCFBvd1VwTG93ElYKF1N0ZXBTdGFydEN1cnJMb3dlckRl",
            "bGF5GIYBIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlUhdTdGVw",
            "U3RhcnRDdXJyTG93ZXJEZWxheRJJCg9DYXBFbmdCYXNlVmFsdWUYhwEgASgL",
            "Mh4uQlRTUExVUy5UUHJvdG9DYXBFbmdCYXNlVmFsdWVSD0NhcEVuZ0Jhc2VW",
            "YWx1ZRJCCg1Wb2xKdW1wVmFsdWUyGIgBIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5GbG9hdFZhbHVlUg1Wb2xKdW1wVmFsdWUyEkkKD1JhdGVWYWx1ZU9uVGlt",
            "ZRiJASABKAsyHi5CVFNQTFVTLlRQcm90b1JhdGVWYWx1ZU9uVGltZVIPUmF0",
            "ZVZhbHVlT25UaW1lEkgKEVZvbHRHcmVhdGVyT25UaW1lGIoBIAEoCzIZLkJU",
            "U1BMVVMuVFByb3RvVm9sdE9uVGltZVIRVm9sdEdyZWF0ZXJPblRpbWUSQgoN",
            "Vm9sdFdpcmluZ1BydBiLASABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRW",
            "YWx1ZVINVm9sdFdpcmluZ1BydCJGCgxDdXJyRXJyQ291bnQSGgoIRXJyQ291",
            "bnQYASABKAVSCEVyckNvdW50EhoKCEVyclJhbmdlGAIgASgFUghFcnJSYW5n",
            "ZSKPAwoOVFByb3RvTG9vcFJlc2kSGgoITG9vcFJlc2kYASABKAJSCExvb3BS",
            "ZXNpEkcKEExvb3BSZXNpRGV0YWxWb2wYAiABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuRmxvYXRWYWx1ZVIQTG9vcFJlc2lEZXRhbFZvbBJFCg9Mb29wUmVzaURp",
            "ZmZWb2wYAyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIPTG9v",
            "cFJlc2lEaWZmVm9sEkUKD0xvb3BSZXNpRGlmZkN1chgEIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg9Mb29wUmVzaURpZmZDdXISRgoMQ3Vy",
            "clNlY3Rpb25zGAUgAygLMiIuQlRTUExVUy5UUHJvdG9Mb29wUmVzaUN1cnJT",
            "ZWN0aW9uUgxDdXJyU2VjdGlvbnMSQgoNTG9vcFJlc2lEZWxheRgGIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVINTG9vcFJlc2lEZWxheSJn",
            "ChlUUHJvdG9Mb29wUmVzaUN1cnJTZWN0aW9uEhwKCUN1cnJVcHBlchgBIAEo",
            "AlIJQ3VyclVwcGVyEhwKCUN1cnJMb3dlchgCIAEoAlIJQ3Vyckxvd2VyEg4K",
            "AklSGAMgASgCUgJJUiJZChFUUHJvdG9UYWlsQmF0dGVyeRIqChBGaW5pc2hl",
            "ZENobENvdW50GAEgASgNUhBGaW5pc2hlZENobENvdW50EhgKB1RpbWVPdXQY",
            "AiABKA1SB1RpbWVPdXQijAEKDlRQcm90b1B1bHNlU2V0EiQKDVB1bHNlQ3lj",
            "bGVOdW0YAiABKA1SDVB1bHNlQ3ljbGVOdW0SHAoJUHVsc2VUeXBlGAMgASgN",
            "UglQdWxzZVR5cGUSNgoJUHVsc2VDb250GAQgAygLMhguQlRTUExVUy5UUHJv",
            "dG9QdWxzZUNvbnRSCVB1bHNlQ29udCKtAQoPVFByb3RvUHVsc2VDb250Eh4K",
            "CnB1bHNlVmFsdWUYASABKAJSCnB1bHNlVmFsdWUSHAoJcHVsc2VUaW1lGAIg",
            "ASgNUglwdWxzZVRpbWUSIAoLcmVjb3JkVmFsdWUYAyADKAJSC3JlY29yZFZh",
            "bHVlEhoKCEVuZFZhbHVlGAQgASgCUghFbmRWYWx1ZRIeCgpTbG9wZVZhbHVl",
            "GAUgASgCUgpTbG9wZVZhbHVlIjsKEVRQcm90b1dhdGVyQ29vbGVyEhIKBFRl",
            "bXAYASABKAJSBFRlbXASEgoERmxvdxgCIAEoAlIERmxvdyJcCgxUUHJvdG9T",
            "aW1TZXQSGAoHU2ltR3VpZBgBIAEoDFIHU2ltR3VpZBIYCgdTaW1Nb2RlGAIg",
            "ASgNUgdTaW1Nb2RlEhgKB1NpbU11bHQYAyABKA1SB1NpbU11bHQitAEKElRQ",
            "cm90b1NwZWVkU2V0dGluZxIeCgpWYWx1ZUxvd2VyGAEgASgCUgpWYWx1ZUxv",
            "d2VyEh4KClZhbHVlVXBwZXIYAiABKAJSClZhbHVlVXBwZXISIgoMVGltZUlu",
            "dGVydmFsGAMgASgNUgxUaW1lSW50ZXJ2YWwSGgoIT3ByYXRpb24YBCABKA1S",
            "CE9wcmF0aW9uEh4KCkRldGFsVmFsdWUYBSABKAJSCkRldGFsVmFsdWUicwoR",
            "VFByb3RvQmlhc0RldmlhdGUSHgoKVmFsdWVMb3dlchgBIAEoAlIKVmFsdWVM",
            "b3dlchIeCgpWYWx1ZVVwcGVyGAIgASgCUgpWYWx1ZVVwcGVyEh4KCkRldGFs",
            "VmFsdWUYAyABKAJSCkRldGFsVmFsdWUiygEKFFRQcm90b1NlY29uZFBhcmFU",
            "eXBlEhwKCUNoYW5nZVZvbBgBIAEoAlIJQ2hhbmdlVm9sEiYKDkFibm9ybWFs",
            "Vm9sQ250GAIgASgNUg5BYm5vcm1hbFZvbENudBIeCgpDaGFuZ2VUZW1wGAMg",
            "ASgCUgpDaGFuZ2VUZW1wEigKD0Fibm9ybWFsVGVtcENudBgEIAEoDVIPQWJu",
            "b3JtYWxUZW1wQ250EiIKDFRpbWVJbnRlcnZhbBgFIAEoDVIMVGltZUludGVy",
            "dmFsIuIIChNUUHJvdG9TdGVwQ29uZGl0aW9uEhgKB0NtcFR5cGUYASABKA1S",
            "B0NtcFR5cGUSHgoKRXhwQ29kZUJ1ZhgCIAEoDFIKRXhwQ29kZUJ1ZhIYCgdF",
            "eHBDb2RlGAMgASgJUgdFeHBDb2RlEiAKC0V4cENvZGVOYW1lGAQgASgJUgtF",
            "eHBDb2RlTmFtZRISCgRGdW5jGAUgASgNUgRGdW5jEhwKCUFycmF5VHlwZRgG",
            "IAEoDVIJQXJyYXlUeXBlEhoKCEFycmF5TnVtGAcgASgNUghBcnJheU51bRJD",
            "ChFPcGVyYXRvckNvbmRpdGlvbhgIIAEoDjIVLkJUU1BMVVMuVENuZE9wZXJh",
            "dG9yUhFPcGVyYXRvckNvbmRpdGlvbhIeCgpKdW1wU3RlcE5vGAkgASgNUgpK",
            "dW1wU3RlcE5vEhoKCENtcERhdGFGGAogASgBUghDbXBEYXRhRhIYCgdDbXBE",
            "YXRhGAsgASgNUgdDbXBEYXRhEiAKC0dyb3VwQWN0aW9uGAwgAygNUgtHcm91",
            "cEFjdGlvbhIeCgpHbG9iYWxUeXBlGA0gASgNUgpHbG9iYWxUeXBlEiIKDEds",
            "b2JhbFVzZXJJRBgOIAEoDVIMR2xvYmFsVXNlcklEEiAKC0dsb2JhbFZhcklE",
            "GA8gASgNUgtHbG9iYWxWYXJJRBIUCgVBdXhJRBgQIAEoDVIFQXV4SUQSHAoJ",
            "V2F0ZXJGbG93GBEgASgCUglXYXRlckZsb3cSHAoJV2F0ZXJUZW1wGBIgASgC",
            "UglXYXRlclRlbXASHAoJUmF0ZVZhbHVlGBMgASgCUglSYXRlVmFsdWUSGgoI",
            "UmF0ZVRpbWUYFCABKA1SCFJhdGVUaW1lEjwKC0Vudmlyb25tZW50GBUgASgL",
            "MhouQlRTUExVUy5UUHJvdG9FbnZpcm9ubWVudFILRW52aXJvbm1lbnQSHAoJ",
            "UmFuZG9tTWluGBYgASgCUglSYW5kb21NaW4SHAoJUmFuZG9tTWF4GBcgASgC",
            "UglSYW5kb21NYXgSSQoNQm1zU2VuZFNpZ25hbBgYIAEoCzIjLkJUU1BMVVMu",
            "VFByb3RvQm1zVHJpZ2dlclNlbmRTaWduYWxSDUJtc1NlbmRTaWduYWwSSAoP",
            "RXh0RGV2Q29uZGl0aW9uGBkgASgLMh4uQlRTUExVUy5UUHJvdG9FeHREZXZD",
            "b25kaXRpb25SD0V4dERldkNvbmRpdGlvbhJBCgtBdXRvUGxjQ29uZBgaIAEo",
            "CzIfLkJUU1BMVVMuVFByb3RvQXV0b1BsY0NvbmRpdGlvblILQXV0b1BsY0Nv",
            "bmQSQgoNRXh0RGV2Q29uZENtcBgbIAEoCzIcLkJUU1BMVVMuVFByb3RvRXh0",
            "RGV2Q29uZENtcFINRXh0RGV2Q29uZENtcBJCCg1FeHREZXZDb25kU2V0GBwg",
            "ASgLMhwuQlRTUExVUy5UUHJvdG9FeHREZXZDb25kU2V0Ug1FeHREZXZDb25k",
            "U2V0ImoKFlRQcm90b0F1dG9QbGNDb25kaXRpb24SHgoKU3RhdHVzVHlwZRgB",
            "IAEoDVIKU3RhdHVzVHlwZRIaCghBbmRPck5vdBgCIAEoDVIIQW5kT3JOb3QS",
            "FAoFSW5kZXgYAyADKA1SBUluZGV4Ik0KFVRQcm90b0V4dERldkNvbmRpdGlv",
            "bhIYCgdDbXBUeXBlGAEgASgNUgdDbXBUeXBlEhoKCFNpZ0luZGV4GAIgAygN",
            "UghTaWdJbmRleCJqChpUUHJvdG9CbXNUcmlnZ2VyU2VuZFNpZ25hbBIcCglT",
            "ZW5kSW5kZXgYASABKA1SCVNlbmRJbmRleBIaCghCbXNCdXNJRBgCIAEoDVII",
            "Qm1zQnVzSUQSEgoETmFtZRgDIAEoCVIETmFtZSKoBAoWVFByb3RvU3RlcERi",
            "Y0NvbmRpdGlvbhIYCgdDbXBUeXBlGAEgASgNUgdDbXBUeXBlEkMKEU9wZXJh",
            "dG9yQ29uZGl0aW9uGAIgASgOMhUuQlRTUExVUy5UQ25kT3BlcmF0b3JSEU9w",
            "ZXJhdG9yQ29uZGl0aW9uEhoKCENtcERhdGFGGAMgASgBUghDbXBEYXRhRhIe",
            "CgpKdW1wU3RlcE5vGAQgASgNUgpKdW1wU3RlcE5vEh4KCkdsb2JhbFR5cGUY",
            "BSABKA1SCkdsb2JhbFR5cGUSIgoMR2xvYmFsVXNlcklEGAYgASgNUgxHbG9i",
            "YWxVc2VySUQSHgoKU2lnbmFsTmFtZRgHIAEoCVIKU2lnbmFsTmFtZRIeCgpT",
            "aWduYWxVbml0GAggASgJUgpTaWduYWxVbml0EhgKB0NvbW1lbnQYCSABKAlS",
            "B0NvbW1lbnQSSQoNQm1zU2VuZFNpZ25hbBgKIAEoCzIjLkJUU1BMVVMuVFBy",
            "b3RvQm1zVHJpZ2dlclNlbmRTaWduYWxSDUJtc1NlbmRTaWduYWwSSAoQQk1T",
            "Q29uZFNldEV4dERldhgLIAEoCzIcLkJUU1BMVVMuVFByb3RvRXh0RGV2Q29u",
            "ZFNldFIQQk1TQ29uZFNldEV4dERldhJACg1CTVNDb25kU2V0RW52GAwgASgL",
            "MhouQlRTUExVUy5UUHJvdG9FbnZpcm9ubWVudFINQk1TQ29uZFNldEVudiKe",
            "BAoYVFByb3RvU3RlcFNtYnVzQ29uZGl0aW9uEhgKB0NtcFR5cGUYASABKA1S",
            "B0NtcFR5cGUSQwoRT3BlcmF0b3JDb25kaXRpb24YAiABKA4yFS5CVFNQTFVT",
            "LlRDbmRPcGVyYXRvclIRT3BlcmF0b3JDb25kaXRpb24SGgoIQ21wRGF0YUYY",
            "AyABKAFSCENtcERhdGFGEh4KCkp1bXBTdGVwTm8YBCABKA1SCkp1bXBTdGVw",
            "Tm8SHgoKR2xvYmFsVHlwZRgFIAEoDVIKR2xvYmFsVHlwZRIiCgxHbG9iYWxV",
            "c2VySUQYBiABKA1SDEdsb2JhbFVzZXJJRBISCgROYW1lGAcgASgJUgROYW1l",
            "Eh4KClNpZ25hbFVuaXQYCCABKAlSClNpZ25hbFVuaXQSGAoHQ29tbWVudBgJ",
            "IAEoCVIHQ29tbWVudBJJCg1CbXNTZW5kU2lnbmFsGAogASgLMiMuQlRTUExV",
            "Uy5UUHJvdG9CbXNUcmlnZ2VyU2VuZFNpZ25hbFINQm1zU2VuZFNpZ25hbBJI",
            "ChBTTUJDb25kU2V0RXh0RGV2GAsgASgLMhwuQlRTUExVUy5UUHJvdG9FeHRE",
            "ZXZDb25kU2V0UhBTTUJDb25kU2V0RXh0RGV2EkAKDVNNQkNvbmRTZXRFbnYY",
            "DCABKAsyGi5CVFNQTFVTLlRQcm90b0Vudmlyb25tZW50Ug1TTUJDb25kU2V0",
            "RW52InMKFVRQcm90b0V4cHJlc3Npb25MaW1pdBIeCgpFeHBDb2RlQnVmGAEg",
            "ASgMUgpFeHBDb2RlQnVmEhgKB0V4cENvZGUYAiABKAlSB0V4cENvZGUSIAoL",
            "RXhwQ29kZU5hbWUYAyABKAlSC0V4cENvZGVOYW1lIusIChJUUHJvdG9DdHJs",
            "U3RlcFBhcmESGgoIQ3RybFR5cGUYASABKA1SCEN0cmxUeXBlEhoKCFN5bmNU",
            "aW1lGAIgASgNUghTeW5jVGltZRIeCgpWYWNjdXVtVmFyGAMgASgCUgpWYWNj",
            "dXVtVmFyEiIKDFZhY3V1bU1ldGhvZBgEIAEoDVIMVmFjdXVtTWV0aG9kEh4K",
            "ClZhY3V1bVR5cGUYBSABKA1SClZhY3V1bVR5cGUSJAoNVmFsdmVPcGVuVGlt",
            "ZRgGIAEoDVINVmFsdmVPcGVuVGltZRImCg5WYWx2ZUNsb3NlVGltZRgHIAEo",
            "DVIOVmFsdmVDbG9zZVRpbWUSGAoHTGVha1ZhchgIIAEoAlIHTGVha1ZhchIa",
            "CghQcmVzc1ZhchgJIAEoAlIIUHJlc3NWYXISGAoHVGVtcFZhchgKIAEoAlIH",
            "VGVtcFZhchIkCg1Nb2RlT3BlbkNsb3NlGAsgASgNUg1Nb2RlT3BlbkNsb3Nl",
            "EiAKC1BvbGFyU3RhdHVzGAwgASgNUgtQb2xhclN0YXR1cxIgCgtIdW1pZGl0",
            "eVZhchgNIAEoAlILSHVtaWRpdHlWYXISHAoJVGhpY2tuZXNzGA4gASgNUglU",
            "aGlja25lc3MSEgoERmxvdxgPIAEoAlIERmxvdxIQCgNWb2MYECABKAJSA1Zv",
            "YxIYCgdPY3ZNb2RlGBEgASgNUgdPY3ZNb2RlEigKD09jdk1heFRlc3RDb3Vu",
            "dBgSIAEoDVIPT2N2TWF4VGVzdENvdW50Ei4KElByZXNzdXJlU2Vuc29yQ3Ry",
            "bBgTIAEoDVISUHJlc3N1cmVTZW5zb3JDdHJsEjIKFFZhY3V1bU4yVHJpZ2dl",
            "clZhbHVlGBQgASgNUhRWYWN1dW1OMlRyaWdnZXJWYWx1ZRI8CgtFbnZpcm9u",
            "bWVudBgVIAEoCzIaLkJUU1BMVVMuVFByb3RvRW52aXJvbm1lbnRSC0Vudmly",
            "b25tZW50EioKB0Jtc0RhdGEYFiADKAsyEC5CVFNQTFVTLkRCQ0l0ZW1SB0Jt",
            "c0RhdGESNAoMUnM0ODVCaW5EYXRhGBcgAygLMhAuQlRTUExVUy5EQkNJdGVt",
            "UgxSczQ4NUJpbkRhdGESLgoIU21idXNCaW4YGCADKAsyEi5CVFNQTFVTLlNt",
            "YnVzSXRlbVIIU21idXNCaW4SIAoLQ2FuRGJjQ291bnQYGSABKA1SC0NhbkRi",
            "Y0NvdW50EiQKDVJzNDg1RGJjQ291bnQYGiABKA1SDVJzNDg1RGJjQ291bnQS",
            "HAoJU21idXNQYXRoGBsgASgJUglTbWJ1c1BhdGgSRQoORXh0RGV2Q3RybERh",
            "dGEYHCABKAsyHS5CVFNQTFVTLlRQcm90b0V4dERldkN0cmxEYXRhUg5FeHRE",
            "ZXZDdHJsRGF0YRJICg9FeHREZXZDdHJsQmxvY2sYHSABKAsyHi5CVFNQTFVT",
            "LlRQcm90b0V4dERldkN0cmxCbG9ja1IPRXh0RGV2Q3RybEJsb2NrIogBChRU",
            "UHJvdG9FeHREZXZDdHJsRGF0YRIYCgdWZXJzaW9uGAEgASgNUgdWZXJzaW9u",
            "EhAKA0NobBgCIAEoDVIDQ2hsEkQKCUxldmVsSW5mbxgDIAMoCzImLkJUU1BM",
            "VVMuVFByb3RvRXh0RGV2Q3RybERhdGFMZXZlbEluZm9SCUxldmVsSW5mbyJz",
            "ChVUUHJvdG9FeHREZXZDdHJsQmxvY2sSGAoHVmVyc2lvbhgBIAEoDVIHVmVy",
            "c2lvbhJACglCbG9ja0l0ZW0YAiADKAsyIi5CVFNQTFVTLlRQcm90b0V4dERl",
            "dkN0cmxCbG9ja0l0ZW1SCUJsb2NrSXRlbSKiAQoZVFByb3RvRXh0RGV2Q3Ry",
            "bEJsb2NrSXRlbRJCCghBbGxQYWNrcxgBIAMoCzImLkJUU1BMVVMuVFByb3Rv",
            "RXh0RGV2Q3RybEJsb2NrSXRlbVBhY2tSCEFsbFBhY2tzEkEKB0J0c1VzZWQY",
            "AiABKAsyJy5CVFNQTFVTLlRQcm90b0N0cmxXcml0ZUZ1bkJsb2NrQnRzSW5m",
            "b1IHQnRzVXNlZCKAAgodVFByb3RvRXh0RGV2Q3RybEJsb2NrSXRlbVBhY2sS",
            "EAoDUGxjGAEgASgNUgNQbGMSFAoFTGV2ZWwYAiABKA1SBUxldmVsEhwKCVBy",
            "b3RvVHlwZRgDIAEoDVIJUHJvdG9UeXBlEkoKC0N1c3RvbUJsb2NrGAQgASgL",
            "MiguQlRTUExVUy5UUHJvdG9FeHREZXZDdHJsQmxvY2tJdGVtQ3VzdG9tUgtD",
            "dXN0b21CbG9jaxJNCgxTcGVjaWFsQmxvY2sYBSABKAsyKS5CVFNQTFVTLlRQ",
            "cm90b0V4dERldkN0cmxCbG9ja0l0ZW1TcGVjaWFsUgxTcGVjaWFsQmxvY2si",
            "tQEKH1RQcm90b0V4dERldkN0cmxCbG9ja0l0ZW1DdXN0b20SHgoKUmVxdWVz",
            "dEJ1ZhgBIAEoDFIKUmVxdWVzdEJ1ZhIYCgdSZXNwTGVuGAIgASgNUgdSZXNw",
            "TGVuEiAKC1Jlc3BIZWFkQnVmGAMgASgMUgtSZXNwSGVhZEJ1ZhIgCgtSZXNw",
            "VGFpbEJ1ZhgEIAEoDFILUmVzcFRhaWxCdWYSFAoFR3JvdXAYBSADKA1SBUdy",
            "b3VwIqYBCiBUUHJvdG9FeHREZXZDdHJsQmxvY2tJdGVtU3BlY2lhbBIYCgdG",
            "dW5UeXBlGAEgASgNUgdGdW5UeXBlEhgKB1JlZ0FkZHIYAiABKA1SB1JlZ0Fk",
            "ZHISHgoKUmVnQml0QWRkchgDIAEoDVIKUmVnQml0QWRkchIYCgdEYXRhQnVm",
            "GAQgAygNUgdEYXRhQnVmEhQKBUdyb3VwGAUgAygNUgVHcm91cCKCAgodVFBy",
            "b3RvRXh0RGV2Q3RybERhdGFMZXZlbEluZm8SEAoDUGxjGAEgASgNUgNQbGMS",
            "FAoFTGV2ZWwYAiABKA1SBUxldmVsEhwKCVByb3RvVHlwZRgDIAEoDVIJUHJv",
            "dG9UeXBlEksKCkN1c3RvbVBhY2sYBCADKAsyKy5CVFNQTFVTLlRQcm90b0V4",
            "dERldkN0cmxEYXRhQ3VzdG9tUGFja0luZm9SCkN1c3RvbVBhY2sSTgoLU3Bl",
            "Y2lhbFBhY2sYBSADKAsyLC5CVFNQTFVTLlRQcm90b0V4dERldkN0cmxEYXRh",
            "U3BlY2lhbFBhY2tJbmZvUgtTcGVjaWFsUGFjayL6AQoiVFByb3RvRXh0RGV2",
            "Q3RybERhdGFDdXN0b21QYWNrSW5mbxIeCgpSZXF1ZXN0QnVmGAEgASgMUgpS",
            "ZXF1ZXN0QnVmEhgKB1Jlc3BMZW4YAiABKA1SB1Jlc3BMZW4SIAoLUmVzcEhl",
            "YWRCdWYYAyABKAxSC1Jlc3BIZWFkQnVmEiAKC1Jlc3BUYWlsQnVmGAQgASgM",
            "UgtSZXNwVGFpbEJ1ZhIUCgVHcm91cBgFIAMoDVIFR3JvdXASQAoHQnRzVXNl",
            "ZBgGIAEoCzImLkJUU1BMVVMuVFByb3RvQWRhcHRlckN0cmxDdXRvbUJ0c0lu",
            "Zm9SB0J0c1VzZWQi6wEKI1RQcm90b0V4dERldkN0cmxEYXRhU3BlY2lhbFBh",
            "Y2tJbmZvEhgKB0Z1blR5cGUYASABKA1SB0Z1blR5cGUSGAoHUmVnQWRkchgC",
            "IAEoDVIHUmVnQWRkchIeCgpSZWdCaXRBZGRyGAMgASgNUgpSZWdCaXRBZGRy",
            "EhgKB0RhdGFCdWYYBCADKA1SB0RhdGFCdWYSFAoFR3JvdXAYBSADKA1SBUdy",
            "b3VwEkAKB0J0c1VzZWQYBiABKAsyJi5CVFNQTFVTLlRQcm90b0FkYXB0ZXJD",
            "dHJsQ3V0b21CdHNJbmZvUgdCdHNVc2VkIpYCChFUUHJvdG9FbnZpcm9ubWVu",
            "dBIvCgRUZW1wGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVS",
            "BFRlbXASLwoERmxvdxgCIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUgRGbG93EjEKBVByZXNzGAMgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZs",
            "b2F0VmFsdWVSBVByZXNzEj0KC0FpclByZXNzdXJlGAQgASgLMhsuZ29vZ2xl",
            "LnByb3RvYnVmLkZsb2F0VmFsdWVSC0FpclByZXNzdXJlEi0KA0JhchgFIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgNCYXIidAoOVFByb3Rv",
            "TXVsdFRlbXASHAoJTXVsdENoTnVtGAEgASgNUglNdWx0Q2hOdW0SGgoITXVs",
            "dFRlbXAYAiABKAJSCE11bHRUZW1wEigKD0hhc011bHRUZW1wT3BlchgDIAEo",
            "CFIPSGFzTXVsdFRlbXBPcGVyIqgBChJUUHJvdG9TZWNUZW1wVW5pb24SKAoP",
            "U2Vjb25kVGVtcFVwcGVyGAEgASgCUg9TZWNvbmRUZW1wVXBwZXISLgoSU2Vj",
            "b25kVGVtcFVwcGVyQ250GAIgASgNUhJTZWNvbmRUZW1wVXBwZXJDbnQSOAoX",
            "U2Vjb25kVGVtcFVwcGVyU21va2VDbnQYAyABKA1SF1NlY29uZFRlbXBVcHBl",
            "clNtb2tlQ250Ij0KEVRQcm90b1BydFZvbHREcm9wEhQKBVZhbHVlGAEgASgC",
            "UgVWYWx1ZRISCgRUaW1lGAIgASgCUgRUaW1lIowBChBUUHJvdG9Db250aW51",
            "b3VzEhwKCWNoYW5nZVZhbBgBIAEoAlIJY2hhbmdlVmFsEiAKC2Fibm9ybWFs",
            "Q250GAIgASgNUgthYm5vcm1hbENudBI4CghsaXZlVGltZRgDIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIIbGl2ZVRpbWUibAoSVFByb3Rv",
            "U3VkZGVuQ2hhbmdlEhwKCWNoYW5nZVZhbBgBIAEoAlIJY2hhbmdlVmFsEjgK",
            "CGxpdmVUaW1lGAIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UghsaXZlVGltZSJwChZUUHJvdG9TdWRkZW5DaGFuZ2VVaW50EhwKCWNoYW5n",
            "ZVZhbBgBIAEoDVIJY2hhbmdlVmFsEjgKCGxpdmVUaW1lGAIgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghsaXZlVGltZSKLAgoVVFByb3Rv",
            "Qmlhc0RldmlhdGVDb25kEjwKC0JpYXNEZXZpYXRlGAEgASgLMhouQlRTUExV",
            "Uy5UUHJvdG9CaWFzRGV2aWF0ZVILQmlhc0RldmlhdGUSOAoIRXJyQ291bnQY",
            "AiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCEVyckNvdW50",
            "EjgKCGxpdmVUaW1lGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUghsaXZlVGltZRJACgx0aW1lSW50ZXJ2YWwYBCABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSDHRpbWVJbnRlcnZhbCKFAgoVVFByb3Rv",
            "UmVzdFZvbFN1ZGRlbmx5EjcKCGNoYW5nZVVwGAEgASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkZsb2F0VmFsdWVSCGNoYW5nZVVwEjsKCmNoYW5nZURvd24YAiAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIKY2hhbmdlRG93bhI8",
            "CgpjaGFuZ2VUaW1lGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUgpjaGFuZ2VUaW1lEjgKCGxpdmVUaW1lGAQgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUghsaXZlVGltZSK1AQoPVFByb3RvU3VwZXJE",
            "aWZmEjMKBlZvbEFicxgBIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUgZWb2xBYnMSMwoGVm9sUGVyGAIgASgLMhsuZ29vZ2xlLnByb3RvYnVm",
            "LkZsb2F0VmFsdWVSBlZvbFBlchI4CghsaXZlVGltZRgDIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIIbGl2ZVRpbWUimQUKHlRQcm90b04y",
            "VXNlckRlZmluZWRDb21iaW5hdGlvbhIpCgJWMRgBIAEoCzIZLkJUU1BMVVMu",
            "VFByb3RvQ29udGludW91c1ICVjESKwoCVjIYAiABKAsyGy5CVFNQTFVTLlRQ",
            "cm90b1N1ZGRlbkNoYW5nZVICVjISLgoCVjMYAyADKAsyHi5CVFNQTFVTLlRQ",
            "cm90b0JpYXNEZXZpYXRlQ29uZFICVjMSKwoCVjQYBCABKAsyGy5CVFNQTFVT",
            "LlRQcm90b1N1ZGRlbkNoYW5nZVICVjQSLgoCVjUYBSABKAsyHi5CVFNQTFVT",
            "LlRQcm90b1Jlc3RWb2xTdWRkZW5seVICVjUSKwoCVjYYBiABKAsyGy5CVFNQ",
            "TFVTLlRQcm90b1N1ZGRlbkNoYW5nZVICVjYSKAoCVjcYByABKAsyGC5CVFNQ",
            "TFVTLlRQcm90b1N1cGVyRGlmZlICVjcSKQoCVDEYCCABKAsyGS5CVFNQTFVT",
            "LlRQcm90b0NvbnRpbnVvdXNSAlQxEisKAlQyGAkgASgLMhsuQlRTUExVUy5U",
            "UHJvdG9TdWRkZW5DaGFuZ2VSAlQyEisKAlQzGAogASgLMhsuQlRTUExVUy5U",
            "UHJvdG9TdWRkZW5DaGFuZ2VSAlQzEisKAlQ0GAsgASgLMhsuQlRTUExVUy5U",
            "UHJvdG9TdWRkZW5DaGFuZ2VSAlQ0EisKAlAxGAwgASgLMhsuQlRTUExVUy5U",
            "UHJvdG9TdWRkZW5DaGFuZ2VSAlAxEisKAlAyGA0gASgLMhsuQlRTUExVUy5U",
            "UHJvdG9TdWRkZW5DaGFuZ2VSAlAyEi8KAlMxGA4gASgLMh8uQlRTUExVUy5U",
            "UHJvdG9TdWRkZW5DaGFuZ2VVaW50UgJTMSKBAQoTVFByb3RvVGVtcFJlc3Vt",
            "QXV0bxI1Cgdsb3dUZW1wGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0",
            "VmFsdWVSB2xvd1RlbXASMwoGdXBUZW1wGAIgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkZsb2F0VmFsdWVSBnVwVGVtcCJcChJUUHJvdG9VcExvd2VyTGltaXQS",
            "FAoFVXBwZXIYASABKAJSBVVwcGVyEhQKBUxvd2VyGAIgASgCUgVMb3dlchIa",
            "CghsaXZlVGltZRgDIAEoDVIIbGl2ZVRpbWUi7gEKDVRQcm90b1BQTUNvbmQS",
            "KwoCRjEYASABKAsyGy5CVFNQTFVTLlRQcm90b1VwTG93ZXJMaW1pdFICRjES",
            "KwoCRjIYAiABKAsyGy5CVFNQTFVTLlRQcm90b1VwTG93ZXJMaW1pdFICRjIS",
            "KQoCRjMYAyABKAsyGS5CVFNQTFVTLlRQcm90b0NvbnRpbnVvdXNSAkYzEisK",
            "AkY0GAQgASgLMhsuQlRTUExVUy5UUHJvdG9TdWRkZW5DaGFuZ2VSAkY0EisK",
            "AkY1GAUgASgLMhsuQlRTUExVUy5UUHJvdG9TdWRkZW5DaGFuZ2VSAkY1IocC",
            "Ch9UUHJvdG9QUE1Vc2VyRGVmaW5lZENvbWJpbmF0aW9uEiwKBUxSZXNpGAEg",
            "ASgLMhYuQlRTUExVUy5UUHJvdG9QUE1Db25kUgVMUmVzaRIsCgVSUmVzaRgC",
            "IAEoCzIWLkJUU1BMVVMuVFByb3RvUFBNQ29uZFIFUlJlc2kSLAoFVVJlc2kY",
            "AyABKAsyFi5CVFNQTFVTLlRQcm90b1BQTUNvbmRSBVVSZXNpEiwKBURSZXNp",
            "GAQgASgLMhYuQlRTUExVUy5UUHJvdG9QUE1Db25kUgVEUmVzaRIsCgVQcmVz",
            "cxgFIAEoCzIWLkJUU1BMVVMuVFByb3RvUFBNQ29uZFIFUHJlc3MiPgoUVFBy",
            "b3RvVm9sdEJpYXNCeVRpbWUSEgoEdGltZRgBIAEoDVIEdGltZRISCgRiaWFz",
            "GAIgASgCUgRiaWFzIkEKEVRQcm90b0RUZHRTZXR0aW5nEhQKBXRoZURUGAEg",
            "ASgCUgV0aGVEVBIWCgZ0aW1lZHQYAiABKA1SBnRpbWVkdCJ9ChtUUHJvdG9W",
            "b2x0SW50ZXJ2YWxEZXZpYXRpb24SHgoKUmVjb3JkVGltZRgBIAEoDVIKUmVj",
            "b3JkVGltZRIiCgxJbnRlcnZhbFRpbWUYAiABKA1SDEludGVydmFsVGltZRIa",
            "CghEaWZmVm9sdBgDIAEoAlIIRGlmZlZvbHQiRAoaVFByb3RvQ2hnRGNoZ1N0",
            "YXJ0Vm9sdFJhdGUSEgoEVGltZRgBIAEoDVIEVGltZRISCgRWb2x0GAIgASgC",
            "UgRWb2x0IkAKDlRQcm90b0N5Y2xlQ2FwEhwKCUN5Y2xlTW9kZRgBIAEoDVIJ",
            "Q3ljbGVNb2RlEhAKA0NhcBgCIAEoAlIDQ2FwIskDChFUUHJvdG9Gb2xsb3dQ",
            "YXJhbRIeCgpGb2xsb3dUeXBlGAEgASgNUgpGb2xsb3dUeXBlEiAKC0RCQ0ds",
            "b2JhbElEGAIgASgNUgtEQkNHbG9iYWxJRBIaCghNYXhWYWx1ZRgDIAEoAlII",
            "TWF4VmFsdWUSGgoITWluVmFsdWUYBCABKAJSCE1pblZhbHVlEiAKC0N1dG9m",
            "ZlZhbHVlGAUgASgCUgtDdXRvZmZWYWx1ZRIcCglEaWZmVmFsdWUYBiABKAJS",
            "CURpZmZWYWx1ZRIYCgdNc2dVbml0GAcgASgNUgdNc2dVbml0Eh4KClNpZ25h",
            "bFR5cGUYCCABKA1SClNpZ25hbFR5cGUSPgoKQ3VyckZvbGxvdxgJIAEoCzIe",
            "LkJUU1BMVVMuVFByb3RvRm9sbG93UGFyYW1JdGVtUgpDdXJyRm9sbG93EkAK",
            "C1Bvd2VyRm9sbG93GAogASgLMh4uQlRTUExVUy5UUHJvdG9Gb2xsb3dQYXJh",
            "bUl0ZW1SC1Bvd2VyRm9sbG93Ej4KClZvbHRGb2xsb3cYCyABKAsyHi5CVFNQ",
            "TFVTLlRQcm90b0ZvbGxvd1BhcmFtSXRlbVIKVm9sdEZvbGxvdyLAAwoVVFBy",
            "b3RvRm9sbG93UGFyYW1JdGVtEiAKC0RCQ0dsb2JhbElEGAEgASgNUgtEQkNH",
            "bG9iYWxJRBI3CghNYXhWYWx1ZRgCIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5G",
            "bG9hdFZhbHVlUghNYXhWYWx1ZRI3CghNaW5WYWx1ZRgDIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghNaW5WYWx1ZRI9CgtDdXRvZmZWYWx1",
            "ZRgEIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgtDdXRvZmZW",
            "YWx1ZRI5CglEaWZmVmFsdWUYBSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVIJRGlmZlZhbHVlEhgKB01zZ1VuaXQYBiABKA1SB01zZ1VuaXQS",
            "HgoKU2lnbmFsTmFtZRgHIAEoCVIKU2lnbmFsTmFtZRIeCgpTaWduYWxVbml0",
            "GAggASgJUgpTaWduYWxVbml0Ej8KDEluaXRpYWxWYWx1ZRgJIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgxJbml0aWFsVmFsdWUi4AEKDlRQ",
            "cm90b0Jtc0xpbWl0EhwKCUxpbWl0VHlwZRgBIAEoDVIJTGltaXRUeXBlEiAK",
            "C0RCQ0dsb2JhbElEGAIgASgNUgtEQkNHbG9iYWxJRBIYCgdNc2dVbml0GAMg",
            "ASgNUgdNc2dVbml0EhQKBUlzQWJzGAQgASgNUgVJc0FicxIeCgpDb21wYXJp",
            "c29uGAUgASgNUgpDb21wYXJpc29uEh4KClNpZ25hbE5hbWUYBiABKAlSClNp",
            "Z25hbE5hbWUSHgoKU2lnbmFsVW5pdBgHIAEoCVIKU2lnbmFsVW5pdCLSAQoQ",
            "VFByb3RvVGVtcEZvbGxvdxIUCgVUZW1wTBgBIAEoAlIFVGVtcEwSFAoFVGVt",
            "cEgYAiABKAJSBVRlbXBIEiIKDEludGVydmFsVHlwZRgDIAEoDVIMSW50ZXJ2",
            "YWxUeXBlEhQKBVZhbHVlGAQgASgCUgVWYWx1ZRIUCgVBdXhJRBgFIAEoDVIF",
            "QXV4SUQSFAoFRGV2SUQYBiABKA1SBURldklEEhYKBlVuaXRJRBgHIAEoDVIG",
            "VW5pdElEEhQKBUNobElEGAggASgNUgVDaGxJRCLrAQobVFByb3RvQm1zQ2hn",
            "RGNoZ1NpZ25hbExpbWl0EhwKCUxpbWl0VHlwZRgBIAEoDVIJTGltaXRUeXBl",
            "EhwKCUxpbWl0TW9kZRgCIAEoDVIJTGltaXRNb2RlEiAKC0RCQ0dsb2JhbElE",
            "GAMgASgNUgtEQkNHbG9iYWxJRBIYCgdNc2dVbml0GAQgASgNUgdNc2dVbml0",
            "EhQKBUlzQWJzGAUgASgNUgVJc0FicxIeCgpTaWduYWxOYW1lGAYgASgJUgpT",
            "aWduYWxOYW1lEh4KClNpZ25hbFVuaXQYByABKAlSClNpZ25hbFVuaXQiigYK",
            "F1RQcm90b1N0ZXBHbG9iYWxQcm90ZWN0EioKEFZhbGlkQXV4Q2hsQ291bnQY",
            "ASABKA1SEFZhbGlkQXV4Q2hsQ291bnQSOQoJVGVtcFVwcGVyGAIgASgLMhsu",
            "Z29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCVRlbXBVcHBlchI5CglUZW1w",
            "TG93ZXIYAyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIJVGVt",
            "cExvd2VyEkMKDlNjcmFtVm9sdFVwcGVyGAQgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkZsb2F0VmFsdWVSDlNjcmFtVm9sdFVwcGVyEkMKDlNjcmFtVm9sdExv",
            "d2VyGAUgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDlNjcmFt",
            "Vm9sdExvd2VyEkcKEFRlbXBFYXJseVdhcm5pbmcYBiABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVIQVGVtcEVhcmx5V2FybmluZxI9CgtUZW1w",
            "V2FybmluZxgHIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgtU",
            "ZW1wV2FybmluZxI5CglGcmVlQ3VyckgYCCABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuRmxvYXRWYWx1ZVIJRnJlZUN1cnJIEjkKCUZyZWVDdXJyTBgJIAEoCzIb",
            "Lmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUglGcmVlQ3VyckwSOAoKVGhy",
            "b3dQYXJhbRgKIAMoCzIYLkJUU1BMVVMuVFN0ZXBUaHJvd1BhcmFtUgpUaHJv",
            "d1BhcmFtEkwKEkV4dGVybmFsRGV2TWFwSW5mbxgLIAEoCzIcLkJUU1BMVVMu",
            "VEV4dGVybmFsRGV2TWFwSW5mb1ISRXh0ZXJuYWxEZXZNYXBJbmZvEj0KDEN5",
            "Y2xlU3RhdGljcxgMIAEoCzIZLkJUU1BMVVMuVEN5Y2xlU3RhdGlzdGljc1IM",
            "Q3ljbGVTdGF0aWNzIkAKEFRDeWNsZVN0YXRpc3RpY3MSEgoEVHlwZRgBIAEo",
            "DVIEVHlwZRIYCgdTaW1Bc0RDGAIgASgNUgdTaW1Bc0RDInkKD1RTdGVwVGhy",
            "b3dQYXJhbRIcCglQYXJhbVR5cGUYASABKA1SCVBhcmFtVHlwZRIgCgtQYXJh",
            "bU51bWJlchgCIAEoDVILUGFyYW1OdW1iZXISJgoOR2xvYmFsVmFsdWVOdW0Y",
            "AyABKA1SDkdsb2JhbFZhbHVlTnVtIqwBChhUUHJvdG9JbnRlcnZhbFZvbERl",
            "dmlhdGUSIgoMSW50ZXJ2YWxUaW1lGAEgASgNUgxJbnRlcnZhbFRpbWUSGAoH",
            "SWRsZVZvbBgCIAEoAlIHSWRsZVZvbBIYCgdCdXN5Vm9sGAMgASgCUgdCdXN5",
            "Vm9sEjgKCGxpdmVUaW1lGAQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUghsaXZlVGltZSLbAQoRVFByb3RvQk1TQ29tbVRpbWUSPAoKQnVz",
            "ZXNDb3VudBgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIK",
            "QnVzZXNDb3VudBIeCgpCdXNlc0luZGV4GAIgASgNUgpCdXNlc0luZGV4EiQK",
            "DVNpbmdsZVRpbWVPdXQYAyABKA1SDVNpbmdsZVRpbWVPdXQSHgoKVGltZU91",
            "dE51bRgEIAEoDVIKVGltZU91dE51bRIiCgxSczQ4NVJlYWROdW0YBSABKA1S",
            "DFJzNDg1UmVhZE51bSJmCg5UUHJvdG9GcmVlQ3VychIaCghGcmVlQ3VychgB",
            "IAEoAlIIRnJlZUN1cnISOAoIbGl2ZVRpbWUYAiABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSCGxpdmVUaW1lImsKDVRQcm90b0FkZFZvbHQS",
            "IAoLVm9sdERpZmZBYnMYASABKAJSC1ZvbHREaWZmQWJzEjgKCGxpdmVUaW1l",
            "GAIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghsaXZlVGlt",
            "ZSLFAgoVVFByb3RvR2xvYmFsVm9sdFVwTG93EkUKEk9wZXJhdG9yQ29uZGl0",
            "aW9uSBgBIAEoDjIVLkJUU1BMVVMuVENuZE9wZXJhdG9yUhJPcGVyYXRvckNv",
            "bmRpdGlvbkgSMQoFVm9sdEgYAiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVIFVm9sdEgSRQoST3BlcmF0b3JDb25kaXRpb25MGAMgASgOMhUu",
            "QlRTUExVUy5UQ25kT3BlcmF0b3JSEk9wZXJhdG9yQ29uZGl0aW9uTBIxCgVW",
            "b2x0TBgEIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgVWb2x0",
            "TBI4CghsaXZlVGltZRgFIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIIbGl2ZVRpbWUiiQEKEFRQcm90b1ZvbHRPblRpbWUSHAoJVm9sdFZh",
            "bHVlGAEgASgCUglWb2x0VmFsdWUSEgoEVGltZRgCIAEoDVIEVGltZRJDChFP",
            "cGVyYXRvckNvbmRpdGlvbhgDIAEoDjIVLkJUU1BMVVMuVENuZE9wZXJhdG9y",
            "UhFPcGVyYXRvckNvbmRpdGlvbiJnChNUUHJvdG9Wb2x0UmlzZVNwZWVkEhoK",
            "CFN0YXJ0Q2FwGAEgASgCUghTdGFydENhcBIWCgZFbmRDYXAYAiABKAJSBkVu",
            "ZENhcBIcCglSaXNlVmFsdWUYAyABKAJSCVJpc2VWYWx1ZSJoChBUUHJvdG9B",
            "YnNFbmRUaW1lEhIKBEhvdXIYASABKA1SBEhvdXISGAoHTWludXRlcxgCIAEo",
            "DVIHTWludXRlcxIQCgNTZWMYAyABKA1SA1NlYxIUCgVEVGltZRgEIAEoDVIF",
            "RFRpbWUiQgoSVFByb3RvRFRWZHRTZXR0aW5nEhQKBXRoZURWGAEgASgCUgV0",
            "aGVEVhIWCgZ0aW1lZHQYAiABKA1SBnRpbWVkdCKGAgoUVFByb3RvR2xvYmFs",
            "UG93VXBMb3cSRQoST3BlcmF0b3JDb25kaXRpb25IGAEgASgOMhUuQlRTUExV",
            "Uy5UQ25kT3BlcmF0b3JSEk9wZXJhdG9yQ29uZGl0aW9uSBIvCgRQb3dIGAIg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSBFBvd0gSRQoST3Bl",
            "cmF0b3JDb25kaXRpb25MGAMgASgOMhUuQlRTUExVUy5UQ25kT3BlcmF0b3JS",
            "Ek9wZXJhdG9yQ29uZGl0aW9uTBIvCgRQb3dMGAQgASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkZsb2F0VmFsdWVSBFBvd0wibwoVVFByb3RvQ2FwRW5nQmFzZVZh",
            "bHVlEh4KCkNsZWFyVmFsdWUYASABKA1SCkNsZWFyVmFsdWUSGgoIQ2FwVmFs",
            "dWUYAiABKAJSCENhcFZhbHVlEhoKCEVuZ1ZhbHVlGAMgASgCUghFbmdWYWx1",
            "ZSI/ChVUUHJvdG9TdGVwTWluRHVyYXRpb24SEgoEVHlwZRgBIAEoDVIEVHlw",
            "ZRISCgRUaW1lGAIgASgNUgRUaW1lIlEKFVRQcm90b1JhdGVWYWx1ZU9uVGlt",
            "ZRIcCglSYXRlVmFsdWUYASABKAJSCVJhdGVWYWx1ZRIaCghSYXRlVGltZRgC",
            "IAEoDVIIUmF0ZVRpbWUiYwoTVFByb3RvRXh0RGV2Q29uZENtcBIYCgdDbXBU",
            "eXBlGAEgASgNUgdDbXBUeXBlEhoKCEZ1bkluZGV4GAIgASgNUghGdW5JbmRl",
            "eBIWCgZTaW5nbGUYAyADKA1SBlNpbmdsZSJrChNUUHJvdG9FeHREZXZDb25k",
            "U2V0Eh4KCkVuYWJsZUdvdG8YASABKAhSCkVuYWJsZUdvdG8SNAoFQmxvY2sY",
            "AiABKAsyHi5CVFNQTFVTLlRQcm90b0V4dERldkN0cmxCbG9ja1IFQmxvY2si",
            "gQEKHVRQcm90b0FkYXB0ZXJDdHJsQ3V0b21CdHNJbmZvEhIKBE5hbWUYASAB",
            "KAlSBE5hbWUSKAoPRGF0YUNvbnRlbnRUeXBlGAIgASgNUg9EYXRhQ29udGVu",
            "dFR5cGUSIgoMU3RySW5wdXRUeXBlGAMgASgNUgxTdHJJbnB1dFR5cGUihAEK",
            "HlRQcm90b0N0cmxXcml0ZUZ1bkJsb2NrQnRzSW5mbxIkCg1Xcml0ZUZ1bklu",
            "ZGV4GAEgASgNUg1Xcml0ZUZ1bkluZGV4EjwKCVZhbHVlSXRlbRgCIAMoCzIe",
            "LkJUU1BMVVMuVFByb3RvQ3RybEJ0c0luZm9JdGVtUglWYWx1ZUl0ZW0iSQoV",
            "VFByb3RvQ3RybEJ0c0luZm9JdGVtEhQKBUluZGV4GAEgASgNUgVJbmRleBIa",
            "CghTZXRWYWx1ZRgCIAEoCVIIU2V0VmFsdWUqmQYKCFRDbmRUeXBlEg4KCmN0",
            "VW5kZWZpbmUQABIKCgZjdFZvbHQQARIKCgZjdEN1cnIQAhIKCgZjdFRpbWUQ",
            "AxIOCgpjdE1haW5UZW1wEAQSCQoFY3RDYXAQBRIJCgVjdEVuZxAGEggKBGN0",
            "SXIQBxIJCgVjdFBvdxAIEg8KC2N0RGVsYXlUaW1lEAkSDQoJY3RFdm5UZW1w",
            "EAoSDQoJY3RBdXhUZW1wEAsSEAoMY3RFeHByZXNzaW9uEBYSCQoFY3RTZXQQ",
            "FxINCgljdENuZEZpbGUQGBILCgdjdEFycmF5EBkSDgoKY3RBaXJwcmVzcxAa",
            "EgsKB2N0UHJlc3MQGxIJCgVjdERCQxAcEg0KCWN0QXV4Vm9sdBAdEhIKDmN0",
            "Rml4VGVtcFJhbmdlEB4SDgoKY3RIdW1pZGl0eRAfEg0KCWN0Rml4VGVtcBAg",
            "EhMKD2N0TW9kZU9wZW5DbG9zZRAhEhEKDWN0UG9sYXJTdGF0dXMQIhILCgdj",
            "dFNNQlVTECMSDwoLY3RUaGlja25lc3MQJBIWChJjdE9jdkFjclRlc3RTdGF0",
            "dXMQJRIKCgZjdEZsb3cQJhIXChNjdE9jdkFjclRlc3RTdGF0dXMyECcSDQoJ",
            "Y3RTTUJVU0V4ECgSCwoHY3RXYXRlchApEhQKEGN0UHJlc3N1cmVTZW5zb3IQ",
            "KhITCg9jdFZhY3V1bU4yVmFsdWUQKxITCg9jdFRlbXBCb3hTdGF0dXMQLBIR",
            "Cg1jdFByZXNzdXJlQmFyEC0SDAoIY3RUZW1wSW4QLhINCgljdFRlbXBPdXQQ",
            "LxIOCgpjdFZvbHRSYXRlEDASDgoKY3RUZW1wUmF0ZRAxEg0KCWN0RW52UGFy",
            "YRAyEhYKEmN0VHJpZ2dlckJNU1NpZ25hbBAzEg8KC2N0TXVsUHJlc3NOEDQS",
            "DAoIY3RVcENhc3QQNRILCgdjdFN1bUFIEDYSCwoHY3RTdW1XSBA3EgwKCGN0",
            "RXh0RGV2EDgSDQoJY3RBdXRvUGxjEDkSDwoLY3RFeHREZXZDbXAQOhIPCgtj",
            "dEV4dERldlNldBA7KtwBCgxUQ25kRnVuY1R5cGUSDwoLY2Z0VW5kZWZpbmUQ",
            "ABIKCgZjZnRTaW4QARIKCgZjZnRDb3MQAhIKCgZjZnRUYW4QAxIMCghjZnRB",
            "dGFuMhAEEgsKB2NmdFNxcnQQBRIKCgZjZnRQb3cQBhIKCgZjZnRBYnMQBxIL",
            "CgdjZnRGYWJzEAgSDAoIY2Z0RnJhbmQQCRIMCghjZnRGbG9vchAKEgsKB2Nm",
            "dENlaWwQCxIMCghjZnRSb3VuZBAMEg8KC2NmdENvbnRSaXNlEA0SDwoLY2Z0",
            "Q29udEZhbGwQDip6CgxUQ25kT3BlcmF0b3ISCgoGY29Ob25lEAASCwoHY29F",
            "cXVhbBABEg0KCWNvVW5lcXVhbBACEg0KCUNvR3JlYXRlchADEhQKEGNvR3Jl",
            "YXRlck9yRXF1YWwQBBIKCgZjb0xlc3MQBRIRCg1jb0xlc3NPckVxdWFsEAYq",
            "xwIKDFRDbmRKdW1wTGluZRIPCgtjamxVbmRlZmluZRAAEg8KCWNqbEZpbmlz",
            "aBD//wMSEAoKY2psUHJvdGVjdBD+/wMSDQoHY2psU3RvcBD9/wMSDgoIY2ps",
            "UGF1c2UQ/P8DEgwKBmNqbEFuZBD7/wMSDwoJY2psUmVjb3JkEPr/AxIPCglj",
            "amxWYWN1dW0Q+f8DEhcKEWNqbERyYWluYWdlVmFjdXVtEPj/AxISCgxjamxG",
            "b3JtYXRpb24Q9/8DEhEKC2NqbE5leHRTdGVwEPb/AxIQCgpjamxOMkdyb3Vw",
            "EPX/AxITCg1jamxHcm91cDEwUFBNEPT/AxIYChJjamxNYWluWndqUG93ZXJP",
            "ZmYQ8/8DEhgKEmNqbE9wZW5XYXRlckNvb2xlchDy/wMSGQoTY2psQ2xvc2VX",
            "YXRlckNvb2xlchDx/wMqUwoJVEFjdGlvbk4yEg8KC3RhblVuZGVmaW5lEAAS",
            "CQoFdGFuQTEQARIJCgV0YW5BMhACEgkKBXRhbkEzEAMSCQoFdGFuQTQQBBIJ",
            "CgV0YW5BNRAFKlYKDFRBY3Rpb24xMFBQTRIPCgt0YXBVbmRlZmluZRAAEgkK",
            "BXRhcEExEAESCQoFdGFwQTIQAhIJCgV0YXBBMxADEgkKBXRhcEE0EAQSCQoF",
            "dGFwQTUQBSqcBAoJVEN0cmxUeXBlEg8KC3RjdFVuZGVmaW5lEAASCwoHdGN0",
            "V2FpdBABEg0KCXRjdFZhY3V1bRACEg4KCnRjdFJlbGVhc2UQAxIMCgh0Y3RQ",
            "cmVzcxAEEgsKB3RjdFRlbXAQBRIQCgx0Y3RUZW1wUHJlc3MQBhIUChB0Y3RN",
            "b2RlT3BlbkNsb3NlEAcSEgoOdGN0UG9sYXJTdGF0dXMQCBIPCgt0Y3RIdW1p",
            "ZGl0eRAJEhAKDHRjdFRoaWNrbmVzcxAKEhMKD3RjdENhbkRhdGFGcmFtZRAL",
            "Eg0KCXRjdE9jdkFjchAMEg0KCXRjdFByZXNzRhANEhMKD3RjdEJtc0RhdGFG",
            "cmFtZRAOEhgKFHRjdFRlbXBIZWF0aW5nU3dpdGNoEA8SGAoUdGN0TGlxdWlk",
            "Q29vbGluZ0Zsb3cQEBIOCgp0Y3RWYWN1dW1GEBESDwoLdGN0UmVsZWFzZUYQ",
            "EhIMCgh0Y3RUZW1wRhATEhUKEXRjdFRlbXBQcmVzc0Zsb2F0EBQSFAoQdGN0",
            "SHVtaWRpdHlGbG9hdBAVEgoKBnRjdFZvYxAWEhkKFXRjdFByZXNzdXJlU2Vu",
            "c29yQ3RybBAXEhYKEnRjdFZhY3V1bU4yVHJpZ2dlchAYEhIKDnRjdEVudmly",
            "b25tZW50EBkSFQoRdGN0RXh0RGV2Q3RybERhdGEQGhIWChJ0Y3RFeHREZXZD",
            "dHJsQmxvY2sQGyrAAQoPRXh0RGV2UHJvdG9UeXBlEhMKD3Byb1R5cGVUcmFu",
            "c2ZlchAAEhQKEHByb1R5cGVNb2RidXNUY3AQARISCg5wcm9UeXBlRmluc1Rj",
            "cBACEhMKD3Byb1R5cGVNZXd0b2NvbBADEhMKD3Byb1R5cGVNZWxzZWMzRRAE",
            "EhMKD3Byb1R5cGVIb3N0TGluaxAFEhQKEHByb1R5cGVQQ0xJTktTVU0QBhIZ",
            "ChVwcm9UeXBlTWV3dG9jb2xIZWFkZXIQByqXAQoOVEZvbGxvd01zZ1VuaXQS",
            "EAoMdGZtdVVuZGVmaW5lEAASCgoGdGZtdUtBEAESCQoFdGZtdUEQAhIKCgZ0",
            "Zm11TUEQAxIKCgZ0Zm11VUEQBBIKCgZ0Zm11S1cQBRIJCgV0Zm11VxAGEgoK",
            "BnRmbXVNVxAHEgoKBnRmbXVLVhAIEgkKBXRmbXVWEAkSCgoGdGZtdU1WEApi",
            "BnByb3RvMw=="));
      // The library calls this delegate with the root descriptor it built from the bytes. The
      // delegate stores everything it needs from that root and returns an extension registry to
      // the library as its result.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
            // This must come first. Every following line reads Descriptor, which would still
            // return null here and throw NullReferenceException at the first MessageTypes access.
            descriptor = root;
            // MessageTypes lists top-level messages in the order the bytes declare them, and index
            // 0 is the first. If the bytes were reordered, this static would bind to a different
            // message with no compile-time error.
            internal__static_BTSPLUS_TPacketStepData__Descriptor = Descriptor.MessageTypes[0];
            // Ten names map to the descriptor's fields by position, from "Guid" at field 0 through
            // "GlobalParam" at field 9. Each string must equal a property name on TPacketStepData
            // and its Builder exactly, case included.
            internal__static_BTSPLUS_TPacketStepData__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepData, global::BTSPLUS.TPacketStepData.Builder>(internal__static_BTSPLUS_TPacketStepData__Descriptor,
                    new string[] { "Guid", "StepInfo", "StepGuid", "StartStepID", "GlobalRecord", "GlobalProtect", "RateMode", "MultCap", "NominalCap", "GlobalParam", });
            // The second declared message, so index 1.
            internal__static_BTSPLUS_TRespStepData__Descriptor = Descriptor.MessageTypes[1];
            // Two names: "Guid" binds field 0 and "StepGuid" binds field 1. The same strings
            // appear in the index 0 list, but each table resolves names only against its own
            // message and builder types.
            internal__static_BTSPLUS_TRespStepData__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepData, global::BTSPLUS.TRespStepData.Builder>(internal__static_BTSPLUS_TRespStepData__Descriptor,
                    new string[] { "Guid", "StepGuid", });
            // The third declared message.
            internal__static_BTSPLUS_TStepInfo__Descriptor = Descriptor.MessageTypes[2];
            // Twelve names in field order, with "StepID" first and "StepSmbusCondition" last.
            // "StepType" here means a property on TStepInfo, not the StepType class passed later
            // as a dependency.
            internal__static_BTSPLUS_TStepInfo__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepInfo, global::BTSPLUS.TStepInfo.Builder>(internal__static_BTSPLUS_TStepInfo__Descriptor,
                    new string[] { "StepID", "StepIndex", "StepType", "StepSet", "StepCut", "StepRecord", "StepProtect", "StepCondition", "SubStep", "SubStepRemark", "StepDbcCondition", "StepSmbusCondition", });
            // The fourth message. Its index stays correct only while the bytes keep this
            // declaration order.
            internal__static_BTSPLUS_TProtoStepSet__Descriptor = Descriptor.MessageTypes[3];
            // Twenty-nine names, from "Current" at position 0 to "ChangeCVPre" at 28. For example,
            // "Pulse" is the eleventh entry, so it binds field 10; removing any earlier name would
            // shift it onto field 9.
            internal__static_BTSPLUS_TProtoStepSet__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSet, global::BTSPLUS.TProtoStepSet.Builder>(internal__static_BTSPLUS_TProtoStepSet__Descriptor,
                    new string[] { "Current", "Voltage", "Power", "Resistance", "CurRange", "Pressure", "CycleStartNo", "CycleLoopCnt", "JempStepNo", "AuxVol", "Pulse", "Sim", "VolExpCdtCode", "CurExpCdtCode", "CtrlPara", "IsSplitCCCVC", "PresetReserveTimePause", "SwitchAuxElectrode", "WaterCooler", "FollowParam", "BmsLimit", "TempFollow", "CRate", "Environment", "PowExpCdtCode", "SignalLimit", "BusCommTime", "StepMinDuration", "ChangeCVPre", });
            // The fifth message in the decoded bytes.
            internal__static_BTSPLUS_TProtoStepCutoff__Descriptor = Descriptor.MessageTypes[4];
            // Sixteen names. "Current", "Voltage" and "Time" also appear in other lists, which is
            // allowed because every table looks names up only on its own types.
            internal__static_BTSPLUS_TProtoStepCutoff__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCutoff, global::BTSPLUS.TProtoStepCutoff.Builder>(internal__static_BTSPLUS_TProtoStepCutoff__Descriptor,
                    new string[] { "Current", "Voltage", "Time", "Capacity", "Energy", "DetalVol", "PulseVolLower", "HasVolBefStart", "AuxTempUpper", "AuxTempLower", "AuxVolUpper", "AuxVolLower", "SOCCutOff", "CutoffCRate", "AbsEndTime", "DVdt", });
            // The sixth message, index 5.
            internal__static_BTSPLUS_TProtoStepRecord__Descriptor = Descriptor.MessageTypes[5];
            // Fifteen names. "Seg" is at position 8, so it binds field 8, and the four names
            // ending in Interval occupy positions 11 to 14, after "FinishTime" at 10.
            internal__static_BTSPLUS_TProtoStepRecord__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepRecord, global::BTSPLUS.TProtoStepRecord.Builder>(internal__static_BTSPLUS_TProtoStepRecord__Descriptor,
                    new string[] { "Interval", "DetalCur", "DetalVol", "PlatVol", "AuxVol", "AuxTemp", "StopTime", "ProtectTime", "Seg", "PauseTime", "FinishTime", "StopInterval", "ProtectInterval", "PauseInterval", "FinishInterval", });
            // The seventh message.
            internal__static_BTSPLUS_TProtoSegRecord__Descriptor = Descriptor.MessageTypes[6];
            // Nine names. "Interval", "DetalCur" and "DetalVol" open the index 5 list, but here
            // they sit at positions 6, 7 and 8, after the six upper and lower limit names.
            internal__static_BTSPLUS_TProtoSegRecord__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSegRecord, global::BTSPLUS.TProtoSegRecord.Builder>(internal__static_BTSPLUS_TProtoSegRecord__Descriptor,
                    new string[] { "TimeUpper", "TimeLower", "CurUpper", "CurLower", "VolUpper", "VolLower", "Interval", "DetalCur", "DetalVol", });
            // The eighth message, index 7.
            internal__static_BTSPLUS_TProtoStepProtect__Descriptor = Descriptor.MessageTypes[7];
            // Well over a hundred names, one per field in declaration order, beginning with
            // "CurUpper", "CurLower", "VolUpper" and "VolLower" at positions 0 to 3. In a list
            // this long, inserting a name anywhere except at the matching descriptor position
            // misaligns every later field.
            internal__static_BTSPLUS_TProtoStepProtect__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepProtect, global::BTSPLUS.TProtoStepProtect.Builder>(internal__static_BTSPLUS_TProtoStepProtect__Descriptor,
                    new string[] { "CurUpper", "CurLower", "VolUpper", "VolLower", "DelayTime", "DetalVolTime", "DetalVol", "CapUpper", "WXTempUpper", "WXTempLower", "PressUpper", "PressLower", "CCCTime", "CCCVolUpper", "CCCVolLower", "CCVolRiseRate", "DCVolDescendRate", "CurAbsSuperDiff", "CurPerSuperDiff", "VolViasDeviate", "VolDescendErrorCount", "VolAbsSupperDiff", "VolPerSuperDiff", "CurBiasDeviate", "CurRiseErrorCount", "VolRiseErrorCount", "VolJumpValue", "PowerVolUpper", "PowerVolLower", "CapMult", "VolInspect", "CapMultUpper", "CapMultLower", "CurSuperDiffCCCVC", "VolSuperDiffCCCVC", "VolChangeSud", "HasVolChangeOpen", "MultTemp", "StepDelayTime", "ResumeDelayTime", "AuxTempUpper", "AuxTempLower", "AuxVolUpper", "AuxVolLower", "AuxPressUpper", "AuxPressLower", "AuxMaxMinVol", "MainAuxDelayTime", "AuxTempRiseSud", "VacuumLeakRate", "VacuumLeakRateTime", "VacuumValue", "VacuumTime", "ReleaseValue", "ReleaseTime", "HoldAirDelayTime", "SteadyPressTime", "LeadTempUpper", "LeadTempLower", "AirPressDelayTime", "AirPressHoldTime", "HasVolUpperBefStart", "HasVolLowerBefStart", "SecondVoltUpper", "SecondVoltLower", "AuxSecondVoltUpper", "AuxSecondVoltLower", "AuxSecondTempUpper", "AuxSecondTempLower", "SecTempUnion", "IdleVolRiseSud", "IdleVolDesendSud", "RestVolRiseSud", "RestVolDesendSud", "RestVolSudTime", "AuxIdleTempRiseSud", "AuxIdleTempDesendSud", "EndCapLower", "ThridPartyVolUpper", "ThridPartyVolLower", "SecParaType", "LoopResi", "N2User", "TResumAuto", "PPMUser", "Dtdt", "UseBedTempRange", "VLowerResumeDelayTime", "VBBT", "DeltaVUp", "DeltaVDown", "DeltaIUp", "DeltaIDown", "DeltaIDelayTime", "VolInspectCond", "TP1Up", "TP1Down", "TP2Up", "TP2Down", "CVCurRiseRate", "CurAbnormalProtect", "VolDescendAbnormal", "VolRiseAbnormal", "CurRiseAbnormal", "PrtVoltDrop", "VoltIntervalDeviation", "StepStartVoltDelay", "StepStartCurrDelay", "ChgDchgTimePrt", "ChgDchgStartVoltRate", "CycleCCapChange", "CycleDCapChange", "CycleEndCCap", "CycleCapStatisticsEnable", "CapStatisticsEnable", "Remark", "TailBattery", "BMSCommunicationErr", "AdjacentVoltDrop", "CurSuperDiffPer", "AllStopWhenFree", "CurrErrCountPrt", "IntervalVolDeviate", "FreeCurr", "AddVolt", "GlobalVoltUpLow", "VoltLessOnTime", "VoltRiseSpeed", "VoltDrop", "CurrSurge", "PowUpLow", "StepStartCurrLowerDelay", "CapEngBaseValue", "VolJumpValue2", "RateValueOnTime", "VoltGreaterOnTime", "VoltWiringPrt", });
            // The ninth message, so index 8.
            internal__static_BTSPLUS_CurrErrCount__Descriptor = Descriptor.MessageTypes[8];
            // Two names: "ErrCount" at 0 and "ErrRange" at 1.
            internal__static_BTSPLUS_CurrErrCount__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.CurrErrCount, global::BTSPLUS.CurrErrCount.Builder>(internal__static_BTSPLUS_CurrErrCount__Descriptor,
                    new string[] { "ErrCount", "ErrRange", });
            // The tenth message.
            internal__static_BTSPLUS_TProtoLoopResi__Descriptor = Descriptor.MessageTypes[9];
            // Six names. The first, "LoopResi", matches the end of the type name, but it is looked
            // up as a property on TProtoLoopResi, not as a type.
            internal__static_BTSPLUS_TProtoLoopResi__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResi, global::BTSPLUS.TProtoLoopResi.Builder>(internal__static_BTSPLUS_TProtoLoopResi__Descriptor,
                    new string[] { "LoopResi", "LoopResiDetalVol", "LoopResiDiffVol", "LoopResiDiffCur", "CurrSections", "LoopResiDelay", });
            // The eleventh message.
            internal__static_BTSPLUS_TProtoLoopResiCurrSection__Descriptor = Descriptor.MessageTypes[10];
            // Three names: "CurrUpper" binds field 0, "CurrLower" field 1 and "IR" field 2.
            internal__static_BTSPLUS_TProtoLoopResiCurrSection__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResiCurrSection, global::BTSPLUS.TProtoLoopResiCurrSection.Builder>(internal__static_BTSPLUS_TProtoLoopResiCurrSection__Descriptor,
                    new string[] { "CurrUpper", "CurrLower", "IR", });
            // The twelfth message, index 11.
            internal__static_BTSPLUS_TProtoTailBattery__Descriptor = Descriptor.MessageTypes[11];
            // Two names: "FinishedChlCount" and then "TimeOut".
            internal__static_BTSPLUS_TProtoTailBattery__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTailBattery, global::BTSPLUS.TProtoTailBattery.Builder>(internal__static_BTSPLUS_TProtoTailBattery__Descriptor,
                    new string[] { "FinishedChlCount", "TimeOut", });
            // The thirteenth message.
            internal__static_BTSPLUS_TProtoPulseSet__Descriptor = Descriptor.MessageTypes[12];
            // Three names, with "PulseCont" last at position 2.
            internal__static_BTSPLUS_TProtoPulseSet__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseSet, global::BTSPLUS.TProtoPulseSet.Builder>(internal__static_BTSPLUS_TProtoPulseSet__Descriptor,
                    new string[] { "PulseCycleNum", "PulseType", "PulseCont", });
            // The fourteenth message, index 13.
            internal__static_BTSPLUS_TProtoPulseCont__Descriptor = Descriptor.MessageTypes[13];
            // Five names, starting with "PulseValue" and "PulseTime" at positions 0 and 1 and
            // ending with "SlopeValue" at 4.
            internal__static_BTSPLUS_TProtoPulseCont__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseCont, global::BTSPLUS.TProtoPulseCont.Builder>(internal__static_BTSPLUS_TProtoPulseCont__Descriptor,
                    new string[] { "PulseValue", "PulseTime", "RecordValue", "EndValue", "SlopeValue", });
            // The fifteenth message.
            internal__static_BTSPLUS_TProtoWaterCooler__Descriptor = Descriptor.MessageTypes[14];
            // Two names: "Temp" at 0 and "Flow" at 1. The index 36 list starts with the same pair.
            internal__static_BTSPLUS_TProtoWaterCooler__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoWaterCooler, global::BTSPLUS.TProtoWaterCooler.Builder>(internal__static_BTSPLUS_TProtoWaterCooler__Descriptor,
                    new string[] { "Temp", "Flow", });
            // The sixteenth message, index 15.
            internal__static_BTSPLUS_TProtoSimSet__Descriptor = Descriptor.MessageTypes[15];
            // Three names: "SimGuid", "SimMode" and "SimMult", in that order.
            internal__static_BTSPLUS_TProtoSimSet__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimSet, global::BTSPLUS.TProtoSimSet.Builder>(internal__static_BTSPLUS_TProtoSimSet__Descriptor,
                    new string[] { "SimGuid", "SimMode", "SimMult", });
            // The seventeenth message.
            internal__static_BTSPLUS_TProtoSpeedSetting__Descriptor = Descriptor.MessageTypes[16];
            // Five names. "Opration" sits at position 3 and must match the property spelling
            // exactly as written here.
            internal__static_BTSPLUS_TProtoSpeedSetting__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSpeedSetting, global::BTSPLUS.TProtoSpeedSetting.Builder>(internal__static_BTSPLUS_TProtoSpeedSetting__Descriptor,
                    new string[] { "ValueLower", "ValueUpper", "TimeInterval", "Opration", "DetalValue", });
            // The eighteenth message, index 17.
            internal__static_BTSPLUS_TProtoBiasDeviate__Descriptor = Descriptor.MessageTypes[17];
            // Three names. "ValueLower" and "ValueUpper" are at 0 and 1 as in the index 16 list,
            // but "DetalValue" is at 2 here rather than 4.
            internal__static_BTSPLUS_TProtoBiasDeviate__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviate, global::BTSPLUS.TProtoBiasDeviate.Builder>(internal__static_BTSPLUS_TProtoBiasDeviate__Descriptor,
                    new string[] { "ValueLower", "ValueUpper", "DetalValue", });
            // The nineteenth message.
            internal__static_BTSPLUS_TProtoSecondParaType__Descriptor = Descriptor.MessageTypes[18];
            // Five names, ending with "TimeInterval" at position 4.
            internal__static_BTSPLUS_TProtoSecondParaType__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSecondParaType, global::BTSPLUS.TProtoSecondParaType.Builder>(internal__static_BTSPLUS_TProtoSecondParaType__Descriptor,
                    new string[] { "ChangeVol", "AbnormalVolCnt", "ChangeTemp", "AbnormalTempCnt", "TimeInterval", });
            // The twentieth message, index 19.
            internal__static_BTSPLUS_TProtoStepCondition__Descriptor = Descriptor.MessageTypes[19];
            // Twenty-eight names. Positions 1 to 3 hold "ExpCodeBuf", "ExpCode" and "ExpCodeName",
            // the same three names that form the whole index 25 list at positions 0 to 2.
            internal__static_BTSPLUS_TProtoStepCondition__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCondition, global::BTSPLUS.TProtoStepCondition.Builder>(internal__static_BTSPLUS_TProtoStepCondition__Descriptor,
                    new string[] { "CmpType", "ExpCodeBuf", "ExpCode", "ExpCodeName", "Func", "ArrayType", "ArrayNum", "OperatorCondition", "JumpStepNo", "CmpDataF", "CmpData", "GroupAction", "GlobalType", "GlobalUserID", "GlobalVarID", "AuxID", "WaterFlow", "WaterTemp", "RateValue", "RateTime", "Environment", "RandomMin", "RandomMax", "BmsSendSignal", "ExtDevCondition", "AutoPlcCond", "ExtDevCondCmp", "ExtDevCondSet", });
            // The twenty-first message.
            internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor = Descriptor.MessageTypes[20];
            // Three names: "StatusType", "AndOrNot" and "Index".
            internal__static_BTSPLUS_TProtoAutoPlcCondition__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAutoPlcCondition, global::BTSPLUS.TProtoAutoPlcCondition.Builder>(internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor,
                    new string[] { "StatusType", "AndOrNot", "Index", });
            // The twenty-second message, index 21.
            internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor = Descriptor.MessageTypes[21];
            // Two names: "CmpType" at 0 and "SigIndex" at 1.
            internal__static_BTSPLUS_TProtoExtDevCondition__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondition, global::BTSPLUS.TProtoExtDevCondition.Builder>(internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor,
                    new string[] { "CmpType", "SigIndex", });
            // The twenty-third message.
            internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor = Descriptor.MessageTypes[22];
            // Three names: "SendIndex", "BmsBusID" and "Name".
            internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsTriggerSendSignal, global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder>(internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor,
                    new string[] { "SendIndex", "BmsBusID", "Name", });
            // The twenty-fourth message, index 23.
            internal__static_BTSPLUS_TProtoStepDbcCondition__Descriptor = Descriptor.MessageTypes[23];
            // Twelve names. This list matches the index 24 list position for position except at 6,
            // 10 and 11, which hold "SignalName", "BMSCondSetExtDev" and "BMSCondSetEnv".
            internal__static_BTSPLUS_TProtoStepDbcCondition__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepDbcCondition, global::BTSPLUS.TProtoStepDbcCondition.Builder>(internal__static_BTSPLUS_TProtoStepDbcCondition__Descriptor,
                    new string[] { "CmpType", "OperatorCondition", "CmpDataF", "JumpStepNo", "GlobalType", "GlobalUserID", "SignalName", "SignalUnit", "Comment", "BmsSendSignal", "BMSCondSetExtDev", "BMSCondSetEnv", });
            // The twenty-fifth message.
            internal__static_BTSPLUS_TProtoStepSmbusCondition__Descriptor = Descriptor.MessageTypes[24];
            // Twelve names. Positions 6, 10 and 11 hold "Name", "SMBCondSetExtDev" and
            // "SMBCondSetEnv"; the other nine names and their positions match the index 23 list.
            internal__static_BTSPLUS_TProtoStepSmbusCondition__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSmbusCondition, global::BTSPLUS.TProtoStepSmbusCondition.Builder>(internal__static_BTSPLUS_TProtoStepSmbusCondition__Descriptor,
                    new string[] { "CmpType", "OperatorCondition", "CmpDataF", "JumpStepNo", "GlobalType", "GlobalUserID", "Name", "SignalUnit", "Comment", "BmsSendSignal", "SMBCondSetExtDev", "SMBCondSetEnv", });
            // The twenty-sixth message, index 25.
            internal__static_BTSPLUS_TProtoExpressionLimit__Descriptor = Descriptor.MessageTypes[25];
            // Three names, each one position lower than the same names in the index 19 list.
            internal__static_BTSPLUS_TProtoExpressionLimit__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExpressionLimit, global::BTSPLUS.TProtoExpressionLimit.Builder>(internal__static_BTSPLUS_TProtoExpressionLimit__Descriptor,
                    new string[] { "ExpCodeBuf", "ExpCode", "ExpCodeName", });
            // The twenty-seventh message.
            internal__static_BTSPLUS_TProtoCtrlStepPara__Descriptor = Descriptor.MessageTypes[26];
            // Twenty-nine names, from "CtrlType" at 0 to "ExtDevCtrlBlock" at 28. "VaccuumVar" at
            // 2 must keep that exact spelling to match its property.
            internal__static_BTSPLUS_TProtoCtrlStepPara__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlStepPara, global::BTSPLUS.TProtoCtrlStepPara.Builder>(internal__static_BTSPLUS_TProtoCtrlStepPara__Descriptor,
                    new string[] { "CtrlType", "SyncTime", "VaccuumVar", "VacuumMethod", "VacuumType", "ValveOpenTime", "ValveCloseTime", "LeakVar", "PressVar", "TempVar", "ModeOpenClose", "PolarStatus", "HumidityVar", "Thickness", "Flow", "Voc", "OcvMode", "OcvMaxTestCount", "PressureSensorCtrl", "VacuumN2TriggerValue", "Environment", "BmsData", "Rs485BinData", "SmbusBin", "CanDbcCount", "Rs485DbcCount", "SmbusPath", "ExtDevCtrlData", "ExtDevCtrlBlock", });
            // The twenty-eighth message, index 27.
            internal__static_BTSPLUS_TProtoExtDevCtrlData__Descriptor = Descriptor.MessageTypes[27];
            // Three names: "Version", "Chl" and "LevelInfo".
            internal__static_BTSPLUS_TProtoExtDevCtrlData__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlData, global::BTSPLUS.TProtoExtDevCtrlData.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlData__Descriptor,
                    new string[] { "Version", "Chl", "LevelInfo", });
            // The twenty-ninth message.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlock__Descriptor = Descriptor.MessageTypes[28];
            // Two names. "Version" is at 0 here, as in the index 27 list, and "BlockItem" is at 1.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlock__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlock, global::BTSPLUS.TProtoExtDevCtrlBlock.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlBlock__Descriptor,
                    new string[] { "Version", "BlockItem", });
            // The thirtieth message, index 29.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor = Descriptor.MessageTypes[29];
            // Two names: "AllPacks" at 0 and "BtsUsed" at 1.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItem, global::BTSPLUS.TProtoExtDevCtrlBlockItem.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor,
                    new string[] { "AllPacks", "BtsUsed", });
            // The thirty-first message.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__Descriptor = Descriptor.MessageTypes[30];
            // Five names. "Plc", "Level" and "ProtoType" at positions 0 to 2 also open the index
            // 33 list.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__Descriptor,
                    new string[] { "Plc", "Level", "ProtoType", "CustomBlock", "SpecialBlock", });
            // The thirty-second message, index 31.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__Descriptor = Descriptor.MessageTypes[31];
            // Five names, from "RequestBuf" at 0 to "Group" at 4. The index 34 list repeats them
            // and adds one more name.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom, global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__Descriptor,
                    new string[] { "RequestBuf", "RespLen", "RespHeadBuf", "RespTailBuf", "Group", });
            // The thirty-third message.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__Descriptor = Descriptor.MessageTypes[32];
            // Five names, from "FunType" at 0 to "Group" at 4. The index 35 list repeats them and
            // adds one more name.
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial, global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__Descriptor,
                    new string[] { "FunType", "RegAddr", "RegBitAddr", "DataBuf", "Group", });
            // The thirty-fourth message, index 33.
            internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__Descriptor = Descriptor.MessageTypes[33];
            // Five names. "CustomPack" and "SpecialPack" at 3 and 4 take the places that
            // "CustomBlock" and "SpecialBlock" hold in the index 30 list.
            internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo, global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__Descriptor,
                    new string[] { "Plc", "Level", "ProtoType", "CustomPack", "SpecialPack", });
            // The thirty-fifth message.
            internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__Descriptor = Descriptor.MessageTypes[34];
            // Six names. The first five match the index 31 list in order, and "BtsUsed" is
            // appended at position 5.
            internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__Descriptor,
                    new string[] { "RequestBuf", "RespLen", "RespHeadBuf", "RespTailBuf", "Group", "BtsUsed", });
            // The thirty-sixth message, index 35.
            internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor = Descriptor.MessageTypes[35];
            // Six names. The first five match the index 32 list in order, and "BtsUsed" follows at
            // position 5.
            internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Builder>(internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor,
                    new string[] { "FunType", "RegAddr", "RegBitAddr", "DataBuf", "Group", "BtsUsed", });
            // The thirty-seventh message.
            internal__static_BTSPLUS_TProtoEnvironment__Descriptor = Descriptor.MessageTypes[36];
            // Five names: "Temp", "Flow", "Press", "AirPressure" and "Bar".
            internal__static_BTSPLUS_TProtoEnvironment__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoEnvironment, global::BTSPLUS.TProtoEnvironment.Builder>(internal__static_BTSPLUS_TProtoEnvironment__Descriptor,
                    new string[] { "Temp", "Flow", "Press", "AirPressure", "Bar", });
            // The thirty-eighth message, index 37.
            internal__static_BTSPLUS_TProtoMultTemp__Descriptor = Descriptor.MessageTypes[37];
            // Three names. "MultTemp" is at position 1 and resolves to a property on
            // TProtoMultTemp.
            internal__static_BTSPLUS_TProtoMultTemp__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMultTemp, global::BTSPLUS.TProtoMultTemp.Builder>(internal__static_BTSPLUS_TProtoMultTemp__Descriptor,
                    new string[] { "MultChNum", "MultTemp", "HasMultTempOper", });
            // The thirty-ninth message.
            internal__static_BTSPLUS_TProtoSecTempUnion__Descriptor = Descriptor.MessageTypes[38];
            // Three names, each starting with "SecondTempUpper".
            internal__static_BTSPLUS_TProtoSecTempUnion__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSecTempUnion, global::BTSPLUS.TProtoSecTempUnion.Builder>(internal__static_BTSPLUS_TProtoSecTempUnion__Descriptor,
                    new string[] { "SecondTempUpper", "SecondTempUpperCnt", "SecondTempUpperSmokeCnt", });
            // The fortieth message, index 39.
            internal__static_BTSPLUS_TProtoPrtVoltDrop__Descriptor = Descriptor.MessageTypes[39];
            // Two names: "Value" at 0 and "Time" at 1.
            internal__static_BTSPLUS_TProtoPrtVoltDrop__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPrtVoltDrop, global::BTSPLUS.TProtoPrtVoltDrop.Builder>(internal__static_BTSPLUS_TProtoPrtVoltDrop__Descriptor,
                    new string[] { "Value", "Time", });
            // The forty-first message.
            internal__static_BTSPLUS_TProtoContinuous__Descriptor = Descriptor.MessageTypes[40];
            // Three names: "ChangeVal", "AbnormalCnt" and "LiveTime".
            internal__static_BTSPLUS_TProtoContinuous__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoContinuous, global::BTSPLUS.TProtoContinuous.Builder>(internal__static_BTSPLUS_TProtoContinuous__Descriptor,
                    new string[] { "ChangeVal", "AbnormalCnt", "LiveTime", });
            // The forty-second message, index 41.
            internal__static_BTSPLUS_TProtoSuddenChange__Descriptor = Descriptor.MessageTypes[41];
            // Two names: "ChangeVal" and "LiveTime".
            internal__static_BTSPLUS_TProtoSuddenChange__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSuddenChange, global::BTSPLUS.TProtoSuddenChange.Builder>(internal__static_BTSPLUS_TProtoSuddenChange__Descriptor,
                    new string[] { "ChangeVal", "LiveTime", });
            // The forty-third message.
            internal__static_BTSPLUS_TProtoSuddenChangeUint__Descriptor = Descriptor.MessageTypes[42];
            // The same two names as the index 41 list, in the same order. They bind to
            // TProtoSuddenChangeUint's own properties, not to the index 41 type.
            internal__static_BTSPLUS_TProtoSuddenChangeUint__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSuddenChangeUint, global::BTSPLUS.TProtoSuddenChangeUint.Builder>(internal__static_BTSPLUS_TProtoSuddenChangeUint__Descriptor,
                    new string[] { "ChangeVal", "LiveTime", });
            // The forty-fourth message, index 43.
            internal__static_BTSPLUS_TProtoBiasDeviateCond__Descriptor = Descriptor.MessageTypes[43];
            // Four names, from "BiasDeviate" at 0 to "TimeInterval" at 3.
            internal__static_BTSPLUS_TProtoBiasDeviateCond__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviateCond, global::BTSPLUS.TProtoBiasDeviateCond.Builder>(internal__static_BTSPLUS_TProtoBiasDeviateCond__Descriptor,
                    new string[] { "BiasDeviate", "ErrCount", "LiveTime", "TimeInterval", });
            // The forty-fifth message.
            internal__static_BTSPLUS_TProtoRestVolSuddenly__Descriptor = Descriptor.MessageTypes[44];
            // Four names: "ChangeUp", "ChangeDown", "ChangeTime" and "LiveTime".
            internal__static_BTSPLUS_TProtoRestVolSuddenly__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRestVolSuddenly, global::BTSPLUS.TProtoRestVolSuddenly.Builder>(internal__static_BTSPLUS_TProtoRestVolSuddenly__Descriptor,
                    new string[] { "ChangeUp", "ChangeDown", "ChangeTime", "LiveTime", });
            // The forty-sixth message, index 45.
            internal__static_BTSPLUS_TProtoSuperDiff__Descriptor = Descriptor.MessageTypes[45];
            // Three names: "VolAbs", "VolPer" and "LiveTime".
            internal__static_BTSPLUS_TProtoSuperDiff__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSuperDiff, global::BTSPLUS.TProtoSuperDiff.Builder>(internal__static_BTSPLUS_TProtoSuperDiff__Descriptor,
                    new string[] { "VolAbs", "VolPer", "LiveTime", });
            // The forty-seventh message.
            internal__static_BTSPLUS_TProtoN2UserDefinedCombination__Descriptor = Descriptor.MessageTypes[46];
            // Fourteen short names. "V1" to "V7" fill positions 0 to 6, "T1" to "T4" fill 7 to 10,
            // "P1" and "P2" fill 11 and 12, and "S1" is at 13.
            internal__static_BTSPLUS_TProtoN2UserDefinedCombination__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2UserDefinedCombination, global::BTSPLUS.TProtoN2UserDefinedCombination.Builder>(internal__static_BTSPLUS_TProtoN2UserDefinedCombination__Descriptor,
                    new string[] { "V1", "V2", "V3", "V4", "V5", "V6", "V7", "T1", "T2", "T3", "T4", "P1", "P2", "S1", });
            // The forty-eighth message, index 47.
            internal__static_BTSPLUS_TProtoTempResumAuto__Descriptor = Descriptor.MessageTypes[47];
            // Two names: "LowTemp" at 0 and "UpTemp" at 1.
            internal__static_BTSPLUS_TProtoTempResumAuto__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempResumAuto, global::BTSPLUS.TProtoTempResumAuto.Builder>(internal__static_BTSPLUS_TProtoTempResumAuto__Descriptor,
                    new string[] { "LowTemp", "UpTemp", });
            // The forty-ninth message.
            internal__static_BTSPLUS_TProtoUpLowerLimit__Descriptor = Descriptor.MessageTypes[48];
            // Three names: "Upper", "Lower" and "LiveTime".
            internal__static_BTSPLUS_TProtoUpLowerLimit__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoUpLowerLimit, global::BTSPLUS.TProtoUpLowerLimit.Builder>(internal__static_BTSPLUS_TProtoUpLowerLimit__Descriptor,
                    new string[] { "Upper", "Lower", "LiveTime", });
            // The fiftieth message, index 49.
            internal__static_BTSPLUS_TProtoPPMCond__Descriptor = Descriptor.MessageTypes[49];
            // Five names, "F1" to "F5", which bind fields 0 to 4 in order.
            internal__static_BTSPLUS_TProtoPPMCond__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMCond, global::BTSPLUS.TProtoPPMCond.Builder>(internal__static_BTSPLUS_TProtoPPMCond__Descriptor,
                    new string[] { "F1", "F2", "F3", "F4", "F5", });
            // The fifty-first message.
            internal__static_BTSPLUS_TProtoPPMUserDefinedCombination__Descriptor = Descriptor.MessageTypes[50];
            // Five names: "LResi", "RResi", "UResi", "DResi" and "Press".
            internal__static_BTSPLUS_TProtoPPMUserDefinedCombination__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMUserDefinedCombination, global::BTSPLUS.TProtoPPMUserDefinedCombination.Builder>(internal__static_BTSPLUS_TProtoPPMUserDefinedCombination__Descriptor,
                    new string[] { "LResi", "RResi", "UResi", "DResi", "Press", });
            // The fifty-second message, index 51.
            internal__static_BTSPLUS_TProtoVoltBiasByTime__Descriptor = Descriptor.MessageTypes[51];
            // Two names: "Time" at 0 and "Bias" at 1.
            internal__static_BTSPLUS_TProtoVoltBiasByTime__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltBiasByTime, global::BTSPLUS.TProtoVoltBiasByTime.Builder>(internal__static_BTSPLUS_TProtoVoltBiasByTime__Descriptor,
                    new string[] { "Time", "Bias", });
            // The fifty-third message.
            internal__static_BTSPLUS_TProtoDTdtSetting__Descriptor = Descriptor.MessageTypes[52];
            // Two names. "Timedt" at position 1 is also the second name in the index 72 list.
            internal__static_BTSPLUS_TProtoDTdtSetting__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDTdtSetting, global::BTSPLUS.TProtoDTdtSetting.Builder>(internal__static_BTSPLUS_TProtoDTdtSetting__Descriptor,
                    new string[] { "TheDT", "Timedt", });
            // The fifty-fourth message, index 53.
            internal__static_BTSPLUS_TProtoVoltIntervalDeviation__Descriptor = Descriptor.MessageTypes[53];
            // Three names: "RecordTime", "IntervalTime" and "DiffVolt".
            internal__static_BTSPLUS_TProtoVoltIntervalDeviation__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltIntervalDeviation, global::BTSPLUS.TProtoVoltIntervalDeviation.Builder>(internal__static_BTSPLUS_TProtoVoltIntervalDeviation__Descriptor,
                    new string[] { "RecordTime", "IntervalTime", "DiffVolt", });
            // The fifty-fifth message.
            internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__Descriptor = Descriptor.MessageTypes[54];
            // Two names: "Time" and "Volt".
            internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChgDchgStartVoltRate, global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder>(internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__Descriptor,
                    new string[] { "Time", "Volt", });
            // The fifty-sixth message, index 55.
            internal__static_BTSPLUS_TProtoCycleCap__Descriptor = Descriptor.MessageTypes[55];
            // Two names: "CycleMode" at 0 and "Cap" at 1.
            internal__static_BTSPLUS_TProtoCycleCap__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCycleCap, global::BTSPLUS.TProtoCycleCap.Builder>(internal__static_BTSPLUS_TProtoCycleCap__Descriptor,
                    new string[] { "CycleMode", "Cap", });
            // The fifty-seventh message.
            internal__static_BTSPLUS_TProtoFollowParam__Descriptor = Descriptor.MessageTypes[56];
            // Eleven names. "CurrFollow", "PowerFollow" and "VoltFollow" close the list at
            // positions 8 to 10.
            internal__static_BTSPLUS_TProtoFollowParam__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParam, global::BTSPLUS.TProtoFollowParam.Builder>(internal__static_BTSPLUS_TProtoFollowParam__Descriptor,
                    new string[] { "FollowType", "DBCGlobalID", "MaxValue", "MinValue", "CutoffValue", "DiffValue", "MsgUnit", "SignalType", "CurrFollow", "PowerFollow", "VoltFollow", });
            // The fifty-eighth message, index 57.
            internal__static_BTSPLUS_TProtoFollowParamItem__Descriptor = Descriptor.MessageTypes[57];
            // Nine names. "DBCGlobalID" is at position 0 here but at 1 in the index 56 list, so
            // the two lists cannot be aligned by copying.
            internal__static_BTSPLUS_TProtoFollowParamItem__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParamItem, global::BTSPLUS.TProtoFollowParamItem.Builder>(internal__static_BTSPLUS_TProtoFollowParamItem__Descriptor,
                    new string[] { "DBCGlobalID", "MaxValue", "MinValue", "CutoffValue", "DiffValue", "MsgUnit", "SignalName", "SignalUnit", "InitialValue", });
            // The fifty-ninth message.
            internal__static_BTSPLUS_TProtoBmsLimit__Descriptor = Descriptor.MessageTypes[58];
            // Seven names, with "LimitType" at 0, "DBCGlobalID" at 1 and "SignalUnit" at 6.
            internal__static_BTSPLUS_TProtoBmsLimit__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsLimit, global::BTSPLUS.TProtoBmsLimit.Builder>(internal__static_BTSPLUS_TProtoBmsLimit__Descriptor,
                    new string[] { "LimitType", "DBCGlobalID", "MsgUnit", "IsAbs", "Comparison", "SignalName", "SignalUnit", });
            // The sixtieth message, index 59.
            internal__static_BTSPLUS_TProtoTempFollow__Descriptor = Descriptor.MessageTypes[59];
            // Eight names, from "TempL" at 0 to "ChlID" at 7.
            internal__static_BTSPLUS_TProtoTempFollow__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempFollow, global::BTSPLUS.TProtoTempFollow.Builder>(internal__static_BTSPLUS_TProtoTempFollow__Descriptor,
                    new string[] { "TempL", "TempH", "IntervalType", "Value", "AuxID", "DevID", "UnitID", "ChlID", });
            // The sixty-first message.
            internal__static_BTSPLUS_TProtoBmsChgDchgSignalLimit__Descriptor = Descriptor.MessageTypes[60];
            // Seven names. "LimitMode" at position 1 moves "DBCGlobalID" to 2, one place later
            // than in the index 58 list, and "Comparison" does not appear.
            internal__static_BTSPLUS_TProtoBmsChgDchgSignalLimit__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsChgDchgSignalLimit, global::BTSPLUS.TProtoBmsChgDchgSignalLimit.Builder>(internal__static_BTSPLUS_TProtoBmsChgDchgSignalLimit__Descriptor,
                    new string[] { "LimitType", "LimitMode", "DBCGlobalID", "MsgUnit", "IsAbs", "SignalName", "SignalUnit", });
            // The sixty-second message, index 61.
            internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor = Descriptor.MessageTypes[61];
            // Twelve names, from "ValidAuxChlCount" at 0 to "CycleStatics" at 11.
            internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepGlobalProtect, global::BTSPLUS.TProtoStepGlobalProtect.Builder>(internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor,
                    new string[] { "ValidAuxChlCount", "TempUpper", "TempLower", "ScramVoltUpper", "ScramVoltLower", "TempEarlyWarning", "TempWarning", "FreeCurrH", "FreeCurrL", "ThrowParam", "ExternalDevMapInfo", "CycleStatics", });
            // The sixty-third message.
            internal__static_BTSPLUS_TCycleStatistics__Descriptor = Descriptor.MessageTypes[62];
            // Two names: "Type" at 0 and "SimAsDC" at 1.
            internal__static_BTSPLUS_TCycleStatistics__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TCycleStatistics, global::BTSPLUS.TCycleStatistics.Builder>(internal__static_BTSPLUS_TCycleStatistics__Descriptor,
                    new string[] { "Type", "SimAsDC", });
            // The sixty-fourth message, index 63.
            internal__static_BTSPLUS_TStepThrowParam__Descriptor = Descriptor.MessageTypes[63];
            // Three names: "ParamType", "ParamNumber" and "GlobalValueNum".
            internal__static_BTSPLUS_TStepThrowParam__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepThrowParam, global::BTSPLUS.TStepThrowParam.Builder>(internal__static_BTSPLUS_TStepThrowParam__Descriptor,
                    new string[] { "ParamType", "ParamNumber", "GlobalValueNum", });
            // The sixty-fifth message.
            internal__static_BTSPLUS_TProtoIntervalVolDeviate__Descriptor = Descriptor.MessageTypes[64];
            // Four names: "IntervalTime", "IdleVol", "BusyVol" and "LiveTime".
            internal__static_BTSPLUS_TProtoIntervalVolDeviate__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoIntervalVolDeviate, global::BTSPLUS.TProtoIntervalVolDeviate.Builder>(internal__static_BTSPLUS_TProtoIntervalVolDeviate__Descriptor,
                    new string[] { "IntervalTime", "IdleVol", "BusyVol", "LiveTime", });
            // The sixty-sixth message, index 65.
            internal__static_BTSPLUS_TProtoBMSCommTime__Descriptor = Descriptor.MessageTypes[65];
            // Five names, from "BusesCount" at 0 to "Rs485ReadNum" at 4.
            internal__static_BTSPLUS_TProtoBMSCommTime__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBMSCommTime, global::BTSPLUS.TProtoBMSCommTime.Builder>(internal__static_BTSPLUS_TProtoBMSCommTime__Descriptor,
                    new string[] { "BusesCount", "BusesIndex", "SingleTimeOut", "TimeOutNum", "Rs485ReadNum", });
            // The sixty-seventh message.
            internal__static_BTSPLUS_TProtoFreeCurr__Descriptor = Descriptor.MessageTypes[66];
            // Two names. "FreeCurr" at 0 matches the end of the type name and is looked up as a
            // property.
            internal__static_BTSPLUS_TProtoFreeCurr__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFreeCurr, global::BTSPLUS.TProtoFreeCurr.Builder>(internal__static_BTSPLUS_TProtoFreeCurr__Descriptor,
                    new string[] { "FreeCurr", "LiveTime", });
            // The sixty-eighth message, index 67.
            internal__static_BTSPLUS_TProtoAddVolt__Descriptor = Descriptor.MessageTypes[67];
            // Two names: "VoltDiffAbs" and "LiveTime".
            internal__static_BTSPLUS_TProtoAddVolt__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAddVolt, global::BTSPLUS.TProtoAddVolt.Builder>(internal__static_BTSPLUS_TProtoAddVolt__Descriptor,
                    new string[] { "VoltDiffAbs", "LiveTime", });
            // The sixty-ninth message.
            internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor = Descriptor.MessageTypes[68];
            // Five names that alternate an operator with a value: "OperatorConditionH", "VoltH",
            // "OperatorConditionL" and "VoltL", then "LiveTime" at 4.
            internal__static_BTSPLUS_TProtoGlobalVoltUpLow__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalVoltUpLow, global::BTSPLUS.TProtoGlobalVoltUpLow.Builder>(internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor,
                    new string[] { "OperatorConditionH", "VoltH", "OperatorConditionL", "VoltL", "LiveTime", });
            // The seventieth message, index 69.
            internal__static_BTSPLUS_TProtoVoltOnTime__Descriptor = Descriptor.MessageTypes[69];
            // Three names: "VoltValue", "Time" and "OperatorCondition".
            internal__static_BTSPLUS_TProtoVoltOnTime__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltOnTime, global::BTSPLUS.TProtoVoltOnTime.Builder>(internal__static_BTSPLUS_TProtoVoltOnTime__Descriptor,
                    new string[] { "VoltValue", "Time", "OperatorCondition", });
            // The seventy-first message.
            internal__static_BTSPLUS_TProtoVoltRiseSpeed__Descriptor = Descriptor.MessageTypes[70];
            // Three names: "StartCap", "EndCap" and "RiseValue".
            internal__static_BTSPLUS_TProtoVoltRiseSpeed__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltRiseSpeed, global::BTSPLUS.TProtoVoltRiseSpeed.Builder>(internal__static_BTSPLUS_TProtoVoltRiseSpeed__Descriptor,
                    new string[] { "StartCap", "EndCap", "RiseValue", });
            // The seventy-second message, index 71.
            internal__static_BTSPLUS_TProtoAbsEndTime__Descriptor = Descriptor.MessageTypes[71];
            // Four names: "Hour", "Minutes", "Sec" and "DTime".
            internal__static_BTSPLUS_TProtoAbsEndTime__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAbsEndTime, global::BTSPLUS.TProtoAbsEndTime.Builder>(internal__static_BTSPLUS_TProtoAbsEndTime__Descriptor,
                    new string[] { "Hour", "Minutes", "Sec", "DTime", });
            // The seventy-third message.
            internal__static_BTSPLUS_TProtoDTVdtSetting__Descriptor = Descriptor.MessageTypes[72];
            // Two names: "TheDV" at 0 and "Timedt" at 1, the same position as in the index 52
            // list.
            internal__static_BTSPLUS_TProtoDTVdtSetting__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDTVdtSetting, global::BTSPLUS.TProtoDTVdtSetting.Builder>(internal__static_BTSPLUS_TProtoDTVdtSetting__Descriptor,
                    new string[] { "TheDV", "Timedt", });
            // The seventy-fourth message, index 73.
            internal__static_BTSPLUS_TProtoGlobalPowUpLow__Descriptor = Descriptor.MessageTypes[73];
            // Four names in the same operator-then-value pattern as the first four of the index 68
            // list, using "PowH" and "PowL" and with no "LiveTime".
            internal__static_BTSPLUS_TProtoGlobalPowUpLow__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalPowUpLow, global::BTSPLUS.TProtoGlobalPowUpLow.Builder>(internal__static_BTSPLUS_TProtoGlobalPowUpLow__Descriptor,
                    new string[] { "OperatorConditionH", "PowH", "OperatorConditionL", "PowL", });
            // The seventy-fifth message.
            internal__static_BTSPLUS_TProtoCapEngBaseValue__Descriptor = Descriptor.MessageTypes[74];
            // Three names: "ClearValue", "CapValue" and "EngValue".
            internal__static_BTSPLUS_TProtoCapEngBaseValue__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCapEngBaseValue, global::BTSPLUS.TProtoCapEngBaseValue.Builder>(internal__static_BTSPLUS_TProtoCapEngBaseValue__Descriptor,
                    new string[] { "ClearValue", "CapValue", "EngValue", });
            // The seventy-sixth message, index 75.
            internal__static_BTSPLUS_TProtoStepMinDuration__Descriptor = Descriptor.MessageTypes[75];
            // Two names: "Type" and "Time".
            internal__static_BTSPLUS_TProtoStepMinDuration__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepMinDuration, global::BTSPLUS.TProtoStepMinDuration.Builder>(internal__static_BTSPLUS_TProtoStepMinDuration__Descriptor,
                    new string[] { "Type", "Time", });
            // The seventy-seventh message.
            internal__static_BTSPLUS_TProtoRateValueOnTime__Descriptor = Descriptor.MessageTypes[76];
            // Two names: "RateValue" and "RateTime". The index 19 list uses the same pair at
            // positions 18 and 19.
            internal__static_BTSPLUS_TProtoRateValueOnTime__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRateValueOnTime, global::BTSPLUS.TProtoRateValueOnTime.Builder>(internal__static_BTSPLUS_TProtoRateValueOnTime__Descriptor,
                    new string[] { "RateValue", "RateTime", });
            // The seventy-eighth message, index 77.
            internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor = Descriptor.MessageTypes[77];
            // Three names: "CmpType", "FunIndex" and "Single".
            internal__static_BTSPLUS_TProtoExtDevCondCmp__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondCmp, global::BTSPLUS.TProtoExtDevCondCmp.Builder>(internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor,
                    new string[] { "CmpType", "FunIndex", "Single", });
            // The seventy-ninth message.
            internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor = Descriptor.MessageTypes[78];
            // Two names: "EnableGoto" at 0 and "Block" at 1.
            internal__static_BTSPLUS_TProtoExtDevCondSet__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondSet, global::BTSPLUS.TProtoExtDevCondSet.Builder>(internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor,
                    new string[] { "EnableGoto", "Block", });
            // The eightieth message, index 79.
            internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__Descriptor = Descriptor.MessageTypes[79];
            // Three names: "Name", "DataContentType" and "StrInputType".
            internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo, global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder>(internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__Descriptor,
                    new string[] { "Name", "DataContentType", "StrInputType", });
            // The eighty-first message.
            internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__Descriptor = Descriptor.MessageTypes[80];
            // Two names: "WriteFunIndex" and "ValueItem".
            internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo, global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder>(internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__Descriptor,
                    new string[] { "WriteFunIndex", "ValueItem", });
            // The eighty-second and last message read, index 81. A message added to the bytes
            // would need its own statics and a line at index 82 to be bound.
            internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__Descriptor = Descriptor.MessageTypes[81];
            // Two names: "Index" at 0 and "SetValue" at 1. After this table every static pair is
            // filled, and the delegate moves on to the extension registry.
            internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__FieldAccessorTable =
                new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlBtsInfoItem, global::BTSPLUS.TProtoCtrlBtsInfoItem.Builder>(internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__Descriptor,
                    new string[] { "Index", "SetValue", });
            // Starts from an empty registry, which the calls below fill from this file and from
            // each dependency.
            pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
            // Registers this file's own extensions first; because that method body is empty, this
            // step adds nothing.
            RegisterAllExtensions(registry);
            // Wrappers is registered because its descriptor is one of the four dependencies passed
            // to the build call. The next three calls do the same for the remaining dependencies.
            global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
            // Registers StepType's extensions; StepType is the second entry in the dependency
            // array.
            global::BTSPLUS.StepType.RegisterAllExtensions(registry);
            // Registers DbcBase's extensions; DbcBase is the third entry in the dependency array.
            global::BTSPLUS.DbcBase.RegisterAllExtensions(registry);
            // Registers ThermostatMap's extensions; ThermostatMap is the last dependency.
            global::BTSPLUS.ThermostatMap.RegisterAllExtensions(registry);
            // Hands the filled registry back to the library as the delegate's result.
            return registry;
          };
      // Parses the bytes, resolves their imports against the four dependency descriptors, then
      // calls the assigner. The library checks the array against the imports the bytes list, so
      // entries must stay in that order. Reading each dependency's Descriptor runs that class's
      // static constructor first, so those files are built before this one.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::google.protobuf.Wrappers.Descriptor, global::BTSPLUS.StepType.Descriptor, global::BTSPLUS.DbcBase.Descriptor, global::BTSPLUS.ThermostatMap.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
