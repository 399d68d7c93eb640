using System.Linq;
using System.Windows.Forms;
using Common;

namespace BTS.ChlMap
{
    /// <summary>
    /// The map window of a combined (super-map) device: a grid of unit rows and channel columns
    /// onto which real channels of other devices are dragged. ListMap holds the real channels as
    /// super-map nodes (device type, device, unit and channel each kept); the channels of the
    /// device being edited are placed with AddExitMap, those another combined device already
    /// takes are marked with AddExitNotCurrMap and are not mapped again.
    /// </summary>
    public class ChlSupperMapView : ChlMapView
    {
        private MapPanel MapPanel
        {
            get { return Controls.Find("panelMap", true).OfType<MapPanel>().FirstOrDefault(); }
        }

        /// <summary>
        /// Lays out the grid: nRowCount units of nColCount channels, main slots only.
        /// </summary>
        public void InitSupperMap(int nRowCount, int nColCount)
        {
            MapPanel panel = MapPanel;
            panel.MainHeight = MainHeight;
            panel.MainWidth = MainWidth;
            panel.AuxHeight = AuxHeight;
            panel.AuxWidth = AuxWidth;
            panel.InitSupperMap((uint)nRowCount, (uint)nColCount);
        }

        /// <summary>
        /// Places a real channel already mapped in the device being edited at its combined unit
        /// and channel.
        /// </summary>
        public void AddExitMap(int nCombUnitID, int nCombChlID, DevType.type realDevType, int nRealDevID, int nRealUnitID, int nRealChlID, bool bAllowMap)
        {
            uint realID = MapNodeChl.SupperMapToRealChlID(realDevType, (uint)nRealDevID, (uint)nRealUnitID, (uint)nRealChlID);
            MapPanel.AddExitMap(ListMap, (uint)nCombUnitID, (uint)nCombChlID, 0, realID, bAllowMap);
        }

        /// <summary>
        /// Marks a real channel that another combined device already maps, so it is left out.
        /// </summary>
        public void AddExitNotCurrMap(DevType.type realDevType, int nRealDevID, int nRealUnitID, int nRealChlID)
        {
            foreach (MapNodeChl node in ListMap.Where(n => n.IsSupperMap
                && n.SupperMapRealDevType == realDevType
                && n.SupperMapRealDevID == (uint)nRealDevID
                && n.SupperMapRealUnitID == (uint)nRealUnitID
                && n.SupperMapRealChlID == (uint)nRealChlID))
            {
                node.IsMapedInOtherCombDev = true;
            }
        }
    }
}
