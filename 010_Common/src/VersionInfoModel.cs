namespace Common
{
    /// <summary>
    /// A version record of the update server (the "response" of its /api/Version calls).
    /// </summary>
    public class VersionInfoModel
    {
        /// <summary>Kind of program the version is of.</summary>
        public string Type { get; set; }

        public string Version { get; set; }

        public string VersionDate { get; set; }

        /// <summary>What the version changes.</summary>
        public string UpdateInfo { get; set; }

        /// <summary>The file to download.</summary>
        public string FileName { get; set; }

        public bool IsMustUpdate { get; set; }
    }
}
