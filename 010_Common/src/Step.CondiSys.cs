using System.Collections.Generic;

namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// The steps as the server's step rows gave them back (Proto.ProtoStep.StepFromProto), kept
        /// by the channel information view beside the step it shows.
        /// </summary>
        public List<StepItem> ListStepCondiSys { get; set; } = new List<StepItem>();
    }
}
