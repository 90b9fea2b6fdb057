/*
 * Maps a row of tbDirectLoanRepayment and adds unmapped lookup fields, text serializers, lazily
 * loaded parent records and builders for stored-procedure calls. ToStringUrlParameters is the base
 * format, and ToString, ToStringJson and ToStringUrl each post-process its output. The parent
 * properties query Models.DTO on first access and cache the result per instance. The static
 * builders read the user and session IDs from the session and the procedure name from one static
 * field. That field is shared by every caller in the process.
 */
using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
	[Table("tbDirectLoanRepayment", Schema = "dbo")]
	public partial class DirectLoanRepayment {
		// Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? direct_loan_payment_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string direct_loan_payment_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public System.DateTime? expiry_date { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public System.DateTime? issued_date { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public System.DateTime? repayment_date { get; set; }

		public DirectLoanRepayment() {
		}


		#region ToEntity
		public string _ModelName { get { return "DirectLoanRepayment"; } }
		public string _TableName { get { return "tbDirectLoanRepayment"; } }
		/// <summary>
		/// Ends with "WHERE ", so a caller must append a condition before running it.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbDirectLoanRepayment] WHERE "; } }

		/// <summary>
		/// Backslashes are doubled before quotes are escaped, so the backslashes added for quotes
		/// are not doubled again; the ~~AMP~~ placeholder then becomes "&amp;", so Notes "a'b" ends
		/// up as "Notes=a\'b&amp;".
		/// </summary>
		public override string ToString() {
			// fix json characters...
			return ToStringUrlParameters().Replace("\\", "\\\\").Replace("'", "\\'").Replace("~~AMP~~", "&");
		}
		// use where json data has to be within quotes...
		public string ToStringJson(bool withParents = true) {
			// Unlike ToString, this includes parent parameters by default and leaves the ~~AMP~~
			// placeholders in place; line breaks become <br> and double quotes become &quot;.
			return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("'", "\\'").Replace("\n", "<br>").Replace("\r", "<br>").Replace("\"", "&quot;");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			// Each field is written as name=value plus the ~~AMP~~ placeholder, and the fixed
			// dummyparam pair ends the string. EntryID and DirectLoanRequestFK below 1 are
			// skipped, while the two repayment flags, IsDeleted and SysRowVersion are always
			// written. With withParents, a key is replaced by the parent's own parameter string,
			// which starts with "?" and loads the parent. For example, EntryID 5 gives
			// "?EntryID=5~~AMP~~…".
			return "?"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "~~AMP~~")
				+ (DirectLoanRequestFK < 1 ? "" : withParents ? DirectLoanRequestDirectLoanRequestFK.ToStringUrlParameters(withParents) + "~~AMP~~" : "DirectLoanRequestFK=" + DirectLoanRequestFK.ToString() + "~~AMP~~")
				+ (IceCheckFK < 1 ? "" : withParents ? IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "~~AMP~~" : "IceCheckFK=" + IceCheckFK.ToString() + "~~AMP~~")
				+ "IsPrincipalRepayment=" + IsPrincipalRepayment.ToString() + "~~AMP~~"
				+ "IsInterestRepayment=" + IsInterestRepayment.ToString() + "~~AMP~~"
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "~~AMP~~")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "~~AMP~~")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "~~AMP~~")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "~~AMP~~")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "~~AMP~~")
				+ "IsDeleted=" + IsDeleted.ToString() + "~~AMP~~"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "~~AMP~~"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "~~AMP~~")
				+ "dummyparam=dummyparam";
		}
		/// <summary>
		/// All "?" characters, the dummyparam pair and every placeholder are removed without a
		/// separator, so EntryID 5 followed by the flags yields
		/// "EntryID=5IsPrincipalRepayment=False…".
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("?", "").Replace("dummyparam=dummyparam", "").Replace("~~AMP~~", "");
		}
		#endregion ToEntity


		#region ParentsChildren

			#region DirectLoanRequestDirectLoanRequestFK
		/// <summary>
		/// Holds the parent after the first load; it is filled only by the getter below.
		/// </summary>
		private DirectLoanRequest DirectLoanRequestDirectLoanRequestFK_EntryID;
		[ForeignKey("DirectLoanRequestFK")]
		[InverseProperty("DirectLoanRepaymentDirectLoanRequestFKs")]
		public virtual DirectLoanRequest DirectLoanRequestDirectLoanRequestFK {
			get {
				// A key below 1 gives null without a query. Otherwise the cached parent is
				// returned, or the first row of the EntryID lookup, or null when no row matches.
				// Once a parent is cached, later changes to DirectLoanRequestFK do not reload it.
				return (DirectLoanRequestFK < 1 ? null : DirectLoanRequestDirectLoanRequestFK_EntryID = DirectLoanRequestDirectLoanRequestFK_EntryID ?? Models.DTO.DirectLoanRequest_X("SELECT * FROM tbDirectLoanRequest WHERE EntryID=" + DirectLoanRequestFK.ToString()).FirstOrDefault());
			}
		}
			#endregion DirectLoanRequestDirectLoanRequestFK

			#region IceCheckIceCheckFK
		private IceCheck IceCheckIceCheckFK_EntryID;
		[ForeignKey("IceCheckFK")]
		[InverseProperty("DirectLoanRepaymentIceCheckFKs")]
		public virtual IceCheck IceCheckIceCheckFK {
			get {
				// Same caching as the loan request parent, but a null key also returns null
				// without a query.
				return (IceCheckFK == null || IceCheckFK < 1 ? null : IceCheckIceCheckFK_EntryID = IceCheckIceCheckFK_EntryID ?? Models.DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID=" + IceCheckFK.ToString()).FirstOrDefault());
			}
		}
			#endregion IceCheckIceCheckFK

		#endregion ParentsChildren


		#region TableSPs
		/// <summary>
		/// Static, so assigning SysDataSP from anywhere changes the procedure name used by all
		/// later calls to ALL and the Row builders, for every instance.
		/// </summary>
		private static string P = "sp_DirectLoanRepayment_X";
		public static string SysDataSP { private get { return P; } set { P = value; } }
		/// <summary>
		/// Get a collection of all DirectLoanRepayment
		/// </summary>
		/// <param name="search">Optional free text search parm</param>
		/// <param name="pageNo">Pagination: the page number you want</param>
		/// <param name="pageSize">Pagination: number of rows to return</param>
		/// <returns>SQL that gets a collection</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			// Only builds the command text; nothing runs here. The page numbers use the invariant
			// culture so they stay plain digits. For example, ALL("x", 2, 10) ends with
			// "@PageNumber=2,@RowspPage = 10".
			return "Exec " + SysDataSP + @" @ActionName='Search',@context_entryid=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ @",@context_sesid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ @",@search=" + Utils.valNull(search) 
				+ ",@PageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture) 
				+ ",@RowspPage = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Navigate record by record starting at the first
		/// </summary>
		public static string RowFirst(int id, string search = "") {
			// The Row builders share the same 'Search' prefix and differ only in which @EntryID…
			// parameter carries id, so the procedure picks the neighbouring row.
			return "Exec " + SysDataSP + @" @ActionName='Search',@context_entryid=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ @",@context_sesid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ @",@search=" + Utils.valNull(search) 
				+ ",@EntryIDFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Navigate record by record starting at the last
		/// </summary>
		public static string RowLast(int id, string search = "") {
			return "Exec " + SysDataSP + @" @ActionName='Search',@context_entryid=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ @",@context_sesid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ @",@search=" + Utils.valNull(search) 
				+ ",@EntryIDLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Navigate record by record starting at the current record; go to previous row
		/// </summary>
		public static string RowPrevious(int id, string search = "") {
			return "Exec " + SysDataSP + @" @ActionName='Search',@context_entryid=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ @",@context_sesid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ @",@search=" + Utils.valNull(search) 
				+ ",@EntryIDPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Navigate record by record starting at the current record; go to next row
		/// </summary>
		public static string RowNext(int id, string search = "") {
			return "Exec " + SysDataSP + @" @ActionName='Search',@context_entryid=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ @",@context_sesid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ @",@search=" + Utils.valNull(search) 
				+ ",@EntryIDNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion TableSPs
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value of 0 means no parent: it is left out of the URL parameters and makes the loan
		/// request parent null.
		/// </summary>
		public int DirectLoanRequestFK { get; set; }
		public int EntryID { get; set; }
		/// <summary>
		/// Nullable, unlike DirectLoanRequestFK, and its parent getter tests for null as well as
		/// values below 1.
		/// </summary>
		public int? IceCheckFK { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsInterestRepayment { get; set; }
		public bool IsPrincipalRepayment { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written by ToStringUrlParameters, whatever its value.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
