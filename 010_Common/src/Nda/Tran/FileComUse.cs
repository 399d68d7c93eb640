using System;

namespace Common.Nda.Tran
{
    /// <summary>
    /// Helpers for the parts of data and step file names.
    /// </summary>
    public static class FileComUse
    {
        /// <summary>
        /// The index-th field (from 0) of fileName split at separator; "" when the name has fewer fields.
        /// </summary>
        public static string FileNameSplit(string fileName, int index, char separator)
        {
            if (string.IsNullOrEmpty(fileName) || index < 0)
            {
                return "";
            }
            string[] parts = fileName.Split(separator);
            return index < parts.Length ? parts[index] : "";
        }
    }
}
