using System;

namespace Common
{
    /// <summary>
    /// Settings types of the MiniCell auto-line window: the BIS (MES) interface the line talks
    /// through and the interfaces a device remark names.
    /// </summary>
    public partial class MiniCellConfig
    {
        /// <summary>
        /// The interface the line sends its results to the BIS/MES through.
        /// </summary>
        public enum BISInterfaceType
        {
            Disable,
            Mini,
            NOTMini,
            New,
            Other,
            OTHER_BCT_DataBase,
            APIv3,
            DB,
            SQL,
            TCP,
            FTPCSV,
            PIEF,
            IboxN,
            UniversalSocket,
            TransferInterface_1,
            TransferInterface_2,
            _14Interface,
        }

        /// <summary>
        /// Interfaces a device remark names (laser welding lines).
        /// </summary>
        public enum DevRemark
        {
            ACTBarcodesQuery,
            ACTLoadFlow,
            ACTResultData,
            ACTResultQuery,
        }

        /// <summary>
        /// Interfaces a device remark names (CTE lines).
        /// </summary>
        public enum CTEDevRemark
        {
            CTEGroupTest,
            产品过站服务,
            离线抛数据服务,
            CheckUserDo,
        }

        /// <summary>
        /// DBC data items kept with a CTE line's config.
        /// </summary>
        public enum DBCData
        {
        }

        /// <summary>
        /// The text the settings window shows for an interface type (its name).
        /// </summary>
        public static string BISInterfaceTypeText(BISInterfaceType type)
        {
            return type.ToString();
        }

        /// <summary>
        /// The interface type a settings text names; an unknown text is Disable.
        /// </summary>
        public static BISInterfaceType TextBISInterfaceType(string text)
        {
            BISInterfaceType type;
            if (!string.IsNullOrEmpty(text) && Enum.TryParse<BISInterfaceType>(text.Trim(), out type))
            {
                return type;
            }
            return BISInterfaceType.Disable;
        }
    }
}
