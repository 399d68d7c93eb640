/*
 * Turns one channel's test data into the display strings for a custom report's channel-information
 * fields. The constructor gathers the inputs once. GetStep queries the channel's raw step rows and
 * step record and hands both to ProtoStep.StepFromProto, and the test-note record is then loaded
 * into _info. Each query is keyed by the channel's server IP, device type, device, unit, channel
 * and test IDs. GetValue then returns one field per call: the start-time and battery-ID branches
 * query the database again on each call, while the others read the cached step, _info or channel.
 * Blank results are shown as "-".
 */
using Common;
using System.Collections.Generic;
using Common.AutoLinePlusConfig.ExportData;

namespace AutoLineLogistics.Process.Export.Customize
{
    public class ChlInfoData
    {
        private readonly Channel _chl;
        private readonly SysConfigParam _sysConfig;

        /// <summary>
        /// Set by GetStep during construction. GetValue checks it for null before every use, and
        /// the branches that read the protection record also need at least one item in ListStep.
        /// </summary>
        public Step step;
        /// <summary>
        /// Read only by the bar-code branch of GetValue.
        /// </summary>
        private TestNoteChlInfo _info;
        public ChlInfoData(Channel Chl,SysConfigParam SysConfig)
        {
            _sysUnit = new SystemUnit();
            _chl = Chl;
            // _sysConfig must be assigned before GetStep runs, because GetStep reads its
            // HideCtrlStepID setting.
            _sysConfig = SysConfig;
            GetStep(_chl);
            _info = MySql.GetTestNoteChlInfo(_chl.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, _chl.TestID);
        }
        
        private readonly SystemUnit _sysUnit;

        /// <summary>
        /// Each branch sets strValue for one field and applies its own "-" fallback. An enum value
        /// that matches no branch therefore returns the empty string rather than "-".
        /// </summary>
        public string GetValue(CustomReportEnum.ChlInfo t)
        {
            string strValue = "";
            if (t == CustomReportEnum.ChlInfo.CurrStepNo)
            {
                if (step != null)
                {
                    strValue = step.StartStepID.ToString();
                }

                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.CurrLoopNo)
            {
                // The loop number is not looked up, so this field is always "-".
                strValue = "-";
            }
            else if (t == CustomReportEnum.ChlInfo.BarCode)
            {
                // Taken from the test-note record loaded in the constructor, unlike BatID below,
                // which queries the barcode at call time.
                strValue = _info.SN;
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.SafeRange_U_I)
            {
                // Joins the time, voltage and current recorded in the first step item's protection
                // settings as value-plus-unit parts separated by "/", writing "0" for any part the
                // formatter returns blank. For example, a blank time and a voltage of "4.2" give
                // "0<time unit>/4.2<volt unit>/...". With no step or no items, the whole field
                // becomes "-".
                if (step != null && step.ListStep.Count > 0)
                {
                    string strPrtValue = _sysUnit.ToDisplayTimeStr(step.ListStep[0].Prt.recordTime);
                    if (string.IsNullOrWhiteSpace(strPrtValue))
                    {
                        strValue += "0";
                    }
                    else
                    {
                        strValue += strPrtValue;
                    }
                    strValue += $"{_sysUnit.GetUnitStr(Unit.type.time)}/";

                    strPrtValue = _sysUnit.ToDisplayVoltStr(step.ListStep[0].Prt.recordVolt);
                    if (string.IsNullOrWhiteSpace(strPrtValue))
                    {
                        strValue += "0";
                    }
                    else
                    {
                        strValue += strPrtValue;
                    }

                    strValue += $"{_sysUnit.GetUnitStr(Unit.type.volt)}/";
                    strPrtValue = _sysUnit.ToDisplayCurrStr(step.ListStep[0].Prt.recordCurr);
                    if (string.IsNullOrWhiteSpace(strPrtValue))
                    {
                        strValue += "0";
                    }
                    else
                    {
                        strValue += strPrtValue;
                    }
                    strValue += _sysUnit.GetUnitStr(Unit.type.curr);
                }
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.BiLiHao)
            {
                if (step != null)
                {
                    strValue = step.Creator;
                }

                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.Range_Cha_UI_Chg_I)
            {
                if (_chl != null)
                {
                    // The result has the form <voltage range><unit>/+<charge
                    // range><unit>-<discharge range><unit>. Each range is converted to a base
                    // value with its unit index and then formatted for display.
                    strValue = $"{_sysUnit.ToDisplayVolt(SystemUnit.ToBaseValue(_chl.VoltRange, Unit.UnitIndex.VoltX5))}{_sysUnit.GetUnitStr(Unit.type.volt)}";
                    strValue += "/";
                    strValue += $"+{_sysUnit.ToDisplayCurr(SystemUnit.ToBaseValue(_chl.ChgCurrRange, Unit.UnitIndex.curr))}{_sysUnit.GetUnitStr(Unit.type.curr)}";
                    strValue += $"-{_sysUnit.ToDisplayCurr(SystemUnit.ToBaseValue(_chl.DisChaCurrRange, Unit.UnitIndex.curr))}{_sysUnit.GetUnitStr(Unit.type.curr)}";
                    // Any per-step current ranges are appended inside parentheses, each value
                    // followed by its unit, with no separator between entries.
                    if (_chl.ListStepRange.Count > 0)
                    {
                        strValue += "(";
                        foreach (float va in _chl.ListStepRange)
                        {
                            strValue += $"{_sysUnit.ToDisplayCurr(SystemUnit.ToBaseValue(va, Unit.UnitIndex.curr))}{_sysUnit.GetUnitStr(Unit.type.curr)}";
                        }
                        strValue += ")";
                    }
                }
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.ProcedureDesc)
            {
                if (step != null)
                {
                    strValue = step.Remark;
                }

                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.StartTime)
            {
                // Queried from the database on each call rather than taken from the constructor's
                // data.
                strValue = MySql.GetStartTime(_chl.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, _chl.TestID);
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.BatID)
            {
                strValue = MySql.GetBarcode(_chl.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, _chl.TestID);
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
            }
            else if (t == CustomReportEnum.ChlInfo.H_Val_Volt)
            {
                if (step != null && step.ListStep.Count > 0)
                {
                    strValue = _sysUnit.ToDisplayVoltStr(step.ListStep[0].Prt.prtVoltH);
                }
                // The unit is appended only to a non-blank value, so a missing limit shows "-"
                // without a unit. The three limit branches below follow the same rule.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
                else
                {
                    strValue += _sysUnit.GetUnitStr(Unit.type.volt);
                }
            }
            else if (t == CustomReportEnum.ChlInfo.L_Val_Volt)
            {
                if (step != null && step.ListStep.Count > 0)
                {
                    strValue = _sysUnit.ToDisplayVoltStr(step.ListStep[0].Prt.prtVoltL);
                }
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
                else
                {
                    strValue += _sysUnit.GetUnitStr(Unit.type.volt);
                }
            }
            else if (t == CustomReportEnum.ChlInfo.L_Val_Curr)
            {
                if (step != null && step.ListStep.Count > 0)
                {
                    strValue = _sysUnit.ToDisplayCurrStr(step.ListStep[0].Prt.prtCurrL);
                }
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
                else
                {
                    strValue += _sysUnit.GetUnitStr(Unit.type.curr);
                }
            }
            else if (t == CustomReportEnum.ChlInfo.H_Val_Curr)
            {
                if (step != null && step.ListStep.Count > 0)
                {
                    strValue = _sysUnit.ToDisplayCurrStr(step.ListStep[0].Prt.prtCurrH);
                }
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    strValue = "-";
                }
                else
                {
                    strValue += _sysUnit.GetUnitStr(Unit.type.curr);
                }
            }
            return strValue;
        }

        /// <summary>
        /// Loads the channel's step rows with GetStepInfo and its step record with GetStepChlInfo.
        /// It then passes the rows, the step object, the charge-current range, the device type and
        /// the hide-control-step setting to ProtoStep.StepFromProto.
        /// </summary>
        private void GetStep(Channel chl)
        {
            List<SqlStep> _sqlStep = MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            step = MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
            Proto.ProtoStep.StepFromProto(_sqlStep, chl.ChgCurrRange, chl.DevType, step, _sysConfig.sysSet.HideCtrlStepID);
        }

    }
}
