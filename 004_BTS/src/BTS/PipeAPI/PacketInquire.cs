/*
 * Carries a list of channels to inquire about, each with an aux channel index, a barcode flag and
 * an operation flag. Encode writes one inquire element per entry under a list node. Decode reads
 * those elements back into ListChl in document order, using the same attribute names and the same
 * encoding for the flags.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketInquire : PacketBase
    {
        /// <summary>
        /// Item1 is the channel identity and IP, Item2 the aux index, Item3 the barcode flag, and
        /// Item4 the operation flag, which is stored as the element's inner XML.
        /// </summary>
        private List<Tuple<Common.Channel, int, bool, bool>> _listChl = new List<Tuple<Common.Channel, int, bool, bool>>();
        public List<Tuple<Common.Channel, int, bool, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketInquire(PacketBase cmd) { _xmlDoc = cmd.XmlDoc; }
        public PacketInquire()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquire";
        }
        public void Decode()
        {
            // The list is cleared first so that decoding twice does not pile up entries. A missing
            // root or list node leaves the list empty.
            _listChl.Clear();
            XmlNode root = GetRootNode();
            if (root == null) return;
            XmlNode node = FirstChlNode(root, "list");
            if (node != null)
            {
                // Walks the inquire elements under the list node one after another, and builds one
                // tuple per element.
                for (XmlNode it = FirstChlNode(node, "inquire"); it != null; it = NextNode(it, "inquire"))
                {
                    Common.Channel chl = new Common.Channel();
                    chl.SvrIP = InnerTextStr(it, "ip");
                    chl.DevType = (Common.DevType.type)InnerTextInt64(it, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(it, "devid");
                    chl.UnitID = (byte)InnerTextInt64(it, "subdevid");
                    chl.ChlID = (int)InnerTextInt64(it, "chlid");
                    int aux = (int)InnerTextInt64(it, "aux");
                    // barcode is true only for the value 1, which matches the 1 or 0 that Encode
                    // writes.
                    bool barcode = InnerTextInt64(it, "barcode") == 1;
                    // The operation flag is true only when the element's whole inner XML is
                    // exactly "true". Any other content, including child markup, gives false.
                    bool operation = it.InnerXml == "true";
                    _listChl.Add(new Tuple<Common.Channel, int, bool, bool>(chl, aux, barcode, operation));
                }
            }
        }
        public override string Encode()
        {
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode node = GetChlNode(_xmlDoc, root, "list");
                if (node != null)
                {
                    // count is the number of entries in ListChl and is written before the inquire
                    // elements.
                    SetAttribute(_xmlDoc, node, "count", _listChl.Count.ToString());
                    foreach (var it in _listChl)
                    {
                        XmlNode nodeInquire = GetChlNode(_xmlDoc, node, "inquire");
                        if (nodeInquire != null)
                        {
                            SetAttribute(_xmlDoc, nodeInquire, "ip", it.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeInquire, "devtype", ((int)it.Item1.DevType).ToString());
                            SetAttribute(_xmlDoc, nodeInquire, "devid", it.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeInquire, "subdevid", it.Item1.UnitID.ToString());
                            SetAttribute(_xmlDoc, nodeInquire, "chlid", it.Item1.ChlID.ToString());
                            SetAttribute(_xmlDoc, nodeInquire, "aux", it.Item2.ToString());
                            // The barcode flag is written as 1 or 0 so that Decode's == 1 test
                            // reads it back.
                            SetAttribute(_xmlDoc, nodeInquire, "barcode", it.Item3 ? "1" : "0");
                            // The flag is stored as element content, not as an attribute, which is
                            // why Decode compares InnerXml with "true".
                            nodeInquire.InnerXml = it.Item4 ? "true" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }
}
