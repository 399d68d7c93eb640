using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A box's configuration as it is to be: the items chosen to be rewritten and their values. An
    /// item is written only where the box's own value differs.
    /// </summary>
    public class boxModifyconfig
    {
        /// <summary>The items chosen to be rewritten.</summary>
        public List<CailEnum.eboxConfig> listBoxConfig { get; set; } = new List<CailEnum.eboxConfig>();

        public List<CailEnum.eboxConfig> GetListBoxConfig()
        {
            return listBoxConfig;
        }

        /// <summary>The box's (carton's) number.</summary>
        public int nBoxiD { get; set; }

        /// <summary>Voltage range upper limits by range index (index 0: the box's voltage range).</summary>
        public Dictionary<int, double> dicVoltRange { get; set; } = new Dictionary<int, double>();

        /// <summary>Current range upper limits by range index.</summary>
        public Dictionary<int, double> dicCurrRange { get; set; } = new Dictionary<int, double>();

        /// <summary>The number of current ranges in use.</summary>
        public int currEffectiveRangeNumber { get; set; }

        /// <summary>Calibration segments a voltage range and a current range.</summary>
        public int nVoltSection { get; set; } = 1;

        public int nCurrSection { get; set; } = 1;

        /// <summary>The board's attributes: sample rate, DC load support (1), logic channels and their start.</summary>
        public CailEnum.eSampRType SampleRate { get; set; }

        public byte ByteDVSupport { get; set; }

        public byte btLogicChlNum { get; set; }

        public int LogicStartIndex { get; set; }

        /// <summary>The aux temperature probe's kind.</summary>
        public CailEnum.AuxTempType TempType { get; set; }
    }
}
