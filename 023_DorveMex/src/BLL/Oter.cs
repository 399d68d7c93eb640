/*
 * Static helpers: one finds the main channel that owns an auxiliary channel, and two decide
 * whether DC or DV calibration is skipped, with a box flag able to force the skip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Cail;
using Common.Resource;
using static DorveMex.Methods.CaliMethodsEx;
using Network;

namespace DorveMex.BLL
{
    public static class Oter
    {
        public static CaliChannel GetMainChl(Client client,CaliChannel auxChl, ITipLog logInfo)
        {
            // Searches the channels with the auxiliary channel's device type and ID for the first
            // whose auxiliary list holds a RealChlID equal to its RealChlIndex.
            List<Channel> listMainChl = client.LookForChls(auxChl.DevType, auxChl.DevID);
            Channel theMainChl = null;
            foreach (Channel chl in listMainChl)
            {
                if (chl.ListAuxChl.Where(f => f.RealChlID == auxChl.RealChlIndex).Count() > 0)
                {
                    theMainChl = chl;
                    break;
                }
            }

            if (theMainChl != null)
            {
                return client.GetCailChannel(theMainChl.DevType, theMainChl.DevID, theMainChl.RealChlID);
            }
           
            // When no owner is found, it warns and returns null, which ChlOperation treats as an
            // unmapped auxiliary channel.
            logInfo.SendTip(Common.Log.Leaver.Warn, Resource.MainAuxNotMapMapping);
            return null;
        }

        public static bool GetNoCaliDC(CaliSystemConfig configCali, CailBox Toolbox)
        {
            // A box flagged DCCopyCC always skips; a null box falls back to the config setting.
            if (Toolbox != null&& Toolbox.DCCopyCC)
            {
                return true;
            }

            return configCali.NoCaliDC;
        }

        public static bool GetNoCaliDV(CaliSystemConfig configCali, CailBox Toolbox)
        {
            if (Toolbox!=null&& Toolbox.DVCopyCV)
            {
                return true;
            }

            return configCali.NoCaliDV;
        }
    }
}
