/*
 * Edits which CAN and RS-485 signal rows are bound to the channels in listChl. Each selected
 * signal row index is stored plus one in the channel's ListCan or ListRs485, and bindings can be
 * cleared for selected channels or for all of them. Every method addresses listChl by row number
 * and logs an exception instead of throwing it.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Resource;
namespace Steps.NetComm
{
    public class CanFdEditService
    {
        public CommBoxParam boxParam;
        public Client CurrentClient;
        /// <summary>
        /// Channels addressed by the row indexes that the methods receive. A row index at or beyond
        /// Count throws, and the exception is logged, which stops the loop part-way.
        /// </summary>
        public List<Channel> listChl = new List<Channel>();
        /// <summary>
        /// For each selected channel, replaces the list matching type with the selected signal rows
        /// made one-based. For example, rows [0, 2] become [1, 3]. An empty list of either kind
        /// changes nothing, and types other than CAN and Serial also change nothing.
        /// </summary>
        public void SetSelectMap(List<int> listRowIndexSignal, List<int> listRowIndexChl, CommInterface.Type type)
        {
            try
            {
                if (listRowIndexSignal.Count <= 0)
                {
                    return;
                }
                if (listRowIndexChl.Count <= 0)
                {
                    return;
                }
                int nCount = listRowIndexChl.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Channel chl = listChl[listRowIndexChl[i]];
                    if (type == CommInterface.Type.CAN)
                    {
                        chl.ListCan.Clear();
                        foreach (int item in listRowIndexSignal)
                        {
                            chl.ListCan.Add(item + 1);
                        }
                        continue;
                    }
                    else if (type == CommInterface.Type.Serial)
                    {
                        //获取当前通道绑定的485信息
                        chl.ListRs485.Clear();
                        foreach (int item in listRowIndexSignal)
                        {
                            chl.ListRs485.Add(item + 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Clears the CAN, RS-485 and box IP bindings of the selected channels only. ListMac is
        /// left unchanged.
        /// </summary>
        public void DelelteSelectMap(List<int> listRowIndexChl)
        {
            try
            {
                if (listRowIndexChl.Count <= 0)
                {
                    return;
                }
                foreach (int rowIndex in listRowIndexChl)
                {
                    Channel chl = listChl[rowIndex];
                    chl.ListCan.Clear();
                    chl.ListRs485.Clear();
                    chl.ListBoxIP.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Applies the same clearing as DelelteSelectMap to every channel in listChl.
        /// </summary>
        public void DeleteAllMap()
        {
            try
            {
                foreach(Channel chl in listChl)
                {
                    chl.ListRs485.Clear();
                    chl.ListCan.Clear();
                    chl.ListBoxIP.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
