using System;
using Common;

namespace Steps
{
    //传递电源的电压、电流、对应电流通道的开关限值与步骤电流限值的参数
    public class StepPrtParam
    {
        /// <summary>
        /// Type starts at NULL and both strings start empty, so reading Value1 or Value2 before
        /// they are set gives an empty string. Value3 stays null until assigned.
        /// </summary>
        private SysStepLimit.type _t = SysStepLimit.type.NULL;
        private string _value1 = string.Empty;
        private string _value2 = string.Empty;
        private object _value3 = null;


        public SysStepLimit.type Type
        {
            get { return _t; }
            set { _t = value; }
        }

        public string Value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        /// <summary>
        /// 当参数个数不够时添加一个参数
        /// </summary>
        public string Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        /// <summary>
        /// 对象参数，用于过渡如果字符串解决不了的问题
        /// </summary>
        public object Value3
        {
            get { return _value3; }
            set { _value3 = value; }
        }
    }
}
