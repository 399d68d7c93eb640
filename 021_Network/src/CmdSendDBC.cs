using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BTSCS;
using Common;
using DBC.Net;

namespace Network
{
    using DBC = Common.DBC;

    /// <summary>
    /// The right-menu sends of binary BMS data (CAN, RS485 and SMBus frames) to the units of the
    /// selected channels, and their stops. Each unit gets one ProtocSendDBC per pack of at most
    /// fifteen items (the packs the 012 encoders cut); ListCmd holds them in sending order.
    /// </summary>
    public class CmdSendDBC
    {
        /// <summary>
        /// What a stop ends. It goes out as the send type of an empty package, numbered after the
        /// package kinds of DBC.Type.
        /// </summary>
        public enum StopType
        {
            /// <summary>Every BMS send of the channel (the guides' stop).</summary>
            DbcCmd = 8,
            Can = 9,
            Rs485 = 10,
            Smbus = 11,
        }

        /// <summary>
        /// The extended command of a send (and of a stop); the reply is 0x80E9.
        /// </summary>
        public const ushort CmdSend = 0xE9;

        /// <summary>
        /// The yearly table on the server's database that keeps what was sent, per channel, for
        /// BinDataHistory (rightsendbindata_YYYY).
        /// </summary>
        public const string HistoryTablePrefix = "rightsendbindata_";

        private readonly List<PacketProto> _listCmd = new List<PacketProto>();
        public List<PacketProto> ListCmd
        {
            get { return _listCmd; }
        }

        /// <summary>
        /// Sends the packages of listdbc and the SMBus frames of smbus (null: none) to the units of
        /// listChl, and keeps the whole send per channel in the server's history table.
        /// </summary>
        public CmdSendDBC(List<Channel> listChl, List<DBC> listdbc, SMBUS smbus, string strSvrIP)
        {
            Dictionary<int, List<DBCItem>> dicCan = new Dictionary<int, List<DBCItem>>();
            Dictionary<int, List<DBCItem>> dicRs485 = new Dictionary<int, List<DBCItem>>();
            Dictionary<int, List<SmbusItem>> dicSmbus = new Dictionary<int, List<SmbusItem>>();
            uint nCanTotal = 0;
            uint nRs485Total = 0;
            uint nSmbusTotal = 0;
            uint nCanCount = 0;
            uint nRs485Count = 0;
            uint nCanID = 0;

            foreach (DBC dbc in listdbc ?? new List<DBC>())
            {
                if (IsRs485(dbc))
                {
                    nRs485Count++;
                    DBCEncode.EncodeRs485BinSend(dbc, dicRs485, (int)nRs485Count, ref nRs485Total);
                }
                else
                {
                    nCanCount++;
                    nCanID = dbc.CanID;
                    if (dbc.sendType == DBC.Type.CanTxRate)
                    {
                        // The raw-data layer: every signal of the package, as its own send.
                        DBCEncode.SendDBCEncode(dbc, dicCan, (int)nCanCount, ref nCanTotal);
                    }
                    else
                    {
                        // Frames sent as they are (canBin, CanRs232Send ...).
                        DBCEncode.EncodeGeneralSend(dbc, dicCan, (int)nCanCount, ref nCanTotal);
                    }
                }
            }
            if (smbus != null)
            {
                SmbusEncode.Encode(smbus, dicSmbus, ref nSmbusTotal);
            }

            uint sendType = (uint)(nCanCount == 0 && nRs485Count > 0 ? DBC.Type.rs485 : DBC.Type.can);
            int nPacks = Math.Max(1, Math.Max(PackCount(dicCan), Math.Max(PackCount(dicRs485), PackCount(dicSmbus))));

            foreach (List<Channel> unitChls in GroupByUnit(listChl))
            {
                Channel chl = unitChls[0];
                for (int i = 0; i < nPacks; i++)
                {
                    ProtocSendDBC.Builder bu = NewBuilder(chl, sendType);
                    bu.CanID = nCanID;
                    bu.CanDbcCount = nCanCount;
                    bu.Rs485DbcCount = nRs485Count;
                    bu.AddRangeDBCData(Pack(dicCan, i));
                    bu.AddRangeRs485BinData(Pack(dicRs485, i));
                    bu.AddRangeSmbusBin(Pack(dicSmbus, i));
                    _listCmd.Add(new PacketProto(CmdSend, bu.Build()));
                }
            }

            SaveHistory(listChl, strSvrIP, sendType, dicCan, dicRs485, dicSmbus, nCanCount, nRs485Count, nCanID);
        }

        /// <summary>
        /// Stops a kind of send on the units of listChl: one empty package each, its send type the
        /// stop.
        /// </summary>
        public CmdSendDBC(List<Channel> listChl, StopType type)
        {
            foreach (List<Channel> unitChls in GroupByUnit(listChl))
            {
                ProtocSendDBC.Builder bu = NewBuilder(unitChls[0], (uint)type);
                _listCmd.Add(new PacketProto(CmdSend, bu.Build()));
            }
        }

        private static bool IsRs485(DBC dbc)
        {
            return dbc.sendType == DBC.Type.rs485
                || dbc.sendType == DBC.Type.rs485Bin
                || dbc.sendType == DBC.Type.Rs485BinSend
                || dbc.sendType == DBC.Type.Rs485BinRecv;
        }

        private static ProtocSendDBC.Builder NewBuilder(Channel chl, uint sendType)
        {
            ProtocSendDBC.Builder bu = ProtocSendDBC.CreateBuilder();
            bu.DevType = (int)chl.DevType;
            bu.DevID = chl.DevID;
            bu.UnitID = chl.UnitID;
            bu.SnedType = sendType;
            return bu;
        }

        /// <summary>
        /// The channels split by unit, in the order their units first appear.
        /// </summary>
        private static List<List<Channel>> GroupByUnit(List<Channel> listChl)
        {
            return listChl
                .GroupBy(c => new { c.DevType, c.DevID, c.UnitID })
                .Select(g => g.ToList())
                .ToList();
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

        /// <summary>
        /// Keeps the whole send (all packs in one package, as DBCDecode.DecodeBinData reads it
        /// back) for each channel in this year's history table on the server.
        /// </summary>
        private static void SaveHistory(List<Channel> listChl, string strSvrIP, uint sendType,
            Dictionary<int, List<DBCItem>> dicCan, Dictionary<int, List<DBCItem>> dicRs485,
            Dictionary<int, List<SmbusItem>> dicSmbus, uint nCanCount, uint nRs485Count, uint nCanID)
        {
            if (string.IsNullOrEmpty(strSvrIP) || listChl.Count == 0)
            {
                return;
            }
            try
            {
                DateTime now = DateTime.Now;
                string strTable = HistoryTablePrefix + now.Year;
                SaveProto.CreateProtoTable(strSvrIP, strTable);
                foreach (Channel chl in listChl)
                {
                    ProtocSendDBC.Builder bu = NewBuilder(chl, sendType);
                    bu.CanID = nCanID;
                    bu.CanDbcCount = nCanCount;
                    bu.Rs485DbcCount = nRs485Count;
                    bu.AddRangeDBCData(dicCan.OrderBy(p => p.Key).SelectMany(p => p.Value));
                    bu.AddRangeRs485BinData(dicRs485.OrderBy(p => p.Key).SelectMany(p => p.Value));
                    bu.AddRangeSmbusBin(dicSmbus.OrderBy(p => p.Key).SelectMany(p => p.Value));
                    MemoryStream ms = new MemoryStream();
                    bu.Build().WriteTo(ms);
                    SaveProto.SaveProtoTableSingle(strSvrIP, strTable,
                        ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID), chl.UnitID, chl.ChlID,
                        now, (byte)sendType, ms.ToArray().ToList());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
