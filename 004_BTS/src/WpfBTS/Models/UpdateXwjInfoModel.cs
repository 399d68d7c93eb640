/*
 * Wraps an UpdateXwjStatus as one row of an Xwj upgrade list. Index and IsChecked read and write
 * straight through to the wrapped status object. Progress, status, status text, versions and
 * colour code are cached copies that change only when Refresh runs. The constructor calls Refresh
 * once, and callers call it again after the status object changes so the cached values and their
 * PropertyChanged notices catch up.
 */
using System;
using System.ComponentModel;
using Upgrade;

namespace WpfBTS.Models
{
    public class UpdateXwjInfoModel : INotifyPropertyChanged
    {
        private UpdateXwjStatus _updateInfo;
        private int _progress;
        private UpdateXwjStatus.type _upgradeStatus;
        private string _upgradeStatusStr;
        private string _oldVer;
        private string _newVer;
        private int _statusColorType;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public UpdateXwjStatus UpdateInfo
        {
            get => _updateInfo;
            // Only the constructor assigns this, so the wrapped status object stays the same for
            // the model's lifetime.
            private set
            {
                if (Equals(_updateInfo, value))
                {
                    return;
                }

                _updateInfo = value;
                RaisePropertyChanged("Index");
                RaisePropertyChanged("IsChecked");
                RaisePropertyChanged("UpdateInfo");
            }
        }

        public int Index
        {
            // There is no backing field; the value is read from UpdateInfo each time and is only
            // announced when UpdateInfo is replaced.
            get => UpdateInfo.Index;
        }

        public bool IsChecked
        {
            get => UpdateInfo.IsCheck;
            set
            {
                if (IsChecked == value)
                {
                    return;
                }

                // Writes into the wrapped object, so other code holding the same UpdateXwjStatus
                // sees the new checked state.
                UpdateInfo.IsCheck = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        public int Progerss
        {
            get => _progress;
            set
            {
                if (_progress == value)
                {
                    return;
                }

                _progress = value;
                RaisePropertyChanged("Progerss");
            }
        }

        public UpdateXwjStatus.type UpgradeStatus
        {
            get => _upgradeStatus;
            set
            {
                if (_upgradeStatus == value)
                {
                    return;
                }

                _upgradeStatus = value;
                RaisePropertyChanged("UpgradeStatus");
            }
        }

        public string UpgradeStatusStr
        {
            get => _upgradeStatusStr;
            set
            {
                if (string.Equals(_upgradeStatusStr, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _upgradeStatusStr = value;
                RaisePropertyChanged("UpgradeStatusStr");
            }
        }

        public string OldVer
        {
            get => _oldVer;
            set
            {
                if (string.Equals(_oldVer, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _oldVer = value;
                RaisePropertyChanged("OldVer");
            }
        }

        public string NewVer
        {
            get => _newVer;
            set
            {
                if (string.Equals(_newVer, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _newVer = value;
                RaisePropertyChanged("NewVer");
            }
        }

        public int StatusColorType
        {
            get => _statusColorType;
            set
            {
                if (_statusColorType == value)
                {
                    return;
                }

                _statusColorType = value;
                RaisePropertyChanged("StatusColorType");
            }
        }

        public UpdateXwjInfoModel(UpdateXwjStatus xwjStatus)
        {
            UpdateInfo = xwjStatus;
            // Fills the cached fields right away, so a new row shows the current progress and
            // status without a separate Refresh call.
            Refresh();
        }

        /// <summary>
        /// 用于刷新升级信息
        /// </summary>
        public void Refresh()
        {
            Progerss = UpdateInfo.Progress;
            UpgradeStatus = UpdateInfo.UpdateStatus;
            UpgradeStatusStr = UpdateInfo.ToString();
            // Colour code 0 covers in-progress and any other states. Code 1 covers Cancel, Faile,
            // and Success that carries a GuidToolTip. Code 2 covers only a Success with no tip.
            if (UpgradeStatus == UpdateXwjStatus.type.Cancel || UpgradeStatus == UpdateXwjStatus.type.Faile)
            {
                StatusColorType = 1;
            }
            else if (UpgradeStatus == UpdateXwjStatus.type.Success)
            {
                if (!string.IsNullOrWhiteSpace(UpdateInfo.GuidToolTip))
                {
                    StatusColorType = 1;
                }
                else
                {
                    StatusColorType = 2;
                }
            }
            else
            {
                StatusColorType = 0;
            }

            // For a Success with tip "T", status text "X" becomes "X(T)". The text was reset from
            // ToString() a few lines above, so repeated Refresh calls do not stack the suffix,
            // though each such call raises UpgradeStatusStr twice.
            if (UpdateInfo.UpdateStatus == UpdateXwjStatus.type.Success &&
                !string.IsNullOrWhiteSpace(UpdateInfo.GuidToolTip))
            {
                UpgradeStatusStr = UpgradeStatusStr + "(" + UpdateInfo.GuidToolTip + ")";
            }

            // Versions are copied last; their setters raise only when the text actually differs.
            OldVer = UpdateInfo.OldVer;
            NewVer = UpdateInfo.NewVer;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
