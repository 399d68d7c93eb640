namespace Common
{
    /// <summary>
    /// A step whose first end capacity is reported upward (Guizhou Gui'an start mode): the step's number and the
    /// name of the parameter the capacity is reported under.
    /// </summary>
    public class AldetorFirstEndCap
    {
        public uint StepID { get; set; }

        public string ParaName { get; set; } = "";
    }
}
