/*
 * Adapts a BackupParam for binding by copying its text, next run time, task status and last result
 * into string properties. The constructor calls Refresh once, and these values stay fixed until
 * Refresh is called again.
 */
using System.ComponentModel;
using Common;
using Common.Resource;
using PropertyChanged;

namespace WpfBTS.Models
{
    public class BackUpParamModel : INotifyPropertyChanged
    {
        public BackUpParamModel(BackupParam backupParam)
        {
            BackupParam = backupParam;
            Refresh();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public BackupParam BackupParam { get; set; }
        public string DisPlayStr { get; set; }
        public string NextBackUpTime { get; set; }
        public string TaskStatus { get; set; }
        public string LastBackUpResult { get; set; }
        public bool IsSelected { get; set; }

        public void Refresh()
        {
            DisPlayStr = BackupParam?.ToString();
            NextBackUpTime = BackupParam?.GetNextBackupTime();
            // A paused task shows the pause text no matter what its stored task status is.
            TaskStatus = BackupParam.IsPaused ? Resource.pause : BackupParam.Text(BackupParam.TaskStatuss);
            LastBackUpResult = BackupParam.LastBackupResult ? Resource.success : Resource.failed;
        }


    }
}
