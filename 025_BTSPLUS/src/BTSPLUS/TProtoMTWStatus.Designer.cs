using pb = global::Google.ProtocolBuffers;

namespace BTSPLUS {
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMTWStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMTWStatusFieldTags[field_ordinal];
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
            case 8: {
              result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
              break;
            }
            case 21:
            case 18: {
              input.ReadFloatArray(tag, field_name, result.setPress_);
              break;
            }
            case 29:
            case 26: {
              input.ReadFloatArray(tag, field_name, result.realPress_);
              break;
            }
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAutoStatus) {
                subBuilder.MergeFrom(AutoStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AutoStatus = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixShield) {
                subBuilder.MergeFrom(FixShield);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixShield = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarm) {
                subBuilder.MergeFrom(SmokeAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarm = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixStatus) {
                subBuilder.MergeFrom(FixStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixStatus = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMaterial) {
                subBuilder.MergeFrom(Material);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Material = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixTempRange) {
                subBuilder.MergeFrom(FixTempRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixTempRange = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRequest) {
                subBuilder.MergeFrom(Request);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Request = subBuilder.BuildPartial();
              break;
            }
            case 90:
            case 88: {
              input.ReadUInt32Array(tag, field_name, result.pressChange_);
              break;
            }
            case 98:
            case 96: {
              input.ReadUInt32Array(tag, field_name, result.workFinish_);
              break;
            }
            case 106:
            case 104: {
              input.ReadUInt32Array(tag, field_name, result.heart_);
              break;
            }
            case 114:
            case 112: {
              input.ReadUInt32Array(tag, field_name, result.runStatus_);
              break;
            }
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCaliTrigger) {
                subBuilder.MergeFrom(CaliTrigger);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CaliTrigger = subBuilder.BuildPartial();
              break;
            }
            case 130: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCaliFinish) {
                subBuilder.MergeFrom(CaliFinish);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CaliFinish = subBuilder.BuildPartial();
              break;
            }
            case 138: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressErrStop) {
                subBuilder.MergeFrom(PressErrStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressErrStop = subBuilder.BuildPartial();
              break;
            }
            case 146:
            case 144: {
              input.ReadUInt32Array(tag, field_name, result.move2_);
              break;
            }
            case 154:
            case 152: {
              input.ReadUInt32Array(tag, field_name, result.fanStatus_);
              break;
            }
            case 162: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasForecast) {
                subBuilder.MergeFrom(Forecast);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Forecast = subBuilder.BuildPartial();
              break;
            }
            case 170: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSpotCheckStart) {
                subBuilder.MergeFrom(SpotCheckStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpotCheckStart = subBuilder.BuildPartial();
              break;
            }
            case 178: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSpotCheckResult) {
                subBuilder.MergeFrom(SpotCheckResult);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpotCheckResult = subBuilder.BuildPartial();
              break;
            }
            case 186: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSpotCheckDoing) {
                subBuilder.MergeFrom(SpotCheckDoing);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpotCheckDoing = subBuilder.BuildPartial();
              break;
            }
            case 194: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTempHeartStop) {
                subBuilder.MergeFrom(TempHeartStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempHeartStop = subBuilder.BuildPartial();
              break;
            }
            case 202: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixPolarity) {
                subBuilder.MergeFrom(FixPolarity);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixPolarity = subBuilder.BuildPartial();
              break;
            }
            case 210: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixAbnormalAlarm) {
                subBuilder.MergeFrom(FixAbnormalAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixAbnormalAlarm = subBuilder.BuildPartial();
              break;
            }
            case 218: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasParticleSmokeAlarm) {
                subBuilder.MergeFrom(ParticleSmokeAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ParticleSmokeAlarm = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCOSmokeAlarm) {
                subBuilder.MergeFrom(COSmokeAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              COSmokeAlarm = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAllowFeed) {
                subBuilder.MergeFrom(AllowFeed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AllowFeed = subBuilder.BuildPartial();
              break;
            }
            case 242: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasVolCurCheck) {
                subBuilder.MergeFrom(VolCurCheck);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolCurCheck = subBuilder.BuildPartial();
              break;
            }
            case 250: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFire1230) {
                subBuilder.MergeFrom(Fire1230);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Fire1230 = subBuilder.BuildPartial();
              break;
            }
            case 258: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireSprayStart) {
                subBuilder.MergeFrom(FireSprayStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireSprayStart = subBuilder.BuildPartial();
              break;
            }
            case 269:
            case 266: {
              input.ReadFloatArray(tag, field_name, result.envTemp_);
              break;
            }
            case 274: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSysAirPressStatus) {
                subBuilder.MergeFrom(SysAirPressStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SysAirPressStatus = subBuilder.BuildPartial();
              break;
            }
            case 282: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeExhaustFanStatus) {
                subBuilder.MergeFrom(SmokeExhaustFanStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeExhaustFanStatus = subBuilder.BuildPartial();
              break;
            }
            case 290: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLightActivatStatus) {
                subBuilder.MergeFrom(LightActivatStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LightActivatStatus = subBuilder.BuildPartial();
              break;
            }
            case 298: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasUrgentPoweroff) {
                subBuilder.MergeFrom(UrgentPoweroff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UrgentPoweroff = subBuilder.BuildPartial();
              break;
            }
            case 306: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasNeedleBedStatus) {
                subBuilder.MergeFrom(NeedleBedStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NeedleBedStatus = subBuilder.BuildPartial();
              break;
            }
            case 314:
            case 312: {
              input.ReadUInt32Array(tag, field_name, result.needleBedEvent_);
              break;
            }
            case 322: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTrayStatus) {
                subBuilder.MergeFrom(TrayStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TrayStatus = subBuilder.BuildPartial();
              break;
            }
            case 330: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireSpary) {
                subBuilder.MergeFrom(FireSpary);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireSpary = subBuilder.BuildPartial();
              break;
            }
            case 338: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireSparyFault) {
                subBuilder.MergeFrom(FireSparyFault);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireSparyFault = subBuilder.BuildPartial();
              break;
            }
            case 346: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasComStatus) {
                subBuilder.MergeFrom(ComStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ComStatus = subBuilder.BuildPartial();
              break;
            }
            case 354: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasNeedleBedClose) {
                subBuilder.MergeFrom(NeedleBedClose);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NeedleBedClose = subBuilder.BuildPartial();
              break;
            }
            case 362: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireLevel) {
                subBuilder.MergeFrom(FireLevel);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireLevel = subBuilder.BuildPartial();
              break;
            }
            case 370: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasVolSuddenly) {
                subBuilder.MergeFrom(VolSuddenly);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolSuddenly = subBuilder.BuildPartial();
              break;
            }
            case 378: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSingleCellTempAlarm) {
                subBuilder.MergeFrom(SingleCellTempAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SingleCellTempAlarm = subBuilder.BuildPartial();
              break;
            }
            case 386: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMultiCellTempAlarm) {
                subBuilder.MergeFrom(MultiCellTempAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MultiCellTempAlarm = subBuilder.BuildPartial();
              break;
            }
            case 394: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSingleCellEarlyTempAlarm) {
                subBuilder.MergeFrom(SingleCellEarlyTempAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SingleCellEarlyTempAlarm = subBuilder.BuildPartial();
              break;
            }
            case 402: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixAbnorStop) {
                subBuilder.MergeFrom(FixAbnorStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixAbnorStop = subBuilder.BuildPartial();
              break;
            }
            case 410: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMove1) {
                subBuilder.MergeFrom(Move1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Move1 = subBuilder.BuildPartial();
              break;
            }
            case 418: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTurnCap) {
                subBuilder.MergeFrom(TurnCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TurnCap = subBuilder.BuildPartial();
              break;
            }
            case 426: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasGlobalVolUp) {
                subBuilder.MergeFrom(GlobalVolUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalVolUp = subBuilder.BuildPartial();
              break;
            }
            case 434: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAccessDoor) {
                subBuilder.MergeFrom(AccessDoor);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AccessDoor = subBuilder.BuildPartial();
              break;
            }
            case 442: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTempChangeOK) {
                subBuilder.MergeFrom(TempChangeOK);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempChangeOK = subBuilder.BuildPartial();
              break;
            }
            case 450: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressChangeOK) {
                subBuilder.MergeFrom(PressChangeOK);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressChangeOK = subBuilder.BuildPartial();
              break;
            }
            case 458: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPushPollInPlace) {
                subBuilder.MergeFrom(PushPollInPlace);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PushPollInPlace = subBuilder.BuildPartial();
              break;
            }
            case 466: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPushPollReset) {
                subBuilder.MergeFrom(PushPollReset);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PushPollReset = subBuilder.BuildPartial();
              break;
            }
            case 477:
            case 474: {
              input.ReadFloatArray(tag, field_name, result.lamTemp_);
              break;
            }
            case 485:
            case 482: {
              input.ReadFloatArray(tag, field_name, result.inspectionTemp_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
    }
  }
}
