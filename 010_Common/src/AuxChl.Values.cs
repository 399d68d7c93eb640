using System;
using System.Collections.Generic;

namespace Common
{
    public partial class AuxChl
    {
        /// <summary>
        /// When the aux channel's last values came (an aux whose data lags the main channel's is
        /// shown as stale).
        /// </summary>
        public DateTime DtRecTime { get; set; }

        /// <summary>
        /// The voltage and current the aux channel measured (base units), beside its main value.
        /// </summary>
        public double VoltF { get; set; }

        public double CurrF { get; set; }

        /// <summary>
        /// The aux channel's number in the Plus device's map (shown after its type's name).
        /// </summary>
        public int PlusAuxMap { get; set; }

        /// <summary>
        /// The lower machine (XWJ) the aux channel sits on.
        /// </summary>
        public int XwjID { get; set; }

        /// <summary>
        /// The custom values the aux channel reports and the kind of each (DataFlag.Custom and
        /// DataFlag.CustomDUnit numbers, 0 for none).
        /// </summary>
        public List<double> ListCustomData { get; set; } = new List<double>();

        public List<int> ListCustomDataType { get; set; } = new List<int>();

        public List<double> ListCustomDData { get; set; } = new List<double>();

        public List<int> ListCustomDDataType { get; set; } = new List<int>();
    }
}
