using System;
using System.Collections.Generic;

namespace Common
{
    public partial class Step9
    {
        /// <summary>
        /// The real-time table a channel running this step reports by (its values come in the
        /// table's order).
        /// </summary>
        public RtCustom GetChlRtCustom()
        {
            if (Rt == null)
                Rt = new RtCustom();
            return Rt;
        }
    }
}
