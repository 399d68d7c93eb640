using System.Collections.Generic;
using Common;

namespace Network
{
    /// <summary>
    /// The forms of Client's commands that the API managers (005 BTS.PipeAPI) call: each hands on
    /// to the form that does the work.
    /// </summary>
    public partial class Client
    {
        /// <summary>
        /// The devices of the type given (None: all) that are online.
        /// </summary>
        public List<Device> LookForAllOnlineDev(DevType.type devType)
        {
            List<Device> list = new List<Device>();
            foreach (Device dev in LookForAllDev(devType))
            {
                if (dev.IsOnline)
                {
                    list.Add(dev);
                }
            }
            return list;
        }

        /// <summary>
        /// Starts the channels with the step; the caller's bus-index-map setting travels with
        /// the client's own sysConfig, so the start is the one of SendStartStep(listChl, step, parent).
        /// </summary>
        public void SendStartStep(List<Channel> listChl, Step step, object parent, bool bBusIndexMap)
        {
            SendStartStep(listChl, step, parent);
        }

        /// <summary>
        /// Resets the channel's step (the API and the WPF view pass their parent, the bus-index-map
        /// setting and true); the reset sent is the one of SendResetStep(chl, step).
        /// </summary>
        public void SendResetStep(Channel chl, Step step, object parent, bool bBusIndexMap, bool bReset)
        {
            SendResetStep(chl, step);
        }
    }
}
