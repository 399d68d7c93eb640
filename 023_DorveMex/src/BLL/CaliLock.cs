using Common.Cail;
using System.Threading;

namespace DorveMex.BLL
{
    public class CaliLock
    {
        /// <summary>
        /// Starts signaled; it is reset when the lock is handed out (IsFree = false).
        /// </summary>
        private ManualResetEvent _manualEvent = new ManualResetEvent(true);

        /// <summary>
        /// 是否是空闲状态，是(true)，否(false)
        /// </summary>
        private bool _bFree = false;
        public bool IsFree
        {
            get { return _bFree; }
            set { _bFree = value; if (!value) _manualEvent.Reset(); }
        }

        /// <summary>
        /// 锁开始方法
        /// </summary>
        /// <param name="millisecondsTimeout">超时(默认3000)</param>
        /// <returns>true:超时  false:成功</returns>
        public bool StartLock(int millisecondsTimeout = 3000)
        {
            _bFree = false;
            // Reset when handed out, not here, so a reply that comes before the wait still ends it,
            // while a Set left over from the previous command cannot. Returns true when no
            // ReleaseLock arrives within the timeout.
            var Timeout = !_manualEvent.WaitOne(millisecondsTimeout);
            // Marked free whether the wait ended by release or timeout, so the pool can hand this
            // lock out again.
            _bFree = true;
            return Timeout;
        }

        /// <summary>
        /// 释放锁
        /// </summary>
        public void ReleaseLock()
        {
            _manualEvent.Set();
        }
    }
}
