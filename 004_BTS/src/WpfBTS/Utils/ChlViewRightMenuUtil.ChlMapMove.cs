/*
 * Handles two kinds of right-click menu actions: editing channel maps and moving a channel to
 * another channel. The three map methods follow one pattern. They look up the device, build the
 * source nodes that can be mapped, and hand them to the view model. They then register the current
 * mappings with the window, show it modally, and send a new mapping only when the dialog returns
 * true. The view model, the window and the send step share the same listMap node objects, so
 * choices made in the dialog are read back from those nodes. The move methods pick the source and
 * target, check that their aux channels match, then send the move and write an action log entry.
 */
using Common;
using Google.ProtocolBuffers;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WpfBTS.View;
using WpfBTS.ViewModel;
using WpfControl.Global;
using WpfControl.Utils;

namespace WpfBTS.Utils
{
    internal partial class ChlViewRightMenuUtil
    {
        /// <summary>
        /// Builds map nodes from the device's DeviceInfo83 block. If the device, its plus info or
        /// that block is missing, it logs an error and returns without opening the window. The
        /// existing mappings go both to the window and to listDelMap, so the single send at the end
        /// carries the old mappings and the new ones together.
        /// </summary>
        public static void OnChlMap83(WinResetChlMap wnd, WinResetChlMapViewModel vm, SysConfigParam sysConfig, global::Network.Client client)
        {
            Device dev = client.LookForDev(vm.DevType, vm.DevID);
            if(dev==null)
            {
                LogFile.LogErr(string.Format("映射时设备不存在:{0}-{1}", vm.DevType, vm.DevID));
                return;
            }
            // The as cast turns a DevInfoPlus of another type into null, which takes the error
            // branch below instead of throwing.
            BTSPLUS.TRespGetDeviceInfo devInfoPlus = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
            if (devInfoPlus == null)
            {
                LogFile.LogErr(string.Format("映射时无设备信息:{0}-{1}", vm.DevType, vm.DevID));
                return;
            }
            if(!devInfoPlus.HasDeviceInfo83)
            {
                LogFile.LogErr(string.Format("映射时设备信息为空:{0}-{1}", vm.DevType, vm.DevID));
                return;
            }
            List<MapNodeChl> listMap = new List<MapNodeChl>();
            foreach(BTSPLUS.TProtoXwjInfo83 xwjInfo in devInfoPlus.DeviceInfo83.XwjInfoList)
            {
                // A non-positive XwjNo would make (XwjNo - 1) * 8 negative in the ID formula
                // below, so such entries are dropped.
                if(xwjInfo.XwjNo<=0)
                {
                    continue;
                }
                // Tuner and Gseg entries never become map nodes here.
                if(xwjInfo.ChlType==(uint)ChlType.type.Tuner||xwjInfo.ChlType==(uint)ChlType.type.Gseg)
                {
                    continue;
                }
                // XwjChannel is read as an 8-bit mask, and each set bit gives one node. Example:
                // XwjNo 2 with XwjChannel 0x05 has bits 0 and 2 set, giving chlIDs 8 and 10.
                for (int i = 0; i < 8; i++)
                {
                    if ((xwjInfo.XwjChannel & (1 << i)) != 0)
                    {
                        uint chlID = (uint)((xwjInfo.XwjNo - 1) * 8 + i);
                        MapNodeChl node = new MapNodeChl((ChlType.type)xwjInfo.ChlType, chlID) { DevTypee = vm.DevType };
                        listMap.Add(node);
                    }
                }
            }
            // The same listMap instance is passed to every AddExitMap call below, so the view
            // model and the window work on the same node objects.
            vm.InitListMap(listMap);

            // txtChlMap only collects a text form of the current mapping for the hit log after the
            // dialog closes.
            string txtChlMap = string.Empty;
            List<BTSCS.PacketDelChlMap.ChlMap> listDelMap = new List<BTSCS.PacketDelChlMap.ChlMap>();
            List<Channel> listChl = client.LookForChls(dev.DevType, dev.DevID);
            foreach(Channel chl in listChl)
            {
                // A channel may take part in a map only if its work type allows mapping and it is
                // neither the main channel of a parallel group nor a member of one.
                bool isChlCanBeMapMenber = true;
                if(!WorkType.AllowMap(chl.WorkTypee))
                {
                    isChlCanBeMapMenber = false;
                }
                else if(chl.ParallChls.Count>0||chl.ParallMainChl!=null)
                {
                    isChlCanBeMapMenber = false;
                }
                // The main channel is registered with aux ID 0, and each of its aux channels
                // follows with its own AuxID.
                wnd.AddExitMap(listMap, (uint)chl.UnitID, (uint)chl.ChlID, 0, (uint)chl.RealChlID, isChlCanBeMapMenber);

                // Each existing mapping is also queued in listDelMap, with the IDs narrowed to
                // byte.
                BTSCS.PacketDelChlMap.ChlMap map = new BTSCS.PacketDelChlMap.ChlMap();
                map.UnitIDMap = chl.UnitID;
                map.ChlIDMap = (byte)chl.ChlID;
                map.AuxChlIDMap = 0;
                map.RealChlID = (byte)chl.RealChlID;
                txtChlMap += string.Format("{0}-{1}-{2}-{3} ", map.UnitIDMap, map.ChlIDMap, map.AuxChlIDMap, map.RealChlID);
                listDelMap.Add(map);
                foreach (var auxChl in chl.ListAuxChl)
                {
                    wnd.AddExitMap(listMap, (uint)chl.UnitID, (uint)chl.ChlID, (uint)auxChl.AuxID, (uint)auxChl.RealChlID, isChlCanBeMapMenber);
                    BTSCS.PacketDelChlMap.ChlMap delMap = new BTSCS.PacketDelChlMap.ChlMap();
                    delMap.UnitIDMap = chl.UnitID;
                    delMap.ChlIDMap = (byte)chl.ChlID;
                    delMap.AuxChlIDMap = (byte)auxChl.AuxID;
                    delMap.RealChlID = (byte)auxChl.RealChlID;
                    txtChlMap += string.Format("{0}-{1}-{2}-{3} ", delMap.UnitIDMap, delMap.ChlIDMap, delMap.AuxChlIDMap, delMap.RealChlID);
                    listDelMap.Add(delMap);
                }
            }

            // Nothing is sent unless the dialog returns true; a cancelled or closed window leaves
            // the device unchanged.
            if (wnd.ShowDialog() == true)
            {
                string txtChlMapNew = string.Empty;
                string realMapTxt = string.Empty;
                List<BTSCS.PacketSetChlMapDb.ChlMap> listNewMap = new List<BTSCS.PacketSetChlMapDb.ChlMap>();
                foreach (var chl in listMap)
                {
                    // Only nodes that the dialog left with IsMaped set produce new map entries.
                    if(!chl.IsMaped)
                    {
                        continue;
                    }
                    // txtChlMapNew also carries device type, device ID and channel type for the
                    // action log. realMapTxt uses the same unit-channel-aux-real order as
                    // txtChlMap, so the two lines of the hit log can be compared.
                    txtChlMapNew += string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6} ", (int)dev.DevType, dev.DevID, chl.MapChannel.MapUnitID, chl.MapChannel.MapChlID, chl.RealChlID, chl.MapChannel.MapAuxChlID, (int)chl.ChannelType);
                    realMapTxt += string.Format("{0}-{1}-{2}-{3} ", chl.MapChannel.MapUnitID, chl.MapChannel.MapChlID, chl.MapChannel.MapAuxChlID, chl.RealChlID);
                    BTSCS.PacketSetChlMapDb.ChlMap newMap = new BTSCS.PacketSetChlMapDb.ChlMap();
                    newMap.UnitIDMap = (byte)chl.MapChannel.MapUnitID;
                    newMap.ChlIDMap = (byte)chl.MapChannel.MapChlID;
                    newMap.AuxChlIDMap = (byte)chl.MapChannel.MapAuxChlID;
                    newMap.RealChlID = (byte)chl.RealChlID;
                    listNewMap.Add(newMap);
                }
                LogFile.LogHit(string.Format("映射{0}-{1}-{2} 单元-通道-辅助通道-真实通道\n原有映射{3}\n新映射{4}", vm.SvrIP,dev.DevType, dev.DevID, txtChlMap, realMapTxt));
                // The delete list and the new list travel in one call, so the whole current
                // mapping is sent together with its replacement.
                client.SendSetChlMapDb(dev.DevType, dev.DevID, listDelMap, listNewMap);
                LogAction.WriteLine(LogAction.LogType.setChlMap, client.UserInfo.UserStr,  " ",  listChl,txtChlMapNew, true);
            }               
        }
        /// <summary>
        /// Builds map nodes from the device's DeviceInfo block, one node per channel and data type,
        /// and sends the result as a TPacketSetAuxMap. The direct cast below throws if DevInfoPlus
        /// holds another type.
        /// </summary>
        public static void OnChlMapPlus(SysConfigParam sysConfig, global::Network.Client client, WinResetChlMap wnd, WinResetChlMapViewModel vm)
        {
            Device dev = client.LookForDev(vm.DevType, vm.DevID);
            if (dev == null)
            {
                LogFile.LogErr(string.Format("OnChlMapPlus dev == null"));
                return;
            }
            if (dev.DevInfoPlus == null)
            {
                LogFile.LogErr(string.Format("OnChlMapPlus dev.DevInfoPlus == null"));
                return;
            }
            BTSPLUS.TRespGetDeviceInfo devInfo = (BTSPLUS.TRespGetDeviceInfo)dev.DevInfoPlus;
            // Indexes the channels flagged isMaped by RealChlID. If two share a RealChlID, the
            // last one wins. Video entries below only produce nodes for IDs found here.
            Dictionary<int, Channel> dicRealChl = new Dictionary<int, Channel>();
            List<Channel> listChl = client.LookForChls(vm.DevType, vm.DevID);
            foreach(Channel ch in listChl)
            {
                if(ch.isMaped)
                {
                    dicRealChl[ch.RealChlID] = ch;
                }
            }

            List<MapNodeChl> listMap = new List<MapNodeChl>();
            foreach(BTSPLUS.TProtoXwjInfo xwjInfo in devInfo.DeviceInfo.XwjInfoList)
            {
                if(xwjInfo.DataTypeCount<=0)
                {
                    continue;
                }
                // The first data type of an entry decides its branch. Here XwjChannel is used as a
                // count, not as a bit mask as in OnChlMap83. Example: XwjNo 3 with XwjChannel 4
                // yields chlIDs 16 to 19.
                if(xwjInfo.DataTypeList[0].DataType==BTSPLUS.TDataType.Video)
                {
                    for (int i=0;i<xwjInfo.XwjChannel;i++)
                    {
                        long chlID = (xwjInfo.XwjNo - 1) * 8 + i;
                        if (dicRealChl.ContainsKey((int)chlID))
                        {
                            // Video nodes get channel type 101 and type ID 0.
                            MapNodeChl node = new MapNodeChl((ChlType.type)101, (uint)chlID, 0) { DevTypee = vm.DevType };
                            listMap.Add(node);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < xwjInfo.XwjChannel; i++)
                    {
                        long chlID = (xwjInfo.XwjNo - 1) * 8 + i;
                        foreach(BTSPLUS.TAuxData auxData in xwjInfo.DataTypeList)
                        {
                            // The node channel type is the data type plus 100, and the send step
                            // subtracts 100 again. Each channel gets one node per data type and
                            // per type ID from 1 to TypeCount. Example: XwjChannel 2 with a single
                            // data type of TypeCount 3 gives 6 nodes.
                            ChlType.type t = (ChlType.type)((int)auxData.DataType + 100);
                            for(int typeID=1;typeID<=auxData.TypeCount;typeID++)
                            {
                                MapNodeChl node = new MapNodeChl(t, (uint)chlID, typeID) { DevTypee = vm.DevType };
                                listMap.Add(node);
                            }
                        }                      
                    }
                }
            }
            vm.InitListMap(listMap);


            // Highest display unit ID among the device's channels; it stays 0 when the device has
            // no channels.
            uint MaxUnitID = 0;
            foreach(Channel chl in listChl)
            {
                if(chl.UnitIDDisplay>MaxUnitID)
                {
                    MaxUnitID = (uint)chl.UnitIDDisplay;
                }               
            }
            // Distinct display unit IDs, kept in order of first appearance.
            List<int> mainUnitIDs = new List<int>();
            foreach (Channel chl in listChl)
            {
                if (!mainUnitIDs.Contains(chl.UnitIDDisplay))
                {
                    mainUnitIDs.Add(chl.UnitIDDisplay);
                }
            }
            // The Client9 path calls this with 8, 8, 4 instead of 8, 4, 4.
            wnd.InitMainMap(MaxUnitID, 8, 4, 4, mainUnitIDs);
            foreach(Channel chl in listChl)
            {
                // Only channels not flagged isMaped are registered as existing maps, which is the
                // opposite set from the one indexed in dicRealChl. Only video channels outside
                // parallel groups may be members.
                if(!chl.isMaped)
                {
                    bool isChlCanBeMapMenber = chl.WorkTypee == WorkType.type.Video;
                    if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                    {
                        isChlCanBeMapMenber = false;
                    }
                    wnd.AddExitMap(listMap, (uint)chl.UnitIDDisplay, (uint)chl.ChlIDDisplay, 0, (uint)chl.RealChlID, isChlCanBeMapMenber);
                    foreach (var auxChl in chl.ListAuxChl)
                    {
                        // Aux channels with a ChlType value of 1100 or more are not registered.
                        if((int)auxChl.ChlType>=1100)
                        {
                            continue;
                        }
                        wnd.AddExitMap(listMap, (uint)chl.UnitIDDisplay, (uint)chl.ChlIDDisplay, (uint)auxChl.AuxID, (uint)auxChl.RealChlID,
                            auxChl.ChlType,auxChl.TypeID, isChlCanBeMapMenber);
                    }
                }
                
            }
            // On confirm, every chosen link is grouped by the target's "unit-channel" key. Each
            // target main channel then yields one TAuxChlMap holding all the aux channels linked
            // to it.
            if (wnd.ShowDialog() == true)
            {
                BTSPLUS.TPacketSetAuxMap.Builder builderMap = BTSPLUS.TPacketSetAuxMap.CreateBuilder();
                builderMap.IsTotalMap = 1;
                Dictionary<string,List<Tuple<MapNodeChl, MapChlPanelBase>>> fmMap = new Dictionary<string, List<Tuple<MapNodeChl, MapChlPanelBase>>>();
                foreach(MapNodeChl node in listMap)
                {
                    foreach(MapChlPanelBase mapChl in node.ListMapChl)
                    {
                        string key = $"{mapChl.MapUnitID}-{mapChl.MapChlID}";
                        if(!fmMap.ContainsKey(key))
                        {
                            fmMap[key] = new List<Tuple<MapNodeChl, MapChlPanelBase>>();
                        }
                        fmMap[key].Add(new Tuple<MapNodeChl, MapChlPanelBase>(node, mapChl));
                    }
                }
                foreach(var kv in fmMap)
                {
                    BTSPLUS.TAuxChlMap.Builder auxChlMap = BTSPLUS.TAuxChlMap.CreateBuilder();
                    foreach (Tuple<MapNodeChl, MapChlPanelBase> nodeAux in kv.Value)
                    {
                        // Within a group every tuple shares the key, so each iteration writes the
                        // same MainChlID. Example: MapUnitID 2 with MapChlID 3 gives (2 - 1) * 8 +
                        // 3 = 11. The aux ID is RealChlID + 1, so RealChlID 10 is sent as 11.
                        auxChlMap.MainChlID = (uint)(nodeAux.Item2.MapUnitID - 1) * 8 + nodeAux.Item2.MapChlID;
                        auxChlMap.AuxChlList.Add(BTSPLUS.TAuxChl.CreateBuilder()
                            .SetAuxChlID(nodeAux.Item1.RealChlID+1)
                            .SetDataType((BTSPLUS.TDataType)(nodeAux.Item1.ChannelType - 100))
                            .SetTypeID((uint)nodeAux.Item1.TypeID).Build());

                    }
                    builderMap.AddAuxMapSet(auxChlMap.Build());
                }
                // A new GUID is generated for each packet sent.
                builderMap.Guid = ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
                client.SendSetMapPlus(dev.DevType, dev.DevID, builderMap.Build());
            }
        }


        /// <summary>
        /// Used with Client9. It first rebuilds each main channel's AuxChlMap9s from the device's
        /// reported aux channels. It then offers aux channels as nodes and, on confirm, sends aux
        /// map lists grouped by each ZwjItem's Nuid.
        /// </summary>
        private static void OnChlMap9s(Client9 client, WinResetChlMap wnd, WinResetChlMapViewModel vm)
        {
            Device dev = client.LookForDev(vm.DevType, vm.DevID);
            List<Channel> mainChannels = client.LookForChls(vm.DevType,vm.DevID);
            foreach (var mainChl in mainChannels)
            {
                // Keeps only the aux channels under the main channel's ZwjNuid whose AuxMapChlID
                // equals the main channel's ChlID.
                List<Channel> auxChannel= client.LookForAuxChls(mainChl.ZwjNuid).Where(f => f.AuxMapChlID == mainChl.ChlID).ToList();
                // The list is cleared before refilling so that reopening the dialog does not add
                // duplicate entries.
                mainChl.AuxChlMap9s.Clear();
                if(auxChannel.Count>0)
                {
                    foreach(Channel auxChl in auxChannel)
                    {
                        AuxChlMap auxMap = new AuxChlMap();
                        auxMap.BtunitID_Main = auxChl.AuxMapUnitID;
                        auxMap.BtPhyChlID_Main = auxChl.AuxMapChlID;
                        auxMap.BtAuxChlIndex_Main = auxChl.AuxIndex;
                        auxMap.MidNuid_Aux = auxChl.ZwjNuid;
                        auxMap.UnitID_Aux = auxChl.UnitID;
                        auxMap.BtPhyChlID_Aux = (byte)auxChl.RealChlID;
                        auxMap.MidNuid_Main = auxChl.ZwjNuid;
                        mainChl.AuxChlMap9s.Add(auxMap);

                    }
                }
            }
            List<MapNodeChl> listMap = new List<MapNodeChl>();
            // An aux channel becomes a node only if some main channel shares its ZwjNuid, and
            // MapMainUnit comes from the first such channel. Example: UnitID 2 with ChlID 3 gives
            // chlID (2 - 1) * 8 + 3 - 1 = 10.
            foreach (var zwj in dev.ListZwj)
            {
                uint zwjNuid = zwj.Nuid;
                foreach(Channel ch in client.LookForAuxChls(zwjNuid))
                {
                    var match = mainChannels.Where(f => f.ZwjNuid == zwjNuid).ToList();
                    if (match.Count > 0)
                    {
                        int chlID = (ch.UnitID - 1) * 8 + ch.ChlID - 1;
                        MapNodeChl node = new MapNodeChl(ChlType.type.Aux, (uint)chlID, 0) { DevTypee = vm.DevType };
                        node.AuxmapUnitID = ch.UnitID;
                        node.MapMainUnit = (uint)match[0].UnitID;
                        listMap.Add(node);
                    }
                }
            }
            vm.InitListMap(listMap);

            uint MaxUnitID = 0;
            foreach (Channel chl in mainChannels)
            {
                if (chl.UnitIDDisplay > MaxUnitID)
                {
                    MaxUnitID = (uint)chl.UnitIDDisplay;
                }
            }
            List<int> mainUnitIDs = new List<int>();
            foreach (Channel chl in mainChannels)
            {
                if (!mainUnitIDs.Contains(chl.UnitIDDisplay))
                {
                    mainUnitIDs.Add(chl.UnitIDDisplay);
                }
            }
            wnd.InitMainMap(MaxUnitID, 8, 8, 4, mainUnitIDs);
            foreach (Channel chl in mainChannels)
            {
                bool isChlCanBeMapMenber = chl.WorkTypee == WorkType.type.Video;
                if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                {
                    isChlCanBeMapMenber = false;
                }
                wnd.AddExitMap(listMap, (uint)chl.UnitIDDisplay, (uint)chl.ChlIDDisplay, 0, (uint)chl.RealChlID, isChlCanBeMapMenber);
                foreach (AuxChlMap auxChl in chl.AuxChlMap9s)
                {
                    // Uses the same formula as the node IDs above, so an existing link points to
                    // the matching node. Entries with a zero unit or physical ID are not
                    // registered.
                    int realChlID = (auxChl.UnitID_Aux - 1) * 8 + auxChl.BtPhyChlID_Aux - 1;
                    if (auxChl!= null && auxChl.UnitID_Aux > 0 && auxChl.BtPhyChlID_Aux > 0)
                    {
                        wnd.AddExitMap(listMap, (uint)chl.UnitIDDisplay, (uint)chl.ChlIDDisplay, (uint)auxChl.BtPhyChlID_Aux, (uint)realChlID, ChlType.type.Aux, 0, isChlCanBeMapMenber);
                    }

                }
            }
          

            // Groups the chosen links by target "unit-channel" key, in the same way as
            // OnChlMapPlus, then turns each link into an AuxChlMap for its main channel.
            if (wnd.ShowDialog() == true)
            {
                Dictionary<string, List<Tuple<MapNodeChl, MapChlPanelBase>>> fmMap = new Dictionary<string, List<Tuple<MapNodeChl, MapChlPanelBase>>>();
                foreach (MapNodeChl node in listMap)
                {
                    foreach (MapChlPanelBase mapChl in node.ListMapChl)
                    {
                        string key = $"{mapChl.MapUnitID}-{mapChl.MapChlID}";
                        if (!fmMap.ContainsKey(key))
                        {
                            fmMap[key] = new List<Tuple<MapNodeChl, MapChlPanelBase>>();
                        }
                        fmMap[key].Add(new Tuple<MapNodeChl, MapChlPanelBase>(node, mapChl));
                    }
                }
                Dictionary<uint,List<AuxChlMap>> ZwjNuidSetMain2Aux = new Dictionary<uint, List<AuxChlMap>>();
                foreach (var kv in fmMap)
                {
                    foreach (Tuple<MapNodeChl, MapChlPanelBase> nodeAux in kv.Value)
                    {
                        uint MapChlID = nodeAux.Item2.MapChlID;
                        uint MapUnitID = nodeAux.Item2.MapUnitID;
                        //查找映射主通道
                        var mainMapChannel = mainChannels.Where(f => f.ChlID == MapChlID && f.UnitID == MapUnitID).ToList();
                        if (mainMapChannel.Count>0)
                        {
                            mainMapChannel[0].AuxChlMap9s.Clear();
                            AuxChlMap auxMap = new AuxChlMap();
                            // New links carry aux index 1. The per-Nuid list sent below uses index
                            // 0 instead.
                            auxMap.BtAuxChlIndex_Main = 1;
                            // Reverses the node ID formula back to a physical ID inside the unit.
                            // Example: RealChlID 10 with AuxmapUnitID 2 gives 10 + 1 - 8 = 3.
                            long realChlID = nodeAux.Item1.RealChlID + 1-(nodeAux.Item1.AuxmapUnitID-1)*8;
                            auxMap.BtPhyChlID_Aux = (byte)realChlID;
                            auxMap.BtunitID_Main = mainMapChannel[0].UnitID;
                            auxMap.BtPhyChlID_Main = (byte)mainMapChannel[0].ChlID;
                            auxMap.MidNuid_Aux = mainMapChannel[0].ZwjNuid;
                            auxMap.UnitID_Aux = nodeAux.Item1.AuxmapUnitID;
                            auxMap.MidNuid_Main = mainMapChannel[0].ZwjNuid;
                            mainMapChannel[0].AuxChlMap9s.Add(auxMap);
                            uint ZwjNuid = mainMapChannel[0].ZwjNuid;
                            // Collects the new links per ZwjNuid of the main channel so that they
                            // can be sent by that Nuid below.
                            if(ZwjNuidSetMain2Aux.ContainsKey(ZwjNuid))
                            {
                                ZwjNuidSetMain2Aux[ZwjNuid].Add(auxMap);
                            }
                            else
                            {
                                ZwjNuidSetMain2Aux.Add(ZwjNuid, new List<AuxChlMap>() { auxMap });
                            }
                        }
                    }
                }
                //将映射关系依MidNID进行分组
                Dictionary<uint, List<AuxChlMap>> ZwjNuidSetMainAux = new Dictionary<uint, List<AuxChlMap>>();
                // For each ZwjItem, a list of every aux channel under its Nuid with index 0 and no
                // main IDs is sent first, followed by that Nuid's new links if there are any. A
                // Nuid with no aux channels sends nothing from the first list.
                foreach(ZwjItem zwjItem in dev.ListZwj)
                {
                    uint ZwjNuid = zwjItem.Nuid;
                    foreach (Channel ch in client.LookForAuxChls(ZwjNuid))
                    {                   
                        AuxChlMap auxMap = new AuxChlMap();
                        auxMap.BtAuxChlIndex_Main = 0;
                        auxMap.BtPhyChlID_Aux =(byte)ch.ChlID;
                        auxMap.MidNuid_Aux = ZwjNuid;
                        auxMap.UnitID_Aux = ch.UnitID;
                        auxMap.MidNuid_Main =ZwjNuid;
                        if (ZwjNuidSetMainAux.ContainsKey(ZwjNuid))
                        {
                            ZwjNuidSetMainAux[ZwjNuid].Add(auxMap);
                        }
                        else
                        {
                            ZwjNuidSetMainAux.Add(ZwjNuid, new List<AuxChlMap>() { auxMap });
                        }
                    }
                    if(ZwjNuidSetMainAux.ContainsKey(ZwjNuid))
                    {
                        client.SendSetAuxChlMap(ZwjNuidSetMainAux[ZwjNuid]);
                    }
                    if(ZwjNuidSetMain2Aux.ContainsKey(ZwjNuid))
                    {
                        client.SendSetAuxChlMap(ZwjNuidSetMain2Aux[ZwjNuid]);
                    }
                }
            }

        }

        /// <summary>
        /// OnMenuMoveOpening acts as a gate, with null passed as its last argument. A Client9 goes
        /// to OnMenuMove9, and any other client type that is not a Client returns silently. listChl
        /// is indexed at 0 and 1, so it needs at least two channels.
        /// </summary>
        public static void OnMenuMove(SysConfigParam sysConfig, IClient iclient, Channel Chl, List<Channel> listChl, WpfCommon.Models.DeviceTreeNode currNode)
        {
            if (!OnMenuMoveOpening(sysConfig, iclient, Chl, listChl, null))
            {
                return;
            }
            if (iclient is Client9)
            {
                OnMenuMove9(sysConfig, iclient, Chl, listChl, currNode);
                return;
            }
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            Channel chlFrom = null;
            Channel chlTo = null;
            // If the first channel's work type allows moving from it, that channel is the source;
            // otherwise the second one is.
            if (WorkType.AllowMoveFrom(listChl[0].WorkTypee))
            {
                chlFrom = listChl[0];
                chlTo = listChl[1];
            }
            else
            {
                chlTo=listChl[0];
                chlFrom = listChl[1];
            }
            bool withAux = false;
            // When the source has aux channels, the user chooses. Yes moves them along with the
            // channel. No requires the target to have the same number of aux channels, matching
            // per index on ChlType for plus devices, or on both AuxID and ChlType otherwise.
            if (chlFrom.ListAuxChl.Count() > 0)
            {
                MessageBoxResult res = MessageBoxEx.Show(Common.Resource.Resource.queryMoveAuxChl, Common.Resource.Resource.ask, null,
                    MessageBoxButton.YesNo, MessageBoxType.Warning);
                if (res == MessageBoxResult.Yes)
                {
                    withAux = true;
                }
                else
                {
                    if (chlFrom.ListAuxChl.Count() != chlTo.ListAuxChl.Count())
                    {
                        MessageBoxEx.Show(Common.Resource.Resource.moveAuxChlErr, Common.Resource.Resource.error, null, MessageBoxButton.OK, MessageBoxType.Error);
                        return;
                    }
                    for (int i = 0; i < chlFrom.ListAuxChl.Count(); i++)
                    {
                        if (DevType.IsPlus(chlFrom.DevType))
                        {
                            if (chlFrom.ListAuxChl[i].ChlType != chlTo.ListAuxChl[i].ChlType)
                            {
                                MessageBoxEx.Show(Common.Resource.Resource.moveAuxChlMapErr, Common.Resource.Resource.error, null, MessageBoxButton.OK, MessageBoxType.Error);
                                return;
                            }
                        }
                        else
                        {
                            if (chlFrom.ListAuxChl[i].AuxID != chlTo.ListAuxChl[i].AuxID ||
                            chlFrom.ListAuxChl[i].ChlType != chlTo.ListAuxChl[i].ChlType)
                            {
                                MessageBoxEx.Show(Common.Resource.Resource.moveAuxChlMapErr, Common.Resource.Resource.error, null, MessageBoxButton.OK, MessageBoxType.Error);
                                return;
                            }
                        }                       
                    }
                }
            }
            else if (chlTo.ListAuxChl.Count() > 0)
            {
                MessageBoxEx.Show(Common.Resource.Resource.moveAuxChlMapError, Common.Resource.Resource.error, null, MessageBoxButton.OK, MessageBoxType.Error);
                return;
            }
            // The client's sysConfig is assigned before the move is sent.
            client.sysConfig = sysConfig;
            client.SendMoveChl(chlFrom, chlTo, withAux);
            List<Channel> listFrom = new List<Channel>();
            listFrom.Add(chlFrom);
            List<Channel> listTo = new List<Channel>();
            listTo.Add(chlTo);
            // Logged under LogType.test, with the withAux choice recorded.
            LogAction.WriteLine(LogAction.LogType.test, client.UserInfo.UserStr, " ", listFrom, listTo, withAux);

        }

        /// <summary>
        /// The source is always currChl, and the target is the first other channel in listChl, or
        /// null if there is none. MoveCheck9 validates the pair; an empty errMsg on failure means a
        /// silent return. The move is sent only after the user answers Yes, without any aux flag,
        /// and the log records false for it.
        /// </summary>
        private static void OnMenuMove9(SysConfigParam sysConfig, IClient iclient, Channel currChl, List<Channel> listChl, WpfCommon.Models.DeviceTreeNode currNode)
        {
            Client9 client = iclient as Client9;
            if (client == null)
            {
                return;
            }
            Channel chlFrom = null;
            Channel chlTo = null;  
            chlFrom= currChl;
            chlTo = listChl.Where(ch => ch != currChl).FirstOrDefault();
            string errMsg = string.Empty;
            if (!MoveCheck9(chlFrom, chlTo, client, ref errMsg))
            {
                if (!string.IsNullOrWhiteSpace(errMsg))
                {
                    MessageBoxEx.ShowError(errMsg, Common.Resource.Resource.error, null);
                }
                return;
            }
            // Both channels are formatted through their string conversions, and the source gets
            // the last-test label in parentheses.
            if (MessageBoxEx.Show(string.Format(Common.Resource.Resource2.confirmTestMove, chlFrom + "(" + Common.Resource.Resource.lastTest + ")", chlTo), 
                Common.Resource.Resource.move, MainWindow.Instance, MessageBoxButton.YesNo, MessageBoxType.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            client.SendMoveChl(chlFrom, chlTo);
            List<Channel> listFrom = new List<Channel>();
            listFrom.Add(chlFrom);
            List<Channel> listTo = new List<Channel>();
            listTo.Add(chlTo);
            LogAction.WriteLine(LogAction.LogType.test, client.CurrUserName, " ", listFrom, listTo, false);
        }



    }
}
