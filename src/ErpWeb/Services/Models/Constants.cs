/*
 * Collects the plain text pieces, SQL literals, formats and limits that other classes join into
 * SQL, HTML, JSON and URL text; a second part of the same class adds the SQL pieces. Many
 * constants are synonyms with one value. Callers get exactly the text shown, which is meant to
 * land in SQL as a literal rather than act as a C# value. For example, EMPTY, _BLANK and N give
 * the text "null", and FALSE, NO and Numeric give "0".
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Named texts that the models, CRUD, DTO and BusinessLogic classes build their SQL, URL parameters and
    /// messages from.
    /// </summary>
    public static partial class Constants
    {
        #region text pieces

        public const string EmptyString = "";
        public const string Empty = "";
        /// <summary>
        /// EMPTY and vbNullStr are the four letters "null", so in SQL they write the NULL keyword,
        /// not an empty value.
        /// </summary>
        public const string EMPTY = "null";
        public const string vbNullStr = "null";
        /// <summary>
        /// vbCr, vbCrLf and NEWLINE give a carriage return, CR+LF and a line feed. The HTML forms
        /// use &lt;br /&gt; because a browser collapses line breaks in ordinary text.
        /// </summary>
        public const string vbCr = "\r";
        public const string vbCrLf = "\r\n";
        public const string NEWLINE = "\n";
        public const string NEWLINEHTML = "<br />";
        public const string HtmlLineBreak = "<br />";
        public const string HTML_NEW_LINE = "<br />";
        public const string MessageBreak = "+";
        public const string UrlSpace = "%20";
        public const string cSingleSpace = " ";
        public const string Comma = ",";
        public const string COMMA = ",";
        public const string cComma = ",";
        /// <summary>
        /// chrComma through SP_PARAMETER_SEPARATOR carry a trailing space while Comma, COMMA,
        /// cComma and DocSep do not: "a" + ", " + "b" gives "a, b".
        /// </summary>
        public const string chrComma = ", ";
        public const string SQLcomma = ", ";
        public const string SQL_comma = ", ";
        public const string CommaSpace = ", ";
        public const string COMMASPACE = ", ";
        public const string DelimiterInSql = ", ";
        public const string ParamSeparator = ", ";
        public const string SP_PARAMETER_SEPARATOR = ", ";
        public const string Colon = ":";
        public const string Equal = "=";
        public const string EqualSign = "=";
        public const string EQUALS = "=";
        public const string EQ = "=";
        /// <summary>
        /// An always-true predicate, so "WHERE 1=1" lets every further condition begin with " AND "
        /// without a special case for the first.
        /// </summary>
        public const string Eq1 = "1=1";
        public const string Amper = "&";
        public const string Ampersand = "&";
        public const string APOS = "&#39;";
        public const string singleQuote = "'";
        public const string doubleQuote = "\"";
        public const string jQuote = "\"";
        public const string SQL_singleQuote = "'";
        /// <summary>
        /// T-SQL escapes a quote inside a literal by doubling it: value.Replace(SQL_singleQuote,
        /// SQL_twoSingleQuotes) turns O'Brien into O''Brien, written as 'O''Brien'.
        /// </summary>
        public const string SQL_twoSingleQuotes = "''";
        public const string INVERTEDCOMMA = "\"";
        /// <summary>
        /// These are the escaped forms of " and \ inside a JSON string. Backslashes must be
        /// replaced before quotes, or the backslashes added for the quotes get doubled too.
        /// </summary>
        public const string INVERTEDCOMMAJSON = "\\\"";
        public const string BackSlash = "\\";
        public const string BACKSLASH = "\\";
        public const string BACKSLASHJSON = "\\\\";
        public const string UrlForwardSlash = "/";
        /// <summary>
        /// %2F and %20 are the percent-encodings of "/" and a space, the same as UrlSpace.
        /// </summary>
        public const string ForwardSlashReplacement = "%2F";
        public const string BlankSpaceReplacement = "%20";
        public const string ProtocolPrefix = "://";
        public const string DoubleDash = "--";
        public const string DOUBLE_QUOTES_UNICODE = "\u0022";
        public const string DOUBLE_QUOTES_UNICODE_HTMLesque = "&quot;";
        public const string TOKEN = "{token}";
        public const string TOKENSTRING = "";

        /// <summary>Starts and separates URL parameters (ToStringUrlParameters).</summary>
        public const string StartUrlParameters = "&";
        /// <summary>Closes the parameters of a parent written inside a URL parameter.</summary>
        public const string EndUrlParameters = "}&";
        public const string ParametersDelimiter = "&";
        public const string DocSep = ",";

        #endregion

        #region null, true, false and numbers as SQL or text values

        /// <summary>
        /// SQL keywords ignore case, so "null" and "NULL" act the same in SQL, but C# == on strings
        /// is case-sensitive, and TAG_NULL "[NULL]" matches neither.
        /// </summary>
        public const string NULL = "null";
        public const string Null = "null";
        public const string sNull = "null";
        public const string sqlNull = "null";
        public const string SQLnull = "null";
        public const string NullString = "null";
        public const string Null_String = "null";
        public const string NULL_TEXT = "null";
        public const string NullValue = "null";
        public const string SqlValueNULL = "null";
        public const string DBNull = "null";
        public const string TAG_NULL = "[NULL]";
        /// <summary>
        /// A null reference rather than text: "a" + VariableNull gives "a", but calling a method on
        /// it throws NullReferenceException.
        /// </summary>
        public const string VariableNull = null;
        public const string MYSQL_DECIMAL_NULL = "NULL";
        public const string _NIL = "null";
        public const string _NULL = "null";
        public const string _BLANK = "null";
        public const string NotAvailable = "null";
        public const string notApplicablevalue = "null";
        public const string SelectAll = "null";
        public const string NONE = "null";
        public const string debugUser = "null";

        /// <summary>
        /// Every constant in this group is "0", the SQL bit value for false. F belongs here, while
        /// N is "null".
        /// </summary>
        public const string Zero = "0";
        public const string ZERO = "0";
        public const string sZero = "0";
        public const string STR0 = "0";
        public const string _0 = "0";
        public const string _ZER = "0";
        public const string cSingleZero = "0";
        public const string z = "0";
        public const string False0 = "0";
        public const string FalseV = "0";
        public const string False_String = "0";
        public const string FalseString = "0";
        public const string sqlFALSE = "0";
        public const string FALSE = "0";
        public const string False = "0";
        public const string BITNO = "0";
        public const string NO = "0";
        public const string N = "null";
        public const string F = "0";
        public const string _DEFAULT_VALUE = "0";
        public const int IntZero = 0;

        public const string ONE = "1";
        public const string One = "1";
        public const string STR1 = "1";
        public const string True1 = "1";
        public const string TRUE = "1";
        public const string True = "1";
        public const string BITYES = "1";
        public const string Y = "1";
        public const string YES = "1";
        public const string Yes = "1";
        public const string Numeric = "0";
        /// <summary>
        /// "True" is what bool.ToString() gives, so it matches a formatted bool, not the bit value
        /// "1" of the constants above.
        /// </summary>
        public const string TrueString = "True";

        #endregion

        #region formats and dates

        /// <summary>
        /// MMM writes the abbreviated month name of the current culture, so the text changes with
        /// culture unless CultureInfo.InvariantCulture is passed. HH is the 24-hour clock.
        /// </summary>
        public const string PreferredDateFormat = "dd-MMM-yyyy";
        public const string PreferredDateTimeFormat = "dd-MMM-yyyy HH:mm";
        public const string DisplayDateFormat2 = "dd-MMM-yyyy";
        public const string DateFormat = "dd-MMM-yyyy";
        /// <summary>
        /// Two decimals with group separators: 1234.5 gives "1,234.50" under en-US.
        /// </summary>
        public const string DecimalFormat = "N2";

        /// <summary>The earliest date SQL Server's datetime holds; a date at or before it is unset.</summary>
        public static readonly DateTime SqlMinDate = new DateTime(1753, 1, 1);

        /// <summary>
        /// A T-SQL function call, written into SQL unquoted so that the server's clock supplies the
        /// value when the statement runs.
        /// </summary>
        public static readonly string sqlDateNowAsString = "GETDATE()";

        #endregion

        #region attribute lengths

        public const int MAX_150 = 150;
        public const int MAX_250 = 250;

        #endregion
    }
}
