namespace BTSService.Services
{
    /// <summary>
    /// An answer of the calibration and shop services (JSON): whether it succeeded, its code and
    /// message, and what was asked for.
    /// </summary>
    public class ResultModel<T>
    {
        public bool Success { get; set; }

        public int Code { get; set; }

        public string Msg { get; set; }

        public T Data { get; set; }
    }
}
