/*
 * Bindable row for a step list: a check state, a flag for whether the check may be edited, a step
 * id and step type text. Each setter raises PropertyChanged only when the value really changes, so
 * a binding that writes back the same value causes no extra notification.
 */
using System.ComponentModel;
using System;

namespace WpfBTSDALib.Models {
    public class ExpendRangeStepModel : INotifyPropertyChanged {
        private bool _isChecked;
        private bool _checkReadOnly;
        private int _stepId;
        private string _stepTypeStr;

        public bool IsChecked { get => _isChecked; set { if (_isChecked == value) { return; } _isChecked = value; OnPropertyChanged(nameof(IsChecked)); } }

        public bool CheckReadOnly { get => _checkReadOnly; set { if (_checkReadOnly == value) { return; } _checkReadOnly = value; OnPropertyChanged(nameof(CheckReadOnly)); } }
        public int StepId { get => _stepId; set { if (_stepId == value) { return; } _stepId = value; OnPropertyChanged(nameof(StepId)); } }
        public string StepTypeStr { get => _stepTypeStr; set { if (string.Equals(_stepTypeStr, value, StringComparison.Ordinal)) { return; } _stepTypeStr = value; OnPropertyChanged(nameof(StepTypeStr)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read once into a local so the null check and the call see the same
        /// delegate.
        /// </summary>
        protected void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
