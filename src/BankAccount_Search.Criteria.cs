using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial class BankAccount_Search
	{
		public BankAccount_Search()
		{
		}

		#region -------------------- Search (Search) Properties --------------------
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "AccountName")]
		public string AccountName_1 { get; set; }
		[Display(Name = "BankNameFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BankNameFK_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "AccountNumber")]
		public string AccountNumber_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "IBAN")]
		public string IBAN_1 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "DateOpened")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateOpened_1 { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "DateClosed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateClosed_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "Mandate")]
		public string Mandate_1 { get; set; }
		[Display(Name = "IsLoanAccount")]
		public bool? IsLoanAccount_1 { get; set; }
		[Display(Name = "IsCurrentAccount")]
		public bool? IsCurrentAccount_1 { get; set; }
		[Display(Name = "IsDepositAccount")]
		public bool? IsDepositAccount_1 { get; set; }
		[Display(Name = "IsActive")]
		public bool? IsActive_1 { get; set; }
		[Display(Name = "AccountChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AccountChartFK_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "BVN")]
		public string BVN_1 { get; set; }
		[MaxLength(50)]
		[Display(Name = "AccountID")]
		public string AccountID_1 { get; set; }
		[Display(Name = "DepartmentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DepartmentFK_1 { get; set; }
		[MaxLength(500)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "AccountName")]
		public string AccountName_2 { get; set; }
		[Display(Name = "BankNameFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankNameFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BankNameFK_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "AccountNumber")]
		public string AccountNumber_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "IBAN")]
		public string IBAN_2 { get; set; }
		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "DateOpened")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateOpened_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateOpened_2 { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "DateClosed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateClosed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateClosed_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "Mandate")]
		public string Mandate_2 { get; set; }
		[Display(Name = "IsLoanAccount")]
		public bool? IsLoanAccount_2 { get; set; }
		[Display(Name = "IsCurrentAccount")]
		public bool? IsCurrentAccount_2 { get; set; }
		[Display(Name = "IsDepositAccount")]
		public bool? IsDepositAccount_2 { get; set; }
		[Display(Name = "IsActive")]
		public bool? IsActive_2 { get; set; }
		[Display(Name = "AccountChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AccountChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AccountChartFK_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "BVN")]
		public string BVN_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "AccountID")]
		public string AccountID_2 { get; set; }
		[Display(Name = "DepartmentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DepartmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DepartmentFK_2 { get; set; }
		[MaxLength(500)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		private string sysDataSP = "sp_BankAccounts";
		#if REPEAT // built in BankAccount_Search.cs
		public string SysDataSP { set { this.sysDataSP = value; } private get { return sysDataSP; } }
		#endif
		public string Search()
		{
			return "EXEC " + SysDataSP +
				" @P_1='SW'" +
				",@P_2='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",@P_3=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1.HasValue ? ",@P_4_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? ",@P_4_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(AccountName_1 != null ? ",@P_5=" + Utils.valNull(AccountName_1, false) : "") +
				(BankNameFK_1.HasValue ? ",@P_6_1=" + Utils.valNull(BankNameFK_1.ToString(), true) : "") +
				(BankNameFK_2.HasValue ? ",@P_6_2=" + Utils.valNull(BankNameFK_2.ToString(), true) : "") +
				(AccountNumber_1 != null ? ",@P_7=" + Utils.valNull(AccountNumber_1, false) : "") +
				(IBAN_1 != null ? ",@P_8=" + Utils.valNull(IBAN_1, false) : "") +
				(CurrencyFK_1.HasValue ? ",@P_9_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
				(CurrencyFK_2.HasValue ? ",@P_9_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
				(DateOpened_1.HasValue ? ",@P_10_1=" + Utils.valNull(DateOpened_1.ToDateString()) : "") +
				(DateOpened_2.HasValue ? ",@P_10_2=" + Utils.valNull(DateOpened_2.ToDateString()) : "") +
				(DateClosed_1.HasValue ? ",@P_11_1=" + Utils.valNull(DateClosed_1.ToDateString()) : "") +
				(DateClosed_2.HasValue ? ",@P_11_2=" + Utils.valNull(DateClosed_2.ToDateString()) : "") +
				(Mandate_1 != null ? ",@P_12=" + Utils.valNull(Mandate_1, false) : "") +
				(IsLoanAccount_1.HasValue ? ",@P_13_1=" + Utils.valNull(IsLoanAccount_1.ToString(), true) : "") +
				(IsCurrentAccount_1.HasValue ? ",@P_14_1=" + Utils.valNull(IsCurrentAccount_1.ToString(), true) : "") +
				(IsDepositAccount_1.HasValue ? ",@P_15_1=" + Utils.valNull(IsDepositAccount_1.ToString(), true) : "") +
				(IsActive_1.HasValue ? ",@P_16_1=" + Utils.valNull(IsActive_1.ToString(), true) : "") +
				(AccountChartFK_1.HasValue ? ",@P_17_1=" + Utils.valNull(AccountChartFK_1.ToString(), true) : "") +
				(AccountChartFK_2.HasValue ? ",@P_17_2=" + Utils.valNull(AccountChartFK_2.ToString(), true) : "") +
				(BVN_1 != null ? ",@P_18=" + Utils.valNull(BVN_1, false) : "") +
				(AccountID_1 != null ? ",@P_19=" + Utils.valNull(AccountID_1, false) : "") +
				(DepartmentFK_1.HasValue ? ",@P_20_1=" + Utils.valNull(DepartmentFK_1.ToString(), true) : "") +
				(DepartmentFK_2.HasValue ? ",@P_20_2=" + Utils.valNull(DepartmentFK_2.ToString(), true) : "") +
				(Notes_1 != null ? ",@P_21=" + Utils.valNull(Notes_1, false) : "");
		}

		#endregion -------------------- Search (Search) Properties --------------------
	}
}
