/*
 * Wraps each Utils helper as an extension method that passes its arguments through unchanged and
 * returns whatever Utils returns, so every rule about parsing, quoting, defaults and session
 * access lives in Utils alone. Because extension methods are static, a call on a null receiver
 * such as ((string)null).valNull() does not throw here; the null reaches Utils as it is.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services
{
    /// <summary>
    /// The Utils members that callers also write in extension form (x.valNull(), reader["c"].GetDBInt32()).
    /// Utils keeps them as plain static methods, so that files with "using static Utils" can call them by their
    /// bare names; these forward to them.
    /// </summary>
    public static class UtilsExtensions
    {
        public static string GetSessionValue(this string key) { return Utils.GetSessionValue(key); }
        /// <summary>
        /// Overloads are chosen at compile time: a call that supplies a default argument reaches
        /// Utils' two-argument form, not the one-argument form above.
        /// </summary>
        public static string GetSessionValue(this string key, string defaultValue) { return Utils.GetSessionValue(key, defaultValue); }
        public static void SetSessionValue(this string key, string value, bool keep) { Utils.SetSessionValue(key, value, keep); }
        public static string valNull(this string value) { return Utils.valNull(value); }
        public static string valNull(this string value, bool isNumeric) { return Utils.valNull(value, isNumeric); }
        public static string SingleQuotes(this string value) { return Utils.SingleQuotes(value); }
        public static string SingleQuotesExceptNull(this string value) { return Utils.SingleQuotesExceptNull(value); }
        public static string SingleQuotesNone(this string value) { return Utils.SingleQuotesNone(value); }
        public static string ToDateString(this DateTime? value) { return Utils.ToDateString(value); }
        public static string ToDateString(this DateTime value) { return Utils.ToDateString(value); }
        /// <summary>
        /// The task from Utils.V is handed back without await, so the caller must await it; W
        /// returns its reader synchronously.
        /// </summary>
        public static Task<SqlDataReader> V(this string sql) { return Utils.V(sql); }
        public static SqlDataReader W(this string sql) { return Utils.W(sql); }
        /// <summary>
        /// The defaults declared on these wrappers are the ones sent to Utils, so callers that omit
        /// them get null, 0, false or default(DateTime), which is DateTime.MinValue, whatever Utils
        /// itself declares.
        /// </summary>
        public static string GetDBString(this object value, string defaultValue = null) { return Utils.GetDBString(value, defaultValue); }
        public static int GetDBInt32(this object value, int defaultValue = 0) { return Utils.GetDBInt32(value, defaultValue); }
        public static int? GetDBInt32Null(this object value) { return Utils.GetDBInt32Null(value); }
        public static long GetDBInt64(this object value, long defaultValue = 0) { return Utils.GetDBInt64(value, defaultValue); }
        public static bool GetDBBool(this object value, bool defaultValue = false) { return Utils.GetDBBool(value, defaultValue); }
        public static decimal GetDBDecimal(this object value, decimal defaultValue = 0) { return Utils.GetDBDecimal(value, defaultValue); }
        public static decimal? GetDBDecimalNull(this object value) { return Utils.GetDBDecimalNull(value); }
        public static DateTime GetDBDateTime(this object value, DateTime defaultValue = default(DateTime)) { return Utils.GetDBDateTime(value, defaultValue); }
        public static DateTime? GetDBDateTimeNull(this object value) { return Utils.GetDBDateTimeNull(value); }
    }
}
