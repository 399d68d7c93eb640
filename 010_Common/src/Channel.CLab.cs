using System;
using System.Collections.Generic;

namespace Common
{
    public partial class Channel
    {
        /// <summary>
        /// The channel's C-Lab virtual aux channels, as its real-time data gave them.
        /// </summary>
        public List<CLabVirtualAuxChl> ListCLabVirtualAuxChl { get; set; } = new List<CLabVirtualAuxChl>();
    }
}
