/*
 * Collects, for one channel, the de-duplicated list of reading names the channel views display.
 * GetAuxDataList walks the aux channels, then the DBC signals, custom variables and SMBus bits,
 * and passes every candidate through AddName, which keeps only the first occurrence. AddAuxNames
 * turns one aux channel into its reading names and uses the start mode only for TH channels. The
 * order of the walks decides where a shared name lands, so moving a loop changes the order in
 * which the cells draw.
 */
using System.Collections.Generic;

namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// The names of the aux readings the channel views show for this channel, in the order the
        /// cells draw them and each once: the readings of every aux channel (V1, I1, T1, FT1, P1 ...,
        /// a Plus aux channel as its type text and type number), the DBC signals that are read,
        /// the custom variables and the SMBus bits. With bShowComment a DBC signal or SMBus bit
        /// that has a comment is named by it, as the large cell labels it. The views keep the names
        /// the user hides (ListHideLargeAuxParam, ListHideSmallAuxParam) in these words.
        /// </summary>
        public List<string> GetAuxDataList(SystemSet.StartMode startMode, bool bShowComment)
        {
            // Names are appended and never sorted, so the list follows ListAuxChl, then ListDbc,
            // CusVarGroup and Smbus.
            List<string> list = new List<string>();
            foreach (AuxChl aux in ListAuxChl)
            {
                AddAuxNames(list, aux, startMode);
            }
            foreach (DBC dbc in ListDbc)
            {
                foreach (DBCMessage message in dbc.messages)
                {
                    foreach (DBCSignal signal in message.vSignals)
                    {
                        // Only signals marked WRITE are left out; a signal with any other
                        // ReadWrite value is listed.
                        if (signal.ReadWrite == DBC.ReadWrite.WRITE)
                        {
                            continue;
                        }
                        string name = signal.strName;
                        // A null or empty comment falls back to strName. A comment that equals a
                        // name already in the list is dropped by AddName, so two signals that
                        // share a comment appear once.
                        if (bShowComment && !string.IsNullOrEmpty(signal.strComment))
                        {
                            name = signal.strComment;
                        }
                        AddName(list, name);
                    }
                }
            }
            // CusVarGroup and Smbus may be null, and then their part is skipped. ListAuxChl and
            // ListDbc are iterated without such a check.
            if (CusVarGroup != null)
            {
                foreach (CustomVar var in CusVarGroup.ListCusGroup)
                {
                    AddName(list, var.Name);
                }
            }
            if (Smbus != null)
            {
                foreach (Chip chip in Smbus.listChip)
                {
                    foreach (Register register in chip.listReg)
                    {
                        foreach (BitRegister bit in register.listBit)
                        {
                            // Only bits whose nFormat equals OUTPUT are left out.
                            if (bit.nFormat == (uint)SMBUS.NumType.OUTPUT)
                            {
                                continue;
                            }
                            string name = bit.Name;
                            if (bShowComment && !string.IsNullOrEmpty(bit.Comment))
                            {
                                name = bit.Comment;
                            }
                            AddName(list, name);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Skips null, empty and whitespace-only names, and any name already present. The
        /// comparison is ordinal and case-sensitive, so "t1" and "T1" are both kept. Each call
        /// scans the whole list.
        /// </summary>
        private static void AddName(List<string> list, string name)
        {
            if (!string.IsNullOrWhiteSpace(name) && !list.Contains(name))
            {
                list.Add(name);
            }
        }

        private static void AddAuxNames(List<string> list, AuxChl aux, SystemSet.StartMode startMode)
        {
            // Relies on the order of the ChlType.type enum. Every type at or after PRO3E112 yields
            // only its type text followed by TypeID and skips all the checks below.
            if (aux.ChlType >= Common.ChlType.type.PRO3E112)
            {
                AddName(list, string.Format("{0}{1}", Common.ChlType.Text(aux.ChlType), aux.TypeID));
                return;
            }
            // The set checks below are not exclusive. A type that is in both VoltAuxType and
            // TempAuxType, with AuxID 3, adds V3 and then T3.
            if (Common.ChlType.VoltAuxType.Contains(aux.ChlType))
            {
                AddName(list, string.Format("V{0}", aux.AuxID));
            }
            if (Common.ChlType.CurrAuxType.Contains(aux.ChlType))
            {
                AddName(list, string.Format("I{0}", aux.AuxID));
            }
            if (Common.ChlType.TempAuxType.Contains(aux.ChlType))
            {
                AddName(list, string.Format("T{0}", aux.AuxID));
            }
            if (Common.ChlType.AirPressureAuxType.Contains(aux.ChlType))
            {
                AddName(list, string.Format("P{0}", aux.AuxID));
            }
            // FT1 and FT2 do not depend on AuxID, so any number of such channels add them only
            // once.
            if (Common.ChlType.FixTempAuxType.Contains(aux.ChlType) || Common.ChlType.FireTemAuxType.Contains(aux.ChlType))
            {
                AddName(list, "FT1");
                AddName(list, "FT2");
            }
            if (Common.ChlType.PressureAuxType.Contains(aux.ChlType))
            {
                AddName(list, string.Format("FP{0}", aux.AuxID));
            }
            if (aux.ChlType == Common.ChlType.type.UNION_PIEF)
            {
                foreach (string name in new string[] { "T11", "T12", "T21", "T22", "TP1", "TP2" })
                {
                    AddName(list, name);
                }
            }
            if (aux.ChlType == Common.ChlType.type.TH)
            {
                string[] names;
                // Is10PPMLogistics is tested before IsM2, so a start mode that meets both gets TL
                // and TU.
                if (SystemSet.Is10PPMLogistics(startMode))
                {
                    names = new string[] { "TL", "TU" };
                }
                else if (SystemSet.IsM2(startMode))
                {
                    names = new string[] { "T1", "T2", "P" };
                }
                else
                {
                    names = new string[] { "TL1", "TR1", "TU1", "TD1", "TL2", "TR2", "TU2", "TD2", "P1", "P2" };
                }
                foreach (string name in names)
                {
                    AddName(list, name);
                }
            }
            if (aux.ChlType == Common.ChlType.type.TH_12TEMP)
            {
                // T1 to T12 can equal names from temperature aux channels, for example T3 from a
                // channel with AuxID 3. AddName keeps whichever came first.
                for (int i = 1; i <= 12; i++)
                {
                    AddName(list, string.Format("T{0}", i));
                }
                AddName(list, "P1");
                AddName(list, "P2");
            }
            if (aux.ChlType == Common.ChlType.type.PIEF_TL_CUSTOMERLIST)
            {
                for (int i = 0; i < aux.ListCustomDataType.Count; i++)
                {
                    // A zero entry ends the custom types. Entries after it are ignored even if
                    // they are non-zero.
                    if (aux.ListCustomDataType[i] == 0)
                    {
                        break;
                    }
                    // i + 1 passes the 1-based position of the entry, so the third entry is passed
                    // as 3.
                    AddName(list, DataFlag.Text((DataFlag.Custom)aux.ListCustomDataType[i], aux.AuxID, i + 1));
                }
            }
        }
    }
}
