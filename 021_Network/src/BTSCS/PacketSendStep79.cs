using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One block of a start's steps (79) (reply 0x80A4).
    /// The 78 block (CmdStart79 numbers its blocks as PacketSendStep78) under its own command.
    /// </summary>
    public class PacketSendStep79 : PacketSendStep78
    {
        public new const ushort CMD = 0xA4;

        public PacketSendStep79()
        {
            _cmdEx = CMD;
        }
    }
}
