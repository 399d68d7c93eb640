using System.Windows.Forms;

namespace ValmeDex
{
    public class BtsUnit
    {
        /// <summary>
        /// Each family owns a block of 16 numbers, where the high bits equal the matching type
        /// value. A new unit must stay inside its family's block, or GetUnitType will file it under
        /// another family.
        /// </summary>
        public enum UnitIndex : int
        {
            /// <summary>
            /// Masking zero gives zero, so this unit reports as type.time.
            /// </summary>
            undefine = 0,// 免单位

            h = 1,    // 小时
            min = 2,  // 分钟
            s = 3,    // 秒
            ms = 4,   // 毫秒
            day = 5,   // 天
            //显示时间格式
            hhmmss = 8,  // 时分秒
            hhmmssms = 9, // 时分秒毫秒

            kV = 17,  // 千伏 
            V = 18,   // 伏
            mV = 19,  // 毫伏

            kA = 33,  // 千安
            A = 34,   // 安
            mA = 35,  // 毫安
            uA = 36,  // 微安

            kAh = 49, // 千安时
            Ah = 50,  // 安时
            mAh = 51, // 毫安时
            uAh = 52, // 微安时

            kWh = 65, // 千瓦时
            Wh = 66,  // 瓦时
            mWh = 67, // 毫瓦时
            uWh = 68, // 微瓦时

            kW = 82,  // 仟瓦
            W = 83,   // 瓦
            mW = 84,  // 毫瓦

            // 电阻 is ohm
            kOhm = 98, // 千欧
            Ohm = 99, // 欧
            mOhm = 100, // 毫欧
            Ohm1 = 101,  // R 欧(大写)

            //温度                 
            oC = 113,  // 摄氏度
            oF = 114,  // 华氏度

            //重量         
            kg = 129,  // 千克
            g = 130,   // 克
            mg = 131,  // 毫克
            ug = 132,  //微克
            t = 133,   //吨
            kg1 = 134,  //公斤

            // 电容
            F = 145,
            uF = 146,
            nF = 147,
            pF = 148,

            //压力
            Pa = 161,    // 帕
            kPa = 162,   // 千帕
            MPa = 163,   // 兆帕

            //长度
            nm = 177,  // 纳米
            um = 178,  // 微米
            mm = 179,  // 毫米
            cm = 180,  // 厘米
            dm = 181,  // 分米
            m = 182,  // 米

            //容量单位
            mAhg = 193, // 单位:mAh/g
            Ahg = 194,  // 单位:Ah/g
            mAhmg = 195, // 单位:mAh/mg
            uAhg = 196,  // 单位:uAh/g
            uAhmg = 197, // 单位:uAh/mg    

            //能量单位
            mWhg = 209,  // 单位:mWh/g
            Whg = 210,   // 单位:Wh/g
            mWhmg = 211, // 单位:mWh/mg
            uWhg = 212,  // 单位:uWh/g
            uWhmg = 213, // 单位:uWh/mg

            //保留
            NormalMax = 214,// 不使用单位

            //特殊显示单位
            DQDV = 0xFFF1, // dq/dv
            DQMDV = 0xFFF2,// dqm/dv
            
            humidity = 0xFFF3, // %

            //流量单位
            Flow = 0xFFF4, // 单位 cm3/s
            Flow01 = 0xFFF5, // 单位 cm3/minute

            //气体含量
            ppm = 0xFFF6, // 单位 ppm

            // 比容量
            cm2 = 0xFFF7, // 单位 cm2 面积单位     
            cm3 = 0xFFF8, // 单位 cm3 体积单位

            mAhcm = 0xFFF9,    // 单位 mAh/cm
            mAhcm2 = 0xFFFa,   // 单位 mAh/cm2
            mAhcm3 = 0xFFFb,   // 单位 mAh/cm3
            //比能量
            mWhcm = 0xFFFc,    // 单位 mWh/cm
            mWhcm2 = 0xFFFd,   // 单位 mWh/cm2
            mWhcm3 = 0xFFFe,   // 单位 mWh/cm3
        };

        public enum type
        {
            time = 0x0000,
            volt = 0x0010,
            curr = 0x0020,
            cap = 0x0030,
            eng = 0x0040,
            pow = 0x0050,
            ir = 0x0060,
            temp = 0x0070,
            weight = 0x0080, // 重量
            F = 0x0090,      // F
            pa = 0x00A0,// 压力
            length = 0x00B0, // 长度

            CapRate = 0x00C0, // 比容量
            EngRate = 0x00D0, // 比能量

            DQDV = 0x00D1, // dq/dv
            DQMDV = 0x00D2,// dqm/dv

            stepEditTime = 0xFFF0,
            DisplayTime = 0xFFF1,

            Press = 0xFFF2,    // 压力
            Humidity = 0xFFF3, // 湿度
            Flow = 0xFFF4,   // 流量

            VOC = 0xFFF5,  // voc 气体含量

            Square = 0xFFF6, // 面积 单位为cm2
            Cube = 0xFFF7, // 体积 单位为cm3

            CapRateLength = 0xFFF8,  // 比容量 Ah/cm
            CapRateSquare = 0xFFF9,  // 比容量 Ah/cm2
            CapRateCube = 0xFFFA,    // 比容量 Ah/cm3

            EngRateLength = 0xFFFB,  // 比能量 Wh/cm
            EngRateSquare = 0xFFFC,// 比能量 Wh/cm2
            EngRateCure = 0xFFFD,    // 比能量 Wh/cm3

            undefine = 0xFFFF
        };

        /// <summary>
        /// Returns the quantity family of a unit. Units numbered 0xFFF1 and up are matched one by
        /// one, because their numbers do not follow the block layout. Every other value below
        /// 0xFFFF is masked, and anything from 0xFFFF up gives type.undefine.
        /// </summary>
        public static type GetUnitType(UnitIndex u)
        {
           switch(u)
            {
               case UnitIndex.humidity:
                    return type.Humidity;
                case UnitIndex.Flow:
                case UnitIndex.Flow01:
                    return type.Flow;
                case UnitIndex.ppm:
                    return type.VOC;
                case UnitIndex.cm2:
                    return type.Square;
                case UnitIndex.cm3:
                    return type.Cube;
               case UnitIndex.mAhcm:
                    return type.CapRateLength;
               case UnitIndex.mAhcm2:
                    return type.CapRateSquare;
               case UnitIndex.mAhcm3:
                    return type.CapRateCube;
               case UnitIndex.mWhcm:
                    return type.EngRateLength;
               case UnitIndex.mWhcm2:
                    return type.EngRateSquare;
               case UnitIndex.mWhcm3:
                    return type.EngRateCure;
               case UnitIndex.DQDV:
                    return type.DQDV;
               case UnitIndex.DQMDV:
                    return type.DQMDV;
               default:
                    // Ordinary units sit in blocks of 16, and the high bits of each block equal
                    // that family's type value, so clearing the low four bits gives the family.
                    // For example, mAh = 51 = 0x33 and 0x33 & 0xFFF0 = 0x30, which is type.cap.
                    if ((int)u < 0xFFFF)
                        return (type)((int)u & 0xFFF0);
                    else
                        return type.undefine;
            }
             
             
        }
    }
}
