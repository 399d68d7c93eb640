using System;
using System.Drawing;

namespace Common
{
    /// <summary>
    /// The icons the system shows for files.
    /// </summary>
    public static class SysIcon
    {
        /// <summary>
        /// The icon the system associates with the file at path (large, or small when
        /// smallIcon); null when the file is missing or has none.
        /// </summary>
        public static Icon GetFileIcon(string path, bool smallIcon)
        {
            if (string.IsNullOrWhiteSpace(path) || !System.IO.File.Exists(path))
            {
                return null;
            }
            Icon icon = Icon.ExtractAssociatedIcon(path);
            if (icon == null || !smallIcon)
            {
                return icon;
            }
            return new Icon(icon, System.Windows.Forms.SystemInformation.SmallIconSize);
        }
    }
}
