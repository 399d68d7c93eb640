namespace Common
{
    public partial class AdapterEnum
    {
        /// <summary>
        /// The tip of a communication-error logic: its name and the settings it takes (as
        /// CommErrJudgeLogic holds them).
        /// </summary>
        public static string TipText(LogicTypes t)
        {
            switch (t)
            {
                case LogicTypes.ContinuousErr:
                    return Text(t) + ": CommErrMax";
                case LogicTypes.PauseComm:
                    return Text(t) + ": PauseCommTime, PauseCommErrNumMax";
                case LogicTypes.OfflineTimeout:
                    return Text(t) + ": ContinueErrCnt, OfflineTime, NormalTimeLen, OfflineCntInNormalTime";
                default:
                    return Text(t);
            }
        }
    }
}
