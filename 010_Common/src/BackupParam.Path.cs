using System;
using System.IO;

namespace Common
{
    public partial class BackupParam
    {
        /// <summary>
        /// The backup file of this task, without its extension: in BackupDir (in a folder of the
        /// day when CreateDirByDate), named after the barcode, the SN or the custom name as
        /// FileNameTypee says, else after the channel and test (defaultType: with the server IP in
        /// front for SvrIPDevID, without the test ID for DevID). The folder is created. With
        /// checkRepeat and AddTimeWhenRepeat, a name whose file exists gets the time added. msg
        /// tells why the name fell back to the channel's one (no barcode, SN or custom name).
        /// </summary>
        public string Path(string barcode, string sn, string customName, SystemSet.DefaultFileNameType defaultType, out string msg, bool checkRepeat)
        {
            msg = string.Empty;
            string sep = SaveFileNameMiddleLine ? "-" : "_";
            string name = string.Empty;
            switch (FileNameTypee)
            {
                case FileNameType.Barcode:
                    name = barcode;
                    break;
                case FileNameType.SN:
                    name = sn;
                    break;
                case FileNameType.Custom:
                    name = customName;
                    break;
            }
            if (FileNameTypee == FileNameType.Barcode || FileNameTypee == FileNameType.SN || FileNameTypee == FileNameType.Custom)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    msg = string.Format("{0} name of {1} is empty", FileNameTypee, ToString());
                }
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                name = string.Join(sep, DevID, UnitID, ChlID);
                if (defaultType != SystemSet.DefaultFileNameType.DevID)
                {
                    name += sep + TestID;
                }
                if (defaultType == SystemSet.DefaultFileNameType.SvrIPDevID)
                {
                    name = SvrIP + sep + name;
                }
            }
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c.ToString(), string.Empty);
            }
            string dir = BackupDir ?? string.Empty;
            if (CreateDirByDate)
            {
                dir = System.IO.Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd"));
            }
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            string path = System.IO.Path.Combine(dir, name);
            if (checkRepeat && AddTimeWhenRepeat && Directory.GetFiles(string.IsNullOrEmpty(dir) ? "." : dir, name + ".*").Length > 0)
            {
                path += sep + DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            return path;
        }
    }
}
