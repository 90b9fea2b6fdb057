using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
	#if REPEAT // built in InvoiceItem.Mapped.cs
	[Table("tbInvoiceItem", Schema = "dbo")]
	#endif
	public partial class InvoiceItem
	{
	#region HiddenFields
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _InvoiceItemName;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _DetailSpecification;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _RevenueFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _ReOrderQuantity;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UnitsOfMeasureFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _InvoiceItemCategoryFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeduction;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PostingChartFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _ParentFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _DueDays;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _DepartmentFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _BelongsTo;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _ParentDiscountRate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _MinDiscountAmount;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _MinDiscountQuantity;
		#endregion HiddenFields
				
		#region lookups
		private Revenue _RevenueRevenueFK;
		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
		private InvoiceItemCategory _InvoiceItemCategoryInvoiceItemCategoryFK;
		private PostingChart _PostingChartPostingChartFK;
		private InvoiceItem _InvoiceItemParentFK;
		private Department _DepartmentDepartmentFK;
		private Noncorporate _NoncorporateBelongsTo;

		#endregion lookups
				
		private static string ModelDefinition = "{\"SortExpression\":\"\",\"SearchExpression\":\"InvoiceItemName LIKE '%####%'\",\"SearchFieldNames\":\"\",\"IncludeRules\":[{\"Name\":\"SchoolFeesScheInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"SchoolFeesYeaInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"SchoolFeesMainInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"SchoolFeesCouInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"SchoolFeesClaInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"RevenueRevenueFK\",\"CustomWhere\":\"\"},{\"Name\":\"UnitsOfMeasureUnitsOfMeasureFK\",\"CustomWhere\":\"\"},{\"Name\":\"BilledStockItemInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"BillingServiceItemBillItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"BillingServicePaymentInstructionInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"BillingServiceRecurringMembersBillItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceDetailsInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceItemInvoiceItemCategoryFK\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceItemParentFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceItemAttachmentInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceItemDeductionBeneficiaryInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceItemsWitNoBiddInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoicePaymentInstruInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceRequestDetaInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceRequestQuotInvoiceItemFKs\",\"CustomWhere\":\"\"},{\"Name\":\"PostingChartPostingChartFK\",\"CustomWhere\":\"\"},{\"Name\":\"PatientTreatmentDrugFKs\",\"CustomWhere\":\"\"},{\"Name\":\"PatientCarePharmacyDrugFKs\",\"CustomWhere\":\"\"},{\"Name\":\"PriceCatalogMerchandiseFKs\",\"CustomWhere\":\"\"},{\"Name\":\"InvoiceItemParentFK\",\"CustomWhere\":\"\"},{\"Name\":\"DepartmentDepartmentFK\",\"CustomWhere\":\"\"},{\"Name\":\"NoncorporateBelongsTo\",\"CustomWhere\":\"\"}],\"CustomInclude\":\"\",\"CustomJoin\":\"\",\"DataPagerPageSize\":25,\"GridPageSize\":25,\"MasterKeys\":\"\",\"SelectParameters\":[],\"UpdateParameters\":[],\"DatabaseTableName\":\"tbInvoiceItem\",\"DbContextName\":\"DB_HR\",\"Model1Name\":\"InvoiceItem\",\"Model2Name\":\"InvoiceItem\",\"Action\":\"BC\",\"CreatedOn\":\"2024-02-11 by Super Admin dalnovan\",\"ModifiedOn\":\"2024-02-11 by Super Admin dalnovan\"}";
		#if REPEAT // built in InvoiceItem.Mapped.cs
		public string _ModelName { get { return "InvoiceItem"; } }
		public string _TableName { get { return "tbInvoiceItem"; } }
		public string _SelectSQL { get { return "SELECT tbInvoiceItem.* FROM dbo.tbInvoiceItem"; } }
		#endif

		#if REPEAT // built in InvoiceItem.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("\"null\"", "").Replace("?&", "?").Replace("&", "");
		}
		#endif

		#if REPEAT // built in InvoiceItem.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\"null\"", "").Replace("?&", "?").Replace("\"", "'").Replace("&", ",\"").Replace("=", "\":");
		}
		#endif

		#if REPEAT // built in InvoiceItem.Mapped.cs
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "?" 
				+ (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "&0EntryID=null&")
				+ (string.IsNullOrEmpty(InvoiceItemName) ? "InvoiceItemName=null&" : "InvoiceItemName=" + InvoiceItemName + "&")
				+ (string.IsNullOrEmpty(DetailSpecification) ? "DetailSpecification=null&" : "DetailSpecification=" + DetailSpecification + "&")
				+ (!RevenueFK.HasValue ? "" : withParents ? "RevenueFK=(" + RevenueRevenueFK.ToStringUrlParameters(withParents) + ")&" : "RevenueFK=" + RevenueFK.ToString() + "&")
				+ (!ReOrderQuantity.HasValue ? "ReOrderQuantity=null&" : "ReOrderQuantity=" + ReOrderQuantity.ToString() + "&")
				+ (!UnitsOfMeasureFK.HasValue ? "" : withParents ? "UnitsOfMeasureFK=(" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + ")&" : "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&")
				+ (!InvoiceItemCategoryFK.HasValue ? "" : withParents ? "InvoiceItemCategoryFK=(" + InvoiceItemCategoryInvoiceItemCategoryFK.ToStringUrlParameters(withParents) + ")&" : "InvoiceItemCategoryFK=" + InvoiceItemCategoryFK.ToString() + "&")
				+ (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion="+ SysRowVersion.ToString()+"&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&")
				+ "IsDeduction=" + IsDeduction.ToString() + "&"
				+ (!PostingChartFK.HasValue ? "" : withParents ? "PostingChartFK=(" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + ")&" : "PostingChartFK=" + PostingChartFK.ToString() + "&")
				+ (!ParentFK.HasValue ? "" : withParents ? "ParentFK=(" + InvoiceItemParentFK.ToStringUrlParameters(withParents) + ")&" : "ParentFK=" + ParentFK.ToString() + "&")
				+ (!DueDays.HasValue ? "DueDays=null&" : "DueDays=" + DueDays.ToString() + "&")
				+ (!DepartmentFK.HasValue ? "" : withParents ? "DepartmentFK=(" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ")&" : "DepartmentFK=" + DepartmentFK.ToString() + "&")
				+ (!BelongsTo.HasValue ? "" : withParents ? "BelongsTo=(" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + ")&" : "BelongsTo=" + BelongsTo.ToString() + "&")
				+ (!ParentDiscountRate.HasValue ? "ParentDiscountRate=null&" : "ParentDiscountRate=" + ParentDiscountRate.ToString() + "&")
				+ (!MinDiscountAmount.HasValue ? "MinDiscountAmount=null&" : "MinDiscountAmount=" + MinDiscountAmount.ToString() + "&")
				+ (!MinDiscountQuantity.HasValue ? "MinDiscountQuantity=null&" : "MinDiscountQuantity=" + MinDiscountQuantity.ToString() + "&")
				+ "_ModelName=InvoiceItem";
		}
		public string ToStringUrl()//Without model name.
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("_ModelName=InvoiceItem", "").Replace("&","");
		}
		#endif

		#if REPEAT // built in InvoiceItem.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"SELECT " + SysDataSP + @"('tbInvoiceItem','InvoiceItem',NULL,NULL,NULL,'','" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'," + (ErpWeb.Services.MyCode.Utils.valNull(search)) + @",1,'','" + (pageNo).ToString(CultureInfo.InvariantCulture) + @"','" + (pageSize).ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return @"SELECT " + SysDataSP + @"('tbInvoiceItem','InvoiceItem',NULL,NULL,NULL,'','" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'," + (ErpWeb.Services.MyCode.Utils.valNull(search)) + @",1,'tbInvoiceItem.EntryID=" + (id).ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return @"SELECT " + SysDataSP + @"('tbInvoiceItem','InvoiceItem',NULL,NULL,NULL,'','" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'," + (ErpWeb.Services.MyCode.Utils.valNull(search)) + @",-1,'tbInvoiceItem.EntryID=" + (id).ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return @"SELECT " + SysDataSP + @"('tbInvoiceItem','InvoiceItem',NULL,NULL,NULL,'','" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'," + (ErpWeb.Services.MyCode.Utils.valNull(search)) + @",2,'tbInvoiceItem.EntryID=" + (id).ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return @"SELECT " + SysDataSP + @"('tbInvoiceItem','InvoiceItem',NULL,NULL,NULL,'','" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'," + (ErpWeb.Services.MyCode.Utils.valNull(search)) + @",-2,'tbInvoiceItem.EntryID=" + (id).ToString(CultureInfo.InvariantCulture);
		}
		public virtual async Task<ICollection<BilledStockItem>> BilledStockItemInvoiceItemFKs(string sqlFilter = "")
		{
			return await BilledStockItem.SearchAsync(sqlFilter, "", 0, 0, "BilledStockItem.InvoiceItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<BillingServiceItem>> BillingServiceItemBillItemFKs(string sqlFilter = "")
		{
			return await BillingServiceItem.SearchAsync(sqlFilter, "", 0, 0, "BillingServiceItem.BillItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstructionInvoiceItemFKs(string sqlFilter = "")
		{
			return await BillingServicePaymentInstruction.SearchAsync(sqlFilter, "", 0, 0, "BillingServicePaymentInstruction.InvoiceItemFK=" + this.EntryID.ToString() + " AND BillingServicePaymentInstruction.IsDeleted=0");
		}
		public virtual async Task<ICollection<BillingServiceRecurringMembers>> BillingServiceRecurringMembersBillItemFKs(string sqlFilter = "")
		{
			return await BillingServiceRecurringMembers.SearchAsync(sqlFilter, "", 0, 0, "BillingServiceRecurringMembers.BillItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsInvoiceItemFKs(string sqlFilter = "")
		{
			return await InvoiceDetails.SearchAsync(sqlFilter, "", 0, 0, "InvoiceDetails.InvoiceItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<InvoiceItem>> InvoiceItemParentFKs(string sqlFilter = "")
		{
			return await InvoiceItem.SearchAsync(sqlFilter, "", 0, 0, "InvoiceItem.ParentFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<InvoiceItemAttachment>> InvoiceItemAttachmentInvoiceItemFKs(string sqlFilter = "")
		{
			return await InvoiceItemAttachment.SearchAsync(sqlFilter, "", 0, 0, "InvoiceItemAttachment.InvoiceItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiaryInvoiceItemFKs(string sqlFilter = "")
		{
			return await InvoiceItemDeductionBeneficiary.SearchAsync(sqlFilter, "", 0, 0, "InvoiceItemDeductionBeneficiary.InvoiceItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBiddingInvoiceItemFKs(string sqlFilter = "")
		{
			return await InvoiceItemsWithNoBidding.SearchAsync(sqlFilter, "", 0, 0, "InvoiceItemsWithNoBidding.InvoiceItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstructionInvoiceItemFKs(string sqlFilter = "")
		{
			return await InvoicePaymentInstruction.SearchAsync(sqlFilter, "", 0, 0, "InvoicePaymentInstruction.InvoiceItemFK=" + this.EntryID.ToString() + " AND InvoicePaymentInstruction.IsDeleted=0");
		}
		public virtual async Task<ICollection<InvoiceRequestDetails>> InvoiceRequestDetailsInvoiceItemFKs(string sqlFilter = "")
		{
			return await InvoiceRequestDetails.SearchAsync(sqlFilter, "", 0, 0, "InvoiceRequestDetails.InvoiceItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetailsInvoiceItemFKs(string sqlFilter = "")
		{
			return await InvoiceRequestQuotesDetails.SearchAsync(sqlFilter, "", 0, 0, "InvoiceRequestQuotesDetails.InvoiceItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<PatientCarePharmacy>> PatientCarePharmacyDrugFKs(string sqlFilter = "")
		{
			return await PatientCarePharmacy.SearchAsync(sqlFilter, "", 0, 0, "PatientCarePharmacy.DrugFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<PatientTreatment>> PatientTreatmentDrugFKs(string sqlFilter = "")
		{
			return await PatientTreatment.SearchAsync(sqlFilter, "", 0, 0, "PatientTreatment.DrugFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<PriceCatalog>> PriceCatalogMerchandiseFKs(string sqlFilter = "")
		{
			return await PriceCatalog.SearchAsync(sqlFilter, "", 0, 0, "PriceCatalog.MerchandiseFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<SchoolFeesClass>> SchoolFeesClassBillItemFKs(string sqlFilter = "")
		{
			return await SchoolFeesClass.SearchAsync(sqlFilter, "", 0, 0, "SchoolFeesClass.BillItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<SchoolFeesCourse>> SchoolFeesCourseBillItemFKs(string sqlFilter = "")
		{
			return await SchoolFeesCourse.SearchAsync(sqlFilter, "", 0, 0, "SchoolFeesCourse.BillItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<SchoolFeesMain>> SchoolFeesMainBillItemFKs(string sqlFilter = "")
		{
			return await SchoolFeesMain.SearchAsync(sqlFilter, "", 0, 0, "SchoolFeesMain.BillItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<SchoolFeesScheduled>> SchoolFeesScheduledBillItemFKs(string sqlFilter = "")
		{
			return await SchoolFeesScheduled.SearchAsync(sqlFilter, "", 0, 0, "SchoolFeesScheduled.BillItemFK=" + this.EntryID.ToString() + "");
		}
		public virtual async Task<ICollection<SchoolFeesYear>> SchoolFeesYearBillItemFKs(string sqlFilter = "")
		{
			return await SchoolFeesYear.SearchAsync(sqlFilter, "", 0, 0, "SchoolFeesYear.BillItemFK=" + this.EntryID.ToString() + "");
		}
		#endif
		[InverseProperty("InvoiceItemRevenueFKs")]
		[ForeignKey("RevenueFK")]		
		public virtual Revenue RevenueRevenueFK
		{
			get
			{
				if (!RevenueFK.HasValue)
					return null;
				else if (_RevenueRevenueFK == null)
					_RevenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID = " + RevenueFK.ToString() + "").FirstOrDefault();
				return _RevenueRevenueFK;
			}
		}
		[InverseProperty("InvoiceItemUnitsOfMeasureFKs")]
		[ForeignKey("UnitsOfMeasureFK")]		
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
		{
			get
			{
				if (!UnitsOfMeasureFK.HasValue)
					return null;
				else if (_UnitsOfMeasureUnitsOfMeasureFK == null)
					_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK.ToString() + "").FirstOrDefault();
				return _UnitsOfMeasureUnitsOfMeasureFK;
			}
		}
		[ForeignKey("InvoiceItemCategoryFK")]
		[InverseProperty("InvoiceItemInvoiceItemCategoryFKs")]		
		public virtual InvoiceItemCategory InvoiceItemCategoryInvoiceItemCategoryFK
		{
			get
			{
				if (!InvoiceItemCategoryFK.HasValue)
					return null;
				else if (_InvoiceItemCategoryInvoiceItemCategoryFK == null)
					_InvoiceItemCategoryInvoiceItemCategoryFK = DTO.InvoiceItemCategory_X("SELECT * FROM tbInvoiceItemCategory WHERE EntryID = " + InvoiceItemCategoryFK.ToString() + "").FirstOrDefault();
				return _InvoiceItemCategoryInvoiceItemCategoryFK;
			}
		}
		[ForeignKey("PostingChartFK")]
		[InverseProperty("InvoiceItemPostingChartFKs")]		
		public virtual PostingChart PostingChartPostingChartFK
		{
			get
			{
				if (!PostingChartFK.HasValue)
					return null;
				else if (_PostingChartPostingChartFK == null)
					_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString() + "").FirstOrDefault();
				return _PostingChartPostingChartFK;
			}
		}
		[InverseProperty("InvoiceItemParentFKs")]
		[ForeignKey("ParentFK")]		
		public virtual InvoiceItem InvoiceItemParentFK
		{
			get
			{
				if (!ParentFK.HasValue)
					return null;
				else if (_InvoiceItemParentFK == null)
					_InvoiceItemParentFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + ParentFK.ToString() + "").FirstOrDefault();
				return _InvoiceItemParentFK;
			}
		}
		[ForeignKey("DepartmentFK")]
		[InverseProperty("InvoiceItemDepartmentFKs")]		
		public virtual Department DepartmentDepartmentFK
		{
			get
			{
				if (!DepartmentFK.HasValue)
					return null;
				else if (_DepartmentDepartmentFK == null)
					_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString() + "").FirstOrDefault();
				return _DepartmentDepartmentFK;
			}
		}
		[InverseProperty("InvoiceItemBelongsTos")]
		[ForeignKey("BelongsTo")]		
		public virtual Noncorporate NoncorporateBelongsTo
		{
			get
			{
				if (!BelongsTo.HasValue)
					return null;
				else if (_NoncorporateBelongsTo == null)
					_NoncorporateBelongsTo = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + BelongsTo.ToString() + "").FirstOrDefault();
				return _NoncorporateBelongsTo;
			}
		}
	}
}
