using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
        <cmd>getdevinfo</cmd>
    </bts>*/
    /// <summary>
    /// 获取设备列表命令
    /// </summary>
    public class PacketGetDevInfo : PacketBase
    {
        public PacketGetDevInfo(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetDevInfo()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "getdevinfo";
        }
        /// <summary>
        /// The request carries nothing beyond cmd, so there is nothing to read.
        /// </summary>
        public void Decode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
            }
        }
    }//end class
}//end namespace
