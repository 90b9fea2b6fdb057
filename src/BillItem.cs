namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;

    using System.Collections.Generic;

    using System.ComponentModel.DataAnnotations;

    using System.ComponentModel.DataAnnotations.Schema;



    using ErpWeb.Services.MyCode;

    

    #if REPEAT // built in BillItem.Mapped.cs
    [Table("tbBillItem", Schema = @"dbo")]
    #endif

    public partial class BillItem

    {

        #if REPEAT // built in BillItem.Mapped.cs
        [Key]

        [Column("EntryID", TypeName = "int")]

        public int EntryID { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("BillItemName", TypeName = "nvarchar(250)")]

        public string BillItemName { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("EarlyPaymentDiscountRate", TypeName = "decimal")]

        public decimal? EarlyPaymentDiscountRate { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("LatePaymentInterestRate", TypeName = "decimal")]

        public decimal? LatePaymentInterestRate { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("EarlyPaymentDaysForDiscount", TypeName = "int")]

        public int? EarlyPaymentDaysForDiscount { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("LatePaymentDaysForInterest", TypeName = "int")]

        public int? LatePaymentDaysForInterest { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("DueDays", TypeName = "int")]

        public int? DueDays { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("IsRecurring", TypeName = "bit")]

        public bool IsRecurring { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("RevenueFK", TypeName = "int")]

        public int? RevenueFK { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("PostingChartFK", TypeName = "int")]

        public int? PostingChartFK { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("PostingChartDiscountFK", TypeName = "int")]

        public int? PostingChartDiscountFK { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("PostingChartPenaltyFK", TypeName = "int")]

        public int? PostingChartPenaltyFK { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("CreatedBy", TypeName = "int")]

        public int? CreatedBy { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("CreatedOn", TypeName = "datetime")]

        public DateTime? CreatedOn { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("UpdatedBy", TypeName = "int")]

        public int? UpdatedBy { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("UpdatedOn", TypeName = "datetime")]

        public DateTime? UpdatedOn { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("IsDeleted", TypeName = "bit")]

        public bool IsDeleted { get; set; }
        #endif



        [Column("SysRowVersion", TypeName = "timestamp")]

        [Timestamp]

        public long SysRowVersion { get; set; }



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("SysRef", TypeName = "nvarchar(50)")]

        public string SysRef { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("DepartmentFK", TypeName = "int")]

        public int? DepartmentFK { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("IsDeduction", TypeName = "bit")]

        public bool IsDeduction { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("BelongsTo", TypeName = "int")]

        public int? BelongsTo { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("ParentFK", TypeName = "int")]

        public int? ParentFK { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("ParentDiscountRate", TypeName = "decimal")]

        public decimal? ParentDiscountRate { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("MinDiscountAmount", TypeName = "decimal")]

        public decimal? MinDiscountAmount { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("MinDiscountQuantity", TypeName = "int")]

        public int? MinDiscountQuantity { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("SysController", TypeName = "nvarchar(50)")]

        public string SysController { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("FrequencyFK", TypeName = "int")]

        public int? FrequencyFK { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("FixedAmount", TypeName = "money")]

        public decimal? FixedAmount { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("RateTable", TypeName = "int")]

        public int? RateTable { get; set; }
        #endif



        #if REPEAT // built in BillItem.Mapped.cs
        [Column("CurrencyFK", TypeName = "int")]

        public int? CurrencyFK { get; set; }
        #endif



        // String to represent model name, table name and ToString Primary Key

        #if REPEAT // built in BillItem.Mapped.cs
        public string _ModelName => "BillItem";
        #endif

        #if REPEAT // built in BillItem.Mapped.cs
        public string _TableName => "tbBillItem";
        #endif

        #if REPEAT // built in BillItem.Mapped.cs
        public string _SelectSQL => "SELECT * FROM [vw_BillItem]";
        #endif

        static string _PK = "EntryID";

        public override string ToString() =>

            ToStringUrlParameters()

                 .Replace("EntryID:", "pk:")

                 .Replace("BillItemName", "name")

                 .Replace(",", "")

        ;

        public string ToStringJson(bool withParents = true) =>

            ToStringUrlParameters(withParents)

                 .Replace("EntryID:", "pk:")

                 .Replace("BillItemName", "name")

                 .Replace("model:", "model:")

                 .Replace(",", ",")

                 .Replace(":", ":")

                                           ;

        public string ToStringUrlParameters(bool withParents = false) =>

            "model:" +

            (this.EntryID < 1 ? "" : "pk:" + this.EntryID + ",") +

            (string.IsNullOrEmpty(this.BillItemName) ? "" : "name:" + this.BillItemName + ",") +

            (!this.EarlyPaymentDiscountRate.HasValue ? "" : "EarlyPaymentDiscountRate:" + this.EarlyPaymentDiscountRate + ",") +

            (!this.LatePaymentInterestRate.HasValue ? "" : "LatePaymentInterestRate:" + this.LatePaymentInterestRate + ",") +

            (!this.EarlyPaymentDaysForDiscount.HasValue ? "" : "EarlyPaymentDaysForDiscount:" + this.EarlyPaymentDaysForDiscount + ",") +

            (!this.LatePaymentDaysForInterest.HasValue ? "" : "LatePaymentDaysForInterest:" + this.LatePaymentDaysForInterest + ",") +

            (!this.DueDays.HasValue ? "" : "DueDays:" + this.DueDays + ",") +

            "IsRecurring:" + this.IsRecurring + "," +

            (!this.RevenueFK.HasValue ? "" : withParents ? "RevenueRevenueFK:" + this.RevenueRevenueFK.ToStringUrlParameters(withParents) + ".," : "RevenueFK:" + this.RevenueFK + ",") +

            (!this.PostingChartFK.HasValue ? "" : withParents ? "PostingChartPostingChartFK:" + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + ".," : "PostingChartFK:" + this.PostingChartFK + ",") +

            (!this.PostingChartDiscountFK.HasValue ? "" : withParents ? "PostingChartPostingChartDiscountFK:" + this.PostingChartPostingChartDiscountFK.ToStringUrlParameters(withParents) + ".," : "PostingChartDiscountFK:" + this.PostingChartDiscountFK + ",") +

            (!this.PostingChartPenaltyFK.HasValue ? "" : withParents ? "PostingChartPostingChartPenaltyFK:" + this.PostingChartPostingChartPenaltyFK.ToStringUrlParameters(withParents) + ".," : "PostingChartPenaltyFK:" + this.PostingChartPenaltyFK + ",") +

            (!this.CreatedBy.HasValue ? "" : "CreatedBy:" + this.CreatedBy + ",") +

            (!this.CreatedOn.HasValue ? "" : "CreatedOn:" + this.CreatedOn + ",") +

            (!this.UpdatedBy.HasValue ? "" : "UpdatedBy:" + this.UpdatedBy + ",") +

            (!this.UpdatedOn.HasValue ? "" : "UpdatedOn:" + this.UpdatedOn + ",") +

            "IsDeleted:" + this.IsDeleted + "," +

            "SysRowVersion:" + this.SysRowVersion + "," +

            (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef:" + this.SysRef + ",") +

            (!this.DepartmentFK.HasValue ? "" : withParents ? "DepartmentDepartmentFK:" + this.DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ".," : "DepartmentFK:" + this.DepartmentFK + ",") +

            "IsDeduction:" + this.IsDeduction + "," +

            (!this.BelongsTo.HasValue ? "" : withParents ? "NoncorporateBelongsTo:" + this.NoncorporateBelongsTo.ToStringUrlParameters(withParents) + ".," : "BelongsTo:" + this.BelongsTo + ",") +

            (!this.ParentFK.HasValue ? "" : withParents ? "BillItemParentFK:" + this.BillItemParentFK.ToStringUrlParameters(withParents) + ".," : "ParentFK:" + this.ParentFK + ",") +

            (!this.ParentDiscountRate.HasValue ? "" : "ParentDiscountRate:" + this.ParentDiscountRate + ",") +

            (!this.MinDiscountAmount.HasValue ? "" : "MinDiscountAmount:" + this.MinDiscountAmount + ",") +

            (!this.MinDiscountQuantity.HasValue ? "" : "MinDiscountQuantity:" + this.MinDiscountQuantity + ",") +

            (string.IsNullOrEmpty(this.SysController) ? "" : "SysController:" + this.SysController + ",") +

            (!this.FrequencyFK.HasValue ? "" : withParents ? "FrequencyFrequencyFK:" + this.FrequencyFrequencyFK.ToStringUrlParameters(withParents) + ".," : "FrequencyFK:" + this.FrequencyFK + ",") +

            (!this.FixedAmount.HasValue ? "" : "FixedAmount:" + this.FixedAmount + ",") +

            (!this.RateTable.HasValue ? "" : withParents ? "ObjectsRateTable:" + this.ObjectsRateTable.ToStringUrlParameters(withParents) + ".," : "RateTable:" + this.RateTable + ",") +

            (!this.CurrencyFK.HasValue ? "" : withParents ? "CurrencyCurrencyFK:" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ".," : "CurrencyFK:" + this.CurrencyFK + ",") +

            "model:";

        public string ToStringUrl() =>

            ToStringUrlParameters()

                 .Replace("model:", "")

                 .Replace("model:", "")

                 .Replace(",", "")

        ;

        // Foreign Children Model List 

        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillDetails>> BillDetailsBillItemFKs(string sqlFilter = "") => (await DTO.BillDetails_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BilledCacItem>> BilledCacItemBillItemFKs(string sqlFilter = "") => (await DTO.BilledCacItem_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BilledCustomerItem>> BilledCustomerItemBillItemFKs(string sqlFilter = "") => (await DTO.BilledCustomerItem_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BilledMeterItem>> BilledMeterItemBillItemFKs(string sqlFilter = "") => (await DTO.BilledMeterItem_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BilledPreviousYearsArrears>> BilledPreviousYearsArrearsBillItemFKs(string sqlFilter = "") => (await DTO.BilledPreviousYearsArrears_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BilledPropertyItem>> BilledPropertyItemBillItemFKs(string sqlFilter = "") => (await DTO.BilledPropertyItem_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BilledVehicleItem>> BilledVehicleItemBillItemFKs(string sqlFilter = "") => (await DTO.BilledVehicleItem_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillItem>> BillItemParentFKs(string sqlFilter = "") => (await DTO.BillItem_X(sqlFilter + " AND (ParentFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillItemBudget>> BillItemBudgetBillItemFKs(string sqlFilter = "") => (await DTO.BillItemBudget_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillItemDiscount>> BillItemDiscountBillItemFKs(string sqlFilter = "") => (await DTO.BillItemDiscount_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillItemTax>> BillItemTaxBillItemFKs(string sqlFilter = "") => (await DTO.BillItemTax_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<BillPaymentInstruction>> BillPaymentInstructionBillItemFKs(string sqlFilter = "") => (await DTO.BillPaymentInstruction_X(sqlFilter + " AND (BillItem = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<ExpectedDeposit>> ExpectedDepositBillItemFKs(string sqlFilter = "") => (await DTO.ExpectedDeposit_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<HealthInsuranceBenefit>> HealthInsuranceBenefitBillItemFKs(string sqlFilter = "") => (await DTO.HealthInsuranceBenefit_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<IcePayment>> IcePaymentAssessmentTypeFKs(string sqlFilter = "") => (await DTO.IcePayment_X(sqlFilter + " AND (AssessmentType = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<IssueCategory>> IssueCategoryBillItemFKs(string sqlFilter = "") => (await DTO.IssueCategory_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<RewardPoint>> RewardPointBillItemFKs(string sqlFilter = "") => (await DTO.RewardPoint_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<TrafficViolationCharge>> TrafficViolationChargeBillItemFKs(string sqlFilter = "") => (await DTO.TrafficViolationCharge_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<VehiclePlateLicenseRate>> VehiclePlateLicenseRateBillItemFKs(string sqlFilter = "") => (await DTO.VehiclePlateLicenseRate_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<VehicleRegistration>> VehicleRegistrationBillItemFKs(string sqlFilter = "") => (await DTO.VehicleRegistration_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<VehicleRegistrationRate>> VehicleRegistrationRateBillItemFKs(string sqlFilter = "") => (await DTO.VehicleRegistrationRate_X(sqlFilter + " AND (BillItemFK = " + this.EntryID + ")"));
        #endif


        #if REPEAT // built in BillItem.Mapped.cs
        public virtual async System.Threading.Tasks.Task<ICollection<WsTsaRcMdaCollection>> WsTsaRcMdaCollectionBillItemFKs(string sqlFilter = "") => (await DTO.WsTsaRcMdaCollection_X(sqlFilter + " AND (BillItem = " + this.EntryID + ")"));
        #endif

        // Foreign Parent Models 


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("RevenueFK")]
        [InverseProperty("BillItemRevenueFKs")]

        public virtual Revenue RevenueRevenueFK =>

            (RevenueFK.HasValue ? RevenueRevenueFKField ?? (RevenueRevenueFKField = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID = " + this.RevenueFK).FirstOrDefault()) : null)
;
        #endif
        Revenue RevenueRevenueFKField;




        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("PostingChartFK")]
        [InverseProperty("BillItemPostingChartFKs")]

        public virtual PostingChart PostingChartPostingChartFK =>

            (PostingChartFK.HasValue ? PostingChartPostingChartFKField ?? (PostingChartPostingChartFKField = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartFK).FirstOrDefault()) : null)
;
        #endif
        PostingChart PostingChartPostingChartFKField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("PostingChartDiscountFK")]
        [InverseProperty("BillItemPostingChartDiscountFKs")]

        public virtual PostingChart PostingChartPostingChartDiscountFK =>

            (PostingChartDiscountFK.HasValue ? PostingChartPostingChartDiscountFKField ?? (PostingChartPostingChartDiscountFKField = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartDiscountFK).FirstOrDefault()) : null)
;
        #endif
        PostingChart PostingChartPostingChartDiscountFKField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("PostingChartPenaltyFK")]
        [InverseProperty("BillItemPostingChartPenaltyFKs")]

        public virtual PostingChart PostingChartPostingChartPenaltyFK =>

            (PostingChartPenaltyFK.HasValue ? PostingChartPostingChartPenaltyFKField ?? (PostingChartPostingChartPenaltyFKField = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartPenaltyFK).FirstOrDefault()) : null)
;
        #endif
        PostingChart PostingChartPostingChartPenaltyFKField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("DepartmentFK")]
        [InverseProperty("BillItemDepartmentFKs")]

        public virtual Department DepartmentDepartmentFK =>

            (DepartmentFK.HasValue ? DepartmentDepartmentFKField ?? (DepartmentDepartmentFKField = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.DepartmentFK).FirstOrDefault()) : null)
;
        #endif
        Department DepartmentDepartmentFKField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("BelongsTo")]
        [InverseProperty("BillItemBelongsTos")]

        public virtual Noncorporate NoncorporateBelongsTo =>

            (BelongsTo.HasValue ? NoncorporateBelongsToField ?? (NoncorporateBelongsToField = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.BelongsTo).FirstOrDefault()) : null)
;
        #endif
        Noncorporate NoncorporateBelongsToField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("ParentFK")]
        [InverseProperty("BillItemParentFKs")]

        public virtual BillItem BillItemParentFK =>

            (ParentFK.HasValue ? BillItemParentFKField ?? (BillItemParentFKField = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + this.ParentFK).FirstOrDefault()) : null)
;
        #endif
        BillItem BillItemParentFKField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("FrequencyFK")]
        [InverseProperty("BillItemFrequencyFKs")]

        public virtual Frequency FrequencyFrequencyFK =>

            (FrequencyFK.HasValue ? FrequencyFrequencyFKField ?? (FrequencyFrequencyFKField = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.FrequencyFK).FirstOrDefault()) : null)
;
        #endif
        Frequency FrequencyFrequencyFKField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("RateTable")]
        [InverseProperty("BillItemRateTables")]

        public virtual Objects ObjectsRateTable =>

            (RateTable.HasValue ? ObjectsRateTableField ?? (ObjectsRateTableField = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + this.RateTable).FirstOrDefault()) : null)
;
        #endif
        Objects ObjectsRateTableField;


        #if REPEAT // built in BillItem.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("BillItemCurrencyFKs")]

        public virtual Currency CurrencyCurrencyFK =>

            (CurrencyFK.HasValue ? CurrencyCurrencyFKField ?? (CurrencyCurrencyFKField = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK).FirstOrDefault()) : null)

;
        #endif
        Currency CurrencyCurrencyFKField;


        // Select ALL
        #if REPEAT // built in BillItem.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            "EXEC cmd.ALLJSON @SP='" + SysDataSP + "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search?.Replace("'", "''")) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        #endif
     

        // Select row in order of current sorting user
        #if REPEAT // built in BillItem.Mapped.cs
        public static string RowFirst(int id, string search = "") =>
            "EXEC cmd.ALLJSON @SP='" + SysDataSP + "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search?.Replace("'", "''")) + ", @PageNo=1, @PageSize=1, @FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        #endif
     
        #if REPEAT // built in BillItem.Mapped.cs
        public static string RowLast(int id, string search = "") =>
            "EXEC cmd.ALLJSON @SP='" + SysDataSP + "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search?.Replace("'", "''")) + ", @PageNo=1, @PageSize=1, @LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        #endif
     
        #if REPEAT // built in BillItem.Mapped.cs
        public static string RowPrevious(int id, string search = "") =>
            "EXEC cmd.ALLJSON @SP='" + SysDataSP + "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search?.Replace("'", "''")) + ", @PageNo=1, @PageSize=1, @PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        #endif
     
        #if REPEAT // built in BillItem.Mapped.cs
        public static string RowNext(int id, string search = "") =>
            "EXEC cmd.ALLJSON @SP='" + SysDataSP + "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search?.Replace("'", "''")) + ", @PageNo=1, @PageSize=1, @NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        #endif
     
        public int? ActivitiesActivitiesFK { get; set; }
        public int? ActivitiesFK { get; set; }
        public string ActivityName { get; set; }
        public string AdhocBillItemName { get; set; }
        public int? AssessmentFK { get; set; }
        public decimal? BaseAmount { get; set; }
        public int? BelongsToFK { get; set; }
        public int? BillHeaderFK { get; set; }
        public int? BillMeterFK { get; set; }
        public bool CurrentReading { get; set; }
        public decimal? DiscountedValue { get; set; }
        public string FormulaDescription { get; set; }
        public int? FormulaFK { get; set; }
        public decimal? GrossAmount { get; set; }
        public string Notes { get; set; }
        public bool PreviousReading { get; set; }
        public string SortOrder { get; set; }
        public decimal? TotalBillAmount { get; set; }
        public decimal? ActivityDiscountPercent { get; set; }
        public decimal? ChargeValue { get; set; }
        public decimal? FlatChargeValue { get; set; }
        public decimal? RateDiscountPercent { get; set; }
        public decimal? TaxValue { get; set; }
        public decimal? ValuationExemptedPercent { get; set; }
        public string OccupiedBuilding { get; set; }
        public string OccupiedLand { get; set; }
        public string RateBuilding { get; set; }
        public string RateLand { get; set; }
        public string TotalForIAS { get; set; }
    }

}
