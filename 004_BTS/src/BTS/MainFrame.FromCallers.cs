using System;
using System.Threading.Tasks;

namespace BTS
{
    /// <summary>
    /// Members of the main frame that its other files use and none declares, written from those
    /// callers.
    /// </summary>
    public partial class MainFrame
    {
        /// <summary>
        /// The update check the start runs: as the timed check does, its window shown without
        /// blocking.
        /// </summary>
        private Task<bool> CheckVersion()
        {
            return CheckVersion(false);
        }

        /// <summary>
        /// OnShowFrom re-entered on the UI thread through Invoke.
        /// </summary>
        private delegate void ShowFromDelegate();

        /// <summary>
        /// One record of a channel's data as the upload sends it (serialized to JSON, records
        /// joined by '$'): the task and barcode, the step and cycle, the readings and the times.
        /// </summary>
        [Serializable]
        public struct SendData
        {
            public string TASKID;
            public string CODE;
            public string STATE;
            public string STEPTYPE;
            public string CYCLE;
            public string STEP;
            public string CAPACITY;
            public string ENERGY;
            public string CURRENT;
            public string VOLTAGE;
            public string COMPLETE;
            public string SUMSTEPTIME;
            public string SUMTIME;
        }
    }
}
