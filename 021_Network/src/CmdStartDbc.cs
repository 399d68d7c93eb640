using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using DBC.Net;

namespace Network
{
    using DBC = Common.DBC;

    /// <summary>
    /// The DBC (CAN and RS485 packages, custom variable groups) and SMBus settings of a start:
    /// what the start commands send in their DBC and SMBUS stages (ListDBCCmd,
    /// ListSmbusCmd), each as ProtocSetDBC packets of at most fifteen items under the command
    /// 0xE6 (reply 0x80E6). DBCDecode.Decode reads the same message back.
    /// </summary>
    public static class CmdStartDbc
    {
        public const ushort CmdSetDbc = 0xE6;

        /// <summary>
        /// Fills the command's DBC and SMBUS stages from the step file; a step without DBC or
        /// SMBus leaves them empty, and those stages are passed over.
        /// </summary>
        public static void SetSmbusAndDBC(this CmdStart76 cmd, Step step)
        {
            cmd.ListDBCCmd.Clear();
            cmd.ListSmbusCmd.Clear();
            if (step == null)
            {
                return;
            }

            Dictionary<int, List<DBCItem>> dicCan = new Dictionary<int, List<DBCItem>>();
            Dictionary<int, List<DBCItem>> dicRs485 = new Dictionary<int, List<DBCItem>>();
            Dictionary<int, List<DBCItem>> dicCusVar = new Dictionary<int, List<DBCItem>>();
            uint nCanTotal = 0;
            uint nRs485Total = 0;
            uint nCusVarTotal = 0;
            uint nCanCount = 0;
            uint nRs485Count = 0;
            foreach (DBC dbc in step.ListDbc ?? new List<DBC>())
            {
                if (dbc.sendType == DBC.Type.rs485)
                {
                    nRs485Count++;
                    DBCEncode.Encode(dbc, dicRs485, (int)nRs485Count, ref nRs485Total);
                }
                else
                {
                    nCanCount++;
                    DBCEncode.Encode(dbc, dicCan, (int)nCanCount, ref nCanTotal);
                }
            }
            if (step.CusVarGroup != null && step.CusVarGroup.ListCusGroup != null && step.CusVarGroup.ListCusGroup.Count > 0)
            {
                DBCEncode.EncodeCustomVar(step.CusVarGroup, dicCusVar, ref nCusVarTotal);
            }

            int nPacks = new[] { PackCount(dicCan), PackCount(dicRs485), PackCount(dicCusVar) }.Max();
            for (int i = 0; i < nPacks; i++)
            {
                ProtocSetDBC.Builder bu = NewBuilder(cmd);
                bu.CanDbcCount = nCanCount;
                bu.Rs485DbcCount = nRs485Count;
                bu.AddRangeDBCData(Pack(dicCan, i));
                bu.AddRangeDBC485Data(Pack(dicRs485, i));
                bu.AddRangeCustomVarGroup(Pack(dicCusVar, i));
                cmd.ListDBCCmd.Add(new PacketProto(CmdSetDbc, bu.Build()));
            }

            if (step.Smbus != null && step.Smbus.listChip != null && step.Smbus.listChip.Count > 0)
            {
                Dictionary<int, List<SmbusItem>> dicSmbus = new Dictionary<int, List<SmbusItem>>();
                uint nSmbusTotal = 0;
                SmbusEncode.Encode(step.Smbus, dicSmbus, ref nSmbusTotal);
                for (int i = 0; i < PackCount(dicSmbus); i++)
                {
                    ProtocSetDBC.Builder bu = NewBuilder(cmd);
                    bu.AddRangeSmbusData(Pack(dicSmbus, i));
                    if (!string.IsNullOrEmpty(step.Smbus.Path))
                    {
                        bu.SmbusPath = step.Smbus.Path;
                    }
                    cmd.ListSmbusCmd.Add(new PacketProto(CmdSetDbc, bu.Build()));
                }
            }
        }

        private static ProtocSetDBC.Builder NewBuilder(CmdStart76 cmd)
        {
            ProtocSetDBC.Builder bu = ProtocSetDBC.CreateBuilder();
            bu.DevType = cmd.DevType;
            bu.DevID = cmd.DevID;
            bu.UnitID = cmd.UnitID;
            return bu;
        }

        private static int PackCount<T>(Dictionary<int, List<T>> dic)
        {
            return dic.Count == 0 ? 0 : dic.Keys.Max() + 1;
        }

        private static List<T> Pack<T>(Dictionary<int, List<T>> dic, int nIndex)
        {
            List<T> list;
            return dic.TryGetValue(nIndex, out list) ? list : new List<T>();
        }
    }
}
