using System;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// Times a block (using (new FuncTime("what", ms)) { ... }) and logs it when it took longer than
    /// the given milliseconds: as an error when isErr is set, else as a hit.
    /// </summary>
    public class FuncTime : IDisposable
    {
        private readonly string _strName;
        private readonly double _nLimitMs;
        private readonly bool _isErr;
        private readonly Stopwatch _watch = Stopwatch.StartNew();

        public FuncTime(string strName, double nLimitMs = 1000, bool isErr = false)
        {
            _strName = strName;
            _nLimitMs = nLimitMs;
            _isErr = isErr;
        }

        /// <summary>
        /// Milliseconds since the block began.
        /// </summary>
        public long ElapsedMilliseconds
        {
            get { return _watch.ElapsedMilliseconds; }
        }

        public void Dispose()
        {
            _watch.Stop();
            if (_watch.ElapsedMilliseconds < _nLimitMs)
            {
                return;
            }
            string strMsg = string.Format("{0} took {1} ms", _strName, _watch.ElapsedMilliseconds);
            if (_isErr)
            {
                LogFile.LogErr(strMsg);
            }
            else
            {
                LogFile.LogHit(strMsg);
            }
        }
    }
}
