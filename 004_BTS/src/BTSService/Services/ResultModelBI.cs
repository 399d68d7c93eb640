namespace BTSService.Services
{
    /// <summary>
    /// An answer of the data service (BI): Code 0 is success, Data what was asked for.
    /// </summary>
    public class ResultModelBI<T>
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }
}
