// Stands in for the BtsServer service: the aux channels of the device (a lower machine of
// temperature points after the main units, when the device has one) and the map of them to the
// main channels, as the client's channel map sets it and the device information reports it; the
// channel map a device of the 8.3 protocol is given.
using System.Collections.Generic;
using BTSPLUS;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// Temperature points of the aux lower machine (numbered after the main units, one aux
        /// channel); 0: the device has none.
        /// </summary>
        public int AuxTempCount;

        /// <summary>
        /// Whether the main lower machines speak English (else Chinese).
        /// </summary>
        public bool EnglishXwj;

        /// <summary>
        /// The aux channels mapped to each main channel, by the main channel.
        /// </summary>
        public Dictionary<uint, TAuxChlMap> AuxMaps = new Dictionary<uint, TAuxChlMap>();

        /// <summary>
        /// The aux lower machine's number and its one channel's real ID, counted as the client
        /// counts lower machines' channels ((XwjNo - 1) * 8 + 1).
        /// </summary>
        public uint AuxXwjNo
        {
            get { return (uint)Units + 1; }
        }

        private uint AuxRealChlID
        {
            get { return (AuxXwjNo - 1) * ChannelsPerUnit + 1; }
        }

        /// <summary>
        /// Maps the aux channels to the main channels: a total map takes the place of every map
        /// held, another adds to it. An entry of a main unit's data (MAIN) names the main channel
        /// itself and is no aux channel. False (nothing changed): a main channel not on the
        /// device, or an aux channel the device does not have.
        /// </summary>
        public bool SetAuxMap(TPacketSetAuxMap map)
        {
            Dictionary<uint, TAuxChlMap> maps = new Dictionary<uint, TAuxChlMap>();
            foreach (TAuxChlMap one in map.AuxMapSetList)
            {
                if (FindChannel(one.MainChlID) == null)
                {
                    return false;
                }
                TAuxChlMap.Builder kept = TAuxChlMap.CreateBuilder().SetMainChlID(one.MainChlID);
                foreach (TAuxChl aux in one.AuxChlList)
                {
                    if (aux.DataType == TDataType.MAIN)
                    {
                        continue;
                    }
                    if (aux.AuxChlID != AuxRealChlID || aux.DataType != TDataType.AUXTEMP
                        || aux.TypeID < 1 || aux.TypeID > AuxTempCount)
                    {
                        return false;
                    }
                    kept.AddAuxChl(aux);
                }
                if (kept.AuxChlCount > 0)
                {
                    maps[one.MainChlID] = kept.Build();
                }
            }
            if (map.IsTotalMap == 1)
            {
                AuxMaps.Clear();
            }
            foreach (KeyValuePair<uint, TAuxChlMap> one in maps)
            {
                AuxMaps[one.Key] = one.Value;
            }
            return true;
        }

        /// <summary>
        /// Adds the aux lower machine and the aux map to the device information.
        /// </summary>
        private void AddAuxInfo(DevInfo.Builder info)
        {
            if (AuxTempCount > 0)
            {
                TProtoXwjInfo.Builder x = TProtoXwjInfo.CreateBuilder();
                x.XwjNo = AuxXwjNo;
                x.XwjChannel = 1;
                x.AddDataType(TAuxData.CreateBuilder().SetDataType(TDataType.AUXTEMP).SetTypeCount((uint)AuxTempCount).Build());
                x.SoftVersion = Google.ProtocolBuffers.ByteString.CopyFromUtf8(XwjSoftVersion);
                info.AddXwjInfo(x.Build());
            }
            foreach (TAuxChlMap one in AuxMaps.Values)
            {
                info.AddAuxChlMap(one);
            }
        }

        /// <summary>
        /// The channel map of a device of the 8.3 protocol as the client last set it (unit, main
        /// channel, aux channel (0: the main channel itself), real channel); null: each channel on
        /// unit 0 by its own number, as the device starts.
        /// </summary>
        public List<BTSCS.PacketSetChlMapDb.ChlMap> ChlMap83;

        /// <summary>
        /// Sets the 8.3 channel map: every real channel a main entry names takes that entry's
        /// channel number, so its real-time data go out under it.
        /// </summary>
        public void SetChlMap83(List<BTSCS.PacketSetChlMapDb.ChlMap> map)
        {
            ChlMap83 = map;
            foreach (BTSCS.PacketSetChlMapDb.ChlMap one in map)
            {
                SimChannel c = Channels.Find(x => x.RealChlID == one.RealChlID);
                if (c != null && one.AuxChlIDMap == 0)
                {
                    c.ChlID = one.ChlIDMap;
                }
            }
        }

        /// <summary>
        /// The combined devices built on this device's channels: their channel maps, by the
        /// combined device's number.
        /// </summary>
        public Dictionary<ushort, List<BTSCS.CombMap>> CombMaps = new Dictionary<ushort, List<BTSCS.CombMap>>();
    }
}
