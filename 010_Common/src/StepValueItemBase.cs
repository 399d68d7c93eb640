using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A value of a 9S step: a number (text in its base unit), a variable (ParamValueBase), or a
    /// step's detailed settings (pulse, DCR, simulation ...). SysUnit and CurrRange are what the
    /// value is shown with.
    /// </summary>
    public class StepValueItemBase
    {
        private object _value;

        /// <summary>
        /// The value. A bare object (what a step file reader makes of a value it cannot type) is
        /// not taken.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                if (value != null && value.GetType() == typeof(object))
                    return;
                _value = value;
            }
        }

        /// <summary>
        /// The number as text in its base unit: "" for a variable or detailed settings.
        /// </summary>
        public string ValueStr
        {
            get
            {
                ParamValueBase p = _value as ParamValueBase;
                if (p != null)
                    return p.IsVar ? "" : p.Value;
                if (_value is string || _value is IConvertible)
                    return Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture);
                return "";
            }
        }

        /// <summary>The value's variable, null for a number.</summary>
        public ParamValueBase VarValue
        {
            get
            {
                ParamValueBase p = _value as ParamValueBase;
                return p != null && p.IsVar ? p : null;
            }
        }

        // The value in the step file (StepXml writes properties by their declared type, so each
        // kind of value has its own): only the one the value is holds anything.

        public string ValueText
        {
            get { return _value is string || _value is IConvertible ? ValueStr : null; }
            set { if (value != null) _value = value; }
        }

        public ParamValueBase ValueParam
        {
            get { return _value as ParamValueBase; }
            set { if (value != null) _value = value; }
        }

        public DcrStepValue9 ValueDcr
        {
            get { return _value as DcrStepValue9; }
            set { if (value != null) _value = value; }
        }

        public PulseStepValue9 ValuePulse
        {
            get { return _value as PulseStepValue9; }
            set { if (value != null) _value = value; }
        }

        public SimStepValue9 ValueSim
        {
            get { return _value as SimStepValue9; }
            set { if (value != null) _value = value; }
        }

        public SystemUnit SysUnit { get; set; }

        public float CurrRange { get; set; } = 1000;

        public bool IsVar
        {
            get { return VarValue != null; }
        }
    }
}
