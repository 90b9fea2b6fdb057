/*
 * Maps the tbIssueType table to a model that turns itself and its search filters into query
 * strings for a stored-procedure data service. ToStringUrlParameters serializes an instance, and
 * ToString, ToStringJson and ToStringUrl rewrite that output by text replacement. The static URL
 * builders send a command type (3 for a page, 4 to 7 for row navigation) with the static SysDataSP
 * and the session user and session id. IssueType_Search carries paired _1/_2 bounds and sends
 * command type 1, and StaffReportIssuesIssueTypeFKs loads child rows by matching this EntryID.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbIssueType", Schema = "dbo")]
    public class IssueType
    {
        #region  << Properties >>

        /// <summary>
        /// ToStringUrlParameters writes an EntryID below 1 as an empty value, so 0 reads as unset.
        /// </summary>
        public Int32 EntryID { get; set; }
        public String IssueTypeName { get; set; }
        public Int32? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Int32? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        /// Because this is static, one procedure name is shared by every IssueType caller in the
        /// process; it is sent as pDataSP as it stands, which is empty until assigned.
        /// </summary>
        private static String _SysDataSP = "";
        public static String SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        public String _ModelName { get { return "IssueType"; } }
        public String _TableName { get { return "tbIssueType"; } }
        public String _SelectSQL { get { return "SELECT * FROM tbIssueType " ; } }

        public override string ToString() { return this.ToStringUrlParameters(false).Replace("pUserEntryID=", "UserEntryID=").Replace("pSessionID=", "SessionID=").Replace("?","");   }
        /// <summary>
        /// Rewrites the parameter string by plain replacement: '?' becomes '{', each '=' becomes
        /// ":'" and each '&amp;' becomes "',". An '=' or '&amp;' inside IssueTypeName is rewritten
        /// too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("pUserEntryID=", "UserEntryID=").Replace("pSessionID=", "SessionID=")
                .Replace("?", "{").Replace("=", ":'").Replace("&", "',")
                ;
        }        
        /// <summary>
        /// Emits every column, leaving unset ones empty, then command type 2. For EntryID 5, name
        /// 'Bug' and nothing else set, it returns
        /// '?&amp;EntryID=5&amp;IssueTypeName=Bug&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;pSQLCommandType=2'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string url = "?";
                                url += "&EntryID=" + (this.EntryID < 1 ? "": this.EntryID.ToString())+"";
                                url += "&IssueTypeName=" + (string.IsNullOrEmpty(IssueTypeName) ? "" : IssueTypeName) + "";
                                url += "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString())+"";
                                // Dates use DateTime.ToString with the current culture, so their
                                // text depends on the server's culture settings.
                                url += "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString())+"";
                                url += "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString())+"";
                                url += "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString())+"";
                                url += "&IsDeleted=" + IsDeleted + "";
                                url += "&SysRowVersion=" + SysRowVersion + "";
            url += "&pSQLCommandType=2";
            return url;
        }
        /// <summary>
        /// Strips '?', the command type text and every '&amp;', so the name=value pairs run
        /// together with no separator.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace("?", "").Replace("SQLCommandType=2", "") .Replace("&", ""); }

        #endregion        
        
        #region  << Relations Methods>>

        [System.Diagnostics.DebuggerStepThrough]
        public virtual async Task<ICollection<StaffReportIssues>> StaffReportIssuesIssueTypeFKs(string sqlFilter = "")
        {
            // Appends this EntryID as the IssueType_FK match and then sqlFilter after a space, so
            // a non-empty filter has to continue the WHERE clause, for example 'AND IsDeleted=0'.
            return await DTO.StaffReportIssues(new StaffReportIssues()._SelectSQL + " WHERE IssueType_FK=" + EntryID  + " " + sqlFilter );
        }

        #endregion

        #region << URL Methods >>
        /// <summary>
        /// Command type 3 asks for one page. Search passes through valNull and is escaped, and the
        /// page values use the invariant culture. The user and session id are read from the session
        /// on each call.
        /// </summary>
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?pSQLCommandType=3"
                    + "&pDataSP=" + SysDataSP
                    + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)

                    + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                    + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                    + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in command type, 4 to 7. Each one
        /// sends the current search and the given id.
        /// </summary>
        public static string RowFirst(Int32 id, String search = "")
        {
            return "?pSQLCommandType=4"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowLast(Int32 id, String search = "")
        {
            return "?pSQLCommandType=5"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(Int32 id, String search = "")
        {
            return "?pSQLCommandType=6"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowNext(Int32 id, String search = "")
        {
            return "?pSQLCommandType=7"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endregion
    }
    /// <summary>
    /// Holds filter bounds for an issue type search. Every bound that is set is sent by
    /// Search.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class IssueType_Search
    {
        /// <summary>
        /// Each field has a _1 and a _2 bound. Search sends a bound only when it is non-null.
        /// </summary>
        public Int32? EntryID_1 { get; set; }
        public String IssueTypeName_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public String IssueTypeName_2 { get; set; }

        /// <summary>
        /// Unlike IssueType.SysDataSP, this is per instance. The Bind attribute keeps MVC model
        /// binding from filling it from request data, so server code has to assign it.
        /// </summary>
        private String _SysDataSP = "";
        public String SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        public IssueType_Search() { }

        #region << Url Methods >>

        public String Search()
        {
            // Integer bounds go out as ToString text, while name bounds pass through
            // EscapeDataString so that spaces or '&' in a name stay inside its value.
            return "?pSQLCommandType=1"
                        + "&pDataSP=" + SysDataSP
                        + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                        + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                        + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                        + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                        + (IssueTypeName_1 == null ? "" : "&IssueTypeName_1=" + System.Uri.EscapeDataString(Utils.valNull(IssueTypeName_1, false)))
                        + (IssueTypeName_2 == null ? "" : "&IssueTypeName_2=" + System.Uri.EscapeDataString(Utils.valNull(IssueTypeName_2, false)))
                ;
        }

        #endregion
    }
}
