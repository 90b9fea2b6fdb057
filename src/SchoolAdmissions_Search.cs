using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class SchoolAdmissions_Search
{
	[Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_1 { get; set; }

	[Display(Name = "School")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? School_1 { get; set; }

	[Display(Name = "Student")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? Student_1 { get; set; }

	[Display(Name = "AdmissionDate")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? AdmissionDate_1 { get; set; }

	[Display(Name = "ActualGraduationDate")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? ActualGraduationDate_1 { get; set; }

	[Display(Name = "ExpectedGraduationDate")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? ExpectedGraduationDate_1 { get; set; }

	[MaxLength(2000)]
	[Display(Name = "Notes")]
	public string Notes_1 { get; set; }

	[Display(Name = "EntryID")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_2 { get; set; }

	[Display(Name = "School")]
	[GenericCompare(CompareToPropertyName = "School_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? School_2 { get; set; }

	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "Student_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	[Display(Name = "Student")]
	public int? Student_2 { get; set; }

	[Display(Name = "AdmissionDate")]
	[GenericCompare(CompareToPropertyName = "AdmissionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? AdmissionDate_2 { get; set; }

	[Display(Name = "ActualGraduationDate")]
	[GenericCompare(CompareToPropertyName = "ActualGraduationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? ActualGraduationDate_2 { get; set; }

	[Display(Name = "ExpectedGraduationDate")]
	[GenericCompare(CompareToPropertyName = "ExpectedGraduationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? ExpectedGraduationDate_2 { get; set; }

	[MaxLength(2000)]
	[Display(Name = "Notes")]
	public string Notes_2 { get; set; }

	public string SysDataSP { private get; set; } = "Schl_SchoolAdmissions_Search";

	#if REPEAT // built in SchoolAdmissions.g.cs
	public string Search()
	{
		return "exec " + SysDataSP + " @p_User_Entry=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @p_Session_ID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ((!EntryID_1.HasValue) ? "" : (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) + ((!School_1.HasValue) ? "" : (", @School_1=" + Utils.valNull(School_1.ToString(), true))) + ((!School_2.HasValue) ? "" : (", @School_2=" + Utils.valNull(School_2.ToString(), true))) + ((!Student_1.HasValue) ? "" : (", @Student_1=" + Utils.valNull(Student_1.ToString(), true))) + ((!Student_2.HasValue) ? "" : (", @Student_2=" + Utils.valNull(Student_2.ToString(), true))) + ((!AdmissionDate_1.HasValue) ? "" : (", @AdmissionDate_1=" + Utils.valNull(Utils.ToDateString(AdmissionDate_1)))) + ((!AdmissionDate_2.HasValue) ? "" : (", @AdmissionDate_2=" + Utils.valNull(Utils.ToDateString(AdmissionDate_2)))) + ((!ActualGraduationDate_1.HasValue) ? "" : (", @ActualGraduationDate_1=" + Utils.valNull(Utils.ToDateString(ActualGraduationDate_1)))) + ((!ActualGraduationDate_2.HasValue) ? "" : (", @ActualGraduationDate_2=" + Utils.valNull(Utils.ToDateString(ActualGraduationDate_2)))) + ((!ExpectedGraduationDate_1.HasValue) ? "" : (", @ExpectedGraduationDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedGraduationDate_1)))) + ((!ExpectedGraduationDate_2.HasValue) ? "" : (", @ExpectedGraduationDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedGraduationDate_2))));
	}
	#endif
}
}
