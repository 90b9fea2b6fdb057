using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ErpWeb.Services
{
    /// <summary>
    /// Text forms of the model classes' url parameters (ToStringUrlParameters).
    /// </summary>
    public static class UrlStringExtensions
    {
        /// <summary>
        /// Url parameters ("?a=1&amp;b=x&amp;") as a JSON object ({"a":"1","b":"x"}); a name without '=' gets an empty value.
        /// </summary>
        public static string ToUrlToJson(this string urlParameters)
        {
            if (urlParameters == null)
                return null;
            List<string> pairs = new List<string>();
            foreach (string part in urlParameters.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                string name = eq < 0 ? part : part.Substring(0, eq);
                string value = eq < 0 ? "" : part.Substring(eq + 1);
                pairs.Add(JsonConvert.ToString(name) + ":" + JsonConvert.ToString(value));
            }
            return "{" + string.Join(",", pairs) + "}";
        }

        /// <summary>
        /// The text with each line break ("\r\n", "\r" or "\n") written as Environment.NewLine.
        /// </summary>
        public static string ToNewLine(this string text)
        {
            if (text == null)
                return null;
            return text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
