using System;
using System.IO;
using System.Xml.Serialization;
using Common;

namespace BTS9
{
    /// <summary>
    /// A temperature box configuration as XML text (the config column of tempbox_config_xml,
    /// written and read by the client itself).
    /// </summary>
    public static class XmlTempBox
    {
        public static string GetTempBoxConfigXmlStr(TempBoxConfig config)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TempBoxConfig));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, config);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The configuration the text holds; null when it holds none.
        /// </summary>
        public static TempBoxConfig GetTempBoxConfigFromXmlStr(string strXml)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TempBoxConfig));
                using (StringReader reader = new StringReader(strXml))
                {
                    return serializer.Deserialize(reader) as TempBoxConfig;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
        }
    }
}
