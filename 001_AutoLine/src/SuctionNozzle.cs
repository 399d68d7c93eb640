/******************************
 * 吸嘴组件====类的小管理.
 * 
 *****************************/

using Interface;
using Common;

namespace AutoLine
{
    /// <summary>
    /// Holds only a settable power-up flag, which starts false because the constructor sets
    /// nothing.
    /// </summary>
    public class SuctionNozzle
    {
        public bool IsPowerUp { get; set; }

        public SuctionNozzle() { }
    }
}
