/*
 * Records per-channel outcomes of device actions and lets a caller block until object results
 * arrive. Results come in through the OnActionResult and OnActionResultObject overloads, either as
 * a List<Channel> or as separate server, device, unit and channel values packed into a Channel.
 * Each call marks the channel finished and stores the outcome, but only into entries that already
 * exist, so keys must be in the dictionaries before results arrive. WaitActionResultObject polls
 * the nested object dictionary until no value is null, sharing _resultObjectLock with the object
 * writers.
 */
using System.Collections.Generic;
using Common;
using System.Threading;
using NetworkBase;

namespace BTS.PipeAPI
{
    public class ApiManagerBase
    {
        /// <summary>
        /// 返回结果记录词典
        /// </summary>
        private Dictionary<string, bool>           _dicActionResult = new Dictionary<string, bool>();
        /// <summary>
        /// Keyed like the bool results, server IP followed by the channel's ToString text; a value
        /// is set to true once any result for that channel arrives.
        /// </summary>
        private Dictionary<string, bool>           _dicActionFinished = new Dictionary<string, bool>();
        public Dictionary<string, bool> DicActionResult
        {
            get { return _dicActionResult; }
            set { _dicActionResult = value; }
        }

        public Dictionary<string, bool> DicActionFinished
        {
            get { return _dicActionFinished; }
            set { _dicActionFinished = value; }
        }

        /// <summary>
        /// 返回结果记录词典
        /// </summary>
        private Dictionary<string, Dictionary<string, object>> _dicActionResultObject = new Dictionary<string, Dictionary<string, object>>();
        /// <summary>
        /// Guards _dicActionResultObject between the writers and the polling loop; the two bool
        /// dictionaries are written outside this lock.
        /// </summary>
        private readonly object _resultObjectLock = new object();
        public Dictionary<string, Dictionary<string, object>> DicActionResultObject
        {
            get { return _dicActionResultObject; }
            set { _dicActionResultObject = value; }
        }

        /// <summary>
        /// Takes the channel list as object; anything that is not a List&lt;Channel&gt; is ignored,
        /// and every channel in the list receives the same bResult.
        /// </summary>
        public virtual void OnActionResult(object objChl,bool bResult)
        {
            List<Channel> List_Actiondevs = objChl as List<Channel>;
            if (List_Actiondevs == null || objChl == null)
            {
                return;
            }

            foreach (var curDevI in List_Actiondevs)
            {
                string strKey = curDevI.SvrIP + curDevI.ToString();
                // The ContainsKey guards skip channels without an entry instead of adding them.
                if (_dicActionFinished.ContainsKey(strKey))
                {
                    _dicActionFinished[strKey] = true;
                }
                if (_dicActionResult.ContainsKey(strKey))
                {
                    _dicActionResult[strKey] = bResult;
                }

                if (_dicActionResult.ContainsKey(strKey))
                {
                    _dicActionResult[strKey] = bResult;
                }
            }  
        }

        public virtual void OnActionResultObject(object objChl, object bResultObj)
        {
            List<Channel> List_Actiondevs = objChl as List<Channel>;
            if (List_Actiondevs == null || objChl == null)
            {
                return;
            }

            foreach (var curDevI in List_Actiondevs)
            {
                string                  strKey = curDevI.SvrIP + curDevI.ToString();
                if (_dicActionFinished.ContainsKey(strKey))
                {
                    _dicActionFinished[strKey] = true;
                }

                lock (_resultObjectLock)
                {
                    // The outer key is the server IP and the inner key is
                    // devUidUnitChl_ID_ToString, unlike the flat key used for the finished flag;
                    // both levels must already exist.
                    if (_dicActionResultObject.ContainsKey(curDevI.SvrIP))
                    {
                        if (_dicActionResultObject[curDevI.SvrIP].ContainsKey(curDevI.devUidUnitChl_ID_ToString()))
                        {
                            _dicActionResultObject[curDevI.SvrIP][curDevI.devUidUnitChl_ID_ToString()] = bResultObj;
                        }
                    }
                }
            }
        }


        public virtual void OnActionResult(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChl, bool bResult)
        {
            Channel                curDevI = new Channel();
            curDevI.SvrIP = strSvrIP;
            curDevI.DevType = devType;
            // In an unchecked context these casts wrap, e.g. nDevID 70000 becomes 4464 and nUnitID
            // 300 becomes 44, which changes the key built below.
            curDevI.DevID = (ushort)nDevID;
            curDevI.UnitID = (byte)nUnitID;
            curDevI.ChlID = nChl;


            string                 strKey =curDevI.SvrIP + curDevI.ToString();
            if (_dicActionFinished.ContainsKey(strKey))
            {
                _dicActionFinished[strKey] = true;
            }

            if (_dicActionResult.ContainsKey(strKey))
            {
                _dicActionResult[strKey] = bResult;
            }

            if (_dicActionResult.ContainsKey(strKey))
            {
                _dicActionResult[strKey] = bResult;
            }
        }

        public virtual void OnActionResultObject(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChl, object bResultObj)
        {
            Channel                 curDevI = new Channel();
            curDevI.SvrIP = strSvrIP;
            curDevI.DevType = devType;
            curDevI.DevID = (ushort)nDevID;
            curDevI.UnitID = (byte)nUnitID;
            curDevI.ChlID = nChl;

            string                 strKey = curDevI.SvrIP + curDevI.ToString();
            if (_dicActionFinished.ContainsKey(strKey))
            {
                _dicActionFinished[strKey] = true;
            }

            lock (_resultObjectLock)
            {
                if (_dicActionResultObject.ContainsKey(curDevI.SvrIP))
                {
                    if (_dicActionResultObject[curDevI.SvrIP].ContainsKey(curDevI.devUidUnitChl_ID_ToString()))
                    {
                        _dicActionResultObject[curDevI.SvrIP][curDevI.devUidUnitChl_ID_ToString()] = bResultObj;
                    }
                }
            }
        }


        /// <summary>
        /// Sleeps 100 ms before each check, for at most 1200 checks, so roughly 120 seconds. A null
        /// value marks a result not yet delivered; an empty dictionary counts as done after the
        /// first sleep.
        /// </summary>
        public void WaitActionResultObject()
        {
            int             nTimeOut = 1200;
            int             i = 0;
            do
            {
                Thread.Sleep(100);
                bool        bFin = true;
                lock (_resultObjectLock)
                {
                    foreach (var curSvrI in DicActionResultObject)
                    {
                        foreach (var curKeyI in curSvrI.Value)
                        {
                            if (curKeyI.Value == null)
                            {
                                bFin = false;
                                // Leaves only the inner loop; bFin stays false, so the remaining
                                // servers cannot change the outcome.
                                break;
                            }
                        }
                    }
                }

                if (bFin == true)
                {
                    break;
                }

                i++;
            } while (i < nTimeOut);

            // i reaches nTimeOut only when every check found a pending entry; the timeout is
            // logged and the method returns normally with the nulls left in place.
            if (i == nTimeOut)
            {
                LogFile.LogErr(string.Format("启动测试超时"));
            }
        }
    }
}
