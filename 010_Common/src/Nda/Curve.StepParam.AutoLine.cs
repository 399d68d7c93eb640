namespace Common.Nda
{
    public partial class Curve
    {
        public partial class StepParam
        {
            /// <summary>
            /// The capacity the auto line reports for the step: the charge capacity of a charge
            /// step, else the discharge capacity (Ah).
            /// </summary>
            public double AutolineAccStepCap
            {
                get { return Common.StepType.IsCharge(StepTypee) ? CCap : DCap; }
            }

            /// <summary>
            /// The energy the auto line reports for the step, as AutolineAccStepCap (Wh).
            /// </summary>
            public double AutolineAccStepEng
            {
                get { return Common.StepType.IsCharge(StepTypee) ? CEng : DEng; }
            }
        }
    }
}
