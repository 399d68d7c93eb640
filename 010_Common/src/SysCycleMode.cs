using System;
using Common.Nda;

namespace Common
{
    /// <summary>
    /// How a statistics run groups the records into cycles (Curve.CycleMode) and which cycle the
    /// attenuation rate is taken against (AttCycleID); held by the data-analysis settings, a
    /// file's own settings (XmlNdaxConfig) and each run's conditions.
    /// </summary>
    [Serializable]
    public class SysCycleMode
    {
        public Curve.CycleMode CycleMode { get; set; } = Curve.CycleMode.None;

        /// <summary>
        /// The cycle whose capacity the attenuation rate of the others is taken against.
        /// </summary>
        public int AttCycleID { get; set; } = 1;

        /// <summary>
        /// Both group the cycles alike and take the rate against the same cycle.
        /// </summary>
        public bool Equal(SysCycleMode other)
        {
            if (null == other)
            {
                return false;
            }
            return CycleMode == other.CycleMode && AttCycleID == other.AttCycleID;
        }

        public SysCycleMode Clone()
        {
            return new SysCycleMode { CycleMode = CycleMode, AttCycleID = AttCycleID };
        }
    }
}
