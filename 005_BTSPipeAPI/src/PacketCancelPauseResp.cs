/*
 * Builds the cancel-pause reply. Encode writes one "cancelpause" element per ListChl entry under a
 * "list" node, with the channel's address, device ids, cycle and step as attributes and the
 * outcome as text. The base Encode then produces the returned string. The parameterless
 * constructor creates a new document tagged "cancelpause_resp".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Common;

namespace BTS.PipeAPI
{
    public class PacketCancelPauseResp : PacketBase
    {
        public List<Tuple<Channel, string, string, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// Items are the channel, cycleid, stepid and a success flag that Encode turns into the
        /// element text.
        /// </summary>
        private List<Tuple<Channel, string, string, bool>> _listChl = new List<Tuple<Channel, string, string, bool>>();

        public PacketCancelPauseResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }
        public PacketCancelPauseResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "cancelpause_resp";
        }
        public override String Encode()
        {
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode listNode = GetChlNode(_xmlDoc, root, "list", true, true);
                if (listNode != null)
                {
                    // The count comes from the list size and is written before any child is added,
                    // so two entries give count="2" followed by two cancelpause children.
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString(), false);
                    foreach (Tuple<Channel, string, string, bool> chl in _listChl)
                    {
                        XmlNode cancelpauseNode = GetChlNode(_xmlDoc, listNode, "cancelpause", false, true);
                        if (cancelpauseNode != null)
                        {
                            SetAttribute(_xmlDoc, cancelpauseNode, "ip", chl.Item1.SvrIP, false);
                            SetAttribute(_xmlDoc, cancelpauseNode, "devtype", ((int)chl.Item1.DevType).ToString(), false);
                            SetAttribute(_xmlDoc, cancelpauseNode, "devid", chl.Item1.DevID.ToString(), false);
                            // Unit and channel ids are written in display form, the same form the
                            // request classes pass to SetDisplayUnitChl.
                            SetAttribute(_xmlDoc, cancelpauseNode, "subdevid", chl.Item1.UnitIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, cancelpauseNode, "chlid", chl.Item1.ChlIDDisplay.ToString(), false);
                            SetAttribute(_xmlDoc, cancelpauseNode, "cycleid", chl.Item2, false);
                            SetAttribute(_xmlDoc, cancelpauseNode, "stepid", chl.Item3, false);
                            // Assigning InnerXml replaces the element's children but keeps its
                            // attributes; a failure is written as the word "false".
                            cancelpauseNode.InnerXml = chl.Item4 ? "ok":"false";
                        }
                    }
                }
            }

            return base.Encode();
        }
    }
}
