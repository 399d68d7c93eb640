using System;

namespace Common
{
    public partial class MiniCellConfig
    {
        /// <summary>
        /// The name a laser welding line's interface is listed by in the device remark page (the
        /// MES web API's own name).
        /// </summary>
        public static string HZHPInterfaceTypeText(DevRemark type)
        {
            return type.ToString();
        }

        /// <summary>
        /// The laser welding line's interface a listed name stands for; an unknown name is the
        /// first interface.
        /// </summary>
        public static DevRemark TextHZJPInterfaceType(string text)
        {
            DevRemark type;
            if (!string.IsNullOrEmpty(text) && Enum.TryParse<DevRemark>(text.Trim(), out type))
            {
                return type;
            }
            return DevRemark.ACTBarcodesQuery;
        }

        /// <summary>
        /// The name a CTE line's interface is listed by: the MES action it calls (GroupTest,
        /// WipTest for the pass-station service, OfflineUploadData for the offline data service,
        /// CheckUserDo).
        /// </summary>
        public static string CTEInterfaceTypeText(CTEDevRemark type)
        {
            switch (type)
            {
                case CTEDevRemark.CTEGroupTest:
                    return "GroupTest";
                case CTEDevRemark.产品过站服务:
                    return "WipTest";
                case CTEDevRemark.离线抛数据服务:
                    return "OfflineUploadData";
                default:
                    return type.ToString();
            }
        }

        /// <summary>
        /// The CTE line's interface a listed name stands for (the reverse of CTEInterfaceTypeText;
        /// an enum name is taken too); an unknown name is CTEGroupTest.
        /// </summary>
        public static CTEDevRemark TextCTEInterfaceType(string text)
        {
            string name = text == null ? string.Empty : text.Trim();
            foreach (CTEDevRemark type in Enum.GetValues(typeof(CTEDevRemark)))
            {
                if (CTEInterfaceTypeText(type) == name)
                {
                    return type;
                }
            }
            CTEDevRemark parsed;
            if (name.Length > 0 && Enum.TryParse<CTEDevRemark>(name, out parsed))
            {
                return parsed;
            }
            return CTEDevRemark.CTEGroupTest;
        }
    }
}
