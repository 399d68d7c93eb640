namespace Updater.Infrastructure
{
    /// <summary>
    /// The answer of the version server's API (JSON): a status code, whether it succeeded, its
    /// message and the data it returns.
    /// </summary>
    public class ResultModel<T>
    {
        public int Code { get; set; }

        public bool Success { get; set; }

        public string Msg { get; set; }

        public T Response { get; set; }
    }
}
