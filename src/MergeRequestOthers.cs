/*
 * Maps one row of tbMergeRequestOthers: an old and new value and entry id, a reason, review and
 * approval keys with dates, and audit columns. Reading a navigation property runs a SELECT through
 * DTO by its foreign key and caches the row in a private field. ToStringUrlParameters builds a
 * brace-wrapped name=value& list of the set columns, and ToString, ToStringUrl and ToStringJson
 * each rewrite that string. The static methods build EXEC text for the procedure named in
 * SysDataSP, passing the user and session read through Utils.GetSessionValue.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    [Table("tbMergeRequestOthers", Schema = "dbo")]
    public class MergeRequestOthers
    {
        /// <summary>
        /// Caches for the navigation properties below. Each is filled on the first read that finds
        /// a row and is never reset, so changing the matching key afterwards still returns the
        /// earlier row.
        /// </summary>
        private Objects _objectsObjectsFK;
        private Noncorporate _noncorporateReviewedBy;
        private Noncorporate _noncorporateApprovedBy;
        private EmployeeQueries _employeeQueriesEmployeeQueriesFK;

        public MergeRequestOthers()
        {


        }

        /// <summary>
        /// Keys of zero or less count as unset. ToStringUrlParameters leaves out EntryID,
        /// ObjectsFK, OldEntryId and NewEntryId when they are below 1, and ObjectsObjectsFK returns
        /// null.
        /// </summary>
        public int EntryID { get; set; }
        public int ObjectsFK { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public int OldEntryId { get; set; }
        public int NewEntryId { get; set; }
        public string ReasonForMerge { get; set; }
        public int? ReviewedBy { get; set; }
        public DateTime? ReviewedOn { get; set; }
        public int? ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public int? EmployeeQueriesFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// ToStringUrlParameters always writes SysRowVersion and IsDeleted, even when they are 0 or
        /// false.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Shared by every instance and by all the static command builders. Setting it changes the
        /// procedure that every later command runs, and only code inside this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "prSelectMergeRequestOthersJSON";

        public string _ModelName { get { return "MergeRequestOthers"; } }
        public string _TableName { get { return "tbMergeRequestOthers"; } }
        public string _SelectSQL { get { return "SELECT * FROM  [dbo].[tbMergeRequestOthers]"; } }
        /// <summary>
        /// Strips braces and ampersands, so the fields run together. For EntryID 5 with defaults,
        /// {EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;} becomes
        /// EntryID=5IsDeleted=FalseSysRowVersion=0.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        /// <summary>
        /// Includes parents by default. After the braces are dropped, &amp; becomes a comma and =
        /// becomes a colon, so the example above gives EntryID:5,IsDeleted:False,SysRowVersion:0,
        /// with the trailing comma kept; any ? inside a value becomes {.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("?", "{").Replace("&", ",").Replace("=", ":");
        }

        /// <summary>
        /// Each set column adds name=value&amp;. With withParents true, each set foreign key is
        /// replaced by the parent's own string, read through its navigation property. That runs one
        /// query per parent and throws if the referenced row is not found. Dates and booleans use
        /// their default ToString under the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                ""
                + "{"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                + (ObjectsFK < 1 ? "" :
                    !withParents ? "ObjectsFK=" + ObjectsFK + "&" :
                    "ObjectsFK=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "}")

                + (string.IsNullOrEmpty(OldValue) ? "" : "OldValue=" + OldValue + "&")
                + (string.IsNullOrEmpty(NewValue) ? "" : "NewValue=" + NewValue + "&")
                + (OldEntryId < 1 ? "" : "OldEntryId=" + OldEntryId + "&")
                + (NewEntryId < 1 ? "" : "NewEntryId=" + NewEntryId + "&")
                + (string.IsNullOrEmpty(ReasonForMerge) ? "" : "ReasonForMerge=" + ReasonForMerge + "&")

                + (!ReviewedBy.HasValue ? "" :
                    withParents ? "ReviewedBy=" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "}&" :
                    "ReviewedBy=" + ReviewedBy + "&")

                + (!ReviewedOn.HasValue ? "" : "ReviewedOn=" + ReviewedOn + "&")

                + (!ApprovedBy.HasValue ? "" :
                    withParents ? "ApprovedBy=" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "}&" :
                    "ApprovedBy=" + ApprovedBy + "&")

                + (!ApprovedOn.HasValue ? "" : "ApprovedOn=" + ApprovedOn + "&")

                + (!EmployeeQueriesFK.HasValue ? "" :
                    withParents ? "EmployeeQueriesFK=" + EmployeeQueriesEmployeeQueriesFK.ToStringUrlParameters(withParents) + "}&" :
                    "EmployeeQueriesFK=" + EmployeeQueriesFK + "&")

                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")

                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")

                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")

                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")


                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")

                + "}"
                + "";
        }
        /// <summary>
        /// Applies the same rewriting as ToString, without parents.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }



        /// <summary>
        /// Returns null without a query when ObjectsFK is below 1. If the query finds no row, it
        /// returns null and the query runs again on the next read.
        /// </summary>
        [InverseProperty("MergeRequestOthersObjectsFKs")]
        [ForeignKey("ObjectsFK")]
        public virtual Objects ObjectsObjectsFK
        {
            get { return ObjectsFK < 1 ? null : _objectsObjectsFK ?? (_objectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK).FirstOrDefault()); }
        }




        /// <summary>
        /// Loads lazily like ObjectsObjectsFK but checks only for null, so a ReviewedBy of 0 still
        /// runs a query.
        /// </summary>
        [InverseProperty("MergeRequestOthersReviewedBys")]
        [ForeignKey("ReviewedBy")]
        public virtual Noncorporate NoncorporateReviewedBy
        {
            get { return ReviewedBy == null ? null : _noncorporateReviewedBy ?? (_noncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReviewedBy).FirstOrDefault()); }
        }

        /// <summary>
        /// Loads lazily on ApprovedBy with the same null-only check and caching as
        /// NoncorporateReviewedBy.
        /// </summary>
        [InverseProperty("MergeRequestOthersApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Noncorporate NoncorporateApprovedBy
        {
            get { return ApprovedBy == null ? null : _noncorporateApprovedBy ?? (_noncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ApprovedBy).FirstOrDefault()); }
        }


        /// <summary>
        /// Loads lazily on EmployeeQueriesFK with the same null-only check and caching as
        /// NoncorporateReviewedBy.
        /// </summary>
        [InverseProperty("MergeRequestOthersEmployeeQueriesFKs")]
        [ForeignKey("EmployeeQueriesFK")]
        public virtual EmployeeQueries EmployeeQueriesEmployeeQueriesFK
        {
            get { return EmployeeQueriesFK == null ? null : _employeeQueriesEmployeeQueriesFK ?? (_employeeQueriesEmployeeQueriesFK = DTO.EmployeeQueries_X("SELECT * FROM tbEmployeeQueries WHERE EntryID=" + EmployeeQueriesFK).FirstOrDefault()); }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC    " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                + " @search = N" + Utils.valNull(search) + ","
                + " @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ","
                + " @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }



        public static string RowFirst(int id, string search = "")
        {
            return "EXEC    " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                + " @search = N" + Utils.valNull(search) + ","
                + " @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }


        public static string RowLast(int id, string search = "")
        {
            return "EXEC    " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                + " @search = N" + Utils.valNull(search) + ","
                + " @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC    " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                + " @search = N" + Utils.valNull(search) + ","
                + " @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC    " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                + " @search = N" + Utils.valNull(search) + ","
                + " @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        // The singular name of the record that BusinessLogic.TaxTransBillsPayments-MergeRequestEmployee.cs heads its mails with: a hidden string of the program,
        // declared only so that its callers compile; it throws when read (as A.OTWB does).
        public static string _SingularName { get { throw global::A.OTWB.Hidden(); } }
    }
}
