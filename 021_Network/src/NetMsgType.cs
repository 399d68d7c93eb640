namespace Network
{
    /// <summary>
    /// The answers a calibration task waits for, as the NetEvent types they come with: a calibration
    /// frame answered (NetEvent.type.CaliOk), or refused. This client reports no refusal (a refused
    /// frame neither notifies nor advances the queue, so the waiting command runs into its timeout):
    /// RevError is the value after CaliOk, which no NetEvent carries.
    /// </summary>
    public enum NetMsgType
    {
        RevOk = (int)NetEvent.type.CaliOk,
        RevError = (int)NetEvent.type.CaliOk + 1,
    }
}
