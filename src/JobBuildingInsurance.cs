/*
 * Maps one row of a job building insurance table to an object and builds the SQL text and
 * query-style strings used to fetch and pass that row around. Static methods compose EXEC calls to
 * one shared stored procedure name, adding the current session's user and session values. Because
 * that name is static, changing SysDataSP redirects every later call in the process. Instances
 * expose column values through plain properties, and four navigation properties use those key
 * values to load the related Job, PropertyInsurance or Currency on first access, then keep it.
 * ToStringUrlParameters is the single serializer; ToString, ToStringJson and ToStringUrl only
 * rewrite its output with string replacements.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	/// <summary>
	///    A JobBuildingInsurance represents a single row of the dbo.tbJobBuildingInsurance SQL table.
	/// </summary>
	[Table("tbJobBuildingInsurance", Schema = "dbo")]
	public partial class JobBuildingInsurance
	{

		#region Fields

		/// <summary>
		/// Gets or sets the EntryID (index) column value.
		/// </summary>
		/// <value>The EntryID column value.</value>
		/// <remarks>Key column in the database.</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;

		/// <summary>
		/// Gets or sets the JobFK_ column value.
		/// </summary>
		/// <value>The JobFK_ column value.</value>
		/// <remarks>Job Job</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int jobFK;

		/// <summary>
		/// Gets or sets the PropertyInsuranceFK_ column value.
		/// </summary>
		/// <value>The PropertyInsuranceFK_ column value.</value>
		/// <remarks>Building Insurance Building Insurance</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int propertyInsuranceFK;

		/// <summary>
		/// Gets or sets the Amount column value.
		/// </summary>
		/// <value>The Amount column value.</value>
		/// <remarks>Amount</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal amount;

		/// <summary>
		/// Gets or sets the CurrencyFK column value.
		/// </summary>
		/// <value>The CurrencyFK column value.</value>
		/// <remarks>Currency Currency</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? currencyFK;

		/// <summary>
		/// Gets or sets the TransDate column value.
		/// </summary>
		/// <value>The TransDate column value.</value>
		/// <remarks>Trans. Date Date the transaction occured</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime transDate;

		/// <summary>
		/// Gets or sets the Reference column value.
		/// </summary>
		/// <value>The Reference column value.</value>
		/// <remarks>Reference Description</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string reference;

		/// <summary>
		/// Gets or sets the Notes column value.
		/// </summary>
		/// <value>The Notes column value.</value>
		/// <remarks>Notes Description</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes;

		/// <summary>
		/// Gets or sets the CreatedBy column value.
		/// </summary>
		/// <value>The CreatedBy column value.</value>
		/// <remarks>Created By Row Creator</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;

		/// <summary>
		/// Gets or sets the CreatedOn column value.
		/// </summary>
		/// <value>The CreatedOn column value.</value>
		/// <remarks>Created On When Created?</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;

		/// <summary>
		/// Gets or sets the UpdatedBy column value.
		/// </summary>
		/// <value>The UpdatedBy column value.</value>
		/// <remarks>Updated by Last Changed By</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;

		/// <summary>
		/// Gets or sets the UpdatedOn column value.
		/// </summary>
		/// <value>The UpdatedOn column value.</value>
		/// <remarks>Updated On Last Changed Date</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;

		/// <summary>
		/// Gets or sets the IsDeleted column value.
		/// </summary>
		/// <value>The IsDeleted column value.</value>
		/// <remarks>DELETED</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;

		/// <summary>
		/// Gets or sets the SysRowVersion column value.
		/// </summary>
		/// <value>The SysRowVersion column value.</value>
		/// <remarks>Timestamp MS SQL TimeStamp</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;

		/// <summary>
		/// Gets or sets the SysRef column value.
		/// </summary>
		/// <value>The SysRef column value.</value>
		/// <remarks>Imported Ref. Imported reference code from another system</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;

		/// <summary>
		/// Gets or sets the CostAllocation column value.
		/// </summary>
		/// <value>The CostAllocation column value.</value>
		/// <remarks>Cost Allocation Job</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? costAllocation;

		/// <summary>
		/// Gets or sets the ItemCount column value.
		/// </summary>
		/// <value>The ItemCount column value.</value>
		/// <remarks>Item Count Number of items</remarks>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? itemCount;

		/// <summary>
		/// Storage for the JobJobFK property.
		/// </summary>
		private Job jobJobFK;

		/// <summary>
		/// Storage for the PropertyInsurancePropertyInsuranceFK property.
		/// </summary>
		private PropertyInsurance propertyInsurancePropertyInsuranceFK;

		/// <summary>
		/// Storage for the CurrencyCurrencyFK property.
		/// </summary>
		private Currency currencyCurrencyFK;

		/// <summary>
		/// Storage for the JobCostAllocation property.
		/// </summary>
		private Job jobCostAllocation;

		#endregion

		/// <summary>
		/// Stored procedure used for data access.
		/// </summary>
		private static string _SysDataSP = @"sysJobBuildingInsurance_DTO";

		public string _ModelName
		{
			// Always returns an empty string, as do _TableName and _SelectSQL below, so nothing
			// reading these gets a table name or SQL text from them.
			get { return ""; }
		}

		public string _TableName
		{
			get { return ""; }
		}

		public string _SelectSQL
		{
			get { return ""; }
		}

		/// <summary>
		/// The setter is public but the getter private, so outside code can point every generated
		/// EXEC at another procedure yet never read the current name. Being static, the change
		/// applies to all later calls from any caller.
		/// </summary>
		public static string SysDataSP
		{
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}

		/// <summary>
		/// SQL Operations
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The first two arguments are the session's user entry id and session id, each wrapped
			// in single quotes. pageNo and pageSize are formatted with the invariant culture so
			// their digits never gain culture-specific separators. Example: ALL("", 2, 50) ends in
			// ",2,50" after whatever Utils.valNull returns for the empty search.
			return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}',{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// The four row-navigation builders share one shape: page 1, size 25, then a sixth argument
		/// that alone tells them apart (2 here, then 3, 4 and 5 in the next three), followed by the
		/// current row id. Example: RowFirst(42) ends in ", 1, 25,2,42".
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}',{Utils.valNull(search)}, 1, 25,2,{id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}',{Utils.valNull(search)}, 1, 25,3,{id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}',{Utils.valNull(search)}, 1, 25,4,{id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID, "1")}','{Utils.GetSessionValue(Sessions.SessionID, "1")}',{Utils.valNull(search)}, 1, 25,5,{id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Returns the entity parameters as a query-style string.
		/// </summary>
		/// <returns>The entity parameters as a query-style string.</returns>
		public override string ToString()
		{
			// Works on the form without parents, turning colons into equals signs and dropping
			// every pipe, so the fields run together, as in "{EntryID=7JobFK=3...}". The
			// replacement hits every colon, including ones inside values such as a time within
			// TransDate.
			return this.ToStringUrlParameters().Replace("\"", "'").Replace(":", "=").Replace("|", "");
		}

		/// <summary>
		/// Returns the entity parameters, optionally with their parents, as a query-style string.
		/// </summary>
		/// <returns>The entity parameters as a query-style string.</returns>
		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, this keeps the pipes as separators and includes parents by default,
			// so each set foreign key appears as nested braces holding the related row. Any empty
			// quoted value, which reads "=''" after the quote and colon swaps, becomes "=null".
			return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace(":", "=").Replace("=''", "=null").Replace("{&", "").Replace("&}", "");
		}

		/// <summary>
		/// Creates a string of entity parameters appropriate to pass as parameters on url call.
		/// </summary>
		/// <returns>Entity Title properties to serialize in url call.</returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// w switches each set foreign key from its bare id to the related entity's own
			// ToStringUrlParameters output. That loads the entity through its navigation property,
			// which may run a query, and recurses with the same flag.
			var w = withParents;
			// Each field is written as "Name:value|" only when it carries data. Ids below 1, a
			// zero Amount, null nullables and null or empty strings are left out, while TransDate,
			// IsDeleted and SysRowVersion are always written. Example: EntryID 7, JobFK 3, Amount
			// 12.5 and nothing else set gives
			// "{EntryID:7|JobFK:3|Amount:12.5|TransDate:'...'|IsDeleted:False|SysRowVersion:'0'|}",
			// with numbers and dates in the current culture.
			return "{" +
				(EntryID >= 1 ? "EntryID:" + EntryID + "|" : "") +
				(this.JobFK < 1  ? "" : w ? "JobJobFK:" + this.JobJobFK.ToStringUrlParameters(w) + "|" : $"JobFK:{this.JobFK}|") +
				(this.PropertyInsuranceFK < 1  ? "" : w ? "PropertyInsurancePropertyInsuranceFK:" + this.PropertyInsurancePropertyInsuranceFK.ToStringUrlParameters(w) + "|" : $"PropertyInsuranceFK:{this.PropertyInsuranceFK}|") +
				(Amount == 0  ? "" : $"Amount:{this.Amount}|") +
				(!this.CurrencyFK.HasValue ? "" : w ? "CurrencyCurrencyFK:" + this.CurrencyCurrencyFK.ToStringUrlParameters(w) + "|" : $"CurrencyFK:{this.CurrencyFK}|") +
				"TransDate:\'" + TransDate + "\'|" +
				(string.IsNullOrEmpty(Reference) ? "" : $"Reference:\'{Reference}\'|") +
				(string.IsNullOrEmpty(Notes) ? "" : $"Notes:\'{Notes}\'|") +
				(!this.CreatedBy.HasValue ? "" : $"CreatedBy:{this.CreatedBy}|") +
				(!this.CreatedOn.HasValue ? "" : $"CreatedOn:\'{CreatedOn}\'|") +
				(!this.UpdatedBy.HasValue ? "" : $"UpdatedBy:{this.UpdatedBy}|") +
				(!this.UpdatedOn.HasValue ? "" : $"UpdatedOn:\'{UpdatedOn}\'|") +
				"IsDeleted:" + IsDeleted + "|" +
				"SysRowVersion:\'" + SysRowVersion + "\'|" +
				(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef:\'{SysRef}\'|") +
				(!this.CostAllocation.HasValue ? "" : w ? "JobCostAllocation:" + this.JobCostAllocation.ToStringUrlParameters(w) + "|" : $"CostAllocation:{this.CostAllocation}|") +
				(!this.ItemCount.HasValue ? "" : $"ItemCount:{this.ItemCount}|") +
				"}";
		}

		/// <summary>
		/// Creates a string of entity parameters appropriate to pass as parameters on url call.
		/// </summary>
		/// <returns>Entity Title properties to serialize in url call.</returns>
		public string ToStringUrl()
		{
			// Strips braces and pipes but keeps colons, so the example above becomes
			// "EntryID:7JobFK:3Amount:12.5...".
			return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("|", "");
		}

		#region Foreign Keys
		/// <summary>
		/// Gets the Job referenced by the JobFK_ foreign key (FK_tbJobBuildingInsurance_tbPropertyInsuranceJobLine_JobFK_Job_EntryID).
		/// </summary>
		/// <value>The Job referenced by the JobFK_ foreign key (FK_tbJobBuildingInsurance_tbPropertyInsuranceJobLine_JobFK_Job_EntryID).</value>
		[ForeignKey("JobFK")]
		[InverseProperty("JobBuildingInsuranceJobFKs")]
		public virtual Job JobJobFK
		{
			// A key below 1 returns null without a query. Otherwise the first matching row is
			// loaded once and cached in jobJobFK. If no row matches, the cache stays null and
			// every later read queries again. Once an object is cached, it is returned even if
			// JobFK changes afterwards.
			get { return this.JobFK < 1 ? null : this.jobJobFK ?? (this.jobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.JobFK).FirstOrDefault()); }
		} // End Property 'JobJobFK'

		/// <summary>
		/// Gets the PropertyInsurance Building Insurance referenced by the PropertyInsuranceFK_ foreign key (FK_tbJobBuildingInsurance_tbPropertyInsuranceJobLine_PropertyInsuranceFK_PropertyInsurance_EntryID).
		/// </summary>
		/// <value>The PropertyInsurance Building Insurance referenced by the PropertyInsuranceFK_ foreign key (FK_tbJobBuildingInsurance_tbPropertyInsuranceJobLine_PropertyInsuranceFK_PropertyInsurance_EntryID).</value>
		[ForeignKey("PropertyInsuranceFK")]
		[InverseProperty("JobBuildingInsurancePropertyInsuranceFKs")]
		public virtual PropertyInsurance PropertyInsurancePropertyInsuranceFK
		{
			// Same lazy, cached pattern as JobJobFK, keyed on PropertyInsuranceFK and reading the
			// PropertyInsurance table.
			get { return this.PropertyInsuranceFK < 1 ? null : this.propertyInsurancePropertyInsuranceFK ?? (this.propertyInsurancePropertyInsuranceFK = DTO.PropertyInsurance_X("SELECT * FROM tbPropertyInsurance WHERE EntryID=" + this.PropertyInsuranceFK).FirstOrDefault()); }
		} // End Property 'PropertyInsurancePropertyInsuranceFK'

		/// <summary>
		/// Gets the Currency Currency referenced by the CurrencyFK foreign key (FK_tbJobBuildingInsurance_sysCurrency_CurrencyFK_Currency_EntryID).
		/// </summary>
		/// <value>The Currency Currency referenced by the CurrencyFK foreign key (FK_tbJobBuildingInsurance_sysCurrency_CurrencyFK_Currency_EntryID).</value>
		[ForeignKey("CurrencyFK")]
		[InverseProperty("JobBuildingInsuranceCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			// Here only a null key skips the query. A CurrencyFK of 0 still runs a lookup, unlike
			// the two properties above, which return null for any value below 1.
			get { return this.CurrencyFK.HasValue ? this.currencyCurrencyFK ?? (this.currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK).FirstOrDefault()) : null; }
		} // End Property 'CurrencyCurrencyFK'

		/// <summary>
		/// Gets the Job Cost Allocation referenced by the CostAllocation foreign key (FK_tbJobBuildingInsurance_tbJob_CostAllocation_Job_EntryID).
		/// </summary>
		/// <value>The Job Cost Allocation referenced by the CostAllocation foreign key (FK_tbJobBuildingInsurance_tbJob_CostAllocation_Job_EntryID).</value>
		[ForeignKey("CostAllocation")]
		[InverseProperty("JobBuildingInsuranceCostAllocations")]
		public virtual Job JobCostAllocation
		{
			// Loads a second Job, keyed on CostAllocation and cached apart from JobJobFK, so the
			// two can hold different jobs. A null key returns null.
			get { return this.CostAllocation.HasValue ? this.jobCostAllocation ?? (this.jobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + this.CostAllocation).FirstOrDefault()) : null; }
		} // End Property 'JobCostAllocation'

		#endregion
		/// <summary>
		/// These auto-properties hold the values that the serializers and navigation properties
		/// read. A zero Amount counts as absent when serializing.
		/// </summary>
		public decimal Amount { get; set; }
		public int? CostAllocation { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		/// <summary>
		/// A value of 1 or more counts as a real key in ToStringUrlParameters; 0 or below leaves
		/// the field out.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? ItemCount { get; set; }
		/// <summary>
		/// Also decides whether JobJobFK queries: any value below 1 makes it return null.
		/// </summary>
		public int JobFK { get; set; }
		public string Notes { get; set; }
		public int PropertyInsuranceFK { get; set; }
		public string Reference { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always serialized, in quotes, even when 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		/// <summary>
		/// This property is not nullable, so it is always present in the serialized form; an unset
		/// default DateTime still prints as a date.
		/// </summary>
		public DateTime TransDate { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	} // End Class
} // End Namespace
