using System.ComponentModel;
using Common;
using Common.Resource;
using WpfControl.Utils;

namespace WpfStep.ViewModel
{
    /// <summary>
    /// The automatic backup dialog's model (WinAutoBackup): the backup task it edits (a new one
    /// when opened without one) and the folder chosen for it; OnApply writes the choice into the
    /// task.
    /// </summary>
    public class AutoBackUpViewModel : INotifyPropertyChanged
    {
        private string _selectBackUpDir;

        public AutoBackUpViewModel(BackupParam backupParam)
        {
            BackupParam = backupParam ?? new BackupParam();
            _selectBackUpDir = BackupParam.BackupDir;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The task the dialog edits.
        /// </summary>
        public BackupParam BackupParam { get; private set; }

        public AutoBackStartType StartType { get; set; }

        /// <summary>
        /// The folder the backup files go to.
        /// </summary>
        public string SelectBackUpDir
        {
            get { return _selectBackUpDir; }
            set
            {
                _selectBackUpDir = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectBackUpDir)));
            }
        }

        /// <summary>
        /// Takes the chosen folder into the task; false (and a warning) when none is chosen.
        /// </summary>
        public bool OnApply()
        {
            if (string.IsNullOrWhiteSpace(SelectBackUpDir))
            {
                MessageBoxEx.ShowWarning(Resource.InputNotEmpty, Resource.tip);
                return false;
            }
            BackupParam.BackupDir = SelectBackUpDir.Trim();
            return true;
        }
    }
}
