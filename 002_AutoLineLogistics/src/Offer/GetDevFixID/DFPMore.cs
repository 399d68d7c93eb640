/*
 * Translates between lower fixture IDs, device IDs and grid row indices, using the
 * fixture-to-device mapping list in the configuration. The OneZwjSomeFix setting decides which
 * fields must match. In lookups from fixture to device, the extension name is checked only when
 * the setting is off; in lookups from device to fixture, it is checked only when the setting is
 * on. FindFixID builds on GetFixIDByDevID and supplies the extension key from the fixture channel
 * config.
 */
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig.ConfigInterface;
using System.Collections.Generic;
using System.Linq;

namespace AutoLineLogistics.Offer.GetDevFixID
{
    /// <summary>
    /// 对 下层夹具 对应的 上层转接架 提供接口
    /// </summary>
    public static class DFPMore
    {
        /// <summary>
        /// 获取当前下层夹具对应的设备ID
        /// </summary>
        /// <param name="nFixID">当前下层夹具ID</param>
        /// <param name="sFirstDevID">扩展字段 如果 OneZwjSomeFix 为 false 则还需与此扩展字段匹配</param>
        /// <returns></returns>
        public static byte GetZwjDevID(int nFixID, ushort sFirstDevID = 0)
        {
            IEnumerable<int> ids;
            // With OneZwjSomeFix on, the fixture ID alone picks the device; otherwise the
            // extension name must also equal sFirstDevID. Either way, 0 means no match.
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                ids = from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping where f.FixID == nFixID select f.DevID;
                if (ids.Count() < 1)
                    return 0;
            }
            else
            {
                ids = from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping where (f.FixID == nFixID && f.ExtensionName == sFirstDevID) select f.DevID;
                if (ids.Count() < 1)
                    return 0;
            }
            // The first match wins and is cast to byte, so a device ID above 255 would wrap.
            return (byte)ids.ToList()[0];
        }

        /// <summary>
        /// 获取 测试柜体 的DataGrid控件索引
        /// </summary>
        /// <param name="dataGrid_nIndex"></param>
        /// <returns></returns>
        public static FixDeviceMapping GetFixDeviceMappingByDataGrid_nIndex(int dataGrid_nIndex)
        {
            // Falls back to a new empty mapping instead of null when no row has this index, so
            // callers receive an object either way.
            IEnumerable<FixDeviceMapping> ids = from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping where f.nIndex == dataGrid_nIndex select f;
            if (ids.Count() > 0)
                return ids.ToList()[0];
            return new FixDeviceMapping();
        }

        /// <summary>
        /// 获取一个设备最大和最小的FixID
        /// </summary>
        /// <param name="dataGrid_nIndex">烧录通道的DataGrid控件索引</param>
        /// <param name="ncount">一个设备最大和最小的FixID插值</param>
        /// <param name="ncurr">当前烧录夹具索引</param>
        /// <returns></returns>
        public static bool GetTableBoundaries(int dataGrid_nIndex, out int ncount, out int ncurr)
        {
            ncount = 0;
            ncurr = 0;
            try
            {
                FixDeviceMapping fixdev = DFPMore.GetFixDeviceMappingByDataGrid_nIndex(dataGrid_nIndex);
                if (fixdev == null)
                    return false;

                // ncurr is set before counting, so it keeps this value even if a later step
                // throws.
                ncurr = fixdev.ExtensionName;
                // ncount is the number of mappings that share this row's device (OneZwjSomeFix on)
                // or this row's fixture (off). For example, three mappings with DevID 5, and
                // ExtensionName 2 on this row, give ncount 3, ncurr 2 and true.
                if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
                {
                    IEnumerable<FixDeviceMapping> list = from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                                                         where f.DevID == fixdev.DevID
                                                         select f;
                    ncount = list.Count();
                }
                else
                {
                    IEnumerable<FixDeviceMapping> list = from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                                                         where f.FixID == fixdev.FixID
                                                         select f;
                    ncount = list.Count();
                }
                // Success needs both values to be nonzero; exceptions are swallowed and also end
                // in false.
                if (0 != ncount && 0 != ncurr)
                    return true;
            }
            catch (System.Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// 获取FixID
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="btFirstFixID"></param>
        /// <returns></returns>
        public static int GetFixIDByDevID(int nDevID, int btFirstFixID = 0)
        {
            IEnumerable<int> ids;
            // With OneZwjSomeFix on, the device and the extension name must both match; otherwise
            // the device alone picks the fixture. -1 means no match, and the first match wins.
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                ids = from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                      where (f.DevID == nDevID && f.ExtensionName == btFirstFixID)
                      select f.FixID;
                if (ids.Count() < 1)
                    return -1;
            }
            else
            {
                ids = from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping where f.DevID == nDevID select f.FixID;
                if (ids.Count() < 1)
                    return -1;
            }
            return ids.ToList()[0];
        }

        /// <summary>
        /// 获取FixID
        /// </summary>
        /// <param name="devID"></param>
        /// <param name="unitID"></param>
        /// <param name="chlID"></param>
        /// <returns></returns>
        public static int FindFixID(int devID, int unitID, int chlID)
        {
            int btFirstFixID = 0;
            if (ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix)
            {
                // Only with OneZwjSomeFix on is the fixture config searched for the unit and
                // channel, and its FixID becomes the extension key. When the setting is off, the
                // key stays 0 and GetFixIDByDevID ignores it.
                IEnumerable<int> ids = from f in ConfigVariable.Instance.ConfigPlus.ListFixtureConfig where (f.UnitID == unitID && f.ChlID == chlID) select f.FixID;
                if (ids.Count() < 1)
                    return -1;
                btFirstFixID = ids.ToList()[0];
            }
            return GetFixIDByDevID(devID, btFirstFixID);
        }
    }
}
