/*
 * Represents one supplier rating row, linking an invoice, a rating employee and a criteria row by
 * integer keys, with a score, notes and audit fields. ToStringUrlParameters builds a query-style
 * string of the set fields, and ToString, ToStringJson and ToStringUrl derive their formats from
 * that one string by swapping characters. The navigation properties load each linked parent on
 * first read by passing a SELECT to DTO and keep it in a private field. The static methods only
 * build exec strings for spSupplierRating_X and run nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table("tbSupplierRating", Schema = "dbo")]
	public partial class SupplierRating {
		public int EntryID { get; set; }
		public int InvoiceFK { get; set; }
		public int RatedBy { get; set; }
		public int CriteriaFK { get; set; }
		public int Score { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// IsDeleted is always written by ToStringUrlParameters, even when false.
		/// </summary>
		public bool IsDeleted { get; set; }
		/// <summary>
		/// SysRowVersion is always written, even when zero.
		/// </summary>
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		/// <Summary>
		/// To be used when calling from certain views only. Not sure of its implications elsewhere.
		/// </Summary>
		public string _ModelName { get { return "SupplierRating"; } }
		public string _TableName { get { return "tbSupplierRating"; } }
		public string _SelectSQL { get { return "exec [dbo].[spSupplierRating_X]@UserID=-1, @SessionID=-1, @Parent=2, @ParentID="; } }

		#region Local Properties & Methods
		public override string ToString() {
			// Drops "?", then turns "&" into "~" and "=" into "|". For example, EntryID 5, not
			// deleted and row version 0 give "?EntryID=5&IsDeleted=False&SysRowVersion=0&Id=0",
			// which becomes "EntryID|5~IsDeleted|False~SysRowVersion|0~Id|0".
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "~").Replace("=", "|");
		}

		/// <summary>
		/// Return the ToString result with parents in a JSON friendly format. Replaces symbols "?" with "~parent~"; "&" with "~" and "=" with "|".
		/// </summary>
		/// <param name="withParents">Flag that when true, indicates you want to include parents.</param>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true) {
			// Parents are included by default, so each key whose parent loads is written as that
			// parent's own parameter string before the symbols are swapped.
			return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "~").Replace("=", "|").Replace("?", "~parent~").Replace("&", "~");
		}

		/// <summary>
		/// Returns a URL parameter string that include a leading "?", and there are not embedded spaces. ex. ?name=value&city=value
		/// </summary>
		/// <param name="withParents">When true, will recursively include parents.</param>
		/// <returns>ex. ?name=value&city=value...</returns>
		public string ToStringUrlParameters(Boolean withParents = false) {
			// A key or Score below 1, a null nullable or a null or empty string is left out
			// entirely. Values are inserted as they are, and dates use the current culture's
			// format. With withParents, a key's value is replaced by the linked parent's parameter
			// string, which recurses through that parent. The closing "Id=0" means the string
			// never ends with "&".
			string result = string.Concat( "?"  //make the parameter list start with this symbol
				, this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&"
				, this.InvoiceFK < 1 ? "" : withParents ? "InvoiceFK=" + this.InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "&" : "InvoiceFK=" + this.InvoiceFK.ToString() + "&"
				, this.RatedBy < 1 ? "" : withParents ? "RatedBy=" + this.EmployeeRatedBy.ToStringUrlParameters(withParents) + "&" : "RatedBy=" + this.RatedBy.ToString() + "&"
				, this.CriteriaFK < 1 ? "" : withParents ? "CriteriaFK=" + this.SupplierCriteriaCriteriaFK.ToStringUrlParameters(withParents) + "&" : "CriteriaFK=" + this.CriteriaFK.ToString() + "&"
				, this.Score < 1 ? "" : "Score=" + this.Score.ToString() + "&"
				, string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&"
				, !this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&"
				, !this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&"
				, !this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&"
				, !this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&"
				, "IsDeleted="
				, this.IsDeleted.ToString()
				, "&SysRowVersion="
				, this.SysRowVersion.ToString()
				, "&"
				, string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&"
				, "Id=0" //finishing the parameter list off with this filler
			);

			return result;
		}

		/// <summary>
		/// This exists to match the ToString() of derived models so you can use polymorphism (Derived model pretends to be Parent).
		/// </summary>
		/// <returns></returns>
		public string ToStringUrl() {
			// Replace is case-sensitive, so only the literal "Id=0" filler is removed and
			// "EntryID=" is untouched. Every "&" is removed with no separator, so the example
			// above becomes "EntryID=5IsDeleted=FalseSysRowVersion=0".
			return this.ToStringUrlParameters().Replace("?", "").Replace("Id=0", "").Replace("&", "");
		}
		#endregion
		/// <summary>
		/// Uses: ForeignKey("InvoiceFK") ~ Members of Invoice as tbSupplierRating.
		/// </summary>
		[ForeignKey("InvoiceFK")]
		[InverseProperty("SupplierRatingInvoiceFKs")]
		public virtual Invoice InvoiceInvoiceFK {
			get {
				// A key below 1 returns null without querying. A loaded invoice is cached and
				// stays even if InvoiceFK later changes, but a null result is not cached, so a
				// missing row is queried again on every read.
				if (InvoiceFK >= 1) {
					return _InvoiceInvoiceFK ?? (_InvoiceInvoiceFK = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE EntryID = " + InvoiceFK.ToString()).FirstOrDefault());
				} else { return null; }
			}
		}
		/// <summary>
		/// Holds the invoice cache filled by InvoiceInvoiceFK; it starts null.
		/// </summary>
		Invoice _InvoiceInvoiceFK = null;

		/// <summary>
		/// Uses: ForeignKey("RatedBy") ~ Members of Employee as tbSupplierRating.
		/// </summary>
		[ForeignKey("RatedBy")]
		[InverseProperty("SupplierRatingRatedBys")]
		public virtual Employee EmployeeRatedBy {
			get {
				// Same pattern as the invoice: no query for a key below 1, and the first non-null
				// employee is kept for later reads.
				if (RatedBy >= 1) {
					return _EmployeeRatedBy ?? (_EmployeeRatedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + RatedBy.ToString()).FirstOrDefault());
				} else { return null; }
			}
		}
		Employee _EmployeeRatedBy = null;

		/// <summary>
		/// Uses: ForeignKey("CriteriaFK") ~ Members of SupplierCriteria as tbSupplierRating.
		/// </summary>
		[ForeignKey("CriteriaFK")]
		[InverseProperty("SupplierRatingCriteriaFKs")]
		public virtual SupplierCriteria SupplierCriteriaCriteriaFK {
			get {
				// Same lazy lookup for the criteria row, keyed by CriteriaFK.
				if (CriteriaFK >= 1) {
					return _SupplierCriteriaCriteriaFK ?? (_SupplierCriteriaCriteriaFK = DTO.SupplierCriteria_X("SELECT * FROM tbSupplierCriteria WHERE EntryID = " + CriteriaFK.ToString()).FirstOrDefault());
				} else { return null; }
			}
		}
		SupplierCriteria _SupplierCriteriaCriteriaFK = null;

		/// <summary>
		/// SysDataSP is placed before "..", so it fills the database part of the procedure name and
		/// must be set first. Page number and size use invariant culture so the digits never pick
		/// up culture-specific formatting.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec "+ SysDataSP +"..spSupplierRating_X @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @ParentID=-1, @SearchTerms=" + Utils.valNull( search ) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// The row builders share ALL's prefix and differ only in the final parameter: @ID
			// here, and @LastID, @PreviousID and @NextID below.
			return "exec "+ SysDataSP +"..spSupplierRating_X @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @ParentID=-1, @SearchTerms=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec "+ SysDataSP +"..spSupplierRating_X @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @ParentID=-1, @SearchTerms=" + Utils.valNull(search) + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec "+ SysDataSP +"..spSupplierRating_X @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @ParentID=-1, @SearchTerms=" + Utils.valNull(search) + ", @PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec "+ SysDataSP +"..spSupplierRating_X @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @ParentID=-1, @SearchTerms=" + Utils.valNull(search) + ", @NextID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
