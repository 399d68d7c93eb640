/*
 * Decides whether a set of DBC and SMBUS reads may be sent to a device. DbcSmbusValidating returns
 * true or false and puts the reason for a refusal into strMsg; it gets its count from
 * GetAllDbcReadAndVarCount. The checks run in a fixed order: DBC and SMBUS together are refused,
 * and nothing to read passes. Next the device and client must allow the communication interval,
 * then the count is held against its limit, and last each CAN and RS485 DBC is checked for its
 * bus. Any exception is logged and counts as a refusal.
 */
using Common;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;

namespace Steps
{
    public static class DbcSmbusCheck
    {
        public static int GetAllDbcReadAndVarCount(SMBUS smbus, List<DBC> listDbc, Grouping cusVarGroup)
        {
            return Grouping.GetAllSignalAndVarCount(listDbc, smbus, cusVarGroup);
        }

        public static bool DbcSmbusValidating(SMBUS smbus, List<DBC> listDbc, Grouping cusVarGroup,
            Device device, Client client, ref string strMsg, bool bCheckDbcCount = true)
        {
            // Cleared first, so a true return carries no leftover message.
            strMsg = string.Empty;
            try
            {
                bool bDbc = false;
                bool bSmbus = false;

                // bDbc and bSmbus record which kinds hold anything to read; a null smbus counts as
                // empty.
                if (Grouping.GetAllDbcSignalCount(listDbc) > 0)
                    bDbc = true;
                if (smbus != null && smbus.GetAllCount() > 0)
                    bSmbus = true;
                if (bDbc && bSmbus)
                {
                    strMsg = string.Format(Common.Resource.Resource.CannotSendDBCAndSMBUS);
                    LogFile.LogHit(strMsg);
                    return false;
                }

                int nReadDbcSignalCount = GetAllDbcReadAndVarCount(smbus, listDbc, cusVarGroup);

                if (nReadDbcSignalCount == 0)
                    return true;
                // When device is null, the device check is skipped and only the client is asked.
                if (device!=null && !device.EnableBmsCommTimeAdjacentInterval)
                {
                    strMsg = Common.Resource.Resource.pleaseUpdateZwj;
                    return false;
                }
                else if (!client.AllowUpgradeBmsCommTimeAdjacentInterval)
                {
                    strMsg = Common.Resource.Resource.pleaseUpgradeSvr;
                    return false;
                }

                // 300 is the base limit for both kinds; only a DBC-only read may go past it.
                int nSignalCount = 300;
                if (nReadDbcSignalCount > nSignalCount)
                {
                    // A DBC-only count from 301 to 2000 passes when the device type is at least
                    // ZWJ1 and the client allows DBC2000. Otherwise the message names whichever
                    // one falls short, or uses one combined text when both do. With bCheckDbcCount
                    // false, this band is let through without asking.
                    if (nReadDbcSignalCount <= 2000 && bDbc && !bSmbus)
                    {
                        if (bCheckDbcCount)
                        {
                            bool isAllowShowTip = true;
                            if (device != null && device.DevType < DevType.type.ZWJ1)//旧版设备不能读取性能增强的帧
                                isAllowShowTip = false;

                            strMsg = string.Empty;
                            bool isUpSvr = client.AllowDBC2000;
                            if (!isAllowShowTip && !isUpSvr)
                                strMsg = string.Format(ResourceN.DbcSignal2000DevTypeSvrStay, "DBC", nReadDbcSignalCount, nSignalCount, DevType.Text(DevType.type.ZWJ1), "2022.08.26");
                            else
                            {
                                if (!isAllowShowTip)
                                    strMsg = string.Format(ResourceN.DbcSignal2000DevTypeStay, "DBC", nReadDbcSignalCount, nSignalCount, DevType.Text(DevType.type.ZWJ1));
                                if (!isUpSvr)
                                    strMsg = string.Format(ResourceN.DbcSignal2000SvrStay, "DBC", nReadDbcSignalCount, nSignalCount, "2022.08.26");
                            }

                            if (!string.IsNullOrWhiteSpace(strMsg))
                            {
                                LogFile.LogHit(strMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Reached for a DBC count above 2000 or an SMBUS count above 300. For
                        // example, 2500 DBC signals give a message with 2500 against 2000, and 350
                        // SMBUS items give 350 against 300. A DBC count with bCheckDbcCount false
                        // is not refused here.
                        if (bDbc)
                            nSignalCount = 2000;

                        if ((bDbc && bCheckDbcCount) || bSmbus)
                        {
                            strMsg = string.Empty;
                            if (bDbc && bSmbus)
                                strMsg = string.Format(ResourceN.CheckSigCount, "DBC/SMBUS", nReadDbcSignalCount, nSignalCount);
                            if (bDbc && string.IsNullOrWhiteSpace(strMsg))
                                strMsg = string.Format(ResourceN.CheckSigCount, "DBC", nReadDbcSignalCount, nSignalCount);
                            if (bSmbus && string.IsNullOrWhiteSpace(strMsg))
                                strMsg = string.Format(ResourceN.CheckSigCount, "SMBUS", nReadDbcSignalCount, nSignalCount);

                            LogFile.LogHit(strMsg);
                            return false;
                        }
                    }
                }

                if (bDbc)
                {
                    // Each CAN-bound DBC hands its own CanID to CheckCAN as text. The first
                    // refusal ends the method, with its reason left in strMsg.
                    List<DBC> listCanItem = listDbc.FindAll(p => p.sendType == DBC.Type.CAN || p.sendType == DBC.Type.CAN_RS485);
                    foreach (DBC item in listCanItem)
                    {
                        if (!CanDbcEdit.CheckCAN(item, item.CanID.ToString(), ref strMsg))
                            return false;
                    }

                    // RS485 DBCs are checked the same way through Rs485Edit, also stopping at the
                    // first refusal.
                    List<DBC> listRs484Item = listDbc.FindAll(p => p.sendType == DBC.Type.RS485);
                    foreach (DBC item in listRs484Item)
                    {
                        if (!Rs485Edit.CheckRs485BusIndex(item, item.CanID.ToString(), ref strMsg))
                            return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
