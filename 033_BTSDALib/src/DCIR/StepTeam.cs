using Common;

namespace BTSDALib.DCIR
{
    /// <summary>
    /// A pair of step kinds a DCIR is taken across: the current change from a step of kind
    /// PreviousStep into the next step of kind NextStep (DcirConfig.ListCustomDcrStepTeam as the
    /// settings list shows it).
    /// </summary>
    public class StepTeam
    {
        public StepTeam(StepType.type previousStep, StepType.type nextStep)
        {
            PreviousStep = previousStep;
            NextStep = nextStep;
        }

        public StepType.type PreviousStep { get; set; }

        public StepType.type NextStep { get; set; }
    }
}
