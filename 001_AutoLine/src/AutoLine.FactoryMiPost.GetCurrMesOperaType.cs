/*
 * Maps a start mode and a station text to the MES operation whose parameter list applies, or
 * throws when nothing fits. The station text is the process code when one is given, and otherwise
 * the typed MES operation. Modes are tested branch by branch, and the first branch that names the
 * mode wins. Inside a branch, substring, exact or list tests pick the operation. A branch whose
 * tests all miss drops to the final throw, as does a mode that no branch names. Only the QiHang NG
 * branch reads config.
 */
using StartMode = Common.SystemSet.StartMode;

namespace AutoLine
{
    public partial class AutoLine
    {
        public partial class FactoryMiPost
        {
            /// <summary>
            /// The MES operation whose parameters the config windows offer (SelectAldetorParam),
            /// chosen as the export chooses it for a fixture: by the start mode and, where the
            /// export reads the process type, the station or the step's formation type, by the
            /// process code given (procCode) or else the MES operation typed (mesOpera). A mode the
            /// export posts no parameter list for throws.
            /// </summary>
            public eMesOpera GetCurrMesOperaType(StartMode mode, string mesOpera, AutoLineSysConfig config, string procCode = "")
            {
                // A blank procCode falls back to mesOpera, and null becomes empty so the Contains
                // calls below cannot throw; e.g. procCode "" and mesOpera "DG1" give station
                // "DG1".
                string station = string.IsNullOrWhiteSpace(procCode) ? (mesOpera ?? string.Empty) : procCode;
                // A mode that matches a branch but none of its station tests does not try later
                // branches; e.g. FIXEDTRAYCAPACITY with station "CG1" ends at the throw at the
                // end.
                if (mode == StartMode.FIXEDTRAYPT)
                {
                    return eMesOpera.FORM_3PT;
                }
                else if (mode == StartMode.FIXEDTRAYCAPACITY)
                {
                    // The capacity upload follows the process type, tested in the order AG, BG, DG.
                    if (station.Contains("AG"))
                    {
                        return eMesOpera.AG_3PT_BASE;
                    }
                    else if (station.Contains("BG"))
                    {
                        return eMesOpera.CAPAC4;
                    }
                    else if (station.Contains("DG"))
                    {
                        return eMesOpera.DG_3PT_BASE;
                    }
                }
                else if (mode == StartMode.CAPACITY)
                {
                    // The capacity upload follows the configured MES operation.
                    if (mesOpera == "CAPAC3")
                    {
                        // Unlike the other branches, this compares mesOpera exactly and
                        // case-sensitively and ignores procCode, so "capac3" or "CAPAC3 " throws.
                        return eMesOpera.CAPAC3;
                    }
                    else if (mesOpera == "CAPAC4")
                    {
                        return eMesOpera.CAPAC4;
                    }
                    else if (mesOpera == "CAPAC5")
                    {
                        return eMesOpera.CAPAC5;
                    }
                }
                else if (mode == StartMode.N2 || mode == StartMode.HighCapacity)
                {
                    return eMesOpera.N2;
                }
                else if (mode == StartMode.QH || mode == StartMode.QH_Form || mode == StartMode.QiHang_BMS || mode == StartMode.QiHang_HPPC)
                {
                    return eMesOpera.QH_FORM;
                }
                else if (mode == StartMode.L52 || mode == StartMode.ZhongXin || mode == StartMode.ZhongXin48_2k)
                {
                    return eMesOpera.L52_IC;
                }
                else if (mode == StartMode.FOR_LOCAL_6s || mode == StartMode.CHENG)
                {
                    // The first match wins, IC before AG.
                    if (station.Contains("IC"))
                    {
                        return eMesOpera.Shorting_IC;
                    }
                    else if (station.Contains("AG"))
                    {
                        return eMesOpera.Shorting_AG;
                    }
                    else if (station.Contains("BG"))
                    {
                        return eMesOpera.Shorting_BG;
                    }
                    else if (station.Contains("CG"))
                    {
                        return eMesOpera.Shorting_CG;
                    }
                    else if (station.Contains("DG"))
                    {
                        return eMesOpera.Shorting_DG;
                    }
                }
                else if (mode == StartMode.ZxFor2580_A || mode == StartMode.ZxFor2580_B)
                {
                    // Variant A picks the L52 operations and variant B the C2 ones.
                    bool bL52 = mode == StartMode.ZxFor2580_A;
                    // Only AG, BG, CG and DG are tested here, in that order; a station holding
                    // only "IC" throws.
                    if (station.Contains("AG"))
                    {
                        return bL52 ? eMesOpera.L52_AG : eMesOpera.C2_AG;
                    }
                    else if (station.Contains("BG"))
                    {
                        return bL52 ? eMesOpera.L52_BG : eMesOpera.C2_BG;
                    }
                    else if (station.Contains("CG"))
                    {
                        return bL52 ? eMesOpera.L52_CG : eMesOpera.C2_CG;
                    }
                    else if (station.Contains("DG"))
                    {
                        return bL52 ? eMesOpera.L52_DG : eMesOpera.C2_DG;
                    }
                }
                else if (mode == StartMode.QiHang_NG_BMS || mode == StartMode.QiHang_NG_HPPC || mode == StartMode.QiHang_NG_XueQieDian_BMS)
                {
                    // The station's list in the line config decides, as for a fixture's station.
                    if (config.ListAGProcessStation.Contains(station))
                    {
                        // This is list membership of the whole station text, not a substring test,
                        // and a station in both lists gets QH_AG.
                        return eMesOpera.QH_AG;
                    }
                    else if (config.ListDGProcessStation.Contains(station))
                    {
                        return eMesOpera.QH_DG;
                    }
                    // This throw is not logged, unlike the one at the end, and its message names
                    // the station.
                    throw new System.Exception(string.Format(Common.Resource.Resource1.ExportN2ErrorConfiguringStationType, station));
                }
                else if (mode == StartMode.HTORDER || mode == StartMode.CC1 || mode == StartMode.CC2)
                {
                    return eMesOpera.SOC;
                }
                else if (Common.SystemSet.IsForm(mode))
                {
                    // IsForm is checked last, so a form mode already named by an earlier branch
                    // keeps that branch's result.
                    return eMesOpera.FORM;
                }
                // The message names the station text, not the mode; it is logged before it is
                // thrown.
                string msg = string.Format("未实现mes系统工位[{0}]的参数列表", station);
                Common.LogFile.LogErr(msg);
                throw new System.Exception(msg);
            }
        }
    }
}
