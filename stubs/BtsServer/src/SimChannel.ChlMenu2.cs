// Stands in for the BtsServer service (and the cabinet behind it): a test's steps reset while it
// runs or pauses (the channel menu's reset step).
using System.Collections.Generic;
using BTSPLUS;

namespace BtsServer
{
    public partial class SimChannel
    {
        /// <summary>
        /// The test goes on with the new steps from the start step (by its ID; unknown: the
        /// first), keeping its test, cycle, total time and capacities. run: it runs from there;
        /// otherwise a paused test stays paused. False: no running or paused test.
        /// </summary>
        public bool ResetSteps(List<SimStep> steps, uint startStepID, bool run)
        {
            if (Status != TChStatus.esTesting && Status != TChStatus.esPause)
            {
                return false;
            }
            Steps = steps;
            _loopsDone.Clear();
            EnterStep(System.Math.Max(0, steps.FindIndex(s => s.StepID == startStepID)));
            if (run)
            {
                Status = TChStatus.esTesting;
            }
            return true;
        }
    }
}
