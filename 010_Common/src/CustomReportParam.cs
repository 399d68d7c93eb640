using System;
using System.Collections.Generic;
using Common.Nda;

namespace Common
{
    /// <summary>
    /// The settings of a custom Excel report: which tables (sheets) it holds and what each sheet is
    /// named. A backup task carries one (BackupParam.CustomReport).
    /// </summary>
    [Serializable]
    public class CustomReportParam
    {
        public bool HasUnit { get; set; }

        public bool HasChlInfo { get; set; }

        public bool HasCycle { get; set; }

        public bool HasStep { get; set; }

        public bool HasRecord { get; set; }

        public string UnitTableName { get; set; } = string.Empty;

        public string ChlInfoTableName { get; set; } = string.Empty;

        public string CycleTableName { get; set; } = string.Empty;

        public string StepTableName { get; set; } = string.Empty;

        public string RecordTableName { get; set; } = string.Empty;

        /// <summary>
        /// The settings a new report starts from: channel info, cycle, step and record tables,
        /// each sheet named by its table.
        /// </summary>
        public void Init()
        {
            HasUnit = false;
            HasChlInfo = true;
            HasCycle = true;
            HasStep = true;
            HasRecord = true;
            UnitTableName = "Unit";
            ChlInfoTableName = "ChlInfo";
            CycleTableName = "Cycle";
            StepTableName = "Step";
            RecordTableName = "Record";
        }

        public CustomReportParam Clone()
        {
            return (CustomReportParam)MemberwiseClone();
        }

        /// <summary>
        /// The channel information rows the channel info sheet can list.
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

        /// <summary>
        /// Every channel information row, in the order the dialog lists them.
        /// </summary>
        public static readonly ChlInfo[] AllChlInfo = (ChlInfo[])Enum.GetValues(typeof(ChlInfo));

        public bool HasCurve { get; set; }

        public bool HasAux { get; set; }

        public bool HasLog { get; set; }

        public bool HasFree { get; set; }

        public string CurveTableName { get; set; } = "Curve";

        public string AuxTableName { get; set; } = "Aux";

        public string LogTableName { get; set; } = "Log";

        public string FreeTableName { get; set; } = "Free";

        /// <summary>
        /// Which table a custom text export writes (records, steps or cycles).
        /// </summary>
        public Curve.DataType CustomTxtType { get; set; } = Curve.DataType.Detail;

        public bool DisplayUnitList { get; set; }

        /// <summary>
        /// Units are written in the tables; UnitAppendTitle puts them after each title, else on
        /// the row below the titles.
        /// </summary>
        public bool UnitInTable { get; set; } = true;

        public bool UnitAppendTitle { get; set; } = true;

        public List<ChlInfo> ListChlInfo { get; set; } = new List<ChlInfo>();

        /// <summary>
        /// The columns ticked for each table (ListXxxDisplay), every column in the order the user
        /// left them (ListAllXxxDisplay) and the user's own titles by column.
        /// </summary>
        public List<Curve.AxisType> ListCycleDisplay { get; set; } = new List<Curve.AxisType>();

        public List<Curve.AxisType> ListAllCycleDisplay { get; set; } = new List<Curve.AxisType>();

        public Dictionary<Curve.AxisType, string> DicCycleDisplayTitle { get; set; } = new Dictionary<Curve.AxisType, string>();

        public List<Curve.AxisType> ListStepDisplay { get; set; } = new List<Curve.AxisType>();

        public List<Curve.AxisType> ListAllStepDisplay { get; set; } = new List<Curve.AxisType>();

        public Dictionary<Curve.AxisType, string> DicStepDisplayTitle { get; set; } = new Dictionary<Curve.AxisType, string>();

        public List<Curve.AxisType> ListDetailDisplay { get; set; } = new List<Curve.AxisType>();

        public List<Curve.AxisType> ListAllDetailDisplay { get; set; } = new List<Curve.AxisType>();

        public Dictionary<Curve.AxisType, string> DicDetailDisplayTitle { get; set; } = new Dictionary<Curve.AxisType, string>();

        public List<AuxDataType.DataType> ListAuxDataType { get; set; } = new List<AuxDataType.DataType>();

        public List<CurveParam> ListCurve { get; set; } = new List<CurveParam>();

        /// <summary>
        /// The first row (from 1) each table's data is written at.
        /// </summary>
        public int CycleDataStartRow { get; set; } = 1;

        public int StepDataStartRow { get; set; } = 1;

        public int DetailDataStartRow { get; set; } = 1;

        public int AuxDataStartRow { get; set; } = 1;

        /// <summary>
        /// The cycles and steps the cycle/step tables cover (all, or From to To) and the step
        /// kinds (all, or charge and/or discharge); the ...InRecord ones do the same for the
        /// record table.
        /// </summary>
        public bool AllCycle { get; set; } = true;

        public int CycleFrom { get; set; } = 1;

        public int CycleTo { get; set; } = 1;

        public bool AllStep { get; set; } = true;

        public int StepFrom { get; set; } = 1;

        public int StepTo { get; set; } = 1;

        public bool AllStepType { get; set; } = true;

        public bool ChgStepType { get; set; }

        public bool DChgStepType { get; set; }

        public bool AllCycleInRecord { get; set; } = true;

        public int CycleFromInRecord { get; set; } = 1;

        public int CycleToInRecord { get; set; } = 1;

        public bool AllStepInRecord { get; set; } = true;

        public int StepFromInRecord { get; set; } = 1;

        public int StepToInRecord { get; set; } = 1;

        public bool AllStepTypeInRecord { get; set; } = true;

        public bool ChgStepTypeInRecord { get; set; }

        public bool DChgStepTypeInRecord { get; set; }
    }
}
