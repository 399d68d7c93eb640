namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// Whether the step file is run as a retest of the tray (set by the line before the start).
        /// </summary>
        public bool IsRetest { get; set; }
    }
}
