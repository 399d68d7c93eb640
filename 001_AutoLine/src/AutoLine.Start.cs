using System;
using System.Threading;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Time between two passes of the fixture loop (OnTimerRunProcess), in milliseconds.
        /// </summary>
        private const int RunProcessCycle = 500;

        /// <summary>
        /// Starts the line: sets IsStart and runs the fixture loop (OnTimerRunProcess) on the
        /// engine's thread, in the program's language. The thread is made once; a later call
        /// only sets IsStart again.
        /// </summary>
        public void Start()
        {
            _bIsStart = true;
            if (_thread == null || !_thread.IsAlive)
            {
                _thread = new Thread(new ThreadStart(RunProcessThread));
                _thread.IsBackground = true;
                RefreshThreadLanguage(ref _thread);
                _thread.Start();
            }
            LogFile.LogHit("AutoLine Start");
        }

        /// <summary>
        /// Stops the line: clears IsStart; the fixture loop finishes the pass it is in and runs no
        /// other until the line is started again.
        /// </summary>
        public void Stop()
        {
            _bIsStart = false;
            LogFile.LogHit("AutoLine Stop");
        }

        /// <summary>
        /// The fixture loop: one pass of OnTimerRunProcess each cycle while the line is started
        /// (like the engine's heartbeat threads, the thread stays while the line is stopped).
        /// _threadRunIndex counts the passes.
        /// </summary>
        private void RunProcessThread()
        {
            try
            {
                LogFile.LogHit("Start thread:RunProcessThread");
                _threadRunIndex = 0;
                while (true)
                {
                    Thread.Sleep(RunProcessCycle);
                    if (_bIsStart)
                    {
                        OnTimerRunProcess();
                        _threadRunIndex++;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("Exit thread:RunProcessThread");
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Exception thread:RunProcessThread;" + ex.ToString());
            }
        }
    }
}
