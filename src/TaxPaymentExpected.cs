/*
 * Maps one row of dbo.tbTaxPaymentExpected to an entity whose properties carry display and
 * validation attributes. Static helpers build calls to a stored procedure for paged lists and for
 * row-to-row navigation, with the current user and session taken from session values. The two
 * parent records are loaded lazily on first read and kept in private fields. The string methods
 * all start from ToStringUrlParameters and then re-encode or strip its braces and separators.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;
	using System.Globalization;
	using System.Net.Http;
	using System.Web.Mvc;
	using Newtonsoft.Json;
	using ErpWeb.Services.MyCode;

	[Table("tbTaxPaymentExpected", Schema = "dbo")]
	public class TaxPaymentExpected
	{
		/// <summary>
		/// Backing fields are hidden from the debugger so that only the matching public properties
		/// show when an instance is inspected.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int customerTaxAuthorityFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int taxTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime startDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> @endDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal annualAmountExpected;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> createdBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> createdOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<int> updatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> updatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;

		/// <summary>
		/// Caches for the lazily loaded parents; each is filled on the first read of its navigation
		/// property and reused after that for the life of the instance.
		/// </summary>
		private CustomerTaxAuthority custTaxAuthorityDB;
		private TaxType taxTypeDB;


		public TaxPaymentExpected()
		{
		}

		/// <summary>
		/// The getter is private, so only the query builders below read this; because it is static,
		/// setting it changes the procedure for every later query in the process.
		/// </summary>
		public static string SysDataSP { private get; set; } = "mySchema.usp_Sys_Data";
		/// <summary>
		/// Doubles single quotes so that text can sit inside a quoted SQL literal, and turns null
		/// into an empty literal; for example O'Brien becomes O''Brien.
		/// </summary>
		private static string SqlText(string value) => (value ?? "").Replace("'", "''");
		/// <summary>
		/// Builds an EXEC-style call with these arguments: 232, user id, session id, quoted search,
		/// page number, page size. The numbers use the invariant culture so they never get group
		/// separators; for example, page 2 of 25 ends with "..., '', 2, 25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"{TaxPaymentExpected.SysDataSP} 232, {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, SessionVars.DefaultValue)}, {MyCode.Utils.GetSessionValue(Sessions.SessionID, SessionVars.DefaultValue)}, '{SqlText(search)}', {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
		/// <summary>
		/// The four row helpers match ALL except for the fifth argument (4, 5, 6 or 7), and they
		/// pass the given id where ALL passes the page size.
		/// </summary>
		public static string RowFirst(int id, string search = "") => $"{TaxPaymentExpected.SysDataSP} 232, {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, SessionVars.DefaultValue)}, {MyCode.Utils.GetSessionValue(Sessions.SessionID, SessionVars.DefaultValue)}, '{SqlText(search)}', 4, {id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowLast(int id, string search = "") => $"{TaxPaymentExpected.SysDataSP} 232, {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, SessionVars.DefaultValue)}, {MyCode.Utils.GetSessionValue(Sessions.SessionID, SessionVars.DefaultValue)}, '{SqlText(search)}', 5, {id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowPrevious(int id, string search = "") => $"{TaxPaymentExpected.SysDataSP} 232, {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, SessionVars.DefaultValue)}, {MyCode.Utils.GetSessionValue(Sessions.SessionID, SessionVars.DefaultValue)}, '{SqlText(search)}', 6, {id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowNext(int id, string search = "") => $"{TaxPaymentExpected.SysDataSP} 232, {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, SessionVars.DefaultValue)}, {MyCode.Utils.GetSessionValue(Sessions.SessionID, SessionVars.DefaultValue)}, '{SqlText(search)}', 7, {id.ToString(CultureInfo.InvariantCulture)}";

		// props
		[Display(Name = "Id"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get => this.entryID; set => this.entryID = value; }
		/// <summary>
		/// The ForeignKey attribute names the navigation property further down, tying this key to
		/// the CustomerTaxAuthority relation.
		/// </summary>
		[Display(Name = "Customer Tax Authority")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
		public int CustomerTaxAuthorityFK { get => this.customerTaxAuthorityFK; set => this.customerTaxAuthorityFK = value; }
		[Display(Name = "Tax Type")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int TaxTypeFK { get => this.taxTypeFK; set => this.taxTypeFK = value; }
		[Display(Name = "Start Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime StartDate { get => this.startDate; set => this.startDate = value; }
		[Display(Name = "End Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> EndDate { get => this.endDate; set => this.endDate = value; }
		/// <summary>
		/// Currency with two decimals in display and edit, so 1234.5 is shown as 1234.50.
		/// </summary>
		[Display(Name = "Annual Amount Expected")]
		[Required]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal AnnualAmountExpected { get => this.annualAmountExpected; set => this.annualAmountExpected = value; }

		[Display(Name = "Notes")]
		[DataType(DataType.MultilineText)]
		[MaxLength(800)]
		public string Notes { get => this.notes; set => this.notes = value; }
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CreatedBy { get => this.createdBy; set => this.createdBy = value; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> CreatedOn { get => this.createdOn; set => this.createdOn = value; }
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UpdatedBy { get => this.updatedBy; set => this.updatedBy = value; }
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public Nullable<System.DateTime> UpdatedOn { get => this.updatedOn; set => this.updatedOn = value; }
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get => this.isDeleted; set => this.isDeleted = value; }
		/// <summary>
		/// Rendered as a hidden field so the value goes back with a posted form;
		/// ToStringUrlParameters always includes it, even when it is zero.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public long SysRowVersion { get => this.sysRowVersion; set => this.sysRowVersion = value; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get => this.sysRef; set => this.sysRef = value; }


		public string _ModelName { get => "TaxPaymentExpected"; }
		public string _TableName { get => "tbTaxPaymentExpected"; }
		/// <summary>
		/// Selects every column of the table with no filter or paging.
		/// </summary>
		public string _SelectSQL { get => "SELECT EntryID,CustomerTaxAuthorityFK,TaxTypeFK,StartDate,EndDate,AnnualAmountExpected,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM dbo.[tbTaxPaymentExpected]"; }

		/// <summary>
		/// Starts from the form without parents, percent-encodes the braces and removes every
		/// ampersand, so the pairs run together, e.g. "%7BEntryID=5CustomerTaxAuthorityFK=3...%7D".
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("&", "");
		}
		/// <summary>
		/// Defaults to including parents, so reading a parent can trigger its lookup query.
		/// Ampersands are kept here, and brackets and plus signs are also percent-encoded.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D")
				.Replace("[", "%5B"/*[*/).Replace("]", "%5D"/*]*/).Replace("+", "%2B"/*+*/); // NewtonSoft.JSON messes up with these chars
		}
		/// <summary>
		/// Emits key=value&amp; pairs inside braces. Ids and keys below 1, a zero amount, null
		/// dates and numbers, and empty strings are left out, while StartDate, IsDeleted and
		/// SysRowVersion are always written. Dates and the decimal use the current culture's
		/// formatting. With withParents, each key is replaced by the parent's own nested string.
		/// Example without parents, keys 2 and 3:
		/// "{CustomerTaxAuthorityFK=2&amp;TaxTypeFK=3&amp;StartDate=...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;}".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{"
				+
				(this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "")
				+
				(this.CustomerTaxAuthorityFK < 1 ? "" : (withParents ? "CustomerTaxAuthorityCustomerTaxAuthorityFK=" + this.CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : $"CustomerTaxAuthorityFK={this.CustomerTaxAuthorityFK}&"))
				+
				(this.TaxTypeFK < 1 ? "" : (withParents ? "TaxTypeTaxTypeFK=" + this.TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "&" : $"TaxTypeFK={this.TaxTypeFK}&"))
				+
				$"StartDate={this.StartDate}&"
				+
				(this.EndDate == null ? "" : $"EndDate={this.EndDate}&")
				+
				(this.AnnualAmountExpected == 0 ? "" : $"AnnualAmountExpected={this.AnnualAmountExpected}&")
				+
				(string.IsNullOrEmpty(this.Notes) ? "" : $"Notes={this.Notes}&")
				+
				(this.CreatedBy == null ? "" : $"CreatedBy={this.CreatedBy}&")
				+
				(this.CreatedOn == null ? "" : $"CreatedOn={this.CreatedOn}&")
				+
				(this.UpdatedBy == null ? "" : $"UpdatedBy={this.UpdatedBy}&")
				+
				(this.UpdatedOn == null ? "" : $"UpdatedOn={this.UpdatedOn}&")
				+
				$"IsDeleted={this.IsDeleted}" // Cannot be null
				+
				"&SysRowVersion=" + this.SysRowVersion.ToString() + "&"
				+
				(string.IsNullOrEmpty(this.SysRef) ? "" : $"SysRef={this.SysRef}&")
				+
				"}";
		}
		/// <summary>
		/// Gives the same pairs as ToStringUrlParameters without parents, but with the braces and
		/// every ampersand removed rather than encoded.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("{", "").Replace("}", "") // Clean extra chars
				.Replace("&", "");
		}
		// fk
		[ForeignKey("CustomerTaxAuthorityFK")]
		[InverseProperty("TaxPaymentExpectedCustomerTaxAuthorityFKs")]
		public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK { get => this.CustomerTaxAuthorityFK < 1 ? null : (this.custTaxAuthorityDB == null ? this.custTaxAuthorityDB = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + this.CustomerTaxAuthorityFK.ToString()).FirstOrDefault() : this.custTaxAuthorityDB); }
		/// <summary>
		/// Like the customer tax authority property above, this returns null for a key below 1.
		/// Otherwise it queries the table by EntryID on the first read, caches the first match, or
		/// null if none is found, and returns the cache after that. A null result is not cached, so
		/// the query runs again on the next read. A key changed after the load is not picked up.
		/// </summary>
		[ForeignKey("TaxTypeFK")]
		[InverseProperty("TaxPaymentExpectedTaxTypeFKs")]
		public virtual TaxType TaxTypeTaxTypeFK { get => this.TaxTypeFK < 1 ? null : (this.taxTypeDB == null ? this.taxTypeDB = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID = " + this.TaxTypeFK.ToString()).FirstOrDefault() : this.taxTypeDB); }
	}
}
