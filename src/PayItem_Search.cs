using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PayItem_Search
	{
		public PayItem_Search()
		{
		}

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get;
			set;
		}

		[Display(Name = "PayItemName")]
		[MaxLength(50)]
		public string PayItemName_1
		{
			get;
			set;
		}

		[Display(Name = "IsTaxable")]
		public bool? IsTaxable_1
		{
			get;
			set;
		}

		[Display(Name = "IsDeduction")]
		public bool? IsDeduction_1
		{
			get;
			set;
		}

		[Display(Name = "ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1
		{
			get;
			set;
		}

		[DataType(DataType.Currency)]
		[Display(Name = "ParentPercent")]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.0000}")]
		public decimal? ParentPercent_1
		{
			get;
			set;
		}

		[Display(Name = "FrequencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FrequencyFK_1
		{
			get;
			set;
		}

		[Display(Name = "IsMandatory")]
		public bool? IsMandatory_1
		{
			get;
			set;
		}

		[Display(Name = "AccountChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AccountChartFK_1
		{
			get;
			set;
		}

		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth01")]
		public bool? IsPaidInMonth01_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth02")]
		public bool? IsPaidInMonth02_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth03")]
		public bool? IsPaidInMonth03_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth04")]
		public bool? IsPaidInMonth04_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth05")]
		public bool? IsPaidInMonth05_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth06")]
		public bool? IsPaidInMonth06_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth07")]
		public bool? IsPaidInMonth07_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth08")]
		public bool? IsPaidInMonth08_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth09")]
		public bool? IsPaidInMonth09_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth10")]
		public bool? IsPaidInMonth10_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth11")]
		public bool? IsPaidInMonth11_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth12")]
		public bool? IsPaidInMonth12_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth13")]
		public bool? IsPaidInMonth13_1
		{
			get;
			set;
		}

		[Display(Name = "IsPaidBySchedule")]
		public bool? IsPaidBySchedule_1
		{
			get;
			set;
		}

		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1
		{
			get;
			set;
		}

		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1
		{
			get;
			set;
		}

		[Display(Name = "IsExcluded")]
		public bool? IsExcluded_1
		{
			get;
			set;
		}

		[Display(Name = "IsApprovalRequired")]
		public bool? IsApprovalRequired_1
		{
			get;
			set;
		}

		[Display(Name = "AllowZero")]
		public bool? AllowZero_1
		{
			get;
			set;
		}

		[Display(Name = "DeductionBeneficiaryObkectsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DeductionBeneficiaryObkectsFK_1
		{
			get;
			set;
		}

		[Display(Name = "DeductionBeneficiaryCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DeductionBeneficiaryCustomerFK_1
		{
			get;
			set;
		}

		[DataType(DataType.Date)]
		[Display(Name = "DateStarted")]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? DateStarted_1
		{
			get;
			set;
		}

		[DataType(DataType.Date)]
		[Display(Name = "DateStopped")]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? DateStopped_1
		{
			get;
			set;
		}

		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2
		{
			get;
			set;
		}

		[MaxLength(50)]
		[Display(Name = "PayItemName")]
		public string PayItemName_2
		{
			get;
			set;
		}

		[Display(Name = "IsTaxable")]
		public bool? IsTaxable_2
		{
			get;
			set;
		}

		[Display(Name = "IsDeduction")]
		public bool? IsDeduction_2
		{
			get;
			set;
		}

		[Display(Name = "ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="ParentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? ParentFK_2
		{
			get;
			set;
		}

		[Display(Name = "ParentPercent")]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName="ParentPercent_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.0000}")]
		public decimal? ParentPercent_2
		{
			get;
			set;
		}

		[Display(Name = "FrequencyFK")]
		[GenericCompare(CompareToPropertyName="FrequencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FrequencyFK_2
		{
			get;
			set;
		}

		[Display(Name = "IsMandatory")]
		public bool? IsMandatory_2
		{
			get;
			set;
		}

		[Display(Name = "AccountChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="AccountChartFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? AccountChartFK_2
		{
			get;
			set;
		}

		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="CustomerBankAccountFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerBankAccountFK_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth01")]
		public bool? IsPaidInMonth01_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth02")]
		public bool? IsPaidInMonth02_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth03")]
		public bool? IsPaidInMonth03_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth04")]
		public bool? IsPaidInMonth04_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth05")]
		public bool? IsPaidInMonth05_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth06")]
		public bool? IsPaidInMonth06_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth07")]
		public bool? IsPaidInMonth07_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth08")]
		public bool? IsPaidInMonth08_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth09")]
		public bool? IsPaidInMonth09_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth10")]
		public bool? IsPaidInMonth10_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth11")]
		public bool? IsPaidInMonth11_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth12")]
		public bool? IsPaidInMonth12_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidInMonth13")]
		public bool? IsPaidInMonth13_2
		{
			get;
			set;
		}

		[Display(Name = "IsPaidBySchedule")]
		public bool? IsPaidBySchedule_2
		{
			get;
			set;
		}

		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="CurrencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? CurrencyFK_2
		{
			get;
			set;
		}

		[Display(Name = "PostingChartFK")]
		[GenericCompare(CompareToPropertyName="PostingChartFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_2
		{
			get;
			set;
		}

		[Display(Name = "IsExcluded")]
		public bool? IsExcluded_2
		{
			get;
			set;
		}

		[Display(Name = "IsApprovalRequired")]
		public bool? IsApprovalRequired_2
		{
			get;
			set;
		}

		[Display(Name = "AllowZero")]
		public bool? AllowZero_2
		{
			get;
			set;
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="DeductionBeneficiaryObkectsFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DeductionBeneficiaryObkectsFK")]
		public int? DeductionBeneficiaryObkectsFK_2
		{
			get;
			set;
		}

		[Display(Name = "DeductionBeneficiaryCustomerFK")]
		[GenericCompare(CompareToPropertyName="DeductionBeneficiaryCustomerFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DeductionBeneficiaryCustomerFK_2
		{
			get;
			set;
		}

		[GenericCompare(CompareToPropertyName="DateStarted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Display(Name = "DateStarted")]
		public DateTime? DateStarted_2
		{
			get;
			set;
		}

		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="DateStopped_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Display(Name = "DateStopped")]
		public DateTime? DateStopped_2
		{
			get;
			set;
		}

		#if REPEAT // built in PayItem_Search.aspx.cs
		private string _SysDataSP = "PayItem_SelectResults";
		#endif

		public string SysDataSP
		{
			private get
			{
				return this._SysDataSP;
			}
			set
			{
				this._SysDataSP = value;
			}
		}

		#if REPEAT // built in PayItem_Search.aspx.cs
		public string Search()
		{
			string[] parts = new string[51];
			parts[0] = " EXEC ";
			parts[1] = this.SysDataSP;
			parts[2] = ", @UserEntryID = '";
			parts[3] = Utils.GetSessionValue(Sessions.UserEntryID, "");
			parts[4] = ", @UserSessionID = '";
			parts[5] = Utils.GetSessionValue(Sessions.SessionID, "");
			parts[6] = this.EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "";
			parts[7] = this.EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) : "";
			parts[8] = this.PayItemName_1 != null ? ", @PayItemName_1 = " + Utils.valNull(this.PayItemName_1, false) : "";
			parts[9] = this.IsTaxable_1.HasValue ? ", @IsTaxable_1 = " + Utils.valNull(this.IsTaxable_1.ToString(), true) : "";
			parts[10] = this.IsDeduction_1.HasValue ? ", @IsDeduction_1 = " + Utils.valNull(this.IsDeduction_1.ToString(), true) : "";
			parts[11] = this.ParentFK_1.HasValue ? ", @ParentFK_1 = " + Utils.valNull(this.ParentFK_1.ToString(), true) : "";
			parts[12] = this.ParentFK_2.HasValue ? ", @ParentFK_2 = " + Utils.valNull(this.ParentFK_2.ToString(), true) : "";
			parts[13] = this.ParentPercent_1.HasValue ? ", @ParentPercent_1 = " + Utils.valNull(this.ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
			parts[14] = this.ParentPercent_2.HasValue ? ", @ParentPercent_2 = " + Utils.valNull(this.ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
			parts[15] = this.FrequencyFK_1.HasValue ? ", @FrequencyFK_1 = " + Utils.valNull(this.FrequencyFK_1.ToString(), true) : "";
			parts[16] = this.FrequencyFK_2.HasValue ? ", @FrequencyFK_2 = " + Utils.valNull(this.FrequencyFK_2.ToString(), true) : "";
			parts[17] = this.IsMandatory_1.HasValue ? ", @IsMandatory_1 = " + Utils.valNull(this.IsMandatory_1.ToString(), true) : "";
			parts[18] = this.AccountChartFK_1.HasValue ? ", @AccountChartFK_1 = " + Utils.valNull(this.AccountChartFK_1.ToString(), true) : "";
			parts[19] = this.AccountChartFK_2.HasValue ? ", @AccountChartFK_2 = " + Utils.valNull(this.AccountChartFK_2.ToString(), true) : "";
			parts[20] = this.CustomerBankAccountFK_1.HasValue ? ", @CustomerBankAccountFK_1 = " + Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true) : "";
			parts[21] = this.CustomerBankAccountFK_2.HasValue ? ", @CustomerBankAccountFK_2 = " + Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true) : "";
			parts[22] = this.IsPaidInMonth01_1.HasValue ? ", @IsPaidInMonth01_1 = " + Utils.valNull(this.IsPaidInMonth01_1.ToString(), true) : "";
			parts[23] = this.IsPaidInMonth02_1.HasValue ? ", @IsPaidInMonth02_1 = " + Utils.valNull(this.IsPaidInMonth02_1.ToString(), true) : "";
			parts[24] = this.IsPaidInMonth03_1.HasValue ? ", @IsPaidInMonth03_1 = " + Utils.valNull(this.IsPaidInMonth03_1.ToString(), true) : "";
			parts[25] = this.IsPaidInMonth04_1.HasValue ? ", @IsPaidInMonth04_1 = " + Utils.valNull(this.IsPaidInMonth04_1.ToString(), true) : "";
			parts[26] = this.IsPaidInMonth05_1.HasValue ? ", @IsPaidInMonth05_1 = " + Utils.valNull(this.IsPaidInMonth05_1.ToString(), true) : "";
			parts[27] = this.IsPaidInMonth06_1.HasValue ? ", @IsPaidInMonth06_1 = " + Utils.valNull(this.IsPaidInMonth06_1.ToString(), true) : "";
			parts[28] = this.IsPaidInMonth07_1.HasValue ? ", @IsPaidInMonth07_1 = " + Utils.valNull(this.IsPaidInMonth07_1.ToString(), true) : "";
			parts[29] = this.IsPaidInMonth08_1.HasValue ? ", @IsPaidInMonth08_1 = " + Utils.valNull(this.IsPaidInMonth08_1.ToString(), true) : "";
			parts[30] = this.IsPaidInMonth09_1.HasValue ? ", @IsPaidInMonth09_1 = " + Utils.valNull(this.IsPaidInMonth09_1.ToString(), true) : "";
			parts[31] = this.IsPaidInMonth10_1.HasValue ? ", @IsPaidInMonth10_1 = " + Utils.valNull(this.IsPaidInMonth10_1.ToString(), true) : "";
			parts[32] = this.IsPaidInMonth11_1.HasValue ? ", @IsPaidInMonth11_1 = " + Utils.valNull(this.IsPaidInMonth11_1.ToString(), true) : "";
			parts[33] = this.IsPaidInMonth12_1.HasValue ? ", @IsPaidInMonth12_1 = " + Utils.valNull(this.IsPaidInMonth12_1.ToString(), true) : "";
			parts[34] = this.IsPaidInMonth13_1.HasValue ? ", @IsPaidInMonth13_1 = " + Utils.valNull(this.IsPaidInMonth13_1.ToString(), true) : "";
			parts[35] = this.IsPaidBySchedule_1.HasValue ? ", @IsPaidBySchedule_1 = " + Utils.valNull(this.IsPaidBySchedule_1.ToString(), true) : "";
			parts[36] = this.CurrencyFK_1.HasValue ? ", @CurrencyFK_1 = " + Utils.valNull(this.CurrencyFK_1.ToString(), true) : "";
			parts[37] = this.CurrencyFK_2.HasValue ? ", @CurrencyFK_2 = " + Utils.valNull(this.CurrencyFK_2.ToString(), true) : "";
			parts[38] = this.PostingChartFK_1.HasValue ? ", @PostingChartFK_1 = " + Utils.valNull(this.PostingChartFK_1.ToString(), true) : "";
			parts[39] = this.PostingChartFK_2.HasValue ? ", @PostingChartFK_2 = " + Utils.valNull(this.PostingChartFK_2.ToString(), true) : "";
			parts[40] = this.IsExcluded_1.HasValue ? ", @IsExcluded_1 = " + Utils.valNull(this.IsExcluded_1.ToString(), true) : "";
			parts[41] = this.IsApprovalRequired_1.HasValue ? ", @IsApprovalRequired_1 = " + Utils.valNull(this.IsApprovalRequired_1.ToString(), true) : "";
			parts[42] = this.AllowZero_1.HasValue ? ", @AllowZero_1 = " + Utils.valNull(this.AllowZero_1.ToString(), true) : "";
			parts[43] = this.DeductionBeneficiaryObkectsFK_1.HasValue ? ", @DeductionBeneficiaryObkectsFK_1 = " + Utils.valNull(this.DeductionBeneficiaryObkectsFK_1.ToString(), true) : "";
			parts[44] = this.DeductionBeneficiaryObkectsFK_2.HasValue ? ", @DeductionBeneficiaryObkectsFK_2 = " + Utils.valNull(this.DeductionBeneficiaryObkectsFK_2.ToString(), true) : "";
			parts[45] = this.DeductionBeneficiaryCustomerFK_1.HasValue ? ", @DeductionBeneficiaryCustomerFK_1 = " + Utils.valNull(this.DeductionBeneficiaryCustomerFK_1.ToString(), true) : "";
			parts[46] = this.DeductionBeneficiaryCustomerFK_2.HasValue ? ", @DeductionBeneficiaryCustomerFK_2 = " + Utils.valNull(this.DeductionBeneficiaryCustomerFK_2.ToString(), true) : "";
			parts[47] = this.DateStarted_1.HasValue ? ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_1)) : "";
			parts[48] = this.DateStarted_2.HasValue ? ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_2)) : "";
			parts[49] = this.DateStopped_1.HasValue ? ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(this.DateStopped_1)) : "";
			parts[50] = this.DateStopped_2.HasValue ? ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(this.DateStopped_2)) : "";
			return string.Concat(parts);
		}
		#endif
	}
}
