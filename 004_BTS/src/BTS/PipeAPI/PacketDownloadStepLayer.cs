/*
 * Carries a request to download step-layer data for one channel, optionally with DCIR settings for
 * two condition parameters. Decode reads the channel identity, the dcir flag, and the V1I1 and
 * V2I2 nodes from the wrapped document into Chl, Dcir, V1 and V2. Encode writes back only the
 * channel identity.
 */
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketDownloadStepLayer : PacketBase
    {
        private Common.Channel _channel = new Common.Channel();
        public Common.Channel Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }
        private bool _dcir = false;
        public bool Dcir
        {
            get { return _dcir; }
            set { _dcir = value; }
        }
        private Common.SysSet.DcrCndParam _v1 = new Common.SysSet.DcrCndParam();
        public Common.SysSet.DcrCndParam V1
        {
            get { return _v1; }
            set { _v1 = value; }
        }
        private Common.SysSet.DcrCndParam _v2 = new Common.SysSet.DcrCndParam();
        public Common.SysSet.DcrCndParam V2
        {
            get { return _v2; }
            set { _v2 = value; }
        }
        /// <summary>
        /// Presets V1 to PreviousStep true and type V before any Decode. A V1I1 node read later
        /// overwrites both values, while V2 keeps the DcrCndParam defaults.
        /// </summary>
        public PacketDownloadStepLayer(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
            _v1.PreviousStep = true;
            _v1.T = Common.SysSet.DcrCndParam.type.V;
        }
        public PacketDownloadStepLayer()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "downloadStepLayer";
        }
        /// <summary>
        /// The channel fields are gathered in a temporary Channel and stored in _channel only at
        /// the end. As a result, a missing downloadStepLayer node still replaces Chl with a default
        /// Channel. A null root returns early and leaves Chl, Dcir, V1 and V2 unchanged.
        /// </summary>
        public void Decode()
        {
            Common.Channel tmpChl = new Common.Channel();
            XmlNode root = GetRootNode();
            if (root == null) return;


            XmlNode node = FirstChlNode(root, "downloadStepLayer");
            if (node != null)
            {
                // The server IP is not read from the packet but set to a fixed constant.
                tmpChl.SvrIP = "127.0.0.1";
                tmpChl.DevType = (Common.DevType.type)InnerTextInt64(node, "devtype");
                tmpChl.DevID = (ushort)InnerTextInt64(node, "devid");
                tmpChl.UnitID = (byte)InnerTextInt64(node, "subdevid");
                tmpChl.ChlID = (int)InnerTextInt64(node, "chlid");
                tmpChl.TestID = (uint)InnerTextInt64(node, "testid");
                // Dcir is true only when the value is exactly 1; 0 or 2 both give false.
                _dcir = InnerTextInt64(node, "dcir") == 1;
            }
            XmlNode xNodeV1 = FirstChlNode(root, "V1I1");
            if (xNodeV1 != null)
            {
                _v1.PreviousStep = InnerTextInt64(xNodeV1, "previousstep") == 1;
                _v1.T = (Common.SysSet.DcrCndParam.type)InnerTextInt64(xNodeV1, "type");
                double tmpValue = InnerTextDouble(xNodeV1, "value");
                // For type T the value is multiplied by 1,000,000 before conversion, so 0.25 gives
                // 250000. For any other type it is converted as given, so 3 gives 3.
                if (_v1.T != Common.SysSet.DcrCndParam.type.T)
                {
                    _v1.N = Common.BTS.ToUInt32(tmpValue);
                }
                else
                {
                    _v1.N = Common.BTS.ToUInt32(tmpValue * 1000 * 1000);
                }
            }
            XmlNode xNodeV2 = FirstChlNode(root, "V2I2");
            if (xNodeV2 != null)
            {
                _v2.PreviousStep = InnerTextInt64(xNodeV2, "previousstep") == 1;
                _v2.T = (Common.SysSet.DcrCndParam.type)InnerTextInt64(xNodeV2, "type");
                double tmpValue = InnerTextDouble(xNodeV2, "value");
                // This applies the same scaling rule as V1: only type T is multiplied by
                // 1,000,000.
                if (_v2.T != Common.SysSet.DcrCndParam.type.T)
                {
                    _v2.N = Common.BTS.ToUInt32(tmpValue);
                }
                else
                {
                    _v2.N = Common.BTS.ToUInt32(tmpValue * 1000 * 1000);
                }
            }
            _channel = tmpChl;
        }
        /// <summary>
        /// Writes only devtype, devid, subdevid, chlid and testid. Dcir, V1 and V2 are not encoded.
        /// </summary>
        public override string Encode()
        {
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode node = GetChlNode(_xmlDoc, root, "downloadStepLayer");
                if (node != null)
                {
                    SetAttribute(_xmlDoc, node, "devtype", ((int)_channel.DevType).ToString());
                    SetAttribute(_xmlDoc, node, "devid", _channel.DevID.ToString());
                    SetAttribute(_xmlDoc, node, "subdevid", _channel.UnitID.ToString());
                    SetAttribute(_xmlDoc, node, "chlid", _channel.ChlID.ToString());
                    SetAttribute(_xmlDoc, node, "testid", _channel.TestID.ToString());
                }
            }
            return base.Encode();
        }
    }
}
