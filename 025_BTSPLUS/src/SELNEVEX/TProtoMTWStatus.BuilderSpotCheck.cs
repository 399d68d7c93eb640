#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages

  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    #region Builders

    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {

      
/// <summary>
/// Calls Build() on the supplied builder at call time and stores the message it returns. The null
/// check runs before PrepareBuilder, so a null argument throws without touching result.
/// </summary>
public Builder SetForecast(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Folds value into any forecast already held. Fields set in value replace the stored ones,
      /// and fields value leaves unset keep their stored contents. A null value throws before any
      /// state changes.
      /// </summary>
      public Builder MergeForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The merge path runs only when the field is present and the stored reference is not the
        // shared default instance. Merging into the default would give the same content as value
        // itself, so the else branch skips building a new message. BuildPartial produces the
        // merged message without an initialization check.
        if (result.hasForecast && result.forecast_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.forecast_ = global::google.protobuf.UInt32Value.CreateBuilder(result.forecast_).MergeFrom(value).BuildPartial();
        } else {
          // Stores the caller's reference directly. A merge into an empty field therefore behaves
          // like SetForecast with a message.
          result.forecast_ = value;
        }
        // Raised in both branches, so after any merge HasForecast reads true, even when value is
        // the default instance.
        result.hasForecast = true;
        return this;
      }
      /// <summary>
      /// Lowers the flag and nulls the reference together. HasForecast then reads false, and a
      /// later MergeForecast takes the else branch and stores the incoming value as is.
      /// </summary>
      public Builder ClearForecast() {
        PrepareBuilder();
        result.hasForecast = false;
        result.forecast_ = null;
        return this;
      }

      /// <summary>
      /// Reads the flag straight from result without PrepareBuilder, so checking presence never
      /// runs the preparation step that writers need.
      /// </summary>
      public bool HasSpotCheckStart {
        get { return result.hasSpotCheckStart; }
      }
      /// <summary>
      /// The setter forwards to SetSpotCheckStart, so assigning null through the property throws
      /// just as the method does.
      /// </summary>
      public global::google.protobuf.UInt32Value SpotCheckStart {
        get { return result.SpotCheckStart; }
        set { SetSpotCheckStart(value); }
      }
      /// <summary>
      /// Assigns the given reference and marks the field present. Calling it twice keeps only the
      /// second value, with no merging.
      /// </summary>
      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of Build() on builderForValue at this moment. Edits to that builder made
      /// after the call are not read again by this method.
      /// </summary>
      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Worked case: the stored message sets its value field and the incoming one also sets it, so
      /// the merged message carries the incoming value. If the incoming message leaves it unset,
      /// the stored value survives.
      /// </summary>
      public Builder MergeSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckStart && result.spotCheckStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.spotCheckStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckStart_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckStart_ = value;
        }
        result.hasSpotCheckStart = true;
        return this;
      }
      /// <summary>
      /// Resets presence and nulls the reference. Calling it on a field that was never set leaves
      /// the same state and still returns the builder.
      /// </summary>
      public Builder ClearSpotCheckStart() {
        PrepareBuilder();
        result.hasSpotCheckStart = false;
        result.spotCheckStart_ = null;
        return this;
      }

      /// <summary>
      /// True only after a Set or Merge that no Clear has since undone.
      /// </summary>
      public bool HasSpotCheckResult {
        get { return result.hasSpotCheckResult; }
      }
      public global::google.protobuf.UInt32Value SpotCheckResult {
        get { return result.SpotCheckResult; }
        set { SetSpotCheckResult(value); }
      }
      /// <summary>
      /// Throws on null before PrepareBuilder, so a failed call leaves both the flag and the field
      /// as they were.
      /// </summary>
      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = value;
        return this;
      }
      /// <summary>
      /// The builder overload checks builderForValue itself for null, not the message it builds.
      /// </summary>
      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Uses the same reference-equality test against DefaultInstance as the other merges. A
      /// stored message equal in content to the default, but a different object, still goes through
      /// the builder-and-merge path.
      /// </summary>
      public Builder MergeSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckResult && result.spotCheckResult_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.spotCheckResult_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckResult_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckResult_ = value;
        }
        result.hasSpotCheckResult = true;
        return this;
      }
      /// <summary>
      /// After this call, HasSpotCheckResult is false until the next Set or Merge.
      /// </summary>
      public Builder ClearSpotCheckResult() {
        PrepareBuilder();
        result.hasSpotCheckResult = false;
        result.spotCheckResult_ = null;
        return this;
      }

      /// <summary>
      /// Presence flag for SpotCheckDoing, read without preparing the builder.
      /// </summary>
      public bool HasSpotCheckDoing {
        get { return result.hasSpotCheckDoing; }
      }
      public global::google.protobuf.UInt32Value SpotCheckDoing {
        get { return result.SpotCheckDoing; }
        set { SetSpotCheckDoing(value); }
      }
      /// <summary>
      /// Replaces any earlier SpotCheckDoing outright. Use MergeSpotCheckDoing to keep stored
      /// fields the new message leaves unset.
      /// </summary>
      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = value;
        return this;
      }
      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When nothing has been stored yet, the incoming message becomes the field with no builder
      /// created. Otherwise a new message is built from the stored one plus value.
      /// </summary>
      public Builder MergeSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckDoing && result.spotCheckDoing_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.spotCheckDoing_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckDoing_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckDoing_ = value;
        }
        result.hasSpotCheckDoing = true;
        return this;
      }
      /// <summary>
      /// Nulls spotCheckDoing_ along with the flag so the two stay consistent.
      /// </summary>
      public Builder ClearSpotCheckDoing() {
        PrepareBuilder();
        result.hasSpotCheckDoing = false;
        result.spotCheckDoing_ = null;
        return this;
      }

      /// <summary>
      /// Reports whether TempHeartStop has been set or merged since the last clear.
      /// </summary>
      public bool HasTempHeartStop {
        get { return result.hasTempHeartStop; }
      }
      public global::google.protobuf.UInt32Value TempHeartStop {
        get { return result.TempHeartStop; }
        set { SetTempHeartStop(value); }
      }
      /// <summary>
      /// Same contract as the other single-message setters: reject null, prepare, flag, store,
      /// return this for chaining.
      /// </summary>
      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = value;
        return this;
      }
      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Worked case: the field is empty, so the else branch stores value as given. A second merge
      /// then finds the flag set and the reference non-default, and combines the two through a
      /// fresh builder.
      /// </summary>
      public Builder MergeTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempHeartStop && result.tempHeartStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.tempHeartStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.tempHeartStop_).MergeFrom(value).BuildPartial();
        } else {
          result.tempHeartStop_ = value;
        }
        result.hasTempHeartStop = true;
        return this;
      }
      /// <summary>
      /// Clears TempHeartStop so presence reads false.
      /// </summary>
      public Builder ClearTempHeartStop() {
        PrepareBuilder();
        result.hasTempHeartStop = false;
        result.tempHeartStop_ = null;
        return this;
      }

      /// <summary>
      /// Presence of FixPolarity, taken directly from result.
      /// </summary>
      public bool HasFixPolarity {
        get { return result.hasFixPolarity; }
      }
      public global::google.protobuf.UInt32Value FixPolarity {
        get { return result.FixPolarity; }
        set { SetFixPolarity(value); }
      }
      /// <summary>
      /// Stores FixPolarity and marks it present; a null value throws first.
      /// </summary>
      public Builder SetFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = value;
        return this;
      }
      public Builder SetFixPolarity(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The flag is set after the branch, so a merge always leaves FixPolarity present.
      /// </summary>
      public Builder MergeFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixPolarity && result.fixPolarity_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.fixPolarity_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixPolarity_).MergeFrom(value).BuildPartial();
        } else {
          result.fixPolarity_ = value;
        }
        result.hasFixPolarity = true;
        return this;
      }
      /// <summary>
      /// Resets FixPolarity to absent.
      /// </summary>
      public Builder ClearFixPolarity() {
        PrepareBuilder();
        result.hasFixPolarity = false;
        result.fixPolarity_ = null;
        return this;
      }

      /// <summary>
      /// Presence of FixAbnormalAlarm as recorded on result.
      /// </summary>
      public bool HasFixAbnormalAlarm {
        get { return result.hasFixAbnormalAlarm; }
      }
      public global::google.protobuf.UInt32Value FixAbnormalAlarm {
        get { return result.FixAbnormalAlarm; }
        set { SetFixAbnormalAlarm(value); }
      }
      /// <summary>
      /// Stores the given FixAbnormalAlarm reference unchanged and raises its flag.
      /// </summary>
      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = value;
        return this;
      }
      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value with any real stored FixAbnormalAlarm. If the field is empty or holds the
      /// default instance, value itself is stored.
      /// </summary>
      public Builder MergeFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnormalAlarm && result.fixAbnormalAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.fixAbnormalAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnormalAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnormalAlarm_ = value;
        }
        result.hasFixAbnormalAlarm = true;
        return this;
      }
      /// <summary>
      /// Lowers the flag and nulls fixAbnormalAlarm_.
      /// </summary>
      public Builder ClearFixAbnormalAlarm() {
        PrepareBuilder();
        result.hasFixAbnormalAlarm = false;
        result.fixAbnormalAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Presence of ParticleSmokeAlarm, read without PrepareBuilder.
      /// </summary>
      public bool HasParticleSmokeAlarm {
        get { return result.hasParticleSmokeAlarm; }
      }
      public global::google.protobuf.UInt32Value ParticleSmokeAlarm {
        get { return result.ParticleSmokeAlarm; }
        set { SetParticleSmokeAlarm(value); }
      }
      /// <summary>
      /// Overwrites any earlier ParticleSmokeAlarm without merging.
      /// </summary>
      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = value;
        return this;
      }
      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Existing fields of the stored message survive unless value sets them too.
      /// </summary>
      public Builder MergeParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasParticleSmokeAlarm && result.particleSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.particleSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.particleSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.particleSmokeAlarm_ = value;
        }
        result.hasParticleSmokeAlarm = true;
        return this;
      }
      /// <summary>
      /// Resets ParticleSmokeAlarm so a later merge stores its input directly.
      /// </summary>
      public Builder ClearParticleSmokeAlarm() {
        PrepareBuilder();
        result.hasParticleSmokeAlarm = false;
        result.particleSmokeAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Presence flag for COSmokeAlarm, whose backing field is named cOSmokeAlarm_.
      /// </summary>
      public bool HasCOSmokeAlarm {
        get { return result.hasCOSmokeAlarm; }
      }
      public global::google.protobuf.UInt32Value COSmokeAlarm {
        get { return result.COSmokeAlarm; }
        set { SetCOSmokeAlarm(value); }
      }
      /// <summary>
      /// Assigns cOSmokeAlarm_ and raises hasCOSmokeAlarm in the same call, keeping the pair in
      /// step.
      /// </summary>
      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = value;
        return this;
      }
      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into cOSmokeAlarm_ only when it holds a non-default message. Otherwise it adopts
      /// value.
      /// </summary>
      public Builder MergeCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCOSmokeAlarm && result.cOSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.cOSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cOSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.cOSmokeAlarm_ = value;
        }
        result.hasCOSmokeAlarm = true;
        return this;
      }
      /// <summary>
      /// Clears both hasCOSmokeAlarm and cOSmokeAlarm_.
      /// </summary>
      public Builder ClearCOSmokeAlarm() {
        PrepareBuilder();
        result.hasCOSmokeAlarm = false;
        result.cOSmokeAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Presence of AllowFeed on result.
      /// </summary>
      public bool HasAllowFeed {
        get { return result.hasAllowFeed; }
      }
      public global::google.protobuf.UInt32Value AllowFeed {
        get { return result.AllowFeed; }
        set { SetAllowFeed(value); }
      }
      /// <summary>
      /// Stores AllowFeed; a null value throws before any change.
      /// </summary>
      public Builder SetAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = value;
        return this;
      }
      public Builder SetAllowFeed(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Leaves AllowFeed present whichever branch runs.
      /// </summary>
      public Builder MergeAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllowFeed && result.allowFeed_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.allowFeed_ = global::google.protobuf.UInt32Value.CreateBuilder(result.allowFeed_).MergeFrom(value).BuildPartial();
        } else {
          result.allowFeed_ = value;
        }
        result.hasAllowFeed = true;
        return this;
      }
      /// <summary>
      /// Resets AllowFeed to absent.
      /// </summary>
      public Builder ClearAllowFeed() {
        PrepareBuilder();
        result.hasAllowFeed = false;
        result.allowFeed_ = null;
        return this;
      }

      /// <summary>
      /// Presence of VolCurCheck, read straight from result.
      /// </summary>
      public bool HasVolCurCheck {
        get { return result.hasVolCurCheck; }
      }
      public global::google.protobuf.UInt32Value VolCurCheck {
        get { return result.VolCurCheck; }
        set { SetVolCurCheck(value); }
      }
      /// <summary>
      /// Replaces VolCurCheck outright and marks it present.
      /// </summary>
      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = value;
        return this;
      }
      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Builds a combined VolCurCheck only when a real one is already stored.
      /// </summary>
      public Builder MergeVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolCurCheck && result.volCurCheck_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.volCurCheck_ = global::google.protobuf.UInt32Value.CreateBuilder(result.volCurCheck_).MergeFrom(value).BuildPartial();
        } else {
          result.volCurCheck_ = value;
        }
        result.hasVolCurCheck = true;
        return this;
      }
      /// <summary>
      /// Lowers the VolCurCheck flag and nulls its reference.
      /// </summary>
      public Builder ClearVolCurCheck() {
        PrepareBuilder();
        result.hasVolCurCheck = false;
        result.volCurCheck_ = null;
        return this;
      }

      /// <summary>
      /// Presence flag for Fire1230.
      /// </summary>
      public bool HasFire1230 {
        get { return result.hasFire1230; }
      }
      public global::google.protobuf.UInt32Value Fire1230 {
        get { return result.Fire1230; }
        set { SetFire1230(value); }
      }
      /// <summary>
      /// Stores Fire1230 as given; null is rejected before PrepareBuilder.
      /// </summary>
      public Builder SetFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = value;
        return this;
      }
      public Builder SetFire1230(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as the other wrapper fields: combine with a non-default stored message,
      /// otherwise adopt value.
      /// </summary>
      public Builder MergeFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFire1230 && result.fire1230_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.fire1230_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fire1230_).MergeFrom(value).BuildPartial();
        } else {
          result.fire1230_ = value;
        }
        result.hasFire1230 = true;
        return this;
      }
      /// <summary>
      /// Resets Fire1230 so HasFire1230 reads false.
      /// </summary>
      public Builder ClearFire1230() {
        PrepareBuilder();
        result.hasFire1230 = false;
        result.fire1230_ = null;
        return this;
      }

      /// <summary>
      /// Presence of FireSprayStart on result.
      /// </summary>
      public bool HasFireSprayStart {
        get { return result.hasFireSprayStart; }
      }
      public global::google.protobuf.UInt32Value FireSprayStart {
        get { return result.FireSprayStart; }
        set { SetFireSprayStart(value); }
      }
      /// <summary>
      /// Overwrites FireSprayStart and raises its flag.
      /// </summary>
      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = value;
        return this;
      }
      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Keeps stored FireSprayStart fields that value leaves unset.
      /// </summary>
      public Builder MergeFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSprayStart && result.fireSprayStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.fireSprayStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSprayStart_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSprayStart_ = value;
        }
        result.hasFireSprayStart = true;
        return this;
      }
      /// <summary>
      /// Clears FireSprayStart's flag and reference together.
      /// </summary>
      public Builder ClearFireSprayStart() {
        PrepareBuilder();
        result.hasFireSprayStart = false;
        result.fireSprayStart_ = null;
        return this;
      }
      /// <summary>
      /// Calls PrepareBuilder before handing out the list, unlike the count and element readers
      /// below. Callers may change the returned list directly, and those edits go into result's
      /// envTemp_.
      /// </summary>
      public pbc::IPopsicleList<float> EnvTempList {
        get { return PrepareBuilder().envTemp_; }
      }
      /// <summary>
      /// Reads the count from result without preparing. It is zero for an empty list.
      /// </summary>
      public int EnvTempCount {
        get { return result.EnvTempCount; }
      }
      /// <summary>
      /// Delegates to result. An index outside 0 to EnvTempCount minus one is left to
      /// result.GetEnvTemp.
      /// </summary>
      public float GetEnvTemp(int index) {
        return result.GetEnvTemp(index);
      }
      /// <summary>
      /// Only overwrites an existing element and never grows the list. Example: with three
      /// temperatures, index 2 replaces the last one and index 3 is past the end.
      /// </summary>
      public Builder SetEnvTemp(int index, float value) {
        PrepareBuilder();
        result.envTemp_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends at the end. With two entries already present, the new value lands at index 2.
      /// </summary>
      public Builder AddEnvTemp(float value) {
        PrepareBuilder();
        result.envTemp_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the elements of values in enumeration order, using the list's Add overload for
      /// sequences. There is no has-flag for this repeated field; presence is just a non-zero
      /// count.
      /// </summary>
      public Builder AddRangeEnvTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.envTemp_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties envTemp_ in place, after which EnvTempCount reads zero.
      /// </summary>
      public Builder ClearEnvTemp() {
        PrepareBuilder();
        result.envTemp_.Clear();
        return this;
      }

      /// <summary>
      /// Presence of SysAirPressStatus, read without preparing the builder.
      /// </summary>
      public bool HasSysAirPressStatus {
        get { return result.hasSysAirPressStatus; }
      }
      public global::google.protobuf.UInt32Value SysAirPressStatus {
        get { return result.SysAirPressStatus; }
        set { SetSysAirPressStatus(value); }
      }
      /// <summary>
      /// Stores SysAirPressStatus as given and marks it present. Null throws before any change.
      /// </summary>
      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = value;
        return this;
      }
      /// <summary>
      /// Builds the wrapper from builderForValue now and stores the resulting message.
      /// </summary>
      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = builderForValue.Build();
        return this;
      }}
    #endregion
  }

  #endregion
}

#endregion
