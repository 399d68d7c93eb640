using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The automatic backup settings the client saves (BackupManager, binary file): the backup
    /// jobs of the channels, the settings a new job starts from, and whether backup is set up.
    /// </summary>
    [Serializable]
    public class BackupSetConfig
    {
        public List<BackupParam> ListBackup { get; set; } = new List<BackupParam>();

        public BackupParam Default { get; set; } = new BackupParam();

        public bool IsSetBackup { get; set; }
    }
}
