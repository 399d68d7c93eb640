/*
 * A static class whose EnumCheck method has an empty body, so calling it does nothing.
 */
using BTSDALib;
using Common;

namespace BTS
{
    public static class EnumCheckClass
    {
        public static void EnumCheck()
        {
        }
    }
}
