/*
 * Converts the service's enums and channel maps into the local bts* types used by the test logic,
 * and turns possibly-null values into usable defaults. The enum conversions are plain numeric
 * casts. The three fnCheckValueIsNull overloads work as a chain. The string overload turns a value
 * into text, can convert it with SystemUnit.ToBaseValueStr, and can blank zeros. The int overload
 * passes that text to int.TryParse. The two-argument generic overload only puts a fallback in
 * place of null. btsTestSetting and btsCaliResult inherit this class so their constructors can
 * call these helpers directly.
 */
using System;
using System.Collections.Generic;
using BatMes.Enums;
using Bramedor.BTS.Service;
using Bramedor.BTS.Service.WXA123;
using StepType = Bramedor.BTS.Service.StepType;
using static Common.Unit;
using Common;
using System.ServiceModel.Configuration;

namespace WCFManager
{
    /// <summary>
    /// 将自动测试逻辑处理中无法处比较的类型进行互相转化
    /// </summary>
    [Serializable]
    public class CFunctionInterface
    {
        /// <summary>
        /// 通道转化为BTS通道
        /// </summary>
        /// <param name="channel">CNB通道</param>
        /// <returns>BTS通道</returns>
        public Dictionary<int, btsChannelStatus> fnChannelToBtsChannel(Dictionary<int, ChannelStatus> channel)
        {
            // Keys are copied as they are, and each status is cast by its numeric value. The
            // mapping is only correct while both enums give matching members the same numbers. A
            // null dictionary makes the foreach throw.
            Dictionary<int, btsChannelStatus> btsChannel = new Dictionary<int, btsChannelStatus>();
            foreach (var pair in channel)
            {
                btsChannel[pair.Key] = (btsChannelStatus)pair.Value;
            }
            return btsChannel;
        }

        /// <summary>
        /// 托盘类型
        /// </summary>
        /// <param name="trayType">CNB托盘类型</param>
        /// <returns>BTS托盘类型</returns>
        public btsTrayType fnTrayTypeToBtsTrayType(TrayType trayType)
        {
            // This is a numeric cast, so a value with no matching btsTrayType member still
            // converts and keeps its number.
            return (btsTrayType)trayType;
        }

        /// <summary>
        /// 测试步骤类型
        /// </summary>
        /// <param name="stepType">CNB测试步骤类型</param>
        /// <returns>BTS测试步骤类型</returns>
        public btsStepType fnStepTypeToBtsStepType(StepType stepType)
        {
            return (btsStepType)stepType;
        }

        /// <summary>
        /// 校准步骤类型
        /// </summary>
        /// <param name="caliStepType">CNB校准步骤类型</param>
        /// <returns>BTS校准步骤类型</returns>
        public btsCaliStepType fnStepTypeToBtsStepType(CaliStepType caliStepType)
        {
            return (btsCaliStepType)caliStepType;
        }

        /// <summary>
        /// 处理对象空异常,限定类型
        /// </summary>
        /// <typeparam name="T">包含最大限定范围,应用于装载数据的对象,string,Char,Int,Long,Float,Double,Date</typeparam>
        /// <param name="obVar">装载的数据对象, int、decimal、string数据类型后续需要判断</param>
        /// <param name="valueNull">为空时赋值</param>
        /// <returns>string字符串内容与输出的数据类型T类型，需要保证输入类型与输出类型一致</returns>
        public T fnCheckValueIsNull<T>(T obVar,T valueNull)
        {
            T str = valueNull;

            // For a non-nullable value type T this test is always true, so obVar comes back
            // unchanged. The fallback is used only for a null reference or a nullable with no
            // value.
            if (obVar != null)
            {
                str = obVar;
            }
            return str;
        }

        /// <summary>
        /// 处理对象空异常,限定类型
        /// 此函数用于对数值类型的判定写入
        /// </summary>
        /// <typeparam name="T">包含最大限定范围,应用于装载数据的对象,string,Char,Int,Long,Float,Double,Date</typeparam>
        /// <param name="obVar">装载的数据对象, int、decimal、string数据类型后续需要判断</param>
        /// <param name="nullVar">为空时赋值</param>
        /// <param name="unitType">需要转化的单位类型</param>
        /// <returns></returns>
        public int fnCheckValueIsNull<T>(T obVar,int nullVar,UnitIndex unitType = UnitIndex.Default)
        {
            // If parsing fails, k keeps nullVar. So text that does not parse as
            // an int, or a converted value such as "1.5", gives nullVar.
            int k = nullVar;
            if (obVar != null)
            {
                int parsed;
                // The value goes through the string overload first, so it is turned into text and,
                // when unitType is not Default, unit-converted before parsing. isDeal stays false
                // there, so a zero is parsed as 0 rather than blanked. For example, the int 5 with
                // Default gives "5" and then 5.
                if (int.TryParse(fnCheckValueIsNull(obVar.ToString(), (UnitIndex)unitType),out parsed))
                {
                    k = parsed;
                }
            }
            return k;
        }

        /// <summary>
        /// 处理对象空异常,但不处理类型
        /// </summary>
        /// <typeparam name="T">包含最大限定范围,应用于装载数据的对象,string,Char,Int,Long,Float,Double</typeparam>
        /// <param name="obVar">装载的数据对象, int、decimal、string数据类型后续需要判断</param>
        /// <param name="unitType">需要转化的单位类型</param>
        /// <param name="isDeal">当值为0的情况下，是否定义为null</param>
        /// <returns></returns>
        public string fnCheckValueIsNull<T>(T obVar, UnitIndex unitType = UnitIndex.Default, bool isDeal = false)
        {
            string str = string.Empty;
            // isNull marks a zero-like value, and it only changes the result when isDeal is true.
            bool isNull = false;//空默认值

            if (obVar == null)
            {
                return str;
            }

            //基础类型实质
            Type type = obVar.GetType();
            string value = obVar.ToString();
            if (type.Equals(typeof(int)))
            {
                int k = 0;
                if (int.TryParse(value, out k))
                {
                    str = value;
                }
                if (k == 0)
                {
                    isNull = true;
                }
            }
            else if (type.Equals(typeof(long)))
            {
                long k = 0;
                if (long.TryParse(value, out k))
                {
                    str = value;
                }
                if (k == 0)
                {
                    isNull = true;
                }
            }
            else if (type.Equals(typeof(decimal)))
            {
                decimal k = 0.0m;
                if (decimal.TryParse(value, out k))
                {
                    str = value;
                }
                // Values within ±0.0000001 of zero count as zero. For example, 0.00000005 is
                // flagged and 0.000001 is not.
                if (k > -0.0000001m && k < 0.0000001m)
                {
                    isNull = true;
                }
            }
            else if (type.Equals(typeof(float)))
            {
                float k = 0.0f;
                if (float.TryParse(value, out k))
                {
                    str = value;
                }
                if (k > -0.0000001 && k < 0.0000001)
                {
                    isNull = true;
                }
            }
            else if (type.Equals(typeof(double)))
            {
                double k = 0.0;
                if (double.TryParse(value, out k))
                {
                    str = value;
                }
                if (k > -0.0000001 && k < 0.0000001)
                {
                    isNull = true;
                }
            }
            else if (type.Equals(typeof(string)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    str = value;
                }
                // Only the exact text "0" counts as zero; "0.0" or " 0" do not.
                if (value == "0")
                {
                    isNull = true;
                }
            }
            else if (type.Equals(typeof(DateTime)))
            {
                DateTime k = new DateTime(0);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    str = value;
                }
                // The zero-tick DateTime, formatted the same way, marks an unset date.
                if (value == k.ToString())
                {
                    isNull = true;
                }
            }

            // Blank text is never passed to the unit conversion. The zero test above used the
            // unconverted value.
            if (!string.IsNullOrWhiteSpace(str))
            {
                if (unitType != UnitIndex.Default)
                {
                    str = SystemUnit.ToBaseValueStr(str, unitType);
                }
            }

            // With isDeal true, a zero-like value gives an empty string even after conversion. A
            // null obVar has already returned empty above.
            if ((isNull & isDeal))
            {
                return string.Empty;
            }
            return str;
        }

        /// <summary>
        /// 托盘属性转换
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public TrayAttr ToTrayType(btsTrayType t)
        {
            TrayAttr at = TrayAttr.Default;

            // Only Calibration maps to BlueCaliTray. Every other tray type, including numbers with
            // no named member, becomes WorkTray, so TrayAttr.Default is never returned.
            if (t == btsTrayType.Calibration)
            {
                at = TrayAttr.BlueCaliTray;
            }
            else
            {
                at = TrayAttr.WorkTray;
            }
            return at;
        }
    }
}
