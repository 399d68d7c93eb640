using System;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// The log of one program: one file a day under the "Log" folder beside the program,
    /// named after the name given to InitLog. Lines are buffered and written out by Flush, and
    /// with the next line once a second has passed or the buffer has grown large.
    /// </summary>
    public class LogFile
    {
        private const int FlushSize = 64 * 1024;
        private const int FlushSeconds = 1;

        private static LogFile _instance;
        private static readonly object _instanceLock = new object();

        private readonly object _lock = new object();
        private readonly StringBuilder _buffer = new StringBuilder();
        private string _logFileName = string.Empty;
        private string _logDir;
        private bool _isDebug;
        private DateTime _fileDate = DateTime.MinValue;
        private DateTime _lastWrite = DateTime.MinValue;
        private string _filePath;

        public static LogFile GetInstance()
        {
            if (null == _instance)
            {
                lock (_instanceLock)
                {
                    if (null == _instance)
                    {
                        _instance = new LogFile();
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// The name the log was opened with (other logs of the program take it as their prefix).
        /// </summary>
        public string LogFileName
        {
            get { return _logFileName; }
        }

        /// <summary>
        /// The folder the log files are written to.
        /// </summary>
        public string LogDir
        {
            get { return _logDir ?? (_logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log")); }
            set { _logDir = value; }
        }

        /// <summary>
        /// The file the lines of today go to.
        /// </summary>
        public string LogFilePath
        {
            get
            {
                lock (_lock)
                {
                    return GetFilePath(DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Opens the log under the name strName; isDebug says whether LogDebug lines are written.
        /// </summary>
        public void InitLog(string strName, bool isDebug)
        {
            lock (_lock)
            {
                if (_buffer.Length > 0 && !string.IsNullOrEmpty(_logFileName))
                {
                    WriteBuffer();
                }
                _logFileName = strName ?? string.Empty;
                _isDebug = isDebug;
                _fileDate = DateTime.MinValue;
            }
        }

        public void InitLog(string strName)
        {
            InitLog(strName, false);
        }

        public static void LogErr(string strMsg)
        {
            GetInstance().Write("ERR", strMsg);
        }

        public static void LogHit(string strMsg)
        {
            GetInstance().Write("HIT", strMsg);
        }

        public static void LogDebug(string strMsg)
        {
            LogFile log = GetInstance();
            if (log._isDebug)
            {
                log.Write("DBG", strMsg);
            }
        }

        /// <summary>
        /// Writes a line at the given level (0 debug, 1 information, 2 warning, 3 error); debug
        /// lines only when the log was opened with isDebug.
        /// </summary>
        public void WriteLine(Log.Leaver leaver, string strMsg)
        {
            switch ((int)leaver)
            {
                case 0:
                    if (_isDebug)
                    {
                        Write("DBG", strMsg);
                    }
                    break;
                case 2:
                    Write("WRN", strMsg);
                    break;
                case 3:
                    Write("ERR", strMsg);
                    break;
                default:
                    Write("HIT", strMsg);
                    break;
            }
        }

        /// <summary>
        /// Writes the buffered lines to the file.
        /// </summary>
        public void Flush()
        {
            lock (_lock)
            {
                WriteBuffer();
            }
        }

        protected void Write(string strLevel, string strMsg)
        {
            lock (_lock)
            {
                DateTime now = DateTime.Now;
                if (now.Date != _fileDate)
                {
                    WriteBuffer();
                    _fileDate = now.Date;
                }
                _buffer.Append(now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                _buffer.Append(" [").Append(strLevel).Append("] ");
                _buffer.Append(strMsg);
                _buffer.Append(Environment.NewLine);
                if (_buffer.Length >= FlushSize || (now - _lastWrite).TotalSeconds >= FlushSeconds)
                {
                    WriteBuffer();
                }
            }
        }

        /// <summary>
        /// The name of a log nobody opened with InitLog.
        /// </summary>
        protected virtual string DefaultName
        {
            get { return AppDomain.CurrentDomain.FriendlyName; }
        }

        private string GetFilePath(DateTime date)
        {
            string name = string.IsNullOrEmpty(_logFileName) ? DefaultName : _logFileName;
            return Path.Combine(LogDir, string.Format("{0}_{1}.log", name, date.ToString("yyyyMMdd")));
        }

        private void WriteBuffer()
        {
            if (_buffer.Length == 0)
            {
                return;
            }
            try
            {
                DateTime date = _fileDate == DateTime.MinValue ? DateTime.Now.Date : _fileDate;
                _filePath = GetFilePath(date);
                Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
                // Shared for writing: under Mono, a thread aborted while opening the file leaves a handle behind
                // that would refuse every later writer that did not share it, and the log would stop for the day.
                using (StreamWriter w = new StreamWriter(new FileStream(_filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8))
                {
                    w.Write(_buffer.ToString());
                }
                _buffer.Clear();
                _lastWrite = DateTime.Now;
            }
            catch (IOException)
            {
                // The file is held by another writer: the lines stay buffered for the next flush.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
