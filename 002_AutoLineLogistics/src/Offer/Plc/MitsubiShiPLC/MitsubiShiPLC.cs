using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;

namespace AutoLineLogistics.Offer.Plc.MitsubiShiPLC
{
    #region 数据帧类型枚举
    /**
    * 数据帧类型的枚举
    */
    public enum McFrame
    {
        /** MC-3E框架 */
        MC3E = 0,
        /** MC-4E框架*/
        MC4E = 1
    }
    #endregion

    #region 数据类型枚举
    /**
    * 数据类型的枚举
    */
    public enum PLCDeviceType
    {

        /** PLC设备类型 - M*/
        M = 144,
        /** PLC设备类型 - SM*/
        SM = 145,
        /** PLC设备类型 - L*/
        L = 146,
        /** PLC设备类型 - F*/
        F = 147,
        /** PLC设备类型 - V*/
        V = 148,
        /** PLC设备类型 - S*/
        S = 152,
        /** PLC设备类型 - X*/
        X = 156,
        /** PLC设备类型 - Y*/
        Y = 157,
        /** PLC设备类型 - B*/
        B = 160,
        /** PLC设备类型 - SB*/
        SB = 161,
        /** PLC设备类型 - DX*/
        DX = 162,
        /** PLC设备类型 - DY*/
        DY = 163,
        /** PLC设备类型 - D*/
        D = 168,
        /** PLC设备类型 - SD*/
        SD = 169,
        /** PLC设备类型 - R*/
        R = 175,
        /** PLC设备类型 - ZR*/
        ZR = 176,
        /** PLC设备类型 - W*/
        W = 180,
        /** PLC设备类型 - SW*/
        SW = 181,
        /** PLC设备类型 - TC*/
        TC = 192,
        /** PLC设备类型 - TS*/
        TS = 193,
        /** PLC设备类型 - TN*/
        TN = 194,
        /** PLC设备类型 - CC*/
        CC = 195,
        /** PLC设备类型 - CS*/
        CS = 196,
        /** PLC设备类型 - CN*/
        CN = 197,
        /** PLC设备类型 - SC*/
        SC = 198,
        /** PLC设备类型 - SS*/
        SS = 199,
        /** PLC设备类型 - SN*/
        SN = 200,
        /** PLC设备类型 - Z*/
        Z = 204,
        /** PLC设备类型 - TT*/
        TT = 205,
        /** PLC设备类型 - TM*/
        TM = 206,
        /** PLC设备类型 - CT*/
        CT = 207,
        /** PLC设备类型 - CM*/
        CM = 208,
        /** PLC设备类型 - A*/
        A = 209,
        /** PLC设备类型 - Max*/
        Max = 210
    }
    #endregion
}
