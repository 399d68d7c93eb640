/*
 * Reads a step-layer download request: the channel, a DCIR flag, and two DCIR condition parameters
 * V1 and V2 taken from the V1I1 and V2I2 elements. Decode fills Chl, Dcir, V1 and V2 from the
 * document. A missing V1I1 or V2I2 element leaves the earlier value of V1 or V2 untouched.
 */
using System;
using Common;

namespace BTS.PipeAPI
{
    public class PacketDownloadStepLayer : PacketBase
    {
        private Channel _channel = new Channel();
        public Channel Chl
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
        private SysSet.DcrCndParam _v1 = new SysSet.DcrCndParam();
        public SysSet.DcrCndParam V1
        {
            get { return _v1; }
            set { _v1 = value; }
        }

        private SysSet.DcrCndParam _v2 = new SysSet.DcrCndParam();
        public SysSet.DcrCndParam V2
        {
            get { return _v2; }
            set { _v2 = value; }
        }

        /// <summary>
        /// This constructor also presets V1 to previous-step with the SecondsStep type, and that
        /// preset stays if the V1I1 element is absent. V2 keeps its defaults.
        /// </summary>
        public PacketDownloadStepLayer(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
            _v1.PreviousStep = true;
            _v1.T = SysSet.DcrCndParam.type.SecondsStep;
        }

        public PacketDownloadStepLayer()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = CmdDef.downloadStepLayer;
        }

        /*
<root>
    <downloadStepLayer devtype="0" devid="0" subdevid="0" chlid="0" testid="40" dcir="0"/>
    <V1I1 previousstep="1" type="3" value="0.60000"/>
    <V2I2 previousstep="1" type="4" value="20.00000"/>
</root>
        */
        public void Decode()
        {
            // The channel is built in a local and only assigned to Chl at the end. Whenever a root
            // exists, Chl is replaced, even if the downloadStepLayer element is missing. With no
            // root, Chl is left as it was.
            Channel ch = new Channel();
            var root = GetRootNode();
            if (root == null) return;
            var node = FirstChlNode(root, CmdDef.downloadStepLayer);
            if (node != null)
            {
                ch.SvrIP = ("127.0.0.1");
                ch.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                ch.DevID = (ushort)InnerTextInt64(node, "devid");
                // subdevid is cut to a byte first, so 258 becomes 2.
                ch.SetDisplayUnitChl((int)(byte)InnerTextInt64(node, "subdevid"), (int)InnerTextInt64(node, "chlid"));
                ch.TestID = (UInt32)InnerTextInt64(node, "testid");
                // Dcir is set only when the value is exactly 1; any other number gives false.
                _dcir = (InnerTextInt64(node, "dcir") == 1);
            }

            var xV1 = FirstChlNode(root, CmdDef.V1I1);
            if (xV1 != null)
            {
                _v1.PreviousStep = InnerTextInt64(xV1, "previousstep") == 1;
                _v1.T = (SysSet.DcrCndParam.type)InnerTextInt64(xV1, "type");
                double v = InnerTextDouble(xV1, "value");
                // For every type except SocStep the value goes straight into N. SocStep values are
                // first multiplied by 1000000, so 0.6 becomes 600000 before conversion.
                if (_v1.T != SysSet.DcrCndParam.type.SocStep)
                    _v1.N = Common.BTS.ToUInt32(v);
                else
                    _v1.N = Common.BTS.ToUInt32(v*1000000);//soc判断条件单位为mAh
            }

            var xV2 = FirstChlNode(root, CmdDef.V2I2);
            if (xV2 != null)
            {
                _v2.PreviousStep = InnerTextInt64(xV2, "previousstep") == 1;
                _v2.T = (SysSet.DcrCndParam.type)InnerTextInt64(xV2, "type");
                double v = InnerTextDouble(xV2, "value"); 
                if (_v2.T != SysSet.DcrCndParam.type.SocStep)
                    _v2.N = Common.BTS.ToUInt32(v);
                else
                    _v2.N = Common.BTS.ToUInt32(v*1000000);//soc判断条件单位为mAh
            }
            _channel = ch;
        }
    }
}
