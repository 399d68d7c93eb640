using System;
using System.Xml;

namespace BTS.PipeAPI
{
    /*<?xml version="1.0" encoding="UTF-8"?>
    <bts version="1.0">
        <cmd>connect_resp</cmd>
        <result>ok(错误会断开)</result>
    </bts>
     */
    /// <summary>
    /// 链接响应命令
    /// </summary>
    public class PacketConnectResp : PacketBase
    {
        public PacketConnectResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketConnectResp()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "connect_resp";
        }

        /// <summary>
        /// Writes the result element just before serializing, so Result must be set before Encode
        /// is called.
        /// </summary>
        public override String Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot != null)
            {
                // A false Result is sent as fail.
                SetInnerText(nodeRoot, "result", Result ? "ok" : "fail");
            }
            return base.Encode();
        }

        /// <summary>
        /// 结果
        /// ok 成功
        /// fail 密码错误
        /// </summary>
        public bool Result { get; set; }
    }//end class
}//end namespace
