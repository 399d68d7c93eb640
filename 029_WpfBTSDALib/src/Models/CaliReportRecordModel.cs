/*
 * Holds the row models for calibration views. CaliReportRecordModel groups one record's time and
 * technician with two CaliReportDownloadModel buttons: one for the report, and one with
 * IsCertificate set for the certificate. ChlInfoListModel holds three name/value text pairs. Every
 * setter skips unchanged values and otherwise raises PropertyChanged; strings are compared
 * ordinally.
 */
using System;
using WpfCommon.Helpers;
using WpfCommon;
using System.ComponentModel;

namespace WpfBTSDALib.Models
{
    public class CaliReportRecordModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Both download models are created here so they exist before any binding reads them. The
        /// certificate model gets IsCertificate before any Report is assigned, so its first
        /// OnReportChanged applies the login and payment rules.
        /// </summary>
        public CaliReportRecordModel()
        {
            CaliReport = new CaliReportDownloadModel();
            CaliCertificates = new CaliReportDownloadModel()
            {
                IsCertificate = true
            };
        }

        /// <summary>序号</summary>
        public int Index
        {
            get => _index;

            set
            {
                if (_index == value)
                    return;

                _index = value;
                OnPropertyChanged(nameof(Index));
            }
        }

        /// <summary>校准时间</summary>
        public string CaliTime
        {
            // Formatted on every read from CaliTimeLong, including the time of day, unlike the
            // date-only texts in CaliReportDownloadModel.
            get { return TimeStampConvertHelper.TimeStampToDateTime(CaliTimeLong).ToString("yyyy.MM.dd HH:mm:ss"); }
        }

        /// <summary>校准时间</summary>
        public long CaliTimeLong
        {
            get => _caliTimeLong;

            // Also notifies CaliTime, because that text is derived from this value.
            set
            {
                if (_caliTimeLong == value)
                    return;

                _caliTimeLong = value;
                OnPropertyChanged(nameof(CaliTime));
                OnPropertyChanged(nameof(CaliTimeLong));
            }
        }

        /// <summary>校准技术人员</summary>
        public string CaliTechnician
        {
            get => _caliTechnician;

            set
            {
                // Ordinal comparison means two nulls count as equal, so clearing an already null
                // name raises no event.
                if (string.Equals(_caliTechnician, value, StringComparison.Ordinal))
                    return;

                _caliTechnician = value;
                OnPropertyChanged(nameof(CaliTechnician));
            }
        }

        /// <summary>校准报告</summary>
        public CaliReportDownloadModel CaliReport
        {
            get => _caliReport;

            set
            {
                // An equal model is ignored. Replacing it only announces the new instance; that
                // model's own Status is not recomputed here.
                if (Equals(_caliReport, value))
                    return;

                _caliReport = value;
                OnPropertyChanged(nameof(CaliReport));
            }
        }

        /// <summary>校准证书</summary>
        public CaliReportDownloadModel CaliCertificates
        {
            get => _caliCertificates;

            set
            {
                if (Equals(_caliCertificates, value))
                    return;

                _caliCertificates = value;
                OnPropertyChanged(nameof(CaliCertificates));
            }
        }

        int _index;
        long _caliTimeLong;
        string _caliTechnician;
        CaliReportDownloadModel _caliReport;
        CaliReportDownloadModel _caliCertificates ;

        /// <summary>
        /// The attribute targets the event's backing field, so subscribed handlers are not
        /// serialized with the record.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs){ PropertyChanged?.Invoke(this, eventArgs); }
        protected void OnPropertyChanged(string propertyName) { OnPropertyChanged(new PropertyChangedEventArgs(propertyName)); }
    }

    /// <summary>
    /// Three display name/value pairs with no logic beyond change notification; the caller sets
    /// each text directly.
    /// </summary>
    public class ChlInfoListModel : INotifyPropertyChanged
    {
        public string Name1
        {
            get => _name1;
            set
            {
                // Same ordinal no-op check as the other string setters: an identical value, or
                // null over null, raises nothing.
                if (string.Equals(_name1, value, StringComparison.Ordinal))
                    return;

                _name1 = value;
                OnPropertyChanged(nameof(Name1));
            }
        }

        public string Name2
        {
            get => _name2;
            set
            {
                if (string.Equals(_name2, value, StringComparison.Ordinal))
                    return;

                _name2 = value;
                OnPropertyChanged(nameof(Name2));
            }
        }

        public string Name3
        {
            get => _name3;
            set
            {
                if (string.Equals(_name3, value, StringComparison.Ordinal))
                    return;

                _name3 = value;
                OnPropertyChanged(nameof(Name3));
            }
        }

        public string Value1
        {
            get => _value1;
            set
            {
                if (string.Equals(_value1, value, StringComparison.Ordinal))
                    return;

                _value1 = value;
                OnPropertyChanged(nameof(Value1));
            }
        }

        public string Value2
        {
            get => _value2;
            set
            {
                if (string.Equals(_value2, value, StringComparison.Ordinal))
                    return;

                _value2 = value;
                OnPropertyChanged(nameof(Value2));
            }
        }

        public string Value3
        {
            get => _value3;
            set
            {
                if (string.Equals(_value3, value, StringComparison.Ordinal))
                    return;

                _value3 = value;
                OnPropertyChanged(nameof(Value3));
            }
        }

        string _name1;
        string _name2;
        string _name3;
        string _value1;
        string _value2;
        string _value3;
        /// <summary>
        /// The attribute keeps the handlers off the serialized field, as in the other models.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { PropertyChanged?.Invoke(this, eventArgs); }
        protected void OnPropertyChanged(string propertyName) { OnPropertyChanged(new PropertyChangedEventArgs(propertyName)); }
    }
}
