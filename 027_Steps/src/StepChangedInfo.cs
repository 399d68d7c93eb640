using Common;

namespace Steps
{
    /// <summary>
    /// One line of the step change list: a parameter of a step whose value differs between the
    /// last saved step file and the current one.
    /// </summary>
    public class StepChangedInfo
    {
        /// <summary>
        /// Step the parameter belongs to; 0 for the file's header values and for steps without a
        /// number.
        /// </summary>
        public int StepID { get; set; }

        public StepType.type StepType { get; set; }

        public string ParamName { get; set; } = string.Empty;

        /// <summary>
        /// Value in the last saved step file.
        /// </summary>
        public string LastValue { get; set; } = string.Empty;

        /// <summary>
        /// Value in the step being edited.
        /// </summary>
        public string CurValue { get; set; } = string.Empty;
    }
}
