/*
 * Turns the custom-report enum values into display text, reads that text back into values, sizes
 * Excel columns from the text and gives sample values for previewing name patterns. A value's text
 * is its first English identifier, found by Name and split into words by Words. FromText inverts
 * this by rebuilding the text of every value until one matches. Many enums give a value a second,
 * Chinese identifier that shares its number, so the All* arrays drop the repeats and Name avoids
 * Enum.ToString, which may return either identifier. The only state is those arrays, built once
 * when the class is first used.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Common.AutoLinePlusConfig.ExportData
{
    /// <summary>
    /// The kinds, file types, sheets and columns of the Plus auto line's custom reports, with the
    /// text each is shown and chosen by (the name's own words) and the Excel column width it gets.
    /// </summary>
    public static class CustomReportEnum
    {
        /// <summary>
        /// The shown texts are "Aggregate data", "Data per channel" and "GZC". GZC stays whole
        /// because Words splits only where a capital follows a lowercase letter.
        /// </summary>
        public enum ReportTypeName
        {
            Aggregate_data,
            Data_per_channel,
            GZC
        }

        /// <summary>
        /// Words leaves these names unchanged, so the texts are "csv", "Excel" and "xlsx".
        /// ReportFileTypeToText matches them case-sensitively.
        /// </summary>
        public enum ReportFileType
        {
            csv,
            Excel,
            xlsx
        }

        /// <summary>
        /// The parts a report holds. The report dialog stores the *Type names, the exporters test the
        /// part names: both name the same part.
        /// </summary>
        public enum reportSetType
        {
            /// <summary>
            /// The numbers are given explicitly, and every later name reuses one of them. A value
            /// set by any of its names compares equal to the value set by any other name.
            /// </summary>
            chlinfoType = 0,
            cycleType = 1,
            stepType = 2,
            recordType = 3,
            auxType = 4,
            dcirType = 5,
            CustomResults = 6,
            HTTPUploadReport = 7,
            ChlInfo = chlinfoType,
            CycleInfo = cycleType,
            StepInfo = stepType,
            RecordInfo = recordType,
            AuxInfo = auxType,
            /// <summary>
            /// Value 4 has three names here (auxType, AuxInfo, Aux). Value 5 likewise has three
            /// (dcirType, DCIRInfo, DCIR).
            /// </summary>
            Aux = auxType,
            DCIRInfo = dcirType,
            DCIR = dcirType,
            CustomResultsInfo = CustomResults,
            // The names the Excel export tests (aliases of the names above).
            通道 = chlinfoType,
            工步 = cycleType,
            步次 = stepType,
            记录 = recordType
        }

        /// <summary>
        /// This enum has no aliases, so its All array already holds one entry per name. Texts keep
        /// the parts between underscores as they are: "H_Val_Curr" -&gt; "H Val Curr",
        /// "Range_Cha_UI_Chg_I" -&gt; "Range Cha UI Chg I".
        /// </summary>
        public enum ChlInfo
        {
            BarCode,
            BatID,
            BiLiHao,
            CurrLoopNo,
            CurrStepNo,
            H_Val_Curr,
            H_Val_Volt,
            L_Val_Curr,
            L_Val_Volt,
            ProcedureDesc,
            Range_Cha_UI_Chg_I,
            SafeRange_U_I,
            StartTime
        }

        public enum CycleInfo
        {
            devID,
            UnitID,
            chlID,
            dev_unit_chl,
            chlIndexID,
            testID,
            Barcode,
            CycleNumber,
            ChargingCapacity,
            DischargeCapacity,
            DischargeCapacityDecayRate,
            // The names the Excel export tests (aliases of the names above).
            一次通道号 = testID,
            二次通道号 = chlIndexID,
            机台号 = devID,
            区域号 = UnitID,
            通道号 = chlID,
            机台区域通道 = dev_unit_chl,
            条码 = Barcode,
            循环号 = CycleNumber,
            充电容量 = ChargingCapacity,
            放电容量 = DischargeCapacity,
            放电容量衰减率 = DischargeCapacityDecayRate
        }

        public enum StepInfo
        {
            devID,
            UnitID,
            chlID,
            dev_unit_chl,
            chlIndexID,
            testID,
            BarCode,
            BatchNum,
            CycleNumber,
            strStepID,
            OriginalStepID,
            strStatus,
            StartTime,
            EndTime,
            RelativeTime,
            AbsoluteTime,
            TimeConsum,
            StartVoltage,
            EndVoltage,
            MidVolt,
            EveVlot,
            StartCurrent,
            EndCurrent,
            Capacity,
            ChargeCapacity,
            DischargeCapacity,
            NetDischargeCapacity,
            Energy,
            ChargeEnergy,
            DischargeEnergy,
            NetDischargeEnergy,
            ConstantCurrentRatio,
            StartTemp,
            EndTemp,
            EveTemp,
            StartPress,
            EndPress,
            EvePress,
            Remark,
            // The names the Excel export tests (aliases of the names above).
            一次通道号 = testID,
            二次通道号 = chlIndexID,
            机台号 = devID,
            区域号 = UnitID,
            通道号 = chlID,
            机台区域通道 = dev_unit_chl,
            循环号 = CycleNumber,
            工序段号 = strStepID,
            原始段号 = OriginalStepID,
            工步状态 = strStatus,
            开始电压 = StartVoltage,
            截止电压 = EndVoltage,
            开始电流 = StartCurrent,
            停止电流 = EndCurrent,
            容量 = Capacity,
            相对时间 = RelativeTime,
            绝对时间 = AbsoluteTime,
            端放电容量 = NetDischargeCapacity,
            端充电容量 = ChargeCapacity,
            /// <summary>
            /// The "_2" suffix keeps the identifier apart from the one two lines up, since an enum
            /// cannot declare a name twice. The two map to different values (DischargeCapacity and
            /// NetDischargeCapacity).
            /// </summary>
            端放电容量_2 = DischargeCapacity,
            端放电能量 = NetDischargeEnergy,
            端充电能量 = ChargeEnergy,
            端放电能量_2 = DischargeEnergy,
            批次 = BatchNum,
            条码 = BarCode,
            开始时间 = StartTime,
            终止时间 = EndTime,
            开始温度 = StartTemp,
            终止温度 = EndTemp,
            平均温度 = EveTemp,
            能量 = Energy,
            恒流比 = ConstantCurrentRatio,
            备注 = Remark,
            平均电压 = EveVlot,
            开始压力 = StartPress,
            终止压力 = EndPress,
            平均压力 = EvePress,
            测试时间 = TimeConsum,
            中压 = MidVolt
        }

        /// <summary>
        /// Names written in capitals have no lowercase-to-capital boundary, so "CYCLICTIME" shows
        /// unchanged. "GrandTotalCAPACITY" becomes "Grand total CAPACITY", which is 20 characters
        /// and gets a column width of 24.
        /// </summary>
        public enum RecordInfo
        {
            devID,
            UnitID,
            chlID,
            dev_unit_chl,
            chlIndexID,
            testID,
            SeqID,
            CYCLICTIME,
            STEP,
            STATUS,
            STIME,
            DTIME,
            VOLTAGE,
            CURRENT,
            CAPACITY,
            ENERGY,
            GrandTotalCAPACITY,
            GrandTotalENERGY,
            // The names the Excel export tests (aliases of the names above).
            一次通道号 = testID,
            二次通道号 = chlIndexID,
            机台号 = devID,
            区域号 = UnitID,
            通道号 = chlID,
            机台区域通道 = dev_unit_chl,
            状态 = STATUS,
            循环号 = CYCLICTIME,
            工步索引号 = STEP,
            电流 = CURRENT,
            电压 = VOLTAGE,
            容量 = CAPACITY,
            能量 = ENERGY,
            相对时间 = STIME,
            绝对时间 = DTIME,
            总容量 = GrandTotalCAPACITY,
            总能量 = GrandTotalENERGY,
            数据序号 = SeqID
        }

        public enum AuxInfo
        {
            devID,
            UnitID,
            chlID,
            dev_unit_chl,
            chlIndexID,
            testID,
            Temperature,
            Press,
            // The names the Excel export tests (aliases of the names above).
            一次通道号 = testID,
            二次通道号 = chlIndexID,
            机台号 = devID,
            区域号 = UnitID,
            通道号 = chlID,
            机台区域通道 = dev_unit_chl,
            温度 = Temperature,
            压力 = Press
        }

        /// <summary>
        /// A digit is not lowercase, so "I1Time" is not split and shows as "I1Time". "DCIR" is 4
        /// characters, and 4 + 4 = 8 is raised to the minimum width of 10.
        /// </summary>
        public enum DCIRInfo
        {
            devID,
            UnitID,
            chlID,
            dev_unit_chl,
            chlIndexID,
            testID,
            BatteryBarcode,
            StartTime,
            StartingVoltage,
            V1,
            I1,
            I1Time,
            V2,
            I2,
            I2Time,
            VoltageDifference,
            DCIR,
            Result,
            // The names the Excel export tests (aliases of the names above).
            一次通道号 = testID,
            二次通道号 = chlIndexID,
            机台号 = devID,
            区域号 = UnitID,
            通道号 = chlID,
            机台区域通道 = dev_unit_chl,
            条码 = BatteryBarcode,
            开始时间 = StartTime,
            起始电压 = StartingVoltage,
            电流_I1 = I1,
            时间1 = I1Time,
            电压_V1 = V1,
            电流_I2 = I2,
            时间2 = I2Time,
            电压_V2 = V2,
            电压压差 = VoltageDifference,
            直流内阻DCIR = DCIR,
            判定结果 = Result
        }

        public enum CustomResultsInfo
        {
            devID,
            UnitID,
            chlID,
            dev_unit_chl,
            chlIndexID,
            testID,
            barcode,
            startTime,
            endTime,
            setupNumberSteps,
            NumberSteps,
            StepResult,
            Voltage,
            SortingVoltage,
            VoltageResult,
            Capacity,
            SortingCapacity,
            CapacityResult,
            BarcodeResult,
            // The names the Excel export tests (aliases of the names above).
            一次通道号 = testID,
            二次通道号 = chlIndexID,
            机台号 = devID,
            区域号 = UnitID,
            通道号 = chlID,
            机台区域通道 = dev_unit_chl,
            条码 = barcode,
            测试开始时间 = startTime,
            测试结束时间 = endTime,
            初始电压 = Voltage,
            分选电压 = SortingVoltage,
            电压判定结果 = VoltageResult,
            初始容量 = Capacity,
            分选容量 = SortingCapacity,
            容量判定结果 = CapacityResult,
            总步数 = NumberSteps,
            设定总步数 = setupNumberSteps,
            步数判定结果 = StepResult,
            条码判定结果 = BarcodeResult
        }

        /// <summary>The variables a directory or file name pattern may hold (see EditFileNameReplace).</summary>
        public enum ExportEditVariableName
        {
            /// <summary>
            /// The texts follow the same rules, for example "reportTemplateSelect" -&gt; "report
            /// template select" and "ProductionLh" -&gt; "Production lh".
            /// </summary>
            Platform,
            ProductionBnType,
            ProductionLh,
            Productionlbw,
            reportTemplateSelect,
            packageTemplateSelect,
            testBoardName,
            testBoardNo,
            testChannelName,
            testChannelNo
        }

        /// <summary>
        /// Enum.GetValues returns one entry per name, so an aliased value appears twice; CycleInfo
        /// has 22 names but only 11 values. GetValues sorts by value, and Distinct keeps the first
        /// copy. Each array therefore lists the English columns in the order they are declared.
        /// </summary>
        public static readonly ChlInfo[] AllChlInfo = ((ChlInfo[])Enum.GetValues(typeof(ChlInfo))).Distinct().ToArray();
        public static readonly CycleInfo[] AllCycleInfo = ((CycleInfo[])Enum.GetValues(typeof(CycleInfo))).Distinct().ToArray();
        public static readonly StepInfo[] AllStepInfo = ((StepInfo[])Enum.GetValues(typeof(StepInfo))).Distinct().ToArray();
        public static readonly RecordInfo[] AllRecordInfo = ((RecordInfo[])Enum.GetValues(typeof(RecordInfo))).Distinct().ToArray();
        public static readonly AuxInfo[] AllAuxInfo = ((AuxInfo[])Enum.GetValues(typeof(AuxInfo))).Distinct().ToArray();
        public static readonly DCIRInfo[] AllDCIRInfo = ((DCIRInfo[])Enum.GetValues(typeof(DCIRInfo))).Distinct().ToArray();
        public static readonly CustomResultsInfo[] AllCustomResultsInfo = ((CustomResultsInfo[])Enum.GetValues(typeof(CustomResultsInfo))).Distinct().ToArray();
        public static readonly ExportEditVariableName[] AllExportEditVariableName = ((ExportEditVariableName[])Enum.GetValues(typeof(ExportEditVariableName))).Distinct().ToArray();

        public static string ReportTypeNameText(ReportTypeName t) { return Words(Name(t)); }

        /// <summary>
        /// Turns a text made by ReportTypeNameText back into its value. The match is exact and
        /// case-sensitive, so "data per channel" throws ArgumentException.
        /// </summary>
        public static ReportTypeName ReportTypeNameToText(string text) { return FromText<ReportTypeName>(text); }

        public static string ReportFileTypeText(ReportFileType t) { return Words(Name(t)); }

        public static ReportFileType ReportFileTypeToText(string text) { return FromText<ReportFileType>(text); }

        public static string ChlInfoText(ChlInfo t) { return Words(Name(t)); }

        public static string CycleInfoText(CycleInfo t) { return Words(Name(t)); }

        public static string StepInfoText(StepInfo t) { return Words(Name(t)); }

        public static string RecordInfoText(RecordInfo t) { return Words(Name(t)); }

        public static string AuxInfoText(AuxInfo t) { return Words(Name(t)); }

        public static string DCIRInfoText(DCIRInfo t) { return Words(Name(t)); }

        public static string CustomResultsInfoText(CustomResultsInfo t) { return Words(Name(t)); }

        public static string ExportEditVariableNameText(ExportEditVariableName t) { return Words(Name(t)); }

        /// <summary>
        /// The width comes from the displayed text, not the identifier. For example,
        /// StepInfo.StartTime shows as "Start time" (10 characters) and gets 14.
        /// </summary>
        public static int CycleInfoColWidth(CycleInfo t) { return ColWidth(CycleInfoText(t)); }

        public static int StepInfoColWidth(StepInfo t) { return ColWidth(StepInfoText(t)); }

        public static int RecordInfoColWidth(RecordInfo t) { return ColWidth(RecordInfoText(t)); }

        public static int AuxInfoColWidth(AuxInfo t) { return ColWidth(AuxInfoText(t)); }

        public static int DCIRInfoColWidth(DCIRInfo t) { return ColWidth(DCIRInfoText(t)); }

        public static int CustomResultsInfoColWidth(CustomResultsInfo t) { return ColWidth(CustomResultsInfoText(t)); }

        /// <summary>A value of the variable that shows in the preview of a name pattern.</summary>
        public static string TestPreviewValue(ExportEditVariableName t)
        {
            // The values stand in for real ones so a pattern can be previewed. For example, a
            // pattern holding testChannelName shows "1-1" in its place.
            switch (t)
            {
                case ExportEditVariableName.Platform:
                case ExportEditVariableName.ProductionLh:
                case ExportEditVariableName.testBoardNo:
                case ExportEditVariableName.testChannelNo:
                    return "1";
                case ExportEditVariableName.ProductionBnType:
                    return "Fix1";
                case ExportEditVariableName.Productionlbw:
                    return "Dev1";
                case ExportEditVariableName.reportTemplateSelect:
                case ExportEditVariableName.packageTemplateSelect:
                    // Each call reads the clock again, so two previews made in different seconds
                    // show different 14-digit values.
                    return DateTime.Now.ToString("yyyyMMddHHmmss");
                case ExportEditVariableName.testBoardName:
                    return "Barcode0001";
                case ExportEditVariableName.testChannelName:
                    return "1-1";
            }
            // This is reached only for a number that matches none of the named variables, for
            // example (ExportEditVariableName)99.
            return string.Empty;
        }

        /// <summary>Column width in characters: the title's length with a margin, at least 10.</summary>
        private static int ColWidth(string title)
        {
            // For example, "dev ID" (6 characters) gives 10, and "Grand total CAPACITY" (20
            // characters) gives 24.
            return Math.Max(10, title.Length + 4);
        }

        /// <summary>
        /// A value's first declared name: a value that also has an alias (the Excel export's
        /// names) keeps the name it was shown by.
        /// </summary>
        private static string Name(Enum t)
        {
            // Enum.ToString does not say which name it returns when several share a value, so the
            // fields are walked instead and the first match is taken. The English texts rely on
            // each English name being listed before its alias.
            foreach (FieldInfo f in t.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // GetValue returns the field's value boxed as the same enum type. Equals is
                // therefore true exactly when the number matches.
                if (f.GetValue(null).Equals(t))
                {
                    return f.Name;
                }
            }
            // Reached only for a number with no named field, where ToString gives the digits, for
            // example "99".
            return t.ToString();
        }

        /// <summary>The words of a name: "dev_unit_chl" -> "dev unit chl", "StartTime" -> "Start time".</summary>
        private static string Words(string name)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                // Each underscore becomes one space. The letter after it is never treated as a
                // word start, because an underscore is not lowercase.
                if (c == '_')
                {
                    sb.Append(' ');
                    continue;
                }
                // A word starts at a capital that directly follows a lowercase letter. Digits and
                // runs of capitals do not start a word, so "devID" -> "dev ID" and "I1Time" stays
                // whole.
                bool wordStart = i > 0 && char.IsUpper(c) && char.IsLower(name[i - 1]);
                if (wordStart)
                {
                    sb.Append(' ');
                    c = (i + 1 < name.Length && char.IsUpper(name[i + 1])) ? c : char.ToLowerInvariant(c);
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>The value whose text is the given one; an unknown text throws.</summary>
        private static T FromText<T>(string text) where T : struct
        {
            // GetValues lists aliased values more than once. Every copy yields the same text, so
            // the first match found is returned.
            foreach (T t in Enum.GetValues(typeof(T)))
            {
                // Each candidate's text is rebuilt and compared to the given text with ordinal ==.
                // A null text matches nothing and ends in the exception below.
                if (Words(Name((Enum)(object)t)) == text)
                {
                    return t;
                }
            }
            // The message names the enum and the text that was given, for example "unknown
            // ReportFileType: XLSX".
            throw new ArgumentException(string.Format("unknown {0}: {1}", typeof(T).Name, text));
        }
    }
}
