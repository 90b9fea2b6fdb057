/*
 * Entity model for the tbVisitorFeedback table, mapped through data-annotation attributes. It
 * renders its columns as query-string style text, and also derives plain and URL-safe variants
 * from that text. The parent rows for visitor, visited corporate and visited employee are loaded
 * on first read through DTO queries and then kept in private fields. Static builders produce SQL
 * text that runs one stored procedure, named by a shared static field, with session and search
 * arguments. Child attachment and detail rows are fetched by VisitorFeedbackFK after the optional
 * filter passes CRUD.IsFilterCondition.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbVisitorFeedback", Schema = "dbo")]
    public partial class VisitorFeedback
    {
        /// <summary>
        /// A new instance has EntryID 0, so ToStringUrlParameters starts with "?ERROR" until a key
        /// is assigned.
        /// </summary>
        public VisitorFeedback()
        {

        }

        #region SysSP
        /// <summary>
        /// Shared by every instance and used by all the static SQL builders; assigning SysDataSP
        /// changes the procedure name for every later call.
        /// </summary>
        private static string _SysDataSP = Constants.SqlAPP_ + "VisitorFeedback_X";

        #endregion SysSP

        #region Atributes


        public string _ModelName => nameof(VisitorFeedback);

        public string _TableName => Constants.Sql_ + "VisitorFeedback";

        public string _SelectSQL => Constants.SqlAPP_Name_ + "VisitorFeedback_X";


        public override string ToString()
        {

            // This uses the form without parents. Removing every "&" after the other replacements
            // runs the pairs together, so "EntryID=5&Visitor=3&" becomes "EntryID=5Visitor=3".
            return ToStringUrlParameters().Replace("0ï¿½", "00")
                    .Replace("amp;", "?")
                    .Replace("&", "");

        }

        /// <summary>
        /// With withParents true by default, each loaded parent's own parameter string is nested
        /// inside this one. The "#" and "+" characters are percent-encoded so they keep their
        /// meaning inside a URL.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {

            return ToStringUrlParameters(withParents).Replace("0ï¿½", "00")
                    .Replace("amp;", "?")
                    .Replace("amp;", "&")
                    .Replace("#", "%23")
                    .Replace("+", "%2B");

        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            // EntryID below 1 writes "ERROR" with no separator. A Visitor below 1 or a null
            // VisitedMda or VisitedEmployee drops that pair entirely, while other nullable columns
            // write the literal NULL instead. Dates use the current culture's format. For example,
            // EntryID 7, Visitor 3, no VisitedMda and withParents false gives
            // "?EntryID=7&Visitor=3&VisitDate=...".
            return "?" + (this.EntryID < 1 ? "ERROR"
                                           : "EntryID=" + this.EntryID.ToString() + "&")
                    + (this.Visitor < 1 ? ""
                    : withParents ? "NoncorporateVisitor_=" + this.NoncorporateVisitor.ToStringUrlParameters(withParents) + "&"
                                      : "Visitor=" + this.Visitor.ToString() + "&")
                    + (!VisitedMda.HasValue ? ""
                        : withParents ? "CorporateVisitedMda_=" + this.CorporateVisitedMda.ToStringUrlParameters(withParents) + "&"
                                      : "VisitedMda=" + this.VisitedMda.ToString() + "&")
                    + (!VisitedEmployee.HasValue ? ""
                        : withParents ? "EmployeeVisitedEmployee_=" + this.EmployeeVisitedEmployee.ToStringUrlParameters(withParents) + "&"
                                      : "VisitedEmployee=" + this.VisitedEmployee.ToString() + "&")
                    + "VisitDate=" + this.VisitDate.ToString() + "&"
                    + "OnAppointment=" + this.OnAppointment.ToString() + "&"
                    + (string.IsNullOrEmpty(Purpose) ? "Purpose=NULL&" : "Purpose=" + Purpose + "&")
                    + (!CreatedBy.HasValue ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (!CreatedOn.HasValue ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (!UpdatedBy.HasValue ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (!UpdatedOn.HasValue ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted=" + this.IsDeleted.ToString() + "&"
                    + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "SysRef=NULL&" : "SysRef=" + SysRef + "&")
                    + "VisitorFeedbackAttachments_=0&VisitorFeedbackDetails_=0";

        }

        public string ToStringUrl()
        {

            // The child placeholder is removed before the "&" characters, because the placeholder
            // text contains an "&" and would no longer match afterwards. Any "?" inside Purpose or
            // SysRef is also removed.
            return ToStringUrlParameters().Replace("?", "")
                                        .Replace("VisitorFeedbackAttachments_=0&VisitorFeedbackDetails_=0", "")
                                        .Replace("&", "")
                                        ;

        }
        #endregion Atributes

        #region FK

        [InverseProperty("VisitorFeedbackVisitors"), ForeignKey("Visitor")]
        public virtual Noncorporate NoncorporateVisitor
        {

            get {
                // Visitor is not nullable, so a value below 1 stands for "no visitor" and no query
                // runs.
                if (this.Visitor<1) return null;
                // The first matching row is cached. A miss stores null, so the query runs again on
                // the next read, and changing Visitor later does not reset an already cached row.
                return _NoncorporateVisitor ?? (_NoncorporateVisitor = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.Visitor.ToString()).FirstOrDefault());
            }

        }



        [InverseProperty("VisitorFeedbackVisitedMdas"), ForeignKey("VisitedMda")]
        public virtual Corporate CorporateVisitedMda
        {

            get {
                // A null key returns null without querying. Otherwise the first tbCorporate row is
                // cached like the visitor lookup.
                if (!VisitedMda.HasValue) return null;
                return _CorporateVisitedMda ?? (_CorporateVisitedMda = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.VisitedMda.ToString()).FirstOrDefault());
            }

        }



        [InverseProperty("VisitorFeedbackVisitedEmployees"), ForeignKey("VisitedEmployee")]
        public virtual Employee EmployeeVisitedEmployee
        {

            get {
                // Same pattern as the other parent lookups, against tbEmployee by VisitedEmployee.
                if (!VisitedEmployee.HasValue) return null;
                return _EmployeeVisitedEmployee ?? (_EmployeeVisitedEmployee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.VisitedEmployee.ToString()).FirstOrDefault());
            }

        }

        /// <summary>
        /// Per-instance caches behind the three parent properties, hidden from the debugger so that
        /// inspecting the object does not show them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Noncorporate _NoncorporateVisitor = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Corporate _CorporateVisitedMda = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Employee _EmployeeVisitedEmployee = null;
        #endregion FK

        #region Methods

        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but only this
            // class reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25
                                 )
        {
            // This only builds command text and does not run it. The session user and session ID
            // fall back to "NULL" when absent. Page numbers use the invariant culture, so for
            // example 1000 stays "1000" with no group separator.
            return Constants.SqlExecuteOne_
                + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                " , @Search = " + Utils.valNull(search) +
                " , @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                " , @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL but has no paging arguments. The final @RowFirst
            // argument carries the id, and the sibling builders differ only in which of @RowFirst,
            // @RowLast, @RowPrevious or @RowNext receives it.
            return Constants.SqlExecuteOne_ + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " , @Search = " + Utils.valNull(search) + " , @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return Constants.SqlExecuteOne_ + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " , @Search = " + Utils.valNull(search) + " , @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return Constants.SqlExecuteOne_ + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " , @Search = " + Utils.valNull(search) + " , @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return Constants.SqlExecuteOne_ + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " , @Search = " + Utils.valNull(search) + " , @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public virtual async Task<ICollection<VisitorFeedbackAttachment>> VisitorFeedbackAttachmentVisitorFeedbackFKs(string sqlFilter = "")
        {
            // The filter is checked before any SQL is composed, and a rejected filter throws
            // instead of querying.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // An empty filter leaves only the key condition. A non-empty one is appended with AND,
            // for example "VisitorFeedbackFK=7 AND IsDeleted=0".
            return DTO.VisitorFeedbackAttachment_X("SELECT * FROM tbVisitorFeedbackAttachment WHERE VisitorFeedbackFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); ;
        }

        public virtual async Task<ICollection<VisitorFeedbackDetails>> VisitorFeedbackDetailsVisitorFeedbackFKs(string sqlFilter = "")
        {
            // Same validation and composition as the attachment query, against
            // tbVisitorFeedbackDetails.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.VisitorFeedbackDetails_X("SELECT * FROM tbVisitorFeedbackDetails WHERE VisitorFeedbackFK=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter)); ;
        }

        #endregion Methods
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool OnAppointment { get; set; }
        public string Purpose { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime VisitDate { get; set; }
        public int? VisitedEmployee { get; set; }
        /// <summary>
        /// Nullable, so absence is null here, unlike Visitor, which uses values below 1.
        /// </summary>
        public int? VisitedMda { get; set; }
        public int Visitor { get; set; }
    }

}
