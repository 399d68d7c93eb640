using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace AutoLine
{
    /// <summary>
    /// What the MiniCell window asks of the engine: the upgrade windows it keeps and a manual
    /// analytic throw.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// The upgrade windows opened for the line's devices.
        /// </summary>
        public List<Form> ListUpgrade
        {
            get { return _listUpgrade; }
        }

        /// <summary>
        /// One analytic throw of a fixture's data, on the caller's thread (the manual export);
        /// GetAnalyticThrowFinished tells whether it succeeded.
        /// </summary>
        public void AnalyticThrowData(FixtureStatus fix)
        {
            try
            {
                RunAnalyticThrow(fix);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AnalyticThrowData:" + ex.ToString());
            }
        }
    }
}
