// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Net;
using System.Text.RegularExpressions;

namespace DevComponents.DotNetBar
{
    /// <summary>Reads the text markup (&lt;a href=...&gt;, &lt;b&gt;, &lt;br/&gt; ...) that item and label texts may hold.</summary>
    internal static class Markup
    {
        private static readonly Regex Tag = new Regex("<[^<>]+>");
        private static readonly Regex Break = new Regex("<br\\s*/?>", RegexOptions.IgnoreCase);
        private static readonly Regex Link = new Regex("<a\\s+href\\s*=\\s*[\"']?([^\"'>]*)[\"']?\\s*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static string StripTags(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text ?? "";
            }
            string plain = Break.Replace(text, "\n");
            return WebUtility.HtmlDecode(Tag.Replace(plain, ""));
        }

        public static string FirstHref(string text)
        {
            Match match = Link.Match(text ?? "");
            return match.Success ? match.Groups[1].Value : null;
        }
    }
}
