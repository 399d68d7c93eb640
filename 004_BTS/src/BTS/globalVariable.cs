namespace BTS
{
    /// <summary>
    /// Values the whole client shares.
    /// </summary>
    public static class globalVariable
    {
        /// <summary>
        /// The customer's version label of this build, written beside the client version into
        /// exported reports; empty for the standard build.
        /// </summary>
        public static string CustomVer = string.Empty;
    }
}
