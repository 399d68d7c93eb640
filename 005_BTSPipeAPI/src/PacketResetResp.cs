/*
 * Encodes the reply to a reset of a single channel. One "reset" element under the root holds the
 * channel's address and ids as attributes and "ok" or "false" as text. The base Encode then gives
 * the returned string. The parameterless constructor starts a new document tagged "reset_resp".
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Common;

namespace BTS.PipeAPI
{
    public class PacketResetResp : PacketBase
    {
        public Tuple<Channel, bool> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// Starts unset, and Encode reads both of its items, so Chl has to be assigned before
        /// Encode is called.
        /// </summary>
        private Tuple<Channel, bool> _channel;

        public PacketResetResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }
        public PacketResetResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "reset_resp";
        }
        public override String Encode()
        {
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode chlNode = GetChlNode(_xmlDoc, root, "reset", false, true);
                if (chlNode != null)
                {
                    SetAttribute(_xmlDoc, chlNode, "ip", _channel.Item1.SvrIP, false);
                    SetAttribute(_xmlDoc, chlNode, "devtype", ((int)_channel.Item1.DevType).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "devid", _channel.Item1.DevID.ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "subdevid", _channel.Item1.UnitIDDisplay.ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "chlid", _channel.Item1.ChlIDDisplay.ToString(), false);
                    chlNode.InnerXml = _channel.Item2 ? "ok":"false";
                }
            }

            return base.Encode();
        }
    }
}
