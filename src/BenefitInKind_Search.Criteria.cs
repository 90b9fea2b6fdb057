using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class BenefitInKind_Search
	{  
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _EntryID_1;
		#endif
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _CustomerTaxAuthorityFK_1;
		#endif
		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerTaxAuthorityFK_1
		{
			get { return _CustomerTaxAuthorityFK_1; }
			set { _CustomerTaxAuthorityFK_1 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _Staff_1;
		#endif
		[Display(Name = "Staff")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Staff_1
		{
			get { return _Staff_1; }
			set { _Staff_1 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _BenefitTypeFK_1;
		#endif
		[Display(Name = "BenefitTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BenefitTypeFK_1
		{
			get { return _BenefitTypeFK_1; }
			set { _BenefitTypeFK_1 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private DateTime? _DateStarted_1;
		#endif
		[Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateStarted_1
		{
			get { return _DateStarted_1; }
			set { _DateStarted_1 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private DateTime? _DateStopped_1;
		#endif
		[Display(Name = "DateStopped")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateStopped_1
		{
			get { return _DateStopped_1; }
			set { _DateStopped_1 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private decimal? _MonthlyMonetaryEquivalent_1;
		#endif
		[Display(Name = "MonthlyMonetaryEquivalent")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? MonthlyMonetaryEquivalent_1
		{
			get { return _MonthlyMonetaryEquivalent_1; }
			set { _MonthlyMonetaryEquivalent_1 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _EntryID_2;
		#endif
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _CustomerTaxAuthorityFK_2;
		#endif
		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerTaxAuthorityFK_2
		{
			get { return _CustomerTaxAuthorityFK_2; }
			set { _CustomerTaxAuthorityFK_2 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _Staff_2;
		#endif
		[Display(Name = "Staff")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Staff_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Staff_2
		{
			get { return _Staff_2; }
			set { _Staff_2 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private int? _BenefitTypeFK_2;
		#endif
		[Display(Name = "BenefitTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BenefitTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BenefitTypeFK_2
		{
			get { return _BenefitTypeFK_2; }
			set { _BenefitTypeFK_2 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private DateTime? _DateStarted_2;
		#endif
		[Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2
		{
			get { return _DateStarted_2; }
			set { _DateStarted_2 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private DateTime? _DateStopped_2;
		#endif
		[Display(Name = "DateStopped")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStopped_2
		{
			get { return _DateStopped_2; }
			set { _DateStopped_2 = value; }
		} 
		#if REPEAT // built in BenefitInKind_Search.cs
		private decimal? _MonthlyMonetaryEquivalent_2;
		#endif
		[Display(Name = "MonthlyMonetaryEquivalent")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "MonthlyMonetaryEquivalent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? MonthlyMonetaryEquivalent_2
		{
			get { return _MonthlyMonetaryEquivalent_2; }
			set { _MonthlyMonetaryEquivalent_2 = value; }
		} 
		string _SysDataSP = "SearchBenefitInKind";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public string Search(){
			string sql = "EXEC " + SysDataSP +
				" @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			                                       (!EntryID_1.HasValue ? "":        ", @EntryID_1=" +Utils.valNull(EntryID_1.ToString(), true)) +
			                                       (!EntryID_2.HasValue ? "":        ", @EntryID_2=" +Utils.valNull(EntryID_2.ToString(), true)) +
			                                       (!CustomerTaxAuthorityFK_1.HasValue ? "":        ", @CustomerTaxAuthorityFK_1=" +Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true)) +
			                                       (!CustomerTaxAuthorityFK_2.HasValue ? "":        ", @CustomerTaxAuthorityFK_2=" +Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true)) +
			                                       (!Staff_1.HasValue ? "":        ", @Staff_1=" +Utils.valNull(Staff_1.ToString(), true)) +
			                                       (!Staff_2.HasValue ? "":        ", @Staff_2=" +Utils.valNull(Staff_2.ToString(), true)) +
			                                       (!BenefitTypeFK_1.HasValue ? "":        ", @BenefitTypeFK_1=" +Utils.valNull(BenefitTypeFK_1.ToString(), true)) +
			                                       (!BenefitTypeFK_2.HasValue ? "":        ", @BenefitTypeFK_2=" +Utils.valNull(BenefitTypeFK_2.ToString(), true)) +
			                                       (!DateStarted_1.HasValue ? "":        ", @DateStarted_1=" +Utils.valNull(Utils.ToDateString(DateStarted_1))) +
			                                       (!DateStarted_2.HasValue ? "":        ", @DateStarted_2=" +Utils.valNull(Utils.ToDateString(DateStarted_2))) +
			                                       (!DateStopped_1.HasValue ? "":        ", @DateStopped_1=" +Utils.valNull(Utils.ToDateString(DateStopped_1))) +
			                                       (!DateStopped_2.HasValue ? "":        ", @DateStopped_2=" +Utils.valNull(Utils.ToDateString(DateStopped_2))) +
			                                       (!MonthlyMonetaryEquivalent_1.HasValue ? "":        ", @MonthlyMonetaryEquivalent_1=" +Utils.valNull(MonthlyMonetaryEquivalent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			                                       (!MonthlyMonetaryEquivalent_2.HasValue ? "":        ", @MonthlyMonetaryEquivalent_2=" +Utils.valNull(MonthlyMonetaryEquivalent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
			return sql;
		}
	}
}
