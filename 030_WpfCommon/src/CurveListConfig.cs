using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Common;
using Common.Nda;
using Newtonsoft.Json;

namespace WpfCommon
{
    /// <summary>
    /// The curves the data analysis (RuntimeData.DACurveList) and the curve compare
    /// (RuntimeData.CompareCurveList) draw, kept in the config folder's CurveList.ini: a section
    /// each, its Count and each curve as the JSON the programs send curves in (Curve1 ...). With
    /// no curves kept, a list holds the voltage and current over the test time.
    /// </summary>
    public static class CurveListConfig
    {
        public const string SectionDA = "CurveDA";
        public const string SectionCompare = "CurveCompare";

        public static string ConfigPath()
        {
            return Path.Combine(BTS.ConfigDir(), "CurveList.ini");
        }

        public static List<CurveParam> GetCurveDAParamFromIni()
        {
            return GetCurveParamFromIni(ConfigPath(), SectionDA);
        }

        public static List<CurveParam> GetCurveCompareParamFromIni()
        {
            return GetCurveParamFromIni(ConfigPath(), SectionCompare);
        }

        public static void SaveCurveDAParamToIni()
        {
            SaveCurveParamToIni(ConfigPath(), SectionDA, RuntimeData.DACurveList);
        }

        public static void SaveCurveCompareParamToIni()
        {
            SaveCurveParamToIni(ConfigPath(), SectionCompare, RuntimeData.CompareCurveList);
        }

        /// <summary>
        /// The curves of a section; a curve that cannot be read is left out.
        /// </summary>
        public static List<CurveParam> GetCurveParamFromIni(string strPath, string strSection)
        {
            List<CurveParam> list = new List<CurveParam>();
            int count = File.Exists(strPath) ? IniFile.ReadInt(strPath, strSection, "Count", "0") : 0;
            for (int i = 1; i <= count; i++)
            {
                try
                {
                    CurveParam p = JsonConvert.DeserializeObject<CurveParam>(IniFile.Read(strPath, strSection, "Curve" + i, "", 65535));
                    if (p != null)
                    {
                        list.Add(p);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("CurveListConfig {0} Curve{1}: {2}", strSection, i, ex.Message));
                }
            }
            if (list.Count == 0)
            {
                list.Add(DefaultCurve());
            }
            return list;
        }

        public static void SaveCurveParamToIni(string strPath, string strSection, List<CurveParam> list)
        {
            list = list ?? new List<CurveParam>();
            IniFile.Write(strPath, strSection, "Count", list.Count.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                IniFile.Write(strPath, strSection, "Curve" + (i + 1), JsonConvert.SerializeObject(list[i]));
            }
        }

        private static CurveParam DefaultCurve()
        {
            CurveParam p = new CurveParam();
            p.LabelName = Curve.Text(Curve.AxisType.Volt) + "/" + Curve.Text(Curve.AxisType.Curr);
            p.XType = Curve.AxisType.TestTime;
            p.BackColor = Color.White;
            p.ListYLine.Add(new CurveLineParam { AxisType = Curve.AxisType.Volt, Color = Color.Red });
            p.ListYLine.Add(new CurveLineParam { AxisType = Curve.AxisType.Curr, Color = Color.Blue });
            return p;
        }
    }
}
