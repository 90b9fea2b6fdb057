using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
public partial class EmployeePromotionsProcessingException_Search
    {
	[Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_1 { get; set; }
	[Display(Name = "EmployeePromotionsFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EmployeePromotionsFK_1 { get; set; }
	[Display(Name = "ExceptionTypeFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? ExceptionTypeFK_1 { get; set; }
	[Display(Name = "DateRaised")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	public DateTime? DateRaised_1 { get; set; }
	[Display(Name = "DateResolved")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	public DateTime? DateResolved_1 { get; set; }
	[Display(Name = "ExceptionNotes")]
	[MaxLength(800)]
	public string ExceptionNotes_1 { get; set; }
	[Display(Name = "ResolutionNotes")]
	[MaxLength(800)]
	public string ResolutionNotes_1 { get; set; }
	[Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? EntryID_2 { get; set; }
	[Display(Name = "EmployeePromotionsFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EmployeePromotionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? EmployeePromotionsFK_2 { get; set; }
	[Display(Name = "ExceptionTypeFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? ExceptionTypeFK_2 { get; set; }
	[Display(Name = "DateRaised")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime? DateRaised_2 { get; set; }
	[Display(Name = "DateResolved")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime? DateResolved_2 { get; set; }
	[Display(Name = "ExceptionNotes")]
	[MaxLength(800)]
	public string ExceptionNotes_2 { get; set; }
	[Display(Name = "ResolutionNotes")]
	[MaxLength(800)]
	public string ResolutionNotes_2 { get; set; }
    #if REPEAT // built in EmployeePromotionsProcessingException.cs
    public string SysDataSP { private get; set; } = "usp_EmployeePromotionsProcessingExceptions";
    #endif
    public string Search()
        {
        return
        $"EXEC {SysDataSP} @UserEntryId='{GetSessionValue(Sessions.UserEntryID)}',@UserSessionId='{GetSessionValue(Sessions.SessionID)}'" +
        $"{(EntryID_1.HasValue ? ",@EntryID='" + valNull(EntryID_1.ToString(), true) + "'" : "")}" +
        $"{(EntryID_2.HasValue ? ",@EntryID_='" + valNull(EntryID_2.ToString(), true) + "'" : "")}" +
        $"{(EmployeePromotionsFK_1.HasValue ? ",@EmployeePromotionsFK='" + valNull(EmployeePromotionsFK_1.ToString(), true) + "'" : "")}" +
        $"{(EmployeePromotionsFK_2.HasValue ? ",@EmployeePromotionsFK_='" + valNull(EmployeePromotionsFK_2.ToString(), true) + "'" : "")}" +
        $"{(ExceptionTypeFK_1.HasValue ? ",@ExceptionTypeFK='" + valNull(ExceptionTypeFK_1.ToString(), true) + "'" : "")}" +
        $"{(ExceptionTypeFK_2.HasValue ? ",@ExceptionTypeFK_='" + valNull(ExceptionTypeFK_2.ToString(), true) + "'" : "")}" +
        $"{(DateRaised_1.HasValue ? ",@DateRaised=" + valNull(DateRaised_1.ToDateString()) : "")}" +
        $"{(DateRaised_2.HasValue ? ",@DateRaised_=" + valNull(DateRaised_2.ToDateString()) : "")}" +
        $"{(DateResolved_1.HasValue ? ",@DateResolved=" + valNull(DateResolved_1.ToDateString()) : "")}" +
        $"{(DateResolved_2.HasValue ? ",@DateResolved_=" + valNull(DateResolved_2.ToDateString()) : "")}" +
        $"{(ExceptionNotes_1 != null ? ",@ExceptionNotes=" + valNull(ExceptionNotes_1, false) : "")}" +
        $"{(ResolutionNotes_1 != null ? ",@ResolutionNotes=" + valNull(ResolutionNotes_1, false) : "")}";
        }
    }
}
