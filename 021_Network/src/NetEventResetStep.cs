namespace Network
{
    /// <summary>
    /// A reset-step reply (NetEvent.type.ResetStepRep) with the channel it was for and whoever
    /// asked for the reset (the API manager that waits on it).
    /// </summary>
    public class NetEventResetStep : NetEvent
    {
        public int ChlID { get; set; }

        public object Parent { get; set; }
    }
}
