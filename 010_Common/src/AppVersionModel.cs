namespace Common
{
    /// <summary>
    /// A version the update service offers (the "response" of /api/Update/App and /api/Update/Updater):
    /// its number, which program it is for, what changed (Chinese and English) and the file to fetch.
    /// </summary>
    public class AppVersionModel
    {
        /// <summary>
        /// The version number, e.g. "BTS_Client_8.1.0_20240711" or "1.0.0.3".
        /// </summary>
        public string Version { get; set; }

        public AppVersionType VerType { get; set; }

        /// <summary>
        /// What changed, one entry a line (shown for Chinese).
        /// </summary>
        public string UpdateInfo { get; set; }

        /// <summary>
        /// What changed, in English (shown for the other languages).
        /// </summary>
        public string UpdateInfoEn { get; set; }

        /// <summary>
        /// The file's place on the service (fetched through /api/File?fileUrl=).
        /// </summary>
        public string FileUrl { get; set; }

        /// <summary>
        /// The file's name, under which it is saved.
        /// </summary>
        public string FileName { get; set; }
    }
}
