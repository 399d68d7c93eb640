/*
 * Declares the callback signature for upgrade results and an enum of version values, some of which
 * are aliases.
 */
using Common;
using Network;
using Proto;
using Google.ProtocolBuffers;

namespace Upgrade
{
    public delegate void UpgradeResultHandle(object sender, EventUpgradeResult e);

    public enum ZWjVersion
    {
        ZWJ_4S_1X = 0,
        ZWJ_4S_2X = 1,
        ZWJ_4S_3X = 2,

        ZWJ_4S_N = 10000,
        /// <summary>
        /// Aliases reuse existing values, so ZWJ_Unknow and UnKnow cannot be told apart from
        /// ZWJ_4S_1X at runtime.
        /// </summary>
        ZWJ_Unknow = ZWJ_4S_1X,
        UnKnow = ZWJ_4S_1X,
        VER_2X = ZWJ_4S_2X,
    }
}
