using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One item of the step editor and the client that a user may hide (SystemSet.ListSysHideItem
    /// holds the hidden ones).
    /// </summary>
    [Serializable]
    public class SysHideItem
    {
        /// <summary>
        /// The items that can be hidden.
        /// </summary>
        public enum HideType
        {
            ControlPanel = 0,
            InEnquiry = 1,
            OutEnquiry = 2,
            QueryEnquiry = 3,
            Star = 4,
            StarEnd = 5,
            backup = 6,
            barcode = 7,
            stepDBCTab = 8,
            stepIfTab = 9,
            stepSMBusTab = 10,
            stepValueTab = 11,
        }

        /// <summary>
        /// The items offered for hiding, in the order they are listed.
        /// </summary>
        public static readonly List<HideType> DefaultHideItem = new List<HideType>((HideType[])Enum.GetValues(typeof(HideType)));

        public bool bHide { get; set; }

        public HideType HideItem { get; set; }

        /// <summary>
        /// The text an item is listed by.
        /// </summary>
        public static string Text(HideType type)
        {
            return type.ToString();
        }

        /// <summary>
        /// The text this item is listed by.
        /// </summary>
        public string Text()
        {
            return Text(HideItem);
        }
    }
}
