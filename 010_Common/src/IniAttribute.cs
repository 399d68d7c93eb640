using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// Saves the properties of a settings object into an .ini file and loads them back, one
    /// section per object: a property marked [IniConventionalAttributes] is a plain key (its name)
    /// with its value as text; one marked [IniSpecialAttributes] is handed to the class's own
    /// special saver/loader (lists and nested settings, often in sections of their own).
    /// Saving goes through ComSaveIni (collected, then written with ComSaveIni.SaveIni); loading
    /// reads from the parameters of the file that LoadAllConfigParams read in.
    /// </summary>
    public static class IniAttribute
    {
        /// <summary>
        /// The section that lists the sections a list property was saved in (key: the property name).
        /// </summary>
        public const string ListDicSection = "ListDic";

        /// <summary>
        /// Separates the section names listed under ListDic.
        /// </summary>
        public const string ListDicInterval = "<<#<";

        private static readonly object _lock = new object();
        private static string _paramsPath;
        private static DateTime _paramsTime;
        private static Dictionary<string, Dictionary<string, string>> _params =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads every section and key of the file; later Read, ReadAllKeys and LoadIniConfig take
        /// their values from it.
        /// </summary>
        public static void LoadAllConfigParams(string strPath)
        {
            lock (_lock)
            {
                IniDocument doc;
                lock (IniFile._lock)
                {
                    doc = IniDocument.Load(strPath);
                }
                _params = null == doc
                    ? new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase)
                    : doc.ToDictionary();
                _paramsPath = strPath;
                _paramsTime = FileTime(strPath);
            }
        }

        /// <summary>
        /// A value of the file last read by LoadAllConfigParams, or strDefault.
        /// </summary>
        public static string Read(string strSection, string strKey, string strDefault)
        {
            lock (_lock)
            {
                Dictionary<string, string> keys;
                string value;
                if (null != strSection && null != strKey && _params.TryGetValue(strSection, out keys) && keys.TryGetValue(strKey, out value))
                {
                    return value;
                }
                return strDefault;
            }
        }

        /// <summary>
        /// The keys of a section of the file last read by LoadAllConfigParams.
        /// </summary>
        public static string[] ReadAllKeys(string strSection)
        {
            lock (_lock)
            {
                Dictionary<string, string> keys;
                if (null != strSection && _params.TryGetValue(strSection, out keys))
                {
                    return new List<string>(keys.Keys).ToArray();
                }
                return new string[0];
            }
        }

        /// <summary>
        /// The sections a list property was saved in (listed under [ListDic]).
        /// </summary>
        public static List<string> GetListDicSection(string strPath, string strName)
        {
            EnsureLoaded(strPath);
            List<string> sections = new List<string>();
            string value = Read(ListDicSection, strName, string.Empty);
            if (!string.IsNullOrEmpty(value))
            {
                foreach (string section in value.Split(new[] { ListDicInterval }, StringSplitOptions.RemoveEmptyEntries))
                {
                    sections.Add(section);
                }
            }
            return sections;
        }

        /// <summary>
        /// The name of the property the expression reads (a => a.Name gives "Name").
        /// </summary>
        public static string GetPropName<T>(Expression<Func<T, object>> expression)
        {
            System.Linq.Expressions.Expression body = expression.Body;
            UnaryExpression unary = body as UnaryExpression;
            if (null != unary)
            {
                body = unary.Operand;
            }
            MemberExpression member = body as MemberExpression;
            if (null == member)
            {
                throw new ArgumentException("The expression reads no property: " + expression);
            }
            return member.Member.Name;
        }

        /// <summary>
        /// Collects the marked properties of obj under [strSection] of the file, for ComSaveIni.SaveIni.
        /// </summary>
        public static void SaveIniConfig<T>(T obj, string strPath, string strSection, Action<T, PropertyInfo, object, string> saveSpecial = null)
        {
            if (null == obj)
            {
                return;
            }
            foreach (PropertyInfo pinfo in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!pinfo.CanRead || pinfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (pinfo.IsDefined(typeof(IniConventionalAttributes), true))
                {
                    ConventionalSaveIniConfig(pinfo, strPath, strSection, pinfo.GetValue(obj, null));
                }
                else if (pinfo.IsDefined(typeof(IniSpecialAttributes), true) && null != saveSpecial)
                {
                    saveSpecial(obj, pinfo, pinfo.GetValue(obj, null), strPath);
                }
            }
        }

        /// <summary>
        /// Sets the marked properties of obj (a new T when null) from [strSection] of the file;
        /// keys the file lacks leave their property as it was.
        /// </summary>
        public static T LoadIniConfig<T>(T obj, string strPath, string strSection, Action<T, PropertyInfo, string, string> loadSpecial = null)
        {
            EnsureLoaded(strPath);
            if (null == obj)
            {
                obj = Activator.CreateInstance<T>();
            }
            foreach (PropertyInfo pinfo in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (pinfo.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (pinfo.IsDefined(typeof(IniConventionalAttributes), true))
                {
                    ConventionalLoadIniConfig(obj, pinfo, Read(strSection, pinfo.Name, null));
                }
                else if (pinfo.IsDefined(typeof(IniSpecialAttributes), true) && null != loadSpecial)
                {
                    loadSpecial(obj, pinfo, Read(strSection, pinfo.Name, null), strPath);
                }
            }
            return obj;
        }

        /// <summary>
        /// Collects one property value as key = property name under [strSection].
        /// </summary>
        public static void ConventionalSaveIniConfig(PropertyInfo pinfo, string strPath, string strSection, object value)
        {
            ComSaveIni.WriteIniToDic(strPath, strSection, pinfo.Name, ToIniString(value, pinfo.PropertyType));
        }

        /// <summary>
        /// Sets the property from its text in the file; null text (no key) leaves it as it was.
        /// </summary>
        public static void ConventionalLoadIniConfig<T>(T obj, PropertyInfo pinfo, string str)
        {
            if (null == str || null == obj || !pinfo.CanWrite)
            {
                return;
            }
            pinfo.SetValue(obj, FromIniString(str, pinfo.PropertyType), null);
        }

        /// <summary>
        /// The text a value is kept as: plain for strings, numbers (invariant culture), bools, enums
        /// (their name) and dates; JSON for anything else.
        /// </summary>
        public static string ToIniString(object value, Type type)
        {
            if (null == value)
            {
                return string.Empty;
            }
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string))
            {
                return (string)value;
            }
            if (t.IsEnum)
            {
                return value.ToString();
            }
            if (t == typeof(float))
            {
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            }
            if (t == typeof(double))
            {
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            if (t == typeof(DateTime))
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (t == typeof(TimeSpan) || t == typeof(Guid))
            {
                return value.ToString();
            }
            string json = JsonConvert.SerializeObject(value);
            if (json.StartsWith("\""))
            {
                // A value kept as JSON text (a font, a colour ...) is stored without the quotes,
                // which an .ini read takes off anyway.
                return JsonConvert.DeserializeObject<string>(json);
            }
            return json;
        }

        /// <summary>
        /// The value of the given type that the text stands for (the reverse of ToIniString).
        /// </summary>
        public static object FromIniString(string str, Type type)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            if (null != underlying)
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    return null;
                }
                type = underlying;
            }
            if (type == typeof(string))
            {
                return str;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, str.Trim(), true);
            }
            if (type == typeof(bool))
            {
                string s = str.Trim();
                if (s == "1")
                {
                    return true;
                }
                if (s == "0" || s.Length == 0)
                {
                    return false;
                }
                return bool.Parse(s);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(str, CultureInfo.InvariantCulture);
            }
            if (type == typeof(TimeSpan))
            {
                return TimeSpan.Parse(str, CultureInfo.InvariantCulture);
            }
            if (type == typeof(Guid))
            {
                return Guid.Parse(str);
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                if (str.Trim().Length == 0)
                {
                    return Activator.CreateInstance(type);
                }
                return Convert.ChangeType(str.Trim(), type, CultureInfo.InvariantCulture);
            }
            string text = str.Trim();
            if (text.Length == 0)
            {
                return null;
            }
            if (!text.StartsWith("{") && !text.StartsWith("[") && !text.StartsWith("\"") && text != "null")
            {
                text = JsonConvert.ToString(text);
            }
            return JsonConvert.DeserializeObject(text, type);
        }

        private static DateTime FileTime(string strPath)
        {
            return string.IsNullOrEmpty(strPath) || !System.IO.File.Exists(strPath) ? DateTime.MinValue : System.IO.File.GetLastWriteTimeUtc(strPath);
        }

        /// <summary>
        /// Reads the file in unless its parameters are those read last (and it has not changed since).
        /// </summary>
        private static void EnsureLoaded(string strPath)
        {
            lock (_lock)
            {
                if (string.Equals(_paramsPath, strPath, StringComparison.OrdinalIgnoreCase) && _paramsTime == FileTime(strPath))
                {
                    return;
                }
            }
            LoadAllConfigParams(strPath);
        }
    }
}
