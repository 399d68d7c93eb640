/*
 * Holds the display state for one curve entry in a comparison list and notifies bindings whenever
 * any of it changes. The constructor stores the CurverComperItem and then calls RefreshDisplay.
 * RefreshDisplay derives FileName from the item's Text() and StepTypeStr from the current
 * StepType. Every other property is a plain backing field whose setter returns early on an equal
 * value and otherwise raises PropertyChanged with its own name. IsChecked also raises
 * CheckedChangedEvent before that. The derived strings are not kept in step automatically: after
 * changing CurveItem or StepType, a caller has to call RefreshDisplay again.
 */
using System;
using System.ComponentModel;
using Common;
using static Common.Nda.Curve;
using Infrastructure.Core;
using BTSDALib;

namespace WpfBTSDALib.Models
{
    public class CurveCompareDisplayParamModel : INotifyPropertyChanged
    {
        /// <summary>
        /// CurveItem is assigned before RefreshDisplay because RefreshDisplay reads it. No handler
        /// can be attached yet, so the change notifications raised during construction reach
        /// nobody.
        /// </summary>
        public CurveCompareDisplayParamModel(CurverComperItem item)
        {
            CurveItem = item;
            RefreshDisplay();
        }

        private CurverComperItem _curveItem;
        public CurverComperItem CurveItem
        {
            get { return _curveItem; }
            set
            {
                // object.Equals handles null on either side and uses the item's own Equals
                // override if it has one, so assigning the same item again raises nothing.
                if (Equals(_curveItem, value))
                    return;
                this._curveItem = value;
                RaisePropertyChanged(nameof(CurveItem));
            }
        }
        private Common.Nda.Curve.DataType _dataType;

        public Common.Nda.Curve.DataType DataType
        {
            get { return _dataType; }
            set
            {
                if (_dataType == value)
                    return;
                this._dataType = value;
                RaisePropertyChanged(nameof(DataType));
            }
        }
        private uint _cycleID;

        public uint CycleID
        {
            get { return _cycleID; }
            set
            {
                if (_cycleID == value)
                    return;
                this._cycleID = value;
                RaisePropertyChanged(nameof(CycleID));
            }
        }
        private int _cycleIndex;

        public int CycleIndex
        {
            get { return _cycleIndex; }
            set
            {
                if (_cycleIndex == value)
                    return;
                this._cycleIndex = value;
                RaisePropertyChanged(nameof(CycleIndex));
            }
        }

        private uint _stepID;

        public uint StepID
        {
            get { return _stepID; }
            set
            {
                if (_stepID == value)
                    return;
                this._stepID = value;
                RaisePropertyChanged(nameof(StepID));
            }
        }
        private int _stepIndex;

        public int StepIndex
        {
            get { return _stepIndex; }
            set
            {
                if (_stepIndex == value)
                    return;
                this._stepIndex = value;
                RaisePropertyChanged(nameof(StepIndex));
            }
        }
        private Common.StepType.type _stepType;

        public Common.StepType.type StepType
        {
            get { return _stepType; }
            set
            {
                if (_stepType == value)
                    return;
                this._stepType = value;
                RaisePropertyChanged(nameof(StepType));
            }
        }
        private string _stepTypeStr;

        public string StepTypeStr
        {
            get { return _stepTypeStr; }
            set
            {
                // The comparison is ordinal, so a value that differs only in letter case still
                // counts as a change and is raised; two nulls count as equal.
                if (string.Equals(_stepTypeStr, value, StringComparison.Ordinal))
                    return;
                this._stepTypeStr = value;
                RaisePropertyChanged(nameof(StepTypeStr));
            }
        }
        /// <summary>
        /// Entries start checked, so a new entry stays included until a user or caller clears it.
        /// </summary>
        private bool _IsChecked = true;
        public bool IsChecked
        {
            get { return this._IsChecked; }
            set
            {
                if (_IsChecked == value) return;

                // The backing field is updated before CheckedChangedEvent fires, so handlers that
                // read IsChecked see the new value; PropertyChanged for IsChecked follows after
                // them.
                this._IsChecked = value;
                OnCheckedChanged();
                RaisePropertyChanged(nameof(IsChecked));
            }
        }
        private int _Index;
        public int Index
        {
            get { return this._Index; }
            set
            {
                if (_Index == value) return;

                this._Index = value;
                RaisePropertyChanged(nameof(Index));
            }
        }

        private string _FileName;
        public string FileName
        {
            get { return this._FileName; }
            set
            {
                // Ordinal comparison again: setting the same text twice raises nothing, while a
                // change of case alone is raised.
                if (string.Equals(_FileName, value, StringComparison.Ordinal))
                    return;

                this._FileName = value;
                RaisePropertyChanged(nameof(FileName));
            }
        }
        private int _StartCycle;
        public int StartCycle
        {
            get { return this._StartCycle; }
            set
            {
                if (_StartCycle == value) return;

                this._StartCycle = value;
                RaisePropertyChanged(nameof(StartCycle));
            }
        }
        private int _EndCycle;
        public int EndCycle
        {
            get { return this._EndCycle; }
            set
            {
                if (_EndCycle == value) return;

                this._EndCycle = value;
                RaisePropertyChanged(nameof(EndCycle));
            }
        }

        private string _CCap;
        public string CCap
        {
            get { return this._CCap; }
            set
            {
                if (string.Equals(_CCap, value, StringComparison.Ordinal))
                    return;

                this._CCap = value;
                RaisePropertyChanged(nameof(CCap));
            }
        }
        private string _DCap;
        public string DCap
        {
            get { return this._DCap; }
            set
            {
                if (string.Equals(_DCap, value, StringComparison.Ordinal))
                    return;

                this._DCap = value;
                RaisePropertyChanged(nameof(DCap));
            }
        }
        private string _CCapRate;
        public string CCapRate
        {
            get { return this._CCapRate; }
            set
            {
                if (string.Equals(_CCapRate, value, StringComparison.Ordinal))
                    return;

                this._CCapRate = value;
                RaisePropertyChanged(nameof(CCapRate));
            }
        }
        private string _DCCapRate;
        public string DCCapRate
        {
            get { return this._DCCapRate; }
            set
            {
                if (string.Equals(_DCCapRate, value, StringComparison.Ordinal))
                    return;

                this._DCCapRate = value;
                RaisePropertyChanged(nameof(DCCapRate));
            }
        }

        /// <summary>
        /// Recomputes the two derived strings from the current state. A null CurveItem gives an
        /// empty FileName instead of throwing. StepTypeStr uses whatever StepType holds now, which
        /// right after construction is the enum's default value, because nothing assigns StepType
        /// before this call.
        /// </summary>
        public void RefreshDisplay()
        {
            FileName = CurveItem?.Text() ?? string.Empty;
            StepTypeStr = Common.StepType.Text(StepType);
        }

        /// <summary>
        /// Raised with null as its EventArgs, so handlers must not read members of e.
        /// </summary>
        public event EventHandler CheckedChangedEvent;
        private void OnCheckedChanged()
        {
            if (CheckedChangedEvent != null)
                CheckedChangedEvent(this, null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate to a local first means a handler removed on another thread between
        /// the null check and the call cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
