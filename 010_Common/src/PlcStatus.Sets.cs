using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The status sets a line's HMI shows (the system settings save them as the line's
    /// PlcDisplay.config; the auto-line window and the logistics fixture head read them by start
    /// mode or PLC kind). Every line shows the statuses of the plain line PLC, the words
    /// Device.PlcStatus names (LineStatus), followed by the statuses named for the line itself
    /// (its name prefix: WX_, HX4_, MTW_, M2AU_, GLST_, BFV3PT_ for the 3PT lines, KB, N2); a
    /// line with no statuses of its own shows the plain ones.
    /// </summary>
    public partial class PlcStatus
    {
        /// <summary>
        /// The statuses of the plain line PLC: the names Device.PlcStatus reads its words by,
        /// where the display has a status of that name.
        /// </summary>
        public static readonly type[] LineStatus = ByName(Device.PlcStatus.StatusWords.Select(t => t.ToString()));

        public static readonly type[] AllMiniCellStatus = Line();
        public static readonly type[] AllMiniCellPlusStatus = Line();
        public static readonly type[] AllMinicellMTWStatus = Line("MTW_");
        public static readonly type[] AllMTW_5_10_Status = Line("MTW_");
        public static readonly type[] AllWXStatus = Line("WX_", "wx1200");
        public static readonly type[] AllWxDcirStatus = Line("WX_", "wx1200");
        public static readonly type[] AllWxDcir_1CHStatus = Line("WX_", "wx1200");
        public static readonly type[] AllHX4_DCRStatus = Line("HX4_");
        public static readonly type[] AllGLST_DCIRStatus = Line("GLST_");
        public static readonly type[] AllM2AuStatus = Line("M2AU_");
        public static readonly type[] AllM2AUPlusStatus = Line("M2AU_");
        public static readonly type[] M2AuFormStatus = Line("M2AU_");
        public static readonly type[] M2AuCapStatus = Line("M2AU_");
        public static readonly type[] M2AuDcrStatus = Line("M2AU_");
        public static readonly type[] All3PTFormStatus = Line("BFV3PT_");
        public static readonly type[] All3PTCapStatus = Line("BFV3PT_");
        public static readonly type[] All3PTPlusStatus = Line("BFV3PT_");
        public static readonly type[] All3PT_SomeZwjStatus = Line("BFV3PT_");
        public static readonly type[] AllKBStatus = Line("KB");
        public static readonly type[] AllN2Status = Line("N2");
        public static readonly type[] All10PPMStatus = Line();
        public static readonly type[] All6_1Status = Line();
        public static readonly type[] AllAHLSShellCapStatus = Line();
        public static readonly type[] AllAHLSShellFormStatus = Line();
        public static readonly type[] AllAHLSSoftStatus = Line();
        public static readonly type[] AllATMHShellStatus = Line();
        public static readonly type[] AllBRIMEVIK_DCIRStatus = Line();
        public static readonly type[] AllBRITEVANStatus = Line();
        public static readonly type[] AllByd_SHStatus = Line();
        public static readonly type[] AllC2CapStatus = Line();
        public static readonly type[] AllC2FormStatus = Line();
        public static readonly type[] AllC2_generalStatus = Line();
        public static readonly type[] AllCC1200_Status = Line();
        public static readonly type[] AllDALRONO256Status = Line();
        public static readonly type[] AllFtwCapStatus = Line();
        public static readonly type[] AllFtwSOCStatus = Line();
        public static readonly type[] AllFtwStatus = Line();
        public static readonly type[] AllHZHP144Status = Line();
        public static readonly type[] AllJNDCRStatus = Line();
        public static readonly type[] AllJQDcirStatus = Line();
        public static readonly type[] AllL52CapStatus = Line();
        public static readonly type[] AllL52FromStatus = Line();
        public static readonly type[] AllMELVOFEN112Status = Line();
        public static readonly type[] AllMLStatus = Line();
        public static readonly type[] AllNORNENIAStatus = Line();
        public static readonly type[] AllPIEF128Status = Line();
        public static readonly type[] AllPIEF2_6_MESStatus = Line();
        public static readonly type[] AllPIEF_112Status = Line();
        public static readonly type[] AllQHAutoCapStatus = Line();
        public static readonly type[] AllQHAutoFormStatus = Line();
        public static readonly type[] AllQH_Manual_Cap = Line();
        public static readonly type[] AllSOLNOVEL2_6_MESStatus = Line();
        public static readonly type[] AllShortingMAUTOStatus = Line();
        public static readonly type[] AllShortingStatus = Line();
        public static readonly type[] AllShortingTFEStatus = Line();
        public static readonly type[] AllStfStatus = Line();
        public static readonly type[] AllTSC132Status = Line();
        public static readonly type[] AllTSC432Status = Line();
        public static readonly type[] AllT_Cell_Status = Line();
        public static readonly type[] AllWELNOTRO144Status = Line();
        public static readonly type[] AllXJTNStatus = Line();
        public static readonly type[] AllXWD112Status = Line();
        public static readonly type[] All_JMYW_Status = Line();
        public static readonly type[] AllplcCalriVoStatus = Line();
        public static readonly type[] AllplcSyrenexStatus = Line();
        public static readonly type[] BydDcr256chStatus = Line();
        public static readonly type[] PriralorDcr256chStatus = Line();
        public static readonly type[] PriralorDcr8ChStatus = Line();
        public static readonly type[] Display10PPMFormStatus = Line();
        public static readonly type[] Display10PPMCapStatus = Line();
        public static readonly type[] Display10PPMSocStatus = Line();
        public static readonly type[] Display10PPMDcrStatus = Line();
        public static readonly type[] Display10PPMDcrSocStatus = Line();
        public static readonly type[] Display10PPMDcrSocAutoStatus = Line();
        public static readonly type[] Display10PPMDcrSocAutoSubStatus = Line();
        public static readonly type[] Display6_1Status = Line();
        public static readonly type[] DisplayPxQaStatus = Line();

        /// <summary>
        /// Every status the display has (the fan view lists them all).
        /// </summary>
        public static readonly type[] WholeStatus = ByName(Enum.GetNames(typeof(type)));

        /// <summary>
        /// The blower and fan statuses (the blower view).
        /// </summary>
        public static readonly type[] WholeBlowerStatus = ByName(Enum.GetNames(typeof(type)).Where(p =>
            p.IndexOf("blow", StringComparison.OrdinalIgnoreCase) >= 0 || p.IndexOf("fan", StringComparison.OrdinalIgnoreCase) >= 0));

        /// <summary>
        /// The statuses shown merged into one cell (a cell's battery, finish, empty place and
        /// parameter states, as the logistics fixture head merges them).
        /// </summary>
        public static readonly type[] MergeMiniCellStatus = { type.empty, type.finished, type.nullcell, type.param };
        public static readonly type[] MergeMiniCellPlusStatus = { type.empty, type.finished, type.nullcell, type.param };
        public static readonly type[] Merge3PTPlusStatus = { type.empty, type.finished, type.nullcell, type.param };

        /// <summary>
        /// The fixture and its stage, the plain line statuses, then those named with one of the prefixes.
        /// </summary>
        private static type[] Line(params string[] prefixes)
        {
            List<type> list = new List<type>(ByName(Device.PlcStatus.StatusWords.Select(t => t.ToString())));
            list.InsertRange(0, new[] { type.FixID, type.LineStatus }); // the fixture and its stage (the grids' handlers fill these)
            list.AddRange(ByName(Enum.GetNames(typeof(type)).Where(p => prefixes.Any(x => p.StartsWith(x, StringComparison.Ordinal)))));
            return list.Distinct().ToArray();
        }

        /// <summary>
        /// The statuses of the names given, in their order, once each, without the empty status.
        /// </summary>
        private static type[] ByName(IEnumerable<string> names)
        {
            List<type> list = new List<type>();
            foreach (string name in names)
            {
                if (!Enum.IsDefined(typeof(type), name))
                {
                    continue;
                }
                type t = (type)Enum.Parse(typeof(type), name);
                if (t != type.None && !list.Contains(t))
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }
    }
}
