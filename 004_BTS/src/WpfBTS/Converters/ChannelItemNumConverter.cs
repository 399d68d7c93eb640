/*
 * Builds the channel number label from the device type, unit ID, channel ID and a list of merged
 * channels. The device type prefix is added only when the start mode is W or all channels are
 * shown, and the current tree node is a test group or tree node. Each merged channel in the list
 * is appended with the same format, after a space.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using WpfCommon;
using WpfCommon.Models;

namespace WpfBTS.Converters
{
    public class ChannelItemNumConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // At least four bound values are required, and none may be unset. Otherwise the label
            // is null.
            if (values.Length <= 3 || DependencyProperty.UnsetValue == values[0] || DependencyProperty.UnsetValue == values[1] || DependencyProperty.UnsetValue == values[2] || DependencyProperty.UnsetValue == values[3])
            {
                return null;
            }

            string strNum = string.Empty;
            // Convert.ToUInt16 and ToByte throw when a value is out of range, for example a unit
            // ID of 300.
            ushort devType = System.Convert.ToUInt16(values[0]);
            byte unitID = System.Convert.ToByte(values[1]);
            int chlID = System.Convert.ToInt32(values[2]);
            bool bIsShowDevType = false;

            // RuntimeData settings are read on every conversion, so the label only updates when
            // one of the bound values changes.
            if (RuntimeData.SysConfig != null && RuntimeData.SysConfig.sysSet != null)
            {
                if (RuntimeData.SysConfig.sysSet.StartModee == SystemSet.StartMode.W || RuntimeData.SysConfig.sysSet.ShowAllChls)
                {
                    if (RuntimeData.CurrNode != null)
                    {
                        if ((RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.TestGroup || RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.TreeNode))
                        {
                            bIsShowDevType = true;
                        }
                    }
                }
            }

            if (bIsShowDevType)
            {
                // For example, device type 3, unit 2 and channel 5 give "3-2-5". Without the
                // prefix they give "2-5".
                strNum = string.Format("{0}-{1}-{2}", devType, unitID, chlID);
            }
            else
            {
                strNum = string.Format("{0}-{1}", unitID, chlID);
            }

            // If the fourth value is not a List of MainChannelModel, nothing is appended. For
            // example, merged channels 2-6 and 2-7 give "2-5 2-6 2-7".
            List<MainChannelModel> list = values[3] as List<MainChannelModel>;
            if (list != null && list.Count > 0)
            {
                foreach (var chl in list)
                {
                    if (bIsShowDevType)
                    {
                        strNum += string.Format(" {0}-{1}-{2}", devType, chl.UnitID, chl.ChlID);
                    }
                    else
                    {
                        strNum += string.Format(" {0}-{1}", chl.UnitID, chl.ChlID);
                    }
                }
            }

            return strNum;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
