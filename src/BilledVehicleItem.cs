/*
 * Holds one billed-vehicle item row: its schedule flags, amounts, rates and links to related
 * records, with attributes that drive table mapping, validation and display formats. Each linked
 * record is loaded on its first access through a DTO query and cached in a private field. Child
 * collections are queried again on every call, with an optional extra SQL condition. Several
 * string builders share one key=value serializer, which can also expand each set foreign key into
 * the linked record's own text. Static helpers only compose EXEC statements for a stored procedure
 * whose name is shared by all instances; they run nothing themselves.
 */
using System.Linq;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Maps the class to dbo.tbBilledVehicleItem, while _SelectSQL reads the columns from the view
	/// vwBilledVehicleItem instead.
	/// </summary>
	[Table(name: "tbBilledVehicleItem", Schema = "dbo")]
	public class BilledVehicleItem
	{
		/// <summary>
		/// A new instance starts with EntryID 0 and every required foreign key at 0, so
		/// ToStringUrlParameters leaves those keys out and the matching navigation properties
		/// return null without running a query.
		/// </summary>
		public BilledVehicleItem() { }

		/// <summary>
		/// Please enter only numbers
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// Number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("BilledVehicleItemParentFK")]
		[Display(Name = "Parent")]
		public int? ParentFK { get; set; }

		/// <summary>
		/// Cannot be null, number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Billed Vehicle Class")]
		public int BilledVehicleClassFK { get; set; }

		/// <summary>
		/// Cannot be null, number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Bill Group")]
		public int BillGroupFK { get; set; }

		/// <summary>
		/// Cannot be null, number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Bill Item")]
		public int BillItemFK { get; set; }

		/// <summary>
		/// Format: dd-MMM-yyyy
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		[DataType(DataType.Date)]
		[Display(Name = "Date Started")]
		public System.DateTime DateStarted { get; set; }

		/// <summary>
		/// Format: dd-MMM-yyyy
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Date Stopped")]
		public DateTime? DateStopped { get; set; }

		/// <summary>
		/// Format: 0.00
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Fixed Amount")]
		public decimal? FixedAmount { get; set; }

		/// <summary>
		/// Format: 0.00
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Min Amount")]
		public decimal? MinAmount { get; set; }

		/// <summary>
		/// Format: 0.00
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Max Amount")]
		public decimal? MaxAmount { get; set; }

		/// <summary>
		/// Number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Currency")]
		public int? CurrencyFK { get; set; }

		/// <summary>
		/// Format: 0.000000
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Meter Rate")]
		public decimal? MeterRate { get; set; }

		/// <summary>
		/// Format: 0.000000
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Valuation Rate")]
		public decimal? ValuationRate { get; set; }

		/// <summary>
		/// Format: 0.0000
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Parent Percent")]
		public decimal? ParentPercent { get; set; }

		/// <summary>
		/// Format: 0.00
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Price Per Unit")]
		public decimal? PricePerUnit { get; set; }

		/// <summary>
		/// Number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Units Of Measure")]
		public int? UnitsOfMeasureFK { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Deduction?")]
		public bool IsDeduction { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Once At Start?")]
		public bool IsOnceAtStart { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Once At End?")]
		public bool IsOnceAtEnd { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Monthly?")]
		public bool IsMonthly { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Yearly?")]
		public bool IsYearly { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month01?")]
		public bool IsMonth01 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month02?")]
		public bool IsMonth02 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month03?")]
		public bool IsMonth03 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month04?")]
		public bool IsMonth04 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month05?")]
		public bool IsMonth05 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month06?")]
		public bool IsMonth06 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month07?")]
		public bool IsMonth07 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month08?")]
		public bool IsMonth08 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month09?")]
		public bool IsMonth09 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month10?")]
		public bool IsMonth10 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month11?")]
		public bool IsMonth11 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Month12?")]
		public bool IsMonth12 { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "By Schedule?")]
		public bool IsBySchedule { get; set; }

		/// <summary>
		/// Please enter only numbers
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Min Violation Count")]
		public int? MinViolationCount { get; set; }

		/// <summary>
		/// Please enter only numbers
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Max Violation Count")]
		public int? MaxViolationCount { get; set; }

		/// <summary>
		/// Number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Posting Chart")]
		public int? PostingChartFK { get; set; }

		/// <summary>
		/// Cannot be null, Max Length(150)
		/// </summary>
		[MaxLength(150)]
		[Required]
		[Display(Name = "Notes")]
		public string Notes { get; set; }

		/// <summary>
		/// Please enter only numbers
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// Format: dd-MMM-yyyy
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		/// <summary>
		/// Please enter only numbers
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		/// <summary>
		/// Format: dd-MMM-yyyy
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Cannot be null
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		/// <summary>
		/// Max Length(150)
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		/// <summary>
		/// Number only
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Vehicle Model")]
		public int? VehicleModelFK { get; set; }


		/// <summary>
		/// These are constant texts that are rebuilt on each read. _TableName names the physical
		/// table rather than the view used by _SelectSQL.
		/// </summary>
		public string _ModelName => "BilledVehicleItem";

		public string _TableName => "tbBilledVehicleItem";

		/// <summary>
		/// Lists every mapped column, qualified by the view name, in the order the properties are
		/// declared. It ends with a space, so a WHERE or ORDER BY clause can be appended directly.
		/// The unattributed invoice and quantity properties at the end of the class are not among
		/// these columns.
		/// </summary>
		public string _SelectSQL => @"SELECT [vwBilledVehicleItem].[EntryID],[vwBilledVehicleItem].[ParentFK],[vwBilledVehicleItem].[BilledVehicleClassFK],[vwBilledVehicleItem].[BillGroupFK],[vwBilledVehicleItem].[BillItemFK],[vwBilledVehicleItem].[DateStarted],[vwBilledVehicleItem].[DateStopped],[vwBilledVehicleItem].[FixedAmount],[vwBilledVehicleItem].[MinAmount],[vwBilledVehicleItem].[MaxAmount],[vwBilledVehicleItem].[CurrencyFK],[vwBilledVehicleItem].[MeterRate],[vwBilledVehicleItem].[ValuationRate],[vwBilledVehicleItem].[ParentPercent],[vwBilledVehicleItem].[PricePerUnit],[vwBilledVehicleItem].[UnitsOfMeasureFK],[vwBilledVehicleItem].[IsDeduction],[vwBilledVehicleItem].[IsOnceAtStart],[vwBilledVehicleItem].[IsOnceAtEnd],[vwBilledVehicleItem].[IsMonthly],[vwBilledVehicleItem].[IsYearly],[vwBilledVehicleItem].[IsMonth01],[vwBilledVehicleItem].[IsMonth02],[vwBilledVehicleItem].[IsMonth03],[vwBilledVehicleItem].[IsMonth04],[vwBilledVehicleItem].[IsMonth05],[vwBilledVehicleItem].[IsMonth06],[vwBilledVehicleItem].[IsMonth07],[vwBilledVehicleItem].[IsMonth08],[vwBilledVehicleItem].[IsMonth09],[vwBilledVehicleItem].[IsMonth10],[vwBilledVehicleItem].[IsMonth11],[vwBilledVehicleItem].[IsMonth12],[vwBilledVehicleItem].[IsBySchedule],[vwBilledVehicleItem].[MinViolationCount],[vwBilledVehicleItem].[MaxViolationCount],[vwBilledVehicleItem].[PostingChartFK],[vwBilledVehicleItem].[Notes],[vwBilledVehicleItem].[CreatedBy],[vwBilledVehicleItem].[CreatedOn],[vwBilledVehicleItem].[UpdatedBy],[vwBilledVehicleItem].[UpdatedOn],[vwBilledVehicleItem].[IsDeleted],[vwBilledVehicleItem].[SysRowVersion],[vwBilledVehicleItem].[SysRef],[vwBilledVehicleItem].[VehicleModelFK] FROM [vwBilledVehicleItem] ";


		/// <summary>
		/// Builds on ToStringUrlParameters with its default withParents false, so foreign keys
		/// appear as plain ids and no linked record is loaded.
		/// </summary>
		public override string ToString()
		{
			// Dropping ';' runs the pairs together: "?EntryID=5;BillGroupFK=2;" becomes
			// "EntryID=5BillGroupFK=2". A '&' reaches the '<br />' step only when a value such as
			// Notes contains one, and any '?' inside a value is removed as well.
			return ToStringUrlParameters().Replace("?", "").Replace("&", "<br />").Replace(";", "");
		}

		/// <summary>
		/// Defaults to withParents true, so each set foreign key is replaced by the linked record's
		/// own serialization. Any linked record that is not yet cached is loaded through its
		/// navigation property.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// The replacements run in order. Each '=' becomes the quote-colon-quote sequence
			// before apostrophes are escaped with a backslash, and the last step rewrites a space
			// that directly precedes that sequence. For example, "IsDeleted=False;" comes out as
			// IsDeleted":"False; with its ';' kept, and each '&' that closes a parent block
			// becomes '<br />'.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "<br />").Replace("=", "\":\"").Replace("'", "\\'").Replace(" \":\"", " '\":'");
		}
		
		/// <summary>
		/// Starts with '?' and appends one segment per mapped property, in declaration order.
		/// EntryID and the required keys are skipped when they are below 1, and nullable keys are
		/// skipped when they are null. Other nullable values are written as "Name=null;", and empty
		/// or null strings as "Name=;". When withParents is true, a set key is written as "Name="
		/// followed by the linked record's own string (which begins with its own '?') and closed
		/// with '&amp;' instead of ';'.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Worked example with withParents false: EntryID 5, ParentFK null,
			// BilledVehicleClassFK 3 and FixedAmount null give
			// "?EntryID=5;BilledVehicleClassFK=3;DateStarted=...;DateStopped=null;FixedAmount=null;...".
			// Dates, decimals and booleans are converted with their default ToString, so their
			// text follows the current culture, for example "True" or "False" for the flags.
			return "?" 
            + (EntryID < 1 ? "" :"EntryID=" + EntryID + ";")
            + (ParentFK == null? "" : withParents ? "ParentFK=" + BilledVehicleItemParentFK.ToStringUrlParameters(withParents)+ "&" : "ParentFK=" + ParentFK + ";")
            + (BilledVehicleClassFK < 1 ? "" : withParents ? "BilledVehicleClassFK=" + BilledVehicleClassBilledVehicleClassFK.ToStringUrlParameters(withParents)+ "&" : "BilledVehicleClassFK=" + BilledVehicleClassFK + ";")
            + (BillGroupFK < 1 ? "" : withParents ? "BillGroupFK=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents)+ "&" : "BillGroupFK=" + BillGroupFK + ";")
            + (BillItemFK < 1 ? "" : withParents ? "BillItemFK=" + BillItemBillItemFK.ToStringUrlParameters(withParents)+ "&" : "BillItemFK=" + BillItemFK + ";")
            + "DateStarted="+DateStarted+";"
            + (DateStopped == null ? "DateStopped=null;" : "DateStopped="+DateStopped+";")
            + (FixedAmount == null ? "FixedAmount=null;" : "FixedAmount="+FixedAmount+";")
            + (MinAmount == null ? "MinAmount=null;" : "MinAmount="+MinAmount+";")
            + (MaxAmount == null ? "MaxAmount=null;" : "MaxAmount="+MaxAmount+";")
            + (CurrencyFK == null? "" : withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents)+ "&" : "CurrencyFK=" + CurrencyFK + ";")
            + (MeterRate == null ? "MeterRate=null;" : "MeterRate="+MeterRate+";")
            + (ValuationRate == null ? "ValuationRate=null;" : "ValuationRate="+ValuationRate+";")
            + (ParentPercent == null ? "ParentPercent=null;" : "ParentPercent="+ParentPercent+";")
            + (PricePerUnit == null ? "PricePerUnit=null;" : "PricePerUnit="+PricePerUnit+";")
            + (UnitsOfMeasureFK == null? "" : withParents ? "UnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents)+ "&" : "UnitsOfMeasureFK=" + UnitsOfMeasureFK + ";")
            + "IsDeduction="+IsDeduction+";"
            + "IsOnceAtStart="+IsOnceAtStart+";"
            + "IsOnceAtEnd="+IsOnceAtEnd+";"
            + "IsMonthly="+IsMonthly+";"
            + "IsYearly="+IsYearly+";"
            + "IsMonth01="+IsMonth01+";"
            + "IsMonth02="+IsMonth02+";"
            + "IsMonth03="+IsMonth03+";"
            + "IsMonth04="+IsMonth04+";"
            + "IsMonth05="+IsMonth05+";"
            + "IsMonth06="+IsMonth06+";"
            + "IsMonth07="+IsMonth07+";"
            + "IsMonth08="+IsMonth08+";"
            + "IsMonth09="+IsMonth09+";"
            + "IsMonth10="+IsMonth10+";"
            + "IsMonth11="+IsMonth11+";"
            + "IsMonth12="+IsMonth12+";"
            + "IsBySchedule="+IsBySchedule+";"
            + (MinViolationCount == null ? "MinViolationCount=null;" : "MinViolationCount="+MinViolationCount+";")
            + (MaxViolationCount == null ? "MaxViolationCount=null;" : "MaxViolationCount="+MaxViolationCount+";")
            + (PostingChartFK == null? "" : withParents ? "PostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents)+ "&" : "PostingChartFK=" + PostingChartFK + ";")
            + (string.IsNullOrEmpty(Notes)? "Notes=;":"Notes="+Notes+";")
            + (CreatedBy == null ? "CreatedBy=null;" : "CreatedBy="+CreatedBy+";")
            + (CreatedOn == null ? "CreatedOn=null;" : "CreatedOn="+CreatedOn+";")
            + (UpdatedBy == null ? "UpdatedBy=null;" : "UpdatedBy="+UpdatedBy+";")
            + (UpdatedOn == null ? "UpdatedOn=null;" : "UpdatedOn="+UpdatedOn+";")
            + "IsDeleted="+IsDeleted+";"
            + "SysRowVersion="+SysRowVersion+";"
            + (string.IsNullOrEmpty(SysRef)? "SysRef=;":"SysRef="+SysRef+";")
            + (VehicleModelFK == null? "" : withParents ? "VehicleModelFK=" + VehicleModelVehicleModelFK.ToStringUrlParameters(withParents)+ "&" : "VehicleModelFK=" + VehicleModelFK + ";")
            + "";
		}

		/// <summary>
		/// Returns the string in url parameters format without &quot;?&quot; at the begining.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrl()
		{
			// Differs from ToString only in keeping '&', so any '&' inside a value survives; the
			// ';' separators are still removed and the pairs run together.
			return ToStringUrlParameters().Replace("?", "").Replace(";","");
		}

		/// <summary>
		/// Gets the childs of BillDetails.
		/// </summary>
		/// <param name="sqlFilter">Do not include the 'where' word!</param>
		/// <returns></returns>
		[DebuggerStepThrough]
		public virtual async Task<ICollection<BillDetails>> BillDetailsBilledVehicleItemFKs(string sqlFilter = "")
		{
			// The filter is placed inside parentheses after AND, which keeps an OR in a
			// well-formed filter tied to this item. For example, EntryID 7 with the filter
			// "IsDeleted=0 OR X=1" sends "... WHERE BilledVehicleItemFK=7 AND (IsDeleted=0 OR
			// X=1)". With no await, the query runs before the method returns, and the task comes
			// back already completed. Every call queries again; nothing is cached.
			return DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE BilledVehicleItemFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}


		/// <summary>
		/// Gets the childs of BilledVehicleItem.
		/// </summary>
		/// <param name="sqlFilter">Do not include the 'where' word!</param>
		/// <returns></returns>
		[DebuggerStepThrough]
		public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemParentFKs(string sqlFilter = "")
		{
			// Uses the same pattern on this class's own table. It returns the rows whose ParentFK
			// equals this EntryID, the reverse side of BilledVehicleItemParentFK; an unsaved item
			// with EntryID 0 queries for ParentFK=0.
			return DTO.BilledVehicleItem_X("SELECT * FROM tbBilledVehicleItem WHERE ParentFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}


		/// <summary>
		/// Gets the childs of BilledVehicleItemSchedule.
		/// </summary>
		/// <param name="sqlFilter">Do not include the 'where' word!</param>
		/// <returns></returns>
		[DebuggerStepThrough]
		public virtual async Task<ICollection<BilledVehicleItemSchedule>> BilledVehicleItemScheduleBilledVehicleItemFKs(string sqlFilter = "")
		{
			// Uses the same filter and execution rules as the two methods above, applied to
			// schedule rows that point at this item.
			return DTO.BilledVehicleItemSchedule_X("SELECT * FROM tbBilledVehicleItemSchedule WHERE BilledVehicleItemFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}


		/// <summary>
		/// These fields cache the navigation properties below, one field per foreign key. Null
		/// means the record has not been loaded yet or the last lookup found no row. The fields are
		/// never reset here, so after a foreign key changes, a record loaded earlier is still
		/// returned.
		/// </summary>
		private BilledVehicleItem _BilledVehicleItemParentFK;
		private BilledVehicleClass _BilledVehicleClassBilledVehicleClassFK;
		private BillGroup _BillGroupBillGroupFK;
		private BillItem _BillItemBillItemFK;
		private Currency _CurrencyCurrencyFK;
		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
		private PostingChart _PostingChartPostingChartFK;
		private VehicleModel _VehicleModelVehicleModelFK;


		/// <summary>
		/// A null ParentFK returns null without a query. Otherwise the first access runs the lookup
		/// and keeps the first row; if no row is found, the cache stays null and the query runs
		/// again on the next access.
		/// </summary>
		[ForeignKey(nameof(ParentFK))]
		[InverseProperty(nameof(BilledVehicleItemParentFKs))]
		public virtual BilledVehicleItem BilledVehicleItemParentFK =>
			ParentFK == null? null : _BilledVehicleItemParentFK ?? (_BilledVehicleItemParentFK = DTO.BilledVehicleItem_X("SELECT * FROM tbBilledVehicleItem WHERE [EntryID]=" + ParentFK).FirstOrDefault());


		/// <summary>
		/// The key is a non-nullable int, so "not set" is tested as below 1 rather than null; the
		/// default 0 therefore returns null without querying tbBilledVehicleClass.
		/// </summary>
		[ForeignKey(nameof(BilledVehicleClassFK))]
		[InverseProperty("BilledVehicleItemBilledVehicleClassFKs")]
		public virtual BilledVehicleClass BilledVehicleClassBilledVehicleClassFK =>
			BilledVehicleClassFK < 1 ? null : _BilledVehicleClassBilledVehicleClassFK ?? (_BilledVehicleClassBilledVehicleClassFK = DTO.BilledVehicleClass_X("SELECT * FROM tbBilledVehicleClass WHERE [EntryID]=" + BilledVehicleClassFK).FirstOrDefault());


		/// <summary>
		/// Follows the same below-1 rule and first-row caching as the class lookup, here against
		/// tbBillGroup.
		/// </summary>
		[ForeignKey(nameof(BillGroupFK))]
		[InverseProperty("BilledVehicleItemBillGroupFKs")]
		public virtual BillGroup BillGroupBillGroupFK =>
			BillGroupFK < 1 ? null : _BillGroupBillGroupFK ?? (_BillGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE [EntryID]=" + BillGroupFK).FirstOrDefault());


		/// <summary>
		/// Follows the same below-1 rule and first-row caching, here against tbBillItem.
		/// </summary>
		[ForeignKey(nameof(BillItemFK))]
		[InverseProperty("BilledVehicleItemBillItemFKs")]
		public virtual BillItem BillItemBillItemFK =>
			BillItemFK < 1 ? null : _BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE [EntryID]=" + BillItemFK).FirstOrDefault());


		/// <summary>
		/// The key is nullable here, so only null skips the query; a CurrencyFK of 0 would still
		/// run a lookup for EntryID 0.
		/// </summary>
		[ForeignKey(nameof(CurrencyFK))]
		[InverseProperty("BilledVehicleItemCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK =>
			CurrencyFK == null? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE [EntryID]=" + CurrencyFK).FirstOrDefault());


		/// <summary>
		/// Follows the same null test and caching as CurrencyCurrencyFK, here against
		/// tbUnitsOfMeasure.
		/// </summary>
		[ForeignKey(nameof(UnitsOfMeasureFK))]
		[InverseProperty("BilledVehicleItemUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK =>
			UnitsOfMeasureFK == null? null : _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE [EntryID]=" + UnitsOfMeasureFK).FirstOrDefault());


		/// <summary>
		/// Follows the same null test and caching, here against tbPostingChart.
		/// </summary>
		[ForeignKey(nameof(PostingChartFK))]
		[InverseProperty("BilledVehicleItemPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK =>
			PostingChartFK == null? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE [EntryID]=" + PostingChartFK).FirstOrDefault());


		/// <summary>
		/// Follows the same null test and caching, here against tbVehicleModel; VehicleModelFK is
		/// the last key that ToStringUrlParameters can expand.
		/// </summary>
		[ForeignKey(nameof(VehicleModelFK))]
		[InverseProperty("BilledVehicleItemVehicleModelFKs")]
		public virtual VehicleModel VehicleModelVehicleModelFK =>
			VehicleModelFK == null? null : _VehicleModelVehicleModelFK ?? (_VehicleModelVehicleModelFK = DTO.VehicleModel_X("SELECT * FROM tbVehicleModel WHERE [EntryID]=" + VehicleModelFK).FirstOrDefault());


		/// <summary>
		/// The procedure name is static, so one value is shared by every instance and thread, and
		/// changing it affects every later ALL and Row call in the process.
		/// </summary>
		private static string _SysDataSP = "DataBilledVehicleItem";
		/// <summary>
		/// Outside code can redirect the procedure through the public setter but cannot read the
		/// name, because the getter is private.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// @sys joins the two session reads with ':', and each read is given "1" as its second
			// argument. The page numbers are formatted with InvariantCulture, so their text does
			// not depend on the thread's culture.
			return "EXEC " + SysDataSP + " @sys='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ":" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',@filter=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @sys='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ":" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',@filter=" + Utils.valNull(search) + ",@rowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @sys='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ":" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',@filter=" + Utils.valNull(search) + ",@rowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @sys='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ":" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',@filter=" + Utils.valNull(search) + ",@rowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @sys='" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ":" + Utils.GetSessionValue(Sessions.SessionID, "1") + "',@filter=" + Utils.valNull(search) + ",@rowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// These properties carry no attributes and appear neither in _SelectSQL nor in
		/// ToStringUrlParameters, so none of this class's string or query builders reads or fills
		/// them.
		/// </summary>
		public int? BilledAccountFK { get; set; }
		public DateTime? BilledDate { get; set; }
		public string Comments { get; set; }
		public DateTime? InvoiceDate { get; set; }
		public int? ItemFK { get; set; }
		public DateTime? PaymentDate { get; set; }
		public int? Quantity { get; set; }
		public int? ToInventoryRerouteItemFK { get; set; }
		public int? InvoiceNo { get; set; }
		public string InvoiceStatus { get; set; }
		public int? VehicleNo { get; set; }
	}
}
