/*
 * Holds one binding record: the MES lot, batch, cell, sample, cycle and step values, together with
 * the block, channel, device, unit, tray and department fields. It has only auto-properties with
 * no logic or checks, so every value stays exactly as a caller sets it. The string properties
 * start as null until they are assigned.
 */
using System.Windows.Forms;
using Common.Resource;
using Common;
using Newtonsoft.Json;

using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using Common.Nda;

using Network;



namespace Steps
{
    public class MesBindInfo
    {
        public string BlockID { get; set; }

        public string ChannelID { get; set; }

        public string MESMappingLOT { get; set; }

        public string MESBatchID { get; set; }

        public string MesCellID { get; set; }

        public string MesSamplNo { get; set; }

        public string MESLASTCYCLENO { get; set; }

        public string MesLASTSTEPNO { get; set; }

        public int DevID { get; set; }

        public int UnitId { get; set; }

        public int ChlId { get; set; }

        public DevType.type DevType { get; set; }

        public string TrayId { get; set; }

        public int Department { get; set; }

        public string EQPID { get; set; }

        public bool StatusIsComplete { get; set; }

        public int BindUse { get; set; }

        public long testID { get; set; }
    }
    
    
}
