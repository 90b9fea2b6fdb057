/*
 * Builds the text of a T-SQL call to the stored procedure [dbo].[sysData] from a set of optional
 * integer filters for shareholders' meeting attendance. Callers set the nullable filter
 * properties, often through MVC model binding, and then call Search to get the command string.
 * Each filter that has a value becomes a named parameter. Filters left null add nothing to the
 * call.
 */
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacShareholdersMeetingAttendance_Search
    {
        public CacShareholdersMeetingAttendance_Search()
        {
        }

        private string _SysDataSP = "sysData";
        public string SysDataSP
        {
            // With a private getter, outside code can set this value but only this class can read
            // it, when it passes it as the first argument of the call.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Doubles single quotes so the value stays one T-SQL string literal, e.g. O'Neil becomes
        /// O''Neil; null stays null and concatenates as an empty string.
        /// </summary>
        private static string QuoteText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public string Search()
        {
            // Three positional arguments come first: the quoted SysDataSP, the quoted user entry
            // ID and the unquoted session ID. Named filters follow, because T-SQL needs positional
            // arguments before named ones. With only EntryID_1 = 5 set, the text ends "...,
            // @EntryID_1 = " followed by Utils.valNull("5", true).
            return "exec [dbo].[sysData] '" + QuoteText(SysDataSP) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
                + ((!EntryID_1.HasValue) ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + ((!EntryID_2.HasValue) ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + ((!CacShareholdersMeetingFK_1.HasValue) ? "" : ", @CacShareholdersMeetingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CacShareholdersMeetingFK_1.ToString(), true))
                + ((!CacShareholdersMeetingFK_2.HasValue) ? "" : ", @CacShareholdersMeetingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CacShareholdersMeetingFK_2.ToString(), true))
                + ((!CacShareholderFK_1.HasValue) ? "" : ", @CacShareholderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CacShareholderFK_1.ToString(), true))
                + ((!CacShareholderFK_2.HasValue) ? "" : ", @CacShareholderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CacShareholderFK_2.ToString(), true))
                + ((!ProxyFK_1.HasValue) ? "" : ", @ProxyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProxyFK_1.ToString(), true))
                + ((!ProxyFK_2.HasValue) ? "" : ", @ProxyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProxyFK_2.ToString(), true));
        }

        #region Private Fields
        /// <summary>
        /// Every field starts as null, so a new instance adds no filter parameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CacShareholdersMeetingFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CacShareholdersMeetingFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CacShareholderFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CacShareholderFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProxyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProxyFK_2;

        #endregion
        public int? CacShareholderFK_1 { get { return _CacShareholderFK_1; } set { _CacShareholderFK_1 = value; } }
        public int? CacShareholderFK_2 { get { return _CacShareholderFK_2; } set { _CacShareholderFK_2 = value; } }
        public int? CacShareholdersMeetingFK_1 { get { return _CacShareholdersMeetingFK_1; } set { _CacShareholdersMeetingFK_1 = value; } }
        public int? CacShareholdersMeetingFK_2 { get { return _CacShareholdersMeetingFK_2; } set { _CacShareholdersMeetingFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? ProxyFK_1 { get { return _ProxyFK_1; } set { _ProxyFK_1 = value; } }
        public int? ProxyFK_2 { get { return _ProxyFK_2; } set { _ProxyFK_2 = value; } }
    }
}
