/*
 * Decodes a set-pause request: each "setpause" element under "list" yields a channel plus its
 * cycleid, stepid and timeout strings, appended to ListChl in document order. To read a received
 * packet, construct with it so its document is reused, then call Decode. The parameterless
 * constructor instead starts a new document tagged "setpause".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Common;

namespace BTS.PipeAPI
{
    public class PacketSetPause : PacketBase
    {
        public List<Tuple<Channel, string, string, string>> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }
        /// <summary>
        /// Tuple order is channel, cycleid, stepid, timeout; the reply class uses the same first
        /// four items plus a result flag.
        /// </summary>
        private List<Tuple<Channel, string, string, string>> _listChl = new List<Tuple<Channel, string, string, string>>();

        public PacketSetPause(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }
        public PacketSetPause()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "setpause";
        }
        public void Decode()
        {
            // Cleared so that a second Decode replaces the list instead of extending it.
            _listChl.Clear();
            XmlNode root = GetRootNode();
            if (root == null) return;
            XmlNode listNode = FirstChlNode(root, "list");
            if (listNode != null)
            {
                for (XmlNode node = FirstChlNode(listNode, "setpause"); node != null; node = NextNode(node, "setpause"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(node, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(node, "devid");
                    // The byte cast keeps only the low eight bits of subdevid, so 260 arrives as
                    // 4.
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(node, "subdevid"), (int)InnerTextInt64(node, "chlid"));
                    string cycle = InnerTextStr(node, "cycleid");
                    string step = InnerTextStr(node, "stepid");
                    string timeout = InnerTextStr(node, "timeout");
                    _listChl.Add(new Tuple<Channel, string, string, string>(chl, cycle, step, timeout));
                }
            }
        }
    }
}
