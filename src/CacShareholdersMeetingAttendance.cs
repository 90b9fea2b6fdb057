/*
 * Maps rows of tbCacShareholdersMeetingAttendance and turns their values into text for callers.
 * Every ToString variant starts from ToStringUrlParameters, which emits a query string of the
 * fields that are set. The other variants then strip the model prefix and question marks, or
 * escape characters. The static ALL and Row methods build exec command strings for [dbo].[sysData]
 * from the shared SysDataSP value and session values, and leave running them to the caller. The
 * three navigation properties load the parent meeting, shareholder and proxy customer on first
 * read and cache them in private fields.
 */
using System.Linq;
using System;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using System.Globalization;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbCacShareholdersMeetingAttendance", Schema = "dbo")]
    public partial class CacShareholdersMeetingAttendance
    {
        public CacShareholdersMeetingAttendance()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and thread; setting it changes the
        /// first argument of every later ALL and Row command. The getter is private, so outside
        /// code can write it but not read it.
        /// </summary>
        private static string _SysDataSP = "sysData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string _ModelName { get { return "CacShareholdersMeetingAttendance"; } }
        public string _TableName { get { return "tbCacShareholdersMeetingAttendance"; } }
        /// <summary>
        /// Reads from the Vc view rather than from the _TableName table.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[VcCacShareholdersMeetingAttendance]"; } }

        /// <summary>
        /// Removes the prefix, then every remaining "?", including any inside SysRef. For example,
        /// "CacShareholdersMeetingAttendance?EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;"
        /// becomes "EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public override string ToString()
        {
            string r = ToStringUrlParameters();
            return r.Replace("CacShareholdersMeetingAttendance?", "").Replace("CacShareholdersMeetingAttendance/", "").Replace("?", "");
        }
        /// <summary>
        /// Defaults withParents to true, so each set key is replaced by the parent's own parameter
        /// string. After the prefix is removed, "+", "#" and "&amp;" are percent-encoded, which
        /// also turns the field separators into %26: "EntryID=5&amp;IsDeleted=False&amp;" becomes
        /// "EntryID=5%26IsDeleted=False%26". Unlike ToString, "?" characters are kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string r = ToStringUrlParameters(withParents);
            r = r.Replace("CacShareholdersMeetingAttendance?", "").Replace("CacShareholdersMeetingAttendance/", "");
            return r.Replace("+", "%2B").Replace("#", "%23").Replace("&", "%26"); ;
        }
        /// <summary>
        /// Starts with the model name and "?", then adds one "name=value&amp;" per field. An
        /// EntryID or required key below 1, a null value and an empty SysRef are left out, while
        /// IsDeleted and SysRowVersion always appear, so the result always ends in "&amp;". For
        /// example, EntryID 5, meeting 3 and shareholder 7, with nothing else set, give
        /// "CacShareholdersMeetingAttendance?EntryID=5&amp;CacShareholdersMeetingFK=3&amp;CacShareholderFK=7&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// With withParents true, a key's value is read through its navigation property, which may
        /// query the database. Dates are written in the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "CacShareholdersMeetingAttendance"
                + ((EntryID < 1) ? "?" : "?EntryID=" + EntryID.ToString() + "&")
                + ((CacShareholdersMeetingFK < 1) ? "" : ((withParents) ? "CacShareholdersMeetingCacShareholdersMeetingFK=" + CacShareholdersMeetingCacShareholdersMeetingFK.ToStringUrlParameters(withParents) + "&" : "CacShareholdersMeetingFK=" + CacShareholdersMeetingFK.ToString() + "&"))
                + ((CacShareholderFK < 1) ? "" : ((withParents) ? "CacShareholderCacShareholderFK=" + CacShareholderCacShareholderFK.ToStringUrlParameters(withParents) + "&" : "CacShareholderFK=" + CacShareholderFK.ToString() + "&"))
                + ((!ProxyFK.HasValue) ? "" : ((withParents) ? "CustomerProxyFK=" + CustomerProxyFK.ToStringUrlParameters(withParents) + "&" : "ProxyFK=" + ProxyFK.ToString() + "&"))
                + ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }
        /// <summary>
        /// Same result as ToString, except that "CacShareholdersMeetingAttendance/" is not removed.
        /// </summary>
        public string ToStringUrl()
        {
            string r = ToStringUrlParameters();
            return r.Replace("CacShareholdersMeetingAttendance?", "").Replace("?", "");
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its '...' literal: "a'b" becomes "a''b".
        /// Null returns null, which string concatenation writes as nothing.
        /// </summary>
        private static string QuoteText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The arguments are, in order: SysDataSP in quotes, the session user id in quotes, the
        /// session id without quotes, search passed through Utils.valNull, then page number and
        /// size in invariant culture. The procedure name in the text is fixed; SysDataSP only
        /// travels as the first argument. Session values are inserted as returned, not through
        /// QuoteText.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [dbo].[sysData] '" + QuoteText(SysDataSP) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same text as RowLast, RowPrevious and RowNext: the ALL arguments up to
        /// search, then id in place of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec [dbo].[sysData] '" + QuoteText(SysDataSP) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec [dbo].[sysData] '" + QuoteText(SysDataSP) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec [dbo].[sysData] '" + QuoteText(SysDataSP) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec [dbo].[sysData] '" + QuoteText(SysDataSP) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns null without any query when the key is below 1. Otherwise it runs the SELECT
        /// through DTO.CacShareholdersMeeting_X on the first read and keeps the first row. If no
        /// row matches, FirstOrDefault gives null, the cache stays empty and the next read queries
        /// again. A cached parent is kept even after the key property is changed.
        /// </summary>
        [ForeignKey("CacShareholdersMeetingFK")][InverseProperty("CacShareholdersMeetingAttendanceCacShareholdersMeetingFKs")]public virtual CacShareholdersMeeting CacShareholdersMeetingCacShareholdersMeetingFK
        {
            get
            {
                if(CacShareholdersMeetingFK < 1) return null;
                if (_CacShareholdersMeetingCacShareholdersMeetingFK == null)
                {
                    _CacShareholdersMeetingCacShareholdersMeetingFK = ErpWeb.Services.Models.DTO.CacShareholdersMeeting_X("SELECT * FROM tbCacShareholdersMeeting WHERE EntryID=" + CacShareholdersMeetingFK.ToString()).FirstOrDefault();
                }
                return _CacShareholdersMeetingCacShareholdersMeetingFK;
            }
        }
        /// <summary>
        /// Follows the same load-once pattern as the meeting property, keyed on CacShareholderFK
        /// and tbCacShareholder.
        /// </summary>
        [ForeignKey("CacShareholderFK")][InverseProperty("CacShareholdersMeetingAttendanceCacShareholderFKs")]public virtual CacShareholder CacShareholderCacShareholderFK
        {
            get
            {
                if(CacShareholderFK < 1) return null;
                if (_CacShareholderCacShareholderFK == null)
                {
                    _CacShareholderCacShareholderFK = ErpWeb.Services.Models.DTO.CacShareholder_X("SELECT * FROM tbCacShareholder WHERE EntryID=" + CacShareholderFK.ToString()).FirstOrDefault();
                }
                return _CacShareholderCacShareholderFK;
            }
        }
        /// <summary>
        /// ProxyFK is nullable, so the test is HasValue rather than below 1, and a ProxyFK of 0
        /// still runs the query against tbCustomer.
        /// </summary>
        [ForeignKey("ProxyFK")][InverseProperty("CacShareholdersMeetingAttendanceProxyFKs")]public virtual Customer CustomerProxyFK
        {
            get
            {
                if(!ProxyFK.HasValue) return null;
                if (_CustomerProxyFK == null)
                {
                    _CustomerProxyFK = ErpWeb.Services.Models.DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + ProxyFK.ToString()).FirstOrDefault();
                }
                return _CustomerProxyFK;
            }
        }

        #region Private Fields

        /// <summary>
        /// The backing fields are hidden from the debugger, so only the public properties show
        /// there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _CacShareholdersMeetingFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _CacShareholderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ProxyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
        /// <summary>
        /// Caches filled only by the navigation getters; none of the key setters reset them.
        /// </summary>
        private CacShareholdersMeeting _CacShareholdersMeetingCacShareholdersMeetingFK;
        private CacShareholder _CacShareholderCacShareholderFK;
        private Customer _CustomerProxyFK;

        #endregion

        public int CacShareholderFK { get { return _CacShareholderFK; } set { _CacShareholderFK = value; } }
        public int CacShareholdersMeetingFK { get { return _CacShareholdersMeetingFK; } set { _CacShareholdersMeetingFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? ProxyFK { get { return _ProxyFK; } set { _ProxyFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
