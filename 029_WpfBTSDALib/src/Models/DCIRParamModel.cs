/*
 * Wraps a DcirParam record as a bindable row and fills its display strings from one of two
 * measurement points. RefreshData reads the point chosen by nValueIndex and formats each raw value
 * through the given SystemUnit. Index and nValueIndex have to be set before RefreshData, because
 * they decide which fields are read and what DisplayIndex becomes. Every setter raises
 * PropertyChanged only when the stored value actually changes, and strings are compared ordinally.
 */
using System.ComponentModel;
using Common;

namespace WpfBTSDALib.Models {
    public class DCIRParamModel : INotifyPropertyChanged {
        /// <summary>
        /// Public field with no change notification; when it is null, RefreshData returns without
        /// touching any property.
        /// </summary>
        public DcirParam DcirParam;
        private int _index;
        /// <summary>
        /// Selects the point: 0 reads the "1" fields, 1 reads the "2" fields plus DCIR, and any
        /// other value makes RefreshData do nothing.
        /// </summary>
        private int _valueindex;
        private string _displayIndex;
        private uint _seqID;
        private string _stepID;
        private string _stepTime;
        private string _volt;
        private string _curr;
        private string _dcir;

        public DCIRParamModel(DcirParam dcirParam) { DcirParam = dcirParam; }

        public int Index { get => _index; set { if (_index == value) { return; } _index = value; OnPropertyChanged(nameof(Index)); } }

        public int nValueIndex { get => _valueindex; set { if (_valueindex == value) { return; } _valueindex = value; OnPropertyChanged(nameof(nValueIndex)); } }
        
        public string DisplayIndex { get => _displayIndex; set { if (string.Equals(_displayIndex, value, global::System.StringComparison.Ordinal)) { return; } _displayIndex = value; OnPropertyChanged(nameof(DisplayIndex)); } }

        public uint SeqID { get => _seqID; set { if (_seqID == value) { return; } _seqID = value; OnPropertyChanged(nameof(SeqID)); } }

        public string StepID { get => _stepID; set { if (string.Equals(_stepID, value, global::System.StringComparison.Ordinal)) { return; } _stepID = value; OnPropertyChanged(nameof(StepID)); } }

        public string StepTime { get => _stepTime; set { if (string.Equals(_stepTime, value, global::System.StringComparison.Ordinal)) { return; } _stepTime = value; OnPropertyChanged(nameof(StepTime)); } }


        public string Volt { get => _volt; set { if (string.Equals(_volt, value, global::System.StringComparison.Ordinal)) { return; } _volt = value; OnPropertyChanged(nameof(Volt)); } }

        public string Curr { get => _curr; set { if (string.Equals(_curr, value, global::System.StringComparison.Ordinal)) { return; } _curr = value; OnPropertyChanged(nameof(Curr)); } }

        public string DCIR { get => _dcir; set { if (string.Equals(_dcir, value, global::System.StringComparison.Ordinal)) { return; } _dcir = value; OnPropertyChanged(nameof(DCIR)); } }

        /// <summary>
        /// sysunit turns each raw value into text for its unit type, with the same extra arguments
        /// for every call.
        /// </summary>
        public void RefreshData(SystemUnit sysunit) {
            if (DcirParam == null) {
                return;
            }
            // The first point leaves DisplayIndex and DCIR at their earlier values, which are null
            // on a fresh model.
            if (nValueIndex == 0) {
                SeqID = DcirParam.SeqID1;
                // The step label is the step id digits directly followed by the text for the step
                // type.
                StepID = string.Concat(DcirParam.StepID1.ToString(), StepType.Text(DcirParam.StepType1));
                StepTime = sysunit.ToDisplayValueStr(DcirParam.Time1, Unit.type.Hour_Min, 0.0f, false, 0);
                Volt = sysunit.ToDisplayValueStr(DcirParam.Volt1, Unit.type.Volt, 0.0f, false, 0);
                Curr = sysunit.ToDisplayValueStr(DcirParam.Curr1, Unit.type.Ampere, 0.0f, false, 0);
            } else {
                // Any nValueIndex other than 0 or 1 returns here with nothing changed.
                if (nValueIndex != 1)
                    return;
                // Integer division maps rows in pairs: Index 1 and 2 both give "1", Index 3 and 4
                // give "2", and Index 0 gives "0".
                DisplayIndex = ((Index + 1) / 2).ToString();
                SeqID = DcirParam.SeqID2;
                StepID = string.Concat(DcirParam.StepID2.ToString(), StepType.Text(DcirParam.StepType2));
                StepTime = sysunit.ToDisplayValueStr(DcirParam.Time2, Unit.type.Hour_Min, 0.0f, false, 0);
                Volt = sysunit.ToDisplayValueStr(DcirParam.Volt2, Unit.type.Volt, 0.0f, false, 0);
                Curr = sysunit.ToDisplayValueStr(DcirParam.Curr2, Unit.type.Ampere, 0.0f, false, 0);
                DCIR = sysunit.ToDisplayValueStr(DcirParam.DCIR, Unit.type.Ohm, 0.0f, false, 0);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the handler to a local first means a subscriber removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
