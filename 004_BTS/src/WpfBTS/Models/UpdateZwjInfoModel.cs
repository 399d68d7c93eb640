/*
 * Wraps an UpdateDevInfo as one row of a Zwj upgrade list. IsChecked, DevType and DevID read
 * through to the wrapped object each time. Progress, status, status text, versions and colour code
 * are cached and change only inside Refresh. The constructor does not call Refresh, so those
 * cached values stay at their defaults (0, the enum default, null) until a caller does. Index is a
 * plain settable field with no link to UpdateInfo.
 */
using System.ComponentModel;
using Upgrade;
using System;

namespace WpfBTS.Models
{
    public class UpdateZwjInfoModel : INotifyPropertyChanged
    {
        private UpdateDevInfo _updateInfo;
        private int _index;
        private int _progress;
        private UpdateZwjStatus.type _upgradeStatus;
        private string _upgradeStatusStr;
        private string _oldVer;
        private string _newVer;
        private int _statusColorType;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public UpdateDevInfo UpdateInfo
        {
            get => _updateInfo;
            // Only the constructor assigns this, so the announcements for IsChecked, DevType and
            // DevID fire once at construction and not afterwards.
            private set
            {
                if (Equals(_updateInfo, value))
                {
                    return;
                }

                _updateInfo = value;
                RaisePropertyChanged("IsChecked");
                RaisePropertyChanged("DevType");
                RaisePropertyChanged("DevID");
                RaisePropertyChanged("UpdateInfo");
            }
        }

        public int Index
        {
            get => _index;
            // The row number is supplied by the caller, not taken from UpdateInfo.
            set
            {
                if (_index == value)
                {
                    return;
                }

                _index = value;
                RaisePropertyChanged("Index");
            }
        }

        public bool IsChecked
        {
            get => UpdateInfo.IsChecked;
            set
            {
                if (IsChecked == value)
                {
                    return;
                }

                // Writes through to the shared UpdateDevInfo, so the selection is stored on the
                // wrapped object rather than in this model.
                UpdateInfo.IsChecked = value;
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

        public UpdateZwjStatus.type UpgradeStatus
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

        public string DevType
        {
            get
            {
                // When old and new types are equal only one is shown; otherwise both are shown as
                // "Old->New", e.g. types A and B give "A->B".
                return UpdateInfo.NewDevType == UpdateInfo.OldDevType ? UpdateInfo.OldDevType.ToString() : string.Format("{0}->{1}", UpdateInfo.OldDevType, UpdateInfo.NewDevType);
            }
        }

        public string DevID
        {
            // DevID shows whatever text UpdateDevInfo's ToString produces.
            get => UpdateInfo.ToString();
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

        public UpdateZwjInfoModel(UpdateDevInfo updateDevInfo)
        {
            // Refresh is not called here, so the caller must call it before the cached status
            // fields mean anything.
            UpdateInfo = updateDevInfo;
        }

        /// <summary>
        /// 用于刷新升级信息
        /// </summary>
        public void Refresh()
        {
            Progerss = UpdateInfo.Progress;
            UpgradeStatus = UpdateInfo.UpgradeStatus;
            // The mapping differs from the Xwj rows: here Success gets code 1, and code 2 is
            // reserved for Faile without a GuidTip. Cancel, ErAlso and Faile with a GuidTip also
            // get 1, and every other state gets 0.
            if (UpgradeStatus == UpdateZwjStatus.type.Cancel || UpgradeStatus == UpdateZwjStatus.type.Success ||
                UpgradeStatus == UpdateZwjStatus.type.ErAlso)
            {
                StatusColorType = 1;
            }
            else if (UpgradeStatus == UpdateZwjStatus.type.Faile)
            {
                if (!string.IsNullOrWhiteSpace(UpdateInfo.GuidTip))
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

            // The text is rebuilt from the status each call, so suffixes never pile up. A Faile
            // status with ToolTip "t" and GuidTip "g" yields Text(Faile) + "(t)(g)".
            if (!string.IsNullOrWhiteSpace(UpdateInfo.ToolTip))
            {
                UpgradeStatusStr = UpdateZwjStatus.Text(UpdateInfo.UpgradeStatus) + "(" + UpdateInfo.ToolTip + ")";
            }
            else
            {
                UpgradeStatusStr = UpdateZwjStatus.Text(UpdateInfo.UpgradeStatus);
            }

            if (UpdateInfo.UpgradeStatus == UpdateZwjStatus.type.Faile && !string.IsNullOrWhiteSpace(UpdateInfo.GuidTip))
            {
                UpgradeStatusStr = UpgradeStatusStr + "(" + UpdateInfo.GuidTip + ")";
            }

            // The version strings come from the Str forms of UpdateDevInfo's old and new versions,
            // not from numeric fields.
            OldVer = UpdateInfo.OldVerStr;
            NewVer = UpdateInfo.NewVerStr;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
