using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The JM report window's settings: the folder the reports go to, the units of time, voltage,
    /// current, capacity and resistance, and the report parameters checked, in their export order.
    /// They are kept in JMReport.ini in the configuration folder in force (BTS.ConfigDir).
    /// </summary>
    public partial class JMReportConfig
    {
        private const string IniName = "JMReport.ini";
        private const string Section = "JMReport";

        public string JmReportDir { get; set; } = string.Empty;

        public Unit.UnitIndex JmUnitTime { get; set; } = Unit.GetIndex("s");

        public Unit.UnitIndex JmUnitVolt { get; set; } = Unit.GetIndex("V");

        public Unit.UnitIndex JmUnitCurr { get; set; } = Unit.GetIndex("A");

        public Unit.UnitIndex JmUnitCap { get; set; } = Unit.GetIndex("Ah");

        public Unit.UnitIndex JmUnitIr { get; set; } = Unit.GetIndex("mOhm");

        /// <summary>
        /// The parameters checked, in the order the report exports them.
        /// </summary>
        public List<JmReportParam> ListJmReportParam { get; set; } = new List<JmReportParam>();

        /// <summary>
        /// Every parameter the report can export (all but the select-all node's).
        /// </summary>
        public static List<JmReportParam> AllJmReportParams
        {
            get
            {
                return Enum.GetValues(typeof(JmReportParam)).Cast<JmReportParam>()
                    .Where(p => p != JmReportParam.JMREPORT_PARAM_SELECT_ALL).Distinct().ToList();
            }
        }

        /// <summary>
        /// Reads the settings saved; what was never saved keeps its default.
        /// </summary>
        public void Load()
        {
            JmReportDir = IniFile.ReadLocal(IniName, Section, "Dir", JmReportDir);
            JmUnitTime = (Unit.UnitIndex)IniFile.ReadLocalInt(IniName, Section, "UnitTime", ((int)JmUnitTime).ToString());
            JmUnitVolt = (Unit.UnitIndex)IniFile.ReadLocalInt(IniName, Section, "UnitVolt", ((int)JmUnitVolt).ToString());
            JmUnitCurr = (Unit.UnitIndex)IniFile.ReadLocalInt(IniName, Section, "UnitCurr", ((int)JmUnitCurr).ToString());
            JmUnitCap = (Unit.UnitIndex)IniFile.ReadLocalInt(IniName, Section, "UnitCap", ((int)JmUnitCap).ToString());
            JmUnitIr = (Unit.UnitIndex)IniFile.ReadLocalInt(IniName, Section, "UnitIr", ((int)JmUnitIr).ToString());

            ListJmReportParam = new List<JmReportParam>();
            string strParams = IniFile.ReadLocal(IniName, Section, "Params", string.Empty);
            foreach (string strName in strParams.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                JmReportParam param;
                if (Enum.TryParse(strName.Trim(), out param) && param != JmReportParam.JMREPORT_PARAM_SELECT_ALL
                    && !ListJmReportParam.Contains(param))
                {
                    ListJmReportParam.Add(param);
                }
            }
        }

        public void Save()
        {
            IniFile.WriteLocal(IniName, Section, "Dir", JmReportDir ?? string.Empty);
            IniFile.WriteLocal(IniName, Section, "UnitTime", ((int)JmUnitTime).ToString());
            IniFile.WriteLocal(IniName, Section, "UnitVolt", ((int)JmUnitVolt).ToString());
            IniFile.WriteLocal(IniName, Section, "UnitCurr", ((int)JmUnitCurr).ToString());
            IniFile.WriteLocal(IniName, Section, "UnitCap", ((int)JmUnitCap).ToString());
            IniFile.WriteLocal(IniName, Section, "UnitIr", ((int)JmUnitIr).ToString());
            IniFile.WriteLocal(IniName, Section, "Params", string.Join(",", ListJmReportParam.Select(p => p.ToString())));
        }
    }
}
