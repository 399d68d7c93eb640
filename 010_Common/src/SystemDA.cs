/*
 * Holds the data-analysis and export options as plain auto-properties, each tagged with
 * IniConventionalAttributes, together with three nested enums that name report kinds, DCIR report
 * columns and text file kinds. The class has no logic of its own. It is Serializable and partial,
 * so other parts may add members to the same type. Every property starts from the value written
 * beside it, or from the C# default when none is written.
 */
using System;

namespace Common
{
    /// <summary>
    /// The settings of data analysis and export, held by SysConfigParam.SysDA.
    /// </summary>
    [Serializable]
    public partial class SystemDA
    {
        /// <summary>
        /// The kinds of report a data file is exported as.
        /// </summary>
        public enum ExportType
        {
            /// <summary>
            /// Every member has its number written out, so adding a member in the middle leaves the
            /// numbers of the others unchanged. NONE is 0, which is the value an ExportType field
            /// holds before anything is assigned.
            /// </summary>
            NONE = 0,
            Layer = 1,
            Custom = 2,
            General = 3,
            HuaCheng = 4,
            WorkSimulation = 5,
            CycleReport = 6,
            ALL_DATA = 7,
            CUSTOM_PDF = 8,
            CUSTOM_REPORT = 9,
            CYCLE_REPORT = 10,
            ERAN_DIANTIAO2_PDF = 11,
            ERAN_DIANTIAO_PDF = 12,
            ET_NDAX = 13,
            Excel = 14,
            FORM_REPORT = 15,
            GAME_PDF = 16,
            GENERAL_REPORT = 17,
            HTML = 18,
            LAYER_REPORT = 19,
            NDCX = 20,
            OhterData = 21,
            PDF = 22,
            RPTPROJECT = 23,
            Rec_Aux = 24,
            RecordGraph = 25,
            Resistance = 26,
            SELF_PDF = 27,
            SIM_REPORT = 28,
            SaveAsCsvStep16Data = 29,
            SaveAsCustomTemplate = 30,
            SaveAsExcelStatReport = 31,
            SaveAsPDF = 32,
            SaveAsPNG = 33,
            SaveAsWord = 34,
            Summary = 35,
            TM_EXPORTDATA_TYPE_JMREPORT = 36,
            VELNEBEX_PDF = 37,
            /// <summary>
            /// The members from here to the end have non-Latin names but are ordinary members with
            /// their own numbers. ToString and Enum.Parse use these names exactly as written.
            /// </summary>
            分层报表 = 38,
            化成报表 = 39,
            工况模拟报表 = 40,
            常规报表 = 41,
            循环报表 = 42,
            自动 = 43,
            自定义报表 = 44,
        }

        /// <summary>
        /// The columns of a DCIR report.
        /// </summary>
        public enum DcirParamType
        {
            /// <summary>
            /// Numbered 0 to 9 with no gaps. STEP_ID1, VOLT1, CURR1 and STEP_ID2, VOLT2, CURR2 form
            /// two matching groups of three.
            /// </summary>
            STEP_ID1 = 0,
            VOLT1 = 1,
            CURR1 = 2,
            STEP_ID2 = 3,
            VOLT2 = 4,
            CURR2 = 5,
            DCIR = 6,
            GRAPH = 7,
            INFO = 8,
            RESER = 9,
        }

        /// <summary>
        /// The text file kinds data is exported as.
        /// </summary>
        public enum ExportFileType
        {
            /// <summary>
            /// Has no NONE member, so an ExportFileType that was never set holds 0, which is CSV.
            /// </summary>
            CSV = 0,
            CSV_UTF8 = 1,
            Txt = 2,
        }

        [IniConventionalAttributes]
        public bool ExportAux { get; set; }

        [IniConventionalAttributes]
        public bool ExportMainAuxMerge { get; set; }

        [IniConventionalAttributes]
        public bool EnableCapAccumulation { get; set; }

        [IniConventionalAttributes]
        public bool IsSimAsDC { get; set; }

        /// <summary>
        /// These four display flags start as true, while their Light counterparts below start as
        /// false, the default for a bool with no initializer.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsDisplayRecordLog { get; set; } = true;

        [IniConventionalAttributes]
        public bool IsDisplayTipLog { get; set; } = true;

        [IniConventionalAttributes]
        public bool IsDisplayWarningLog { get; set; } = true;

        [IniConventionalAttributes]
        public bool IsDisplayErrLog { get; set; } = true;

        [IniConventionalAttributes]
        public bool IsDisplayRecordLogLight { get; set; }

        [IniConventionalAttributes]
        public bool IsDisplayTipLogLight { get; set; }

        [IniConventionalAttributes]
        public bool IsDisplayWarningLogLight { get; set; }

        [IniConventionalAttributes]
        public bool IsDisplayErrLogLight { get; set; }

        /// <summary>
        /// The defaults are 1000000 here, 1 for ExcelThreadCount and 10 for DisplayCycleCount. The
        /// setters keep any int they are given, including zero and negative values.
        /// </summary>
        [IniConventionalAttributes]
        public int ExcelMaxRow { get; set; } = 1000000;

        [IniConventionalAttributes]
        public int ExcelThreadCount { get; set; } = 1;

        [IniConventionalAttributes]
        public int DisplayCycleCount { get; set; } = 10;
    }
}
