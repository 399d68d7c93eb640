/*
 * Decodes a get-pause request into a plain list of channels, one per "getpause" element under
 * "list", with no cycle or step data. The constructor that takes a PacketBase reuses the received
 * document for Decode. The parameterless constructor starts a new document tagged "getpause".
 */
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Common;

namespace BTS.PipeAPI
{
    public class PacketGetPause : PacketBase
    {
        public List<Channel> ListChl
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
        private List<Channel> _listChl = new List<Channel>();

        public PacketGetPause(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }
        public PacketGetPause()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getpause";
        }
        public void Decode()
        {
            // Clearing makes Decode repeatable; a missing root or list node leaves ListChl empty.
            _listChl.Clear();
            XmlNode root = GetRootNode();
            if (root == null) return;
            XmlNode listNode = FirstChlNode(root, "list");
            if (listNode != null)
            {
                for (XmlNode node = FirstChlNode(listNode, "getpause"); node != null; node = NextNode(node, "getpause"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(node, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(node, "devid");
                    // Values are narrowed without checks: a subdevid of 300 becomes 44 after the
                    // byte cast, and the enum cast accepts any devtype number.
                    chl.SetDisplayUnitChl((int)(byte)InnerTextInt64(node, "subdevid"), (int)InnerTextInt64(node, "chlid"));
                    _listChl.Add(chl);
                }
            }
        }
    }
}
