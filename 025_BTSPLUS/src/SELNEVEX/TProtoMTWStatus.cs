/*
 * Builds TProtoMTWStatus messages field by field. The nested Builder keeps one message in result.
 * Every setter, adder, merge and clear calls PrepareBuilder first, then writes straight into that
 * message's has-flags, scalar fields and lists, and returns the builder so calls can be chained.
 * The Has properties, counts and indexed getters read result without calling PrepareBuilder.
 * Fields come in three shapes: one plain uint with a has-flag, repeated float or uint lists
 * exposed as popsicle lists, and optional UInt32Value wrapper messages that can be set directly,
 * set from a builder, merged or cleared.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages

  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {
      /// <summary>
      /// The message under construction. Every mutator below writes its has-flags, fields and lists
      /// in place, after PrepareBuilder has run.
      /// </summary>
      private TProtoMTWStatus result;
      
      /// <summary>
      /// Becomes true through SetFixLevel or the FixLevel setter and false through ClearFixLevel.
      /// An explicit SetFixLevel(0) still reports true, which is how an explicit zero is told apart
      /// from an unset field.
      /// </summary>
      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }
      /// <summary>
      /// uint is not a CLS-compliant type, so members that take or return it carry this attribute
      /// for languages without unsigned integers.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        // Reads through the message's FixLevel property rather than the fixLevel_ field, so
        // whatever that property returns for an unset field is what callers see here.
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        PrepareBuilder();
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }
      /// <summary>
      /// Also zeroes fixLevel_, so no earlier value is left behind in the field once the flag says
      /// the field is absent.
      /// </summary>
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }
      
      /// <summary>
      /// Hands out the live list of the object PrepareBuilder returns, so callers can edit the
      /// repeated floats in place. Unlike SetPressCount and GetSetPress, this read goes through
      /// PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<float> SetPressList {
        get { return PrepareBuilder().setPress_; }
      }
      /// <summary>
      /// Read straight from result without PrepareBuilder, as are the indexed getters for each
      /// list.
      /// </summary>
      public int SetPressCount {
        get { return result.SetPressCount; }
      }
      public float GetSetPress(int index) {
        return result.GetSetPress(index);
      }
      /// <summary>
      /// Replaces an existing element and does not grow the list. For a list of three values, only
      /// indices 0 to 2 are valid; use AddSetPress to append.
      /// </summary>
      public Builder SetSetPress(int index, float value) {
        PrepareBuilder();
        result.setPress_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends at the end, so elements keep the order in which they were added.
      /// </summary>
      public Builder AddSetPress(float value) {
        PrepareBuilder();
        result.setPress_.Add(value);
        return this;
      }
      /// <summary>
      /// Uses the popsicle list's sequence overload of Add, which appends each value in enumeration
      /// order after any values already present.
      /// </summary>
      public Builder AddRangeSetPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setPress_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this list; every other field and list in result is left as it was.
      /// </summary>
      public Builder ClearSetPress() {
        PrepareBuilder();
        result.setPress_.Clear();
        return this;
      }
      
      /// <summary>
      /// Kept in its own list, separate from SetPress. Values added here never show up in
      /// SetPressList, and clearing one list leaves the other alone.
      /// </summary>
      public pbc::IPopsicleList<float> RealPressList {
        get { return PrepareBuilder().realPress_; }
      }
      public int RealPressCount {
        get { return result.RealPressCount; }
      }
      public float GetRealPress(int index) {
        return result.GetRealPress(index);
      }
      /// <summary>
      /// Same indexing rule as SetSetPress: the index must already exist in the list, and nothing
      /// is appended.
      /// </summary>
      public Builder SetRealPress(int index, float value) {
        PrepareBuilder();
        result.realPress_[index] = value;
        return this;
      }
      public Builder AddRealPress(float value) {
        PrepareBuilder();
        result.realPress_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends in order. For example, a list holding [1.0] followed by AddRangeRealPress({2.5,
      /// 3.0}) ends up as [1.0, 2.5, 3.0].
      /// </summary>
      public Builder AddRangeRealPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.realPress_.Add(values);
        return this;
      }
      public Builder ClearRealPress() {
        PrepareBuilder();
        result.realPress_.Clear();
        return this;
      }
      
      /// <summary>
      /// Presence of this wrapper field is tracked by hasAutoStatus, not by whether autoStatus_ is
      /// null, so the flag is what decides whether the field counts as present.
      /// </summary>
      public bool HasAutoStatus {
        get { return result.hasAutoStatus; }
      }
      /// <summary>
      /// Assigning through this property goes to SetAutoStatus, so assigning null throws instead of
      /// clearing; call ClearAutoStatus to remove the field.
      /// </summary>
      public global::google.protobuf.UInt32Value AutoStatus {
        get { return result.AutoStatus; }
        set { SetAutoStatus(value); }
      }
      /// <summary>
      /// The null check runs before PrepareBuilder and before any write, so a rejected call leaves
      /// every field of result unchanged.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the supplied builder right away and stores the message it returns; the
      /// builder itself is not kept.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines the incoming value with the stored one only when the field is present and not the
      /// shared default instance; otherwise the incoming message is stored as it is. Either way the
      /// field ends up marked present.
      /// </summary>
      public Builder MergeAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When the stored value is absent or the default instance, merging would give nothing
        // beyond the incoming value, so the else branch just assigns it and builds no new message.
        if (result.hasAutoStatus &&
            result.autoStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // Copies the stored value into a fresh wrapper builder, merges the new one over it,
            // and uses BuildPartial, which builds without the initialization check that Build
            // performs.
            result.autoStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.autoStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.autoStatus_ = value;
        }
        result.hasAutoStatus = true;
        return this;
      }
      /// <summary>
      /// Sets the field to null as well as lowering the flag, so a later MergeAutoStatus takes the
      /// plain-assignment branch.
      /// </summary>
      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = null;
        return this;
      }
      
      /// <summary>
      /// FixShield follows the same pattern as AutoStatus but has its own flag and field, so
      /// setting or clearing one never touches the other.
      /// </summary>
      public bool HasFixShield {
        get { return result.hasFixShield; }
      }
      public global::google.protobuf.UInt32Value FixShield {
        get { return result.FixShield; }
        set { SetFixShield(value); }
      }
      /// <summary>
      /// Rejects null before touching result, then marks FixShield present and stores the given
      /// message.
      /// </summary>
      public Builder SetFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = value;
        return this;
      }
      public Builder SetFixShield(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When FixShield is absent, MergeFixShield(v) has exactly the same effect as
      /// SetFixShield(v): the else branch stores v and the flag is raised.
      /// </summary>
      public Builder MergeFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixShield &&
            result.fixShield_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixShield_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixShield_).MergeFrom(value).BuildPartial();
        } else {
          result.fixShield_ = value;
        }
        result.hasFixShield = true;
        return this;
      }
      /// <summary>
      /// After this call, HasFixShield is false and fixShield_ is null until a set or merge stores
      /// a value again.
      /// </summary>
      public Builder ClearFixShield() {
        PrepareBuilder();
        result.hasFixShield = false;
        result.fixShield_ = null;
        return this;
      }
      
      /// <summary>
      /// Reports hasSmokeAlarm, which only SetSmokeAlarm, MergeSmokeAlarm and ClearSmokeAlarm
      /// change.
      /// </summary>
      public bool HasSmokeAlarm {
        get { return result.hasSmokeAlarm; }
      }
      public global::google.protobuf.UInt32Value SmokeAlarm {
        get { return result.SmokeAlarm; }
        // The setter delegates to the non-builder overload, so the same null check applies.
        set { SetSmokeAlarm(value); }
      }
      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = value;
        return this;
      }
      /// <summary>
      /// The null check covers the builder argument itself, before Build is called on it.
      /// </summary>
      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges over an existing non-default SmokeAlarm and otherwise stores the argument directly,
      /// then marks the field present.
      /// </summary>
      public Builder MergeSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarm &&
            result.smokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm_ = value;
        }
        result.hasSmokeAlarm = true;
        return this;
      }
      public Builder ClearSmokeAlarm() {
        PrepareBuilder();
        result.hasSmokeAlarm = false;
        result.smokeAlarm_ = null;
        return this;
      }
      
      /// <summary>
      /// FixStatus has its own flag and field, handled by the same set, merge and clear rules as
      /// the wrapper fields above.
      /// </summary>
      public bool HasFixStatus {
        get { return result.hasFixStatus; }
      }
      public global::google.protobuf.UInt32Value FixStatus {
        get { return result.FixStatus; }
        set { SetFixStatus(value); }
      }
      public Builder SetFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = value;
        return this;
      }
      public Builder SetFixStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A stored FixStatus equal to the default instance is replaced outright, not merged into.
      /// </summary>
      public Builder MergeFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixStatus &&
            result.fixStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.fixStatus_ = value;
        }
        result.hasFixStatus = true;
        return this;
      }
      public Builder ClearFixStatus() {
        PrepareBuilder();
        result.hasFixStatus = false;
        result.fixStatus_ = null;
        return this;
      }
      
      /// <summary>
      /// Material follows the same set, merge and clear rules as the wrapper fields above.
      /// </summary>
      public bool HasMaterial {
        get { return result.hasMaterial; }
      }
      public global::google.protobuf.UInt32Value Material {
        get { return result.Material; }
        set { SetMaterial(value); }
      }
      public Builder SetMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = value;
        return this;
      }
      public Builder SetMaterial(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// After ClearMaterial, the merge condition is false because the flag is down, so this call
      /// simply stores the argument.
      /// </summary>
      public Builder MergeMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaterial &&
            result.material_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.material_ = global::google.protobuf.UInt32Value.CreateBuilder(result.material_).MergeFrom(value).BuildPartial();
        } else {
          result.material_ = value;
        }
        result.hasMaterial = true;
        return this;
      }
      public Builder ClearMaterial() {
        PrepareBuilder();
        result.hasMaterial = false;
        result.material_ = null;
        return this;
      }
      
      /// <summary>
      /// FixTempRange follows the same rules, and its presence is read from hasFixTempRange only.
      /// </summary>
      public bool HasFixTempRange {
        get { return result.hasFixTempRange; }
      }
      public global::google.protobuf.UInt32Value FixTempRange {
        get { return result.FixTempRange; }
        set { SetFixTempRange(value); }
      }
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = value;
        return this;
      }
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Builds a combined message with BuildPartial only when a non-default FixTempRange is
      /// already stored.
      /// </summary>
      public Builder MergeFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixTempRange &&
            result.fixTempRange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixTempRange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixTempRange_).MergeFrom(value).BuildPartial();
        } else {
          result.fixTempRange_ = value;
        }
        result.hasFixTempRange = true;
        return this;
      }
      public Builder ClearFixTempRange() {
        PrepareBuilder();
        result.hasFixTempRange = false;
        result.fixTempRange_ = null;
        return this;
      }
      
      /// <summary>
      /// Request follows the same optional-wrapper rules, with its own flag and field.
      /// </summary>
      public bool HasRequest {
        get { return result.hasRequest; }
      }
      public global::google.protobuf.UInt32Value Request {
        get { return result.Request; }
        set { SetRequest(value); }
      }
      /// <summary>
      /// Marks Request present and stores the reference it was given, after rejecting null.
      /// </summary>
      public Builder SetRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = value;
        return this;
      }
      public Builder SetRequest(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRequest &&
            result.request_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.request_ = global::google.protobuf.UInt32Value.CreateBuilder(result.request_).MergeFrom(value).BuildPartial();
        } else {
          result.request_ = value;
        }
        result.hasRequest = true;
        return this;
      }
      /// <summary>
      /// Lowers the flag and nulls the field, leaving every other field of result unchanged.
      /// </summary>
      public Builder ClearRequest() {
        PrepareBuilder();
        result.hasRequest = false;
        result.request_ = null;
        return this;
      }
      
      /// <summary>
      /// A repeated uint list exposed through PrepareBuilder like the float lists. It is marked
      /// non-CLS-compliant because its elements are uint.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> PressChangeList {
        get { return PrepareBuilder().pressChange_; }
      }
      public int PressChangeCount {
        get { return result.PressChangeCount; }
      }
      /// <summary>
      /// Indexed read from result without PrepareBuilder; the index must be below PressChangeCount.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint GetPressChange(int index) {
        return result.GetPressChange(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPressChange(int index, uint value) {
        PrepareBuilder();
        result.pressChange_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddPressChange(uint value) {
        PrepareBuilder();
        result.pressChange_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangePressChange(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.pressChange_.Add(values);
        return this;
      }
      public Builder ClearPressChange() {
        PrepareBuilder();
        result.pressChange_.Clear();
        return this;
      }
      
      /// <summary>
      /// WorkFinish is a separate repeated uint list that works the same way as PressChange.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> WorkFinishList {
        get { return PrepareBuilder().workFinish_; }
      }
      public int WorkFinishCount {
        get { return result.WorkFinishCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetWorkFinish(int index) {
        return result.GetWorkFinish(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWorkFinish(int index, uint value) {
        PrepareBuilder();
        result.workFinish_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddWorkFinish(uint value) {
        PrepareBuilder();
        result.workFinish_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeWorkFinish(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.workFinish_.Add(values);
        return this;
      }
      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.workFinish_.Clear();
        return this;
      }
      
      /// <summary>
      /// Heart is another independent repeated uint list, reached through PrepareBuilder in the
      /// same way.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> HeartList {
        get { return PrepareBuilder().heart_; }
      }
      public int HeartCount {
        get { return result.HeartCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetHeart(int index) {
        return result.GetHeart(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHeart(int index, uint value) {
        PrepareBuilder();
        result.heart_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddHeart(uint value) {
        PrepareBuilder();
        result.heart_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeHeart(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.heart_.Add(values);
        return this;
      }
      public Builder ClearHeart() {
        PrepareBuilder();
        result.heart_.Clear();
        return this;
      }
      
      /// <summary>
      /// RunStatus is an independent repeated uint list handled like the other uint lists.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> RunStatusList {
        get { return PrepareBuilder().runStatus_; }
      }
      public int RunStatusCount {
        get { return result.RunStatusCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetRunStatus(int index) {
        return result.GetRunStatus(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRunStatus(int index, uint value) {
        PrepareBuilder();
        result.runStatus_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRunStatus(uint value) {
        PrepareBuilder();
        result.runStatus_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeRunStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.runStatus_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only RunStatus; the other lists and the wrapper fields keep their contents.
      /// </summary>
      public Builder ClearRunStatus() {
        PrepareBuilder();
        result.runStatus_.Clear();
        return this;
      }
      
      /// <summary>
      /// CaliTrigger is an optional wrapper field with its own has-flag, following the same rules
      /// as AutoStatus.
      /// </summary>
      public bool HasCaliTrigger {
        get { return result.hasCaliTrigger; }
      }
      public global::google.protobuf.UInt32Value CaliTrigger {
        get { return result.CaliTrigger; }
        set { SetCaliTrigger(value); }
      }
      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = value;
        return this;
      }
      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges only over a present, non-default CaliTrigger; in every other case the argument is
      /// stored as it is.
      /// </summary>
      public Builder MergeCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliTrigger &&
            result.caliTrigger_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliTrigger_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliTrigger_).MergeFrom(value).BuildPartial();
        } else {
          result.caliTrigger_ = value;
        }
        result.hasCaliTrigger = true;
        return this;
      }
      public Builder ClearCaliTrigger() {
        PrepareBuilder();
        result.hasCaliTrigger = false;
        result.caliTrigger_ = null;
        return this;
      }
      
      /// <summary>
      /// CaliFinish is tracked independently of CaliTrigger; setting one does not set or clear the
      /// other.
      /// </summary>
      public bool HasCaliFinish {
        get { return result.hasCaliFinish; }
      }
      public global::google.protobuf.UInt32Value CaliFinish {
        get { return result.CaliFinish; }
        set { SetCaliFinish(value); }
      }
      public Builder SetCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = value;
        return this;
      }
      public Builder SetCaliFinish(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliFinish &&
            result.caliFinish_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliFinish_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliFinish_).MergeFrom(value).BuildPartial();
        } else {
          result.caliFinish_ = value;
        }
        result.hasCaliFinish = true;
        return this;
      }
      /// <summary>
      /// Resets CaliFinish to absent by lowering its flag and nulling its field.
      /// </summary>
      public Builder ClearCaliFinish() {
        PrepareBuilder();
        result.hasCaliFinish = false;
        result.caliFinish_ = null;
        return this;
      }
      
      /// <summary>
      /// PressErrStop follows the same optional-wrapper rules, with presence read from its own
      /// flag.
      /// </summary>
      public bool HasPressErrStop {
        get { return result.hasPressErrStop; }
      }
      public global::google.protobuf.UInt32Value PressErrStop {
        get { return result.PressErrStop; }
        set { SetPressErrStop(value); }
      }
      public Builder SetPressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue at the time of the call.
      /// </summary>
      public Builder SetPressErrStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = builderForValue.Build();
        return this;
      }
      public Builder MergePressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressErrStop &&
            result.pressErrStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressErrStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressErrStop_).MergeFrom(value).BuildPartial();
        } else {
          result.pressErrStop_ = value;
        }
        result.hasPressErrStop = true;
        return this;
      }
      public Builder ClearPressErrStop() {
        PrepareBuilder();
        result.hasPressErrStop = false;
        result.pressErrStop_ = null;
        return this;
      }
      
      /// <summary>
      /// Move2 is an independent repeated uint list that works like the other uint lists.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> Move2List {
        get { return PrepareBuilder().move2_; }
      }
      public int Move2Count {
        get { return result.Move2Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetMove2(int index) {
        return result.GetMove2(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMove2(int index, uint value) {
        PrepareBuilder();
        result.move2_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddMove2(uint value) {
        PrepareBuilder();
        result.move2_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeMove2(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.move2_.Add(values);
        return this;
      }
      public Builder ClearMove2() {
        PrepareBuilder();
        result.move2_.Clear();
        return this;
      }
      
      /// <summary>
      /// FanStatus is another independent repeated uint list exposed through PrepareBuilder.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FanStatusList {
        get { return PrepareBuilder().fanStatus_; }
      }
      public int FanStatusCount {
        get { return result.FanStatusCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetFanStatus(int index) {
        return result.GetFanStatus(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFanStatus(int index, uint value) {
        PrepareBuilder();
        result.fanStatus_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddFanStatus(uint value) {
        PrepareBuilder();
        result.fanStatus_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeFanStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.fanStatus_.Add(values);
        return this;
      }
      public Builder ClearFanStatus() {
        PrepareBuilder();
        result.fanStatus_.Clear();
        return this;
      }
      
      /// <summary>
      /// Forecast presence is read from hasForecast, which SetForecast raises.
      /// </summary>
      public bool HasForecast {
        get { return result.hasForecast; }
      }
      /// <summary>
      /// Writes go through SetForecast, so assigning null throws an exception instead of clearing
      /// the field.
      /// </summary>
      public global::google.protobuf.UInt32Value Forecast {
        get { return result.Forecast; }
        set { SetForecast(value); }
      }
      /// <summary>
      /// Rejects null, then marks Forecast present and stores the message after PrepareBuilder has
      /// run.
      /// </summary>
      public Builder SetForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = value;
        return this;
      }
    }
  }
  
  #endregion
  
}
#endregion Designer generated code
