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

        public SystemUnit SysUnit { get; set; }

        public float CurrRange { get; set; } = 1000;

        public bool IsVar
        {
            get { return VarValue != null; }
        }
    }
}
