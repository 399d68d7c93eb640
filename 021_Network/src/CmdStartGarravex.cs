using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using GARRAVEX.Net;

namespace Network
{
    using GARRAVEX = Common.GARRAVEX;

    /// <summary>
    /// The DBC (CAN and RS485 packages, custom variable groups) and SMBus settings of a start:
    /// what the start commands send in their GARRAVEX and SMBUS stages (ListGARRAVEXCmd,
    /// ListSmbusCmd), each as ProtocSetGARRAVEX packets of at most fifteen items under the command
    /// 0xE6 (reply 0x80E6). GARRAVEXDecode.Decode reads the same message back.
    /// </summary>
    public static class CmdStartGarravex
    {
        public const ushort CmdSetGarravex = 0xE6;

        /// <summary>
        /// Fills the command's GARRAVEX and SMBUS stages from the step file; a step without DBC or
        /// SMBus leaves them empty, and those stages are passed over.
        /// </summary>
        public static void SetSmbusAndGARRAVEX(this CmdStart76 cmd, Step step)
        {
            cmd.ListGARRAVEXCmd.Clear();
            cmd.ListSmbusCmd.Clear();
            if (step == null)
            {
                return;
            }

            Dictionary<int, List<GARRAVEXItem>> dicCan = new Dictionary<int, List<GARRAVEXItem>>();
            Dictionary<int, List<GARRAVEXItem>> dicRs485 = new Dictionary<int, List<GARRAVEXItem>>();
            Dictionary<int, List<GARRAVEXItem>> dicCusVar = new Dictionary<int, List<GARRAVEXItem>>();
            uint nCanTotal = 0;
            uint nRs485Total = 0;
            uint nCusVarTotal = 0;
            uint nCanCount = 0;
            uint nRs485Count = 0;
            foreach (GARRAVEX garravex in step.ListGarravex ?? new List<GARRAVEX>())
            {
                if (garravex.sendType == GARRAVEX.Type.rs485)
                {
                    nRs485Count++;
                    GARRAVEXEncode.Encode(garravex, dicRs485, (int)nRs485Count, ref nRs485Total);
                }
                else
                {
                    nCanCount++;
                    GARRAVEXEncode.Encode(garravex, dicCan, (int)nCanCount, ref nCanTotal);
                }
            }
            if (step.CusVarGroup != null && step.CusVarGroup.ListCusGroup != null && step.CusVarGroup.ListCusGroup.Count > 0)
            {
                GARRAVEXEncode.EncodeCustomVar(step.CusVarGroup, dicCusVar, ref nCusVarTotal);
            }

            int nPacks = new[] { PackCount(dicCan), PackCount(dicRs485), PackCount(dicCusVar) }.Max();
            for (int i = 0; i < nPacks; i++)
            {
                ProtocSetGARRAVEX.Builder bu = NewBuilder(cmd);
                bu.CanGarravexCount = nCanCount;
                bu.Rs485GarravexCount = nRs485Count;
                bu.AddRangeGARRAVEXData(Pack(dicCan, i));
                bu.AddRangeGARRAVEX485Data(Pack(dicRs485, i));
                bu.AddRangeCustomVarGroup(Pack(dicCusVar, i));
                cmd.ListGARRAVEXCmd.Add(new PacketProto(CmdSetGarravex, bu.Build()));
            }

            if (step.Smbus != null && step.Smbus.listChip != null && step.Smbus.listChip.Count > 0)
            {
                Dictionary<int, List<SmbusItem>> dicSmbus = new Dictionary<int, List<SmbusItem>>();
                uint nSmbusTotal = 0;
                SmbusEncode.Encode(step.Smbus, dicSmbus, ref nSmbusTotal);
                for (int i = 0; i < PackCount(dicSmbus); i++)
                {
                    ProtocSetGARRAVEX.Builder bu = NewBuilder(cmd);
                    bu.AddRangeSmbusData(Pack(dicSmbus, i));
                    if (!string.IsNullOrEmpty(step.Smbus.Path))
                    {
                        bu.SmbusPath = step.Smbus.Path;
                    }
                    cmd.ListSmbusCmd.Add(new PacketProto(CmdSetGarravex, bu.Build()));
                }
            }
        }

        private static ProtocSetGARRAVEX.Builder NewBuilder(CmdStart76 cmd)
        {
            ProtocSetGARRAVEX.Builder bu = ProtocSetGARRAVEX.CreateBuilder();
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
