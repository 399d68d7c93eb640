using Common;
using System.Timers;

namespace Network
{
    /// <summary>
    /// 制造网络消息
    /// <note>
    ///  1、参数是事件
    /// </note>
    /// </summary>
    public delegate void NetMsg(NetEvent e);
}
