/*
 * Builder-side accessors for one part of the TProtoMTWStatus message: eleven optional
 * wrapped-integer fields (ten with has/get/set/merge/clear members, one with only a clear method)
 * and two repeated float lists. Each scalar field is a has-flag paired with a backing field on the
 * shared result message, and each method that changes state calls PrepareBuilder before it writes
 * through result. The has-flag getters, value getters, counts and indexed list reads go straight
 * to result without that call. Every mutator returns the builder, so calls can be chained and
 * finished with the builder's build step.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace BTSPLUS {
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, TProtoMTWStatus.Builder> {
      /// <summary>
      /// The message under construction that every accessor here reads and writes; a has-flag and
      /// its backing field on it change together in each set, merge and clear.
      /// </summary>
      private TProtoMTWStatus result;
      #region multiCellTempAlarm
      /// <summary>
      /// Resets multiCellTempAlarm to unset by clearing its flag and dropping the stored object, so
      /// a later has-check on this field reads false.
      /// </summary>
      public TProtoMTWStatus.Builder ClearMultiCellTempAlarm() {
        PrepareBuilder();
        result.hasMultiCellTempAlarm = false;
        result.multiCellTempAlarm_ = null;
        return this;
      }
      #endregion

      #region singleCellEarlyTempAlarm
      /// <summary>
      /// Reports the has-flag only; it does not look at whether the stored wrapper is null or equal
      /// to the default instance.
      /// </summary>
      public bool HasSingleCellEarlyTempAlarm { 
        get {
          return result.hasSingleCellEarlyTempAlarm;
        }
      }
      /// <summary>
      /// The getter returns whatever the message's own property yields, so it works while the field
      /// is unset. The setter routes through SetSingleCellEarlyTempAlarm, so assigning null throws
      /// there instead of clearing the field.
      /// </summary>
      public global::google.protobuf.UInt32Value SingleCellEarlyTempAlarm {
        get { return result.SingleCellEarlyTempAlarm; }
        set { SetSingleCellEarlyTempAlarm(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
      /// untouched. The given wrapper replaces any earlier value outright, with no merging.
      /// </summary>
      public TProtoMTWStatus.Builder SetSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = true;
        result.singleCellEarlyTempAlarm_ = value;
        return this;
      }
      /// <summary>
      /// Takes the builder's finished message via Build, not BuildPartial, so any check Build
      /// applies runs here. Later changes to that builder do not reach the stored value.
      /// </summary>
      public TProtoMTWStatus.Builder SetSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = true;
        result.singleCellEarlyTempAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Two outcomes. If the field is set and differs from UInt32Value.DefaultInstance, a builder
      /// is seeded from the current wrapper, the incoming one is merged on top, and BuildPartial
      /// yields the combined result. Otherwise the incoming wrapper is stored as given. For
      /// example, merging into an unset field stores the passed object itself.
      /// </summary>
      public TProtoMTWStatus.Builder MergeSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSingleCellEarlyTempAlarm &&
            result.singleCellEarlyTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.singleCellEarlyTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.singleCellEarlyTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.singleCellEarlyTempAlarm_ = value;
        }
        // Runs after either branch, so a merge always leaves the field marked as present, even
        // when the incoming wrapper is the default instance.
        result.hasSingleCellEarlyTempAlarm = true;
        return this;
      }
      /// <summary>
      /// Both the flag and the reference are reset, so the earlier wrapper object is no longer held
      /// by the message.
      /// </summary>
      public TProtoMTWStatus.Builder ClearSingleCellEarlyTempAlarm() {
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = false;
        result.singleCellEarlyTempAlarm_ = null;
        return this;
      }
      #endregion

      #region fixAbnorStop
      /// <summary>
      /// Present-check for fixAbnorStop, read without calling PrepareBuilder.
      /// </summary>
      public bool HasFixAbnorStop { 
        get {
          return result.hasFixAbnorStop;
        }
      }
      /// <summary>
      /// The setter delegates to the value overload of SetFixAbnorStop, including its null check.
      /// </summary>
      public global::google.protobuf.UInt32Value FixAbnorStop {
        get { return result.FixAbnorStop; }
        set { SetFixAbnorStop(value); }
      }
      /// <summary>
      /// Overwrites fixAbnorStop and marks it present. The null check comes first, so a null
      /// argument changes nothing.
      /// </summary>
      public TProtoMTWStatus.Builder SetFixAbnorStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnorStop = true;
        result.fixAbnorStop_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of Build on the supplied builder; the builder itself is not kept.
      /// </summary>
      public TProtoMTWStatus.Builder SetFixAbnorStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnorStop = true;
        result.fixAbnorStop_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as the other merges: combine through CreateBuilder, MergeFrom and BuildPartial
      /// only when a non-default value is already present, otherwise adopt the argument unchanged.
      /// </summary>
      public TProtoMTWStatus.Builder MergeFixAbnorStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnorStop &&
            result.fixAbnorStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnorStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnorStop_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnorStop_ = value;
        }
        result.hasFixAbnorStop = true;
        return this;
      }
      /// <summary>
      /// After this, HasFixAbnorStop is false and the backing field is null.
      /// </summary>
      public TProtoMTWStatus.Builder ClearFixAbnorStop() {
        PrepareBuilder();
        result.hasFixAbnorStop = false;
        result.fixAbnorStop_ = null;
        return this;
      }
      #endregion

      #region move_1
      /// <summary>
      /// Present-check for move_1 on the current result.
      /// </summary>
      public bool HasMove1 { 
        get {
          return result.hasMove1;
        }
      }
      /// <summary>
      /// Assignment goes through SetMove1, so null is rejected.
      /// </summary>
      public global::google.protobuf.UInt32Value Move1 {
        get { return result.Move1; }
        set { SetMove1(value); }
      }
      /// <summary>
      /// Replaces move_1 unconditionally and sets its flag.
      /// </summary>
      public TProtoMTWStatus.Builder SetMove1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMove1 = true;
        result.move1_ = value;
        return this;
      }
      /// <summary>
      /// Builds the supplied builder once and stores that built message.
      /// </summary>
      public TProtoMTWStatus.Builder SetMove1(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMove1 = true;
        result.move1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If the field already holds a non-default wrapper, the two are merged into a new object.
      /// Otherwise the argument becomes the stored value.
      /// </summary>
      public TProtoMTWStatus.Builder MergeMove1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMove1 &&
            result.move1_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.move1_ = global::google.protobuf.UInt32Value.CreateBuilder(result.move1_).MergeFrom(value).BuildPartial();
        } else {
          result.move1_ = value;
        }
        result.hasMove1 = true;
        return this;
      }
      /// <summary>
      /// Unsets move_1 and releases the stored wrapper.
      /// </summary>
      public TProtoMTWStatus.Builder ClearMove1() {
        PrepareBuilder();
        result.hasMove1 = false;
        result.move1_ = null;
        return this;
      }
      #endregion

      #region turnCap
      /// <summary>
      /// Present-check for turnCap.
      /// </summary>
      public bool HasTurnCap { 
        get {
          return result.hasTurnCap;
        }
      }
      /// <summary>
      /// Setting through the property calls SetTurnCap(value).
      /// </summary>
      public global::google.protobuf.UInt32Value TurnCap {
        get { return result.TurnCap; }
        set { SetTurnCap(value); }
      }
      /// <summary>
      /// Stores the wrapper and flags it present, with no merge.
      /// </summary>
      public TProtoMTWStatus.Builder SetTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the builder argument and keeps the product.
      /// </summary>
      public TProtoMTWStatus.Builder SetTurnCap(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default wrapper. If there is none, it stores the argument.
      /// </summary>
      public TProtoMTWStatus.Builder MergeTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTurnCap &&
            result.turnCap_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.turnCap_ = global::google.protobuf.UInt32Value.CreateBuilder(result.turnCap_).MergeFrom(value).BuildPartial();
        } else {
          result.turnCap_ = value;
        }
        result.hasTurnCap = true;
        return this;
      }
      /// <summary>
      /// Returns turnCap to the unset state with a null backing field.
      /// </summary>
      public TProtoMTWStatus.Builder ClearTurnCap() {
        PrepareBuilder();
        result.hasTurnCap = false;
        result.turnCap_ = null;
        return this;
      }
      #endregion

      #region globalVolUp
      /// <summary>
      /// Present-check for globalVolUp.
      /// </summary>
      public bool HasGlobalVolUp { 
        get {
          return result.hasGlobalVolUp;
        }
      }
      /// <summary>
      /// The setter delegates to SetGlobalVolUp and its null check.
      /// </summary>
      public global::google.protobuf.UInt32Value GlobalVolUp {
        get { return result.GlobalVolUp; }
        set { SetGlobalVolUp(value); }
      }
      /// <summary>
      /// Overwrites globalVolUp and sets its has-flag.
      /// </summary>
      public TProtoMTWStatus.Builder SetGlobalVolUp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalVolUp = true;
        result.globalVolUp_ = value;
        return this;
      }
      /// <summary>
      /// Stores the Build result of the given builder.
      /// </summary>
      public TProtoMTWStatus.Builder SetGlobalVolUp(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalVolUp = true;
        result.globalVolUp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with a present, non-default wrapper through BuildPartial; otherwise it adopts the
      /// argument.
      /// </summary>
      public TProtoMTWStatus.Builder MergeGlobalVolUp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalVolUp &&
            result.globalVolUp_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.globalVolUp_ = global::google.protobuf.UInt32Value.CreateBuilder(result.globalVolUp_).MergeFrom(value).BuildPartial();
        } else {
          result.globalVolUp_ = value;
        }
        result.hasGlobalVolUp = true;
        return this;
      }
      /// <summary>
      /// Clears globalVolUp's flag and reference together.
      /// </summary>
      public TProtoMTWStatus.Builder ClearGlobalVolUp() {
        PrepareBuilder();
        result.hasGlobalVolUp = false;
        result.globalVolUp_ = null;
        return this;
      }
      #endregion

      #region accessDoor
      /// <summary>
      /// Present-check for accessDoor.
      /// </summary>
      public bool HasAccessDoor { 
        get {
          return result.hasAccessDoor;
        }
      }
      /// <summary>
      /// The setter goes through SetAccessDoor, so null throws.
      /// </summary>
      public global::google.protobuf.UInt32Value AccessDoor {
        get { return result.AccessDoor; }
        set { SetAccessDoor(value); }
      }
      /// <summary>
      /// Replaces accessDoor and marks it set.
      /// </summary>
      public TProtoMTWStatus.Builder SetAccessDoor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAccessDoor = true;
        result.accessDoor_ = value;
        return this;
      }
      /// <summary>
      /// Keeps the product of builderForValue.Build().
      /// </summary>
      public TProtoMTWStatus.Builder SetAccessDoor(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAccessDoor = true;
        result.accessDoor_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges only onto a set, non-default current value; otherwise it stores the argument
      /// directly.
      /// </summary>
      public TProtoMTWStatus.Builder MergeAccessDoor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAccessDoor &&
            result.accessDoor_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.accessDoor_ = global::google.protobuf.UInt32Value.CreateBuilder(result.accessDoor_).MergeFrom(value).BuildPartial();
        } else {
          result.accessDoor_ = value;
        }
        result.hasAccessDoor = true;
        return this;
      }
      /// <summary>
      /// Unsets accessDoor.
      /// </summary>
      public TProtoMTWStatus.Builder ClearAccessDoor() {
        PrepareBuilder();
        result.hasAccessDoor = false;
        result.accessDoor_ = null;
        return this;
      }
      #endregion

      #region tempChangeOK
      /// <summary>
      /// Present-check for tempChangeOK.
      /// </summary>
      public bool HasTempChangeOK { 
        get {
          return result.hasTempChangeOK;
        }
      }
      /// <summary>
      /// Assignment delegates to SetTempChangeOK.
      /// </summary>
      public global::google.protobuf.UInt32Value TempChangeOK {
        get { return result.TempChangeOK; }
        set { SetTempChangeOK(value); }
      }
      /// <summary>
      /// Overwrites tempChangeOK and sets its flag.
      /// </summary>
      public TProtoMTWStatus.Builder SetTempChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempChangeOK = true;
        result.tempChangeOK_ = value;
        return this;
      }
      /// <summary>
      /// Stores the built message from the supplied builder.
      /// </summary>
      public TProtoMTWStatus.Builder SetTempChangeOK(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempChangeOK = true;
        result.tempChangeOK_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as the other optional wrappers, applied to tempChangeOK.
      /// </summary>
      public TProtoMTWStatus.Builder MergeTempChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempChangeOK &&
            result.tempChangeOK_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.tempChangeOK_ = global::google.protobuf.UInt32Value.CreateBuilder(result.tempChangeOK_).MergeFrom(value).BuildPartial();
        } else {
          result.tempChangeOK_ = value;
        }
        result.hasTempChangeOK = true;
        return this;
      }
      /// <summary>
      /// Unsets tempChangeOK and drops its object.
      /// </summary>
      public TProtoMTWStatus.Builder ClearTempChangeOK() {
        PrepareBuilder();
        result.hasTempChangeOK = false;
        result.tempChangeOK_ = null;
        return this;
      }
      #endregion

      #region pressChangeOK
      /// <summary>
      /// Present-check for pressChangeOK.
      /// </summary>
      public bool HasPressChangeOK { 
        get {
          return result.hasPressChangeOK;
        }
      }
      /// <summary>
      /// Setting through the property calls SetPressChangeOK.
      /// </summary>
      public global::google.protobuf.UInt32Value PressChangeOK {
        get { return result.PressChangeOK; }
        set { SetPressChangeOK(value); }
      }
      /// <summary>
      /// Replaces pressChangeOK and marks it present.
      /// </summary>
      public TProtoMTWStatus.Builder SetPressChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressChangeOK = true;
        result.pressChangeOK_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder and stores the result.
      /// </summary>
      public TProtoMTWStatus.Builder SetPressChangeOK(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressChangeOK = true;
        result.pressChangeOK_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default pressChangeOK; otherwise it stores the argument as is.
      /// </summary>
      public TProtoMTWStatus.Builder MergePressChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressChangeOK &&
            result.pressChangeOK_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressChangeOK_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressChangeOK_).MergeFrom(value).BuildPartial();
        } else {
          result.pressChangeOK_ = value;
        }
        result.hasPressChangeOK = true;
        return this;
      }
      /// <summary>
      /// Resets pressChangeOK to unset.
      /// </summary>
      public TProtoMTWStatus.Builder ClearPressChangeOK() {
        PrepareBuilder();
        result.hasPressChangeOK = false;
        result.pressChangeOK_ = null;
        return this;
      }
      #endregion

      #region PushPollInPlace
      /// <summary>
      /// Present-check for PushPollInPlace.
      /// </summary>
      public bool HasPushPollInPlace { 
        get {
          return result.hasPushPollInPlace;
        }
      }
      /// <summary>
      /// The setter delegates to SetPushPollInPlace.
      /// </summary>
      public global::google.protobuf.UInt32Value PushPollInPlace {
        get { return result.PushPollInPlace; }
        set { SetPushPollInPlace(value); }
      }
      /// <summary>
      /// Overwrites pushPollInPlace_ and sets its flag.
      /// </summary>
      public TProtoMTWStatus.Builder SetPushPollInPlace(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPushPollInPlace = true;
        result.pushPollInPlace_ = value;
        return this;
      }
      /// <summary>
      /// Stores the Build result of builderForValue.
      /// </summary>
      public TProtoMTWStatus.Builder SetPushPollInPlace(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPushPollInPlace = true;
        result.pushPollInPlace_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with a present, non-default value, or else adopts the argument.
      /// </summary>
      public TProtoMTWStatus.Builder MergePushPollInPlace(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPushPollInPlace &&
            result.pushPollInPlace_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pushPollInPlace_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pushPollInPlace_).MergeFrom(value).BuildPartial();
        } else {
          result.pushPollInPlace_ = value;
        }
        result.hasPushPollInPlace = true;
        return this;
      }
      /// <summary>
      /// Unsets PushPollInPlace.
      /// </summary>
      public TProtoMTWStatus.Builder ClearPushPollInPlace() {
        PrepareBuilder();
        result.hasPushPollInPlace = false;
        result.pushPollInPlace_ = null;
        return this;
      }
      #endregion

      #region PushPollReset
      /// <summary>
      /// Present-check for PushPollReset.
      /// </summary>
      public bool HasPushPollReset { 
        get {
          return result.hasPushPollReset;
        }
      }
      /// <summary>
      /// Assignment goes through SetPushPollReset and its null check.
      /// </summary>
      public global::google.protobuf.UInt32Value PushPollReset {
        get { return result.PushPollReset; }
        set { SetPushPollReset(value); }
      }
      /// <summary>
      /// Replaces pushPollReset_ and marks it present.
      /// </summary>
      public TProtoMTWStatus.Builder SetPushPollReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPushPollReset = true;
        result.pushPollReset_ = value;
        return this;
      }
      /// <summary>
      /// Stores the built message from the given builder.
      /// </summary>
      public TProtoMTWStatus.Builder SetPushPollReset(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPushPollReset = true;
        result.pushPollReset_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges onto an existing non-default pushPollReset_; otherwise it stores the argument.
      /// </summary>
      public TProtoMTWStatus.Builder MergePushPollReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPushPollReset &&
            result.pushPollReset_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pushPollReset_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pushPollReset_).MergeFrom(value).BuildPartial();
        } else {
          result.pushPollReset_ = value;
        }
        result.hasPushPollReset = true;
        return this;
      }
      /// <summary>
      /// Unsets PushPollReset and nulls its field.
      /// </summary>
      public TProtoMTWStatus.Builder ClearPushPollReset() {
        PrepareBuilder();
        result.hasPushPollReset = false;
        result.pushPollReset_ = null;
        return this;
      }
      #endregion

      #region lamTemp
      /// <summary>
      /// Unlike the count and index reads, this getter calls PrepareBuilder and returns the list
      /// object taken from its result. Changes made through that object land in the list that later
      /// calls modify.
      /// </summary>
      public pbc::IPopsicleList<float> LamTempList {
        get { return PrepareBuilder().lamTemp_; }
      }
      /// <summary>
      /// Reads the count from result without PrepareBuilder.
      /// </summary>
      public int LamTempCount {
        get { return result.LamTempCount; }
      }
      /// <summary>
      /// Indexed read delegated to the message; the index must address an existing element.
      /// </summary>
      public float GetLamTemp(int index) {
        return result.GetLamTemp(index);
      }
      /// <summary>
      /// Replaces an existing element in place, so it cannot grow the list. The index must already
      /// be in range.
      /// </summary>
      public TProtoMTWStatus.Builder SetLamTemp(int index, float value) {
        PrepareBuilder();
        result.lamTemp_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends one float, so the count grows by one. Values are stored as given, including
      /// duplicates.
      /// </summary>
      public TProtoMTWStatus.Builder AddLamTemp(float value) {
        PrepareBuilder();
        result.lamTemp_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value from the sequence in order. For example, with [1.5] stored, adding {2,
      /// 3} gives [1.5, 2, 3] and a count of 3.
      /// </summary>
      public TProtoMTWStatus.Builder AddRangeLamTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.lamTemp_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list. Repeated fields keep no has-flag, so emptying the list is the whole
      /// reset.
      /// </summary>
      public TProtoMTWStatus.Builder ClearLamTemp() {
        PrepareBuilder();
        result.lamTemp_.Clear();
        return this;
      }
      #endregion

      #region inspectionTemp
      /// <summary>
      /// Like LamTempList, this goes through PrepareBuilder and returns the list that later
      /// mutators write to.
      /// </summary>
      public pbc::IPopsicleList<float> InspectionTempList {
        get { return PrepareBuilder().inspectionTemp_; }
      }
      /// <summary>
      /// Element count read directly from result.
      /// </summary>
      public int InspectionTempCount {
        get { return result.InspectionTempCount; }
      }
      /// <summary>
      /// Reads one element via the message; the index must fall within the current count.
      /// </summary>
      public float GetInspectionTemp(int index) {
        return result.GetInspectionTemp(index);
      }
      /// <summary>
      /// Overwrites the element at index without changing the count.
      /// </summary>
      public TProtoMTWStatus.Builder SetInspectionTemp(int index, float value) {
        PrepareBuilder();
        result.inspectionTemp_[index] = value;
        return this;
      }
      /// <summary>
      /// Adds one value at the end of inspectionTemp.
      /// </summary>
      public TProtoMTWStatus.Builder AddInspectionTemp(float value) {
        PrepareBuilder();
        result.inspectionTemp_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends each value from the enumerable in order; an empty sequence leaves the list
      /// unchanged.
      /// </summary>
      public TProtoMTWStatus.Builder AddRangeInspectionTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.inspectionTemp_.Add(values);
        return this;
      }
      /// <summary>
      /// Removes every element, leaving InspectionTempCount at zero.
      /// </summary>
      public TProtoMTWStatus.Builder ClearInspectionTemp() {
        PrepareBuilder();
        result.inspectionTemp_.Clear();
        return this;
      }
      #endregion

    }
  }
  
}
