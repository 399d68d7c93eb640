using System;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// The BMS communication time setting of a step (the BMS_COMM_TIME limit), edited in its own window:
    /// for each bus, the time one read may take, how many timeouts in a row are allowed and how many
    /// RS485 reads are made (the fields of the cabinet's BMS communication time message).
    /// </summary>
    public class BmsCommTimeParam
    {
        /// <summary>
        /// One bus's communication times.
        /// </summary>
        public class BusCommTime
        {
            public uint BusIndex { get; set; }

            public uint SingleTimeOut { get; set; }

            public uint TimeOutNum { get; set; }

            public uint Rs485ReadNum { get; set; }
        }

        public List<BusCommTime> ListBusCommTime { get; set; } = new List<BusCommTime>();

        public BmsCommTimeParam Clone()
        {
            return StepXml.FromElement<BmsCommTimeParam>(StepXml.ToElement("BmsCommTimeParam", this));
        }

        /// <summary>
        /// One "bus:timeout/count/reads" entry a bus, as the step lists show the setting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (BusCommTime item in ListBusCommTime)
            {
                if (sb.Length > 0)
                {
                    sb.Append(";");
                }
                sb.AppendFormat("{0}:{1}/{2}/{3}", item.BusIndex, item.SingleTimeOut, item.TimeOutNum, item.Rs485ReadNum);
            }
            return sb.ToString();
        }
    }
}
