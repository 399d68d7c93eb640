/*
 * Occupies, releases and shuts calibration channels through CaliFunction. When the config is in
 * auxiliary adjust mode and the channel sits on an auxiliary box, each public method first finds
 * the main channel that owns the auxiliary one via Oter.GetMainChl and acts on that main channel
 * as well. The private helpers accept a refused occupy or release command if QueryDevOccupied then
 * succeeds and the channel's IsOccupy flag already matches the wanted state.
 */
using System.Collections.Generic;
using Common;
using Common.Cail;
using Common.Resource;
using DorveMex.BLL;
using static DorveMex.Methods.CaliMethodsEx;
using Network;
using AuxAutoCali = Common.Cail.CailEnum.AuxAutoCali;
using BoxType = Common.Cail.CailEnum.BoxType;

namespace DorveMex.BLL
{
    public class ChlOperation
    {
        private CaliFunction _caliFunction;
        private List<Client> _listClient;
        private CaliSystemConfig _configCali;
        private ITipLog _logInfo;
        public ChlOperation(CaliSystemConfig configCali, List<Client> listClient, CaliFunction caliFunction, ITipLog logInfo)
        {
            _listClient = listClient;
            _caliFunction = caliFunction;
            _configCali = configCali;
            _logInfo = logInfo;
        }

        /// <summary>
        /// Occupies the main channel before the auxiliary one and stops at the first failure; if no
        /// main channel is mapped, only the auxiliary channel is occupied.
        /// </summary>
        public bool Qccupy(CaliChannel caliChl)
        {
            if (_configCali.AuxEquipAdjustMode == AuxAutoCali.Auxiliary &&
                caliChl.Box.boxType == BoxType.AuxBox)
            {
                CaliChannel theMainaliChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP), caliChl, _logInfo);
                if (theMainaliChl != null && !Qccupy_caliChl(theMainaliChl))
                {
                    return false;
                }

                return Qccupy_caliChl(caliChl);
            }

             return Qccupy_caliChl(caliChl);
        }
        
        public bool Release(CaliChannel caliChl)
        {
            if (_configCali.AuxEquipAdjustMode == AuxAutoCali.Auxiliary &&
                caliChl.Box.boxType == BoxType.AuxBox)
            {
                CaliChannel theMainaliChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP), caliChl, _logInfo);
                if (theMainaliChl != null && !Release_caliChl(theMainaliChl))
                {
                    return false;
                }
                return Release_caliChl(caliChl);
            }
            return Release_caliChl(caliChl);
        }

        /// <summary>
        /// In auxiliary mode only the main channel is shut, not the auxiliary channel itself, and
        /// an unmapped auxiliary channel returns false without sending any shut command.
        /// </summary>
        public bool ChlShut(CaliChannel caliChl)
        {
            if (_configCali.AuxEquipAdjustMode == AuxAutoCali.Auxiliary &&
                caliChl.Box.boxType == BoxType.AuxBox)
            {   
                CaliChannel theMainaliChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP), caliChl, _logInfo);
                return theMainaliChl != null && _caliFunction.ChlShut(theMainaliChl.Box, theMainaliChl.ChlID);
            }

            return _caliFunction.ChlShut(caliChl.Box, caliChl.ChlID);
        }
        
        private bool Qccupy_caliChl(CaliChannel caliChl)
        {
            // A refused occupy command still counts as success when the device query succeeds and
            // IsOccupy is true afterwards.
            if (!_caliFunction.QccupyXwjChl(caliChl.Box, caliChl.ChlID, true))
            {
                if (!_caliFunction.QueryDevOccupied(caliChl.Box.dev))
                {
                    return false;
                }
                if (!caliChl.IsOccupy)
                {
                    return false;
                }
            }
            return true;
        }

        private bool Release_caliChl(CaliChannel caliChl)
        {
            // Mirror of the occupy check: a refused release passes when the query succeeds and
            // IsOccupy is false afterwards.
            if (!_caliFunction.QccupyXwjChl(caliChl.Box, caliChl.ChlID, false))
            {
                if (!_caliFunction.QueryDevOccupied(caliChl.Box.dev))
                {
                    return false;
                }
                if (caliChl.IsOccupy)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
