/*
 * Maps one goods received note row of dbo.tbGoodsReceivedNotes to an entity carrying validation
 * and display metadata, and builds the SQL text that callers run against it. Scalar properties
 * hold the row. Parent properties load a related record through a DTO helper on first read and
 * cache it in a private backing property. Child methods query tables that point back to EntryID,
 * optionally narrowed by a caller filter. The ToString family flattens the fields into
 * query-string-like text, optionally nesting each parent's own text, and the static methods
 * compose EXEC statements from the shared SysDataSP name and the current session values without
 * running them.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Net.Http;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbGoodsReceivedNotes", Schema = "dbo")]
	public partial class GoodsReceivedNotes
	{
		/// <summary>
		/// Sets no defaults, so a new note has EntryID, Quantity and ReceivedBy at 0, both flags
		/// false and DateReceived at default(DateTime) until they are assigned.
		/// </summary>
		public GoodsReceivedNotes() { }
		
		/// <summary>
		/// The database generates this identity value, so it stays 0 on an unsaved note, and
		/// ToStringUrlParameters then writes an empty value because it tests EntryID &lt; 1.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// ForeignKey here names the InvoiceDetailsInvoiceDetailsFK navigation property declared
		/// further down, which in turn names this property as its key.
		/// </summary>
		[ForeignKey("InvoiceDetailsInvoiceDetailsFK")]
		[Display(Name = "Invoice Details")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoiceDetailsFK { get; set; }

		/// <summary>
		/// The digits-only pattern rejects a minus sign or a decimal point, so negative or
		/// fractional quantities fail model validation; 0 passes but is written as an empty value
		/// by ToStringUrlParameters.
		/// </summary>
		[Required]
		[Display(Name = "Quantity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int Quantity { get; set; }

		[Display(Name = "Units Of Measure")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UnitsOfMeasureFK { get; set; }

		/// <summary>
		/// Shown in both display and edit modes as a two-digit day, an abbreviated month name and a
		/// four-digit year, separated by hyphens.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		[Required]
		[Display(Name = "Date Received")]
		public DateTime DateReceived { get; set; }

		/// <summary>
		/// A non-nullable int, so "no employee" is 0; EmployeeReceivedBy returns null for it and
		/// ToStringUrlParameters leaves out the whole ReceivedBy key.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Received By")]
		[Required]
		public int ReceivedBy { get; set; }

		[Display(Name = "Tested Ok?")]
		[Required]
		public bool IsTestedOk { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Warehouse")]
		public int? WarehouseFK { get; set; }

		[Display(Name = "Shelf Location")]
		[MaxLength(150)]
		public string ShelfLocation { get; set; }

		[Display(Name = "Batch No")]
		[MaxLength(150)]
		public string BatchNo { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		[Display(Name = "Expiry Date")]
		public DateTime? ExpiryDate { get; set; }

		[MaxLength(100)]
		[Display(Name = "Asset Code")]
		public string AssetCode { get; set; }

		[Display(Name = "Serial No")]
		[MaxLength(150)]
		public string SerialNo { get; set; }

		[Display(Name = "Asset Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AssetTypeFK { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Expected Life Span Months")]
		public int? ExpectedLifeSpanMonths { get; set; }

		/// <summary>
		/// Formatted to four decimals in display and edit, e.g. 0.125 becomes 0.1250.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
		[Display(Name = "Depreciation Rate")]
		public decimal? DepreciationRate { get; set; }

		[Display(Name = "Posting Chart Cost")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartCostFK { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Posting Chart Depn")]
		public int? PostingChartDepnFK { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// HiddenInput makes MVC editors render this as a hidden field, so the value travels with
		/// the posted form without being shown.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

        /// <summary>
        /// Comes from reflection on the type rather than a literal, so it follows a rename of the
        /// class.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return typeof(GoodsReceivedNotes).Name;
            }
        }

        public string _TableName
        {
            get
            {
                return "tbGoodsReceivedNotes";
            }
        }

        /// <summary>
        /// The NOLOCK table hint makes SQL Server read without taking shared locks, so rows from
        /// transactions that are not yet committed can appear in the result.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbGoodsReceivedNotes WITH (NOLOCK) ";
            }
        }
        
		public override string ToString()
		{
			// Strips the leading "?", turns each "&" into "|" and removes every "="; e.g.
			// "?EntryID=5&Quantity=3&" becomes "EntryID5|Quantity3|". It uses the default
			// withParents=false, so foreign keys appear as plain ids.
			return ToStringUrlParameters().Replace("?","").Replace("&","|").Replace("=","");
		}

        /// <summary>
        /// Defaults withParents to true, unlike the other text methods, so every set parent is
        /// loaded and its text is nested inside this one.
        /// </summary>
        public string ToStringJson(bool withParents=true)
		{
			// Removes all "?" (including those that start nested parent text), turns "&" into "|",
			// and escapes carriage returns, line feeds and double quotes so the text can sit
			// inside a JSON string literal; "=" is kept.
			return ToStringUrlParameters(withParents).Replace("?","").Replace("&","|").Replace("\r","\\r").Replace("\n","\\n").Replace("\"","\\\"");
		}

		/// <summary>
		/// Ordinary fields are always written, even with an empty value, while a foreign key whose
		/// value is null (or a ReceivedBy below 1) is dropped together with its "&amp;". The output
		/// ends with "&amp;&amp;" because of the final literal.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
            // When withParents is true, each key is replaced by the navigation name plus the
            // parent's own text, which starts with "?", so that parent is read through its lazy
            // getter here. Dates, bools and the decimal use current-culture ToString.
            return "?"
				+ "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
				+ (!InvoiceDetailsFK.HasValue ? "" : (withParents ? "InvoiceDetailsInvoiceDetailsFK=" + InvoiceDetailsInvoiceDetailsFK.ToStringUrlParameters(withParents) : "InvoiceDetailsFK=" + InvoiceDetailsFK.ToString()) + "&")
				+ "Quantity=" + (Quantity < 1 ? "" : Quantity.ToString()) + "&"
				+ (!UnitsOfMeasureFK.HasValue ? "" : (withParents ? "UnitsOfMeasureUnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) : "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString()) + "&")
				+ "DateReceived=" + DateReceived + "&"
				+ (ReceivedBy < 1 ? "" : (withParents ? "EmployeeReceivedBy=" + EmployeeReceivedBy.ToStringUrlParameters(withParents) : "ReceivedBy=" + ReceivedBy.ToString()) + "&")
				+ "IsTestedOk=" + IsTestedOk + "&"
				+ (!WarehouseFK.HasValue ? "" : (withParents ? "DepartmentWarehouseFK=" + DepartmentWarehouseFK.ToStringUrlParameters(withParents) : "WarehouseFK=" + WarehouseFK.ToString()) + "&")
				+ "ShelfLocation=" + (string.IsNullOrEmpty(ShelfLocation) ? "" : ShelfLocation) + "&"
				+ "BatchNo=" + (string.IsNullOrEmpty(BatchNo) ? "" : BatchNo) + "&"
				+ "ExpiryDate=" + (!ExpiryDate.HasValue ? "" : ExpiryDate.ToString()) + "&"
				+ "AssetCode=" + (string.IsNullOrEmpty(AssetCode) ? "" : AssetCode) + "&"
				+ "SerialNo=" + (string.IsNullOrEmpty(SerialNo) ? "" : SerialNo) + "&"
				+ (!AssetTypeFK.HasValue ? "" : (withParents ? "AssetTypeAssetTypeFK=" + AssetTypeAssetTypeFK.ToStringUrlParameters(withParents) : "AssetTypeFK=" + AssetTypeFK.ToString()) + "&")
				+ "ExpectedLifeSpanMonths=" + (!ExpectedLifeSpanMonths.HasValue ? "" : ExpectedLifeSpanMonths.ToString()) + "&"
				+ "DepreciationRate=" + (!DepreciationRate.HasValue ? "" : DepreciationRate.ToString()) + "&"
				+ (!PostingChartCostFK.HasValue ? "" : (withParents ? "PostingChartPostingChartCostFK=" + PostingChartPostingChartCostFK.ToStringUrlParameters(withParents) : "PostingChartCostFK=" + PostingChartCostFK.ToString()) + "&")
				+ (!PostingChartDepnFK.HasValue ? "" : (withParents ? "PostingChartPostingChartDepnFK=" + PostingChartPostingChartDepnFK.ToStringUrlParameters(withParents) : "PostingChartDepnFK=" + PostingChartDepnFK.ToString()) + "&")
				+ "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&"
				+ "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&"
				+ "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&"
				+ "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&"
				+ "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&"
				+ "IsDeleted=" + IsDeleted + "&"
				+ "SysRowVersion=" + SysRowVersion + "&"
				+ "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&"
				+ "&";
		}

		public string ToStringUrl()
		{
            // Deletes "?" and "&" and keeps "=", so the pairs run together, e.g.
            // "EntryID=5Quantity=3".
            return this.ToStringUrlParameters().Replace("?","").Replace("&","");
		}

  		/// <summary>
  		/// Every child method below follows the same rule: sqlFilter must not be null because it is
  		/// trimmed at once, an empty or blank filter adds nothing, and anything else is appended
  		/// after " AND " to the fixed key condition.
  		/// </summary>
  		public virtual async Task<ICollection<BillDetails>> BillDetailsSourceFKs(string sqlFilter = "")
		{
			// A filter starting with "where" in any letter case loses those five letters, e.g.
			// "WHERE IsDeleted = 0" becomes " AND  IsDeleted = 0". A filter without that prefix is
			// appended untrimmed.
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			// The assembled SELECT string is passed to DTO.BillDetails and its result is returned.
			// The rows are matched on SourceFK, not on a GoodsReceivedNotesFK column.
			return await DTO.BillDetails("SELECT * FROM dbo.tbBillDetails where SourceFK = " + EntryID.ToString() + sqlFilter + " ORDER BY BillOfMaterials ASC");
		}

		public virtual async Task<ICollection<Equipment>> EquipmentGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			// Matches child rows whose GoodsReceivedNotesFK equals this note's EntryID, with the
			// newest DateReceived first; the methods that follow differ only in table, DTO helper
			// and ORDER BY column.
			return await DTO.Equipment("SELECT * FROM dbo.tbEquipment where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY DateReceived DESC");
		}

		public virtual async Task<ICollection<FADisposals>> FADisposalsGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.FADisposals("SELECT * FROM dbo.tbFADisposals where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY DisposalCode DESC");
		}

		public virtual async Task<ICollection<GoodsIssuance>> GoodsIssuanceGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.GoodsIssuance("SELECT * FROM dbo.tbGoodsIssuance where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY IssuanceDate DESC");
		}

		public virtual async Task<ICollection<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisationGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.GoodsIssuanceAuthorisation("SELECT * FROM dbo.tbGoodsIssuanceAuthorisation where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY IssuanceAuthorisationCode ASC");
		}

		public virtual async Task<ICollection<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachmentGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.GoodsReceivedNotesAttachment("SELECT * FROM dbo.tbGoodsReceivedNotesAttachment where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY AttachmentDescription ASC");
		}

		public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.InvoiceDetails("SELECT * FROM dbo.tbInvoiceDetails where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY InvoiceNo ASC");
		}

		public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.JobCustomsClearance("SELECT * FROM dbo.tbJobCustomsClearance where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY DateOfCustomsClearance DESC");
		}

		public virtual async Task<ICollection<JobSupplies>> JobSuppliesGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.JobSupplies("SELECT * FROM dbo.tbJobSupplies where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY UnitsOfIssue ASC");
		}

		public virtual async Task<ICollection<MaintenanceSchedule>> MaintenanceScheduleGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.MaintenanceSchedule("SELECT * FROM dbo.tbMaintenanceSchedule where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY FirstDayOfMaintenance DESC");
		}

		public virtual async Task<ICollection<PhysicalVerification>> PhysicalVerificationGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.PhysicalVerification("SELECT * FROM dbo.tbPhysicalVerification where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY LocationCode DESC");
		}

		public virtual async Task<ICollection<PowerGenerator>> PowerGeneratorGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.PowerGenerator("SELECT * FROM dbo.tbPowerGenerator where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY InstallationStartDate DESC");
		}

		/// <summary>
		/// Matches SoftwareLicenseDeployed rows on DeviceFK rather than GoodsReceivedNotesFK,
		/// treating this note's EntryID as the device key.
		/// </summary>
		public virtual async Task<ICollection<SoftwareLicenseDeployed>> SoftwareLicenseDeployedDeviceFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.SoftwareLicenseDeployed("SELECT * FROM dbo.tbSoftwareLicenseDeployed where DeviceFK = " + EntryID.ToString() + sqlFilter + " ORDER BY Notes ASC");
		}

		public virtual async Task<ICollection<SoftwareLicensePurchased>> SoftwareLicensePurchasedGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.SoftwareLicensePurchased("SELECT * FROM dbo.tbSoftwareLicensePurchased where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY NoOfLicenses DESC");
		}

		public virtual async Task<ICollection<VehicleAllocation>> VehicleAllocationGoodsReceivedNotesFKs(string sqlFilter = "")
		{
			if (!string.IsNullOrEmpty(sqlFilter.Trim())) { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
			return await DTO.VehicleAllocation("SELECT * FROM dbo.tbVehicleAllocation where GoodsReceivedNotesFK = " + EntryID.ToString() + sqlFilter + " ORDER BY VehicleAllocationCode ASC");
		}

		/// <summary>
		/// Caches the parent record after its first successful load. It is not cleared when
		/// InvoiceDetailsFK changes, so a later read still returns the record loaded first.
		/// </summary>
		private InvoiceDetails _InvoiceDetailsInvoiceDetailsFK { get; set; }
		/// <summary>
		/// ForeignKey and InverseProperty tie this read-only navigation to InvoiceDetailsFK and to
		/// the collection named on the InvoiceDetails side.
		/// </summary>
		[InverseProperty("GoodsReceivedNotesInvoiceDetailsFKs")]
		[ForeignKey("InvoiceDetailsFK")]
		public virtual InvoiceDetails InvoiceDetailsInvoiceDetailsFK
		{
			get
			{
				// A null key short-circuits to null without a query. Otherwise the cached record
				// is returned, or the first row of the lookup is stored and returned. When the
				// lookup finds nothing, null is stored, so the next read queries again.
				return !InvoiceDetailsFK.HasValue ? null : _InvoiceDetailsInvoiceDetailsFK ?? (_InvoiceDetailsInvoiceDetailsFK = DTO.InvoiceDetails_X("SELECT * FROM tbInvoiceDetails WHERE EntryID = " + InvoiceDetailsFK.ToString()).FirstOrDefault());
			}
		}

		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK { get; set; }
		[InverseProperty("GoodsReceivedNotesUnitsOfMeasureFKs")]
		[ForeignKey("UnitsOfMeasureFK")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
		{
			get
			{
				return !UnitsOfMeasureFK.HasValue ? null : _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK.ToString()).FirstOrDefault());
			}
		}

		private Employee _EmployeeReceivedBy { get; set; }
		[ForeignKey("ReceivedBy")]
		[InverseProperty("GoodsReceivedNotesReceivedBys")]
		public virtual Employee EmployeeReceivedBy
		{
			get
			{
				// ReceivedBy is not nullable, so the guard tests for values of 1 or more instead
				// of HasValue; 0 or a negative value yields null with no query.
				return !(ReceivedBy >= 1) ? null : _EmployeeReceivedBy ?? (_EmployeeReceivedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ReceivedBy.ToString()).FirstOrDefault());
			}
		}

		private Department _DepartmentWarehouseFK { get; set; }
		[ForeignKey("WarehouseFK")]
		[InverseProperty("GoodsReceivedNotesWarehouseFKs")]
		public virtual Department DepartmentWarehouseFK
		{
			get
			{
				// The warehouse key is resolved against tbDepartment, so the warehouse is loaded
				// as a Department record.
				return !WarehouseFK.HasValue ? null : _DepartmentWarehouseFK ?? (_DepartmentWarehouseFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + WarehouseFK.ToString()).FirstOrDefault());
			}
		}

		private AssetType _AssetTypeAssetTypeFK { get; set; }
		[InverseProperty("GoodsReceivedNotesAssetTypeFKs")]
		[ForeignKey("AssetTypeFK")]
		public virtual AssetType AssetTypeAssetTypeFK
		{
			get
			{
				return !AssetTypeFK.HasValue ? null : _AssetTypeAssetTypeFK ?? (_AssetTypeAssetTypeFK = DTO.AssetType_X("SELECT * FROM tbAssetType WHERE EntryID = " + AssetTypeFK.ToString()).FirstOrDefault());
			}
		}

		private PostingChart _PostingChartPostingChartCostFK { get; set; }
		[InverseProperty("GoodsReceivedNotesPostingChartCostFKs")]
		[ForeignKey("PostingChartCostFK")]
		public virtual PostingChart PostingChartPostingChartCostFK
		{
			get
			{
				// The cost and depreciation postings both point at tbPostingChart but keep
				// separate caches, so each loads its own record even when both keys are equal.
				return !PostingChartCostFK.HasValue ? null : _PostingChartPostingChartCostFK ?? (_PostingChartPostingChartCostFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartCostFK.ToString()).FirstOrDefault());
			}
		}

		private PostingChart _PostingChartPostingChartDepnFK { get; set; }
		[ForeignKey("PostingChartDepnFK")]
		[InverseProperty("GoodsReceivedNotesPostingChartDepnFKs")]
		public virtual PostingChart PostingChartPostingChartDepnFK
		{
			get
			{
				return !PostingChartDepnFK.HasValue ? null : _PostingChartPostingChartDepnFK ?? (_PostingChartPostingChartDepnFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartDepnFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// Static, so one value is shared by every instance and by all the paging methods below.
		/// Only code in this class can read it, and setting it changes the procedure named in every
		/// statement built afterwards.
		/// </summary>
		public static string SysDataSP { private get; set; } = "usr_GoodsReceivedNotes_S";

		public static string ALL(string search = "", int pageNo = 1, int pageSize=25)
		{
			// The user id is inserted unquoted and the session id inside single quotes. The search
			// text goes through Utils.valNull, and the numbers use the invariant culture so digit
			// formatting does not follow the server locale.
			return "EXEC " + SysDataSP
					+ " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
					+ ", @Search = " + Utils.valNull(search)
					+ ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
					+ ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP
					+ " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
					+ ", @Search = " + Utils.valNull(search)
					+ ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP
					+ " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
					+ ", @Search = " + Utils.valNull(search)
					+ ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP
					+ " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
					+ ", @Search = " + Utils.valNull(search)
					+ ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP
					+ " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
					+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
					+ ", @Search = " + Utils.valNull(search)
					+ ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
