/*
 * Holds the filter values of a staff activity search form and turns them into one text command
 * that calls a stored procedure. Each filter has a start value (_1) and an end value (_2).
 * Attributes validate and format these values during MVC model binding, and each end value is
 * compared against its start. Search then reads the filters that are set, plus two session values,
 * and joins them into the command, so validation should pass before it is called. The procedure
 * name comes from SysDataSP, which defaults from the session settings and is never bound from the
 * request.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Excluding SysDataSP from binding stops posted form fields from setting which procedure name
  /// Search puts at the front of the command.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class StaffReportByCustomer_Search { 

  public StaffReportByCustomer_Search() { }

  /// <summary>
  /// The pattern allows only digits, so a value such as -5 fails validation; the same holds for
  /// every numeric key filter below.
  /// </summary>
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "EntryID")]
  public int? EntryID_1 { get; set; }

  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "StaffActivityReportFK")]
  public int? StaffActivityReportFK_1 { get; set; }

  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "CustomerFK")]
  public int? CustomerFK_1 { get; set; }

  [Display(Name = "AmountInvolved")]
  [DataType(DataType.Currency)]
  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? AmountInvolved_1 { get; set; }

  [Display(Name = "ActivityDate")]
  [DataType(DataType.Date)]
  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
  public DateTime? ActivityDate_1 { get; set; }

  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "StaffActivityTypeFK")]
  public int? StaffActivityTypeFK_1 { get; set; }

  [MaxLength(2000)]
  [Display(Name = "ActivityDetails")]
  public string ActivityDetails_1 { get; set; }

  /// <summary>
  /// Each _2 property is the upper bound of a range whose lower bound is the matching _1 property.
  /// GenericCompare is given that property name and GreaterThanOrEqual, so an end of 3 against a
  /// start of 7 is reported with the message shown.
  /// </summary>
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "EntryID")]
  [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public int? EntryID_2 { get; set; }

  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "StaffActivityReportFK")]
  [GenericCompare(CompareToPropertyName = "StaffActivityReportFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public int? StaffActivityReportFK_2 { get; set; }

  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "CustomerFK")]
  [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public int? CustomerFK_2 { get; set; }

  [Display(Name = "AmountInvolved")]
  [DataType(DataType.Currency)]
  [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  [GenericCompare(CompareToPropertyName = "AmountInvolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public decimal? AmountInvolved_2 { get; set; }

  [Display(Name = "ActivityDate")]
  [DataType(DataType.Date)]
  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
  [GenericCompare(CompareToPropertyName = "ActivityDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public DateTime? ActivityDate_2 { get; set; }

  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [Display(Name = "StaffActivityTypeFK")]
  [GenericCompare(CompareToPropertyName = "StaffActivityTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public int? StaffActivityTypeFK_2 { get; set; }

  [MaxLength(2000)]
  [Display(Name = "ActivityDetails")]
  public string ActivityDetails_2 { get; set; }

  /// <summary>
  /// Set from Sessions.DefaultSysDataSP when the object is created. The public setter lets code
  /// replace it, while the private getter leaves Search as its only reader.
  /// </summary>
  string sysDataSP = Sessions.DefaultSysDataSP;
  public string SysDataSP { private get { return sysDataSP; } set  { sysDataSP = value; } }


  public string Search()
  {
   return SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") 
    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
    + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
    + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
    + (StaffActivityReportFK_1.HasValue ? ", @StaffActivityReportFK_1 = " + Utils.valNull(StaffActivityReportFK_1.ToString(), true) : "")
    + (StaffActivityReportFK_2.HasValue ? ", @StaffActivityReportFK_2 = " + Utils.valNull(StaffActivityReportFK_2.ToString(), true) : "")
    + (CustomerFK_1.HasValue ? ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true) : "")
    + (CustomerFK_2.HasValue ? ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true) : "")
    + (AmountInvolved_1.HasValue ? ", @AmountInvolved_1 = " + Utils.valNull(AmountInvolved_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
    + (AmountInvolved_2.HasValue ? ", @AmountInvolved_2 = " + Utils.valNull(AmountInvolved_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
    + (ActivityDate_1.HasValue ? ", @ActivityDate_1 = " + Utils.valNull(Utils.ToDateString((ActivityDate_1))) : "")
    + (ActivityDate_2.HasValue ? ", @ActivityDate_2 = " + Utils.valNull(Utils.ToDateString((ActivityDate_2))) : "")
    + (StaffActivityTypeFK_1.HasValue ? ", @StaffActivityTypeFK_1 = " + Utils.valNull(StaffActivityTypeFK_1.ToString(), true) : "")
    + (StaffActivityTypeFK_2.HasValue ? ", @StaffActivityTypeFK_2 = " + Utils.valNull(StaffActivityTypeFK_2.ToString(), true) : "");
  }
  }
}
