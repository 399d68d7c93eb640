using System;
using System.Collections.Generic;

namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// Capacity of the running test: charge and discharge capacity together.
        /// </summary>
        public double Cap
        {
            get { return CCap + DCap; }
        }

        /// <summary>
        /// Energy of the running test: charge and discharge energy together.
        /// </summary>
        public double Eng
        {
            get { return CEng + DEng; }
        }

        /// <summary>
        /// The step number as shown: the sub steps joined by "-" (up to five, up to the first 0)
        /// when the channel runs sub steps, else the step number.
        /// </summary>
        public string StepIDStr
        {
            get
            {
                if (SubStepID == null || SubStepID.Length == 0 || SubStepID[0] == 0)
                {
                    return StepID.ToString();
                }
                List<string> list = new List<string>();
                for (int i = 0; i < SubStepID.Length && i < 5; ++i)
                {
                    if (SubStepID[i] == 0)
                    {
                        break;
                    }
                    list.Add(SubStepID[i].ToString());
                }
                return string.Join("-", list);
            }
        }

        /// <summary>
        /// When the channel's last record was taken (an aux reading is compared with it).
        /// </summary>
        public DateTime DtRecTime { get; set; }

        /// <summary>
        /// Locked by the MES lock query (reported as locked like Locked).
        /// </summary>
        public bool mesLocked { get; set; }

        /// <summary>
        /// The channel's test number changed since its DBC/SMBus values were last read.
        /// </summary>
        public bool bTestIDChange { get; set; }

        /// <summary>
        /// Number of the lower machine the channel sits on, from 0 (the device's DicXwjInfo counts from 1).
        /// </summary>
        public int XwjID { get; set; }

        /// <summary>
        /// The aux channel with this aux number, or null.
        /// </summary>
        public AuxChl LookForAuxChl(int nAuxID)
        {
            AuxChl aux;
            if (DicAuxChl.TryGetValue(nAuxID, out aux))
            {
                return aux;
            }
            return null;
        }
    }
}
