namespace Common
{
    /// <summary>
    /// The backup window's form of BackupParam.Path, which also hands back the remote folder.
    /// </summary>
    public static class BackupParamPath
    {
        /// <summary>
        /// The backup file of the task as BackupParam.Path gives it; a remote folder (dirRemote)
        /// gets the same folder of the day when the task's CreateDirByDate is set.
        /// </summary>
        public static string Path(this BackupParam task, string barcode, string sn, string customName, SystemSet.DefaultFileNameType defaultType, ref string dirRemote, bool checkRepeat = false)
        {
            string msg;
            string path = task.Path(barcode, sn, customName, defaultType, out msg, checkRepeat);
            if (!string.IsNullOrEmpty(msg))
            {
                LogFile.LogHit(msg);
            }
            if (task.CreateDirByDate && !string.IsNullOrWhiteSpace(dirRemote))
            {
                dirRemote = System.IO.Path.Combine(dirRemote, System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(path)));
            }
            return path;
        }
    }
}
