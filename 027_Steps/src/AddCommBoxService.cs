/*
 * Checks that a communication box answers at a given IP before it is added. OnOK validates the IP
 * and rejects one already in the list set through ListCommBoxIp, then sends a search command over
 * UdpComm up to 20 times, 100 ms apart. Replies come in through the receive handler, which fills
 * the shared _commBoxEdit with IP, MAC and name. OnOK polls that name to decide whether the search
 * succeeded, and Dispose stops receiving.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Steps
{
    /// <summary>
    /// 添加盒子服务
    /// </summary>
    public class AddCommBoxService : IDisposable
    {
        /// <summary>
        /// Created on the first OnOK call and reused by every later call.
        /// </summary>
        private UdpComm udpComm ;

        /// <summary>
        /// Replaced on every OnOK call. The receive handler writes it and OnOK's polling loop reads
        /// it.
        /// </summary>
        private CommBoxParam _commBoxEdit;

        /// <summary>
        /// 更改盒子参数
        /// </summary>
        public CommBoxParam commBoxEdit
        {
            get { return _commBoxEdit; }
            set { _commBoxEdit = value; }
        }

        /// <summary>
        /// 设置盒子IP串
        /// </summary>
        public List<string> ListCommBoxIp { set { _listCommBoxIp = value; } }
        /// <summary>
        /// Empty until the caller sets it, so until then no IP counts as a duplicate.
        /// </summary>
        private List<string> _listCommBoxIp = new List<string>();

        /// <summary>
        /// 初始化Udp
        /// </summary>
        private void InitUdpComm(CommBoxParam.BoxType boxType)
        {
            if (udpComm == null)
            {
                udpComm = new UdpComm(CommBoxParam.SEARCH_PORT,true);
            }

            // Removing the handler before adding it keeps exactly one subscription, even though
            // this runs on every OnOK call.
            udpComm.ReceiveEvent -= udpComm_ReceiveEvent;
            udpComm.ReceiveEvent += udpComm_ReceiveEvent;

            _commBoxEdit = new CommBoxParam(boxType);
        }        

        /// <summary>
        /// 接收处理
        /// </summary>
        private void udpComm_ReceiveEvent(string strData, string strIp)
        {
            try
            {
                LogFile.LogHit(string.Format("接收数据为:{0}, IP:{1}, ", strData, strIp));
                // Only a reply with no '=' (one piece) and exactly four comma fields counts as a
                // search answer. For example, "a,b,c,d" sets IP a, MAC b and name c, and the
                // fourth field is ignored.
                List<string> ds = strData.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (ds == null || ds.Count <= 0) return;
                List<string> UDPstrData = ds.Last().TrimEnd().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (UDPstrData == null || UDPstrData.Count == 0) return;

                if (1 == ds.Count && 4 == UDPstrData.Count) //搜索Usr应答
                {
                    _commBoxEdit.BoxIP = UDPstrData[0];
                    _commBoxEdit.BoxMac = UDPstrData[1];
                    _commBoxEdit.Name = UDPstrData[2];
                    // A reported name containing BRAMEDOR overrides the type chosen by the caller.
                    if(UDPstrData[2].IndexOf("BRAMEDOR")!= -1)
                    {
                        _commBoxEdit.boxType = CommBoxParam.BoxType.BRAMEDOR;
                    }
                }
            }
            catch(Exception er)
            {
                // A reply that fails to parse is logged and dropped.
                LogFile.LogErr(er.ToString());
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        public bool OnOK(string strIP,bool bIsUsr, ref string msg)
        {
            msg = string.Empty;
            try 
	        {
                // bIsUsr chooses both the initial box type and the search command sent below.
                CommBoxParam.BoxType boxType = CommBoxParam.BoxType.USR;
                if(!bIsUsr)
                {
                    boxType = CommBoxParam.BoxType.BRAMEDOR;
                }
                // This runs before validation, so the UDP object exists and _commBoxEdit is reset
                // even when the IP is rejected.
                InitUdpComm(boxType);

                //检查控件
                if (string.IsNullOrWhiteSpace(strIP))
                {
                    msg = Common.Resource.Resource.ipEmpty;
                    return false;
                }

                if (!ValueValidate.IsIP(strIP))
                {
                    msg = Common.Resource.Resource.ipFormatErr;
                    return false;
                }

                //测试IP是否有重复
                if (_listCommBoxIp.Contains(strIP))
                {
                    msg = Common.Resource.Resource.ipRepeat;
                    return false;
                }

                //盒子参数
                udpComm.SetIPEndPoint(strIP);
                // The empty name serves as the loop's success flag, and only a parsed reply fills
                // it in.
                _commBoxEdit.Name = string.Empty; //防止上次数据影响

                //尝试20次搜索盒子，否则搜索失败
                for (int i = 0; i < 20; i++)
                {
                    //发送搜索指令
                    if(bIsUsr)
                    {
                        udpComm.Send(CommBoxParam.SEARCH_KEYWORDS_USR);
                        LogFile.LogHit(CommBoxParam.SEARCH_KEYWORDS_USR);
                    }
                    else
                    {
                        udpComm.Send(CommBoxParam.SEARCH_KEYWORDS_BRAMEDOR);
                        LogFile.LogHit(CommBoxParam.SEARCH_KEYWORDS_BRAMEDOR);
                    }
                    
                    // The name is checked right after each send, so a hit is usually from an
                    // earlier send. With no answer, the loop sends 20 times with roughly 2 seconds
                    // of sleeping before it gives up.
                    if (!string.IsNullOrWhiteSpace(_commBoxEdit.Name))
                    {
                        break; //搜索到则跳出           
                    }

                    Thread.Sleep(100);
                }

                //检查盒子类型
                if (commBoxEdit == null
                    || string.IsNullOrWhiteSpace(_commBoxEdit.Name)
                    || !(commBoxEdit.Name.Contains("CANET200") || commBoxEdit.Name.Contains("BRAMEDOR"))) 
                {
                    msg = string.Format(Common.Resource.Resource2.SearchCommBoxFail, strIP, _commBoxEdit.Name);
                    return false;
                }

                return true;
	        }
	        catch (Exception er)
	        {
                // An exception returns false and leaves msg empty.
                LogFile.LogErr(er.ToString());
                return false;
	        }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (udpComm != null)
                {
                    // This only stops receiving, and the handler stays subscribed.
                    udpComm.StopReceive();
                }
            }
            catch (Exception er)
            {
                LogFile.LogErr(er.ToString());
            }
        }
    }
}
