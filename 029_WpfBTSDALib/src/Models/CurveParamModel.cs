/*
 * Pairs a CurveParam with an integer Index as a bindable item, raising PropertyChanged whenever
 * either is replaced by an unequal value.
 */
using System.ComponentModel;
using Infrastructure.Core;
using System.Windows;
using static Common.Nda.Curve;
using Common;

namespace WpfBTSDALib.Models
{
    public class CurveParamModel : INotifyPropertyChanged
    {
        public CurveParamModel()
        {
        }

        private int _index;
        public int Index
        {
            get { return this._index; }
            set
            {
                if (_index == value) return;

                this._index = value;
                RaisePropertyChanged(nameof(Index));
            }
        }
        private CurveParam _curveParam;
        public CurveParam CurveParam
        {
            get { return this._curveParam; }
            set
            {
                // object.Equals tolerates null on either side, so clearing an already empty
                // CurveParam raises nothing.
                if (Equals(_curveParam, value)) return;

                this._curveParam = value;
                RaisePropertyChanged(nameof(CurveParam));
            }
        }
        #region base
        /// <summary>
        /// Takes its text from the wrapped CurveParam and returns null rather than throwing when
        /// none is set.
        /// </summary>
        public override string ToString()
        {
            return CurveParam?.ToString();
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The local copy means the null check and the call see the same handler list.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
