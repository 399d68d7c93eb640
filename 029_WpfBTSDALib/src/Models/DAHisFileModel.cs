/*
 * Bindable pair of strings, Name and Info, for one file entry. Each setter raises PropertyChanged
 * only when the new value differs from the stored one.
 */
using System;
using System.ComponentModel;
using Infrastructure.Core;

namespace WpfBTSDALib.Models
{
    public class DAHisFileModel : INotifyPropertyChanged
    {
        public DAHisFileModel()
        {

        }
        private string _Name;
        public string Name
        {
            get { return this._Name; }
            set
            {
                // The comparison is ordinal, so a change of letter case alone is treated as a new
                // value and raised, while null followed by null counts as equal.
                if (string.Equals(_Name, value, StringComparison.Ordinal))
                    return;

                this._Name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }
        private string _Info;
        public string Info
        {
            get { return this._Info; }
            set
            {
                if (string.Equals(_Info, value, StringComparison.Ordinal))
                    return;

                this._Info = value;
                RaisePropertyChanged(nameof(Info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses a local copy of the delegate, so the null check and the call see the same handler
        /// list.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
