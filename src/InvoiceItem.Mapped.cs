namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    [Table("tbInvoiceItem", Schema ="dbo")]
    public partial class InvoiceItem
    {
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Invoice Item Name")]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string InvoiceItemName { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        [Display(Name = "Detail Specification")]
        public string DetailSpecification { get; set; }

        [ForeignKey("RevenueRevenueFK")]
        [Display(Name = "Revenue")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RevenueFK { get; set; }

        [Display(Name = "Re Order Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReOrderQuantity { get; set; }

        [Display(Name = "Units Of Measure")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK { get; set; }

        [Display(Name = "Invoice Item Category")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemCategoryFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [Display(Name = "Deduction?")]
        [Required]
        public bool IsDeduction { get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [Display(Name = "Parent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK { get; set; }

        [Display(Name = "Due Days")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DueDays { get; set; }

        [Display(Name = "Department")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK { get; set; }

        [Display(Name = "Belongs To")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BelongsTo { get; set; }

        [Display(Name = "Parent Discount Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? ParentDiscountRate { get; set; }

        [Display(Name = "Min Discount Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MinDiscountAmount { get; set; }

        [Display(Name = "Min Discount Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinDiscountQuantity { get; set; }

        // Model name
        public string _ModelName => GetType().Name;

        // Table name
        public string _TableName => "tbInvoiceItem";

        public string _SelectSQL => "SELECT [InvoiceItem].[EntryID], [InvoiceItem].[InvoiceItemName], [InvoiceItem].[DetailSpecification], [InvoiceItem].[RevenueFK], [InvoiceItem].[ReOrderQuantity], [InvoiceItem].[UnitsOfMeasureFK], [InvoiceItem].[InvoiceItemCategoryFK], [InvoiceItem].[CreatedBy], [InvoiceItem].[CreatedOn], [InvoiceItem].[UpdatedBy], [InvoiceItem].[UpdatedOn], [InvoiceItem].[IsDeleted], [InvoiceItem].[SysRowVersion], [InvoiceItem].[SysRef], [InvoiceItem].[IsDeduction], [InvoiceItem].[PostingChartFK], [InvoiceItem].[ParentFK], [InvoiceItem].[DueDays], [InvoiceItem].[DepartmentFK], [InvoiceItem].[BelongsTo], [InvoiceItem].[ParentDiscountRate], [InvoiceItem].[MinDiscountAmount], [InvoiceItem].[MinDiscountQuantity] FROM [dbo].[tbInvoiceItem] AS [InvoiceItem] ";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "")
                                          .Replace("{", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "")
                                                     .Replace("\"", @"\""")
                                                     .Replace(": ", "\":\"")
                                                     .Replace(@", ", "\",\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                  + (EntryID >= 1
                                ? "&Id=" + EntryID.ToString()
                                : "")
                  + (string.IsNullOrEmpty(InvoiceItemName)
                                ? ""
                                : "&InvoiceItemName=" + InvoiceItemName + "")
                  + (string.IsNullOrEmpty(DetailSpecification)
                                ? ""
                                : "&DetailSpecification=" + DetailSpecification + "")
                  + (!RevenueFK.HasValue
                                ? ""
                                : withParents
                                        ? "&Revenue=" + RevenueRevenueFK.ToStringUrlParameters(withParents) + ""
                                        : "&RevenueFK=" + RevenueFK.ToString() + "")
                  + (!ReOrderQuantity.HasValue
                                ? ""
                                : "&ReOrderQuantity=" + ReOrderQuantity.ToString() + "")
                  + (!UnitsOfMeasureFK.HasValue
                                ? ""
                                : withParents
                                        ? "&UnitsOfMeasure=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + ""
                                        : "&UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "")
                  + (!InvoiceItemCategoryFK.HasValue
                                ? ""
                                : withParents
                                        ? "&InvoiceItemCategory=" + InvoiceItemCategoryInvoiceItemCategoryFK.ToStringUrlParameters(withParents) + ""
                                        : "&InvoiceItemCategoryFK=" + InvoiceItemCategoryFK.ToString() + "")
                  + (!CreatedBy.HasValue
                                ? ""
                                : "&CreatedBy=" + CreatedBy.ToString() + "")
                  + (!CreatedOn.HasValue
                                ? ""
                                : "&CreatedOn=" + CreatedOn.ToString() + "")
                  + (!UpdatedBy.HasValue
                                ? ""
                                : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                  + (!UpdatedOn.HasValue
                                ? ""
                                : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                  + "&IsDeleted=" + IsDeleted.ToString() + ""
                  + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                  + (string.IsNullOrEmpty(SysRef)
                                ? ""
                                : "&SysRef=" + SysRef + "")
                  + "&IsDeduction=" + IsDeduction.ToString() + ""
                  + (!PostingChartFK.HasValue
                                ? ""
                                : withParents
                                        ? "&PostingChart=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + ""
                                        : "&PostingChartFK=" + PostingChartFK.ToString() + "")
                  + (!ParentFK.HasValue
                                ? ""
                                : withParents
                                        ? "&InvoiceItemParent=" + InvoiceItemParentFK.ToStringUrlParameters(withParents) + ""
                                        : "&ParentFK=" + ParentFK.ToString() + "")
                  + (!DueDays.HasValue
                                ? ""
                                : "&DueDays=" + DueDays.ToString() + "")
                  + (!DepartmentFK.HasValue
                                ? ""
                                : withParents
                                        ? "&Department=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ""
                                        : "&DepartmentFK=" + DepartmentFK.ToString() + "")
                  + (!BelongsTo.HasValue
                                ? ""
                                : withParents
                                        ? "&Noncorporate=" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + ""
                                        : "&BelongsTo=" + BelongsTo.ToString() + "")
                  + (!ParentDiscountRate.HasValue
                                ? ""
                                : "&ParentDiscountRate=" + ParentDiscountRate.ToString() + "")
                  + (!MinDiscountAmount.HasValue
                                ? ""
                                : "&MinDiscountAmount=" + MinDiscountAmount.ToString() + "")
                  + (!MinDiscountQuantity.HasValue
                                ? ""
                                : "&MinDiscountQuantity=" + MinDiscountQuantity.ToString() + "")
                   + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "")
                                          .Replace("{", "")
                                          .Replace("}", "");
        }

        // Navigation properties
        private Revenue InvoiceItemRevenueFK;

        #if REPEAT // built in InvoiceItem.cs
        [InverseProperty("InvoiceItemRevenueFKs")]
        [ForeignKey("RevenueFK")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            {
                return RevenueFK == null
                       ? null
                       : InvoiceItemRevenueFK ?? (InvoiceItemRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID=" + RevenueFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private UnitsOfMeasure InvoiceItemUnitsOfMeasureFK;

        #if REPEAT // built in InvoiceItem.cs
        [InverseProperty("InvoiceItemUnitsOfMeasureFKs")]
        [ForeignKey("UnitsOfMeasureFK")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                return UnitsOfMeasureFK == null
                       ? null
                       : InvoiceItemUnitsOfMeasureFK ?? (InvoiceItemUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private InvoiceItemCategory InvoiceItemInvoiceItemCategoryFK;

        #if REPEAT // built in InvoiceItem.cs
        [ForeignKey("InvoiceItemCategoryFK")]
        [InverseProperty("InvoiceItemInvoiceItemCategoryFKs")]
        public virtual InvoiceItemCategory InvoiceItemCategoryInvoiceItemCategoryFK
        {
            get
            {
                return InvoiceItemCategoryFK == null
                       ? null
                       : InvoiceItemInvoiceItemCategoryFK ?? (InvoiceItemInvoiceItemCategoryFK = DTO.InvoiceItemCategory_X("SELECT * FROM tbInvoiceItemCategory WHERE EntryID=" + InvoiceItemCategoryFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private PostingChart InvoiceItemPostingChartFK;

        #if REPEAT // built in InvoiceItem.cs
        [ForeignKey("PostingChartFK")]
        [InverseProperty("InvoiceItemPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                return PostingChartFK == null
                       ? null
                       : InvoiceItemPostingChartFK ?? (InvoiceItemPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private InvoiceItem InvoiceItemParent;

        #if REPEAT // built in InvoiceItem.cs
        [InverseProperty("InvoiceItemParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual InvoiceItem InvoiceItemParentFK
        {
            get
            {
                return ParentFK == null
                       ? null
                       : InvoiceItemParent ?? (InvoiceItemParent = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private Department InvoiceItemDepartmentFK;

        #if REPEAT // built in InvoiceItem.cs
        [ForeignKey("DepartmentFK")]
        [InverseProperty("InvoiceItemDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                return DepartmentFK == null
                       ? null
                       : InvoiceItemDepartmentFK ?? (InvoiceItemDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private Noncorporate InvoiceItemBelongsTo;

        #if REPEAT // built in InvoiceItem.cs
        [InverseProperty("InvoiceItemBelongsTos")]
        [ForeignKey("BelongsTo")]
        public virtual Noncorporate NoncorporateBelongsTo
        {
            get
            {
                return BelongsTo == null
                       ? null
                       : InvoiceItemBelongsTo ?? (InvoiceItemBelongsTo = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + BelongsTo.ToString()).FirstOrDefault());
            }
        }
        #endif


        public virtual async Task<ICollection<BilledStockItem>> BilledStockItemInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.BilledStockItem(" INNER JOIN [dbo].[tbInvoiceItem]     AS [BilledStockItem_InvoiceItemFK]     ON [BilledStockItem].[InvoiceItemFK]     = [BilledStockItem_InvoiceItemFK].[EntryID] WHERE [BilledStockItem].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<BillingServiceItem>> BillingServiceItemBillItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.BillingServiceItem(" INNER JOIN [dbo].[tbInvoiceItem]     AS [BillingServiceItem_BillItemFK]     ON [BillingServiceItem].[BillItemFK]     = [BillingServiceItem_BillItemFK].[EntryID] WHERE [BillingServiceItem].[BillItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstructionInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.BillingServicePaymentInstruction(" INNER JOIN [dbo].[tbInvoiceItem]     AS [BillingServicePaymentInstruction_InvoiceItemFK]     ON [BillingServicePaymentInstruction].[InvoiceItemFK]     = [BillingServicePaymentInstruction_InvoiceItemFK].[EntryID] WHERE [BillingServicePaymentInstruction].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<BillingServiceRecurringMembers>> BillingServiceRecurringMembersBillItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.BillingServiceRecurringMembers(" INNER JOIN [dbo].[tbInvoiceItem]     AS [BillingServiceRecurringMembers_BillItemFK]     ON [BillingServiceRecurringMembers].[BillItemFK]     = [BillingServiceRecurringMembers_BillItemFK].[EntryID] WHERE [BillingServiceRecurringMembers].[BillItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoiceDetails(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoiceDetails_InvoiceItemFK]     ON [InvoiceDetails].[InvoiceItemFK]     = [InvoiceDetails_InvoiceItemFK].[EntryID] WHERE [InvoiceDetails].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoiceItem>> InvoiceItemParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoiceItem(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoiceItem_InvoiceItemParentFK]     ON [InvoiceItem].[ParentFK]     = [InvoiceItem_InvoiceItemParentFK].[EntryID] WHERE [InvoiceItem].[ParentFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoiceItemAttachment>> InvoiceItemAttachmentInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoiceItemAttachment(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoiceItemAttachment_InvoiceItemFK]     ON [InvoiceItemAttachment].[InvoiceItemFK]     = [InvoiceItemAttachment_InvoiceItemFK].[EntryID] WHERE [InvoiceItemAttachment].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoiceItemDeductionBeneficiary>> InvoiceItemDeductionBeneficiaryInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoiceItemDeductionBeneficiary(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoiceItemDeductionBeneficiary_InvoiceItemFK]     ON [InvoiceItemDeductionBeneficiary].[InvoiceItemFK]     = [InvoiceItemDeductionBeneficiary_InvoiceItemFK].[EntryID] WHERE [InvoiceItemDeductionBeneficiary].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBiddingInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoiceItemsWithNoBidding(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoiceItemsWithNoBidding_InvoiceItemFK]     ON [InvoiceItemsWithNoBidding].[InvoiceItemFK]     = [InvoiceItemsWithNoBidding_InvoiceItemFK].[EntryID] WHERE [InvoiceItemsWithNoBidding].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoicePaymentInstruction>> InvoicePaymentInstructionInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoicePaymentInstruction(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoicePaymentInstruction_InvoiceItemFK]     ON [InvoicePaymentInstruction].[InvoiceItemFK]     = [InvoicePaymentInstruction_InvoiceItemFK].[EntryID] WHERE [InvoicePaymentInstruction].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoiceRequestDetails>> InvoiceRequestDetailsInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoiceRequestDetails(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoiceRequestDetails_InvoiceItemFK]     ON [InvoiceRequestDetails].[InvoiceItemFK]     = [InvoiceRequestDetails_InvoiceItemFK].[EntryID] WHERE [InvoiceRequestDetails].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetailsInvoiceItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.InvoiceRequestQuotesDetails(" INNER JOIN [dbo].[tbInvoiceItem]     AS [InvoiceRequestQuotesDetails_InvoiceItemFK]     ON [InvoiceRequestQuotesDetails].[InvoiceItemFK]     = [InvoiceRequestQuotesDetails_InvoiceItemFK].[EntryID] WHERE [InvoiceRequestQuotesDetails].[InvoiceItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<PatientCarePharmacy>> PatientCarePharmacyDrugFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.PatientCarePharmacy(" INNER JOIN [dbo].[tbInvoiceItem]     AS [PatientCarePharmacy_DrugFK]     ON [PatientCarePharmacy].[DrugFK]     = [PatientCarePharmacy_DrugFK].[EntryID] WHERE [PatientCarePharmacy].[DrugFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<PatientTreatment>> PatientTreatmentDrugFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.PatientTreatment(" INNER JOIN [dbo].[tbInvoiceItem]     AS [PatientTreatment_DrugFK]     ON [PatientTreatment].[DrugFK]     = [PatientTreatment_DrugFK].[EntryID] WHERE [PatientTreatment].[DrugFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<PriceCatalog>> PriceCatalogMerchandiseFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.PriceCatalog(" INNER JOIN [dbo].[tbInvoiceItem]     AS [PriceCatalog_MerchandiseFK]     ON [PriceCatalog].[MerchandiseFK]     = [PriceCatalog_MerchandiseFK].[EntryID] WHERE [PriceCatalog].[MerchandiseFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<SchoolFeesClass>> SchoolFeesClassBillItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.SchoolFeesClass(" INNER JOIN [dbo].[tbInvoiceItem]     AS [SchoolFeesClass_BillItemFK]     ON [SchoolFeesClass].[BillItemFK]     = [SchoolFeesClass_BillItemFK].[EntryID] WHERE [SchoolFeesClass].[BillItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<SchoolFeesCourse>> SchoolFeesCourseBillItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.SchoolFeesCourse(" INNER JOIN [dbo].[tbInvoiceItem]     AS [SchoolFeesCourse_BillItemFK]     ON [SchoolFeesCourse].[BillItemFK]     = [SchoolFeesCourse_BillItemFK].[EntryID] WHERE [SchoolFeesCourse].[BillItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<SchoolFeesMain>> SchoolFeesMainBillItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.SchoolFeesMain(" INNER JOIN [dbo].[tbInvoiceItem]     AS [SchoolFeesMain_BillItemFK]     ON [SchoolFeesMain].[BillItemFK]     = [SchoolFeesMain_BillItemFK].[EntryID] WHERE [SchoolFeesMain].[BillItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<SchoolFeesScheduled>> SchoolFeesScheduledBillItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.SchoolFeesScheduled(" INNER JOIN [dbo].[tbInvoiceItem]     AS [SchoolFeesScheduled_BillItemFK]     ON [SchoolFeesScheduled].[BillItemFK]     = [SchoolFeesScheduled_BillItemFK].[EntryID] WHERE [SchoolFeesScheduled].[BillItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }

        public virtual async Task<ICollection<SchoolFeesYear>> SchoolFeesYearBillItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
                sqlFilter = " AND " + sqlFilter;

            return await DTO.SchoolFeesYear(" INNER JOIN [dbo].[tbInvoiceItem]     AS [SchoolFeesYear_BillItemFK]     ON [SchoolFeesYear].[BillItemFK]     = [SchoolFeesYear_BillItemFK].[EntryID] WHERE [SchoolFeesYear].[BillItemFK] = " + EntryID.ToString() + sqlFilter + " ");
        }


        public static string SysDataSP { private get; set; } = "ERP_SysData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                          + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                          + ", '[ForInvoiceItem]',  " + ErpWeb.Services.MyCode.Utils.valNull(search)
                          + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                          + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                          + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                          + ", '[ForInvoiceItem]',  " + ErpWeb.Services.MyCode.Utils.valNull(search)
                          + ", NULL, NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                          + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                          + ", '[ForInvoiceItem]',  " + ErpWeb.Services.MyCode.Utils.valNull(search)
                          + ", NULL, NULL, NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                          + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                          + ", '[ForInvoiceItem]',  " + ErpWeb.Services.MyCode.Utils.valNull(search)
                          + ", NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                          + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                          + ", '[ForInvoiceItem]',  " + ErpWeb.Services.MyCode.Utils.valNull(search)
                          + ", NULL, NULL, NULL, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
