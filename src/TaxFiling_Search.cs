using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class TaxFiling_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerTaxAuthorityFK_1 { get; set; }

		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerTaxAuthorityFK_2 { get; set; }

		[Display(Name = "FilingTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FilingTypeFK_1 { get; set; }

		[Display(Name = "FilingTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FilingTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FilingTypeFK_2 { get; set; }

		[Display(Name = "PeriodCoveredStart")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? PeriodCoveredStart_1 { get; set; }

		[Display(Name = "PeriodCoveredStart")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PeriodCoveredStart_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? PeriodCoveredStart_2 { get; set; }

		[Display(Name = "PeriodCoveredEnd")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? PeriodCoveredEnd_1 { get; set; }

		[Display(Name = "PeriodCoveredEnd")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PeriodCoveredEnd_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? PeriodCoveredEnd_2 { get; set; }

		[Display(Name = "FilingDueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? FilingDueDate_1 { get; set; }

		[Display(Name = "FilingDueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "FilingDueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? FilingDueDate_2 { get; set; }

		[Display(Name = "ActualFilingDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ActualFilingDate_1 { get; set; }

		[Display(Name = "ActualFilingDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ActualFilingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ActualFilingDate_2 { get; set; }

		[Display(Name = "TaxClearanceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxClearanceFK_1 { get; set; }

		[Display(Name = "TaxClearanceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TaxClearanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? TaxClearanceFK_2 { get; set; }

		[Display(Name = "AssessmentReference")]
		[MaxLength(100)]
		public string AssessmentReference_1 { get; set; }

		[Display(Name = "AssessmentReference")]
		[MaxLength(100)]
		public string AssessmentReference_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }

		string _SysDataSP = StaticMessages.SP_Search_Prefix + StaticMessages.TaxFiling;
		#if REPEAT // built in TaxFiling.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		public string Search()
		{
			return
				"Exec " + SysDataSP + " "
				+ "@" + SQLColumns.EntryLogEntryUserFK + " = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ "@" + SQLColumns.SessionID + " = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
				+ (CustomerTaxAuthorityFK_1 == null ? "" : ", @CustomerTaxAuthorityFK_1 = " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true))
				+ (CustomerTaxAuthorityFK_2 == null ? "" : ", @CustomerTaxAuthorityFK_2 = " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true))
				+ (FilingTypeFK_1 == null ? "" : ", @FilingTypeFK_1 = " + Utils.valNull(FilingTypeFK_1.ToString(), true))
				+ (FilingTypeFK_2 == null ? "" : ", @FilingTypeFK_2 = " + Utils.valNull(FilingTypeFK_2.ToString(), true))
				+ (PeriodCoveredStart_1 == null ? "" : ", @PeriodCoveredStart_1 = " + Utils.valNull(PeriodCoveredStart_1.ToDateString()))
				+ (PeriodCoveredStart_2 == null ? "" : ", @PeriodCoveredStart_2 = " + Utils.valNull(PeriodCoveredStart_2.ToDateString()))
				+ (PeriodCoveredEnd_1 == null ? "" : ", @PeriodCoveredEnd_1 = " + Utils.valNull(PeriodCoveredEnd_1.ToDateString()))
				+ (PeriodCoveredEnd_2 == null ? "" : ", @PeriodCoveredEnd_2 = " + Utils.valNull(PeriodCoveredEnd_2.ToDateString()))
				+ (FilingDueDate_1 == null ? "" : ", @FilingDueDate_1 = " + Utils.valNull(FilingDueDate_1.ToDateString()))
				+ (FilingDueDate_2 == null ? "" : ", @FilingDueDate_2 = " + Utils.valNull(FilingDueDate_2.ToDateString()))
				+ (ActualFilingDate_1 == null ? "" : ", @ActualFilingDate_1 = " + Utils.valNull(ActualFilingDate_1.ToDateString()))
				+ (ActualFilingDate_2 == null ? "" : ", @ActualFilingDate_2 = " + Utils.valNull(ActualFilingDate_2.ToDateString()))
				+ (TaxClearanceFK_1 == null ? "" : ", @TaxClearanceFK_1 = " + Utils.valNull(TaxClearanceFK_1.ToString(), true))
				+ (TaxClearanceFK_2 == null ? "" : ", @TaxClearanceFK_2 = " + Utils.valNull(TaxClearanceFK_2.ToString(), true))
				+ (AssessmentReference_1 == null ? "" : ", @" + SQLColumns.AssessmentReference + "_1 = " + Utils.valNull(AssessmentReference_1, false))
				+ (Notes_1 == null ? "" : ", @" + SQLColumns.Notes + "_1 = " + Utils.valNull(Notes_1, false))
				;
		}
	}
}
