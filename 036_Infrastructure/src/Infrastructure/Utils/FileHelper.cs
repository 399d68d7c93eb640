using System.IO;
using System.Text;

namespace Infrastructure.Utils
{
    /// <summary>
    /// Whole-file text reads and writes (UTF-8) for the small caches the WPF views keep beside the
    /// user's settings.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// The file's text.
        /// </summary>
        public static string GetFileAllText(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        /// <summary>
        /// Writes the text as the whole file, making its folder first when there is none.
        /// </summary>
        public static void WriteFileAllText(string path, string text)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(path, text, Encoding.UTF8);
        }
    }
}
