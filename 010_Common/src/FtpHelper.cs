/*
 * Wraps FtpWebRequest calls for listing, reading, uploading, downloading and deleting files and
 * for creating directories on an FTP server, each call taking the URL and credentials anew.
 * Listings come back as text lines. GetFilesDetailList and GetFileList join those lines with '\n'
 * and split them again, GetDirectoryList picks directory names out of the detailed listing for
 * DirectoryExist, and FileExist relies on GetFile's column-based parse. FtpCheckDirectoryExist
 * creates each level of a path in turn through FtpMakeDir. Most methods log failures through
 * LogFile and return null, false, -1 or an empty list, while GetFileStr and DownloadFile throw to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Common.Resource;

namespace Common
{
    /// <summary>
    /// Holds no fields; every method builds its own FtpWebRequest from the URL and credentials
    /// passed in, so calls do not depend on one another's order.
    /// </summary>
    public class FtpHelper
    {
        /// <summary>
        /// 获取指定路径下文件列表(包含详细信息)
        /// </summary>
        /// <param name="urlpath"></param>
        /// <returns></returns>
        public static string[] GetFilesDetailList(string urlpath, string username, string password)
        {
            // Sends a raw LIST for the directory URL and reads the reply with the system default
            // encoding, one listing entry per line; GetDirectoryList parses this output.
            try
            {
                bool flag = false;
                string url = urlpath;
                StringBuilder result = new StringBuilder();
                FtpWebRequest ftp;
                ftp = (FtpWebRequest)WebRequest.Create(new Uri(url));
                ftp.Credentials = new NetworkCredential(username, password);
                ftp.Method = "LIST";
                WebResponse response = ftp.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.Default);
                string line = reader.ReadLine();
                while (line != null)
                {
                    flag = true;
                    result.Append(line);
                    result.Append("\n");
                    line = reader.ReadLine();
                }
                // The '\n' added after the last line is removed so the split has no empty final
                // item. Lines "a" and "b" build "a\nb\n", which is trimmed to "a\nb" and gives two
                // entries. An empty listing skips this and returns one empty string, not an empty
                // array.
                if (flag)
                {
                    result.Remove(result.ToString().LastIndexOf("\n", StringComparison.Ordinal), 1);
                }
                reader.Close();
                response.Close();
                return result.ToString().Split('\n');
            }
            catch (Exception ex)
            {
                // Any error, from a bad URL to refused credentials, gives null instead of an
                // array.
                string[] downloadFiles;
                downloadFiles = null;
                LogFile.LogErr(ex.ToString());
                return downloadFiles;
            }
        }

        /// <summary>
        /// 获取指定路径下文件列表
        /// </summary>
        /// <param name="urlpath"></param>
        /// <param name="mask"></param>
        /// <returns></returns>
        public static string[] GetFileList(string urlpath, string mask, string username, string password)
        {
            string[] downloadFiles;
            StringBuilder result = new StringBuilder();
            // NLST answers with bare names, one per line, so each line can be matched against the
            // mask as a whole.
            try
            {
                FtpWebRequest ftp;
                ftp = (FtpWebRequest)WebRequest.Create(new Uri(urlpath));
                ftp.UseBinary = true;
                ftp.Credentials = new NetworkCredential(username, password);
                ftp.Method = "NLST";
                WebResponse response = ftp.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.Default);
                string line = reader.ReadLine();
                while (line != null)
                {
                    // A mask other than "" or "*.*" is matched as a pattern where '*' stands for
                    // any run of characters. "log*.txt" keeps names starting with "log" and ending
                    // in ".txt", and a mask with no '*' must equal the name.
                    if (mask.Trim() != string.Empty && mask.Trim() != "*.*")
                    {
                        // Regex.Escape turns '*' into "\*", which Replace widens to ".*". Every
                        // other character stays literal, so '?' or '.' match only themselves, and
                        // matching is case-sensitive.
                        if (System.Text.RegularExpressions.Regex.IsMatch(line, "^" + System.Text.RegularExpressions.Regex.Escape(mask.Trim()).Replace("\\*", ".*") + "$"))
                        {
                            result.Append(line);
                            result.Append("\n");
                        }
                    }
                    else
                    {
                        result.Append(line);
                        result.Append("\n");
                    }
                    line = reader.ReadLine();
                }
                // This checks the builder's length rather than a flag, with the same effect as in
                // GetFilesDetailList: the trailing '\n' goes, and no matches at all give one empty
                // string.
                if (result.Length > 0)
                {
                    result.Remove(result.ToString().LastIndexOf('\n'), 1);
                }
                reader.Close();
                response.Close();
                return result.ToString().Split('\n');
            }
            catch (Exception ex)
            {
                downloadFiles = null;
                // When the message equals the localized text for a 550 file-unavailable reply,
                // null is returned without logging; every other failure is logged first. The check
                // compares the whole trimmed message, so a differently worded 550 message is
                // logged.
                if (ex.Message.Trim() != "远程服务器返回错误: (550) 文件不可用(例如，未找到文件，无法访问文件)。")
                {
                    LogFile.LogErr(ex.ToString());
                }
                return downloadFiles;
            }
        }

        /// <summary>
        /// 获取ftp文件并返回文件中的字符串
        /// </summary>
        /// <param name="path">ftp文件的绝对路径例如ftp://127.0.0.1/11111/config/app.config</param>
        /// <returns></returns>
        public static string GetFileStr(string path, string username, string password)
        {
            // The request is built outside the try, so a malformed path throws straight to the
            // caller instead of producing the wrapped exception below.
            FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(new Uri(path));
            try
            {
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential(username, password);
                // Active mode with no keep-alive; the body is read whole as text with
                // StreamReader's default UTF-8 decoding.
                reqFTP.UsePassive = false;
                reqFTP.KeepAlive = false;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);
                string s = reader.ReadToEnd();
                reader.Close();
                responseStream.Close();
                response.Close();
                return s;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("获取ftp文件并读取内容失败：" + ex.Message);
                // Every failure, whatever its cause, reaches the caller as a new exception built
                // from Resource1.FileDoesNotExist and the path; the real message appears only in
                // the log.
                throw new Exception(string.Format(Resource1.FileDoesNotExist, path));
            }
        }

        /// <summary>
        /// 获取所有文件夹
        /// </summary>
        /// <returns></returns>
        public static string[] GetDirectoryList(string urlpath, string username, string password)
        {
            string[] drectory;
            // A null from GetFilesDetailList, which happens on any listing error, is treated
            // as an empty listing.
            string[] files = GetFilesDetailList(urlpath, username, password);
            string dirs = string.Empty;
            foreach (string line in files ?? new string[0])
            {
                if (line != "")
                {
                    //判断文件类型，且只取文件名
                    const string output = 	"<DIR>";
                    int dirPos = line.IndexOf(output, StringComparison.Ordinal);
                    // Two listing styles are handled. A line containing "<DIR>" after its start
                    // takes the trimmed text following those five characters, so a line ending
                    // "<DIR>   logs" yields "logs". A line starting with "<DIR>" falls through to
                    // the check below and is skipped.
                    if (dirPos > 0)
                    {
                        dirs += line.Substring(dirPos + 5).Trim() + "\n";
                    }
                    else if (line.Trim().Substring(0, 1).ToUpper() == "D")
                    {
                        // For lines whose first non-blank character is 'd' or 'D', spaces become
                        // '&' and the last token after splitting is taken as the name. For
                        // example, "drwxr-xr-x 2 u g 4096 x y z logs" gives "logs", and "." and
                        // ".." are left out.
                        string[] tmp = line.Replace(" ", "&").Split('&');
                        string dir = tmp[tmp.Length - 1];
                        if (dir != "." && dir != "..")
                        {
                            dirs += dir + "\n";
                        }
                    }
                }
            }
            // Dropping the final '\n' keeps the split from ending in an empty item; with no
            // directories found, dirs stays empty and the result is one empty string.
            if (dirs != "")
            {
                if (dirs[dirs.Length - 1] == '\n')
                {
                    dirs = dirs.Remove(dirs.Length - 1);
                }
            }
            char[] chr = { '\n' };
            drectory = dirs.Split(chr);
            return drectory;
        }

        /// <summary>
        /// 判断Ftp目录是否存在
        /// </summary>
        /// <param name="urlpath"></param>
        /// <param name="RemoteDirectoryName"></param>
        /// <returns></returns>
        public static bool DirectoryExist(string urlpath, string RemoteDirectoryName, string username, string password)
        {
            // urlpath is the parent directory to list, and names are compared exactly and
            // case-sensitively after trimming. A failed listing arrives as one empty string, so
            // any non-blank name reads as not found.
            string[] dirList = GetDirectoryList(urlpath, username, password);
            foreach (string str in dirList)
            {
                if (str.Trim() == RemoteDirectoryName.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断Ftp文件是否存在
        /// </summary>
        /// <param name="urlpath"></param>
        /// <param name="RemoteFileName"></param>
        /// <returns></returns>
        public static bool FileExist(string urlpath, string RemoteFileName, string username, string password)
        {
            // Only names GetFile keeps can match, that is entries without "<DIR>" on lines longer
            // than 39 characters; a listing error gives an empty list and so false.
            List<string> fileList = GetFile(urlpath, username, password);
            foreach (string str in fileList)
            {
                if (str.Trim() == RemoteFileName.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="path">ftp文件的绝对路径例如ftp://127.0.0.1/11111/config/app.config</param>
        /// <returns></returns>
        public static int GetFileSize(string path, string username, string password)
        {
            StringBuilder result = new StringBuilder();
            try
            {
                FtpWebRequest ftp;
                ftp = (FtpWebRequest)WebRequest.Create(new Uri(path));
                ftp.UseBinary = true;
                ftp.Credentials = new NetworkCredential(username, password);
                // SIZE goes as a raw command, and the size is read from the response's
                // ContentLength and then narrowed from long to int.
                ftp.Method = "SIZE";
                FtpWebResponse response = (FtpWebResponse)ftp.GetResponse();
                long size = response.ContentLength;
                return (int)size;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("获取文件大小出错：" + ex.Message);
                // -1 marks any failure, so it can be told apart from a real size of 0.
                return -1;
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="ftppath"></param>
        /// <param name="objPath"></param>
        /// <param name="filename"></param>
        public static bool FileUpLoad(string filePath, string ftppath, string objPath, string filename, string username, string password)
        {
            try
            {
                FileInfo objFile = new FileInfo(filePath);
                using (FileStream objFs = objFile.OpenRead())
                {
                    // The parts are joined with '/', so ftppath "P", objPath "a" and filename
                    // "x.txt" give "P/a/x.txt"; nothing here creates objPath on the server.
                    string ftpurl = ftppath + "/" + objPath + "/" + filename;
                    string urlpath = ftppath + "/" + objPath;
                    FtpWebRequest objFtprq;
                    objFtprq = (FtpWebRequest)WebRequest.Create(new Uri(ftpurl));
                    objFtprq.Credentials = new NetworkCredential(username, password);
                    objFtprq.KeepAlive = false;
                    objFtprq.Method = WebRequestMethods.Ftp.UploadFile;
                    objFtprq.UseBinary = true;
                    objFtprq.UsePassive = false;
                    const int reqMaxLength = 5120;//Ftp读写文件阻塞情况下每次请求要写入的数据大小
                    using (Stream sMyFtp = objFtprq.GetRequestStream())
                    {
                        //请求文件每次写入Buffer大小
                        var buffer = new Byte[reqMaxLength];
                        int reqOnceLength;//Ftp请求写入时间阻塞情况下单次上传数据长度
                        int reqTotalLength = 0;//Ftp请求写入时间阻塞情况下上传数据的总长度
                        //若有数据，且文件还未传输完，则继续传输
                        while ((reqOnceLength = objFs.Read(buffer, 0, reqMaxLength)) > 0)
                        {
                            // Each pass writes exactly the bytes Read returned, so the final short
                            // chunk is sent without padding; Read returning 0 at end of file stops
                            // the loop.
                            sMyFtp.Write(buffer, 0, reqOnceLength);
                            reqTotalLength += reqOnceLength;
                        }
                        LogFile.LogHit($"FTP上传文件{ftpurl}成功");
                    }
                }
                // True once every byte is written to the request stream. Errors such as a missing
                // local file or a refused upload are logged with their message and give false.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("上传文件失败错误为" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从ftp下载数据到本地上的某个文件
        /// </summary>
        /// <param name="ftpFilePath"></param>
        /// <param name="localPath"></param>
        public static void DownloadFile(string ftpFilePath, string localPath, string username, string password)
        {
            FileStream outputStream = null;
            try
            {

                // The local file is created or truncated before the request is made. On failure
                // it is closed and removed, and the error is passed on to the caller.
                outputStream = new FileStream(localPath, FileMode.Create);
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpFilePath));
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                ftpRequest.UseBinary = true;
                ftpRequest.Credentials = new NetworkCredential(username, password);
                FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                Stream ftpStream = response.GetResponseStream();
                long cl = response.ContentLength;
                // The reply is copied in 20480-byte chunks until Read returns 0, so the local file
                // gets exactly the bytes the server sent.
                const int bufferSize = 20480;
                int readCount;
                var buffer = new Byte[bufferSize];
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                while (readCount > 0)
                {
                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }
                ftpStream.Close();
                outputStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("下载FTP文件出错：" + ex.ToString());
                if (outputStream != null)
                {
                    outputStream.Close();
                    File.Delete(localPath);
                }
                // The bare throw passes the original exception on with its stack trace.
                throw;
            }
        }

        /// <summary>
        /// 获取文件
        /// </summary>
        /// <param name="Path"></param>
        public static List<string> GetFile(string Path, string username, string password)
        {
            List<string> list = new List<string>();
            try
            {
                FtpWebRequest ftp = (FtpWebRequest)FtpWebRequest.Create(new Uri(Path));
                ftp.Credentials = new NetworkCredential(username, password);
                ftp.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                ftp.KeepAlive = false;
                ftp.UsePassive = false;
                WebResponse resp = ftp.GetResponse();
                // The listing is decoded as UTF-8 here, while GetFilesDetailList uses the system
                // default encoding.
                StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8);
                String line = sr.ReadLine();
                while (line != null)
                {
                    // Parsing assumes a fixed layout in the detailed listing. Lines containing
                    // "<DIR>" are skipped, text before position 39 is dropped, and the name is the
                    // last space-separated token of the rest, so lines of 39 characters or fewer
                    // are ignored.
                    if (line.Contains("<DIR>") == false && line.Length > 39)
                    {
                        string[] tmp = line.Substring(39).Trim().Replace(" ", "&").Split('&');
                        string fileName = tmp[tmp.Length - 1];
                        int index = -1;
                        string t = string.Empty;
                        if (fileName.Contains(".xlsx"))
                        {
                            index = fileName.IndexOf(".xlsx");
                            t = fileName.Substring(0, index + 5);
                        }
                        else if (fileName.Contains(".xls"))
                        {
                            index = fileName.IndexOf(".xls");
                            t = fileName.Substring(0, index + 4);
                        }
                        list.Add(fileName);
                    }
                    line = sr.ReadLine();
                }
                sr.Close();
                resp.Close();
                return list;
            }
            catch (Exception ex)
            {
                // Errors are logged and the names read before the failure are still returned, so
                // an empty list may mean an error or an empty directory.
                LogFile.LogErr("获取文件出错：" + ex.ToString());
            }
            return list;
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="url"></param>
        public static bool MakeDir(string url, string username, string password)
        {
            // True only when the server accepts the make-directory request. A refusal makes
            // GetResponse throw, which is logged and gives false.
            try
            {
                var reqFTP = (FtpWebRequest)WebRequest.Create(new Uri(url));
                reqFTP.UseBinary = true;
                reqFTP.KeepAlive = false;
                reqFTP.UsePassive = false;
                reqFTP.Method = WebRequestMethods.Ftp.MakeDirectory;
                reqFTP.Credentials = new NetworkCredential(username, password);
                var response = (FtpWebResponse)reqFTP.GetResponse();
                response.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("创建目录失败错误为" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 检测文件夹是否存在
        /// </summary>
        /// <param name="path">文件夹地址</param>
        /// <returns></returns>
        public static bool RemoteFtpDirExists(string path, string username, string password)
        {
            //FTP连接  
            FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(new Uri(path));
            // Existence is judged by whether a name listing of the path succeeds. Reading the
            // reply to its end returns true, and any exception, whatever its cause, counts as not
            // existing.
            reqFTP.UseBinary = true;
            reqFTP.Credentials = new NetworkCredential(username, password);
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
            // With Proxy null the request goes straight to the server rather than through a
            // configured system proxy.
            reqFTP.Proxy = null;
            reqFTP.KeepAlive = false;
            reqFTP.UsePassive = false;

            FtpWebResponse response = null;
            try
            {
                using (response = reqFTP.GetResponse() as FtpWebResponse)
                {
                    using (StreamReader rd = new StreamReader(response.GetResponseStream(), Encoding.ASCII))
                    {
                        rd.ReadToEnd();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The outcome is logged with LogHit instead of LogErr, and the exception itself is
                // not recorded.
                if (response != null) response.Close();
                LogFile.LogHit(string.Format("文件目录{0}不存在", path));
                return false;
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="fileName"></param>
        public static bool DeleteFile(string ftp, string fileName, string username, string password)
        {
            try
            {
                // The target is ftp and fileName joined with '/'. Any failure, such as a missing
                // file, is logged with its message and gives false.
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(new Uri(ftp + "/" + fileName));
                reqFTP.UseBinary = true;
                reqFTP.KeepAlive = false;
                reqFTP.Method = WebRequestMethods.Ftp.DeleteFile;
                reqFTP.Credentials = new NetworkCredential(username, password);
                var response = (FtpWebResponse)reqFTP.GetResponse();
                response.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("删除文件错误:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 检测目录是否存在
        /// </summary>
        /// <param name="destFilePath">目的路径</param>
        public static void FtpCheckDirectoryExist(string ftp, string username, string password, string destFilePath)
        {
            // Creates each directory level of destFilePath's folder part in turn. "/a/b/c.txt"
            // gives the folder "/a/b" and the parts "", "a" and "b", so FtpMakeDir is called with
            // "/a/" then "/a/b/". Empty parts from a leading or doubled '/' are skipped.
            string[] fileList = FtpParseDirectory(destFilePath).Split('/');
            string fileName = "/";
            for (int i = 0; i < fileList.Length; i++)
            {
                string file = fileList[i];
                if (file != null && file.Length > 0)
                {
                    // FtpMakeDir's false for a refused level is not checked, and exceptions it
                    // lets through are dropped here, so the loop always moves on to the next
                    // level.
                    try
                    {
                        fileName = fileName + file + "/";
                        FtpMakeDir(ftp, username, password, fileName);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

        }
        //解析路径的目录部分
        public static string FtpParseDirectory(string destFilePath)
        {
            // Returns all text before the last '/', so "/a/b/c.txt" gives "/a/b". A path with no
            // '/' makes Substring throw ArgumentOutOfRangeException, which FtpCheckDirectoryExist
            // does not catch.
            return destFilePath.Substring(0, destFilePath.LastIndexOf("/"));
        }
        //新建目录
        public static bool FtpMakeDir(string ftp, string username, string password, string localFile)
        {
            // The URL is ftp followed directly by localFile, which FtpCheckDirectoryExist starts
            // with '/'. Building the request sits outside the try, so a malformed URL throws to
            // the caller.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftp + localFile);
            request.Credentials = new NetworkCredential(username, password);
            request.Method = WebRequestMethods.Ftp.MakeDirectory;
            try
            {
                FtpWebResponse ftpWebResponse = (FtpWebResponse)request.GetResponse();
                ftpWebResponse.Close();
            }
            catch (Exception ex)
            {
                // Abort runs on both paths to end the request; a refusal returns false without
                // logging.
                request.Abort();
                return false;
            }
            request.Abort();
            return true;
        }
    }
}
