using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// An object written as JSON text (Newtonsoft's JsonConvert), as the auto line logs its
    /// sorting conditions and step values.
    /// </summary>
    public static class JsonConExtensions
    {
        public static string JsonConSerializeObject(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
