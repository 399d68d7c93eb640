/*
 * Reads an inquiry request that lists channels to query. Each inquire element under the root's
 * list element becomes a tuple of channel, aux value, barcode flag and exceptstep flag. Decode
 * rebuilds ListChl from scratch on each call, in document order.
 */
using System;
using System.Collections.Generic;
using Common;

/*
<root>
    <inquire>
        <ip>127.0.0.1</ip>
        <devtype>0</devtype>
        <devid>0</devid>
        <subdevid>0</subdevid>
        <chlid>0</chlid>
    </inquire>
    <inquire>
        <ip>192.168.1.121</ip>
        <devtype>1</devtype>
        <devid>0</devid>
        <subdevid>0</subdevid>
        <chlid>1</chlid>
        <barcode>1</barcode>
    </inquire>
</root>
*/

namespace BTS.PipeAPI
{
    public class PacketInquire:PacketBase
    {
        /// <summary>
        /// List(多通道,included step msg) Item 1 Channel ,Item 2 aux,Item 3 barcode,Item 4 except step
        /// </summary>
        private List<Tuple<Channel, int, bool,bool>> _listChl = new List<Tuple<Channel, int, bool,bool>>();
        public List<Tuple<Channel, int, bool,bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketInquire(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketInquire()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquire";
        }

        public void Decode()
        {
            // Clearing first means a missing root or list element leaves ListChl empty, not
            // holding an earlier result.
            _listChl.Clear();
            var root = GetRootNode();
            if (root == null)
                return;
            
                var listChl = FirstChlNode(root, "list");
                if (listChl != null)
                {
                    // Walks sibling inquire elements under list one at a time until NextNode
                    // returns null.
                    for (var chl = FirstChlNode(listChl, CmdDef.inquire); chl != null; chl = NextNode(chl, CmdDef.inquire))
                    {
                        Channel ch = new Channel();
                        ch.SvrIP = InnerTextStr(chl, "ip");
                        ch.DevType = (DevType.type)InnerTextInt64(chl, "devtype");
                        ch.DevID = (ushort)InnerTextInt64(chl, "devid");
                        // subdevid is narrowed to a byte, so 300 becomes 44.
                        ch.SetDisplayUnitChl((int)(byte)InnerTextInt64(chl, "subdevid"), (int)InnerTextInt64(chl, "chlid"));
                        int aux = (int)InnerTextInt64(chl, "aux");
                        // The barcode flag is true only for the value 1.
                        bool barcode = (InnerTextInt64(chl, "barcode") == 1); // Optional
                        bool exceptstep =  (chl.InnerXml == "true");
                        _listChl.Add(new Tuple<Channel, int, bool,bool>(ch, aux, barcode,exceptstep));
                    }
                }
            
        }
    }
}
