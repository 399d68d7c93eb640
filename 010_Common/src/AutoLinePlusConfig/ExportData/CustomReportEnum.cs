using System;
using System.Text;

namespace Common.AutoLinePlusConfig.ExportData
{
    /// <summary>
    /// The kinds, file types, sheets and columns of the Plus auto line's custom reports, with the
    /// text each is shown and chosen by (the name's own words) and the Excel column width it gets.
    /// </summary>
    public static class CustomReportEnum
    {
        public enum ReportTypeName
        {
            Aggregate_data,
            Data_per_channel,
            GZC
        }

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
            Aux = auxType,
            DCIRInfo = dcirType,
            DCIR = dcirType,
            CustomResultsInfo = CustomResults
        }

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
            DischargeCapacityDecayRate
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
            Remark
        }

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
            GrandTotalENERGY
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
            Press
        }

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
            Result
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
            BarcodeResult
        }

        /// <summary>The variables a directory or file name pattern may hold (see EditFileNameReplace).</summary>
        public enum ExportEditVariableName
        {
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

        public static readonly ChlInfo[] AllChlInfo = (ChlInfo[])Enum.GetValues(typeof(ChlInfo));
        public static readonly CycleInfo[] AllCycleInfo = (CycleInfo[])Enum.GetValues(typeof(CycleInfo));
        public static readonly StepInfo[] AllStepInfo = (StepInfo[])Enum.GetValues(typeof(StepInfo));
        public static readonly RecordInfo[] AllRecordInfo = (RecordInfo[])Enum.GetValues(typeof(RecordInfo));
        public static readonly AuxInfo[] AllAuxInfo = (AuxInfo[])Enum.GetValues(typeof(AuxInfo));
        public static readonly DCIRInfo[] AllDCIRInfo = (DCIRInfo[])Enum.GetValues(typeof(DCIRInfo));
        public static readonly CustomResultsInfo[] AllCustomResultsInfo = (CustomResultsInfo[])Enum.GetValues(typeof(CustomResultsInfo));
        public static readonly ExportEditVariableName[] AllExportEditVariableName = (ExportEditVariableName[])Enum.GetValues(typeof(ExportEditVariableName));

        public static string ReportTypeNameText(ReportTypeName t) { return Words(t.ToString()); }

        public static ReportTypeName ReportTypeNameToText(string text) { return FromText<ReportTypeName>(text); }

        public static string ReportFileTypeText(ReportFileType t) { return Words(t.ToString()); }

        public static ReportFileType ReportFileTypeToText(string text) { return FromText<ReportFileType>(text); }

        public static string ChlInfoText(ChlInfo t) { return Words(t.ToString()); }

        public static string CycleInfoText(CycleInfo t) { return Words(t.ToString()); }

        public static string StepInfoText(StepInfo t) { return Words(t.ToString()); }

        public static string RecordInfoText(RecordInfo t) { return Words(t.ToString()); }

        public static string AuxInfoText(AuxInfo t) { return Words(t.ToString()); }

        public static string DCIRInfoText(DCIRInfo t) { return Words(t.ToString()); }

        public static string CustomResultsInfoText(CustomResultsInfo t) { return Words(t.ToString()); }

        public static string ExportEditVariableNameText(ExportEditVariableName t) { return Words(t.ToString()); }

        public static int CycleInfoColWidth(CycleInfo t) { return ColWidth(CycleInfoText(t)); }

        public static int StepInfoColWidth(StepInfo t) { return ColWidth(StepInfoText(t)); }

        public static int RecordInfoColWidth(RecordInfo t) { return ColWidth(RecordInfoText(t)); }

        public static int AuxInfoColWidth(AuxInfo t) { return ColWidth(AuxInfoText(t)); }

        public static int DCIRInfoColWidth(DCIRInfo t) { return ColWidth(DCIRInfoText(t)); }

        public static int CustomResultsInfoColWidth(CustomResultsInfo t) { return ColWidth(CustomResultsInfoText(t)); }

        /// <summary>A value of the variable that shows in the preview of a name pattern.</summary>
        public static string TestPreviewValue(ExportEditVariableName t)
        {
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
                    return DateTime.Now.ToString("yyyyMMddHHmmss");
                case ExportEditVariableName.testBoardName:
                    return "Barcode0001";
                case ExportEditVariableName.testChannelName:
                    return "1-1";
            }
            return string.Empty;
        }

        /// <summary>Column width in characters: the title's length with a margin, at least 10.</summary>
        private static int ColWidth(string title)
        {
            return Math.Max(10, title.Length + 4);
        }

        /// <summary>The words of a name: "dev_unit_chl" -> "dev unit chl", "StartTime" -> "Start time".</summary>
        private static string Words(string name)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '_')
                {
                    sb.Append(' ');
                    continue;
                }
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
            foreach (T t in Enum.GetValues(typeof(T)))
            {
                if (Words(t.ToString()) == text)
                {
                    return t;
                }
            }
            throw new ArgumentException(string.Format("unknown {0}: {1}", typeof(T).Name, text));
        }
    }
}
