using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A step file: its header and global protection, and its list of steps.
    /// </summary>
    public class Step
    {
        public enum RateType
        {
            CRate = 0,
            Crate = 1,
            Current = 2,
            MAh = 3,
            Rate = 4,
            RateType_P = 5,
            SelfDeveloped1 = 6,
            SelfDeveloped2 = 7,
            SpecificCap_A = 8,
            SpecificCap_g = 9,
            Theory1 = 10,
            Theory2 = 11,
            Theory3 = 12,
            Theory4 = 13,
            Theory5 = 14,
            Theory6 = 15,
            Theory7 = 16,
            Theory8 = 17,
            g = 18,
        }
    }
}
