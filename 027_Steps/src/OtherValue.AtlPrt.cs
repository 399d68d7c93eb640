using System;
using Common;

namespace Steps
{
    /// <summary>
    /// The members of a step's extra settings that its callers use and OtherValue.cs does not
    /// declare: the step's ATL protection (StepItem.Atl), kept and counted like TelletiaPrt.
    /// </summary>
    public partial class OtherValue
    {
        private StepAtlPrtItem _atlPrt = new StepAtlPrtItem();
        public StepAtlPrtItem AtlPrt
        {
            get { return this._atlPrt; }
            set { this._atlPrt = value; }
        }

        /// <summary>
        /// How many ATL protection values the step sets, counted as GetTelletiaPrtCount counts the
        /// Telletia ones.
        /// </summary>
        internal int GetAtlPrtCount()
        {
            return this._atlPrt.GetValidItemCount();
        }
    }
}
