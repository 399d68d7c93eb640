using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// Log files split by key: each key (a floor and MES layer) writes into its own file. A key's
    /// writer is opened again when the key is asked for another file (the day changes).
    /// </summary>
    public class MultiLogFile
    {
        private readonly object _lock = new object();

        private readonly Dictionary<string, StreamWriter> _dicWriter = new Dictionary<string, StreamWriter>();

        private readonly Dictionary<string, string> _dicFile = new Dictionary<string, string>();

        /// <summary>
        /// Opens the writer of a key on the file, creating its folder, unless the key writes to
        /// that file already.
        /// </summary>
        public void CreatFixIDStreamWriter(string strKey, string strFile)
        {
            lock (_lock)
            {
                string strOld;
                if (_dicWriter.ContainsKey(strKey) && _dicFile.TryGetValue(strKey, out strOld) && string.Equals(strOld, strFile, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                CloseWriter(strKey);

                string strDir = Path.GetDirectoryName(strFile);
                if (!string.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }

                StreamWriter writer = new StreamWriter(strFile, true, Encoding.UTF8);
                writer.AutoFlush = true;
                _dicWriter[strKey] = writer;
                _dicFile[strKey] = strFile;
            }
        }

        /// <summary>
        /// Writes a line into the file of a key; a key with no writer writes nowhere.
        /// </summary>
        public void WriteLog(Common.Log.Leaver leaver, string strKey, string strMsg)
        {
            lock (_lock)
            {
                StreamWriter writer;
                if (!_dicWriter.TryGetValue(strKey, out writer))
                {
                    return;
                }
                try
                {
                    writer.WriteLine(strMsg);
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("MultiLogFile.WriteLog {0} ({1}): {2}", strKey, leaver, e.Message));
                }
            }
        }

        private void CloseWriter(string strKey)
        {
            StreamWriter writer;
            if (_dicWriter.TryGetValue(strKey, out writer))
            {
                try
                {
                    writer.Close();
                }
                catch (Exception)
                {
                }
                _dicWriter.Remove(strKey);
                _dicFile.Remove(strKey);
            }
        }
    }
}
