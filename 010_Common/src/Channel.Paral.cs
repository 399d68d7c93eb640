using System.Collections.Generic;

namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// The channel's current step ranges (ListStepRange) together with the channels running in
        /// parallel with it, range by range, as ChgParalRange adds their charge ranges.
        /// </summary>
        public List<float> ListParalRange
        {
            get
            {
                List<float> list = new List<float>(ListStepRange);
                foreach (Channel chl in ParallChls)
                {
                    if (chl == null || chl == this)
                    {
                        continue;
                    }
                    for (int i = 0; i < list.Count && i < chl.ListStepRange.Count; i++)
                    {
                        list[i] += chl.ListStepRange[i];
                    }
                }
                return list;
            }
        }
    }
}
