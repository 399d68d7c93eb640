/*
 * Encodes the set-pause reply: one "setpause" element per ListChl entry under a counted "list"
 * node. Each element echoes the channel's address and ids and the cycle, step and timeout as
 * attributes, with the outcome as "ok" or "false" text. The parameterless constructor starts a new
 * document tagged "setpause_resp", and the base Encode produces the final string once the elements
 * are in place.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Common;

namespace BTS.PipeAPI
{
    public class PacketSetPauseResp : PacketBase
    {
        public List<Tuple<Channel, string, string, string, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// Items are the channel, cycleid, stepid, timeout and the result flag, matching the
        /// request's tuples with the flag added.
        /// </summary>
        private List<Tuple<Channel, string, string, string, bool>> _listChl = new List<Tuple<Channel, string, string, string, bool>>();

        public PacketSetPauseResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }
        public PacketSetPauseResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "setpause_resp";
        }
        public override String Encode()
        {
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode listNode = GetChlNode(_xmlDoc, root, "list", true, true);
                if (listNode != null)
                {
                    // The count comes from the list size, so three entries give count="3",
                    // followed by three setpause elements when each one is created.
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString(), false);
                    foreach (Tuple<Channel, string, string, string, bool> chl in _listChl)
                    {
                        XmlNode setpauseNode = GetChlNode(_xmlDoc, listNode, "setpause", false, true);
                        if (setpauseNode != null)
                        {
                            SetAttribute(_xmlDoc, setpauseNode, "ip", chl.Item1.SvrIP, false);
                            SetAttribute(_xmlDoc, setpauseNode, "devtype", ((int)chl.Item1.DevType).ToString(), false);
                            SetAttribute(_xmlDoc, setpauseNode, "devid", chl.Item1.DevID.ToString(), false);
                            SetAttribute(_xmlDoc, setpauseNode, "subdevid", chl.Item1.UnitIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, setpauseNode, "chlid", chl.Item1.ChlIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, setpauseNode, "cycleid", chl.Item2.ToString(), false);
                            SetAttribute(_xmlDoc, setpauseNode, "stepid", chl.Item3.ToString(), false);
                            SetAttribute(_xmlDoc, setpauseNode, "timeout", chl.Item4, false);
                            // InnerXml replaces the element's children while its attributes stay;
                            // a false flag writes the text "false".
                            setpauseNode.InnerXml = chl.Item5 ? "ok":"false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }
}
