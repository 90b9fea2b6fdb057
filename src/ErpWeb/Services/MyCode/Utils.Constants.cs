using System;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Ascending sort order, as SQL writes it.
        /// </summary>
        public const string ASC = "ASC";

        /// <summary>
        /// The separator between the name=value pairs of URL parameters (ToStringUrlParameters).
        /// </summary>
        public const string AMP = "&";

        /// <summary>
        /// Zero as SQL text (a default for a missing number).
        /// </summary>
        public const string ZERO = "0";

        /// <summary>
        /// The SQL LIKE wildcard as a literal, for LIKE CONCAT(cs10, @0, cs10).
        /// </summary>
        public const string cs10 = "'%'";

        /// <summary>
        /// Whether riders share trips (the app's sharing mode); off unless set.
        /// </summary>
        public static bool SharingMode;

        /// <summary>
        /// HTML pieces of the notification mails: a block, one line of it (label, Tab, value), line breaks.
        /// </summary>
        public const string DivStart = "<div>";
        public const string RowStart = "<div>";
        public const string Tab = "&nbsp;";
        public const string RowEnd = "</div>";

        public static string BR()
        {
            return "<br />";
        }

        public static string BR2()
        {
            return "<br /><br />";
        }

        /// <summary>
        /// Page size and page number when a list call names none (as the ALL queries take them: page 1 of 25).
        /// </summary>
        public const int PageSizeDefault = 25;
        public const int PageNumberDefault = 1;

        /// <summary>
        /// An entry id no record has (ids start at 1).
        /// </summary>
        public const int INVALID_INT_POSITIVE = -1;

        /// <summary>
        /// Which records a list takes by their deletion mark.
        /// </summary>
        public enum DeletionStatus
        {
            Default = 0,
        }

        /// <summary>
        /// Kinds of grid a list is shown in.
        /// </summary>
        public static class GridType
        {
            public const string Normal = "Normal";
        }

        /// <summary>
        /// Marks a method that compares the fields of a record with its stored copy.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class CompareFieldsAttribute : Attribute
        {
        }
    }
}
