/*
 * Maps a calibration channel to its tool channel ID, which is simply its own ChlID.
 */
using Common.Cail;

namespace DorveMex.BLL
{
    public class ToolMatchup
    {
        public int GetToolChlID(CaliChannel caliChl)
        {          
                return caliChl.ChlID;
        }
    }
}
