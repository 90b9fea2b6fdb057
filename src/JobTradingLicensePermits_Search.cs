using System.Globalization;
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class JobTradingLicensePermits_Search
	{
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }
        [Display(Name = "LicenseTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicenseTypeFK_1 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "ExpirationDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpirationDate_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_1 { get; set; }
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get; set; }
        [MaxLength(800)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ItemCount")]
        public int? ItemCount_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JobFK")]
        public int? JobFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "LicenseTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicenseTypeFK")]
        public int? LicenseTypeFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpirationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExpirationDate")]
        public DateTime? ExpirationDate_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        public decimal? Amount_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        public DateTime? TransDate_2 { get; set; }
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CostAllocation_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_2 { get; set; }

        string _SysDataSP = "spJobTradingLicensePermits_SelectPaging";
        public string SysDataSP
        { set { _SysDataSP = value; } private get { return _SysDataSP; } }


        public JobTradingLicensePermits_Search() { }

		#if REPEAT // built in JobTradingLicensePermits_.cs
		public string Search()
		{
            return "Exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (this.EntryID_1!=null ? ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
				+ (this.EntryID_2!=null ? ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
				+ (this.JobFK_1!=null ? ", @JobFK_1=" + Utils.valNull(this.JobFK_1.ToString(), true) : "")
				+ (this.JobFK_2!=null ? ", @JobFK_2=" + Utils.valNull(this.JobFK_2.ToString(), true) : "")
				+ (this.LicenseTypeFK_1!=null ? ", @LicenseTypeFK_1=" + Utils.valNull(this.LicenseTypeFK_1.ToString(), true) : "")
				+ (this.LicenseTypeFK_2!=null ? ", @LicenseTypeFK_2=" + Utils.valNull(this.LicenseTypeFK_2.ToString(), true) : "")
				+ (this.ExpirationDate_1!=null ? ", @ExpirationDate_1=" + Utils.valNull(Utils.ToDateString(this.ExpirationDate_1)) : "")
				+ (this.ExpirationDate_2!=null ? ", @ExpirationDate_2=" + Utils.valNull(Utils.ToDateString(this.ExpirationDate_2)) : "")
				+ (this.Amount_1!=null ? ", @Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (this.Amount_2!=null ? ", @Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (this.CurrencyFK_1!=null ? ", @CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(), true) : "")
				+ (this.CurrencyFK_2!=null ? ", @CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(), true) : "")
				+ (this.TransDate_1!=null ? ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1)) : "")
				+ (this.TransDate_2!=null ? ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2)) : "")
				+ (this.Reference_1!=null ? ", @Reference_1=" + Utils.valNull(this.Reference_1) : "")
				+ (this.Notes_1!=null ? ", @Notes_1=" + Utils.valNull(this.Notes_1) : "")
				+ (this.CostAllocation_1!=null ? ", @CostAllocation_1=" + Utils.valNull(this.CostAllocation_1.ToString(), true) : "")
				+ (this.CostAllocation_2!=null ? ", @CostAllocation_2=" + Utils.valNull(this.CostAllocation_2.ToString(), true) : "")
				+ (this.ItemCount_1!=null ? ", @ItemCount_1=" + Utils.valNull(this.ItemCount_1.ToString(), true) : "")
				+ (this.ItemCount_2!=null ? ", @ItemCount_2=" + Utils.valNull(this.ItemCount_2.ToString(), true) : "")
			;
		}
		#endif
	}
}
