using System;
using System.Text;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The text a Plus auto-line setting value is shown and chosen by: the words of its name
    /// ("GetStepFromMES" -> "Get step from MES", "R7_MES_WCF" -> "R7 MES WCF").
    /// </summary>
    internal static class PlusEnumText
    {
        public static string Words(string name)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '_')
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] != ' ')
                    {
                        sb.Append(' ');
                    }
                    continue;
                }
                if (i > 0 && char.IsUpper(c) && char.IsLower(name[i - 1]))
                {
                    sb.Append(' ');
                    bool acronym = i + 1 < name.Length && char.IsUpper(name[i + 1]);
                    sb.Append(acronym ? c : char.ToLowerInvariant(c));
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString().Trim();
        }

        public static string Text<T>(T value) where T : struct
        {
            return Words(value.ToString());
        }

        /// <summary>The value whose text (or name) is the given one; an unknown text throws.</summary>
        public static T FromText<T>(string text) where T : struct
        {
            string s = (text ?? string.Empty).Trim();
            foreach (T t in Enum.GetValues(typeof(T)))
            {
                if (Words(t.ToString()) == s || t.ToString() == s)
                {
                    return t;
                }
            }
            throw new ArgumentException(string.Format("unknown {0}: {1}", typeof(T).Name, text));
        }
    }
}
