namespace DorveMex.BLL
{
    /// <summary>
    /// The background calibration work; its task kinds (calibration is task 0, other tasks have
    /// their own check points).
    /// </summary>
    public class CaliBackground
    {
        public enum TaskType
        {
            Calibratation = 0,
        }
    }
}
