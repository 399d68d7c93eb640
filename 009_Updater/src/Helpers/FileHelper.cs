/*
 * Backs up, extracts, copies and restores files on disk for the updater through one shared
 * FileHelper instance, whose methods keep no state of their own. BackupFile mirrors a list of
 * files from one root into a freshly emptied backup root. CopyDirectory lays one folder tree over
 * another, and RecoverDirectory writes back only the files whose content hash differs from the
 * target. Archives are unpacked three ways: UnZip streams a zip, UnZip7z extracts item by item
 * through SevenZipExtractor while reporting progress, and UseCmdUnZip7z runs 7za.exe. Both
 * in-process extractors check each entry with IsInsideDirectory before writing it. Failures are
 * logged; the copy methods return false, while the extractors throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using BRIRIBEXZip;
using ICSharpCode.SharpZipLib.Zip;
using log4net;

namespace Updater.Helpers
{
    internal class FileHelper
    {
        /// <summary>
        /// Logger named after FileHelper, found by reflection on the current method's declaring
        /// type.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        //单利模式
        private static readonly object _lock = new object();
        private static FileHelper _Instance = null;
        /// <summary>
        /// Lazily created shared instance; the null check repeats inside the lock so two threads
        /// racing on first access still create only one FileHelper.
        /// </summary>
        public static FileHelper Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (_lock)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new FileHelper();
                        }
                    }
                }

                return _Instance;
            }
        }

        /// <summary>
        /// 备份文件
        /// </summary>
        /// <param name="list"></param>
        /// <param name="sourceCatalog"></param>
        /// <param name="backupCatalog"></param>
        public bool BackupFile(List<FileInfo> list, string sourceCatalog, string backupCatalog)
        {
            // A null or empty list returns true without touching the backup folder.
            if (list != null && list.Any())
            {
                try
                {
                    // The backup root is deleted with everything in it and created again, so
                    // afterwards it holds only the files of this list; the one-second pause sits
                    // between the recursive delete and the create.
                    DirectoryInfo di = new DirectoryInfo(backupCatalog);
                    if (di.Exists)
                    {
                        di.Delete(true);
                        Thread.Sleep(1000);
                    }
                    di.Create();
                    // Each file's folder is mapped by replacing the source root text in its
                    // DirectoryName with the backup root: with source C:\App and backup D:\Bak,
                    // C:\App\bin\a.dll goes to D:\Bak\bin\a.dll. Replace is case-sensitive and
                    // replaces every occurrence.
                    foreach (var temp in list)
                    {
                        //创建目录
                        var filePath = temp.DirectoryName.Replace(sourceCatalog, backupCatalog);
                        if (!Directory.Exists(filePath))
                        {
                            Directory.CreateDirectory(filePath);
                        }
                        //备份文件
                        var fileName = filePath + "\\" + temp.Name;
                        // An existing copy is deleted first because File.Copy without the
                        // overwrite flag throws when the target exists.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        File.Copy(temp.FullName, fileName);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure stops the loop and returns false, leaving the files already
                    // copied in the backup folder.
                    Log.Error("备份出现异常：" + ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 解压缩zip文件
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="strPath"></param>
        public void UnZip(string zipPath, string strPath)
        {
            // Entries are read in archive order from one forward-only stream; the finally block
            // closes it even when an entry is rejected or a write fails.
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipPath));
            try
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Directory entries are skipped; folders are created from each file entry's
                    // own path instead.
                    if (!theEntry.IsDirectory)
                    {
                        string fileName = Path.GetFileName(theEntry.Name);
                        string directoryName = Path.GetDirectoryName(theEntry.Name);
                        // For strPath C:\Out and entry bin/x.dll, directoryPath becomes C:\Out\bin
                        // and filePath C:\Out\bin\x.dll.
                        string directoryPath = Path.Combine(strPath, directoryName);
                        string filePath = Path.Combine(directoryPath, fileName);
                        // An entry resolving outside strPath, such as ..\x.dll, throws before
                        // anything is written for it; files extracted from earlier entries remain.
                        if (!IsInsideDirectory(strPath, filePath))
                        {
                            throw new InvalidDataException("压缩包条目路径超出解压目录：" + theEntry.Name);
                        }
                        Directory.CreateDirectory(directoryPath);
                        // An entry name ending in a separator has an empty file name, so only its
                        // folder is created.
                        if (fileName != String.Empty)
                        {
                            FileStream streamWriter = File.Create(filePath);
                            // The 2 MB buffer is reused for every entry; size then holds each
                            // read's byte count, and a read of zero ends the current entry, since
                            // the stream yields only that entry's bytes.
                            int size = 2048 * 1024;
                            byte[] data = new byte[size];
                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            streamWriter.Close();
                            streamWriter.Dispose();
                            streamWriter.Close();
                            streamWriter.Dispose();
                        }
                    }
                }
            }
            finally
            {
                s.Close();
                s.Dispose();
            }
        }

        /// <summary>
        /// 解压7z
        /// </summary>
        /// <param name="zipPath"></param>
        /// <param name="strPath"></param>
        /// <param name="progressChanged"></param>
        public void UnZip7z(string zipPath, string strPath, Action<Tuple<double, double>> progressChanged)
        {
            using (SevenZipExtractor se = new SevenZipExtractor(zipPath))
            {
                FileStream fs = null;
                try
                {
                    // allSize sums Size over every archive item, folders included, and is the
                    // second value of every progress report.
                    double allSize = 0;
                    double currSize = 0;
                    foreach (var temp in se.ArchiveFileData)
                    {
                        allSize += temp.Size;
                    }
                    // Indexing by i lets the progress step read the size of the previous item.
                    for (int i = 0; i < se.ArchiveFileData.Count; i++)
                    {
                        if (!se.ArchiveFileData[i].IsDirectory)
                        {
                            var fileName = se.ArchiveFileData[i].FileName;
                            var filePath = strPath + "\\" + fileName;
                            // Rejects an item resolving outside strPath before any folder or file
                            // is created for it.
                            if (!IsInsideDirectory(strPath, filePath))
                            {
                                throw new InvalidDataException("压缩包条目路径超出解压目录：" + fileName);
                            }
                            // Creates the item's parent folder chain; Create does nothing when the
                            // folder already exists.
                            DirectoryInfo fileList = new DirectoryInfo(Path.GetDirectoryName(filePath));
                            fileList.Create();

                            // fs lives outside the loop so the finally block can close a stream
                            // left open when ExtractFile throws; it is reset to null after each
                            // normal close.
                            fs = new FileStream(filePath, FileMode.Create);
                            se.ExtractFile(se.ArchiveFileData[i].Index, fs);
                            fs.Close();
                            fs = null;
                            // Three file items of sizes 10, 20 and 30 report (0, 60), (10, 60) and
                            // (30, 60): each report adds the size of the item before the one just
                            // written.
                            if (i > 0)
                            {
                                currSize += se.ArchiveFileData[i - 1].Size;
                            }
                            // progressChanged is called without a null check, so a null callback
                            // throws after the first file, and the catch logs and rethrows that.
                            progressChanged(new Tuple<double, double>(currSize, allSize));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, rejected paths included, is logged and rethrown unchanged to
                    // the caller.
                    Log.Error("解压文件异常：" + ex.Message, ex);
                    throw;
                }
                finally
                {
                    se?.Dispose();
                    if (fs != null)
                    {
                        fs.Flush();
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录内
        /// </summary>
        /// <param name="baseDir"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            // A null or empty baseDir resolves to the current working directory; GetFullPath also
            // collapses ".." segments, which is what exposes entry names that climb out of the
            // folder.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator keeps a sibling such as C:\OutX from counting as inside
            // C:\Out.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // Base C:\Out and path C:\Out\..\Win\a.dll give C:\Win\a.dll, which does not start
            // with C:\Out\, so the result is false. The comparison ignores case, and a path equal
            // to the base folder itself also returns false.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 使用cmd解压7z
        /// </summary>
        /// <param name="str7zFilePath"></param>
        /// <param name="strDir"></param>
        public void UseCmdUnZip7z(string str7zFilePath, string strDir)
        {
            // 7za.exe must sit in the application's base folder.
            string str = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "7za.exe");
            using (System.Diagnostics.Process process = new System.Diagnostics.Process())
            {
                process.StartInfo.FileName = str;
                // The 7-Zip x command extracts with full paths, -o names the output folder with no
                // space after it, and -y answers yes to every prompt, so existing files are
                // overwritten.
                process.StartInfo.Arguments = $"x \"{str7zFilePath}\" -o\"{strDir}\" -y";
                //设置是否在新窗口中启动进程
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                // Blocks the caller until 7za exits; any nonzero exit code becomes an exception,
                // and no output is captured.
                process.Start();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception("解压文件失败：" + str7zFilePath);
            }
        }

        /// <summary>
        /// 复制文件目录
        /// </summary>
        /// <param name="sourceDir">源文件目录</param>
        /// <param name="destDir">目的路径</param>
        /// <param name="excludes">排除的子文件夹</param>
        public bool CopyDirectory(string sourceDir, string destDir, List<string> excludes = null)
        {
            try
            {
                // Attributes are copied from the source only when destDir is newly created; an
                // existing destination keeps its own.
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                    File.SetAttributes(destDir, File.GetAttributes(sourceDir));
                }

                // The trailing separator lets file and folder names be joined to destDir by plain
                // concatenation.
                if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                    destDir = destDir + Path.DirectorySeparatorChar;
                string[] files = Directory.GetFiles(sourceDir);
                foreach (string file in files)
                {
                    // Files overwrite same-named targets and are then set to Normal, which clears
                    // read-only and other flags carried over from the source.
                    File.Copy(file, destDir + Path.GetFileName(file), true);
                    File.SetAttributes(destDir + Path.GetFileName(file), FileAttributes.Normal);
                }

                string[] dirs = Directory.GetDirectories(sourceDir);
                foreach (string dir in dirs)
                {
                    //排除指定文件夹
                    var dirName = Path.GetFileName(dir);
                    // Exclusions match folder names exactly and case-sensitively, and only among
                    // sourceDir's immediate children: the recursive call passes no list, so deeper
                    // folders are always copied.
                    if (excludes != null && excludes.Contains(dirName))
                    {
                        continue;
                    }
                    // The first failing subtree returns false at once; files copied before it stay
                    // in place.
                    if (!CopyDirectory(dir, destDir + dirName))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("复制文件错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 文件恢复
        /// </summary>
        /// <param name="backupDir"></param>
        /// <param name="destDir"></param>
        public bool RecoverDirectory(string backupDir, string destDir)
        {
            // Works like CopyDirectory, but with no exclusions and a hash check that skips files
            // whose content already matches.
            try
            {
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                    File.SetAttributes(destDir, File.GetAttributes(backupDir));
                }

                if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                    destDir = destDir + Path.DirectorySeparatorChar;
                string[] files = Directory.GetFiles(backupDir);
                var newfilepath = string.Empty;
                var backupHash = string.Empty;
                var targetHash = string.Empty;
                foreach (var file in files)
                {
                    newfilepath = destDir + Path.GetFileName(file);
                    backupHash = GetFileHashValue(file);
                    targetHash = GetFileHashValue(newfilepath);
                    // A missing or unreadable target hashes to an empty string, so it differs and
                    // the backup copy is written; a backup file that cannot be read hashes to
                    // empty and is skipped.
                    if (!string.IsNullOrEmpty(backupHash) && backupHash.Equals(targetHash) == false)
                    {
                        File.Copy(file, newfilepath, true);
                        File.SetAttributes(newfilepath, FileAttributes.Normal);
                    }
                }

                string[] dirs = Directory.GetDirectories(backupDir);
                foreach (string dir in dirs)
                {
                    string name = Path.GetFileName(dir);
                    // Subfolders recurse, and the first failure returns false with earlier
                    // restores left in place.
                    if (!RecoverDirectory(dir, destDir + name))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("恢复文件错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取文件的Hash值
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string GetFileHashValue(string filePath)
        {
            // Both sides of a comparison use the same HashAlgorithm.Create() call, so only
            // equality of the results matters.
            HashAlgorithm hashAlgorithm = HashAlgorithm.Create();
            try
            {
                // FileMode.Open throws for a missing file; that and any read error are logged and
                // give an empty string.
                using (FileStream file = new FileStream(filePath, FileMode.Open))
                {
                    byte[] hashBytes = hashAlgorithm.ComputeHash(file);
                    file.Close();
                    // BitConverter.ToString renders the bytes as dash-separated uppercase hex
                    // pairs, such as "0A-1F-C3".
                    return BitConverter.ToString(hashBytes);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Hash值转换出现错误：" + ex.Message);
            }
            return string.Empty;
        }
    }
}
