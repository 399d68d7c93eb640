using Common;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;

namespace Steps
{
    public static class GarravexSmbusCheck
    {
        public static int GetAllGarravexReadAndVarCount(SMBUS smbus, List<GARRAVEX> listGarravex, Grouping cusVarGroup)
        {
            return Grouping.GetAllSignalAndVarCount(listGarravex, smbus, cusVarGroup);
        }

        public static bool GarravexSmbusValidating(SMBUS smbus, List<GARRAVEX> listGarravex, Grouping cusVarGroup,
            Device device, Client client, ref string strMsg, bool bCheckGarravexCount = true)
        {
            strMsg = string.Empty;
            try
            {
                bool bGarravex = false;
                bool bSmbus = false;

                if (Grouping.GetAllGarravexSignalCount(listGarravex) > 0)
                    bGarravex = true;
                if (smbus != null && smbus.GetAllCount() > 0)
                    bSmbus = true;
                // GARRAVEX and SMBUS signals cannot be sent together, so a mixed set is refused before
                // any count limit is applied.
                if (bGarravex && bSmbus)
                {
                    strMsg = string.Format(Common.Resource.Resource.CannotSendGARRAVEXAndSMBUS);
                    LogFile.LogHit(strMsg);
                    return false;
                }

                int nReadGarravexSignalCount = GetAllGarravexReadAndVarCount(smbus, listGarravex, cusVarGroup);

                // With no signals or variables there is nothing to send, so firmware and limit
                // checks are skipped.
                if (nReadGarravexSignalCount == 0)
                    return true;
                // The device check is skipped when device is null, but client is always
                // dereferenced, so a null client ends in the catch and returns false.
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

                int nSignalCount = 300;
                if (nReadGarravexSignalCount > nSignalCount)
                {
                    // Above 300 signals, only a GARRAVEX-only set of at most 2000 can pass; any SMBUS
                    // set, or a GARRAVEX set above 2000, fails in the else branch.
                    if (nReadGarravexSignalCount <= 2000 && bGarravex && !bSmbus)
                    {
                        if (bCheckGarravexCount)
                        {
                            bool isAllowShowTip = true;
                            // DevType is compared by order, so any type below ZWJ1 counts as older
                            // hardware that cannot take the higher limit.
                            if (device != null && device.DevType < DevType.type.ZWJ1)//旧版设备不能读取性能增强的帧
                                isAllowShowTip = false;

                            strMsg = string.Empty;
                            bool isUpSvr = client.AllowGARRAVEX2000;
                            if (!isAllowShowTip && !isUpSvr)
                                strMsg = string.Format(ResourceN.GarravexSignal2000DevTypeSvrStay, "GARRAVEX", nReadGarravexSignalCount, nSignalCount, DevType.Text(DevType.type.ZWJ1), "2022.08.26");
                            else
                            {
                                // When only one condition fails, its own message is used; the
                                // server message is written second, so it wins if both checks were
                                // reached.
                                if (!isAllowShowTip)
                                    strMsg = string.Format(ResourceN.GarravexSignal2000DevTypeStay, "GARRAVEX", nReadGarravexSignalCount, nSignalCount, DevType.Text(DevType.type.ZWJ1));
                                if (!isUpSvr)
                                    strMsg = string.Format(ResourceN.GarravexSignal2000SvrStay, "GARRAVEX", nReadGarravexSignalCount, nSignalCount, "2022.08.26");
                            }

                            // An empty message here means both the device and the server allow the
                            // higher limit, so the check falls through to bus validation.
                            if (!string.IsNullOrWhiteSpace(strMsg))
                            {
                                LogFile.LogHit(strMsg);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (bGarravex)
                            nSignalCount = 2000;

                        // With bCheckGarravexCount false, a GARRAVEX set over the limit is still accepted;
                        // an SMBUS set over 300 always fails.
                        if ((bGarravex && bCheckGarravexCount) || bSmbus)
                        {
                            strMsg = string.Empty;
                            if (bGarravex && bSmbus)
                                strMsg = string.Format(ResourceN.CheckSigCount, "GARRAVEX/SMBUS", nReadGarravexSignalCount, nSignalCount);
                            if (bGarravex && string.IsNullOrWhiteSpace(strMsg))
                                strMsg = string.Format(ResourceN.CheckSigCount, "GARRAVEX", nReadGarravexSignalCount, nSignalCount);
                            if (bSmbus && string.IsNullOrWhiteSpace(strMsg))
                                strMsg = string.Format(ResourceN.CheckSigCount, "SMBUS", nReadGarravexSignalCount, nSignalCount);

                            LogFile.LogHit(strMsg);
                            return false;
                        }
                    }
                }

                if (bGarravex)
                {
                    // CAN_RS485 items are validated with the CAN rules; only pure RS485 items go
                    // through the RS485 bus index check.
                    List<GARRAVEX> listCanItem = listGarravex.FindAll(p => p.sendType == GARRAVEX.Type.CAN || p.sendType == GARRAVEX.Type.CAN_RS485);
                    foreach (GARRAVEX item in listCanItem)
                    {
                        if (!CanGarravexEdit.CheckCAN(item, item.CanID.ToString(), ref strMsg))
                            return false;
                    }

                    List<GARRAVEX> listRs484Item = listGarravex.FindAll(p => p.sendType == GARRAVEX.Type.RS485);
                    foreach (GARRAVEX item in listRs484Item)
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
