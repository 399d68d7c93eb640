using System;
using Common;

namespace Steps
{
    /// <summary>
    /// The member of a step's extra settings that its callers use and OtherValue.cs does not
    /// declare: the step's ATL protection (StepItem.Atl), kept like TelletiaPrt.
    /// </summary>
    public partial class OtherValue
    {
        private StepAtlPrtItem _atlPrt = new StepAtlPrtItem();
        public StepAtlPrtItem AtlPrt
        {
            get { return this._atlPrt; }
            set { this._atlPrt = value; }
        }
    }
}
