/*
 * Represents one corporate name-change record mapped to dbo.tbChangeOfNameCorporate. All of its
 * text forms come from one query-string builder, ToStringUrlParameters. The linked bill details
 * and applicant customer are loaded on first read and cached in private fields. Static builders
 * return EXEC statement text for paging and row navigation, carrying the current session's user
 * and session IDs, and the caller runs that text.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbChangeOfNameCorporate", Schema = "dbo")]
    public class ChangeOfNameCorporate
    {
        /// <summary>
        /// Stored procedure name placed right after EXEC by every static builder below, so all of
        /// them target the same procedure.
        /// </summary>
        private static string SysDataSP = "";

        public int EntryID { get; set; }
        public string Customer { get; set; }
        public string CustomerNotRegistered { get; set; }
        public string OldCustomerNameTag { get; set; }
        public string NewCustomerNameTag { get; set; }
        public string OldCrEntity { get; set; }
        public string NewCrEntity { get; set; }
        public DateTime DateOfChange { get; set; }
        public string Notes { get; set; }
        public int? BillDetailsFK { get; set; }
        public int Applicant { get; set; }
        public bool IsExpired { get; set; }
        public string NewCorporateFullName { get; set; }
        public string OldCorporateFullName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Fixed identifiers; _TableName repeats the name in the Table attribute, so the two must
        /// be changed together.
        /// </summary>
        public string _ModelName { get { return "ChangeOfNameCorporate"; } }
        public string _TableName { get { return "tbChangeOfNameCorporate"; } }
        public string _SelectSQL { get { return ""; } }

        public override string ToString()
        {
            // Rewrites the query string into readable pairs, e.g. "?EntryID=5&IsDeleted=False&"
            // becomes "EntryID: 5, IsDeleted: False, ", keeping the trailing separator.
            return ToStringUrlParameters().Replace("?", "").Replace("=", ": ").Replace("&", ", ");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so linked records are nested and loaded. Quotes are
            // backslash-escaped and each brace is doubled, the escape form that composite format
            // strings use.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":").Replace("\"", "\\\"").Replace("{", "{{").Replace("}", "}}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every pair ends with '&'. EntryID below 1 yields "EntryID=&". BillDetailsFK and
            // Applicant are dropped entirely when unset or below 1. With withParents they hold the
            // parent's own parameter string, which triggers its lazy load. DateOfChange uses the
            // current culture's default format. Customer, the name tags, the CR entity fields and
            // the trailing properties are not written.
            return "?"
                + "EntryID=" + (EntryID < 1 ? "" : EntryID + "") + "&"
                + "DateOfChange=" + DateOfChange + "&"
                + "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) +  "&"
                + (!BillDetailsFK.HasValue ? "" : (withParents ? "BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&"))
                + (Applicant < 1 ? "" : (withParents ? "Applicant=" + CustomerApplicant.ToStringUrlParameters(withParents) + "&" : "Applicant=" + Applicant.ToString() + "&"))
                + "IsExpired=" + IsExpired + "&"
                + "NewCorporateFullName=" + (string.IsNullOrEmpty(NewCorporateFullName) ? "" : NewCorporateFullName) +  "&"
                + "OldCorporateFullName=" + (string.IsNullOrEmpty(OldCorporateFullName) ? "" : OldCorporateFullName) +  "&"
                + "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) +  "&"
                + "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) +  "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) +  "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) +  "&"
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&" + ""
                ;
        }

        public string ToStringUrl()
        {
            // Strips only '?' and '&', so pairs run together, e.g. "EntryID=5DateOfChange=...".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public virtual async Task<ICollection<ChangeOfNameCorporateAttachment>> ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs(string sqlFilter = "")
        {
            // Not cached, so each call queries again. Deleted rows are excluded, and the match
            // uses the @id parameter bound to EntryID. sqlFilter is appended after the closing
            // parenthesis, so it must begin with a clause such as AND or ORDER BY.
            return DTO.ChangeOfNameCorporateAttachment(await MyCode.Utils.V(new ChangeOfNameCorporateAttachment()._SelectSQL + " WHERE (IsDeleted<>1 AND ChangeOfNameCorporateFK = @id) " + sqlFilter, new System.Data.SqlClient.SqlParameter("@id", EntryID)));
        }

        /// <summary>
        /// Filled on the first read of BillDetailsBillDetailsFK and never reset. Changing
        /// BillDetailsFK afterwards still returns the cached object; a null result (no row found)
        /// is queried again on the next read.
        /// </summary>
        private BillDetails _billDetailsBillDetailsFK;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("ChangeOfNameCorporateBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK { get { return !BillDetailsFK.HasValue ? null : (_billDetailsBillDetailsFK = _billDetailsBillDetailsFK == null ? DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault() : _billDetailsBillDetailsFK); } }
        /// <summary>
        /// Same caching as the bill details, but keyed on Applicant; any value below 1 returns null
        /// without a query.
        /// </summary>
        private Customer _customerApplicant;
        [ForeignKey("Applicant")]
        [InverseProperty("ChangeOfNameCorporateApplicants")]
        public virtual Customer CustomerApplicant { get { return Applicant < 1 ? null : (_customerApplicant = _customerApplicant == null ? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + Applicant).FirstOrDefault() : _customerApplicant); } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @ModelName='ChangeOfNameCorporate', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ModelName='ChangeOfNameCorporate', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @THIS_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ModelName='ChangeOfNameCorporate', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @LAST_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ModelName='ChangeOfNameCorporate', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PREVIOUS_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ModelName='ChangeOfNameCorporate', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @NEXT_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// These extra properties appear in none of the string forms above.
        /// </summary>
        public string ItemNumber { get; set; }
        public string NewCrNumber { get; set; }
        public string NewCustomerName { get; set; }
        public string NewVatNumber { get; set; }
        public string OldCrNumber { get; set; }
        public string OldCustomerName { get; set; }
        public string OldVatNumber { get; set; }
    }
}
