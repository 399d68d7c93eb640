using System;
using System.Collections.Generic;

namespace Common.AutoLinePlusConfig.ExportData
{
    /// <summary>
    /// The template of a custom report: its file type, the parts (sheets) it holds, the columns of
    /// each part in their order with their own titles, and which cycles, steps and step types the
    /// cycle, step and record parts take.
    /// </summary>
    [Serializable]
    public class CtReportConfig
    {
        public CustomReportEnum.ReportFileType reportFileType { get; set; } = CustomReportEnum.ReportFileType.csv;

        public List<CustomReportEnum.reportSetType> listreportSetType { get; set; } = new List<CustomReportEnum.reportSetType>();

        #region sheet names
        public string ChlInfoTableName { get; set; } = "ChlInfo";

        public string CycleTableName { get; set; } = "Cycle";

        public string StepTableName { get; set; } = "Step";

        public string RecordTableName { get; set; } = "Record";

        public string AuxTableName { get; set; } = "Aux";

        public string DCIRTableName { get; set; } = "DCIR";

        public string CustomResultsTableName { get; set; } = "Results";
        #endregion

        #region columns
        public List<CustomReportEnum.ChlInfo> ListChlInfo { get; set; } = new List<CustomReportEnum.ChlInfo>();

        public Dictionary<CustomReportEnum.ChlInfo, string> DicChlInfoDisplayTitle { get; set; } = new Dictionary<CustomReportEnum.ChlInfo, string>();

        public List<CustomReportEnum.CycleInfo> ListCycleDisplay { get; set; } = new List<CustomReportEnum.CycleInfo>();

        public Dictionary<CustomReportEnum.CycleInfo, string> DicCycleDisplayTitle { get; set; } = new Dictionary<CustomReportEnum.CycleInfo, string>();

        public List<CustomReportEnum.StepInfo> ListStepDisplay { get; set; } = new List<CustomReportEnum.StepInfo>();

        public Dictionary<CustomReportEnum.StepInfo, string> DicStepDisplayTitle { get; set; } = new Dictionary<CustomReportEnum.StepInfo, string>();

        public List<CustomReportEnum.RecordInfo> ListDetailDisplay { get; set; } = new List<CustomReportEnum.RecordInfo>();

        public Dictionary<CustomReportEnum.RecordInfo, string> DicDetailDisplayTitle { get; set; } = new Dictionary<CustomReportEnum.RecordInfo, string>();

        public List<CustomReportEnum.AuxInfo> ListAuxDataType2 { get; set; } = new List<CustomReportEnum.AuxInfo>();

        public Dictionary<CustomReportEnum.AuxInfo, string> DicAuxDataTypeTitle2 { get; set; } = new Dictionary<CustomReportEnum.AuxInfo, string>();

        public List<CustomReportEnum.DCIRInfo> ListDCIRDisplay { get; set; } = new List<CustomReportEnum.DCIRInfo>();

        public Dictionary<CustomReportEnum.DCIRInfo, string> DicDCIRDisplayTitle { get; set; } = new Dictionary<CustomReportEnum.DCIRInfo, string>();

        public List<CustomReportEnum.CustomResultsInfo> ListCustomResultsDisplay { get; set; } = new List<CustomReportEnum.CustomResultsInfo>();

        public Dictionary<CustomReportEnum.CustomResultsInfo, string> DicCustomResultsDisplayTitle { get; set; } = new Dictionary<CustomReportEnum.CustomResultsInfo, string>();
        #endregion

        #region cycle part
        public bool AllCycle { get; set; } = true;

        public int CycleFrom { get; set; } = 1;

        public int CycleTo { get; set; } = 1;
        #endregion

        #region step part
        public bool AllStep { get; set; } = true;

        public int StepFrom { get; set; } = 1;

        public int StepTo { get; set; } = 1;

        public bool AllStepType { get; set; } = true;

        public bool ChgStepType { get; set; } = false;

        public bool DChgStepType { get; set; } = false;

        /// <summary>How a cycle's charge and discharge are paired: charge then discharge, the reverse, or as run.</summary>
        public bool CycStyleCC_DC { get; set; } = false;

        public bool CycStyleDC_CC { get; set; } = false;

        public bool CycStyleNormal { get; set; } = true;
        #endregion

        #region record part
        public bool AllCycleInRecord { get; set; } = true;

        public int CycleFromInRecord { get; set; } = 1;

        public int CycleToInRecord { get; set; } = 1;

        public bool AllStepInRecord { get; set; } = true;

        public int StepFromInRecord { get; set; } = 1;

        public int StepToInRecord { get; set; } = 1;

        public bool AllStepTypeInRecord { get; set; } = true;

        public bool ChgStepTypeInRecord { get; set; } = false;

        public bool DChgStepTypeInRecord { get; set; } = false;

        /// <summary>Auxiliary values go into the record rows rather than a part of their own.</summary>
        public bool MainAuxMerge { get; set; } = false;
        #endregion

        #region DCIR and custom results
        /// <summary>The DCIR of this number (from 1) is exported.</summary>
        public int DCIRExportID { get; set; } = 1;

        /// <summary>The voltage check, capacity check and step count check of these numbers are exported.</summary>
        public int VoltageExportID_1 { get; set; } = 1;

        public int CapacityExportID_1 { get; set; } = 1;

        public int TotalstepsExportID { get; set; } = 1;
        #endregion

        /// <summary>The text the template cell of the export list shows: file type and parts.</summary>
        public override string ToString()
        {
            List<string> parts = new List<string>();
            foreach (CustomReportEnum.reportSetType t in listreportSetType)
            {
                parts.Add(t.ToString());
            }
            return string.Format("{0}: {1}", CustomReportEnum.ReportFileTypeText(reportFileType), string.Join(", ", parts.ToArray()));
        }
    }
}
