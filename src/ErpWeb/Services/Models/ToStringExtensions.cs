using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The steps by which the entities' ToString, ToStringJson and ToStringUrl turn the text of ToStringUrlParameters
    /// ("?" + name=value pairs, each closed by "&amp;") into display, json and url text (DepartmentKpi.cs, DepartmentMapping.cs).
    /// </summary>
    public static class ToStringExtensions
    {
        /// <summary>The url parameter text with its escaped characters (%20 ...) turned back into plain characters.</summary>
        public static string ToStringConvert(this string text)
        {
            return Uri.UnescapeDataString(text);
        }

        /// <summary>The text without double quotes.</summary>
        public static string ToStringNoQuotes(this string text)
        {
            return text.Replace("\"", "");
        }

        /// <summary>The parameters as a list: the "?" that starts them dropped, each separator written as ", ".</summary>
        public static string ToStringParams(this string text)
        {
            return text.RemoveParameterInitilization().Replace(ToStringUrlParams.c, ", ");
        }

        /// <summary>Each forward slash escaped as json writes it (\/).</summary>
        public static string ToStringForwardSlash(this string text)
        {
            return text.Replace("/", "\\/");
        }

        /// <summary>The list without the separator that the last parameter leaves at its end.</summary>
        public static string ToStringCleanParams(this string text)
        {
            return text.TrimEnd().TrimEnd(',');
        }

        /// <summary>The text without the "?" that starts the url parameters.</summary>
        public static string RemoveParameterInitilization(this string text)
        {
            return text.Replace("?", "");
        }

        /// <summary>The text without the url parameter separators.</summary>
        public static string RemoveParameterSeperator(this string text)
        {
            return text.Replace(ToStringUrlParams.c, "");
        }
    }
}
