using System;
using Common;

namespace Steps
{
    /// <summary>
    /// 传递由DUT返回值的电流与步骤限值的参数
    /// </summary>
    public class StepValueParam
    {
        /// <summary>
        /// Type starts at NULL and Value starts empty. Value2 stays null until a caller sets it.
        /// </summary>
        private SysStepLimit.type _t = SysStepLimit.type.NULL;
        private string _value = string.Empty;
        private object _value2 = null;


        public SysStepLimit.type Type
        {
            get { return _t; }
            set { _t = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public object Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }
    }
}
