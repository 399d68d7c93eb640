/*
 * Gives each command a new ID and a CaliLock, and maps the ID to that lock so a reply handler can
 * release the waiting thread. A lock is taken from the pool if one is free, otherwise it is
 * created and added. All three methods lock on this instance, so the ID counter, the pool and the
 * map change together.
 */
using Common.Cail;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorveMex.BLL
{
    public class CaliLockManagement
    {
        private List<CaliLock> _listCaliLock = new List<CaliLock>();
        private Dictionary<int, CaliLock> _dicCaliLock = new Dictionary<int, CaliLock>();
        private int _cmdID = 0;

        /// <summary>
        /// CaliCmdThread获取CaliLock
        /// </summary>
        /// <returns>获取到的锁</returns>
        public CaliLock GetCaliLock(out int cmdID)
        {
            CaliLock caliLock = null;
            lock (this)
            {
                _cmdID++;
                cmdID = _cmdID;

                // A lock counts as free again only once its StartLock has returned.
                var listFree = _listCaliLock.Where(f => f.IsFree == true);
                if (listFree.Count() < 1)
                {
                    // The pool never grows past 100 locks; a request when all 100 are busy throws.
                    if (_listCaliLock.Count >= 100)
                    {
                        throw new Exception(Common.Resource.Resource.CaliLockQueueCannotExceed100);
                    }
                    caliLock = new CaliLock();
                    _listCaliLock.Add(caliLock);
                }
                else
                {
                    caliLock = listFree.ToList()[0];
                }
                // Setting IsFree to false also resets the lock's event, so this cmdID's reply can
                // end the wait even if it arrives before StartLock.
                caliLock.IsFree = false;
                _dicCaliLock[cmdID] = caliLock;
            }
            return caliLock;
        }

        public void CaliCmdThread_UnLock(int cmdID)
        {
            lock (this)
            {
                // Unknown or already removed IDs are ignored, so a reply that arrives after
                // removal does nothing.
                if (_dicCaliLock.ContainsKey(cmdID))
                {
                    _dicCaliLock[cmdID].ReleaseLock();
                }
            }
        }

        public void dicCaliLock_RemoveCmdID(int cmdID)
        {
            lock (this)
            {
                if (_dicCaliLock.ContainsKey(cmdID))
                {
                    _dicCaliLock.Remove(cmdID);
                }
            }
        }
    }
}
