using System;
using Common;

namespace Network
{
    /// <summary>
    /// Restarts one channel of an 82-series device at another step: the same stages as the 81
    /// reset (steps, GUID and SIM files, step change, continue), the steps named by the channel.
    /// </summary>
    public class CmdResetStep82 : CmdResetStep81
    {
        public CmdResetStep82(OnLineInterface netWork)
            : base(netWork)
        {
        }
    }
}
