/*
 * Holds eight string settings, each a public property marked with Common.IniConventionalAttributes
 * over a private field that starts with a built-in default. The getters and setters only read and
 * write their fields with no parsing or checks, so any string, including null or empty, is stored
 * as given. Values stay as text, and any conversion to numbers happens wherever they are read. The
 * class is Serializable, so an instance is serialized together with all its current field values.
 */
using System;

namespace AutoLine
{
    [Serializable]
    public class SetDefaultValuePrt
    {
        [Common.IniConventionalAttributes()]
        public string Strchg_time
        {
            get { return _strchg_time; }
            set { _strchg_time = value; }
        }

        [Common.IniConventionalAttributes()]
        public string PrtAtlVoltH
        {
            get { return _prtAtlVoltH; }
            set { _prtAtlVoltH = value; }
        }

        [Common.IniConventionalAttributes()]
        public string PrtAtlVoltL
        {
            get { return _prtAtlVoltL; }
            set { _prtAtlVoltL = value; }
        }
        [Common.IniConventionalAttributes()]
        public string PrtVoltDrop
        {
            get { return _prtVoltDrop; }
            set { _prtVoltDrop = value; }
        }

        [Common.IniConventionalAttributes()]
        public string PrtCurrRise
        {
            get { return _prtCurrRise; }
            set { _prtCurrRise = value; }
        }

        [Common.IniConventionalAttributes()]
        public string PrtAtlVoltHRange
        {
            get { return _prtAtlVoltHRange; }
            set { _prtAtlVoltHRange = value; }
        }

        [Common.IniConventionalAttributes()]
        public string PrtAtlVoltLRange
        {
            get { return _prtAtlVoltLRange; }
            set { _prtAtlVoltLRange = value; }
        }

        [Common.IniConventionalAttributes()]
        public string PrtAtlVoltHSafety
        {
            get { return _prtAtlVoltHSafety; }
            set { _prtAtlVoltHSafety = value; }
        }

        private string _strchg_time = "40000";//化成时间上限
        /// <summary>
        /// Defaults are digit strings, not numbers; a new instance keeps these until a setter
        /// assigns another string.
        /// </summary>
        private string _prtAtlVoltH = "17000";
        private string _prtAtlVoltL = "500";
        private string _prtVoltDrop = "1000";
        private string _prtCurrRise = "50";
        private string _prtAtlVoltHRange = "500";
        private string _prtAtlVoltLRange = "1000";
        private string _prtAtlVoltHSafety = "48000";
    }
}
