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
        /// engine's thread. A second call while the loop still runs starts no other loop.
        /// </summary>
        public void Start()
        {
            _bIsStart = true;
            if (_thread == null || !_thread.IsAlive)
            {
                _thread = new Thread(new ThreadStart(RunProcessThread));
                _thread.IsBackground = true;
                _thread.Start();
            }
            LogFile.LogHit("AutoLine Start");
        }

        /// <summary>
        /// Stops the line: clears IsStart, and the fixture loop ends after the pass it is in.
        /// </summary>
        public void Stop()
        {
            _bIsStart = false;
            LogFile.LogHit("AutoLine Stop");
        }

        /// <summary>
        /// The fixture loop: one pass of OnTimerRunProcess each cycle while the line is started.
        /// _threadRunIndex counts the passes.
        /// </summary>
        private void RunProcessThread()
        {
            try
            {
                LogFile.LogHit("Start thread:RunProcessThread");
                _threadRunIndex = 0;
                while (_bIsStart)
                {
                    Thread.Sleep(RunProcessCycle);
                    if (!_bIsStart)
                    {
                        break;
                    }
                    OnTimerRunProcess();
                    _threadRunIndex++;
                }
                LogFile.LogHit("Exit thread:RunProcessThread");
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
