/*
 * Encodes the get-pause reply, listing the pauses held by each requested channel. Encode writes a
 * counted "list" node with one "getpause" element per channel, which carries the channel's address
 * and ids. Beneath each of those it writes one "data" element per cycle, step and timeout triple.
 * The base Encode then produces the returned string, and the parameterless constructor starts a
 * new document tagged "getpause_resp".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Common;

namespace BTS.PipeAPI
{
    public class PacketGetPauseResp : PacketBase
    {
        public List<Tuple<Channel, bool, List<Tuple<string, string, string>>>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// Each entry holds the channel, a flag that decides whether its triples are written at
        /// all, and the list of cycleid, stepid and timeout triples.
        /// </summary>
        private List<Tuple<Channel, bool, List<Tuple<string, string, string>>>> _listChl = new List<Tuple<Channel, bool, List<Tuple<string, string, string>>>>();

        public PacketGetPauseResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }
        public PacketGetPauseResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getpause_resp";
        }
        public override String Encode()
        {
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode listNode = GetChlNode(_xmlDoc, root, "list", true, true);
                if (listNode != null)
                {
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString(), false);
                    foreach (Tuple<Channel, bool, List<Tuple<string, string, string>>> chl in _listChl)
                    {
                        XmlNode getpauseNode = GetChlNode(_xmlDoc, listNode, "getpause", false, true);
                        if (getpauseNode != null)
                        {
                            SetAttribute(_xmlDoc, getpauseNode, "ip", chl.Item1.SvrIP, false);
                            SetAttribute(_xmlDoc, getpauseNode, "devtype", ((int)chl.Item1.DevType).ToString(), false);
                            SetAttribute(_xmlDoc, getpauseNode, "devid", chl.Item1.DevID.ToString(), false);
                            SetAttribute(_xmlDoc, getpauseNode, "subdevid", chl.Item1.UnitIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, getpauseNode, "chlid", chl.Item1.ChlIDDisplay.ToString(), false);
                            // A false flag writes count="0" and skips the triples even when the
                            // list has entries, so the receiver sees no pause data for that
                            // channel.
                            if (chl.Item2 == false)
                            {
                                SetAttribute(_xmlDoc, getpauseNode, "count", "0", false);
                            }
                            else
                            {
                                SetAttribute(_xmlDoc, getpauseNode, "count", chl.Item3.Count.ToString(), false);
                                // With the flag true and two triples, count="2" is set and two
                                // data elements follow, each carrying its own cycleid, stepid and
                                // timeout.
                                foreach (Tuple<string, string, string> step in chl.Item3)
                                {
                                    XmlNode dataNode = GetChlNode(_xmlDoc, getpauseNode, "data", false, true);
                                    if (dataNode != null)
                                    {
                                        SetAttribute(_xmlDoc, dataNode, "cycleid", step.Item1, true);
                                        SetAttribute(_xmlDoc, dataNode, "stepid", step.Item2, true);
                                        SetAttribute(_xmlDoc, dataNode, "timeout", step.Item3, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return base.Encode();
        }
    }
}
