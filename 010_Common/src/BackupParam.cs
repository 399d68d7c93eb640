using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The automatic backup of a channel's test data: when it runs, where to, as what file and
    /// named after what, and how its task stands.
    /// </summary>
    [Serializable]
    public partial class BackupParam
    {
        /// <summary>
        /// When a backup runs (combinable). The settings page's names (Finish, Free, OnTimeInterval,
        /// OnTimePoint) are the backup window's (TestFinsih, TestFree, OnTime, FixedTime).
        /// </summary>
        [Flags]
        public enum BackupType
        {
            None = 0,
            Null = 0,
            BackupFree = 1 << 0,
            BackupOnFinished = 1 << 1,
            BackupOnTime = 1 << 2,
            Default = 1 << 3,
            Finish = TestFinsih,
            Fixed = 1 << 5,
            FixedTime = 1 << 6,
            Free = TestFree,
            Manual = 1 << 8,
            NEXT_STEP_AFTER_BACKUP_SUCCESS = 1 << 9,
            OnTime = 1 << 10,
            OnTimeInterval = OnTime,
            OnTimePoint = FixedTime,
            STEPFILE = 1 << 13,
            StepEnd = 1 << 14,
            TOP_COPY = 1 << 15,
            TestFinsih = 1 << 16,
            TestFree = 1 << 17,
            Time = 1 << 18,
            end = 1 << 19,
            free = 1 << 20,
            timing = 1 << 21,
        }

        /// <summary>
        /// What a backup file is named after.
        /// </summary>
        public enum FileNameType
        {
            Default = 0,
            BackupMaxNum = 1,
            Barcode = 2,
            BatchAndDefault = 3,
            CHANNEL_NMMBER = 4,
            CURRTIME = 5,
            Channel = 6,
            Custom = 7,
            DataID = 8,
            FileNameTypeTestNameWithTestID = 9,
            SN = 10,
            SimStepChlIDTime = 11,
            TestDate = 12,
            TestID = 13,
            cover = 14,
            customState = 15,
            custom_time = 16,
            sche = 17,
        }

        /// <summary>
        /// The kind of file a backup is saved as.
        /// </summary>
        public enum FileType
        {
            NDA = 0,
            AVIFile = 1,
            Backup = 2,
            Excel = 3,
            FileTypeCustomTxt = 4,
            FileTypeCustomXml = 5,
            H264 = 6,
            Nda = 7,
            XML = 8,
            custom = 9,
            custom_cyc = 10,
        }

        /// <summary>
        /// How a backup task stands.
        /// </summary>
        public enum TaskStatus
        {
            init = 0,
            Delete = 1,
            Finish = 2,
            Manual = 3,
            Running = 4,
            Stop = 5,
        }

        public BackupType BackupTypee { get; set; } = BackupType.Free;

        public FileNameType FileNameTypee { get; set; } = FileNameType.Default;

        public FileType FileTypee { get; set; } = FileType.NDA;

        public TaskStatus TaskStatuss { get; set; } = TaskStatus.init;

        public string SvrIP { get; set; } = string.Empty;

        public byte DevType { get; set; }

        public int DevID { get; set; }

        public int UnitID { get; set; }

        public int ChlID { get; set; }

        public uint TestID { get; set; }

        public string BackupDir { get; set; } = string.Empty;

        public string RemoteDir { get; set; } = string.Empty;

        public string CustomFileName { get; set; } = string.Empty;

        public string LastBackupFilePath { get; set; } = string.Empty;

        public bool AddTimeWhenRepeat { get; set; }

        public bool CreateDirByDate { get; set; }

        public bool CreateDirByRemark { get; set; }

        public bool SaveFileNameMiddleLine { get; set; }

        public bool IsPaused { get; set; }

        public bool LastBackupResult { get; set; }

        public bool FreeBackupAlready { get; set; }

        public int OnTimeInterval { get; set; }

        public int BackupOnTimeInterval { get; set; } = 720;

        public uint FixedTime { get; set; }

        public uint LastSeqID { get; set; }

        public SystemDA.ExportType ExportTypee { get; set; } = SystemDA.ExportType.NONE;

        public List<SystemSet.CustomFileNameType> SelectCustomFileNameType { get; set; } = new List<SystemSet.CustomFileNameType>();

        public List<SystemSet.CustomFileNameType> AllCustomFileNameTypee { get; set; } = new List<SystemSet.CustomFileNameType>();

        /// <summary>
        /// Whether the backup's export also writes the auxiliary channels' data, and whether it merges
        /// them into the main channel's sheets (as the data export settings, SystemDA, hold them).
        /// </summary>
        public bool ExportAux { get; set; }

        public bool ExportMainAuxMerge { get; set; }

        /// <summary>
        /// A copy of the settings; withState also copies how the task stands (status, pause, last
        /// result and file), else the copy starts as a new task.
        /// </summary>
        public BackupParam Clone(bool withState)
        {
            BackupParam copy = (BackupParam)MemberwiseClone();
            copy.SelectCustomFileNameType = new List<SystemSet.CustomFileNameType>(SelectCustomFileNameType ?? new List<SystemSet.CustomFileNameType>());
            copy.AllCustomFileNameTypee = new List<SystemSet.CustomFileNameType>(AllCustomFileNameTypee ?? new List<SystemSet.CustomFileNameType>());
            if (!withState)
            {
                copy.TaskStatuss = TaskStatus.init;
                copy.IsPaused = false;
                copy.LastBackupResult = false;
                copy.FreeBackupAlready = false;
                copy.LastBackupFilePath = string.Empty;
                copy.LastSeqID = 0;
            }
            return copy;
        }

        public BackupParam Clone()
        {
            return Clone(false);
        }

        /// <summary>
        /// The text a task status is shown by.
        /// </summary>
        public static string Text(TaskStatus status)
        {
            return status.ToString();
        }

        /// <summary>
        /// The channel the backup is for: server IP, device, unit, channel and test.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}-{3}-{4}", SvrIP, DevID, UnitID, ChlID, TestID);
        }
    }
}

namespace Common
{
    public partial class BackupParam
    {
        /// <summary>
        /// The custom report's settings, used when the task exports a custom report (filled in by
        /// the backup settings window when missing).
        /// </summary>
        public CustomReportParam CustomReport { get; set; }
    }
}
