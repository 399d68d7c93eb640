/*
 * Builder methods for a status message whose singular fields each hold an optional UInt32Value
 * wrapper, plus one repeated list of uint needle-bed events. Every mutator first calls
 * PrepareBuilder and then writes into the builder's result message, where each singular field's
 * presence flag and message reference are changed together. A singular field can be replaced
 * (Set), combined with an incoming wrapper (Merge) or unset (Clear); the list is edited in place
 * through indexer, Add, AddRange and Clear. All mutators return the builder itself, so calls chain
 * in any order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  #region Messages
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {

      /// <summary>
      /// When the field is present and is not the shared default instance, a builder is seeded from
      /// the stored message, the incoming value is merged into it, and BuildPartial produces a new
      /// message, so the stored message object is not modified. Otherwise the incoming object is
      /// stored as is. Either way the field ends up present.
      /// </summary>
      public TProtoMTWStatus.Builder MergeSysAirPressStatus(global::google.protobuf.UInt32Value value) {
        // The null check runs before PrepareBuilder, so a rejected call returns with the builder's
        // state unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Comparing against DefaultInstance skips the copy-and-merge when the stored message is
        // the shared empty default.
        if (result.hasSysAirPressStatus && result.sysAirPressStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          // BuildPartial builds the merged wrapper without a required-field check, which is enough
          // here because the result only feeds this field.
          result.sysAirPressStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.sysAirPressStatus_).MergeFrom(value).BuildPartial();
        } else {
          // The caller's object is stored by reference, not copied.
          result.sysAirPressStatus_ = value;
        }
        // The flag is set after both branches, so merging into an unset field behaves like Set.
        result.hasSysAirPressStatus = true;
        return this;
      }
      /// <summary>
      /// After this call HasSysAirPressStatus reports false until a later Set or Merge.
      /// </summary>
      public TProtoMTWStatus.Builder ClearSysAirPressStatus() {
        PrepareBuilder();
        result.hasSysAirPressStatus = false;
        // The flag is the source of truth for presence; nulling the reference only drops the old
        // message.
        result.sysAirPressStatus_ = null;
        return this;
      }

      /// <summary>
      /// Presence comes from the flag in result. Because Set and Merge both reject null, a true
      /// flag always pairs with a non-null stored message.
      /// </summary>
      public bool HasSmokeExhaustFanStatus {
        get { return result.hasSmokeExhaustFanStatus; }
      }
      /// <summary>
      /// The setter forwards to SetSmokeExhaustFanStatus, so assigning null throws instead of
      /// unsetting; call ClearSmokeExhaustFanStatus to unset.
      /// </summary>
      public global::google.protobuf.UInt32Value SmokeExhaustFanStatus {
        get { return result.SmokeExhaustFanStatus; }
        set { SetSmokeExhaustFanStatus(value); }
      }
      /// <summary>
      /// Set replaces any earlier value outright; nothing from the previous message is kept, unlike
      /// MergeSmokeExhaustFanStatus.
      /// </summary>
      public Builder SetSmokeExhaustFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = true;
        result.smokeExhaustFanStatus_ = value;
        return this;
      }
      /// <summary>
      /// The builder is turned into a message with Build and that message is stored; the builder
      /// object itself is not kept in the field.
      /// </summary>
      public Builder SetSmokeExhaustFanStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = true;
        result.smokeExhaustFanStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Example: with the field unset, the passed wrapper becomes the field; with a wrapper M
      /// already stored, the field becomes a new message built from M with the passed wrapper
      /// merged over it.
      /// </summary>
      public TProtoMTWStatus.Builder MergeSmokeExhaustFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeExhaustFanStatus && result.smokeExhaustFanStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.smokeExhaustFanStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeExhaustFanStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeExhaustFanStatus_ = value;
        }
        result.hasSmokeExhaustFanStatus = true;
        return this;
      }
      /// <summary>
      /// Clearing an already-unset field is harmless: the flag stays false and the reference stays
      /// null.
      /// </summary>
      public TProtoMTWStatus.Builder ClearSmokeExhaustFanStatus() {
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = false;
        result.smokeExhaustFanStatus_ = null;
        return this;
      }

      /// <summary>
      /// Reports the presence flag only; the stored wrapper's inner number is not inspected, so a
      /// present wrapper holding zero still counts as set.
      /// </summary>
      public bool HasLightActivatStatus {
        get { return result.hasLightActivatStatus; }
      }
      /// <summary>
      /// The getter reads through result without PrepareBuilder, since reading does not change the
      /// builder.
      /// </summary>
      public global::google.protobuf.UInt32Value LightActivatStatus {
        get { return result.LightActivatStatus; }
        set { SetLightActivatStatus(value); }
      }
      /// <summary>
      /// Passing null throws before PrepareBuilder, so the earlier light activation value survives
      /// a failed call.
      /// </summary>
      public Builder SetLightActivatStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLightActivatStatus = true;
        result.lightActivatStatus_ = value;
        return this;
      }
      /// <summary>
      /// A null builder is rejected by name before Build is ever called.
      /// </summary>
      public Builder SetLightActivatStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLightActivatStatus = true;
        result.lightActivatStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as the other wrapper fields: combine with an existing non-default message,
      /// otherwise adopt the incoming one.
      /// </summary>
      public TProtoMTWStatus.Builder MergeLightActivatStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLightActivatStatus && result.lightActivatStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.lightActivatStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.lightActivatStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.lightActivatStatus_ = value;
        }
        result.hasLightActivatStatus = true;
        return this;
      }
      /// <summary>
      /// Both the flag and the reference are reset so that Has and the stored field stay
      /// consistent.
      /// </summary>
      public TProtoMTWStatus.Builder ClearLightActivatStatus() {
        PrepareBuilder();
        result.hasLightActivatStatus = false;
        result.lightActivatStatus_ = null;
        return this;
      }

      /// <summary>
      /// Flag-based presence check for the urgent power-off field.
      /// </summary>
      public bool HasUrgentPoweroff {
        get { return result.hasUrgentPoweroff; }
      }
      public global::google.protobuf.UInt32Value UrgentPoweroff {
        get { return result.UrgentPoweroff; }
        set { SetUrgentPoweroff(value); }
      }
      /// <summary>
      /// Calling Set twice keeps only the second wrapper.
      /// </summary>
      public Builder SetUrgentPoweroff(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUrgentPoweroff = true;
        result.urgentPoweroff_ = value;
        return this;
      }
      /// <summary>
      /// Useful when the caller is still assembling the wrapper; the value it holds at this call is
      /// what gets stored.
      /// </summary>
      public Builder SetUrgentPoweroff(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUrgentPoweroff = true;
        result.urgentPoweroff_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merging the same wrapper twice leaves the field present, with the second merge applied
      /// over the first result.
      /// </summary>
      public TProtoMTWStatus.Builder MergeUrgentPoweroff(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUrgentPoweroff && result.urgentPoweroff_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.urgentPoweroff_ = global::google.protobuf.UInt32Value.CreateBuilder(result.urgentPoweroff_).MergeFrom(value).BuildPartial();
        } else {
          result.urgentPoweroff_ = value;
        }
        result.hasUrgentPoweroff = true;
        return this;
      }
      /// <summary>
      /// Unsets only this field; every other field and the needle-bed event list are left as they
      /// are.
      /// </summary>
      public TProtoMTWStatus.Builder ClearUrgentPoweroff() {
        PrepareBuilder();
        result.hasUrgentPoweroff = false;
        result.urgentPoweroff_ = null;
        return this;
      }

      /// <summary>
      /// Singular needle-bed status; the separate repeated list further down holds the needle-bed
      /// events.
      /// </summary>
      public bool HasNeedleBedStatus {
        get { return result.hasNeedleBedStatus; }
      }
      public global::google.protobuf.UInt32Value NeedleBedStatus {
        get { return result.NeedleBedStatus; }
        set { SetNeedleBedStatus(value); }
      }
      /// <summary>
      /// Setting the status does not touch the needle-bed event list.
      /// </summary>
      public Builder SetNeedleBedStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNeedleBedStatus = true;
        result.needleBedStatus_ = value;
        return this;
      }
      /// <summary>
      /// The builder overload checks its own parameter name, so the exception names
      /// builderForValue.
      /// </summary>
      public Builder SetNeedleBedStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNeedleBedStatus = true;
        result.needleBedStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge uses BuildPartial on a fresh builder copied from the stored status, so any other
      /// holder of the old message sees no change.
      /// </summary>
      public TProtoMTWStatus.Builder MergeNeedleBedStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNeedleBedStatus && result.needleBedStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.needleBedStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.needleBedStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.needleBedStatus_ = value;
        }
        result.hasNeedleBedStatus = true;
        return this;
      }
      /// <summary>
      /// Clearing the status leaves the needle-bed events intact; use ClearNeedleBedEvent for
      /// those.
      /// </summary>
      public TProtoMTWStatus.Builder ClearNeedleBedStatus() {
        PrepareBuilder();
        result.hasNeedleBedStatus = false;
        result.needleBedStatus_ = null;
        return this;
      }

      /// <summary>
      /// Marked not CLS-compliant because the list exposes uint, which is not a CLS type.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> NeedleBedEventList {
        // The getter goes through PrepareBuilder and returns the list inside the builder's result,
        // so Add or Clear through the returned list changes this builder directly.
        get { return PrepareBuilder().needleBedEvent_; }
      }
      /// <summary>
      /// Count and element reads use result without PrepareBuilder because they do not mutate.
      /// </summary>
      public int NeedleBedEventCount {
        get { return result.NeedleBedEventCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetNeedleBedEvent(int index) {
        return result.GetNeedleBedEvent(index);
      }
      [global::System.CLSCompliant(false)]
      public TProtoMTWStatus.Builder SetNeedleBedEvent(int index, uint value) {
        PrepareBuilder();
        result.needleBedEvent_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public TProtoMTWStatus.Builder AddNeedleBedEvent(uint value) {
        PrepareBuilder();
        result.needleBedEvent_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public TProtoMTWStatus.Builder AddRangeNeedleBedEvent(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.needleBedEvent_.Add(values);
        return this;
      }
      /// <summary>
      /// A repeated field has no presence flag, so an empty list, count 0, is its unset state.
      /// </summary>
      public TProtoMTWStatus.Builder ClearNeedleBedEvent() {
        PrepareBuilder();
        result.needleBedEvent_.Clear();
        return this;
      }

      /// <summary>
      /// Presence of the tray status wrapper, read from its flag.
      /// </summary>
      public bool HasTrayStatus {
        get { return result.hasTrayStatus; }
      }
      public global::google.protobuf.UInt32Value TrayStatus {
        get { return result.TrayStatus; }
        set { SetTrayStatus(value); }
      }
      /// <summary>
      /// The wrapper is stored by reference; Set does not merge it with anything stored before.
      /// </summary>
      public Builder SetTrayStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTrayStatus = true;
        result.trayStatus_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder, then stores the result and marks the field present.
      /// </summary>
      public Builder SetTrayStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTrayStatus = true;
        result.trayStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Example: with the field unset, MergeTrayStatus(w) leaves exactly w in the field, the same
      /// outcome as SetTrayStatus(w).
      /// </summary>
      public TProtoMTWStatus.Builder MergeTrayStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTrayStatus && result.trayStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.trayStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.trayStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.trayStatus_ = value;
        }
        result.hasTrayStatus = true;
        return this;
      }
      /// <summary>
      /// Afterwards HasTrayStatus is false and the stored reference is null.
      /// </summary>
      public TProtoMTWStatus.Builder ClearTrayStatus() {
        PrepareBuilder();
        result.hasTrayStatus = false;
        result.trayStatus_ = null;
        return this;
      }

      /// <summary>
      /// Flag-based presence for FireSpary.
      /// </summary>
      public bool HasFireSpary {
        get { return result.hasFireSpary; }
      }
      public global::google.protobuf.UInt32Value FireSpary {
        get { return result.FireSpary; }
        set { SetFireSpary(value); }
      }
      /// <summary>
      /// The property setter for FireSpary routes here, so it shares the null check.
      /// </summary>
      public Builder SetFireSpary(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSpary = true;
        result.fireSpary_ = value;
        return this;
      }
      /// <summary>
      /// Stores the built message, not the builder.
      /// </summary>
      public Builder SetFireSpary(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSpary = true;
        result.fireSpary_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When the stored message is the shared default, merging is skipped and the incoming wrapper
      /// is stored directly.
      /// </summary>
      public TProtoMTWStatus.Builder MergeFireSpary(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSpary && result.fireSpary_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.fireSpary_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSpary_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSpary_ = value;
        }
        result.hasFireSpary = true;
        return this;
      }
      /// <summary>
      /// Unsets FireSpary only; FireSparyFault is a separate field with its own flag and is not
      /// touched.
      /// </summary>
      public TProtoMTWStatus.Builder ClearFireSpary() {
        PrepareBuilder();
        result.hasFireSpary = false;
        result.fireSpary_ = null;
        return this;
      }

      /// <summary>
      /// FireSparyFault presence is independent of FireSpary presence; either may be set without
      /// the other.
      /// </summary>
      public bool HasFireSparyFault {
        get { return result.hasFireSparyFault; }
      }
      public global::google.protobuf.UInt32Value FireSparyFault {
        get { return result.FireSparyFault; }
        set { SetFireSparyFault(value); }
      }
      /// <summary>
      /// Overwrites any earlier fault value.
      /// </summary>
      public Builder SetFireSparyFault(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSparyFault = true;
        result.fireSparyFault_ = value;
        return this;
      }
      /// <summary>
      /// Null builder rejected before PrepareBuilder runs.
      /// </summary>
      public Builder SetFireSparyFault(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSparyFault = true;
        result.fireSparyFault_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merge returns TProtoMTWStatus.Builder, the same type the Set overloads return as Builder,
      /// so the calls can be chained together.
      /// </summary>
      public TProtoMTWStatus.Builder MergeFireSparyFault(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSparyFault && result.fireSparyFault_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.fireSparyFault_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSparyFault_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSparyFault_ = value;
        }
        result.hasFireSparyFault = true;
        return this;
      }
      /// <summary>
      /// Resets flag and reference together.
      /// </summary>
      public TProtoMTWStatus.Builder ClearFireSparyFault() {
        PrepareBuilder();
        result.hasFireSparyFault = false;
        result.fireSparyFault_ = null;
        return this;
      }

      /// <summary>
      /// Presence of the communication status wrapper, read from its flag.
      /// </summary>
      public bool HasComStatus {
        get { return result.hasComStatus; }
      }
      public global::google.protobuf.UInt32Value ComStatus {
        get { return result.ComStatus; }
        set { SetComStatus(value); }
      }
      /// <summary>
      /// A successful Set always leaves HasComStatus true.
      /// </summary>
      public Builder SetComStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = value;
        return this;
      }
      /// <summary>
      /// Build is invoked on the given builder, and the message it returns is what gets stored.
      /// </summary>
      public Builder SetComStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The stored message is never changed in place; a merged copy replaces it.
      /// </summary>
      public TProtoMTWStatus.Builder MergeComStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasComStatus && result.comStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.comStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.comStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.comStatus_ = value;
        }
        result.hasComStatus = true;
        return this;
      }
      /// <summary>
      /// Clearing lets a later Merge adopt the incoming wrapper directly, since the field is no
      /// longer present.
      /// </summary>
      public TProtoMTWStatus.Builder ClearComStatus() {
        PrepareBuilder();
        result.hasComStatus = false;
        result.comStatus_ = null;
        return this;
      }

      /// <summary>
      /// Presence of NeedleBedClose, separate from NeedleBedStatus and from the event list.
      /// </summary>
      public bool HasNeedleBedClose {
        get { return result.hasNeedleBedClose; }
      }
      public global::google.protobuf.UInt32Value NeedleBedClose {
        get { return result.NeedleBedClose; }
        set { SetNeedleBedClose(value); }
      }
      /// <summary>
      /// Stores the wrapper by reference and marks the field present.
      /// </summary>
      public Builder SetNeedleBedClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNeedleBedClose = true;
        result.needleBedClose_ = value;
        return this;
      }
      /// <summary>
      /// Builder overload with the same effect as passing the built message to the other Set.
      /// </summary>
      public Builder SetNeedleBedClose(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNeedleBedClose = true;
        result.needleBedClose_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Incoming fields win over the stored message's fields in the merged copy.
      /// </summary>
      public TProtoMTWStatus.Builder MergeNeedleBedClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNeedleBedClose && result.needleBedClose_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.needleBedClose_ = global::google.protobuf.UInt32Value.CreateBuilder(result.needleBedClose_).MergeFrom(value).BuildPartial();
        } else {
          result.needleBedClose_ = value;
        }
        result.hasNeedleBedClose = true;
        return this;
      }
      /// <summary>
      /// Clears NeedleBedClose without affecting the other needle-bed members.
      /// </summary>
      public TProtoMTWStatus.Builder ClearNeedleBedClose() {
        PrepareBuilder();
        result.hasNeedleBedClose = false;
        result.needleBedClose_ = null;
        return this;
      }

      /// <summary>
      /// Presence of the FireLevel wrapper, read from its flag.
      /// </summary>
      public bool HasFireLevel {
        get { return result.hasFireLevel; }
      }
      public global::google.protobuf.UInt32Value FireLevel {
        get { return result.FireLevel; }
        set { SetFireLevel(value); }
      }
      /// <summary>
      /// The wrapper carries its own number; this method does not check or limit it.
      /// </summary>
      public Builder SetFireLevel(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireLevel = true;
        result.fireLevel_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message returned by the builder's Build.
      /// </summary>
      public Builder SetFireLevel(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireLevel = true;
        result.fireLevel_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule: copy-and-merge only over a present, non-default message.
      /// </summary>
      public TProtoMTWStatus.Builder MergeFireLevel(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireLevel && result.fireLevel_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.fireLevel_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireLevel_).MergeFrom(value).BuildPartial();
        } else {
          result.fireLevel_ = value;
        }
        result.hasFireLevel = true;
        return this;
      }
      /// <summary>
      /// Unsets FireLevel; HasFireLevel reads false afterwards.
      /// </summary>
      public TProtoMTWStatus.Builder ClearFireLevel() {
        PrepareBuilder();
        result.hasFireLevel = false;
        result.fireLevel_ = null;
        return this;
      }

      /// <summary>
      /// Presence of VolSuddenly, taken from its flag.
      /// </summary>
      public bool HasVolSuddenly {
        get { return result.hasVolSuddenly; }
      }
      public global::google.protobuf.UInt32Value VolSuddenly {
        get { return result.VolSuddenly; }
        set { SetVolSuddenly(value); }
      }
      /// <summary>
      /// Null is rejected by name before any state changes.
      /// </summary>
      public Builder SetVolSuddenly(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolSuddenly = true;
        result.volSuddenly_ = value;
        return this;
      }
      /// <summary>
      /// Builds and stores, marking the field present.
      /// </summary>
      public Builder SetVolSuddenly(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolSuddenly = true;
        result.volSuddenly_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// An unset field simply adopts the incoming wrapper.
      /// </summary>
      public TProtoMTWStatus.Builder MergeVolSuddenly(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolSuddenly && result.volSuddenly_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.volSuddenly_ = global::google.protobuf.UInt32Value.CreateBuilder(result.volSuddenly_).MergeFrom(value).BuildPartial();
        } else {
          result.volSuddenly_ = value;
        }
        result.hasVolSuddenly = true;
        return this;
      }
      /// <summary>
      /// Flag and reference reset together.
      /// </summary>
      public TProtoMTWStatus.Builder ClearVolSuddenly() {
        PrepareBuilder();
        result.hasVolSuddenly = false;
        result.volSuddenly_ = null;
        return this;
      }

      /// <summary>
      /// Single-cell and multi-cell temperature alarms are independent fields with separate flags.
      /// </summary>
      public bool HasSingleCellTempAlarm {
        get { return result.hasSingleCellTempAlarm; }
      }
      public global::google.protobuf.UInt32Value SingleCellTempAlarm {
        get { return result.SingleCellTempAlarm; }
        set { SetSingleCellTempAlarm(value); }
      }
      /// <summary>
      /// Replaces the single-cell alarm wrapper outright.
      /// </summary>
      public Builder SetSingleCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSingleCellTempAlarm = true;
        result.singleCellTempAlarm_ = value;
        return this;
      }
      /// <summary>
      /// Builder overload; the stored value is the message built at this call.
      /// </summary>
      public Builder SetSingleCellTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSingleCellTempAlarm = true;
        result.singleCellTempAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Present non-default alarm: merged copy replaces it; otherwise the incoming wrapper is
      /// stored.
      /// </summary>
      public TProtoMTWStatus.Builder MergeSingleCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSingleCellTempAlarm && result.singleCellTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.singleCellTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.singleCellTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.singleCellTempAlarm_ = value;
        }
        result.hasSingleCellTempAlarm = true;
        return this;
      }
      /// <summary>
      /// Unsets only the single-cell alarm; the multi-cell alarm is unaffected.
      /// </summary>
      public TProtoMTWStatus.Builder ClearSingleCellTempAlarm() {
        PrepareBuilder();
        result.hasSingleCellTempAlarm = false;
        result.singleCellTempAlarm_ = null;
        return this;
      }

      /// <summary>
      /// Presence of the multi-cell temperature alarm, read from its flag.
      /// </summary>
      public bool HasMultiCellTempAlarm {
        get { return result.hasMultiCellTempAlarm; }
      }
      public global::google.protobuf.UInt32Value MultiCellTempAlarm {
        get { return result.MultiCellTempAlarm; }
        set { SetMultiCellTempAlarm(value); }
      }
      /// <summary>
      /// Overwrites any earlier multi-cell alarm wrapper.
      /// </summary>
      public Builder SetMultiCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultiCellTempAlarm = true;
        result.multiCellTempAlarm_ = value;
        return this;
      }
      /// <summary>
      /// Stores the built message and marks the field present.
      /// </summary>
      public Builder SetMultiCellTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultiCellTempAlarm = true;
        result.multiCellTempAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same rule as every other Merge method here; the flag ends true on both
      /// branches.
      /// </summary>
      public TProtoMTWStatus.Builder MergeMultiCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultiCellTempAlarm && result.multiCellTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
          result.multiCellTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.multiCellTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.multiCellTempAlarm_ = value;
        }
        result.hasMultiCellTempAlarm = true;
        return this;
      }
    }
    #endregion

  }
  #endregion
  
}

#endregion Designer generated code
