/*
 * Judges whether one calibration sample is within precision limits and leaves the verdict in
 * strError, where an empty string means pass. UpdateInitSeg must be called first, because it sets
 * the channel, calibration type and range index that CalculatePrec reads. CalculatePrec clears the
 * error, applies a sign check for the calibration type, then compares the set, meter and shown
 * values against a tolerance built from the range value and the config's precision factors.
 */
using System;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Resource;

namespace DorveMex.BLL
{
    public class DoCalculatePrec
    {
        private CaliSystemConfig _configCali;
        private CaliChannel _caliChl;
        private byte _byCaliType;
        private int _rangeIndex;
        
        public string strError
        {
            get { return _strError; }
            set { _strError = value; }
        }

        private string _strError;
        public DoCalculatePrec( CaliSystemConfig configCali)
        {
            _configCali = configCali;
        }

        /// <summary>
        /// Must run before CalculatePrec, which dereferences _caliChl.Box; the values persist
        /// across calls until they are replaced.
        /// </summary>
        public void UpdateInitSeg(CaliChannel caliChl, byte caliType, int rangeIndex)
        {
            _caliChl = caliChl;
            _byCaliType = caliType;
            _rangeIndex = rangeIndex;
        }
       
        public void CalculatePrec(double setValue, double meterValue, double showValue)
        {
            double rangeValue = BoxCalc.GetRangeVal(_caliChl.Box, _rangeIndex, _byCaliType);
            _strError = "";
            // Types 33 and 65 compare magnitudes, so a negative set value is made positive before
            // the checks.
            if (_byCaliType == 33 || _byCaliType == 65)
            {
                setValue = Math.Abs(setValue);
            }
            if (!JudgePrecPlusMinusHaveErr(meterValue, showValue))
            {
                return;
            }
            CalculatePrecValue(rangeValue, setValue, meterValue, showValue);
        }

        private void CalculatePrecValue(double rangeValue, double setValue, double meterValue, double showValue)
        {
            if (((_byCaliType == 19 || _byCaliType == 50) && !BoxCalc.DVSupport(_caliChl.Box)) ||
                _byCaliType == 33 || _byCaliType == 35 || _byCaliType == 36)
            {
                // Checks that the meter reading is near the set value: set 10 with meter 9 gives 1
                // < 5 and goes on, while meter 4 gives 6 < 5, which is false, and yields the
                // set-value error. A set value of zero or below never passes this test.
                if (Math.Abs(setValue - meterValue) < setValue / 2 ||
                    Math.Abs(setValue - meterValue) < setValue / 2)
                {
                    // Tolerance is the precision factor times the range value plus the segment
                    // factor times |show|; e.g. 0.1 × 10 + 0.2 × 5 = 2, so a show–meter gap of
                    // 0.003 scales to 3 and exceeds it.
                    double boundery = CaliCallMethod.GetCaliTypePrecisRange(_configCali, _byCaliType) * rangeValue +
                                      (Math.Abs(showValue)) * CaliCallMethod.GetCaliTypePrecisSegRange(_configCali, _byCaliType);
                    double deltaVal = (showValue - meterValue) * 1000.0;
                    if (Math.Abs(deltaVal) > boundery)
                    {
                        _strError = Resource.JudgmentExceedsAccuracy;
                    }
                }
                else
                {
                    _strError = Resource.MultSampSetValueExceedJudgment;
                }
            }
            else
            {
                // Two separate limits apply: the meter is checked against the set value with a
                // tolerance based on |set|, and the shown value against the meter with one based
                // on |show|; overrunning either fails.
                double judgeSetBoundery = CaliCallMethod.GetCaliTypePrecisRange(_configCali, _byCaliType) * rangeValue +
                                          Math.Abs(setValue) * CaliCallMethod.GetCaliTypePrecisSegRange(_configCali, _byCaliType);
                double judgeMeterBoundery = CaliCallMethod.GetCaliTypePrecisRange(_configCali, _byCaliType) * rangeValue +
                                            Math.Abs(showValue) * CaliCallMethod.GetCaliTypePrecisSegRange(_configCali, _byCaliType);
                double delatMeter = (Math.Abs(meterValue) - Math.Abs(setValue)) * 1000.0;           
                double delatShow = (Math.Abs(showValue) - Math.Abs(meterValue)) * 1000.0;
                if (Math.Abs(delatMeter) > judgeSetBoundery ||
                    Math.Abs(delatShow) > judgeMeterBoundery)
                {
                    _strError = Resource.JudgmentExceedsAccuracy;
                }
            }
        }

        private bool JudgePrecPlusMinusHaveErr(double meterValue, double showValue)
        {
            // Returns false with the sign error when type 20 sees a positive value, or when types
            // 17, 18, 19, 33, 49 or 50 see a negative one; every other type passes.
            switch (_byCaliType)
            {
                case 20:
                    {
                        if (meterValue > 0 || showValue > 0)
                        {
                            _strError =string.Format(
                                ResourceN.AccuracyPositiveGiveUpCalculat, CaliType.Text(CaliType.GetType(_byCaliType)), showValue, meterValue);
                            return false;
                        }
                        break;
                    }
                case 17:
                case 18:
                case 19:
                case 33:
                case 49:
                case 50:
                    {
                        if (meterValue < 0 || showValue < 0)
                        {
                            _strError = string.Format(
                                ResourceN.AccuracyNegativeGiveUpCalculat,  CaliType.Text(CaliType.GetType(_byCaliType)), showValue, meterValue);
                            return false;
                        }
                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Only clears strError and runs no check, so the caller sees a pass.
        /// </summary>
        public void CalculatePrec(double setValue,  double showValue)
        {
            _strError = "";
        }
    }
}
