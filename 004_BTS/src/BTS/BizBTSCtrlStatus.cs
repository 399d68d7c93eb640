using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTS
{
    /// <summary>
    /// The control status of one kind of device on one server connection: one instance per
    /// client and device type, made on first use and handed out again after.
    /// </summary>
    public class BizBTSCtrlStatus
    {
        private static readonly Dictionary<Tuple<Client, DevType.type>, BizBTSCtrlStatus> _instances = new Dictionary<Tuple<Client, DevType.type>, BizBTSCtrlStatus>();
        private static readonly object _lock = new object();

        private readonly Client _client;
        private readonly DevType.type _devType;

        private BizBTSCtrlStatus(Client client, DevType.type devType)
        {
            _client = client;
            _devType = devType;
        }

        /// <summary>
        /// The control status of the device type on the client's connection.
        /// </summary>
        public static BizBTSCtrlStatus GetInstance(Client client, DevType.type devType)
        {
            Tuple<Client, DevType.type> key = Tuple.Create(client, devType);
            lock (_lock)
            {
                BizBTSCtrlStatus status;
                if (!_instances.TryGetValue(key, out status))
                {
                    status = new BizBTSCtrlStatus(client, devType);
                    _instances[key] = status;
                }
                return status;
            }
        }
    }
}
