/*
 * Converts the service's TestSetting into local bts* objects, routing each field through the
 * CFunctionInterface null-check overloads. Text and numbers become strings, optionally converted
 * by SystemUnit.ToBaseValueStr for the UnitIndex passed. Count-like fields become ints, and enums
 * are cast by number into their bts counterparts. CalibrationInfo and StepSettings are always
 * created, while Channels, ContactSetting and ProtectSetting stay null when the source has none.
 * All building happens in the constructor that takes a TestSetting; the parameterless one leaves
 * every property at its default.
 */
using System;
using System.Collections.Generic;
using Bramedor.BTS.Service;
using StepType = Bramedor.BTS.Service.StepType;
using Common;
using static Common.Unit;

namespace WCFManager
{
    /// <summary>
    /// 测试设置
    /// </summary>
    [Serializable]
    public class btsTestSetting : CFunctionInterface
    {
        public string Batch { get; set; }
        /// <summary>
        /// 被测件条码，将被测件条码终端上传到CNB，按通道填写，通道和被测件一一对应
        /// </summary>
        public Dictionary<int, string> BatteryCodes { get; set; }
        /// <summary>
        /// 被测件型号名称
        /// </summary>
        public string BatteryType { get; set; }
        public btsCalibrationInfo CalibrationInfo { get; set; }
        public string Cell { get; set; }
        public Dictionary<int, btsChannelStatus> Channels { get; set; }
        public btsContactSetting ContactSetting { get; set; }
        public string FireTemp { get; set; }
        public string Ops { get; set; }
        public string Proc { get; set; }
        public btsProtectSetting ProtectSetting { get; set; }
        public string ProtectTemp { get; set; }
        public string SampleTime { get; set; }
        public List<btsStepSetting> StepSettings { get; set; }
        public string TrayCode { get; set; }
        public btsTrayType TrayType { get; set; }

        public btsTestSetting()
        {

        }

        /// <summary>
        /// Builds the local settings from the service TestSetting. An exception is logged and
        /// thrown on, so the caller does not take half-built settings for whole ones.
        /// </summary>
        public btsTestSetting(TestSetting tsValue)
        {
            try
            {
                // A single argument selects the string overload: null becomes an empty string and
                // no unit conversion applies.
                this.Batch = fnCheckValueIsNull(tsValue.Batch);
                // Two arguments of the same type select the generic overload, which only puts the
                // empty fallback in place of a null.
                this.BatteryCodes = fnCheckValueIsNull(tsValue.BatteryCodes, new Dictionary<int, string>());
                this.BatteryType = fnCheckValueIsNull(tsValue.BatteryType);
                // CalibrationInfo is always created. A missing source is replaced by a new
                // CalibrationInfo, so the fields below fall back to their defaults.
                this.CalibrationInfo = new btsCalibrationInfo();
                var calInfo = fnCheckValueIsNull(tsValue.CalibrationInfo, new CalibrationInfo());
                this.CalibrationInfo.MeterCode = fnCheckValueIsNull(calInfo.MeterCode);
                this.CalibrationInfo.MeterIP = fnCheckValueIsNull(calInfo.MeterIP);
                this.CalibrationInfo.ToolingCodes = fnCheckValueIsNull(calInfo.ToolingCodes, new string[] { });
                this.CalibrationInfo.ToolingIP = fnCheckValueIsNull(calInfo.ToolingIP);
                this.Cell = fnCheckValueIsNull(tsValue.Cell);

                // Channels stays null when the source has none, unlike StepSettings below, which
                // always ends up a list.
                if (tsValue.Channels != null)
                {
                    var channel = fnCheckValueIsNull(tsValue.Channels, new Dictionary<int, ChannelStatus>());
                    // Each channel status is cast by number through fnChannelToBtsChannel.
                    this.Channels = fnChannelToBtsChannel(channel);
                }

                if (tsValue.ContactSetting != null)
                {
                    this.ContactSetting = new btsContactSetting();
                    // String fields keep unit-converted text. The int fields go through the
                    // three-argument overload and are parsed after conversion.
                    this.ContactSetting.ChargeCurrent = fnCheckValueIsNull(tsValue.ContactSetting.ChargeCurrent, UnitIndex.U7);
                    this.ContactSetting.ChargeTime = fnCheckValueIsNull(tsValue.ContactSetting.ChargeTime, UnitIndex.U3);
                    this.ContactSetting.NGNum = fnCheckValueIsNull(tsValue.ContactSetting.NGNum, 0);
                    this.ContactSetting.ResultVoltageMax = fnCheckValueIsNull(tsValue.ContactSetting.ResultVoltageMax, 0, UnitIndex.U4);
                    this.ContactSetting.ResultVoltageMin = fnCheckValueIsNull(tsValue.ContactSetting.ResultVoltageMin, 0, UnitIndex.U4);
                    // The parsed value is stored negated, so a parsed 3 becomes -3 and a failed
                    // parse keeps 0.
                    this.ContactSetting.ReverseVoltage = -fnCheckValueIsNull(tsValue.ContactSetting.ReverseVoltage, 0, UnitIndex.U4);
                }

                // Temperatures use U1. A null gives empty text with no conversion.
                this.FireTemp = fnCheckValueIsNull(tsValue.FireTemp, UnitIndex.U1);
                this.Ops = fnCheckValueIsNull(tsValue.Ops);
                this.Proc = fnCheckValueIsNull(tsValue.Proc);

                // ProtectSetting is created only when the source has one; otherwise it stays null.
                if (tsValue.ProtectSetting != null)
                {
                    this.ProtectSetting = new btsProtectSetting();
                    this.ProtectSetting.ChargeCapacityMax = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeCapacityMax, UnitIndex.U2);
                    this.ProtectSetting.ChargeCapacityMin = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeCapacityMin, UnitIndex.U2);
                    this.ProtectSetting.ChargeConstantCurrentCheckMax = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeConstantCurrentCheckMax, 0, UnitIndex.U4);
                    // These four fields take the int result cast to uint.
                    this.ProtectSetting.ChargeConstantCurrentCheckTime = (uint)fnCheckValueIsNull(tsValue.ProtectSetting.ChargeConstantCurrentCheckTime, 0, UnitIndex.U3);
                    this.ProtectSetting.ChargeConstantCurrentDeltaV = (uint)fnCheckValueIsNull(tsValue.ProtectSetting.ChargeConstantCurrentDeltaV, 0, UnitIndex.U4);
                    this.ProtectSetting.ChargeConstantVoltageCheckMax = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeConstantVoltageCheckMax, 0, UnitIndex.U7);
                    this.ProtectSetting.ChargeConstantVoltageCheckTime = (uint)fnCheckValueIsNull(tsValue.ProtectSetting.ChargeConstantVoltageCheckTime, 0, UnitIndex.U3);
                    this.ProtectSetting.ChargeConstantVoltageDeltaA = (uint)fnCheckValueIsNull(tsValue.ProtectSetting.ChargeConstantVoltageDeltaA, 0, UnitIndex.U7);
                    this.ProtectSetting.ChargeConstantVoltageDeltaADelay = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeConstantVoltageDeltaADelay, UnitIndex.U3);
                    this.ProtectSetting.ChargeCurrentMax = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeCurrentMax, UnitIndex.U7);
                    this.ProtectSetting.ChargeCurrentMin = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeCurrentMin, UnitIndex.U7);
                    this.ProtectSetting.ChargeVoltageCheckMax = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeVoltageCheckMax, UnitIndex.U4);
                    this.ProtectSetting.ChargeVoltageCheckMin = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeVoltageCheckMin, UnitIndex.U4);
                    this.ProtectSetting.ChargeVoltageCheckTime = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeVoltageCheckTime, UnitIndex.U3);
                    this.ProtectSetting.ChargeVoltageMax = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeVoltageMax, UnitIndex.U4);
                    this.ProtectSetting.ChargeVoltageMin = fnCheckValueIsNull(tsValue.ProtectSetting.ChargeVoltageMin, UnitIndex.U4);
                    this.ProtectSetting.DischargeCapacityMax = fnCheckValueIsNull(tsValue.ProtectSetting.DischargeCapacityMax, UnitIndex.U2);
                    this.ProtectSetting.DischargeCapacityMin = fnCheckValueIsNull(tsValue.ProtectSetting.DischargeCapacityMin, UnitIndex.U2);
                    this.ProtectSetting.DischargeCurrentMax = fnCheckValueIsNull(tsValue.ProtectSetting.DischargeCurrentMax, UnitIndex.U7);
                    this.ProtectSetting.DischargeCurrentMin = fnCheckValueIsNull(tsValue.ProtectSetting.DischargeCurrentMin, UnitIndex.U7);
                    this.ProtectSetting.DischargeVoltageMax = fnCheckValueIsNull(tsValue.ProtectSetting.DischargeVoltageMax, UnitIndex.U4);
                    this.ProtectSetting.DischargeVoltageMin = fnCheckValueIsNull(tsValue.ProtectSetting.DischargeVoltageMin, UnitIndex.U4);
                    // isDeal false is passed explicitly, so a zero OCV limit stays as converted
                    // text rather than becoming empty.
                    this.ProtectSetting.FirstOcvMax = fnCheckValueIsNull(tsValue.ProtectSetting.FirstOcvMax, UnitIndex.U4, false);
                    this.ProtectSetting.FirstOcvMin = fnCheckValueIsNull(tsValue.ProtectSetting.FirstOcvMin, UnitIndex.U4, false);
                }

                this.ProtectTemp = fnCheckValueIsNull(tsValue.ProtectTemp, UnitIndex.U1);
                this.SampleTime = fnCheckValueIsNull(tsValue.SampleTime, UnitIndex.U3);
                // StepSettings is set to an empty list before the null check, so it is never null
                // once the constructor returns.
                this.StepSettings = new List<btsStepSetting>();

                if (tsValue.StepSettings != null)
                {
                    foreach (var s in fnCheckValueIsNull(tsValue.StepSettings, new List<StepSetting>()))
                    {
                        btsStepSetting btsss = new btsStepSetting();
                        // Step fields pass isDeal false, so a zero limit keeps its text; only
                        // Duration below blanks zeros.
                        btsss.Current = fnCheckValueIsNull(s.Current, UnitIndex.U7, false);
                        btsss.DcirResistanceMax = fnCheckValueIsNull(s.DcirResistanceMax, UnitIndex.U10,false);
                        btsss.DcirResistanceMin = fnCheckValueIsNull(s.DcirResistanceMin, UnitIndex.U10,false);
                        // This goes through the int-returning overload, so the rate is whatever
                        // int.TryParse makes of its text, widened to decimal?. Text such as "0.5"
                        // gives 0.
                        btsss.DcirResistanceRate = fnCheckValueIsNull(s.DcirResistanceRate, 0, UnitIndex.Default);
                        btsss.DcirTemp = fnCheckValueIsNull(s.DcirTemp, UnitIndex.U1,false);
                        // isDeal is true here, so a zero duration, such as the int 0 or the text
                        // "0", yields an empty string instead of a converted zero.
                        btsss.Duration = fnCheckValueIsNull(s.Duration, UnitIndex.U3, true);
                        // The value is converted with U3 and then parsed as a whole number for the
                        // int MaxDuration.
                        btsss.MaxDuration = fnCheckValueIsNull(s.MaxDuration, 0, UnitIndex.U3);
                        btsss.MinusDeltaA = fnCheckValueIsNull(s.MinusDeltaA, UnitIndex.U7, false);
                        btsss.MinusDeltaV = fnCheckValueIsNull(s.MinusDeltaV, UnitIndex.U4, false);
                        btsss.PlusDeltaA = fnCheckValueIsNull(s.PlusDeltaA, UnitIndex.U7, false);
                        btsss.PlusDeltaV = fnCheckValueIsNull(s.PlusDeltaV, UnitIndex.U4, false);
                        btsss.Power = fnCheckValueIsNull(s.Power, UnitIndex.U9, false);
                        btsss.Resistance = fnCheckValueIsNull(s.Resistance, UnitIndex.U10,false);
                        btsss.SOC = fnCheckValueIsNull(s.SOC, UnitIndex.Default,false);
                        btsss.StepNo = fnCheckValueIsNull(s.StepNo, 0);
                        // Standby is used only if s.StepType is null. The value is then cast by
                        // number to btsStepType.
                        StepType stemp = fnCheckValueIsNull(s.StepType, StepType.Standby);
                        btsss.StepType = fnStepTypeToBtsStepType(stemp);
                        btsss.StopCapacity = fnCheckValueIsNull(s.StopCapacity, UnitIndex.U2, false);
                        btsss.StopCurrent = fnCheckValueIsNull(s.StopCurrent, UnitIndex.U7, false);
                        btsss.StopVoltage = fnCheckValueIsNull(s.StopVoltage, UnitIndex.U4, false);
                        btsss.Voltage = fnCheckValueIsNull(s.Voltage, UnitIndex.U4, false);

                        // Steps are appended in source order.
                        this.StepSettings.Add(btsss);
                    }
                }

                this.TrayCode = fnCheckValueIsNull(tsValue.TrayCode);
                // Standard replaces a null tray type before the numeric cast to btsTrayType.
                TrayType temptrayType = fnCheckValueIsNull(tsValue.TrayType, Bramedor.BTS.Service.TrayType.Standard);
                this.TrayType = fnTrayTypeToBtsTrayType(temptrayType);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("btsTestSetting函数异常。异常代码:{0}", ex.ToString()));
                // A throw with no operand rethrows the same exception with its original stack
                // trace.
                throw;
            }
        }
    }
}
