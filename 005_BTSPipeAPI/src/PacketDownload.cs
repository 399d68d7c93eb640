/*
 * Decodes a download request for raw data of one channel and test. The request's fields are packed
 * into a single tuple: the channel, the start position, the record count, and an auxiliary id. The
 * parameterless Decode reads from the document held by the packet, so it must run after that
 * document has been filled.
 */
using System;
using System.Xml;
using Common;
namespace BTS.PipeAPI
{
    /// <summary>
    /// 下载原始数据命令
    /// </summary>
    public class PacketDownload : PacketBase
    {
        public PacketDownload(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownload()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "download";
        }

        /// <summary>
        /// The tuple items are the channel, start position, count and auxiliary id. Before Decode
        /// runs they hold a default Channel and zeros.
        /// </summary>
        private Tuple<Channel, UInt32, UInt32, Int32> _channel = new Tuple<Channel, UInt32, UInt32, Int32>(new Channel(), 0U, 0U, 0);
        public Tuple<Channel, UInt32, UInt32, Int32> Chl
        {
            get
            {
                return _channel;
            }
            set
            {
                _channel = value;
            }
        }

        public void Decode()
        {
            Channel chlInfo = new Channel();
            UInt32 uiStartPos = 0U;
            UInt32 uiCount = 0U;
            Int32 auxID = 0;
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                XmlNode nodeDownload = FirstChlNode(nodeRoot, "download");
                if (nodeDownload != null)
                {
                    // Unlike the other request packets, the server IP is fixed to the loopback
                    // address instead of being read from the packet.
                    chlInfo.SvrIP = "127.0.0.1";
                    chlInfo.DevType = (DevType.type)InnerTextInt64(nodeDownload, "devtype");
                    chlInfo.DevID = (UInt16)InnerTextInt64(nodeDownload, "devid");
                    // subdevid is cut to its low byte before widening, so 300 becomes 44 and 256
                    // becomes 0. The casts to UInt16 and UInt32 around it likewise keep only the
                    // low bits in the default unchecked context.
                    chlInfo.SetDisplayUnitChl((Int32)(Byte)InnerTextInt64(nodeDownload, "subdevid"), (Int32)InnerTextInt64(nodeDownload, "chlid"));
                    chlInfo.TestID = (UInt32)InnerTextInt64(nodeDownload, "testid");
                    uiStartPos = (UInt32)InnerTextInt64(nodeDownload, "startpos");
                    uiCount = (UInt32)InnerTextInt64(nodeDownload, "count");
                    // The count is capped at 1000 records. A negative count such as -1 wraps to
                    // 4294967295 in the UInt32 cast and is then capped to 1000.
                    if (uiCount > 1000)
                    {
                        uiCount = 1000;
                    }
                    auxID = (Int32)InnerTextInt64(nodeDownload, "auxid");
                }
            }
            // The tuple is replaced even when the download node is missing, so a packet without
            // one decodes to a default channel and all zeros.
            _channel = new Tuple<Channel, UInt32, UInt32, Int32>(chlInfo, uiStartPos, uiCount, auxID);
        }
    }
}//end namespace
