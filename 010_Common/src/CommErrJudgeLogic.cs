using System;

namespace Common
{
    /// <summary>
    /// How a PLC's communication errors are judged: by a count of errors in a row, by pausing the
    /// link after errors, or by an offline time; each logic keeps its own limits (the editor's
    /// defaults: 10 errors; 200 ms pause after 3 errors; 4 errors in a row, 10 s offline, 3
    /// offlines within 20 s).
    /// </summary>
    public class CommErrJudgeLogic
    {
        public class ContinuousErrParam
        {
            public string CommErrMax { get; set; } = "10";
        }

        public class PauseCommParam
        {
            public string PauseCommTime { get; set; } = "200";

            public string PauseCommErrNumMax { get; set; } = "3";
        }

        public class OfflineTimeoutParam
        {
            public string ContinueErrCnt { get; set; } = "4";

            public string OfflineTime { get; set; } = "10";

            public string NormalTimeLen { get; set; } = "20";

            public string OfflineCntInNormalTime { get; set; } = "3";
        }

        public AdapterEnum.LogicTypes LogicType { get; set; }

        public ContinuousErrParam ContinuousErr { get; set; } = new ContinuousErrParam();

        public PauseCommParam PauseComm { get; set; } = new PauseCommParam();

        public OfflineTimeoutParam OfflineTimeout { get; set; } = new OfflineTimeoutParam();
    }
}
