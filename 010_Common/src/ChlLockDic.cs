using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The saved locks of one device by unit and channel, as ChlLock.LoadLockedDic reads them.
    /// Callers that keep only whether a channel is locked and why take it as the pair form.
    /// </summary>
    public class ChlLockDic : Dictionary<uint, ChlLock>
    {
        public static implicit operator Dictionary<uint, Tuple<bool, string>>(ChlLockDic dic)
        {
            Dictionary<uint, Tuple<bool, string>> pairs = new Dictionary<uint, Tuple<bool, string>>();
            foreach (KeyValuePair<uint, ChlLock> item in dic)
            {
                pairs[item.Key] = Tuple.Create(item.Value.Locked, item.Value.LockReason);
            }
            return pairs;
        }
    }
}
