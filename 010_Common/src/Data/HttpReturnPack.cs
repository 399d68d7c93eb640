using System.Net;

namespace Common.Data
{
    /// <summary>
    /// What an HTTP request gave: the status code and the body (or the error's text when no
    /// answer came).
    /// </summary>
    public class HttpReturnPack
    {
        public HttpStatusCode retCode { get; set; }

        public string retStatus { get; set; } = string.Empty;
    }
}
