using System;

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
    }
}
