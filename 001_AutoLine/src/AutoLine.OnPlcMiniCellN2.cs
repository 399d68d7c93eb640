/*
 * Turns changes in a device's PLC status snapshots into readable status tips per fixture. Each
 * handler compares the device's current status object with a backup copy. When they differ, it
 * builds a space-separated string of resource texts, one per flag in a fixed order, and passes it
 * to SendTip with a fixture id and a log level. After reporting, each handler clones the current
 * status into the backup, so the next call reports only later changes. OnPlcMiniCellData runs only
 * when _config.OneZwjSomeFix is false, and OnPlcN2, OnPlc3PT and OnPlcTFE run only when it is
 * true.
 */
using System;
using System.Threading;
using Common.Resource;
using Resource = Common.Resource;

using System.Net.NetworkInformation;
using Common.Data;
using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Reports changes in one device's PlcMiniCellStatus. It maps the device to a fixture and a
        /// PLC slot, sends a tip when the connection state changes, and sends the full flag text
        /// for the first device of each fixture. Once past the guard returns, it hands the device
        /// to OnPlcMiniCellCoolData and refreshes PlcMiniCellBackup.
        /// </summary>
        private void OnPlcMiniCellData(Common.Device dev)
        {
            // This handler runs only without OneZwjSomeFix; the N2, 3PT and TFE handlers below
            // cover the other case. Returning here leaves PlcMiniCellBackup unchanged.
            if (_config.OneZwjSomeFix)
            {
                return;
            }
            // fixId is the 1-based fixture this device belongs to, and StartModee decides how it
            // is found.
            int fixId;
            // In BigLY mode the fixture id comes from the configured lookup shifted up by one, so
            // a lookup result of 0 gives fixture 1.
            if (StartModee == Common.SystemSet.StartMode.BigLY)
            {
                fixId = _config.GetFixID(dev.DevID) + 1;
            }
            else
            {
                // Otherwise devices are grouped in consecutive runs of DevCountEachFixture, which
                // must be non-zero or this division throws. With 4 devices per fixture, DevID 1 to
                // 4 give fixId 1 and DevID 5 gives 1 + 4 / 4 = 2.
                fixId = 1 + (dev.DevID - 1) / _config.DevCountEachFixture;
            }
            // The slot within the PLC is the fixture's position modulo FixCountEachPlc. With 8
            // fixtures per PLC, fixId 10 gives (10 - 1) % 8 = 1. A FixCountEachPlc of zero throws
            // here.
            int plcIndex = (fixId - 1) % _config.FixCountEachPlc;
            // Only slots 0 to 15 pass. C# remainder keeps the sign of the dividend, so a fixId of
            // 0 or less gives a negative slot. That case returns early and skips both the
            // cool-data call and the backup clone.
            if (plcIndex < 0 || plcIndex >= 16)
            {
                return;
            }
            if (StartModee == Common.SystemSet.StartMode.MiniCell || StartModee == Common.SystemSet.StartMode.BigLY)
            {
                // In MiniCell and BigLY modes the slot is forced to 0 after the range check, so
                // every fixture in those modes reads and compares the first slot.
                plcIndex = 0;
            }
            // Nothing is reported unless Equal finds the backup and current snapshots different
            // for the chosen slot; the cool-data call and the clone below still run either way.
            if (!dev.PlcMiniCellBackup.Equal(dev.PlcMiniCellStatus, plcIndex))
            {
                // text collects the flag words for the tip sent at the end of the online branch;
                // the connection-change tip is sent on its own.
                string text = string.Empty;
                // A change in connection state gets its own tip, sent before any flag text. It is
                // warning level by default and plc level when the new state is OK, and the format
                // receives DevID and the readable connection state.
                if (dev.PlcMiniCellStatus.ConnectStatus != dev.PlcMiniCellBackup.ConnectStatus)
                {
                    Common.Log.Leaver level = Common.Log.Leaver.warning;
                    if (dev.PlcMiniCellStatus.ConnectStatus == Common.Device.PlcBase.ConnectType.OK)
                    {
                        level = Common.Log.Leaver.plc;
                    }
                    SendTip(fixId, level, string.Format(Resource2.NetWorkMsg2Send2, dev.DevID, dev.PlcMiniCellStatus.ConnectStatusStr));
                }
                // The flag text is built only while the PLC is online and only for the first
                // device of its fixture group, so a fixture shared by several devices gets one
                // tip. With DevCountEachFixture 4, only DevID 1, 5, 9 and so on pass this test.
                if (dev.PlcMiniCellStatus.IsOnline() && (dev.DevID - 1) % _config.DevCountEachFixture == 0)
                {
                    // Each flag below appends one of two resource texts plus a space, in a fixed
                    // order, so a word's position in the tip tells which flag it describes.
                    // Cap_FLg_Cur picks the cap text when set and the formation text when clear.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Cap_FLg_Cur, plcIndex))
                    {
                        text = text + Resource.Resource.cap + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.formation + " ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ClampFlag, plcIndex))
                    {
                        text = text + Resource.Resource.Clamp + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.FRelease + " ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.TrayFlag, plcIndex))
                    {
                        text = text + Resource.Resource.Materials + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoMaterial + " ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.StartedFlag, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send2 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send3 + " ";
                    }
                    // The six running flags each add a suffix from -1 to -6. A running slot shows
                    // BeingCap or BeingFormation according to Cap_FLg_Cur, which is read again for
                    // each slot, and an idle slot shows finish.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.BigLYCtrlRunning1, plcIndex))
                    {
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Cap_FLg_Cur, plcIndex))
                        {
                            text = text + Resource.Resource.BeingCap + "-1 ";
                        }
                        else
                        {
                            text = text + Resource.Resource.BeingFormation + "-1 ";
                        }
                    }
                    else
                    {
                        text = text + Resource.Resource.finish + "-1 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.BigLYCtrlRunning2, plcIndex))
                    {
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Cap_FLg_Cur, plcIndex))
                        {
                            text = text + Resource.Resource.BeingCap + "-2 ";
                        }
                        else
                        {
                            text = text + Resource.Resource.BeingFormation + "-2 ";
                        }
                    }
                    else
                    {
                        text = text + Resource.Resource.finish + "-2 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.BigLYCtrlRunning3, plcIndex))
                    {
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Cap_FLg_Cur, plcIndex))
                        {
                            text = text + Resource.Resource.BeingCap + "-3 ";
                        }
                        else
                        {
                            text = text + Resource.Resource.BeingFormation + "-3 ";
                        }
                    }
                    else
                    {
                        text = text + Resource.Resource.finish + "-3 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.BigLYCtrlRunning4, plcIndex))
                    {
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Cap_FLg_Cur, plcIndex))
                        {
                            text = text + Resource.Resource.BeingCap + "-4 ";
                        }
                        else
                        {
                            text = text + Resource.Resource.BeingFormation + "-4 ";
                        }
                    }
                    else
                    {
                        text = text + Resource.Resource.finish + "-4 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.BigLYCtrlRunning5, plcIndex))
                    {
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Cap_FLg_Cur, plcIndex))
                        {
                            text = text + Resource.Resource.BeingCap + "-5 ";
                        }
                        else
                        {
                            text = text + Resource.Resource.BeingFormation + "-5 ";
                        }
                    }
                    else
                    {
                        text = text + Resource.Resource.finish + "-5 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.BigLYCtrlRunning6, plcIndex))
                    {
                        if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Cap_FLg_Cur, plcIndex))
                        {
                            text = text + Resource.Resource.BeingCap + "-6 ";
                        }
                        else
                        {
                            text = text + Resource.Resource.BeingFormation + "-6 ";
                        }
                    }
                    else
                    {
                        text = text + Resource.Resource.finish + "-6 ";
                    }
                    // The transplan flags are labelled 1, then 2-1 to 2-6, with HaveTransplan or
                    // NoTransplan placed before the label.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.HaveTransplan1, plcIndex))
                    {
                        text = text + Resource.Resource.HaveTransplan + "1 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTransplan + "1 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.HaveTransplan21, plcIndex))
                    {
                        text = text + Resource.Resource.HaveTransplan + "2-1 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTransplan + "2-1 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.HaveTransplan22, plcIndex))
                    {
                        text = text + Resource.Resource.HaveTransplan + "2-2 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTransplan + "2-2 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.HaveTransplan23, plcIndex))
                    {
                        text = text + Resource.Resource.HaveTransplan + "2-3 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTransplan + "2-3 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.HaveTransplan24, plcIndex))
                    {
                        text = text + Resource.Resource.HaveTransplan + "2-4 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTransplan + "2-4 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.HaveTransplan25, plcIndex))
                    {
                        text = text + Resource.Resource.HaveTransplan + "2-5 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTransplan + "2-5 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.HaveTransplan26, plcIndex))
                    {
                        text = text + Resource.Resource.HaveTransplan + "2-6 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTransplan + "2-6 ";
                    }
                    // A set FixtureHandMode flag appends Automatic and a clear one appends Manual.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.FixtureHandMode, plcIndex))
                    {
                        text = text + Resource.Resource.Automatic + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Manual + " ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.FixtureHomeState, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send7 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send8 + " ";
                    }
                    // The temperature-range text depends on both the flag and
                    // IsTempOutofRangeSet1. NetWorkMsg0Send100 is used when the flag and the
                    // setting agree (both set or both clear), and NetWorkMsg0Send101 when they
                    // differ. For example, a set flag with the setting false yields
                    // NetWorkMsg0Send101.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.FixtureAlarmTempOutOfRange, plcIndex))
                    {
                        if (_config.IsTempOutofRangeSet1)
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send100 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send101 + " ";
                        }
                    }
                    else if (_config.IsTempOutofRangeSet1)
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send101 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send100 + " ";
                    }
                    // MixConnect1 to 6 and WorkDoorStateConnect1 to 6 follow the same pattern,
                    // each appending its set or clear text with a suffix from -1 to -6.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.MixConnect1, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send11 + "-1 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send12 + "-1 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.MixConnect2, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send11 + "-2 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send12 + "-2 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.MixConnect3, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send11 + "-3 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send12 + "-3 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.MixConnect4, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send11 + "-4 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send12 + "-4 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.MixConnect5, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send11 + "-5 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send12 + "-5 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.MixConnect6, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send11 + "-6 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send12 + "-6 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.WorkDoorStateConnect1, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send35 + "-1 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send36 + "-1 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.WorkDoorStateConnect2, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send35 + "-2 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send36 + "-2 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.WorkDoorStateConnect3, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send35 + "-3 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send36 + "-3 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.WorkDoorStateConnect4, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send35 + "-4 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send36 + "-4 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.WorkDoorStateConnect5, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send35 + "-5 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send36 + "-5 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.WorkDoorStateConnect6, plcIndex))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send35 + "-6 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send36 + "-6 ";
                    }
                    // A set EmeStop flag appends NoEmeStop and a clear one appends EmeStop.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.EmeStop, plcIndex))
                    {
                        text = text + Resource.Resource.NoEmeStop + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.EmeStop + " ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.SignalTower, plcIndex))
                    {
                        text = text + Resource.Resource.HaveSignal + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoSignal + " ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.FixtureAlarm, plcIndex))
                    {
                        text = text + Resource.Resource.Abnormal + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Normal + " ";
                    }
                    // Eight shield sensors, suffixed -1 to -8, each append Shield when set and
                    // Unshielded when clear.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor1, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-1 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-1 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor2, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-2 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-2 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor3, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-3 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-3 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor4, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-4 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-4 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor5, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-5 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-5 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor6, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-6 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-6 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor7, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-7 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-7 ";
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.ShieldSensor8, plcIndex))
                    {
                        text = text + Resource.Resource.Shield + "-8 ";
                    }
                    else
                    {
                        text = text + Resource.Resource.Unshielded + "-8 ";
                    }
                    // The smoke and temperature-alarm texts are appended without a trailing space,
                    // so they run straight into each other and into the pressure text that
                    // follows.
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.Smoke, plcIndex))
                    {
                        text += Resource.Resource.Abnormal;
                    }
                    else
                    {
                        text += Resource.Resource.Normal;
                    }
                    if (dev.PlcMiniCellStatus.GetPlcStatus(Common.Device.PlcMiniCell.type.TemperatureAlarm, plcIndex))
                    {
                        text += Resource.Resource.HaveAlarm;
                    }
                    else
                    {
                        text += Resource.Resource.NoAlarm;
                    }
                    // Outside BigLYMix, the slot's three pressures are appended after SetPressure,
                    // separated by single spaces. In BigLYMix the tip ends with the alarm text.
                    if (StartModee != Common.SystemSet.StartMode.BigLYMix)
                    {
                        text = text + Resource.Resource.SetPressure + dev.PlcMiniCellStatus.GetPressure(1, plcIndex).ToString() + " " + dev.PlcMiniCellStatus.GetPressure(2, plcIndex).ToString() + " " + dev.PlcMiniCellStatus.GetPressure(3, plcIndex).ToString();
                    }
                    // The whole flag text goes out as a single plc-level tip for the computed
                    // fixture.
                    SendTip(fixId, Common.Log.Leaver.plc, $"{text}");
                }
            }
            // Called before the clone below, while PlcMiniCellBackup still holds the previous
            // snapshot, and whether or not anything changed.
            OnPlcMiniCellCoolData(dev);
            // Copying the current snapshot into the backup makes it the baseline for the next
            // call, so each change is reported once.
            dev.PlcMiniCellBackup.Clone(dev.PlcMiniCellStatus);
        }
        /// <summary>
        /// Reports changes in the N2 PLC status for four fixtures of one device, comparing and
        /// reporting each index from 0 to 3 on its own. Status types are reached by adding the
        /// index to a base member, which needs each group of four StatusType values to be
        /// consecutive. For example, index 2 reads Status3, Status7, Status11 and so on.
        /// </summary>
        private void OnPlcN2(Common.Device dev)
        {
            // Runs only when OneZwjSomeFix is set, the reverse of OnPlcMiniCellData. Returning
            // here leaves PlcStatusN2Backup unchanged.
            if (!_config.OneZwjSomeFix)
            {
                return;
            }
            for (int index = 0; index < 4; index++)
            {
                // Equal receives the index and StartModee, so each fixture's slot is compared on
                // its own and the comparison may depend on the mode.
                if (!dev.PlcStatusN2.Equal(dev.PlcStatusN2Backup, index, StartModee))
                {
                    string text = "";
                    // As in the mini-cell text, each status appends one of two resource texts and
                    // a space in a fixed order, so word position identifies the status.
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status1 + index))
                    {
                        text = text + Resource.Resource.TrayInPlace + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send40 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status5 + index))
                    {
                        text = text + Resource.Resource.PressInPlace + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send42 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status9 + index))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send43 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send44 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status13 + index))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send45 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send46 + " ";
                    }
                    // In TJ_5C_DLMini, QH_DLMini and QH_SIWAN modes the three groups at Status17,
                    // Status21 and Status25 are left out, so tips in those modes are three words
                    // shorter.
                    if (StartModee != Common.SystemSet.StartMode.TJ_5C_DLMini && StartModee != Common.SystemSet.StartMode.QH_DLMini && StartModee != Common.SystemSet.StartMode.QH_SIWAN)
                    {
                        if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status17 + index))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send47 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send48 + " ";
                        }
                        if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status21 + index))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send49 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send50 + " ";
                        }
                        if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status25 + index))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send51 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send52 + " ";
                        }
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status29 + index))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send53 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send54 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status33 + index))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send55 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send56 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status49 + index))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send57 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NoTray + " ";
                    }
                    // Status53, Status58, Status59 and Status64 take no index, so the same word is
                    // appended to the tip of every fixture on the device. Status54 between them is
                    // per fixture again.
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status53))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send59 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send60 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status54 + index))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send61 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send62 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status58))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send63 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send64 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status59))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send65 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send66 + " ";
                    }
                    if (dev.PlcStatusN2.GetStatus(Common.Device.PlcStatus24Ch.StatusType.Status64))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send5 + " ";
                    }
                    else
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send6 + " ";
                    }
                    // Outside the QH automation projects, the tip ends with NetWorkMsg0Send67 and
                    // the control type for this index.
                    if (!Common.SystemSet.IsQHAutoProject(StartModee))
                    {
                        text = text + Resource.Resource.NetWorkMsg0Send67 + " " + dev.PlcStatusN2.GetCtrlType(index);
                    }
                    // Fixture ids are numbered consecutively across devices. With FixCountEachDev
                    // 4, DevID 2 and index 3 give (2 - 1) * 4 + 1 + 3 = 8.
                    int fixId = (dev.DevID - 1) * _config.FixCountEachDev + 1 + index;
                    SendTip(fixId, Common.Log.Leaver.plc, text);
                }
            }
            // The clone runs once after all four indices, so a change on any index is reported
            // once and then becomes the new baseline.
            dev.PlcStatusN2Backup.Clone(dev.PlcStatusN2);
        }
        /// <summary>
        /// Reports changes in one device's 3PT PLC status list. Each list item that is new or
        /// differs from its backup counterpart gets one tip, and item i goes to the device's first
        /// fixture id plus i.
        /// </summary>
        private void OnPlc3PT(Common.Device dev)
        {
            if (!_config.OneZwjSomeFix)
            {
                return;
            }
            // The loop runs inside a Common.FuncTime scope whose label carries both list lengths
            // and DevID, and that object is disposed when the using block exits.
            using (new Common.FuncTime(string.Format("[OnPlc3PT SetMemory]source Length：{0} backup Length：{1} DevNo:{2}", dev.Plc3PT.ListStatus.Count, dev.Plc3PTBackup.ListStatus.Count, dev.DevID), 10000.0, true))
            {
                // The loop is bounded by the current list, so items that exist only in the backup
                // produce no tip.
                for (int index = 0; index < dev.Plc3PT.ListStatus.Count; index++)
                {
                    // The base fixture id is the same for every item, and the item index is added
                    // only when the tip is sent. With FixCountEachDev 3 and DevID 2 the base is 4,
                    // so item 2 goes to fixture 6.
                    int fixId = (dev.DevID - 1) * _config.FixCountEachDev + 1;
                    // An item past the end of the backup list counts as changed, so items added
                    // since the last clone are reported. The length test comes first, so the
                    // backup is never indexed out of range.
                    if ((dev.Plc3PTBackup.ListStatus.Count <= index || !dev.Plc3PTBackup.ListStatus[index].Equal(dev.Plc3PT.ListStatus[index])))
                    {
                        Common.Device.PlcLY3PTItem plcLY3PTItem = dev.Plc3PT.ListStatus[index];
                        string text = string.Empty;
                        // Each item flag appends one of two resource texts and a space, in a fixed
                        // order.
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.WorkDoorStateConnect))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send68 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send69 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.MixConnect))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send70 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send71 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.IsolateState))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send72 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send73 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.IsolateVOn))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send74 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send75 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.PressInPlace))
                        {
                            text = text + Resource.Resource.PressInPlace + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send42 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.PressDown))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send43 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send44 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.SmokeIsAlarm))
                        {
                            text = text + Resource.Resource.SmokeParAlarm + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send76 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.SmokeClose))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send77 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send78 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.EmergencyStop))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send79 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send80 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.SecurityGrating))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send81 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send82 + " ";
                        }
                        // The second-press and second emergency-stop texts are added only in the
                        // listed modes, including any mode for which IsTJ_Space is true.
                        // PressInPlace2, PressDown2 and EmergencyStop2 are each tested twice,
                        // appending two different resource pairs.
                        if (StartModee == Common.SystemSet.StartMode.QH_SuperLY || StartModee == Common.SystemSet.StartMode.KDLYHZF_270_245 || StartModee == Common.SystemSet.StartMode.KDLYHZF_270_245_TJ || StartModee == Common.SystemSet.StartMode.KDLYHZF_270_245_SW || StartModee == Common.SystemSet.StartMode.KDLYHZF_270_245_QH || Common.SystemSet.IsTJ_Space(StartModee) || StartModee == Common.SystemSet.StartMode.TJ_5C || StartModee == Common.SystemSet.StartMode.KDLYHZF_270_245_5c || StartModee == Common.SystemSet.StartMode.KDLYHZF_300_245_5c)
                        {
                            if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.PressInPlace2))
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send83 + " ";
                            }
                            else
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send84 + " ";
                            }
                            if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.PressInPlace2))
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send85 + " ";
                            }
                            else
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send86 + " ";
                            }
                            if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.PressDown2))
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send87 + " ";
                            }
                            else
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send88 + " ";
                            }
                            if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.PressDown2))
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send89 + " ";
                            }
                            else
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send90 + " ";
                            }
                            if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.EmergencyStop2))
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send91 + " ";
                            }
                            else
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send92 + " ";
                            }
                            if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.EmergencyStop2))
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send93 + " ";
                            }
                            else
                            {
                                text = text + Resource.Resource.NetWorkMsg0Send94 + " ";
                            }
                        }
                        // PressDown3 and FireAlarm are appended in every mode. A set FireAlarm
                        // flag appends Automatic and a clear one appends Manual.
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.PressDown3))
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send95 + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.NetWorkMsg0Send96 + " ";
                        }
                        if (plcLY3PTItem.Enable(Common.Device.PlcLY3PTItem.type.FireAlarm))
                        {
                            text = text + Resource.Resource.Automatic + " ";
                        }
                        else
                        {
                            text = text + Resource.Resource.Manual + " ";
                        }
                        // Each changed item is sent to the base fixture id plus its list index.
                        SendTip(fixId + index, Common.Log.Leaver.plc, text);
                    }
                }
            }
            // The clone comes after the using block ends and makes the current list the baseline,
            // so the next call reports only items that change again.
            dev.Plc3PTBackup.Clone(dev.Plc3PT);
        }
        /// <summary>
        /// Reports changes in the TFE PLC status for three fixture slots of one device, turning
        /// each value into text with PlcTFE.Text. Auto and SafeDoor are shared by all slots, while
        /// bed state, smoke and four tray states are read per slot.
        /// </summary>
        private void OnPlcTFE(Common.Device dev)
        {
            // Runs only when OneZwjSomeFix is set. Returning here leaves plcStatusTFEBackup
            // unchanged.
            if (!_config.OneZwjSomeFix)
            {
                return;
            }
            for (int index = 0; index < 3; index++)
            {
                // Equal compares each slot on its own through the index, and only changed slots
                // produce a tip.
                if (!dev.plcStatusTFEBackup.Equal(dev.PlcStatusTFE, index))
                {
                    string text = "";
                    // Smoke[index] is appended twice, once after NetWorkMsg0Send97 and once after
                    // a literal label at the end. The safe-door label and that final smoke label
                    // are literal text rather than resources.
                    text = text + Resource.Resource.PressState + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.BedSttus[index]) + " ";
                    text = text + Resource.Resource.NetWorkMsg0Send97 + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.Smoke[index]) + " ";
                    text = text + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.Auto) + " ";
                    text = text + "安全门" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.SafeDoor) + " ";
                    // TrayStatus is two-dimensional, indexed by slot and by tray number 0 to 3,
                    // and the labels show the trays as 1 to 4.
                    text = text + Resource.Resource.Tray + "1" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[index, 0]) + " ";
                    text = text + Resource.Resource.Tray + "2" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[index, 1]) + " ";
                    text = text + Resource.Resource.Tray + "3" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[index, 2]) + " ";
                    text = text + Resource.Resource.Tray + "4" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.TrayStatus[index, 3]) + " ";
                    text = text + "烟雾报警" + Common.Device.PlcTFE.Text(dev.PlcStatusTFE.Smoke[index]) + " ";
                    // Normally each slot maps to its own fixture. With FixCountEachDev 3, DevID 2
                    // gives fixtures 4, 5 and 6 for slots 0 to 2.
                    int fixId = (dev.DevID - 1) * _config.FixCountEachDev + 1 + index;
                    // With Is100HZ every slot maps to the device's first fixture, which is fixture
                    // 4 in the example above.
                    if (_config.Is100HZ)
                    {
                        fixId = (dev.DevID - 1) * _config.FixCountEachDev + 1;
                    }
                    SendTip(fixId, Common.Log.Leaver.plc, text);
                    // With Is100HZ the loop stops after the first changed slot, so each call sends
                    // at most one tip. Later slots that also changed get no tip of their own,
                    // since the clone below takes them into the baseline.
                    if (_config.Is100HZ)
                    {
                        break;
                    }
                }
            }
            // The clone covers all three slots, including any slot skipped by the Is100HZ break.
            dev.plcStatusTFEBackup.Clone(dev.PlcStatusTFE);
        }
    }
}
