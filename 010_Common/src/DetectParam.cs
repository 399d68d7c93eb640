namespace Common
{
    /// <summary>
    /// The detection settings of the system set: the units and decimal places the detected
    /// values are shown in.
    /// </summary>
    public class DetectParam
    {
        public SystemUnit SysUnit { get; set; } = new SystemUnit();
    }
}
