using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
	[Table("tbBillItem", Schema="dbo")]
	public partial class BillItem
    {
		private Revenue _revenueRevenueFK;
		private PostingChart _postingChartPostingChartFK;
		private PostingChart _postingChartPostingChartDiscountFK;
		private PostingChart _postingChartPostingChartPenaltyFK;
		private Department _departmentDepartmentFK;
		private Noncorporate _noncorporateBelongsTo;
		private BillItem _billItemParentFK;
		private Frequency _frequencyFrequencyFK;
		private Objects _objectsRateTable;
		private Currency _currencyCurrencyFK;

		public BillItem() {}
		
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Id")]
		public int EntryID { get; set; }

		[Display(Name ="Bill Item Name")]
		[Required]
		[MaxLength(150)]
		public string BillItemName { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name ="Early Payment Discount Rate")]
		[DataType(DataType.Currency)]
		public decimal? EarlyPaymentDiscountRate { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name ="Late Payment Interest Rate")]
		public decimal? LatePaymentInterestRate { get; set; }

		[Display(Name ="Early Payment Days For Discount")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EarlyPaymentDaysForDiscount { get; set; }

		[Display(Name ="Late Payment Days For Interest")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LatePaymentDaysForInterest { get; set; }

		[Display(Name ="Due Days")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DueDays { get; set; }

		[Display(Name ="Recurring?")]
		[Required]
		public bool IsRecurring { get; set; }

		[Display(Name ="Revenue")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("RevenueRevenueFK")]
		public int? RevenueFK { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Posting Chart")]
		public int? PostingChartFK { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Posting Chart Discount")]
		public int? PostingChartDiscountFK { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Posting Chart Penalty")]
		public int? PostingChartPenaltyFK { get; set; }

		[Display(Name ="Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name ="Created On")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name ="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name ="Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name ="Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		#if REPEAT // built in BillItem.cs
		[HiddenInput]
		[Display(Name ="Sys Row Version")]
		public long SysRowVersion { get; set; }
		#endif

		[Display(Name ="Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Department")]
		public int? DepartmentFK { get; set; }

		[Display(Name ="Deduction?")]
		[Required]
		public bool IsDeduction { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Belongs To")]
		public int? BelongsTo { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Parent")]
		public int? ParentFK { get; set; }

		[DataType(DataType.Currency)]
		[Display(Name ="Parent Discount Rate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? ParentDiscountRate { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name ="Min Discount Amount")]
		public decimal? MinDiscountAmount { get; set; }

		[Display(Name ="Min Discount Quantity")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? MinDiscountQuantity { get; set; }

		[Display(Name ="Sys Controller")]
		[MaxLength(150)]
		public string SysController { get; set; }

		[Display(Name ="Frequency")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FrequencyFK { get; set; }

		[Display(Name ="Fixed Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? FixedAmount { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Rate Table")]
		public int? RateTable { get; set; }

		[Display(Name ="Currency")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK { get; set; }

		public string _ModelName { get { return "BillItem"; } }
		public string _TableName { get { return "tbBillItem"; } }
		public string _SelectSQL { get { return "exec spBillItem_X @p0"; } }

		#if REPEAT // built in BillItem.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(@"/BillItem/", "").Replace(@"?Id", "").Replace(@"&", "");
		}
		#endif

		#if REPEAT // built in BillItem.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"/BillItem/", "").Replace(@"?Id", "").Replace(@"""", @"\""").Replace(@"'", @"&#") + @"""";
		}
		#endif

		#if REPEAT // built in BillItem.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "/BillItem/" + "?Id=" + (this.EntryID<1 ? "" : this.EntryID.ToString()) + "&" + "BillItemName=" + (string.IsNullOrEmpty(this.BillItemName) ? "" : BillItemName) + "&" + "EarlyPaymentDiscountRate=" + (this.EarlyPaymentDiscountRate == null ? "" : this.EarlyPaymentDiscountRate.ToString()) + "&" + "LatePaymentInterestRate=" + (this.LatePaymentInterestRate == null ? "" : this.LatePaymentInterestRate.ToString()) + "&" + "EarlyPaymentDaysForDiscount=" + (this.EarlyPaymentDaysForDiscount == null ? "" : this.EarlyPaymentDaysForDiscount.ToString()) + "&" + "LatePaymentDaysForInterest=" + (this.LatePaymentDaysForInterest == null ? "" : this.LatePaymentDaysForInterest.ToString()) + "&" + "DueDays=" + (this.DueDays == null ? "" : this.DueDays.ToString()) + "&" + "IsRecurring=" + this.IsRecurring.ToString() + "&" + (this.RevenueFK == null ? "" : (withParents? "Revenue=" + RevenueRevenueFK.ToStringUrlParameters(withParents) + "&" : "RevenueFK=" + this.RevenueFK.ToString() + "&")) + (this.PostingChartFK == null ? "" : (withParents? "PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + this.PostingChartFK.ToString() + "&")) + (this.PostingChartDiscountFK == null ? "" : (withParents? "PostingChartPostingChartDiscountFK=" + PostingChartPostingChartDiscountFK.ToStringUrlParameters(withParents) + "&" : "PostingChartDiscountFK=" + this.PostingChartDiscountFK.ToString() + "&")) + (this.PostingChartPenaltyFK == null ? "" : (withParents? "PostingChartPostingChartPenaltyFK=" + PostingChartPostingChartPenaltyFK.ToStringUrlParameters(withParents) + "&" : "PostingChartPenaltyFK=" + this.PostingChartPenaltyFK.ToString() + "&")) + "CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString()) + "&" + "CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString()) + "&" + "UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString()) + "&" + "UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString()) + "&" + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : SysRef) + "&" + (this.DepartmentFK == null ? "" : (withParents? "Department=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&" : "DepartmentFK=" + this.DepartmentFK.ToString() + "&")) + "IsDeduction=" + this.IsDeduction.ToString() + "&" + (this.BelongsTo == null ? "" : (withParents? "Noncorporate=" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + "&" : "BelongsTo=" + this.BelongsTo.ToString() + "&")) + (this.ParentFK == null ? "" : (withParents? "BillItem=" + BillItemParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + this.ParentFK.ToString() + "&")) + "ParentDiscountRate=" + (this.ParentDiscountRate == null ? "" : this.ParentDiscountRate.ToString()) + "&" + "MinDiscountAmount=" + (this.MinDiscountAmount == null ? "" : this.MinDiscountAmount.ToString()) + "&" + "MinDiscountQuantity=" + (this.MinDiscountQuantity == null ? "" : this.MinDiscountQuantity.ToString()) + "&" + "SysController=" + (string.IsNullOrEmpty(this.SysController) ? "" : SysController) + "&" + (this.FrequencyFK == null ? "" : (withParents? "Frequency=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&" : "FrequencyFK=" + this.FrequencyFK.ToString() + "&")) + "FixedAmount=" + (this.FixedAmount == null ? "" : this.FixedAmount.ToString()) + "&" + (this.RateTable == null ? "" : (withParents? "Objects=" + ObjectsRateTable.ToStringUrlParameters(withParents) + "&" : "RateTable=" + this.RateTable.ToString() + "&")) + (this.CurrencyFK == null ? "" : (withParents? "Currency=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + this.CurrencyFK.ToString() + "&")) + "";
		}
		#endif

		#if REPEAT // built in BillItem.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(@"/BillItem/", "").Replace(@"?Id", "").Replace(@"&", "");
		}
		#endif

		public virtual async Task<ICollection<BillDetails>> BillDetailsBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBillDetails_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BillDetails(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BilledCacItem>> BilledCacItemBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBilledCacItem_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BilledCacItem(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBilledCustomerItem_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BilledCustomerItem(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBilledMeterItem_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BilledMeterItem(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BilledPreviousYearsArrears>> BilledPreviousYearsArrearsBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBilledPreviousYearsArrears_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BilledPreviousYearsArrears(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBilledPropertyItem_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BilledPropertyItem(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBilledVehicleItem_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BilledVehicleItem(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BillItem>> BillItemParentFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBillItem_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BillItem(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BillItemBudget>> BillItemBudgetBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBillItemBudget_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BillItemBudget(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BillItemDiscount>> BillItemDiscountBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBillItemDiscount_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BillItemDiscount(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BillItemTax>> BillItemTaxBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBillItemTax_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BillItemTax(qparams);

			return obj;
		}


		public virtual async Task<ICollection<BillPaymentInstruction>> BillPaymentInstructionBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spBillPaymentInstruction_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.BillPaymentInstruction(qparams);

			return obj;
		}


		public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spExpectedDeposit_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.ExpectedDeposit(qparams);

			return obj;
		}


		public virtual async Task<ICollection<HealthInsuranceBenefit>> HealthInsuranceBenefitBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spHealthInsuranceBenefit_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.HealthInsuranceBenefit(qparams);

			return obj;
		}


		public virtual async Task<ICollection<IcePayment>> IcePaymentAssessmentTypeFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spIcePayment_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.IcePayment(qparams);

			return obj;
		}


		public virtual async Task<ICollection<IssueCategory>> IssueCategoryBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spIssueCategory_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.IssueCategory(qparams);

			return obj;
		}


		public virtual async Task<ICollection<RewardPoint>> RewardPointBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spRewardPoint_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.RewardPoint(qparams);

			return obj;
		}


		public virtual async Task<ICollection<TrafficViolationCharge>> TrafficViolationChargeBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spTrafficViolationCharge_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.TrafficViolationCharge(qparams);

			return obj;
		}


		public virtual async Task<ICollection<VehiclePlateLicenseRate>> VehiclePlateLicenseRateBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spVehiclePlateLicenseRate_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.VehiclePlateLicenseRate(qparams);

			return obj;
		}


		public virtual async Task<ICollection<VehicleRegistration>> VehicleRegistrationBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spVehicleRegistration_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.VehicleRegistration(qparams);

			return obj;
		}


		public virtual async Task<ICollection<VehicleRegistrationRate>> VehicleRegistrationRateBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spVehicleRegistrationRate_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.VehicleRegistrationRate(qparams);

			return obj;
		}


		public virtual async Task<ICollection<WsTsaRcMdaCollection>> WsTsaRcMdaCollectionBillItemFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = "and " + sqlFilter;
			}

			var qparams = "exec spWsTsaRcMdaCollection_X " + this.EntryID.ToString() + sqlFilter + "";
			var obj = await DTO.WsTsaRcMdaCollection(qparams);

			return obj;
		}


		[ForeignKey("RevenueFK")]
		[InverseProperty("BillItemRevenueFKs")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            { 
				return this.RevenueFK == null ? null : _revenueRevenueFK ?? (_revenueRevenueFK = DTO.Revenue_X("exec spRevenue_X " + this.RevenueFK.ToString()).FirstOrDefault()); 
			}
        }

		[ForeignKey("PostingChartFK")]
		[InverseProperty("BillItemPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            { 
				return this.PostingChartFK == null ? null : _postingChartPostingChartFK ?? (_postingChartPostingChartFK = DTO.PostingChart_X("exec spPostingChart_X " + this.PostingChartFK.ToString()).FirstOrDefault()); 
			}
        }

		[InverseProperty("BillItemPostingChartDiscountFKs")]
		[ForeignKey("PostingChartDiscountFK")]
        public virtual PostingChart PostingChartPostingChartDiscountFK
        {
            get
            { 
				return this.PostingChartDiscountFK == null ? null : _postingChartPostingChartDiscountFK ?? (_postingChartPostingChartDiscountFK = DTO.PostingChart_X("exec spPostingChart_X " + this.PostingChartDiscountFK.ToString()).FirstOrDefault()); 
			}
        }

		[InverseProperty("BillItemPostingChartPenaltyFKs")]
		[ForeignKey("PostingChartPenaltyFK")]
        public virtual PostingChart PostingChartPostingChartPenaltyFK
        {
            get
            { 
				return this.PostingChartPenaltyFK == null ? null : _postingChartPostingChartPenaltyFK ?? (_postingChartPostingChartPenaltyFK = DTO.PostingChart_X("exec spPostingChart_X " + this.PostingChartPenaltyFK.ToString()).FirstOrDefault()); 
			}
        }

		[ForeignKey("DepartmentFK")]
		[InverseProperty("BillItemDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            { 
				return this.DepartmentFK == null ? null : _departmentDepartmentFK ?? (_departmentDepartmentFK = DTO.Department_X("exec spDepartment_X " + this.DepartmentFK.ToString()).FirstOrDefault()); 
			}
        }

		[InverseProperty("BillItemBelongsTos")]
		[ForeignKey("BelongsTo")]
        public virtual Noncorporate NoncorporateBelongsTo
        {
            get
            { 
				return this.BelongsTo == null ? null : _noncorporateBelongsTo ?? (_noncorporateBelongsTo = DTO.Noncorporate_X("exec spNoncorporate_X " + this.BelongsTo.ToString()).FirstOrDefault()); 
			}
        }

		[ForeignKey("ParentFK")]
		[InverseProperty("BillItemParentFKs")]
        public virtual BillItem BillItemParentFK
        {
            get
            { 
				return this.ParentFK == null ? null : _billItemParentFK ?? (_billItemParentFK = DTO.BillItem_X("exec spBillItem_X " + this.ParentFK.ToString()).FirstOrDefault()); 
			}
        }

		[InverseProperty("BillItemFrequencyFKs")]
		[ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            { 
				return this.FrequencyFK == null ? null : _frequencyFrequencyFK ?? (_frequencyFrequencyFK = DTO.Frequency_X("exec spFrequency_X " + this.FrequencyFK.ToString()).FirstOrDefault()); 
			}
        }

		[ForeignKey("RateTable")]
		[InverseProperty("BillItemRateTables")]
        public virtual Objects ObjectsRateTable
        {
            get
            { 
				return this.RateTable == null ? null : _objectsRateTable ?? (_objectsRateTable = DTO.Objects_X("exec spObjects_X " + this.RateTable.ToString()).FirstOrDefault()); 
			}
        }

		[ForeignKey("CurrencyFK")]
		[InverseProperty("BillItemCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            { 
				return this.CurrencyFK == null ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("exec spCurrency_X " + this.CurrencyFK.ToString()).FirstOrDefault()); 
			}
        }



		private static string _sysDataSP = @"sptbBillItemExec";
		public static string SysDataSP
		{
			private get 
			{
				return _sysDataSP; 
			} 
			set 
			{
				_sysDataSP = value; 
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @p0='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @p0='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText=" + Utils.valNull(search) + ", @First=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @p0='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText=" + Utils.valNull(search) + ", @Last=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @p0='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText=" + Utils.valNull(search) + ", @Prev=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @p0='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', @SearchText=" + Utils.valNull(search) + ", @Next=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public decimal _BillAmount { get; set; }

	}
}
