/*
 * One selectable parameter in a multi-channel export, built around an AxisTypeItem that is fixed
 * when the model is created. It also holds a check state and a custom name, and it shows Param,
 * the item's text, for display. Setters notify only when the value actually changes.
 */
using System.ComponentModel;

namespace WpfBTSDALib.Models {
    public class MultiChlExportParamModel : INotifyPropertyChanged {
        private int _index;
        private bool _ischecked;
        private global::Common.Nda.Curve.AxisTypeItem _axisTypeItem;
        private string _customname;

        public int Index { get => _index; set { if (_index == value) { return; } _index = value; OnPropertyChanged(nameof(Index)); } }

        public bool IsChecked { get => _ischecked; set { if (_ischecked == value) { return; } _ischecked = value; OnPropertyChanged(nameof(IsChecked)); } }

        /// <summary>
        /// Param is derived from AxisTypeItem, so its change is announced too; without that,
        /// bindings to Param would keep showing the old text.
        /// </summary>
        public global::Common.Nda.Curve.AxisTypeItem AxisTypeItem { get => _axisTypeItem; private set { if (Equals(_axisTypeItem, value)) { return; } _axisTypeItem = value; OnPropertyChanged(nameof(Param)); OnPropertyChanged(nameof(AxisTypeItem)); } }

        /// <summary>
        /// Computed on every read and never stored, so it always matches the current AxisTypeItem.
        /// </summary>
        public string Param => AxisTypeItem.ToString();

        public string CustomName { get => _customname; set { if (string.Equals(_customname, value, global::System.StringComparison.Ordinal)) { return; } _customname = value; OnPropertyChanged(nameof(CustomName)); } }

        /// <summary>
        /// The setter is private and only this constructor calls it, so the item never changes for
        /// the life of the model.
        /// </summary>
        public MultiChlExportParamModel(global::Common.Nda.Curve.AxisTypeItem axisTypeItem) { this.AxisTypeItem = axisTypeItem; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
