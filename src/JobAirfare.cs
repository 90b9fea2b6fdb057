/*
 * Maps one row of the dbo.tbJobAirfare table to an object and loads its related Job, Noncorporate,
 * Corporate, AddressTown and Currency rows on demand, each through a SELECT run by DTO and cached
 * in a private field. The same object writes itself as query-string style text, which ToString,
 * ToStringJson and ToStringUrl then reshape by character replacement. Static methods build exec
 * command text for the stored procedure named by the shared SysDataSP, with the session user and
 * session id placed ahead of the paging or row arguments. Key properties must be set before the
 * matching navigation property is read, because the first loaded parent is kept even if the key
 * changes later.
 */
using System.Linq;
using System;
using System.Web;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
namespace ErpWeb.Services.Models
{
	[Table("tbJobAirfare", Schema = "dbo")]
	public partial class JobAirfare
	{
		/// <summary>
		/// Caches for the navigation getters. If a lookup finds no row, the field stays null and
		/// the next read queries again.
		/// </summary>
		Job JobJobFK_field;
		Noncorporate NoncorporateNoncorporateFK_field;
		Corporate CorporateAirlineFK_field;
		AddressTown AddressTownStartLocationFK_field;
		AddressTown AddressTownEndLocationFK_field;
		Currency CurrencyCurrencyFK_field;
		Job JobCostAllocation_field;
		public JobAirfare() { }

		/// <summary>
		/// Static, so setting SysDataSP changes the procedure name for every JobAirfare command
		/// built afterwards.
		/// </summary>
		private static string SysDataSP_field = "sp_erp_data";
		public string _ModelName
		{
			get
			{
				return "JobAirfare";
			}
		}
		public string _TableName
		{
			get
			{
				return "tbJobAirfare";
			}
		}
		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM view_JobAirfare";
			}
		}
		/// <summary>
		/// Uses the flat form without parents. For example, EntryID 5 with no other optional values
		/// gives "?&amp;EntryID=5&amp;TransDate=…", which becomes "||EntryID5|TransDate…". Every
		/// "=" is removed, including any inside Notes or Reference.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().
				Replace("?", "|").
				Replace("&", "|").
				Replace("=", "");
		}
		/// <summary>
		/// Defaults to including parents, so nested parent text is embedded. Double quotes are
		/// escaped before single quotes become double quotes, so the new quotes are not escaped.
		/// Any "NULL" in the text becomes lowercase.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).
				Replace("?", "|").
				Replace("&", "|").
				Replace("\"", @"\""").
				Replace("'", "\"").
				Replace("NULL", "null");
		}
		/// <summary>
		/// Starts with "?" and appends "&amp;Name=value" pairs. Non-nullable keys below 1, nullable
		/// values without a value, empty strings and a zero Amount are left out. TransDate,
		/// IsDeleted and SysRowVersion are always written. Approved, Verified, ApproverUserFK,
		/// VerifierUserFK and RecordStatus never appear.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// With withParents, each present key is replaced by the parent's own text built
			// recursively with the same flag. Reading that parent runs its lazy query, so one call
			// can issue several SELECTs.
			return $"?"
	+ (EntryID < 1 ? "" : $"&EntryID={(EntryID.ToString()).ToString()}")
	+ (this.JobFK < 1 ? "" : withParents ? $"&JobJobFK={this.JobJobFK.ToStringUrlParameters(withParents)}" : $"&JobFK={(this.JobFK).ToString()}")
	+ (this.NoncorporateFK < 1 ? "" : withParents ? $"&NoncorporateNoncorporateFK={this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents)}" : $"&NoncorporateFK={(this.NoncorporateFK).ToString()}")
	+ (this.AirlineFK < 1 ? "" : withParents ? $"&CorporateAirlineFK={this.CorporateAirlineFK.ToStringUrlParameters(withParents)}" : $"&AirlineFK={(this.AirlineFK).ToString()}")
	+ (this.StartLocationFK < 1 ? "" : withParents ? $"&AddressTownStartLocationFK={this.AddressTownStartLocationFK.ToStringUrlParameters(withParents)}" : $"&StartLocationFK={(this.StartLocationFK).ToString()}")
	+ (this.EndLocationFK < 1 ? "" : withParents ? $"&AddressTownEndLocationFK={this.AddressTownEndLocationFK.ToStringUrlParameters(withParents)}" : $"&EndLocationFK={(this.EndLocationFK).ToString()}")
	+ (Amount == 0M ? "" : $"&Amount={(this.Amount.ToString()).ToString()}")
	+ (!this.CurrencyFK.HasValue ? "" : withParents ? $"&CurrencyCurrencyFK={this.CurrencyCurrencyFK.ToStringUrlParameters(withParents)}" : $"&CurrencyFK={(this.CurrencyFK.Value).ToString()}")
	+ $"&TransDate={(this.TransDate.ToString())}"
	+ (String.IsNullOrEmpty(this.Reference) ? "" : $"&Reference={(this.Reference)}")
	+ (String.IsNullOrEmpty(this.Notes) ? "" : $"&Notes={(this.Notes)}")
	+ (!this.CreatedBy.HasValue ? "" : $"&CreatedBy={(this.CreatedBy.Value).ToString()}")
	+ (!this.CreatedOn.HasValue ? "" : $"&CreatedOn={(this.CreatedOn.Value).ToString()}")
	+ (!this.UpdatedBy.HasValue ? "" : $"&UpdatedBy={(this.UpdatedBy.Value).ToString()}")
	+ (!this.UpdatedOn.HasValue ? "" : $"&UpdatedOn={(this.UpdatedOn.Value).ToString()}")
	+ $"&IsDeleted={(this.IsDeleted.ToString())}"
	+ $"&SysRowVersion={(this.SysRowVersion.ToString())}"
	+ (String.IsNullOrEmpty(this.SysRef) ? "" : $"&SysRef={(this.SysRef)}")
	+ (!this.CostAllocation.HasValue ? "" : withParents ? $"&JobCostAllocation={this.JobCostAllocation.ToStringUrlParameters(withParents)}" : $"&CostAllocation={(this.CostAllocation.Value).ToString()}")
	+ (!this.ItemCount.HasValue ? "" : $"&ItemCount={(this.ItemCount.Value).ToString()}")
	+ ""
	;
		}
		/// <summary>
		/// Strips "?" and "&amp;" but keeps "=", so pairs run together, as in
		/// "EntryID=5TransDate=…".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().
				Replace("?", "").
				Replace("&", "");
		}

		/// <summary>
		/// The ForeignKey and InverseProperty attributes tie this getter to JobFK and to the
		/// collection named on Job.
		/// </summary>
		[ForeignKey("JobFK")]
		[InverseProperty("JobAirfareJobFKs")]
		public virtual Job JobJobFK
		{
			get
			{
				// A key below 1 returns null without querying. Otherwise the cached Job is
				// returned, or the first row of the SELECT is stored and returned.
				return (this.JobFK < 1) ? null : JobJobFK_field ??
					(JobJobFK_field = DTO.Job_X($"SELECT * FROM tbJob WHERE EntryID = {this.JobFK}").FirstOrDefault());
			}
		}
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("JobAirfareNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK
		{
			get
			{
				return (this.NoncorporateFK < 1) ? null : NoncorporateNoncorporateFK_field ??
					(NoncorporateNoncorporateFK_field = DTO.Noncorporate_X($"SELECT * FROM tbNoncorporate WHERE EntryID = {this.NoncorporateFK}").FirstOrDefault());
			}
		}
		[ForeignKey("AirlineFK")]
		[InverseProperty("JobAirfareAirlineFKs")]
		public virtual Corporate CorporateAirlineFK
		{
			get
			{
				return (this.AirlineFK < 1) ? null : CorporateAirlineFK_field ??
					(CorporateAirlineFK_field = DTO.Corporate_X($"SELECT * FROM tbCorporate WHERE EntryID = {this.AirlineFK}").FirstOrDefault());
			}
		}
		[ForeignKey("StartLocationFK")]
		[InverseProperty("JobAirfareStartLocationFKs")]
		public virtual AddressTown AddressTownStartLocationFK
		{
			get
			{
				return (this.StartLocationFK < 1) ? null : AddressTownStartLocationFK_field ??
					(AddressTownStartLocationFK_field = DTO.AddressTown_X($"SELECT * FROM tbAddressTown WHERE EntryID = {this.StartLocationFK}").FirstOrDefault());
			}
		}
		[ForeignKey("EndLocationFK")]
		[InverseProperty("JobAirfareEndLocationFKs")]
		public virtual AddressTown AddressTownEndLocationFK
		{
			get
			{
				return (this.EndLocationFK < 1) ? null : AddressTownEndLocationFK_field ??
					(AddressTownEndLocationFK_field = DTO.AddressTown_X($"SELECT * FROM tbAddressTown WHERE EntryID = {this.EndLocationFK}").FirstOrDefault());
			}
		}
		[ForeignKey("CurrencyFK")]
		[InverseProperty("JobAirfareCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				// CurrencyFK is nullable, so absence is tested with HasValue instead of the "< 1"
				// check used for int keys.
				return (!this.CurrencyFK.HasValue) ? null : CurrencyCurrencyFK_field ??
					(CurrencyCurrencyFK_field = DTO.Currency_X($"SELECT * FROM tbCurrency WHERE EntryID = {this.CurrencyFK.Value}").FirstOrDefault());
			}
		}
		[ForeignKey("CostAllocation")]
		[InverseProperty("JobAirfareCostAllocations")]
		public virtual Job JobCostAllocation
		{
			get
			{
				// CostAllocation is a second reference into tbJob, separate from JobFK, with its
				// own cache field.
				return (!this.CostAllocation.HasValue) ? null : JobCostAllocation_field ??
					(JobCostAllocation_field = DTO.Job_X($"SELECT * FROM tbJob WHERE EntryID = {this.CostAllocation.Value}").FirstOrDefault());
			}
		}
		/// <summary>
		/// Stored procedure name for Data functions (CRUD) 
		/// </summary> 
		public static string SysDataSP
		{
			// Only this class can read the name; any caller can replace it.
			private get { return SysDataSP_field; }
			set { SysDataSP_field = value; }
		}
		/// <summary>
		/// DTO Method - Get [dbo.sp_erp_data ListALL]
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Arguments in order: the operation 'ListALL', the session user id with "1" passed as
			// the fallback, the session id with "null" as the fallback, the search text, then page
			// number and page size. InvariantCulture keeps the numbers free of group separators,
			// so page 2 of 25 ends with ", 2, 25".
			return $"exec { SysDataSP } 'ListALL', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}, {MyCode.Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// DTO Method - Get [dbo.sp_erp_data ListRowFirst]
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// RowFirst, RowLast, RowPrevious and RowNext share this layout and differ only in the
			// operation name. The id goes last, after the search text.
			return $"exec { SysDataSP } 'ListRowFirst', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}, {MyCode.Utils.valNull(search)}, { id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// DTO Method - Get [dbo.sp_erp_data ListRowLast]
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return $"exec { SysDataSP } 'ListRowLast', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}, {MyCode.Utils.valNull(search)}, { id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// DTO Method - Get [dbo.sp_erp_data ListRowPrevious]
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return $"exec { SysDataSP } 'ListRowPrevious', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}, {MyCode.Utils.valNull(search)}, { id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// DTO Method - Get [dbo.sp_erp_data ListRowNext]
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return $"exec { SysDataSP } 'ListRowNext', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))}, {MyCode.Utils.valNull(search)}, { id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// Non-nullable int keys treat values below 1 as "no parent" in both the getters and the
		/// serializer.
		/// </summary>
		public int AirlineFK { get; set; }
		/// <summary>
		/// A zero Amount is omitted from the serialized text, the same as an absent value.
		/// </summary>
		public decimal Amount { get; set; }
		public bool Approved { get; set; }
		public bool Verified { get; set; }
		public int? ApproverUserFK { get; set; }
		public int? CostAllocation { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		public int EndLocationFK { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? ItemCount { get; set; }
		public int JobFK { get; set; }
		public int NoncorporateFK { get; set; }
		public string Notes { get; set; }
		public string Reference { get; set; }
		public int StartLocationFK { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written to the serialized text, even when 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		/// <summary>
		/// Non-nullable, so its ToString text, even DateTime.MinValue, is always included.
		/// </summary>
		public DateTime TransDate { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int? VerifierUserFK { get; set; }
		public string RecordStatus { get; set; }
	}
}
