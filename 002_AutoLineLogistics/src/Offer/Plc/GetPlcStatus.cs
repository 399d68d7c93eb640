/*
 * Answers whether a fixture is in a given PLC state by checking every data-grid row mapped to it
 * in listFixDeviceMapping. Each b-prefixed helper fixes the status type, expects the value 1 and
 * defers to LookPlcStatus.
 */
using AutoLineLogistics.Static;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ConfigInterface;


namespace AutoLineLogistics.Offer.Plc
{
    public static class GetPlcStatus
    {
        /// <summary>
        /// True only when each mapped row stores t equal to nValues, and a row with no stored t
        /// counts as a mismatch. A fixture with no mapped rows returns true, since 0 passes equal 0
        /// rows. For example, three rows holding 1, 1 and 0 with nValues 1 give 2 passes and false.
        /// </summary>
        public static bool LookPlcStatus(FixStatusPlus fix, PlcStatus.type t, int nValues)
        {
            IEnumerable<FixDeviceMapping> listFDM =
                ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
            int iPass = 0;
            foreach (var fdm in listFDM)
            {
                if (ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat.ContainsKey(fdm.nIndex) && 
                    ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[fdm.nIndex].ContainsKey(t))
                {
                    if (ConfigVariable.Instance.dicDataGridIndex_dicPlcStatus_Heat[fdm.nIndex][t] == nValues)
                    {
                        iPass++;
                    }
                }
            }
            if (listFDM.Count() == iPass)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool bClose(FixStatusPlus fix)
        {
            return LookPlcStatus(fix, PlcStatus.type.Close, 1);
        }
        public static bool bHaveMaterial(FixStatusPlus fix)
        {
            return LookPlcStatus(fix, PlcStatus.type.HaveMaterial, 1);
        }
        /// <summary>
        /// MitsubiShi PLCs report the request on PLC_Req; every other PLC type uses Req.
        /// </summary>
        public static bool bReq(FixStatusPlus fix)
        {
            if (Device.PlcType.MitsubiShi == ConfigVariable.Instance.ConfigPlus.devPlcType)
            {
                return LookPlcStatus(fix, PlcStatus.type.PLC_Req, 1);
            }
            else
            {
                return LookPlcStatus(fix, PlcStatus.type.Req, 1);
            }
        }
        public static bool bSuspension(FixStatusPlus fix)
        {
            return LookPlcStatus(fix, PlcStatus.type.Suspen, 1);
        }
        public static bool bTesting(FixStatusPlus fix)
        {
            return LookPlcStatus(fix, PlcStatus.type.Testing, 1);
        }
        public static bool bFormFinish(FixStatusPlus fix)
        {
            return LookPlcStatus(fix, PlcStatus.type.FormFinish, 1);
        }
    }
}
