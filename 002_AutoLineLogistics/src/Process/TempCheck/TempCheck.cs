/*
 * Decides whether a fixture's temperature has stayed in the configured range long enough for the
 * line to go on. It relies on two time points and a flag stored on the fixture. The timeout point
 * bounds the whole wait, and the stable point is reset whenever a reading falls out of range. The
 * abnormal flag stops further checking after a timeout or an exception. Readings are taken from
 * the PLC status only for the HR_TL PLC type.
 */
using AutoLineLogistics.Offer.Other;
using Common;
using Common.Log;
using Common.AutoLinePlusConfig;
using Common.BramedorCalculation;
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Process.TempCheck
{
    public class TempCheck
    {
        /// <summary>
        /// Returns true only once the stable time has passed. False means either keep waiting or,
        /// when the abnormal flag is set, that the check has given up.
        /// </summary>
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                // Once the flag is set, every later call returns false at once, so the timeout tip
                // is printed a single time; the flag must be cleared outside this method before
                // checking can resume.
                if (fix.tempCheck_PrintingAbnormal)
                {
                    return false;
                }

                //检测温度超过多长时间打印异常
                double TimeoutPrintingAbnormal = SystemUnit.ToDisplayValue(Static.ConfigVariable.Instance.ConfigPlus.OutTime, Unit.UnitIndex.U秒);
                // The timeout is tested before the readings, so an expired wait fails even if the
                // temperature is in range now. Example: with OutTime converted to 600 seconds, a
                // call 601 seconds after tempCheck_TimeoutRecordPoint logs the error and sets the
                // flag.
                if ((DateTime.Now- fix.tempCheck_TimeoutRecordPoint).TotalSeconds > TimeoutPrintingAbnormal)
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.err, "检测温度超时");
                    fix.tempCheck_PrintingAbnormal = true;
                    return false;
                }

                //温度稳定后多长时间再下发测试
                double PrintTimeInterval = SystemUnit.ToDisplayValue(Static.ConfigVariable.Instance.ConfigPlus.CheckStabilityTime, Unit.UnitIndex.U秒);
                //高温检查值
                double HighRange = SystemUnit.ToDisplayValue(Static.ConfigVariable.Instance.ConfigPlus.TempCheckH, Unit.UnitIndex.U度);
                //低温检查值
                double LowRange = SystemUnit.ToDisplayValue(Static.ConfigVariable.Instance.ConfigPlus.TempCheckL, Unit.UnitIndex.U度);

                // For other PLC types no readings are compared, so the check passes once
                // PrintTimeInterval has elapsed since the stable point.
                if (Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Device.PlcType.HR_TL)
                {
                    List<int> listTemp = new List<int>();
                    List<int> listTemp_ch1 = Other.LookPlcStatus(fix, PlcStatus.type.Temperature);//温度
                    listTemp.AddRange(listTemp_ch1);
                    foreach (int value in listTemp)
                    {
                        // Each raw reading is converted with the degree unit before it is
                        // compared, and one reading outside LowRange to HighRange is enough to
                        // fail. Example: with limits 20 and 30, a reading of 31 resets the stable
                        // point, and the full stability wait starts over.
                        if (!CalRange.RangeInside_LR(SystemUnit.ToDisplayValue((float)value, Unit.UnitIndex.U度), LowRange, HighRange))
                        {
                            fix.tempCheck_StableRecordPoint = DateTime.Now;
                            return false;
                        }
                    }
                }


                // The stable point is not moved on success, so later calls keep returning true
                // while the readings stay in range.
                if ((DateTime.Now - fix.tempCheck_StableRecordPoint).TotalSeconds > PrintTimeInterval)
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.msg, "温度达标");
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("TempCheck Run Exception:"+ ex.Message);
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.err, ex.Message);
                // An exception is handled like a timeout: the flag blocks further checks until it
                // is cleared.
                fix.tempCheck_PrintingAbnormal = true;
                return false;
            }
        }
    }
}
