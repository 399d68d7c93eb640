/*
 * Loads a user group's channel permissions from MySQL and turns each stored code into a 64-byte
 * bitmap. GetChlPepodom queries chl_group for the group, parses each row's hex popedomcode into 64
 * bytes with HexStringToByte, and passes them through BackwardSolutionlPepodomCode. It then
 * appends a GROUP_CHL for each row to the caller's list. The helpers share no state.
 */
using Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using static BTSCS.PacketGetPopedomResp;

namespace WpfBTS.Utils
{
    public class AuthorityUtil
    {


        /// <summary>
        /// Shifts the 512-bit code up one position: bit k of byte i (LSB first) sets index i*8+k+1,
        /// and CopyTo packs index n into byte n/8, bit n%8. So 0x01 in byte 0 becomes 0x02, and
        /// 0x80 in byte 0 becomes 0x01 in byte 1. The top bit of byte 63 would map to 512 and is
        /// dropped. Input shorter than 64 bytes is logged and yields 64 zero bytes.
        /// </summary>
        public static byte[] BackwardSolutionlPepodomCode(byte[] bySqlPep)
        {
            try
            {
                BitArray bit = new BitArray(64 * 8);
                for (int i = 0; i < 64; i++)
                {
                    for (int j = i * 8 + 1; j < 8 * (i + 1) + 1; j++)
                    {
                        if (j < 512)
                        {
                            byte byOldData = bySqlPep[i];
                            // OR-ing bit (j-1)%8 leaves the byte unchanged only if that bit is
                            // already set; % binds tighter than <<.
                            byte byNewData = (byte)(Convert.ToInt32(byOldData.ToString()) | (1 << (j - 1) % 8));
                            if (byOldData == byNewData)
                            {
                                bit[j] = true;
                            }
                        }
                    }
                }

                byte[] by = new byte[64];
                bit.CopyTo(by, 0);

                return by;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("反向解-权限码异常：{0}", ex.Message));
                return new byte[64];
            }

        }

        /// <summary>
        /// Each pair of characters becomes one byte, high nibble first, so "3F" gives 3&lt;&lt;4 |
        /// 15 = 63; an odd last character is ignored.
        /// </summary>
        public static byte[] HexStringToByte(string hex)
        {
            int len = (hex.Length / 2);
            byte[] result = new byte[len];
            char[] achar = hex.ToCharArray();
            for (int i = 0; i < len; i++)

            {

                int pos = i * 2;

                result[i] = (byte)(ToByte(achar[pos]) << 4 | ToByte(achar[pos + 1]));

            }

            return result;

        }

        private static int ToByte(char c)

        {

            // Only uppercase hex digits appear in the lookup string.
            byte b = (byte)"0123456789ABCDEF".IndexOf(c);

            return b;

        }


        public static bool GetChlPepodom(List<GROUP_CHL> lstChls, string strGrpName, string strIP)
        {
            try
            {
                // Escaping stops quotes in the name from ending the SQL literal.
                string strSafeGrpName = MySql.Data.MySqlClient.MySqlHelper.EscapeString(strGrpName ?? string.Empty);
                string strSqlCmd = "SELECT * FROM chl_group WHERE group_name ='" + strSafeGrpName +
                    "' ORDER BY server_ip, dev_id, unit_id, chl_id ;";
                DataView dv = MySqlHelper.Execute(strIP, strSqlCmd, false);
                if (null == dv)
                {
                    return false;
                }

                for (int i = 0; i < dv.Count; ++i)
                {
                    GROUP_CHL chl = new GROUP_CHL();
                    string str = Sql.ParseStr(dv, i, "server_ip");
                    string strPepodom = Sql.ParseStr(dv, i, "popedomcode");

                    chl.Dev_id = Sql.ParseInt32(dv, i, "dev_id");
                    chl.Unit_id = Sql.ParseInt32(dv, i, "unit_id");
                    chl.Chl_id = Sql.ParseInt32(dv, i, "chl_id");
                    chl.Server_IP = System.Text.Encoding.ASCII.GetBytes(str);

                    //用户组权限码
                    int nNum = 64;
                    byte[] byPepodomCode = new byte[nNum];
                    // This needs at least 128 hex characters. With fewer, Substring throws and the
                    // method returns false, keeping rows already added.
                    for (int n = 0; n < nNum; n++)
                    {
                        int nSrart = n * 2;
                        int nLength = 2;
                        string str1 = strPepodom.Substring(nSrart, nLength);
                        byPepodomCode[n] = HexStringToByte(str1)[0];
                    }
                    chl.Popedom = BackwardSolutionlPepodomCode(byPepodomCode);
                    chl.UserGroup = System.Text.Encoding.ASCII.GetBytes(strGrpName);

                    lstChls.Add(chl);
                }
                // A group with no rows still returns true.
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
