/*
 * Reads a cancel-pause request from XML into a list of channel, cycle and step triples. The
 * constructor that takes a PacketBase adopts that packet's document, and Decode then fills ListChl
 * from it. The parameterless constructor starts a new document tagged "cancelpause".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Common;

namespace BTS.PipeAPI
{
    public class PacketCancelPause : PacketBase
    {
        public List<Tuple<Channel, string, string>> ListChl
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
        /// Each tuple holds the channel, then the cycleid and stepid text exactly as read; neither
        /// is parsed as a number.
        /// </summary>
        private List<Tuple<Channel, string, string>> _listChl = new List<Tuple<Channel, string, string>>();

        public PacketCancelPause(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }
        public PacketCancelPause()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "cancelpause";
        }
        public void Decode()
        {
            // Clearing first stops repeated Decode calls from piling up entries; with no root node
            // the list stays empty.
            _listChl.Clear();
            XmlNode root = GetRootNode();
            if (root == null) return;
            XmlNode listNode = FirstChlNode(root, "list");
            if (listNode != null)
            {
                for (XmlNode node = FirstChlNode(listNode, "cancelpause"); node != null; node = NextNode(node, "cancelpause"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(node, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(node, "devid");
                    // The casts narrow values without any check: a subdevid of 257 passes through
                    // byte and reaches SetDisplayUnitChl as 1, and devid wraps the same way
                    // through ushort.
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(node, "subdevid"), (int)InnerTextInt64(node, "chlid"));
                    string cycle = InnerTextStr(node, "cycleid");
                    string step = InnerTextStr(node, "stepid");
                    _listChl.Add(new Tuple<Channel, string, string>(chl, cycle, step));
                }
            }
        }
    }
}
