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
        /// Starts the channels with the step as SendStartStep(listChl, step, parent) does; the
        /// caller's bus-index-map setting (SystemSet.IsBusIndexMap) changes nothing here, as this
        /// client's start commands carry no bus-index map.
        /// </summary>
        public void SendStartStep(List<Channel> listChl, Step step, object parent, bool bBusIndexMap)
        {
            SendStartStep(listChl, step, parent);
        }

        /// <summary>
        /// Resets the channel's step as SendResetStep(chl, step) does (the API and the WPF view
        /// pass their parent, the bus-index-map setting and true). The reset replies do not come
        /// back to the parent yet: this client raises no ResetStepRep (NetEventResetStep).
        /// </summary>
        public void SendResetStep(Channel chl, Step step, object parent, bool bBusIndexMap, bool bReset)
        {
            SendResetStep(chl, step);
        }
    }
}
