/*
 * Holds four text fields for a side-bar panel about an Xwj device. Each one raises PropertyChanged
 * under its own name only when the new value really differs. Nothing is derived or validated:
 * callers set the values directly, and the parameterless constructor leaves all four null.
 */
using System;
using System.ComponentModel;

namespace WpfBTS.Models
{
    public class SideBarXwjInfoModel : INotifyPropertyChanged
    {
        private string _xwjID;
        private string _xwjGUID;
        private string _xwjVer;
        private string _xwjSerialNo;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string XwjID
        {
            get => _xwjID;
            set
            {
                // Ordinal comparison is case- and culture-sensitive, so "a" to "A" counts as a
                // change and raises, while null to null raises nothing.
                if (string.Equals(_xwjID, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _xwjID = value;
                RaisePropertyChanged("XwjID");
            }
        }

        public string XwjGUID
        {
            get => _xwjGUID;
            set
            {
                if (string.Equals(_xwjGUID, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _xwjGUID = value;
                RaisePropertyChanged("XwjGUID");
            }
        }

        public string XwjVer
        {
            get => _xwjVer;
            set
            {
                if (string.Equals(_xwjVer, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _xwjVer = value;
                RaisePropertyChanged("XwjVer");
            }
        }

        public string XwjSerialNo
        {
            get => _xwjSerialNo;
            set
            {
                if (string.Equals(_xwjSerialNo, value, System.StringComparison.Ordinal)) return;

                _xwjSerialNo = value;
                RaisePropertyChanged("XwjSerialNo");
            }
        }

        public SideBarXwjInfoModel()
        {
        }

        /// <summary>
        /// Property names are passed as literal strings and must match the property names exactly
        /// for bindings to update.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
