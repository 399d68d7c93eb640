namespace Steps
{
    public partial class StepEdit
    {
        /// <summary>
        /// What the step editor was opened for; the callers pass it to StepEdit and StepEdit9s, and
        /// the windows show or hide their start, copy and reset controls by it. newAdd (the default)
        /// is a new step file with no channel.
        /// </summary>
        public enum type
        {
            newAdd = 0,
            edit,
            single,
            resetStep,
            wholestart,
            stepCopy,
            stepReset,
            stepSingle,
            StartAll,
            SubStep,
            BuildTest
        }
    }
}
