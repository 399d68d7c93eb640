using System.Collections.Generic;

namespace Common
{
    public partial class Device
    {
        /// <summary>
        /// A 9-series device's middle machines.
        /// </summary>
        public List<ZwjItem> ListZwj { get; set; } = new List<ZwjItem>();
    }
}
