/*
 * Loads a step program (Step) for a fixture, either from a configured directory or from a given
 * file. GetStepDir resolves and checks the directory. GetStepToDir then picks a template by
 * configuration. R7 takes the one XML file that passes the optional process-type and step-count
 * checks and merges it. DalronoCustomize parses a single 14-column CSV into StepItems, inserting a
 * pressure step whenever the pressure changes. Every loader merges the steps with retest-aware
 * parameters from StepComAtlPrt for the fixture's first device ID. The chosen file is kept in
 * fix.strStepilePath, and StepCheck hands the fixture to AutoLineStepCheck subscribers.
 */
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.IoDirFile;
using Common.Log;
using Common.Resource;
using static Common.Unit;
using NPOI.HSSF.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using StepCom = AutoLineLogistics.Offer.StepCom;

namespace AutoLineLogistics.Process.GetStep
{
    public static class LocalStep
    {
        /// <summary>
        /// Resolves the directory with the configured obtaining method, then dispatches on the
        /// configured template. An invalid directory or an unknown template gives null after a tip.
        /// Any exception is logged and also turned into null, including the ones GetLocalStepPath
        /// throws for no file or several files, so callers only need to test for null.
        /// </summary>
        public static Step GetStepToDir(FixStatusPlus fix)
        {
            try
            {
                var strLessDir = "";
                var b = GetStepDir(fix, ConfigVariable.Instance.ConfigPlus.GetStepMethodOfObta, out strLessDir);
                if(!b) { return null; }
                if (ConfigVariable.Instance.ConfigPlus.GetStepTemplateContent == GetTemplate.GetStepTemplate.R7)
                {
                    return GetLocalStepToDir(fix, strLessDir);
                }
                else if (ConfigVariable.Instance.ConfigPlus.GetStepTemplateContent == GetTemplate.GetStepTemplate.DalronoCustomize)
                {
                    return GetStep_DalronoCustomize(fix, strLessDir);
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, Resource.ProductionLineConfigurationIsNotContentSelectionProcessTemplates);
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetStep Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, Resource.GetAnExceptionProcessStep + ":" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Maps the obtaining method to a base directory. ProductionLine, LocalGetStep and
        /// TempGetStep share LocalStepPath, and Dock uses a per-fixture entry. Any other method
        /// leaves strDir empty, so the emptiness check rejects it. strDir takes the GetDir_LessSR
        /// result only on success; on failure it keeps the configured value.
        /// </summary>
        public static bool GetStepDir(FixStatusPlus fix, MethodOfObta.GetStepTheWay t, out string strDir)
        {
            strDir = "";
            if (t == MethodOfObta.GetStepTheWay.ProductionLine || t == MethodOfObta.GetStepTheWay.LocalGetStep || t == MethodOfObta.GetStepTheWay.TempGetStep)
            {
                strDir = ConfigVariable.Instance.ConfigPlus.LocalStepPath;
            }
            else if (t == MethodOfObta.GetStepTheWay.Dock)
            {
                // The first Dock request for a fixture seeds the shared dictionary with
                // LocalStepPath, so later requests for that fixture read the same entry.
                if (!ConfigVariable.Instance.ConfigPlus.dicFixStepPath.ContainsKey(fix.FixtureID))
                {
                    ConfigVariable.Instance.ConfigPlus.dicFixStepPath[fix.FixtureID] = ConfigVariable.Instance.ConfigPlus.LocalStepPath;
                }
                strDir = ConfigVariable.Instance.ConfigPlus.dicFixStepPath[fix.FixtureID];
            }
            string strLessDir = DirComUse.GetDir_LessSR(strDir);
            if (string.IsNullOrWhiteSpace(strLessDir))
            {
                // Both tips show the configured path, not strLessDir.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Resource1.DirectoryCanNotBeEmpty, strDir));
                return false;
            }
            if (!Directory.Exists(strLessDir))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Resource1.DirectoryDirectoryDoesNotExist, strDir));
                return false;
            }
            strDir = strLessDir;
            return true;
        }

        /// <summary>
        /// Returns the one XML file in DirPath that survives the checks, and hands back through Prt
        /// the parameters that are later merged with it. A file that fails the process-type check
        /// against Prt, or the file-name step-number check, is dropped with a ConfigInfo tip. When
        /// the matching anti_ flag is true, that check is skipped. A missing directory, no
        /// survivors or several survivors all throw, so callers get either one path or an
        /// exception.
        /// </summary>
        public static string GetLocalStepPath(FixStatusPlus fix, string DirPath, out StepAtlPrt Prt, string searchCnd = "*.xml")
        {
            bool isRetest = false;
            // Retest parameters are used only when the fixture is a retest and the configuration
            // enables them; otherwise the normal parameters apply.
            if (fix.Retest && ConfigVariable.Instance.ConfigPlus.IsRetestUseRetestPrt)
            {
                isRetest = true;
            }
            // This takes the first device ID through a ushort cast, as the other readers do. An
            // empty ListDevID throws.
            ushort channel = (ushort)fix.ListDevID[0];
            // Prt depends on the fixture's origin from GetIsFrom, the apply-to-all setting and the
            // channel. It is also the reference each file's process type is checked against.
            Prt = StepCom.StepComAtlPrt.GetStepAtlPrt(Offer.Other.Other.GetIsFrom(fix), ConfigVariable.Instance.SysConfig.AtlPrtApplyToAll, channel, isRetest);
            
            var di = new DirectoryInfo(DirPath);
            if (!di.Exists)
            {
                throw new Exception(string.Format("目录:{0}不存在", DirPath));
            }
            List<string> listFilePath = new List<string>(); 
            var arr = DirComUse.GetFiles(DirPath, searchCnd);
            foreach (var item in arr)
            {
                string strR;
                if (!ConfigVariable.Instance.ConfigPlus.anti_IsProcessTypeDefensive)
                {
                    if (!StepCom.StepComDefensive.ProcessTypeDefensive(item.FullName, Prt, out strR))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ConfigInfo, strR);
                        continue;
                    }
                }
                if (!ConfigVariable.Instance.ConfigPlus.anti_IsCheckNumberSteps) {
                    if (!StepCom.StepComDefensive.JudgeStepNum(item.FullName, out int StepNumOfName, out int StepNum))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ConfigInfo, string.Format(Resource2.ProcessStepNumberMarksTheFileNameAnTheNumberOfProcessStepXmlInconsistencies, StepNum, StepNumOfName));
                        continue;
                    }
                }

                listFilePath.Add(item.FullName);
            }
            // Example: if a.xml and b.xml both pass, this throws with both full paths joined by
            // commas. If only a.xml passes, its path is returned.
            if (listFilePath.Count > 1)
            {
                throw new Exception(string.Format("目录:{0}筛选出多个合要求的xml,{1}", DirPath, string.Join(",", listFilePath)));
            }
            if (listFilePath.Count < 1)
            {
                throw new Exception(string.Format("目录:{0}没有合要求的xml", DirPath));
            }
            string Path = listFilePath[0];
            return Path;
        }

        /// <summary>
        /// Finds the file with GetLocalStepPath and merges it with the retest flag, the same Prt
        /// and the system settings. fix.strStepilePath is set even when Merge returns null, but the
        /// Debug tip is sent only for a non-null step. Exceptions from GetLocalStepPath reach the
        /// caller.
        /// </summary>
        public static Step GetLocalStepToDir(FixStatusPlus fix, string DirPath, string searchCnd = "*.xml") {
            var path = GetLocalStepPath(fix, DirPath, out var Prt, searchCnd);
            var mg = new StepCom.StepComMerge();
            var step = mg.Merge(path, fix.Retest, Prt, ConfigVariable.Instance.SysConfig.sysSet);
            if (step != null) { ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Debug, string.Format(Resource1.GetCompleteProcessStep, path)); }
            fix.strStepilePath = path;
            return step;
        }

        /// <summary>
        /// 1-based column numbers of the custom CSV; DalronoCustomizeStepColText gives the header
        /// each column must carry. Columns 11 to 14 are checked in the header but are not read when
        /// building steps.
        /// </summary>
        enum DalronoCustomizeStepCol
        {
            Workstep = 1,//工步
            Process = 2,//工艺
            Setcurrent = 3,//设定电流
            Setvoltage = 4,//设定电压
            Cutoffcurrent = 5,//截止电流
            Cutoffvoltage = 6,//截止电压
            Cutoffcapacity = 7,//截止容量
            Time = 8,//时间
            TimeUnit = 9,//时间单位
            Pressure = 10,//压力
            Temperature = 11,//温度
            Cycles = 12,//循环次数
            Uppertemperaturelimit = 13,//温度上限
            Changethetime = 14,//修改时间
        }
        
        /// <summary>
        /// Builds a Step from the single CSV in strDirLess. Row 1 must hold the template headers,
        /// and each later row becomes one StepItem, preceded by a SetPress item when its pressure
        /// differs from the last one set. A wrong file count, too few columns, header mismatches, a
        /// bad step number or an unknown step type return null. Unparsable numeric cells are all
        /// reported first, then give null at the end. The list ends with a Delimit item before it
        /// is merged.
        /// </summary>
        public static Step GetStep_DalronoCustomize(FixStatusPlus fix, string strDirLess)
        {
            // Only the top level of the directory is searched, and exactly one CSV must be there.
            string[] arrFile = Directory.GetFiles(strDirLess, "*.csv");
            if (arrFile.Length > 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Resource1.DirectoryPluralityCsvFile, strDirLess));
                return null;
            }
            if (arrFile.Length < 1)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Resource1.DirectoryNotFoundCsvFile, strDirLess));
                return null;
            }
            var filepath = arrFile[0];
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Debug, string.Format(Resource1.CsvLoadingProcessStepPath, filepath));
            
            var csv = new CsvStreamReader(filepath);
            // The header loop covers only the columns that exist, so without this check a shorter
            // file with correct headers would pass.
            if (csv.ColCount < 14)
            {
                //14是指csv文件的列数
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Resource1.ProcessStepTheContentIsLessThanTheNumberOfColumns1 + "14", filepath));
                return null;
            }
            // 先验证第1行是否是正确的csv文件
            var isIllegal = false;
            // csv is indexed [row, column] from 1, and every header cell is compared so that all
            // mismatches are reported. A column past the 14th has no template name, so its header
            // must be empty to pass.
            for (int i = 1; i <= csv.ColCount; i++)
            {
                var actual = csv[1, i];
                var v_Def = DalronoCustomizeStepColText((DalronoCustomizeStepCol)i);
                if (actual != v_Def)
                {
                    isIllegal = true;
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(ResourceN.ColumnProcessStepCsvFileTheActualColumnNameTemplateDefinesTheColumnNameInconsistency, i, actual, v_Def));
                }
            }
            if (isIllegal) { return null; }

            var Isillegal = false;
            var Onestep = new Step();
            // StepID numbers the emitted items from 1, including inserted pressure items.
            // dou_Pressure holds the last pressure that was set. Its fixed initial value makes the
            // first row emit a SetPress item unless its pressure equals that value.
            int StepID = 1, rowIndex = 0; double dou_Pressure = -1995.02;
            for (int i = 2; i <= csv.RowCount; i++)
            {
                // CSV row 2 is step 1, so the Workstep cell of row 2 must read 1, row 3 must read
                // 2, and so on.
                rowIndex = i - 1;
                var StepItem = new StepItem();
                StepItem.Prt.recordTime = ConfigVariable.Instance.SysConfig.sysSet.DefaultRecordTime.ToString();

                // 工步
                string StepNum = csv[i, 1];
                int number = 0;
                if (!int.TryParse(StepNum, out number))
                {
                    // 如果 转换失败
                    //读取第 {0} 行工步,工步序号格式不正确
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Resource1.ReadsTheFirstProcessStepOfTheProcessStepNumberIsMalformed, rowIndex));
                    return null;
                }
                else
                {
                    if (number != rowIndex) // 如果读出来的不是连续
                    {
                        //读取第 {0} 工步,其工步序数不正确为 {1}
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(Resource2.ReadsTheFirstProcessStepOfTheProcessStepSequenceNumbersIncorrectValueOf, rowIndex, number));
                        return null;
                    }
                }
                string StepType1 = csv[i, 2];
                // 静置 maps to Stay directly; any other text goes through StepType.GetStepType, and
                // a NoType result rejects the file.
                if (StepType1 == "静置")
                {
                    StepItem.StepTypee = StepType.type.Stay;
                }
                else
                {
                    StepItem.StepTypee = StepType.GetStepType(StepType1);
                    if (StepItem.StepTypee == StepType.type.NoType)
                    {
                        //第 {0}行的{1}列的值:{2}无法转换为相应的工步
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, string.Format(ResourceN.RanksValueCanNotBeConvertedToTheCorrespondingProcessStep, i, 1, StepType1));
                        return null;
                    }
                }


                // 设定电流
                double dou = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Setcurrent, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 3], out dou);
                // A zero value leaves the limit unset, and so does a cell that failed to parse,
                // since it reads as 0. A non-zero value is converted from amperes with
                // SystemUnit.ToBaseValueStr and stored as text.
                if (dou != 0) { StepItem.Limit.limitCurr = Common.SystemUnit.ToBaseValueStr(dou.ToString(), UnitIndex.current_A); }
                // 设定电压
                dou = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Setvoltage, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 4], out dou);
                // Same rule as the current limit, in volts.
                if (dou != 0) { StepItem.Limit.limitVolt = Common.SystemUnit.ToBaseValueStr(dou.ToString(), UnitIndex.volt_V); }
                // 截止电流
                dou = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Cutoffcurrent, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 5], out dou);
                if (dou != 0) { StepItem.Limit.cutoffCurr = Common.SystemUnit.ToBaseValueStr(dou.ToString(), UnitIndex.current_A); }
                // 截止电压
                dou = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Cutoffvoltage, fix.FixtureID, ref Isillegal);
                double.TryParse(csv[i, 6], out dou);
                if (dou != 0) { StepItem.Limit.cutoffVolt = Common.SystemUnit.ToBaseValueStr(dou.ToString(), UnitIndex.volt_V); }
                // 截止容量
                dou = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Cutoffcapacity, fix.FixtureID, ref Isillegal);
                // Capacity is read in mAh; zero leaves limitCap unset.
                if (dou != 0) { StepItem.Limit.limitCap = Common.SystemUnit.ToBaseValueStr(dou.ToString(), UnitIndex.capacity_mAh); }
                // 时间
                dou = GetStepCsvValues(csv, i, DalronoCustomizeStepCol.Time,fix.FixtureID, ref Isillegal);
                // 时间单位: h, min, s, ms or d; any other text counts as seconds.
                UnitIndex timeUnit = GetIndex(csv[i, (int)DalronoCustomizeStepCol.TimeUnit]);
                // GetIndex may also recognize a unit that is not a time unit, and comparing unit
                // types forces that case to seconds too. For example, Time 30 with unit min is
                // stored as 30 minutes in the base time unit.
                if (GetUnitType(timeUnit) != GetUnitType(UnitIndex.time_s)) { timeUnit = UnitIndex.time_s; }
                if (dou != 0) { StepItem.Limit.limitTime = Common.SystemUnit.ToBaseValueStr(dou.ToString(), timeUnit); }

                double pressure = GetStepCsvValues(csv,i,DalronoCustomizeStepCol.Pressure, fix.FixtureID, ref Isillegal);
                // A SetPress item goes before this row's item only when the pressure changes, and
                // it copies the row's time limit. Example: pressures 0.5, 0.5, 1.25 give IDs 1
                // (SetPress), 2, 3, 4 (SetPress), 5.
                if (pressure!=dou_Pressure)
                {
                    var stepDefPressure = new StepItem();
                    stepDefPressure.StepID = StepID++;
                    stepDefPressure.StepTypee = StepType.type.SetPress;
                    stepDefPressure.Prt.recordTime = ConfigVariable.Instance.SysConfig.sysSet.DefaultRecordTime.ToString();
                    stepDefPressure.Limit.limitTime = StepItem.Limit.limitTime;
                    stepDefPressure.Limit.ctrlValue = new ControlStep();
                    stepDefPressure.Limit.ctrlValue.ControlType = ControlStep.CtrlType.Press;
                    // The int cast truncates after scaling by ten: 0.5 gives 5 and 1.25 gives 12.
                    stepDefPressure.Limit.ctrlValue.PressChange = (float)(int)(pressure * 10);
                    Onestep.ListStep.Add(stepDefPressure);
                    dou_Pressure = pressure;
                }
                StepItem.StepID = StepID++;
                Onestep.ListStep.Add(StepItem);
            }

            // Checked only after every row has been read, so all unparsable cells have already
            // been reported.
            if (Isillegal) { return null; }

            var Counting = new StepItem();
            // In the example above, StepID is 6 after the last row, so the Delimit item gets 7.
            Counting.StepID = StepID + 1;
            Counting.StepTypee = StepType.type.Delimit;
            Onestep.ListStep.Add(Counting);

            bool isRetest = false;
            if (fix.Retest && ConfigVariable.Instance.ConfigPlus.IsRetestUseRetestPrt)
            {
                isRetest = true;
            }
            // This is a ushort cast, as in GetLocalStepPath.
            ushort channel = (ushort)fix.ListDevID[0];

            // The parameters are computed as in GetLocalStepPath, and MergeStep then combines them
            // with the list built in memory.
            var prt = StepCom.StepComAtlPrt.GetStepAtlPrt(Offer.Other.Other.GetIsFrom(fix), ConfigVariable.Instance.SysConfig.AtlPrtApplyToAll, channel, isRetest);
            var mg = new StepCom.StepComMerge();
                Onestep = mg.MergeStep(Onestep, filepath, fix.Retest, prt, ConfigVariable.Instance.SysConfig.sysSet);
            fix.strStepilePath = filepath;

            return Onestep;
        }
        /// <summary>
        /// Parses one numeric cell. On failure it sends a tip naming the row and column, sets
        /// Isillegal and returns 0, so the caller keeps reading. Isillegal is only ever set here,
        /// never cleared.
        /// </summary>
        static double GetStepCsvValues(CsvStreamReader csv, int Rows, DalronoCustomizeStepCol t, int fixID, ref bool Isillegal) {
            double v = 0;
            if(!double.TryParse(csv[Rows, (int)t], out v))
            {
                // 第 {0}行的{1}列的值无法转换,可能是非法数据
                ConfigVariable.Instance.logInfo.SendTip(fixID, Leaver.ProductionCapacity, string.Format(Resource2.RanksTheValueOfTheIllegalCanNotResolve, Rows, (int)t));
                Isillegal = true;
            }
            return v;
        }
        /// <summary>
        /// The header expected in row 1 for each column; a value with no case gives an empty
        /// string.
        /// </summary>
        static string DalronoCustomizeStepColText(DalronoCustomizeStepCol t){
            string str = "";
            switch (t)
            {
                case DalronoCustomizeStepCol.Workstep: str = "工步"; break;
                case DalronoCustomizeStepCol.Process: str = "工艺"; break;
                case DalronoCustomizeStepCol.Setcurrent: str = "设定电流"; break;
                case DalronoCustomizeStepCol.Setvoltage: str = "设定电压"; break;
                case DalronoCustomizeStepCol.Cutoffcurrent: str = "截止电流"; break;
                case DalronoCustomizeStepCol.Cutoffvoltage: str = "截止电压"; break;
                case DalronoCustomizeStepCol.Cutoffcapacity: str = "截止容量"; break;
                case DalronoCustomizeStepCol.Time: str = "时间"; break;
                case DalronoCustomizeStepCol.TimeUnit: str = "时间单位"; break;
                case DalronoCustomizeStepCol.Pressure: str = "压力"; break;
                case DalronoCustomizeStepCol.Temperature: str = "温度"; break;
                case DalronoCustomizeStepCol.Cycles: str = "循环次数"; break;
                case DalronoCustomizeStepCol.Uppertemperaturelimit: str = "温度上限"; break;
                case DalronoCustomizeStepCol.Changethetime: str = "修改时间"; break;
            }
            return str;
        }

        /// <summary>
        /// Loads one given XML path with the same checks as GetLocalStepPath, but a failed check
        /// throws instead of skipping the file. The MES, PLC and WCF loaders call it and set
        /// fix.strStepilePath themselves.
        /// </summary>
        public static Step GetLocalStepToFile(FixStatusPlus fix, string xmlPath)
        {
            if (!File.Exists(xmlPath)) { throw new Exception(string.Format("文件:{0},不存在", xmlPath)); }
            bool isRetest = false;
            if (fix.Retest && ConfigVariable.Instance.ConfigPlus.IsRetestUseRetestPrt)
            {
                isRetest = true;
            }
            var channel = (ushort)fix.ListDevID[0];
            var Prt = StepCom.StepComAtlPrt.GetStepAtlPrt(Offer.Other.Other.GetIsFrom(fix), ConfigVariable.Instance.SysConfig.AtlPrtApplyToAll, channel, isRetest);
            if (!ConfigVariable.Instance.ConfigPlus.anti_IsProcessTypeDefensive)
            {
                var b = StepCom.StepComDefensive.ProcessTypeDefensive(xmlPath, Prt, out var strR);
                if (!b) { throw new Exception(strR); }
            }
            if (!ConfigVariable.Instance.ConfigPlus.anti_IsCheckNumberSteps)
            {
                var b = StepCom.StepComDefensive.JudgeStepNum(xmlPath, out var StepNumOfName, out var StepNum);
                if (!b) { throw new Exception(string.Format(Resource2.ProcessStepNumberMarksTheFileNameAnTheNumberOfProcessStepXmlInconsistencies, StepNum, StepNumOfName)); }
            }
            var mg = new StepCom.StepComMerge();
            var step = mg.Merge(xmlPath, fix.Retest, Prt, ConfigVariable.Instance.SysConfig.sysSet);
            if (step != null) { ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Debug, string.Format(Resource1.GetCompleteProcessStep, xmlPath)); }
            return step;
        }
        /// <summary>
        /// Returns the single qualifying XML in LocalStepPath, whatever obtaining method is
        /// configured. It returns null when that directory is empty or missing, and
        /// GetLocalStepPath still throws on no file or several files. The MES and WCF
        /// analog-docking branches use this path in place of a service reply.
        /// </summary>
        public static string GetLocalStepFilePath(FixStatusPlus fix)
        {
            var strDir = "";
            if (!GetStepDir(fix, MethodOfObta.GetStepTheWay.ProductionLine, out strDir)) { return null; }
            var path = GetLocalStepPath(fix, strDir, out var Prt);
            return path;
        }

        /// <summary>
        /// Raised by StepCheck; a subscriber reports its verdict by setting fix.bCheckStep.
        /// </summary>
        public static event Action<FixStatusPlus> AutoLineStepCheck;

        /// <summary>
        /// With IsCheckStep off, every fixture passes. With it on, an empty step path only produces
        /// a tip and the event is still raised. The result is fix.bCheckStep as the handlers leave
        /// it, and false also sends a tip.
        /// </summary>
        public static bool StepCheck(FixStatusPlus fix)
        {
            if (ConfigVariable.Instance.ConfigPlus.IsCheckStep)
            {
                if (string.IsNullOrWhiteSpace(fix.strStepilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, "工步路径为空");
                }
                AutoLineStepCheck(fix);
                if (fix.bCheckStep) { return true; }

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ProductionCapacity, "工步校验失败重新获取工步");
                return false;
            }
            return true;
        }
        

    }
}
