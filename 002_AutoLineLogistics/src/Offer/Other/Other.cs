/*
 * Static helpers that turn configuration and PLC state into display text and answer questions
 * about fixtures. Device and fixture names come from the rename dictionaries in ConfigPlus and
 * fall back to the plain number. PLC signal text and colours come from dicplcStatusSignalField,
 * and status titles come from dicPlcStatusCustomTitle or PlcStatus.Text. PLC values are read from
 * dicDataGridIndex_dicPlcStatus_Heat, keyed first by mapping row index and then by status type,
 * and listFixDeviceMapping ties each fixture to its rows.
 */
using Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.AutoLinePlusConfig.ConfigInterface;
using AutoLineLogistics.Offer.Plc;


namespace AutoLineLogistics.Offer.Other
{
    public static class Other
    {
        /// <summary>
        /// With a rename, returns the name followed by the ID in parentheses; for example, device 5
        /// renamed to A gives A(5). Without a rename it returns just 5.
        /// </summary>
        public static string GetDevNameRename(int devID)
        {
            Dictionary<int, string> dicDevIDRename = Static.ConfigVariable.Instance.ConfigPlus.dicDevIDRename;
            if (dicDevIDRename.ContainsKey(devID))
            {
                return string.Format("{0}({1})",dicDevIDRename[devID],devID);
            }
            return devID.ToString();
        }
        /// <summary>
        /// Same lookup, but a renamed device yields the name alone.
        /// </summary>
        public static string GetDevNameRename_Pure(int devID)
        {
            Dictionary<int, string> dicDevIDRename = Static.ConfigVariable.Instance.ConfigPlus.dicDevIDRename;
            if (dicDevIDRename.ContainsKey(devID))
            {
                return dicDevIDRename[devID];
            }
            return devID.ToString();
        }
        /// <summary>
        /// Fixture counterpart of GetDevNameRename, using dicFixIDRename.
        /// </summary>
        public static string GetFixNameRename(int fixID)
        {
            Dictionary<int, string> dicFixIDRename = Static.ConfigVariable.Instance.ConfigPlus.dicFixIDRename;
            if (dicFixIDRename.ContainsKey(fixID))
            {
                return string.Format("{0}({1})", dicFixIDRename[fixID], fixID);
            }
            return fixID.ToString();
        }
        public static string GetFixNameRename_Pure(int fixID)
        {
            Dictionary<int, string> dicFixIDRename = Static.ConfigVariable.Instance.ConfigPlus.dicFixIDRename;
            if (dicFixIDRename.ContainsKey(fixID))
            {
                return dicFixIDRename[fixID];
            }
            return fixID.ToString();
        }        
        
        /// <summary>
        /// Pressure uses the unit chosen in SysConfig.SysUnit, while the air pressure and
        /// temperature strings below use the fixed Pa and Temp unit indexes through the static
        /// SystemUnit.
        /// </summary>
        public static string GetDisplayPressStr(double dValue)
        {
            string sDisplayTemp = "";
            sDisplayTemp = Static.ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValueStr(dValue, Unit.type.Press) + Static.ConfigVariable.Instance.SysConfig.SysUnit.GetUnitStr(Unit.type.Press);
            return sDisplayTemp;
        }
        public static string GetDisplayAirPressureStr(double dValue)
        {
            string sDisplayTemp = "";
            sDisplayTemp = SystemUnit.ToDisplayValueStr(dValue, Common.Unit.UnitIndex.Pa) + Unit.GetUnit(Unit.UnitIndex.Pa);
            return sDisplayTemp;
        }
        public static string GetDisplayTempStr(double dValue)
        {
            string sDisplayTemp = "";
            sDisplayTemp = SystemUnit.ToDisplayValueStr(dValue, Common.Unit.UnitIndex.Temp) + Unit.GetUnit(Unit.UnitIndex.Temp);
            return sDisplayTemp;
        }

        public static List<PlcStateSignal> GetDefaultListPlcStateSignal()
        {
            List<PlcStateSignal> defaultList = new List<PlcStateSignal>();

            // The default table maps signal 0 to green text and signal 1 to red text, both on a
            // white background.
            PlcStateSignal plcStateSignal = new PlcStateSignal{nSignal = 0, strSignalField = "无信号", FontColor = System.Drawing.Color.LimeGreen, BackgroundColor = System.Drawing.Color.White };
            defaultList.Add(plcStateSignal);

            plcStateSignal = new PlcStateSignal { nSignal = 1, strSignalField = "有信号", FontColor = System.Drawing.Color.Red, BackgroundColor = System.Drawing.Color.White };
            defaultList.Add(plcStateSignal);

            return defaultList;
        }

        /// <summary>
        /// A configured signal gives title_label; otherwise the result is title&lt;value&gt;, so an
        /// unconfigured value 3 gives title&lt;3&gt;. style is passed as null, so only the label is
        /// used.
        /// </summary>
        public static string GetPlcSignalField(int nSignal, PlcStatus.type plcType )
        {
            string strSignalField = "";
            System.Windows.Forms.DataGridViewCellStyle style = null;
            if (GetPlcSignalFieldColor(nSignal, plcType,ref strSignalField,ref style))
            {
                return string.Format("{0}_{1}",PlcStatusName(plcType), strSignalField);
            }
            else
            {
                return string.Format("{0}<{1}>", PlcStatusName(plcType), nSignal);
            }
        }
        /// <summary>
        /// Uses the enum name rather than any custom title, so log lines do not change with
        /// configuration.
        /// </summary>
        public static string GetPlcSignalField_log(int nSignal, PlcStatus.type plcType)
        {
            return string.Format("{0}<{1}>", plcType.ToString(), nSignal);
        }

        /// <summary>
        /// Returns false when the status type has no configured signals or none matches nSignal;
        /// otherwise it takes the first match's label. A new cell style with that entry's colours
        /// is built only when the caller passes a non-null style.
        /// </summary>
        public static bool GetPlcSignalFieldColor(int nSignal, PlcStatus.type plcType, ref string strSignal, ref System.Windows.Forms.DataGridViewCellStyle style)
        {

            Dictionary<PlcStatus.type, List<PlcStateSignal>> dicplcStatusSignalField = Static.ConfigVariable.Instance.ConfigPlus.dicplcStatusSignalField;
            if (dicplcStatusSignalField.ContainsKey(plcType))
            {
                IEnumerable<PlcStateSignal> listPlcStateSignal = dicplcStatusSignalField[plcType].Where(f => f.nSignal == nSignal);
                if (listPlcStateSignal.Count() >= 1)
                {
                    PlcStateSignal plcStateSignal = listPlcStateSignal.ToList()[0];
                    strSignal = plcStateSignal.strSignalField;

                    if (style != null)
                    {
                        style = new System.Windows.Forms.DataGridViewCellStyle();
                        style.ForeColor = plcStateSignal.FontColor;
                        style.SelectionForeColor = plcStateSignal.FontColor;
                        style.BackColor = plcStateSignal.BackgroundColor;
                    }
                    
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// In Server mode, the fixture's configured process type decides. In Plc mode with either
        /// Mitsubishi PLC type, the result is true only when every mapped row reports From as 0.
        /// Any other mode or PLC type returns true.
        /// </summary>
        public static bool GetIsFrom(FixStatusPlus fix)
        {
            AutoLineConfigPlus c = Static.ConfigVariable.Instance.ConfigPlus;

            MethodOfObta.FixtureProcessType t = c.MethodOfObtaMethodOfObta;
            if (t == MethodOfObta.FixtureProcessType.Server)
            {
                return FixType.GetFixProcessType(fix.FixtureID, c.dicFixProcessType) ==
                       FixType.ProcessType.From;
            }else if (t == MethodOfObta.FixtureProcessType.Plc)
            {
                if (c.devPlcType == Device.PlcType.Mitsubil_FX || c.devPlcType == Device.PlcType.MitsubiShi)
                {
                    return GetPlcStatus.LookPlcStatus(fix, PlcStatus.type.From, 0);
                }
            }
            return true;
        }

        public static string GetBackupSourceBarcodePath(FixStatusPlus fix)
        {
            // DefaultFormPath and FormationName are joined with no separator added between them;
            // fixture 4 ends in Fixture_source4.csv inside the formation folder.
            return string.Format("{0}{1}\\Fixture_source{2}.csv", Static.ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath, fix.FormationName, fix.FixtureID);
        }

        /// <summary>
        /// Returns one value for each mapped row that has status t recorded. Rows without it are
        /// skipped, so the list can be shorter than the mapping, and it is empty when nothing
        /// matches.
        /// </summary>
        public static List<int> LookPlcStatus(FixStatusPlus fix, PlcStatus.type t)
        {
            IEnumerable<FixDeviceMapping> listFDM =
                Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);

            List<int> ret = new List<int>();

            foreach (var fdm in listFDM)
            {
                if (Static.ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(fdm.nIndex) &&
                    Static.ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[fdm.nIndex].ContainsKey(t))
                {
                    int nValue = Static.ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[fdm.nIndex][t];
                    ret.Add(nValue);
                }
            }
            return ret;

        }

        /// <summary>
        /// Returns 0 when either the row or the status type is missing, the same result as a stored
        /// 0.
        /// </summary>
        public static int GetdicPlcStatus_Heat(int RowIndex, PlcStatus.type plcType)
        {
            int nvalue = 0;
            Dictionary<int, Dictionary<PlcStatus.type, int>> dic = Static.ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat;

            if (dic.ContainsKey(RowIndex))
            {
                if (dic[RowIndex].ContainsKey(plcType))
                {
                    nvalue = dic[RowIndex][plcType];
                }
            }

            return nvalue;
        }

        /// <summary>
        /// A custom title from configuration overrides the built-in PlcStatus.Text name.
        /// </summary>
        public static string PlcStatusName(PlcStatus.type t)
        {
            AutoLineConfigPlus c = Static.ConfigVariable.Instance.ConfigPlus;
            if (c.dicPlcStatusCustomTitle.ContainsKey(t))
            {
                return c.dicPlcStatusCustomTitle[t];
            }

            return PlcStatus.Text(t);
        }
    }
}
