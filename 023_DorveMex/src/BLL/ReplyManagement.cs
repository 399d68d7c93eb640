/*
 * Holds serial-port replies by command ID until the command thread collects them. Each GetReply
 * removes the entry it reads, so a reply is handed out once. UpdateReply writes from the port
 * callback and GetReply reads after the wait. Both lock the same dictionary, so a write and a read
 * never interleave.
 */
using Common.Cail;
using System.Collections.Generic;

namespace DorveMex.BLL
{
    public class ReplyManagement
    {
        Dictionary<int, ReplyMessage> _dicReply = new Dictionary<int, ReplyMessage>();

        /// <summary>
        /// SerialPort回调中使用
        /// 更新返回值到Dictionary
        /// </summary>
        /// <param name="cmdID">SerialPort结果对应的CmdID</param>
        /// <param name="reply">返回值类型</param>
        /// <param name="cailMessage">返回值参数</param>
        public void UpdateReply(int cmdID, CailEnum.Reply reply, CailMessage cailMessage)
        {
            lock (_dicReply)
            {
                // A second reply for the same ID overwrites the first one's values.
                if (!_dicReply.ContainsKey(cmdID))
                {
                    _dicReply[cmdID] = new ReplyMessage();
                }

                _dicReply[cmdID].reply = reply;
                _dicReply[cmdID].cailMessage = cailMessage;
            }
        }

        /// <summary>
        /// CaliCmdThread获取SerialPort的返回值
        /// </summary>
        /// <param name="cmdID">SerialPort结果对应的CmdID</param>
        /// <param name="bTimeout">是否超时</param>
        /// <returns>handle返回值类型，参数</returns>
        public ReplyMessage GetReply(int cmdID, bool bTimeout)
        {
            var rMsg = new ReplyMessage();
            CailEnum.Reply reply = 0;
            CailMessage cailMessage = null;
            lock (_dicReply)
            {
                // On timeout the stored reply becomes Rep_Timeout, but any message already stored
                // is kept. With no prior entry, the message is the new entry's empty CailMessage.
                if (bTimeout)
                {
                    if (!_dicReply.ContainsKey(cmdID))
                    {
                        _dicReply[cmdID] = new ReplyMessage();
                    }
                    _dicReply[cmdID].reply = CailEnum.Reply.Rep_Timeout;
                }

                // Without a timeout and with no entry, the caller gets reply value 0 and a null
                // message.
                if (_dicReply.ContainsKey(cmdID))
                {
                    reply = _dicReply[cmdID].reply;
                    cailMessage = _dicReply[cmdID].cailMessage;
                }

                if (_dicReply.ContainsKey(cmdID))
                {
                    _dicReply.Remove(cmdID);
                }
            }

            rMsg.reply = reply;
            rMsg.cailMessage = cailMessage;

            return rMsg;
        }

        public class ReplyMessage
        {
            public CailEnum.Reply reply { get; set; }
            /// <summary>
            /// New entries start with an empty message rather than null.
            /// </summary>
            public CailMessage cailMessage { get; set; } = new CailMessage();
        }
    }
}
