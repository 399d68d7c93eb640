using System.Collections.Generic;
using System.Linq;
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
        /// channels of a Plus or 9S device (which speak the Plus messages), which that start does
        /// not send, go by the Plus start (SendStart85, per device). The caller's
        /// bus-index-map setting (SystemSet.IsBusIndexMap) changes nothing here, as this client's
        /// start commands carry no bus-index map.
        /// </summary>
        public void SendStartStep(List<Channel> listChl, Step step, object parent, bool bBusIndexMap)
        {
            List<Channel> others = new List<Channel>();
            foreach (var dev in listChl.GroupBy(c => new { c.DevType, c.DevID }))
            {
                if (!DevType.IsPlus(dev.Key.DevType) && !DevType.Is9S(dev.Key.DevType))
                {
                    others.AddRange(dev);
                    continue;
                }
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                foreach (Channel chl in dev)
                {
                    BarcodeDefine define = new BarcodeDefine();
                    define.DevType = (byte)chl.DevType;
                    define.DevID = chl.DevID;
                    define.UnitID = chl.UnitID;
                    define.ChlID = chl.ChlID;
                    define.Barcode = chl.Barcode;
                    define.Remark = chl.StartRemark;
                    define.BdmsBarcode = chl.BdmsBarcode;
                    listBarcode.Add(define);
                }
                foreach (StepItem item in step.ListStep)
                {
                    item.ListEncodeCndBuf.Clear();
                }
                SendStart85(dev.ToList(), step, listBarcode, null, parent);
            }
            if (others.Count > 0)
            {
                SendStartStep(others, step, parent);
            }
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
