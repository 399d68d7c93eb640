/*
 * Wraps a GittParam record as a bindable row that shows one of four measurement points.
 * RefreshData copies the cycle id and then, by nValueIndex (0 to 3), that point's sequence id,
 * step label, time, voltage and capacity rate. Only point 0 also carries D, LgD and the item
 * number in DisplayIndex. Index and nValueIndex must be set before RefreshData. Setters raise
 * PropertyChanged only when the value changes.
 */
using System.ComponentModel;
using Common;
using BTSDALib.GITT;

namespace WpfBTSDALib.Models {
    public class GITTParamModel : INotifyPropertyChanged {
        /// <summary>
        /// Public field without notification; a null value turns RefreshData into a no-op.
        /// </summary>
        public GittParam GittParam;
        private int _index;
        private int _valueindex;
        private string _displayIndex;
        private uint _cycleID;
        private uint _seqID;
        private string _stepType;
        private string _time;
        private string _volt;
        private string _capRate;
        /// <summary>
        /// D and LgD are compared with ==, so assigning NaN counts as a change on every assignment.
        /// </summary>
        private float _d;
        private float _lgD;

        public GITTParamModel(BTSDALib.GITT.GittParam gittParam) { GittParam = gittParam; }

        public int Index { get => _index; set { if (_index == value) { return; } _index = value; OnPropertyChanged(nameof(Index)); } }

        public int nValueIndex { get => _valueindex; set { if (_valueindex == value) { return; } _valueindex = value; OnPropertyChanged(nameof(nValueIndex)); } }
        
        public string DisplayIndex { get => _displayIndex; set { if (string.Equals(_displayIndex, value, global::System.StringComparison.Ordinal)) { return; } _displayIndex = value; OnPropertyChanged(nameof(DisplayIndex)); } }
        
        public uint CycleID { get => _cycleID; set { if (_cycleID == value) { return; } _cycleID = value; OnPropertyChanged(nameof(CycleID)); } }
        
        public uint SeqID { get => _seqID; set { if (_seqID == value) { return; } _seqID = value; OnPropertyChanged(nameof(SeqID)); } }

        public string StepType { get => _stepType; set { if (string.Equals(_stepType, value, global::System.StringComparison.Ordinal)) { return; } _stepType = value; OnPropertyChanged(nameof(StepType)); } }

        public string Time { get => _time; set { if (string.Equals(_time, value, global::System.StringComparison.Ordinal)) { return; } _time = value; OnPropertyChanged(nameof(Time)); } }

        public string Volt { get => _volt; set { if (string.Equals(_volt, value, global::System.StringComparison.Ordinal)) { return; } _volt = value; OnPropertyChanged(nameof(Volt)); } }

        public string CapRate { get => _capRate; set { if (string.Equals(_capRate, value, global::System.StringComparison.Ordinal)) { return; } _capRate = value; OnPropertyChanged(nameof(CapRate)); } }

        public float D { get => _d; set { if (_d == value) { return; } _d = value; OnPropertyChanged(nameof(D)); } }
        
        public float LgD { get => _lgD; set { if (_lgD == value) { return; } _lgD = value; OnPropertyChanged(nameof(LgD)); } }

        /// <summary>
        /// step and sysunit are needed only to build the capacity rate text; time and voltage go
        /// through the static SystemUnit formatter.
        /// </summary>
        public void RefreshData(global::Common.Step step, SystemUnit sysunit) {
            if (GittParam == null) {
                return;
            }
            // Four rows make up one item: Index 0 to 3 give item 0, shown as "1", and Index 4 to 7
            // give item 1, shown as "2".
            var nItemNum = Index / 4;
            // CycleID is set before the branch, so it updates even when nValueIndex is outside 0
            // to 3 and nothing else changes.
            this.CycleID = this.GittParam.CycleID;
            if (this.nValueIndex == 0) {
                // Only the point 0 row gets D, LgD and DisplayIndex; the other three rows keep
                // whatever values they already had.
                this.D = this.GittParam.D;
                this.LgD = this.GittParam.LgD;
                this.DisplayIndex = (nItemNum + 1).ToString();
                this.SeqID = this.GittParam.SeqID0;
                // The label is the step id digits followed by the step type text.
                this.StepType = this.GittParam.StepID0.ToString() + global::Common.StepType.Text(this.GittParam.StepType0);
                this.Time = SystemUnit.ToDisplayValueStr(this.GittParam.Time0, Unit.UnitIndex.Second, 1000f, false, 4);
                this.Volt = SystemUnit.ToDisplayValueStr(this.GittParam.Volt0, Unit.UnitIndex.Volt, 1000f, false, 4);
                // Capacity is converted to an Ah display value first, and GetRateStr then builds
                // the rate text from it together with the step and sysunit.
                this.CapRate = global::Common.Nda.Curve.GetRateStr(SystemUnit.ToDisplayValue(this.GittParam.Cap0, Unit.UnitIndex.Ah), null, step, sysunit, true, false);
            } else if (this.nValueIndex == 1) {
                // Points 1 to 3 repeat the point 0 pattern with their own numbered fields and
                // leave D, LgD and DisplayIndex untouched.
                this.SeqID = this.GittParam.SeqID1;
                this.StepType = this.GittParam.StepID1.ToString() + global::Common.StepType.Text(this.GittParam.StepType1);
                this.Time = SystemUnit.ToDisplayValueStr(this.GittParam.Time1, Unit.UnitIndex.Second, 1000f, false, 4);
                this.Volt = SystemUnit.ToDisplayValueStr(this.GittParam.Volt1, Unit.UnitIndex.Volt, 1000f, false, 4);
                this.CapRate = global::Common.Nda.Curve.GetRateStr(SystemUnit.ToDisplayValue(this.GittParam.Cap1, Unit.UnitIndex.Ah), null, step, sysunit, true, false);
            } else if (this.nValueIndex == 2) {
                this.SeqID = this.GittParam.SeqID2;
                this.StepType = this.GittParam.StepID2.ToString() + global::Common.StepType.Text(this.GittParam.StepType2);
                this.Time = SystemUnit.ToDisplayValueStr(this.GittParam.Time2, Unit.UnitIndex.Second, 1000f, false, 4);
                this.Volt = SystemUnit.ToDisplayValueStr(this.GittParam.Volt2, Unit.UnitIndex.Volt, 1000f, false, 4);
                this.CapRate = global::Common.Nda.Curve.GetRateStr(SystemUnit.ToDisplayValue(this.GittParam.Cap2, Unit.UnitIndex.Ah), null, step, sysunit, true, false);
            } else if (this.nValueIndex == 3) {
                this.SeqID = this.GittParam.SeqID3;
                this.StepType = this.GittParam.StepID3.ToString() + global::Common.StepType.Text(this.GittParam.StepType3);
                this.Time = SystemUnit.ToDisplayValueStr(this.GittParam.Time3, Unit.UnitIndex.Second, 1000f, false, 4);
                this.Volt = SystemUnit.ToDisplayValueStr(this.GittParam.Volt3, Unit.UnitIndex.Volt, 1000f, false, 4);
                this.CapRate = global::Common.Nda.Curve.GetRateStr(SystemUnit.ToDisplayValue(this.GittParam.Cap3, Unit.UnitIndex.Ah), null, step, sysunit, true, false);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reading the handler into a local keeps the null check and the call on the same delegate.
        /// </summary>
        protected void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
