namespace Common
{
    /// <summary>
    /// Column names of the server database's tables, as the queries read them.
    /// </summary>
    public static class DbField
    {
        /// <summary>
        /// The test's information text (test_note.info, h_test*.info): the remark and the marks
        /// the client writes into it at the start.
        /// </summary>
        public const string testInfo = "info";
    }
}
