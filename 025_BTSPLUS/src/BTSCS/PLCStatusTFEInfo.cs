/*
 * Holds a protocol buffer message of 41 optional numbers, each with its own presence flag,
 * together with a nested Builder that is the only way to fill one in. Data arrives through the
 * Builder's setters or through MergeFrom on a coded input stream. MergeFrom dispatches on the wire
 * tag, or on a binary search of the sorted name table when the reader supplies names, and writes
 * straight into the Builder's private copy. The Builder copies on write: it shares a read-only
 * instance until the first change, and then PrepareBuilder clones it, so a message returned by
 * BuildPartial is never altered later. Output runs the other way: WriteTo fixes the cached size,
 * then writes every present field in field-number order, followed by any unknown fields kept from
 * parsing. The static constructor must finish before any use, because the default instance and
 * both descriptor lookups depend on it.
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
  /// Message PLCStatusTFEInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusTFEInfo : pb::GeneratedMessage<PLCStatusTFEInfo, PLCStatusTFEInfo.Builder> {
    /// <summary>
    /// Shared empty message behind DefaultInstance. Every new Builder starts by pointing at it, and
    /// MergeFrom treats a reference to it as nothing to merge. It is never written to, because
    /// PrepareBuilder replaces it with a fresh instance before any setter or parse step touches a
    /// field.
    /// </summary>
    private static readonly PLCStatusTFEInfo defaultInstance;

    /// <summary>
    /// Field names sorted in ordinal string order, not field-number order. MergeFrom looks names up
    /// with Array.BinarySearch and StringComparer.Ordinal, so an entry out of order would make some
    /// names unfindable and send those fields to the unknown set. WriteTo picks names by fixed
    /// position in this array (ConnectStatus is entry 1, Auto entry 0), so inserting a name shifts
    /// every later index used there.
    /// </summary>
    private static readonly string[] _pLCStatusTFEInfoFieldNames;

    /// <summary>
    /// Parallel to the name array: entry i is the wire tag for name i, equal to field number times
    /// 8 with wire type 0 (varint) in the low three bits. For example, Auto is field 5, so its tag
    /// is 5 &lt;&lt; 3 = 40, and HighVaccummLower is field 38, giving 304. Each value must match a
    /// case label in MergeFrom's switch, or a name lookup would map to a tag the switch stores as
    /// unknown.
    /// </summary>
    private static readonly uint[] _pLCStatusTFEInfoFieldTags;

    /// <summary>
    /// Runs once, before the first static member access or instance creation, so the default
    /// instance and both tables exist before any Builder or parser can need them.
    /// </summary>
    static PLCStatusTFEInfo() {
      // MakeReadOnly hands back the same object, so the default instance is an ordinary instance
      // with every has-flag false and every value 0.
      defaultInstance = new PLCStatusTFEInfo().MakeReadOnly();
      _pLCStatusTFEInfoFieldNames = new string[] { "Auto", "ConnectStatus", "Door", "HighVaccummLower", "HighVaccummMiddle", "HighVaccummUpper", "LowVacuumLower", "LowVacuumMiddle", "LowVacuumUpper", "Pressure1Lower", "Pressure1Middle", "Pressure1Upper", "Pressure2Lower", "Pressure2Middle", "Pressure2Upper", "Pressure3Lower", "Pressure3Middle", "Pressure3Upper", "Pressure4Lower", "Pressure4Middle", "Pressure4Upper", "Smoke", "SmokeLower", "SmokeMiddle", "SmokeUpper", "StatusLower", "StatusMiddle", "StatusUpper", "TempAlarm", "Tray1Lower", "Tray1Middle", "Tray1Upper", "Tray2Lower", "Tray2Middle", "Tray2Upper", "Tray3Lower", "Tray3Middle", "Tray3Upper", "Tray4Lower", "Tray4Middle", "Tray4Upper",  };
      _pLCStatusTFEInfoFieldTags = new uint[] { 40, 8, 48, 304, 296, 288, 328, 320, 312, 248, 216, 184, 256, 224, 192, 264, 232, 200, 272, 240, 208, 56, 80, 72, 64, 32, 24, 16, 280, 152, 120, 88, 160, 128, 96, 168, 136, 104, 176, 144, 112,  };
      // The comparison's result is thrown away. Evaluating ProtocCmd.Descriptor is what matters,
      // because it runs ProtocCmd's static initialization before this class is used. Descriptor
      // and InternalFieldAccessors below both read static fields of ProtocCmd.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so the only instances are the one made in the static constructor and the ones
    /// PrepareBuilder makes. Nothing can mutate a message except through a Builder's private copy.
    /// </summary>
    private PLCStatusTFEInfo() { }

    public static PLCStatusTFEInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusTFEInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusTFEInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Read from a static field of ProtocCmd, so its value depends on ProtocCmd's static
    /// initialization having run, which the static constructor above forces.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusTFEInfo__Descriptor; }
    }

    /// <summary>
    /// Table that the generic GeneratedMessage base uses to reach fields by descriptor instead of
    /// by named property. Like Descriptor, it comes from ProtocCmd's static state.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusTFEInfo, PLCStatusTFEInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusTFEInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers are part of the wire format. Field 1 gives tag 8, which is case 8 in MergeFrom
    /// and entry 1 of the tag table. Renumbering a field makes data written earlier decode into the
    /// wrong property or into the unknown set.
    /// </summary>
    public const int ConnectStatusFieldNumber = 1;

    /// <summary>
    /// Kept apart from the value because 0 is both the default and a legal reading. WriteTo,
    /// CalcSerializedSize and the typed MergeFrom test this flag, not the value, so an explicit 0
    /// is still written and merged. The Builder and the parser set it directly, since a nested
    /// class can reach private members.
    /// </summary>
    private bool hasConnectStatus;

    /// <summary>
    /// Passed by ref in MergeFrom so the stream decodes the varint straight into it. It stays 0
    /// when the field never arrives.
    /// </summary>
    private int connectStatus_ = 0;

    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }

    /// <summary>
    /// Returns 0 when HasConnectStatus is false, so a caller that must tell a missing reading from
    /// a zero one has to check the flag first.
    /// </summary>
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    /// <summary>
    /// Sorted by name, StatusUpper sits at index 27 of the name table even though it is field 2.
    /// The same split between field order and name order applies to every field below.
    /// </summary>
    public const int StatusUpperFieldNumber = 2;

    private bool hasStatusUpper;

    private int statusUpper_ = 0;

    public bool HasStatusUpper {
      get { return hasStatusUpper; }
    }

    public int StatusUpper {
      get { return statusUpper_; }
    }

    public const int StatusMiddleFieldNumber = 3;

    private bool hasStatusMiddle;

    private int statusMiddle_ = 0;

    public bool HasStatusMiddle {
      get { return hasStatusMiddle; }
    }

    public int StatusMiddle {
      get { return statusMiddle_; }
    }

    public const int StatusLowerFieldNumber = 4;

    private bool hasStatusLower;

    private int statusLower_ = 0;

    public bool HasStatusLower {
      get { return hasStatusLower; }
    }

    public int StatusLower {
      get { return statusLower_; }
    }

    public const int AutoFieldNumber = 5;

    private bool hasAuto;

    private int auto_ = 0;

    public bool HasAuto {
      get { return hasAuto; }
    }

    public int Auto {
      get { return auto_; }
    }

    /// <summary>
    /// Field 6 maps to tag 48 and name index 2. MergeFrom turns a name-keyed "Door" into tag 48
    /// through those two tables.
    /// </summary>
    public const int DoorFieldNumber = 6;

    private bool hasDoor;

    private int door_ = 0;

    public bool HasDoor {
      get { return hasDoor; }
    }

    public int Door {
      get { return door_; }
    }

    public const int SmokeFieldNumber = 7;

    private bool hasSmoke;

    private int smoke_ = 0;

    public bool HasSmoke {
      get { return hasSmoke; }
    }

    public int Smoke {
      get { return smoke_; }
    }

    public const int SmokeUpperFieldNumber = 8;

    private bool hasSmokeUpper;

    private int smokeUpper_ = 0;

    public bool HasSmokeUpper {
      get { return hasSmokeUpper; }
    }

    public int SmokeUpper {
      get { return smokeUpper_; }
    }

    public const int SmokeMiddleFieldNumber = 9;

    private bool hasSmokeMiddle;

    private int smokeMiddle_ = 0;

    public bool HasSmokeMiddle {
      get { return hasSmokeMiddle; }
    }

    public int SmokeMiddle {
      get { return smokeMiddle_; }
    }

    public const int SmokeLowerFieldNumber = 10;

    private bool hasSmokeLower;

    private int smokeLower_ = 0;

    public bool HasSmokeLower {
      get { return hasSmokeLower; }
    }

    public int SmokeLower {
      get { return smokeLower_; }
    }

    public const int Tray1UpperFieldNumber = 11;

    private bool hasTray1Upper;

    private int tray1Upper_ = 0;

    public bool HasTray1Upper {
      get { return hasTray1Upper; }
    }

    public int Tray1Upper {
      get { return tray1Upper_; }
    }

    public const int Tray2UpperFieldNumber = 12;

    private bool hasTray2Upper;

    private int tray2Upper_ = 0;

    public bool HasTray2Upper {
      get { return hasTray2Upper; }
    }

    public int Tray2Upper {
      get { return tray2Upper_; }
    }

    public const int Tray3UpperFieldNumber = 13;

    private bool hasTray3Upper;

    private int tray3Upper_ = 0;

    public bool HasTray3Upper {
      get { return hasTray3Upper; }
    }

    public int Tray3Upper {
      get { return tray3Upper_; }
    }

    public const int Tray4UpperFieldNumber = 14;

    private bool hasTray4Upper;

    private int tray4Upper_ = 0;

    public bool HasTray4Upper {
      get { return hasTray4Upper; }
    }

    public int Tray4Upper {
      get { return tray4Upper_; }
    }

    /// <summary>
    /// Field 15 is the last whose tag, 15 &lt;&lt; 3 = 120, fits in one varint byte. Every field
    /// from here on needs two tag bytes on the wire.
    /// </summary>
    public const int Tray1MiddleFieldNumber = 15;

    private bool hasTray1Middle;

    private int tray1Middle_ = 0;

    public bool HasTray1Middle {
      get { return hasTray1Middle; }
    }

    public int Tray1Middle {
      get { return tray1Middle_; }
    }

    /// <summary>
    /// Field 16 is the first field whose tag (16 &lt;&lt; 3 = 128) takes two varint bytes. Each
    /// present field from here on costs one byte more for its tag than fields 1 to 15.
    /// </summary>
    public const int Tray2MiddleFieldNumber = 16;

    private bool hasTray2Middle;

    private int tray2Middle_ = 0;

    public bool HasTray2Middle {
      get { return hasTray2Middle; }
    }

    public int Tray2Middle {
      get { return tray2Middle_; }
    }

    public const int Tray3MiddleFieldNumber = 17;

    private bool hasTray3Middle;

    private int tray3Middle_ = 0;

    public bool HasTray3Middle {
      get { return hasTray3Middle; }
    }

    public int Tray3Middle {
      get { return tray3Middle_; }
    }

    public const int Tray4MiddleFieldNumber = 18;

    private bool hasTray4Middle;

    private int tray4Middle_ = 0;

    public bool HasTray4Middle {
      get { return hasTray4Middle; }
    }

    public int Tray4Middle {
      get { return tray4Middle_; }
    }

    public const int Tray1LowerFieldNumber = 19;

    private bool hasTray1Lower;

    private int tray1Lower_ = 0;

    public bool HasTray1Lower {
      get { return hasTray1Lower; }
    }

    public int Tray1Lower {
      get { return tray1Lower_; }
    }

    public const int Tray2LowerFieldNumber = 20;

    private bool hasTray2Lower;

    private int tray2Lower_ = 0;

    public bool HasTray2Lower {
      get { return hasTray2Lower; }
    }

    public int Tray2Lower {
      get { return tray2Lower_; }
    }

    public const int Tray3LowerFieldNumber = 21;

    private bool hasTray3Lower;

    private int tray3Lower_ = 0;

    public bool HasTray3Lower {
      get { return hasTray3Lower; }
    }

    public int Tray3Lower {
      get { return tray3Lower_; }
    }

    public const int Tray4LowerFieldNumber = 22;

    private bool hasTray4Lower;

    private int tray4Lower_ = 0;

    public bool HasTray4Lower {
      get { return hasTray4Lower; }
    }

    public int Tray4Lower {
      get { return tray4Lower_; }
    }

    public const int Pressure1UpperFieldNumber = 23;

    private bool hasPressure1Upper;

    private int pressure1Upper_ = 0;

    public bool HasPressure1Upper {
      get { return hasPressure1Upper; }
    }

    public int Pressure1Upper {
      get { return pressure1Upper_; }
    }

    public const int Pressure2UpperFieldNumber = 24;

    private bool hasPressure2Upper;

    private int pressure2Upper_ = 0;

    public bool HasPressure2Upper {
      get { return hasPressure2Upper; }
    }

    public int Pressure2Upper {
      get { return pressure2Upper_; }
    }

    public const int Pressure3UpperFieldNumber = 25;

    private bool hasPressure3Upper;

    private int pressure3Upper_ = 0;

    public bool HasPressure3Upper {
      get { return hasPressure3Upper; }
    }

    public int Pressure3Upper {
      get { return pressure3Upper_; }
    }

    public const int Pressure4UpperFieldNumber = 26;

    private bool hasPressure4Upper;

    private int pressure4Upper_ = 0;

    public bool HasPressure4Upper {
      get { return hasPressure4Upper; }
    }

    public int Pressure4Upper {
      get { return pressure4Upper_; }
    }

    public const int Pressure1MiddleFieldNumber = 27;

    private bool hasPressure1Middle;

    private int pressure1Middle_ = 0;

    public bool HasPressure1Middle {
      get { return hasPressure1Middle; }
    }

    public int Pressure1Middle {
      get { return pressure1Middle_; }
    }

    public const int Pressure2MiddleFieldNumber = 28;

    private bool hasPressure2Middle;

    private int pressure2Middle_ = 0;

    public bool HasPressure2Middle {
      get { return hasPressure2Middle; }
    }

    public int Pressure2Middle {
      get { return pressure2Middle_; }
    }

    public const int Pressure3MiddleFieldNumber = 29;

    private bool hasPressure3Middle;

    private int pressure3Middle_ = 0;

    public bool HasPressure3Middle {
      get { return hasPressure3Middle; }
    }

    public int Pressure3Middle {
      get { return pressure3Middle_; }
    }

    public const int Pressure4MiddleFieldNumber = 30;

    private bool hasPressure4Middle;

    private int pressure4Middle_ = 0;

    public bool HasPressure4Middle {
      get { return hasPressure4Middle; }
    }

    public int Pressure4Middle {
      get { return pressure4Middle_; }
    }

    public const int Pressure1LowerFieldNumber = 31;

    private bool hasPressure1Lower;

    private int pressure1Lower_ = 0;

    public bool HasPressure1Lower {
      get { return hasPressure1Lower; }
    }

    public int Pressure1Lower {
      get { return pressure1Lower_; }
    }

    public const int Pressure2LowerFieldNumber = 32;

    private bool hasPressure2Lower;

    private int pressure2Lower_ = 0;

    public bool HasPressure2Lower {
      get { return hasPressure2Lower; }
    }

    public int Pressure2Lower {
      get { return pressure2Lower_; }
    }

    public const int Pressure3LowerFieldNumber = 33;

    private bool hasPressure3Lower;

    private int pressure3Lower_ = 0;

    public bool HasPressure3Lower {
      get { return hasPressure3Lower; }
    }

    public int Pressure3Lower {
      get { return pressure3Lower_; }
    }

    public const int Pressure4LowerFieldNumber = 34;

    private bool hasPressure4Lower;

    private int pressure4Lower_ = 0;

    public bool HasPressure4Lower {
      get { return hasPressure4Lower; }
    }

    public int Pressure4Lower {
      get { return pressure4Lower_; }
    }

    /// <summary>
    /// Field 35 is the only unsigned field. It is written with WriteUInt32 and read with
    /// ReadUInt32, so values above int.MaxValue survive a round trip, and its value never takes
    /// more than five bytes.
    /// </summary>
    public const int TempAlarmFieldNumber = 35;

    private bool hasTempAlarm;

    /// <summary>
    /// Declared uint, unlike every other value field. Code copying values between fields must not
    /// assume all of them are int.
    /// </summary>
    private uint tempAlarm_ = 0;

    public bool HasTempAlarm {
      get { return hasTempAlarm; }
    }

    public uint TempAlarm {
      get { return tempAlarm_; }
    }

    /// <summary>
    /// Fields 36 to 38 sit in the name table in reverse order (HighVaccummLower at index 3,
    /// HighVaccummMiddle at 4, HighVaccummUpper at 5), because the table is sorted by name. WriteTo
    /// relies on those exact indexes.
    /// </summary>
    public const int HighVaccummUpperFieldNumber = 36;

    private bool hasHighVaccummUpper;

    private int highVaccummUpper_ = 0;

    public bool HasHighVaccummUpper {
      get { return hasHighVaccummUpper; }
    }

    public int HighVaccummUpper {
      get { return highVaccummUpper_; }
    }

    public const int HighVaccummMiddleFieldNumber = 37;

    private bool hasHighVaccummMiddle;

    private int highVaccummMiddle_ = 0;

    public bool HasHighVaccummMiddle {
      get { return hasHighVaccummMiddle; }
    }

    public int HighVaccummMiddle {
      get { return highVaccummMiddle_; }
    }

    public const int HighVaccummLowerFieldNumber = 38;

    private bool hasHighVaccummLower;

    private int highVaccummLower_ = 0;

    public bool HasHighVaccummLower {
      get { return hasHighVaccummLower; }
    }

    public int HighVaccummLower {
      get { return highVaccummLower_; }
    }

    public const int LowVacuumUpperFieldNumber = 39;

    private bool hasLowVacuumUpper;

    private int lowVacuumUpper_ = 0;

    public bool HasLowVacuumUpper {
      get { return hasLowVacuumUpper; }
    }

    public int LowVacuumUpper {
      get { return lowVacuumUpper_; }
    }

    public const int LowVacuumMiddleFieldNumber = 40;

    private bool hasLowVacuumMiddle;

    private int lowVacuumMiddle_ = 0;

    public bool HasLowVacuumMiddle {
      get { return hasLowVacuumMiddle; }
    }

    public int LowVacuumMiddle {
      get { return lowVacuumMiddle_; }
    }

    /// <summary>
    /// Highest field number. Its tag, 41 &lt;&lt; 3 = 328, is the largest case label in MergeFrom
    /// and the last entry WriteTo emits before the unknown fields.
    /// </summary>
    public const int LowVacuumLowerFieldNumber = 41;

    private bool hasLowVacuumLower;

    private int lowVacuumLower_ = 0;

    public bool HasLowVacuumLower {
      get { return hasLowVacuumLower; }
    }

    public int LowVacuumLower {
      get { return lowVacuumLower_; }
    }

    /// <summary>
    /// Always true because every field is optional and none is a nested message. A message holding
    /// any subset of fields, even none, passes the initialization check, so parsing never fails
    /// merely because fields are missing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only fields whose has-flag is set, in ascending field number. Each call passes the
    /// field number, the field's name taken from the sorted table, and the value, so the same
    /// method serves binary output and output keyed by names. A message with no flags set and no
    /// unknown fields writes nothing at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is ignored. The call only fills memoizedSerializedSize, so a later
      // SerializedSize read returns the cached sum without walking the fields again.
      CalcSerializedSize();
      string[] field_names = _pLCStatusTFEInfoFieldNames;
      if (hasConnectStatus) {
        // The name index comes from the sorted table, not the field number: index 1 holds
        // "ConnectStatus". If the name table changes, every index in this method must be checked
        // again.
        output.WriteInt32(1, field_names[1], ConnectStatus);
      }
      if (hasStatusUpper) {
        output.WriteInt32(2, field_names[27], StatusUpper);
      }
      if (hasStatusMiddle) {
        output.WriteInt32(3, field_names[26], StatusMiddle);
      }
      if (hasStatusLower) {
        output.WriteInt32(4, field_names[25], StatusLower);
      }
      if (hasAuto) {
        output.WriteInt32(5, field_names[0], Auto);
      }
      if (hasDoor) {
        output.WriteInt32(6, field_names[2], Door);
      }
      if (hasSmoke) {
        output.WriteInt32(7, field_names[21], Smoke);
      }
      if (hasSmokeUpper) {
        output.WriteInt32(8, field_names[24], SmokeUpper);
      }
      if (hasSmokeMiddle) {
        output.WriteInt32(9, field_names[23], SmokeMiddle);
      }
      if (hasSmokeLower) {
        output.WriteInt32(10, field_names[22], SmokeLower);
      }
      if (hasTray1Upper) {
        output.WriteInt32(11, field_names[31], Tray1Upper);
      }
      if (hasTray2Upper) {
        output.WriteInt32(12, field_names[34], Tray2Upper);
      }
      if (hasTray3Upper) {
        output.WriteInt32(13, field_names[37], Tray3Upper);
      }
      if (hasTray4Upper) {
        output.WriteInt32(14, field_names[40], Tray4Upper);
      }
      if (hasTray1Middle) {
        output.WriteInt32(15, field_names[30], Tray1Middle);
      }
      if (hasTray2Middle) {
        output.WriteInt32(16, field_names[33], Tray2Middle);
      }
      if (hasTray3Middle) {
        output.WriteInt32(17, field_names[36], Tray3Middle);
      }
      if (hasTray4Middle) {
        output.WriteInt32(18, field_names[39], Tray4Middle);
      }
      if (hasTray1Lower) {
        output.WriteInt32(19, field_names[29], Tray1Lower);
      }
      if (hasTray2Lower) {
        output.WriteInt32(20, field_names[32], Tray2Lower);
      }
      if (hasTray3Lower) {
        output.WriteInt32(21, field_names[35], Tray3Lower);
      }
      if (hasTray4Lower) {
        output.WriteInt32(22, field_names[38], Tray4Lower);
      }
      if (hasPressure1Upper) {
        // Pressure1Upper is field 23 but name index 11, because "Pressure1Upper" sorts after
        // "Pressure1Middle" (10) and "Pressure1Lower" (9).
        output.WriteInt32(23, field_names[11], Pressure1Upper);
      }
      if (hasPressure2Upper) {
        output.WriteInt32(24, field_names[14], Pressure2Upper);
      }
      if (hasPressure3Upper) {
        output.WriteInt32(25, field_names[17], Pressure3Upper);
      }
      if (hasPressure4Upper) {
        output.WriteInt32(26, field_names[20], Pressure4Upper);
      }
      if (hasPressure1Middle) {
        output.WriteInt32(27, field_names[10], Pressure1Middle);
      }
      if (hasPressure2Middle) {
        output.WriteInt32(28, field_names[13], Pressure2Middle);
      }
      if (hasPressure3Middle) {
        output.WriteInt32(29, field_names[16], Pressure3Middle);
      }
      if (hasPressure4Middle) {
        output.WriteInt32(30, field_names[19], Pressure4Middle);
      }
      if (hasPressure1Lower) {
        output.WriteInt32(31, field_names[9], Pressure1Lower);
      }
      if (hasPressure2Lower) {
        output.WriteInt32(32, field_names[12], Pressure2Lower);
      }
      if (hasPressure3Lower) {
        output.WriteInt32(33, field_names[15], Pressure3Lower);
      }
      if (hasPressure4Lower) {
        output.WriteInt32(34, field_names[18], Pressure4Lower);
      }
      if (hasTempAlarm) {
        // The only unsigned write. Name index 28 places "TempAlarm" between "StatusUpper" (27) and
        // "Tray1Lower" (29) in ordinal order.
        output.WriteUInt32(35, field_names[28], TempAlarm);
      }
      if (hasHighVaccummUpper) {
        output.WriteInt32(36, field_names[5], HighVaccummUpper);
      }
      if (hasHighVaccummMiddle) {
        output.WriteInt32(37, field_names[4], HighVaccummMiddle);
      }
      if (hasHighVaccummLower) {
        output.WriteInt32(38, field_names[3], HighVaccummLower);
      }
      if (hasLowVacuumUpper) {
        output.WriteInt32(39, field_names[8], LowVacuumUpper);
      }
      if (hasLowVacuumMiddle) {
        output.WriteInt32(40, field_names[7], LowVacuumMiddle);
      }
      if (hasLowVacuumLower) {
        output.WriteInt32(41, field_names[6], LowVacuumLower);
      }
      // Unknown fields collected while parsing are written after all known fields, so data with
      // field numbers this message does not define passes through a parse-and-write cycle
      // unchanged.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed, and a real size is never negative, so the marker
    /// cannot clash. CalcSerializedSize stores its sum here and returns it on later calls without
    /// recomputing.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        // Returns the cached size when present and otherwise computes it once; both paths give the
        // same number for a message whose fields no longer change.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the tag size plus the value size of every present field, then adds the unknown fields.
    /// For example, ConnectStatus = 1 costs 1 tag byte + 1 value byte = 2. Tray2Middle = 300 costs
    /// 2 tag bytes (tag 128) + 2 value bytes = 4, for a total of 6 with no unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasConnectStatus) {
        // A negative int32, such as -1, is sign-extended to 64 bits for the varint, so it takes 10
        // value bytes plus the tag. Negative readings therefore make a message much larger than
        // small positive ones.
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      if (hasStatusUpper) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, StatusUpper);
      }
      if (hasStatusMiddle) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, StatusMiddle);
      }
      if (hasStatusLower) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, StatusLower);
      }
      if (hasAuto) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Auto);
      }
      if (hasDoor) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Door);
      }
      if (hasSmoke) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Smoke);
      }
      if (hasSmokeUpper) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, SmokeUpper);
      }
      if (hasSmokeMiddle) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, SmokeMiddle);
      }
      if (hasSmokeLower) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, SmokeLower);
      }
      if (hasTray1Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, Tray1Upper);
      }
      if (hasTray2Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, Tray2Upper);
      }
      if (hasTray3Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, Tray3Upper);
      }
      if (hasTray4Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(14, Tray4Upper);
      }
      if (hasTray1Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, Tray1Middle);
      }
      if (hasTray2Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, Tray2Middle);
      }
      if (hasTray3Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(17, Tray3Middle);
      }
      if (hasTray4Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, Tray4Middle);
      }
      if (hasTray1Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(19, Tray1Lower);
      }
      if (hasTray2Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, Tray2Lower);
      }
      if (hasTray3Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, Tray3Lower);
      }
      if (hasTray4Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, Tray4Lower);
      }
      if (hasPressure1Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(23, Pressure1Upper);
      }
      if (hasPressure2Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(24, Pressure2Upper);
      }
      if (hasPressure3Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(25, Pressure3Upper);
      }
      if (hasPressure4Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(26, Pressure4Upper);
      }
      if (hasPressure1Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(27, Pressure1Middle);
      }
      if (hasPressure2Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(28, Pressure2Middle);
      }
      if (hasPressure3Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(29, Pressure3Middle);
      }
      if (hasPressure4Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(30, Pressure4Middle);
      }
      if (hasPressure1Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(31, Pressure1Lower);
      }
      if (hasPressure2Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(32, Pressure2Lower);
      }
      if (hasPressure3Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(33, Pressure3Lower);
      }
      if (hasPressure4Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(34, Pressure4Lower);
      }
      if (hasTempAlarm) {
        // ComputeUInt32Size never sign-extends. uint.MaxValue costs 5 value bytes plus 2 tag bytes
        // for tag 280, or 7 in total.
        size += pb::CodedOutputStream.ComputeUInt32Size(35, TempAlarm);
      }
      if (hasHighVaccummUpper) {
        size += pb::CodedOutputStream.ComputeInt32Size(36, HighVaccummUpper);
      }
      if (hasHighVaccummMiddle) {
        size += pb::CodedOutputStream.ComputeInt32Size(37, HighVaccummMiddle);
      }
      if (hasHighVaccummLower) {
        size += pb::CodedOutputStream.ComputeInt32Size(38, HighVaccummLower);
      }
      if (hasLowVacuumUpper) {
        size += pb::CodedOutputStream.ComputeInt32Size(39, LowVacuumUpper);
      }
      if (hasLowVacuumMiddle) {
        size += pb::CodedOutputStream.ComputeInt32Size(40, LowVacuumMiddle);
      }
      if (hasLowVacuumLower) {
        size += pb::CodedOutputStream.ComputeInt32Size(41, LowVacuumLower);
      }
      // Unknown fields count toward the size because WriteTo emits them. Leaving them out would
      // make the cached size smaller than the bytes actually written.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the whole input into it, and
    /// finishes with BuildParsed. They differ only in the input type and in whether an extension
    /// registry is passed. Malformed input surfaces as an exception from the reader, such as the
    /// invalid-tag case in MergeFrom.
    /// </summary>
    public static PLCStatusTFEInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusTFEInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The whole array is treated as one message. Trailing bytes that form valid fields are merged,
    /// with later occurrences of a field overwriting earlier ones.
    /// </summary>
    public static PLCStatusTFEInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusTFEInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads until the stream ends and expects no length prefix, so it cannot pick one message out
    /// of a stream that carries several. ParseDelimitedFrom is the variant for that.
    /// </summary>
    public static PLCStatusTFEInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusTFEInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Stops at the end of input or at an end-group tag, following the loop in the Builder's stream
    /// MergeFrom.
    /// </summary>
    public static PLCStatusTFEInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusTFEInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes. Messages written one after
    /// another with a length prefix can therefore be read back one per call from the same stream.
    /// </summary>
    public static PLCStatusTFEInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCStatusTFEInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// All fields are scalars, so there is nothing to freeze and the instance is returned as is.
    /// Immutability comes instead from the Builder's resultIsReadOnly flag, which forces a copy
    /// before any change.
    /// </summary>
    private PLCStatusTFEInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder by itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCStatusTFEInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusTFEInfo, PLCStatusTFEInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing DefaultInstance. Marking it read-only makes the first setter copy it
      /// instead of writing into the shared default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message under the same copy-on-write rule, so the prototype is never
      /// changed through this Builder.
      /// </summary>
      internal Builder(PLCStatusTFEInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be reachable outside this Builder: the default instance, a
      /// prototype, or a message already returned by BuildPartial. False only for a private copy
      /// this Builder made in PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private PLCStatusTFEInfo result;

      /// <summary>
      /// Makes sure result is a private, writable copy; every mutating member calls it first.
      /// Example: new Builder().SetDoor(1) finds result is the read-only DefaultInstance, allocates
      /// a fresh instance, merges the default (which returns at once), and only then sets door_.
      /// </summary>
      private PLCStatusTFEInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusTFEInfo original = result;
          result = new PLCStatusTFEInfo();
          // Cleared before the merge on purpose. MergeFrom and the setters it calls each invoke
          // PrepareBuilder again, and with the flag already false those calls fall through instead
          // of copying again or recursing.
          resultIsReadOnly = false;
          // Copies the original's present fields and unknown fields into the new instance through
          // the normal setters, so the private copy starts equal to what was shared.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so any code that gets the message this way receives the
      /// private copy, never a shared instance.
      /// </summary>
      protected override PLCStatusTFEInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the private copy, including any unknown fields, and shares DefaultInstance again.
      /// Nothing is allocated until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because neither will write into it. A
      /// private copy must be duplicated through MergeFrom, so later changes to one builder do not
      /// show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCStatusTFEInfo.Descriptor; }
      }

      public override PLCStatusTFEInfo DefaultInstanceForType {
        get { return PLCStatusTFEInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so a later setter on this Builder makes a
      /// fresh copy and the returned message never changes. Two calls with no change in between
      /// return the same instance.
      /// </summary>
      public override PLCStatusTFEInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the typed path below. Any other message type is handed
      /// to the base implementation, which works from descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatusTFEInfo) {
          return MergeFrom((PLCStatusTFEInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields present in other, overwriting this builder's values for those and
      /// leaving the rest. For example, if this builder has Door = 1 and other has only Smoke = 2,
      /// the result has both. A present 0 in other still overwrites a nonzero value here.
      /// </summary>
      public override Builder MergeFrom(PLCStatusTFEInfo other) {
        // A reference check, not a value comparison: the shared empty instance has nothing to
        // copy, so the builder is returned untouched and no private copy is made. An equal but
        // separate empty message takes the full path below.
        if (other == PLCStatusTFEInfo.DefaultInstance) return this;
        // Ensures result is writable before any setter runs. The setters would also do this, but
        // calling it once here covers other having only unknown fields.
        PrepareBuilder();
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.HasStatusUpper) {
          StatusUpper = other.StatusUpper;
        }
        if (other.HasStatusMiddle) {
          StatusMiddle = other.StatusMiddle;
        }
        if (other.HasStatusLower) {
          StatusLower = other.StatusLower;
        }
        if (other.HasAuto) {
          Auto = other.Auto;
        }
        if (other.HasDoor) {
          Door = other.Door;
        }
        if (other.HasSmoke) {
          Smoke = other.Smoke;
        }
        if (other.HasSmokeUpper) {
          SmokeUpper = other.SmokeUpper;
        }
        if (other.HasSmokeMiddle) {
          SmokeMiddle = other.SmokeMiddle;
        }
        if (other.HasSmokeLower) {
          SmokeLower = other.SmokeLower;
        }
        if (other.HasTray1Upper) {
          Tray1Upper = other.Tray1Upper;
        }
        if (other.HasTray2Upper) {
          Tray2Upper = other.Tray2Upper;
        }
        if (other.HasTray3Upper) {
          Tray3Upper = other.Tray3Upper;
        }
        if (other.HasTray4Upper) {
          Tray4Upper = other.Tray4Upper;
        }
        if (other.HasTray1Middle) {
          Tray1Middle = other.Tray1Middle;
        }
        if (other.HasTray2Middle) {
          Tray2Middle = other.Tray2Middle;
        }
        if (other.HasTray3Middle) {
          Tray3Middle = other.Tray3Middle;
        }
        if (other.HasTray4Middle) {
          Tray4Middle = other.Tray4Middle;
        }
        if (other.HasTray1Lower) {
          Tray1Lower = other.Tray1Lower;
        }
        if (other.HasTray2Lower) {
          Tray2Lower = other.Tray2Lower;
        }
        if (other.HasTray3Lower) {
          Tray3Lower = other.Tray3Lower;
        }
        if (other.HasTray4Lower) {
          Tray4Lower = other.Tray4Lower;
        }
        if (other.HasPressure1Upper) {
          Pressure1Upper = other.Pressure1Upper;
        }
        if (other.HasPressure2Upper) {
          Pressure2Upper = other.Pressure2Upper;
        }
        if (other.HasPressure3Upper) {
          Pressure3Upper = other.Pressure3Upper;
        }
        if (other.HasPressure4Upper) {
          Pressure4Upper = other.Pressure4Upper;
        }
        if (other.HasPressure1Middle) {
          Pressure1Middle = other.Pressure1Middle;
        }
        if (other.HasPressure2Middle) {
          Pressure2Middle = other.Pressure2Middle;
        }
        if (other.HasPressure3Middle) {
          Pressure3Middle = other.Pressure3Middle;
        }
        if (other.HasPressure4Middle) {
          Pressure4Middle = other.Pressure4Middle;
        }
        if (other.HasPressure1Lower) {
          Pressure1Lower = other.Pressure1Lower;
        }
        if (other.HasPressure2Lower) {
          Pressure2Lower = other.Pressure2Lower;
        }
        if (other.HasPressure3Lower) {
          Pressure3Lower = other.Pressure3Lower;
        }
        if (other.HasPressure4Lower) {
          Pressure4Lower = other.Pressure4Lower;
        }
        if (other.HasTempAlarm) {
          TempAlarm = other.TempAlarm;
        }
        if (other.HasHighVaccummUpper) {
          HighVaccummUpper = other.HighVaccummUpper;
        }
        if (other.HasHighVaccummMiddle) {
          HighVaccummMiddle = other.HighVaccummMiddle;
        }
        if (other.HasHighVaccummLower) {
          HighVaccummLower = other.HighVaccummLower;
        }
        if (other.HasLowVacuumUpper) {
          LowVacuumUpper = other.LowVacuumUpper;
        }
        if (other.HasLowVacuumMiddle) {
          LowVacuumMiddle = other.LowVacuumMiddle;
        }
        if (other.HasLowVacuumLower) {
          LowVacuumLower = other.LowVacuumLower;
        }
        // Unknown fields from other are combined with this builder's own, so parsing then merging
        // keeps data the schema does not define.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag and value pairs until the input ends or an end-group tag appears. Known tags go
      /// straight into result's fields, and everything else goes into the unknown set so it can be
      /// written back out. When a field appears more than once, the last value wins, because each
      /// case overwrites.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Must run before the loop, because the cases below write into result's fields directly
        // rather than through setters. Without it they could write into a shared read-only
        // instance such as DefaultInstance.
        PrepareBuilder();
        // Created lazily and seeded with the existing unknown fields only when the first
        // unrecognized field arrives. It stays null for input with nothing unknown, so no extra
        // builder is allocated.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that keys fields by name reports tag 0 together with the name. The name is
          // mapped to the tag a binary reader would have produced, for example "Door" to index 2
          // to tag 48, and processing continues in the switch as if that tag had been read.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusTFEInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            // A negative result from BinarySearch means the name is not in the table. Such a field
            // is kept as unknown, and continue skips the switch because tag is still 0.
            if(field_ordinal >= 0)
              tag = _pLCStatusTFEInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not a valid field, so the input is rejected with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group. Collected
              // unknown fields are committed here, because the normal exit after the loop is
              // skipped.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with a different wire type, ends up
              // here. For example, tag 10 is field 1 with wire type 2; it matches no case, so it
              // is kept as unknown instead of being read into ConnectStatus.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32's bool result becomes the has-flag, and the value is decoded into the
              // private field through ref. Every case follows this pattern, with its tag taken
              // from the tag table.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            case 16: {
              result.hasStatusUpper = input.ReadInt32(ref result.statusUpper_);
              break;
            }
            case 24: {
              result.hasStatusMiddle = input.ReadInt32(ref result.statusMiddle_);
              break;
            }
            case 32: {
              result.hasStatusLower = input.ReadInt32(ref result.statusLower_);
              break;
            }
            case 40: {
              result.hasAuto = input.ReadInt32(ref result.auto_);
              break;
            }
            case 48: {
              result.hasDoor = input.ReadInt32(ref result.door_);
              break;
            }
            case 56: {
              result.hasSmoke = input.ReadInt32(ref result.smoke_);
              break;
            }
            case 64: {
              result.hasSmokeUpper = input.ReadInt32(ref result.smokeUpper_);
              break;
            }
            case 72: {
              result.hasSmokeMiddle = input.ReadInt32(ref result.smokeMiddle_);
              break;
            }
            case 80: {
              result.hasSmokeLower = input.ReadInt32(ref result.smokeLower_);
              break;
            }
            case 88: {
              result.hasTray1Upper = input.ReadInt32(ref result.tray1Upper_);
              break;
            }
            case 96: {
              result.hasTray2Upper = input.ReadInt32(ref result.tray2Upper_);
              break;
            }
            case 104: {
              result.hasTray3Upper = input.ReadInt32(ref result.tray3Upper_);
              break;
            }
            case 112: {
              result.hasTray4Upper = input.ReadInt32(ref result.tray4Upper_);
              break;
            }
            case 120: {
              result.hasTray1Middle = input.ReadInt32(ref result.tray1Middle_);
              break;
            }
            case 128: {
              result.hasTray2Middle = input.ReadInt32(ref result.tray2Middle_);
              break;
            }
            case 136: {
              result.hasTray3Middle = input.ReadInt32(ref result.tray3Middle_);
              break;
            }
            case 144: {
              result.hasTray4Middle = input.ReadInt32(ref result.tray4Middle_);
              break;
            }
            case 152: {
              result.hasTray1Lower = input.ReadInt32(ref result.tray1Lower_);
              break;
            }
            case 160: {
              result.hasTray2Lower = input.ReadInt32(ref result.tray2Lower_);
              break;
            }
            case 168: {
              result.hasTray3Lower = input.ReadInt32(ref result.tray3Lower_);
              break;
            }
            case 176: {
              result.hasTray4Lower = input.ReadInt32(ref result.tray4Lower_);
              break;
            }
            case 184: {
              result.hasPressure1Upper = input.ReadInt32(ref result.pressure1Upper_);
              break;
            }
            case 192: {
              result.hasPressure2Upper = input.ReadInt32(ref result.pressure2Upper_);
              break;
            }
            case 200: {
              result.hasPressure3Upper = input.ReadInt32(ref result.pressure3Upper_);
              break;
            }
            case 208: {
              result.hasPressure4Upper = input.ReadInt32(ref result.pressure4Upper_);
              break;
            }
            case 216: {
              result.hasPressure1Middle = input.ReadInt32(ref result.pressure1Middle_);
              break;
            }
            case 224: {
              result.hasPressure2Middle = input.ReadInt32(ref result.pressure2Middle_);
              break;
            }
            case 232: {
              result.hasPressure3Middle = input.ReadInt32(ref result.pressure3Middle_);
              break;
            }
            case 240: {
              result.hasPressure4Middle = input.ReadInt32(ref result.pressure4Middle_);
              break;
            }
            case 248: {
              result.hasPressure1Lower = input.ReadInt32(ref result.pressure1Lower_);
              break;
            }
            case 256: {
              result.hasPressure2Lower = input.ReadInt32(ref result.pressure2Lower_);
              break;
            }
            case 264: {
              result.hasPressure3Lower = input.ReadInt32(ref result.pressure3Lower_);
              break;
            }
            case 272: {
              result.hasPressure4Lower = input.ReadInt32(ref result.pressure4Lower_);
              break;
            }
            case 280: {
              // The only unsigned read, matching the uint field and the WriteUInt32 call in
              // WriteTo. Reading it as int32 would misread values above int.MaxValue.
              result.hasTempAlarm = input.ReadUInt32(ref result.tempAlarm_);
              break;
            }
            case 288: {
              result.hasHighVaccummUpper = input.ReadInt32(ref result.highVaccummUpper_);
              break;
            }
            case 296: {
              result.hasHighVaccummMiddle = input.ReadInt32(ref result.highVaccummMiddle_);
              break;
            }
            case 304: {
              result.hasHighVaccummLower = input.ReadInt32(ref result.highVaccummLower_);
              break;
            }
            case 312: {
              result.hasLowVacuumUpper = input.ReadInt32(ref result.lowVacuumUpper_);
              break;
            }
            case 320: {
              result.hasLowVacuumMiddle = input.ReadInt32(ref result.lowVacuumMiddle_);
              break;
            }
            case 328: {
              // Last known tag (field 41). Tags between or beyond the cases fall to the default
              // branch and are kept as unknown.
              result.hasLowVacuumLower = input.ReadInt32(ref result.lowVacuumLower_);
              break;
            }
          }
        }

        // Replaces the builder's unknown set with the collected one. Nothing earlier is lost,
        // because the collector was seeded from the existing set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder-side getters read result without calling PrepareBuilder, so reading a value never
      /// forces a copy.
      /// </summary>
      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }

      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }

      /// <summary>
      /// Marks the field present and stores the value, returning this for chaining. For example,
      /// CreateBuilder().SetConnectStatus(1).SetDoor(0) yields a message where both
      /// HasConnectStatus and HasDoor are true, so the zero Door is still written.
      /// </summary>
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }

      /// <summary>
      /// Returns the field to absent. Unlike setting 0, which stays present, a cleared field is
      /// left out by WriteTo and skipped by the typed MergeFrom.
      /// </summary>
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      public bool HasStatusUpper {
        get { return result.hasStatusUpper; }
      }

      public int StatusUpper {
        get { return result.StatusUpper; }
        set { SetStatusUpper(value); }
      }

      public Builder SetStatusUpper(int value) {
        PrepareBuilder();
        result.hasStatusUpper = true;
        result.statusUpper_ = value;
        return this;
      }

      public Builder ClearStatusUpper() {
        PrepareBuilder();
        result.hasStatusUpper = false;
        result.statusUpper_ = 0;
        return this;
      }

      public bool HasStatusMiddle {
        get { return result.hasStatusMiddle; }
      }

      public int StatusMiddle {
        get { return result.StatusMiddle; }
        set { SetStatusMiddle(value); }
      }

      public Builder SetStatusMiddle(int value) {
        PrepareBuilder();
        result.hasStatusMiddle = true;
        result.statusMiddle_ = value;
        return this;
      }

      public Builder ClearStatusMiddle() {
        PrepareBuilder();
        result.hasStatusMiddle = false;
        result.statusMiddle_ = 0;
        return this;
      }

      public bool HasStatusLower {
        get { return result.hasStatusLower; }
      }

      public int StatusLower {
        get { return result.StatusLower; }
        set { SetStatusLower(value); }
      }

      public Builder SetStatusLower(int value) {
        PrepareBuilder();
        result.hasStatusLower = true;
        result.statusLower_ = value;
        return this;
      }

      public Builder ClearStatusLower() {
        PrepareBuilder();
        result.hasStatusLower = false;
        result.statusLower_ = 0;
        return this;
      }

      public bool HasAuto {
        get { return result.hasAuto; }
      }

      public int Auto {
        get { return result.Auto; }
        set { SetAuto(value); }
      }

      public Builder SetAuto(int value) {
        PrepareBuilder();
        result.hasAuto = true;
        result.auto_ = value;
        return this;
      }

      public Builder ClearAuto() {
        PrepareBuilder();
        result.hasAuto = false;
        result.auto_ = 0;
        return this;
      }

      public bool HasDoor {
        get { return result.hasDoor; }
      }

      public int Door {
        get { return result.Door; }
        set { SetDoor(value); }
      }

      public Builder SetDoor(int value) {
        PrepareBuilder();
        result.hasDoor = true;
        result.door_ = value;
        return this;
      }

      public Builder ClearDoor() {
        PrepareBuilder();
        result.hasDoor = false;
        result.door_ = 0;
        return this;
      }

      public bool HasSmoke {
        get { return result.hasSmoke; }
      }

      public int Smoke {
        get { return result.Smoke; }
        set { SetSmoke(value); }
      }

      public Builder SetSmoke(int value) {
        PrepareBuilder();
        result.hasSmoke = true;
        result.smoke_ = value;
        return this;
      }

      public Builder ClearSmoke() {
        PrepareBuilder();
        result.hasSmoke = false;
        result.smoke_ = 0;
        return this;
      }

      public bool HasSmokeUpper {
        get { return result.hasSmokeUpper; }
      }

      public int SmokeUpper {
        get { return result.SmokeUpper; }
        set { SetSmokeUpper(value); }
      }

      public Builder SetSmokeUpper(int value) {
        PrepareBuilder();
        result.hasSmokeUpper = true;
        result.smokeUpper_ = value;
        return this;
      }

      public Builder ClearSmokeUpper() {
        PrepareBuilder();
        result.hasSmokeUpper = false;
        result.smokeUpper_ = 0;
        return this;
      }

      public bool HasSmokeMiddle {
        get { return result.hasSmokeMiddle; }
      }

      public int SmokeMiddle {
        get { return result.SmokeMiddle; }
        set { SetSmokeMiddle(value); }
      }

      public Builder SetSmokeMiddle(int value) {
        PrepareBuilder();
        result.hasSmokeMiddle = true;
        result.smokeMiddle_ = value;
        return this;
      }

      public Builder ClearSmokeMiddle() {
        PrepareBuilder();
        result.hasSmokeMiddle = false;
        result.smokeMiddle_ = 0;
        return this;
      }

      public bool HasSmokeLower {
        get { return result.hasSmokeLower; }
      }

      public int SmokeLower {
        get { return result.SmokeLower; }
        set { SetSmokeLower(value); }
      }

      public Builder SetSmokeLower(int value) {
        PrepareBuilder();
        result.hasSmokeLower = true;
        result.smokeLower_ = value;
        return this;
      }

      public Builder ClearSmokeLower() {
        PrepareBuilder();
        result.hasSmokeLower = false;
        result.smokeLower_ = 0;
        return this;
      }

      public bool HasTray1Upper {
        get { return result.hasTray1Upper; }
      }

      public int Tray1Upper {
        get { return result.Tray1Upper; }
        set { SetTray1Upper(value); }
      }

      public Builder SetTray1Upper(int value) {
        PrepareBuilder();
        result.hasTray1Upper = true;
        result.tray1Upper_ = value;
        return this;
      }

      public Builder ClearTray1Upper() {
        PrepareBuilder();
        result.hasTray1Upper = false;
        result.tray1Upper_ = 0;
        return this;
      }

      public bool HasTray2Upper {
        get { return result.hasTray2Upper; }
      }

      public int Tray2Upper {
        get { return result.Tray2Upper; }
        set { SetTray2Upper(value); }
      }

      public Builder SetTray2Upper(int value) {
        PrepareBuilder();
        result.hasTray2Upper = true;
        result.tray2Upper_ = value;
        return this;
      }

      public Builder ClearTray2Upper() {
        PrepareBuilder();
        result.hasTray2Upper = false;
        result.tray2Upper_ = 0;
        return this;
      }

      public bool HasTray3Upper {
        get { return result.hasTray3Upper; }
      }

      public int Tray3Upper {
        get { return result.Tray3Upper; }
        set { SetTray3Upper(value); }
      }

      public Builder SetTray3Upper(int value) {
        PrepareBuilder();
        result.hasTray3Upper = true;
        result.tray3Upper_ = value;
        return this;
      }

      public Builder ClearTray3Upper() {
        PrepareBuilder();
        result.hasTray3Upper = false;
        result.tray3Upper_ = 0;
        return this;
      }

      public bool HasTray4Upper {
        get { return result.hasTray4Upper; }
      }

      public int Tray4Upper {
        get { return result.Tray4Upper; }
        set { SetTray4Upper(value); }
      }

      public Builder SetTray4Upper(int value) {
        PrepareBuilder();
        result.hasTray4Upper = true;
        result.tray4Upper_ = value;
        return this;
      }

      public Builder ClearTray4Upper() {
        PrepareBuilder();
        result.hasTray4Upper = false;
        result.tray4Upper_ = 0;
        return this;
      }

      public bool HasTray1Middle {
        get { return result.hasTray1Middle; }
      }

      public int Tray1Middle {
        get { return result.Tray1Middle; }
        set { SetTray1Middle(value); }
      }

      /// <summary>
      /// Like every setter here, it copies a shared result first. The first setter after
      /// BuildPartial therefore leaves the built message untouched and starts a new private copy.
      /// </summary>
      public Builder SetTray1Middle(int value) {
        PrepareBuilder();
        result.hasTray1Middle = true;
        result.tray1Middle_ = value;
        return this;
      }

      public Builder ClearTray1Middle() {
        PrepareBuilder();
        result.hasTray1Middle = false;
        result.tray1Middle_ = 0;
        return this;
      }

      public bool HasTray2Middle {
        get { return result.hasTray2Middle; }
      }

      public int Tray2Middle {
        get { return result.Tray2Middle; }
        set { SetTray2Middle(value); }
      }

      public Builder SetTray2Middle(int value) {
        PrepareBuilder();
        result.hasTray2Middle = true;
        result.tray2Middle_ = value;
        return this;
      }

      public Builder ClearTray2Middle() {
        PrepareBuilder();
        result.hasTray2Middle = false;
        result.tray2Middle_ = 0;
        return this;
      }

      public bool HasTray3Middle {
        get { return result.hasTray3Middle; }
      }

      public int Tray3Middle {
        get { return result.Tray3Middle; }
        set { SetTray3Middle(value); }
      }

      public Builder SetTray3Middle(int value) {
        PrepareBuilder();
        result.hasTray3Middle = true;
        result.tray3Middle_ = value;
        return this;
      }

      public Builder ClearTray3Middle() {
        PrepareBuilder();
        result.hasTray3Middle = false;
        result.tray3Middle_ = 0;
        return this;
      }

      public bool HasTray4Middle {
        get { return result.hasTray4Middle; }
      }

      public int Tray4Middle {
        get { return result.Tray4Middle; }
        set { SetTray4Middle(value); }
      }

      public Builder SetTray4Middle(int value) {
        PrepareBuilder();
        result.hasTray4Middle = true;
        result.tray4Middle_ = value;
        return this;
      }

      public Builder ClearTray4Middle() {
        PrepareBuilder();
        result.hasTray4Middle = false;
        result.tray4Middle_ = 0;
        return this;
      }

      public bool HasTray1Lower {
        get { return result.hasTray1Lower; }
      }

      public int Tray1Lower {
        get { return result.Tray1Lower; }
        set { SetTray1Lower(value); }
      }

      public Builder SetTray1Lower(int value) {
        PrepareBuilder();
        result.hasTray1Lower = true;
        result.tray1Lower_ = value;
        return this;
      }

      public Builder ClearTray1Lower() {
        PrepareBuilder();
        result.hasTray1Lower = false;
        result.tray1Lower_ = 0;
        return this;
      }

      public bool HasTray2Lower {
        get { return result.hasTray2Lower; }
      }

      public int Tray2Lower {
        get { return result.Tray2Lower; }
        set { SetTray2Lower(value); }
      }

      public Builder SetTray2Lower(int value) {
        PrepareBuilder();
        result.hasTray2Lower = true;
        result.tray2Lower_ = value;
        return this;
      }

      public Builder ClearTray2Lower() {
        PrepareBuilder();
        result.hasTray2Lower = false;
        result.tray2Lower_ = 0;
        return this;
      }

      public bool HasTray3Lower {
        get { return result.hasTray3Lower; }
      }

      public int Tray3Lower {
        get { return result.Tray3Lower; }
        set { SetTray3Lower(value); }
      }

      public Builder SetTray3Lower(int value) {
        PrepareBuilder();
        result.hasTray3Lower = true;
        result.tray3Lower_ = value;
        return this;
      }

      public Builder ClearTray3Lower() {
        PrepareBuilder();
        result.hasTray3Lower = false;
        result.tray3Lower_ = 0;
        return this;
      }

      public bool HasTray4Lower {
        get { return result.hasTray4Lower; }
      }

      public int Tray4Lower {
        get { return result.Tray4Lower; }
        set { SetTray4Lower(value); }
      }

      public Builder SetTray4Lower(int value) {
        PrepareBuilder();
        result.hasTray4Lower = true;
        result.tray4Lower_ = value;
        return this;
      }

      public Builder ClearTray4Lower() {
        PrepareBuilder();
        result.hasTray4Lower = false;
        result.tray4Lower_ = 0;
        return this;
      }

      public bool HasPressure1Upper {
        get { return result.hasPressure1Upper; }
      }

      public int Pressure1Upper {
        get { return result.Pressure1Upper; }
        set { SetPressure1Upper(value); }
      }

      public Builder SetPressure1Upper(int value) {
        PrepareBuilder();
        result.hasPressure1Upper = true;
        result.pressure1Upper_ = value;
        return this;
      }

      public Builder ClearPressure1Upper() {
        PrepareBuilder();
        result.hasPressure1Upper = false;
        result.pressure1Upper_ = 0;
        return this;
      }

      public bool HasPressure2Upper {
        get { return result.hasPressure2Upper; }
      }

      public int Pressure2Upper {
        get { return result.Pressure2Upper; }
        set { SetPressure2Upper(value); }
      }

      public Builder SetPressure2Upper(int value) {
        PrepareBuilder();
        result.hasPressure2Upper = true;
        result.pressure2Upper_ = value;
        return this;
      }

      public Builder ClearPressure2Upper() {
        PrepareBuilder();
        result.hasPressure2Upper = false;
        result.pressure2Upper_ = 0;
        return this;
      }

      public bool HasPressure3Upper {
        get { return result.hasPressure3Upper; }
      }

      public int Pressure3Upper {
        get { return result.Pressure3Upper; }
        set { SetPressure3Upper(value); }
      }

      public Builder SetPressure3Upper(int value) {
        PrepareBuilder();
        result.hasPressure3Upper = true;
        result.pressure3Upper_ = value;
        return this;
      }

      public Builder ClearPressure3Upper() {
        PrepareBuilder();
        result.hasPressure3Upper = false;
        result.pressure3Upper_ = 0;
        return this;
      }

      public bool HasPressure4Upper {
        get { return result.hasPressure4Upper; }
      }

      public int Pressure4Upper {
        get { return result.Pressure4Upper; }
        set { SetPressure4Upper(value); }
      }

      public Builder SetPressure4Upper(int value) {
        PrepareBuilder();
        result.hasPressure4Upper = true;
        result.pressure4Upper_ = value;
        return this;
      }

      public Builder ClearPressure4Upper() {
        PrepareBuilder();
        result.hasPressure4Upper = false;
        result.pressure4Upper_ = 0;
        return this;
      }

      public bool HasPressure1Middle {
        get { return result.hasPressure1Middle; }
      }

      public int Pressure1Middle {
        get { return result.Pressure1Middle; }
        set { SetPressure1Middle(value); }
      }

      public Builder SetPressure1Middle(int value) {
        PrepareBuilder();
        result.hasPressure1Middle = true;
        result.pressure1Middle_ = value;
        return this;
      }

      public Builder ClearPressure1Middle() {
        PrepareBuilder();
        result.hasPressure1Middle = false;
        result.pressure1Middle_ = 0;
        return this;
      }

      public bool HasPressure2Middle {
        get { return result.hasPressure2Middle; }
      }

      public int Pressure2Middle {
        get { return result.Pressure2Middle; }
        set { SetPressure2Middle(value); }
      }

      public Builder SetPressure2Middle(int value) {
        PrepareBuilder();
        result.hasPressure2Middle = true;
        result.pressure2Middle_ = value;
        return this;
      }

      public Builder ClearPressure2Middle() {
        PrepareBuilder();
        result.hasPressure2Middle = false;
        result.pressure2Middle_ = 0;
        return this;
      }

      public bool HasPressure3Middle {
        get { return result.hasPressure3Middle; }
      }

      public int Pressure3Middle {
        get { return result.Pressure3Middle; }
        set { SetPressure3Middle(value); }
      }

      public Builder SetPressure3Middle(int value) {
        PrepareBuilder();
        result.hasPressure3Middle = true;
        result.pressure3Middle_ = value;
        return this;
      }

      public Builder ClearPressure3Middle() {
        PrepareBuilder();
        result.hasPressure3Middle = false;
        result.pressure3Middle_ = 0;
        return this;
      }

      public bool HasPressure4Middle {
        get { return result.hasPressure4Middle; }
      }

      public int Pressure4Middle {
        get { return result.Pressure4Middle; }
        set { SetPressure4Middle(value); }
      }

      public Builder SetPressure4Middle(int value) {
        PrepareBuilder();
        result.hasPressure4Middle = true;
        result.pressure4Middle_ = value;
        return this;
      }

      public Builder ClearPressure4Middle() {
        PrepareBuilder();
        result.hasPressure4Middle = false;
        result.pressure4Middle_ = 0;
        return this;
      }

      public bool HasPressure1Lower {
        get { return result.hasPressure1Lower; }
      }

      public int Pressure1Lower {
        get { return result.Pressure1Lower; }
        set { SetPressure1Lower(value); }
      }

      public Builder SetPressure1Lower(int value) {
        PrepareBuilder();
        result.hasPressure1Lower = true;
        result.pressure1Lower_ = value;
        return this;
      }

      public Builder ClearPressure1Lower() {
        PrepareBuilder();
        result.hasPressure1Lower = false;
        result.pressure1Lower_ = 0;
        return this;
      }

      public bool HasPressure2Lower {
        get { return result.hasPressure2Lower; }
      }

      public int Pressure2Lower {
        get { return result.Pressure2Lower; }
        set { SetPressure2Lower(value); }
      }

      public Builder SetPressure2Lower(int value) {
        PrepareBuilder();
        result.hasPressure2Lower = true;
        result.pressure2Lower_ = value;
        return this;
      }

      public Builder ClearPressure2Lower() {
        PrepareBuilder();
        result.hasPressure2Lower = false;
        result.pressure2Lower_ = 0;
        return this;
      }

      public bool HasPressure3Lower {
        get { return result.hasPressure3Lower; }
      }

      public int Pressure3Lower {
        get { return result.Pressure3Lower; }
        set { SetPressure3Lower(value); }
      }

      public Builder SetPressure3Lower(int value) {
        PrepareBuilder();
        result.hasPressure3Lower = true;
        result.pressure3Lower_ = value;
        return this;
      }

      public Builder ClearPressure3Lower() {
        PrepareBuilder();
        result.hasPressure3Lower = false;
        result.pressure3Lower_ = 0;
        return this;
      }

      public bool HasPressure4Lower {
        get { return result.hasPressure4Lower; }
      }

      public int Pressure4Lower {
        get { return result.Pressure4Lower; }
        set { SetPressure4Lower(value); }
      }

      public Builder SetPressure4Lower(int value) {
        PrepareBuilder();
        result.hasPressure4Lower = true;
        result.pressure4Lower_ = value;
        return this;
      }

      public Builder ClearPressure4Lower() {
        PrepareBuilder();
        result.hasPressure4Lower = false;
        result.pressure4Lower_ = 0;
        return this;
      }

      public bool HasTempAlarm {
        get { return result.hasTempAlarm; }
      }

      public uint TempAlarm {
        get { return result.TempAlarm; }
        set { SetTempAlarm(value); }
      }

      /// <summary>
      /// Takes uint, unlike the other setters, so a negative int from calling code needs an
      /// explicit cast.
      /// </summary>
      public Builder SetTempAlarm(uint value) {
        PrepareBuilder();
        result.hasTempAlarm = true;
        result.tempAlarm_ = value;
        return this;
      }

      /// <summary>
      /// Resets the unsigned field to absent and 0. WriteTo then skips the WriteUInt32 call for
      /// field 35.
      /// </summary>
      public Builder ClearTempAlarm() {
        PrepareBuilder();
        result.hasTempAlarm = false;
        result.tempAlarm_ = 0;
        return this;
      }

      public bool HasHighVaccummUpper {
        get { return result.hasHighVaccummUpper; }
      }

      public int HighVaccummUpper {
        get { return result.HighVaccummUpper; }
        set { SetHighVaccummUpper(value); }
      }

      public Builder SetHighVaccummUpper(int value) {
        PrepareBuilder();
        result.hasHighVaccummUpper = true;
        result.highVaccummUpper_ = value;
        return this;
      }

      public Builder ClearHighVaccummUpper() {
        PrepareBuilder();
        result.hasHighVaccummUpper = false;
        result.highVaccummUpper_ = 0;
        return this;
      }

      public bool HasHighVaccummMiddle {
        get { return result.hasHighVaccummMiddle; }
      }

      public int HighVaccummMiddle {
        get { return result.HighVaccummMiddle; }
        set { SetHighVaccummMiddle(value); }
      }

      public Builder SetHighVaccummMiddle(int value) {
        PrepareBuilder();
        result.hasHighVaccummMiddle = true;
        result.highVaccummMiddle_ = value;
        return this;
      }

      public Builder ClearHighVaccummMiddle() {
        PrepareBuilder();
        result.hasHighVaccummMiddle = false;
        result.highVaccummMiddle_ = 0;
        return this;
      }

      public bool HasHighVaccummLower {
        get { return result.hasHighVaccummLower; }
      }

      public int HighVaccummLower {
        get { return result.HighVaccummLower; }
        set { SetHighVaccummLower(value); }
      }

      public Builder SetHighVaccummLower(int value) {
        PrepareBuilder();
        result.hasHighVaccummLower = true;
        result.highVaccummLower_ = value;
        return this;
      }

      public Builder ClearHighVaccummLower() {
        PrepareBuilder();
        result.hasHighVaccummLower = false;
        result.highVaccummLower_ = 0;
        return this;
      }

      public bool HasLowVacuumUpper {
        get { return result.hasLowVacuumUpper; }
      }

      public int LowVacuumUpper {
        get { return result.LowVacuumUpper; }
        set { SetLowVacuumUpper(value); }
      }

      public Builder SetLowVacuumUpper(int value) {
        PrepareBuilder();
        result.hasLowVacuumUpper = true;
        result.lowVacuumUpper_ = value;
        return this;
      }

      public Builder ClearLowVacuumUpper() {
        PrepareBuilder();
        result.hasLowVacuumUpper = false;
        result.lowVacuumUpper_ = 0;
        return this;
      }

      public bool HasLowVacuumMiddle {
        get { return result.hasLowVacuumMiddle; }
      }

      public int LowVacuumMiddle {
        get { return result.LowVacuumMiddle; }
        set { SetLowVacuumMiddle(value); }
      }

      public Builder SetLowVacuumMiddle(int value) {
        PrepareBuilder();
        result.hasLowVacuumMiddle = true;
        result.lowVacuumMiddle_ = value;
        return this;
      }

      public Builder ClearLowVacuumMiddle() {
        PrepareBuilder();
        result.hasLowVacuumMiddle = false;
        result.lowVacuumMiddle_ = 0;
        return this;
      }

      public bool HasLowVacuumLower {
        get { return result.hasLowVacuumLower; }
      }

      public int LowVacuumLower {
        get { return result.LowVacuumLower; }
        set { SetLowVacuumLower(value); }
      }

      /// <summary>
      /// Last setter. Like the others, it reaches the private copy through PrepareBuilder and sets
      /// the flag together with the value, so HasLowVacuumLower and LowVacuumLower never disagree.
      /// </summary>
      public Builder SetLowVacuumLower(int value) {
        PrepareBuilder();
        result.hasLowVacuumLower = true;
        result.lowVacuumLower_ = value;
        return this;
      }

      /// <summary>
      /// Clears the highest-numbered field. Once every field is cleared and no unknown fields
      /// remain, the message writes zero bytes, even though result is a separate instance, not
      /// DefaultInstance.
      /// </summary>
      public Builder ClearLowVacuumLower() {
        PrepareBuilder();
        result.hasLowVacuumLower = false;
        result.lowVacuumLower_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
