/*
 * An entity for one building lease row that validates and formats its fields, loads its parent
 * rows on demand and builds text for a stored procedure. Data annotations drive mapping and form
 * input, and the string methods all derive from ToStringUrlParameters. The four parent properties
 * query through DTO the first time they are read and keep the row they get. The static SysDataSP
 * name is shared by every instance and call, so setting it changes the procedure that every later
 * ALL or Row* call names.
 */
using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{	
	/// <summary>
	/// Maps the class to dbo.tbAddressBuildingLease; each property below maps to the column of the
	/// same name that _SelectSQL lists.
	/// </summary>
	[Table("tbAddressBuildingLease", Schema = "dbo")]
	
	public class AddressBuildingLease
	{
		public AddressBuildingLease() { }
	
		/// <summary>
		/// Id
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name="Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; } = 0;

		/// <summary>
		/// Address Building
		/// </summary>
		[Required]
		[Display(Name="Address Building")]
		[ForeignKey("AddressBuildingAddressBuildingFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int AddressBuildingFK { get; set; } = 0;



		/// <summary>
		/// Landlord
		/// </summary>
		[Required]
		[Display(Name="Landlord")]

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int LandlordFK { get; set; } = 0;



		/// <summary>
		/// Tenant
		/// </summary>
		[Required]
		[Display(Name="Tenant")]

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int TenantFK { get; set; } = 0;

		/// <summary>
		/// Tenancy Start Date
		/// </summary>
		[Required]
		[Display(Name="Tenancy Start Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime TenancyStartDate { get; set; }

		/// <summary>
		/// Tenancy End Date
		/// </summary>
		[Display(Name="Tenancy End Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? TenancyEndDate { get; set; }

		/// <summary>
		/// Total Rental Amount
		/// </summary>
		[Display(Name="Total Rental Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		public decimal? TotalRentalAmount { get; set; }

		/// <summary>
		/// Date Registered
		/// </summary>
		[Display(Name="Date Registered")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? DateRegistered { get; set; }

		/// <summary>
		/// Stamp Duty
		/// </summary>
		[Display(Name="Stamp Duty")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		public decimal? StampDuty { get; set; }

		/// <summary>
		/// Bill Details
		/// </summary>
		[Display(Name="Bill Details")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? BillDetailsFK { get; set; }

		/// <summary>
		/// Notes
		/// </summary>
		[Display(Name="Notes")]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public string Notes { get; set; }

		/// <summary>
		/// Created By
		/// </summary>
		[Display(Name="Created By")]

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; }

		/// <summary>
		/// Created On
		/// </summary>
		[Display(Name="Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get; set; }

		/// <summary>
		/// Updated By
		/// </summary>
		[Display(Name="Updated By")]

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		/// <summary>
		/// Updated On
		/// </summary>
		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Deleted?
		/// </summary>
		[Required]
		[Display(Name="Deleted?")]
		public bool IsDeleted { get; set; } = false;

		/// <summary>
		/// Sys Row Version
		/// </summary>
		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public long SysRowVersion { get; set; } = 0;

		/// <summary>
		/// Sys Ref
		/// </summary>
		[MaxLength(150)]
		[Display(Name="Sys Ref")]
		public string SysRef { get; set; }

		/// <summary>
		/// A fixed display label that does not depend on any field value.
		/// </summary>
		public string _ModelName {
			get {
				return "Address Leases";
			}
		}

		/// <summary>
		/// A fixed name, separate from the mapped table name in the Table attribute.
		/// </summary>
		public string _TableName {
			get {
				return "AddressLeases";
			}
		}

		/// <summary>
		/// Selects every mapped column in property order, with no WHERE clause, so deleted rows are
		/// returned as well.
		/// </summary>
		public string _SelectSQL {
			get {
				return @"
				SELECT 
					  [EntryID]
					, [AddressBuildingFK]
					, [LandlordFK]
					, [TenantFK]
					, [TenancyStartDate]
					, [TenancyEndDate]
					, [TotalRentalAmount]
					, [DateRegistered]
					, [StampDuty]
					, [BillDetailsFK]
					, [Notes]
					, [CreatedBy]
					, [CreatedOn]
					, [UpdatedBy]
					, [UpdatedOn]
					, [IsDeleted]
					, [SysRowVersion]
					, [SysRef]
				FROM 
					[dbo].[tbAddressBuildingLease]";
			}
		}

		/// <summary>
		/// Strips the "?", the "amp;" text and the "&amp;" separators, so pairs run together. For
		/// EntryID 5 and AddressBuildingFK 3 the text starts "EntryID=5AddressBuildingFK=3". Those
		/// characters are also removed from inside values such as Notes.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("amp;", "")
				.Replace("&", "")
				;
		}

		/// <summary>
		/// Turns the query text into quoted pairs without outer braces or outer quotes.
		/// "EntryID=5&amp;LandlordFK=7" becomes EntryID":"5","LandlordFK":"7. Every ":" is removed
		/// first, so times in date values lose their colons. Nested parent text gets the same
		/// replacements because it is inlined.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("amp;", "")
				.Replace(":", "")
				.Replace("=", "\":\"")
				.Replace("&", "\",\"")
				;
		}

		/// <summary>
		/// FK fields below 1 and null optional values are left out. TenancyStartDate, IsDeleted and
		/// SysRowVersion are always written, so the text is never just "?". With withParents, a
		/// parent's own parameter text replaces its key, including its leading "?", and reading
		/// that parent runs its lookup query. Values are written with the current culture's default
		/// formatting.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"

					+ (EntryID < 1 ? "" : "EntryID=" + this.EntryID + "")
					+ (AddressBuildingFK < 1 ? "" : (withParents ? "&AddressBuildingAddressBuildingFK=" + AddressBuildingAddressBuildingFK.ToStringUrlParameters(withParents) + "" : "&AddressBuildingFK=" + AddressBuildingFK + ""))
					+ (LandlordFK < 1 ? "" : (withParents ? "&CustomerLandlordFK=" + CustomerLandlordFK.ToStringUrlParameters(withParents) + "" : "&LandlordFK=" + LandlordFK + ""))
					+ (TenantFK < 1 ? "" : (withParents ? "&CustomerTenantFK=" + CustomerTenantFK.ToStringUrlParameters(withParents) + "" : "&TenantFK=" + TenantFK + ""))
					+ "&TenancyStartDate=" + this.TenancyStartDate + ""
					+ (TenancyEndDate == null ? "" : "&TenancyEndDate=" + this.TenancyEndDate + "")
					+ (TotalRentalAmount == null ? "" : "&TotalRentalAmount=" + this.TotalRentalAmount + "")
					+ (DateRegistered == null ? "" : "&DateRegistered=" + this.DateRegistered + "")
					+ (StampDuty == null ? "" : "&StampDuty=" + this.StampDuty + "")
					+ (BillDetailsFK == null ? "" : (withParents ? "&BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "" : "&BillDetailsFK=" + BillDetailsFK + ""))
					+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
					+ (CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy + "")
					+ (CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn + "")
					+ (UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy + "")
					+ (UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn + "")
					+ "&IsDeleted=" + this.IsDeleted
					+ "&SysRowVersion=" + this.SysRowVersion + ""
					+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
					+ "";
		}

		/// <summary>
		/// The same pairs as ToStringUrlParameters(false), without the leading "?" but with the
		/// "&amp;" separators kept.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "");
		}

		/// <summary>
		/// Cache for the lazy-loaded AddressBuilding. It is filled only by the getter and never
		/// reset, even when AddressBuildingFK changes.
		/// </summary>
		private AddressBuilding _addressBuildingAddressBuildingFK;
		/// <summary>
		/// Cache for the landlord Customer, filled on the first read of CustomerLandlordFK.
		/// </summary>
		private Customer _customerLandlordFK;
		/// <summary>
		/// Cache for the tenant Customer, filled on the first read of CustomerTenantFK.
		/// </summary>
		private Customer _customerTenantFK;
		/// <summary>
		/// Cache for the BillDetails row, filled on the first read of BillDetailsBillDetailsFK.
		/// </summary>
		private BillDetails _billDetailsBillDetailsFK;

		/// <summary>
		/// Read-only parent lookup. It returns null when AddressBuildingFK is below 1. Otherwise it
		/// takes the first row of a query by EntryID and stores it in the cache. If no row is found
		/// the cache stays null, so the next read queries again.
		/// </summary>
		[ForeignKey("AddressBuildingFK")]
		[InverseProperty("AddressBuildingLeaseAddressBuildingFKs")]
		public virtual AddressBuilding AddressBuildingAddressBuildingFK
		{
			get
			{
				return AddressBuildingFK < 1 ? null : (_addressBuildingAddressBuildingFK ?? (_addressBuildingAddressBuildingFK = DTO.AddressBuilding_X("SELECT * FROM tbAddressBuilding WHERE EntryID=" + AddressBuildingFK.ToString()).FirstOrDefault()));
					
			}
		}

		/// <summary>
		/// Same lookup pattern as the building, keyed by LandlordFK against tbCustomer.
		/// </summary>
		[ForeignKey("LandlordFK")]
		[InverseProperty("AddressBuildingLeaseLandlordFKs")]
		public virtual Customer CustomerLandlordFK
		{
			get
			{
				return LandlordFK < 1 ? null : (_customerLandlordFK ?? (_customerLandlordFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + LandlordFK.ToString()).FirstOrDefault()));
					
			}
		}

		/// <summary>
		/// Same lookup pattern, keyed by TenantFK against tbCustomer, so the landlord and tenant
		/// are cached in separate fields even when both keys are equal.
		/// </summary>
		[ForeignKey("TenantFK")]
		[InverseProperty("AddressBuildingLeaseTenantFKs")]
		public virtual Customer CustomerTenantFK
		{
			get
			{
				return TenantFK < 1 ? null : (_customerTenantFK ?? (_customerTenantFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + TenantFK.ToString()).FirstOrDefault()));
					
			}
		}

		/// <summary>
		/// BillDetailsFK is nullable, so this lookup tests for null rather than for values below 1.
		/// A stored 0 would still be queried.
		/// </summary>
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("AddressBuildingLeaseBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
				return BillDetailsFK == null ? null : (_billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault()));
					
			}
		}

		/// <summary>
		/// The static default procedure name, shared across all instances and requests.
		/// </summary>
		static string _sysDataSP = "spAddressBuildingLease_ALL";
		
		/// <summary>
		/// Public setter with a private getter. Outside code can replace the procedure name but
		/// only this class reads it.
		/// </summary>
		public static string SysDataSP 
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			return "EXECUTE " + SysDataSP + @"  
			  @SysLoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
			, @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
			, @Search = N" + Utils.valNull(search) + $@"
			, @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
			, @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id, string search="")
		{
			return "EXECUTE " + SysDataSP + @"  
			  @SysLoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
			, @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
			, @Search = N" + Utils.valNull(search) + $@"
			, @FilterBy_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search="")
		{
			return "EXECUTE " + SysDataSP + @"  
			  @SysLoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
			, @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
			, @Search = N" + Utils.valNull(search) + $@"
			, @FilterBy_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search="")
		{
			return "EXECUTE " + SysDataSP + @"  
			  @SysLoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
			, @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
			, @Search = N" + Utils.valNull(search) + $@"
			, @FilterBy_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search="")
		{
			return "EXECUTE " + SysDataSP + @"  
			  @SysLoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
			, @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
			, @Search = N" + Utils.valNull(search) + $@"
			, @FilterBy_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
	
}
