/*
 * Holds search criteria for phone log SMS records and turns them into text that executes a stored
 * procedure. Most fields come in _1 and _2 pairs holding the start and end of a range. Model
 * binding fills the properties, and the data annotations check each range end against its start.
 * Search then concatenates the procedure name, the session user and session ID, and one named
 * parameter for each value that is set. Values that are unset are left out of the text entirely.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
#region Search model

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class PhoneLogSms_Search
{
    [Display(Name = "MessageContent")]
    [MaxLength(1000)]
    public string MessageContent_1 { get; set; }

    /// <summary>
    /// Like MessageContent_1, this is sent whenever it is not null, and it is limited to 150
    /// characters.
    /// </summary>
    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_1 { get; set; }

    [Display(Name = "MessageContent")]
    [MaxLength(1000)]
    public string MessageContent_2 { get; set; }

    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2 { get; set; }


    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }

    /// <summary>
    /// This end value must be greater than or equal to EntryID_1. For example, 5 to 9 passes, while
    /// 9 to 5 fails with the message shown.
    /// </summary>
    [GenericCompareAttribute(CompareToPropertyName = "EntryID_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_2 { get; set; }

    /// <summary>
    /// The format "{0:0.}" shows no decimal places, so 1234.6 displays as 1235. Search writes the
    /// value with the invariant culture, so the decimal separator is always a period whatever the
    /// server culture is.
    /// </summary>
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
    [Display(Name = "SendingPhone")]
    public decimal? SendingPhone_1 { get; set; }

    /// <summary>
    /// This end value is compared with SendingPhone_1 using GreaterThanOrEqual, in the same way as
    /// the other _2 bounds.
    /// </summary>
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
    [GenericCompareAttribute(CompareToPropertyName = "SendingPhone_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "SendingPhone")]
    public decimal? SendingPhone_2 { get; set; }

    /// <summary>
    /// This is the start of the ReceivingPhone range. It is formatted the same way as
    /// SendingPhone_1 both on screen and in Search.
    /// </summary>
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
    [Display(Name = "ReceivingPhone")]
    public decimal? ReceivingPhone_1 { get; set; }

    /// <summary>
    /// This end value must not be less than ReceivingPhone_1.
    /// </summary>
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
    [GenericCompareAttribute(CompareToPropertyName = "ReceivingPhone_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "ReceivingPhone")]
    public decimal? ReceivingPhone_2 { get; set; }

    /// <summary>
    /// The value is shown as day, abbreviated month name and four-digit year. Search does not use
    /// this display format; it passes the value through Utils.ToDateString instead.
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "ActionDate")]
    public DateTime? ActionDate_1 { get; set; }

    /// <summary>
    /// This end date must be on or after ActionDate_1.
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompareAttribute(CompareToPropertyName = "ActionDate_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "ActionDate")]
    public DateTime? ActionDate_2 { get; set; }

    /// <summary>
    /// This is the start of the SendingCustomerFK range, and it is sent only when it has a value.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "SendingCustomerFK")]
    public int? SendingCustomerFK_1 { get; set; }

    /// <summary>
    /// This end value must be greater than or equal to SendingCustomerFK_1.
    /// </summary>
    [GenericCompareAttribute(CompareToPropertyName = "SendingCustomerFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "SendingCustomerFK")]
    public int? SendingCustomerFK_2 { get; set; }

    /// <summary>
    /// This is the start of the ReceivingCustomerFK range, and it is sent only when it has a value.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "ReceivingCustomerFK")]
    public int? ReceivingCustomerFK_1 { get; set; }

    /// <summary>
    /// This end value must be greater than or equal to ReceivingCustomerFK_1.
    /// </summary>
    [GenericCompareAttribute(CompareToPropertyName = "ReceivingCustomerFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "ReceivingCustomerFK")]
    public int? ReceivingCustomerFK_2 { get; set; }

    /// <summary>
    /// This is the start of the DateProcessed range, and it is converted with Utils.ToDateString
    /// like ActionDate.
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "DateProcessed")]
    public DateTime? DateProcessed_1 { get; set; }

    /// <summary>
    /// This end date must be on or after DateProcessed_1.
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompareAttribute(CompareToPropertyName = "DateProcessed_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "DateProcessed")]
    public DateTime? DateProcessed_2 { get; set; }



    /// <summary>
    /// The field has a default procedure name, so Search works without anyone setting SysDataSP
    /// first.
    /// </summary>
    private string _SysDataSP = "PhoneLogSms_SearchSys";
    /// <summary>
    /// The class's Bind attribute excludes this property, so request data cannot set the procedure
    /// name. Only code can change it, and only Search reads it.
    /// </summary>
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

    /// <summary>
    /// Search only builds the command text. The caller is responsible for running it.
    /// </summary>
    public string Search()
    {
        // The user ID and session ID come from the session, fall back to "0" when missing, and are
        // wrapped in single quotes. The rest of the parameters follow in a fixed order. With no
        // filters set, the result is just exec, the procedure name, @UserEntryID and @SessionID.
        // Setting EntryID_1 to 5 appends ", @EntryID_1 = " followed by the result of Utils.valNull
        // for "5".
        return "exec " + SysDataSP
        + " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
        + (EntryID_1.HasValue ? (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
        + (EntryID_2.HasValue ? (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
        + (SendingPhone_1.HasValue ? (", @SendingPhone_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SendingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
        + (SendingPhone_2.HasValue ? (", @SendingPhone_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SendingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
        + (ReceivingPhone_1.HasValue ? (", @ReceivingPhone_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReceivingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
        + (ReceivingPhone_2.HasValue ? (", @ReceivingPhone_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ReceivingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
        + (ActionDate_1.HasValue ? (", @ActionDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActionDate_1))) : "")
        + (ActionDate_2.HasValue ? (", @ActionDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActionDate_2))) : "")
        + (MessageContent_1 != null ? (", @MessageContent_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MessageContent_1)) : "")
        + (SendingCustomerFK_1.HasValue ? (", @SendingCustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SendingCustomerFK_1.ToString(), true)) : "")
        + (SendingCustomerFK_2.HasValue ? (", @SendingCustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SendingCustomerFK_2.ToString(), true)) : "")
        + (ReceivingCustomerFK_1.HasValue ? (", @ReceivingCustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReceivingCustomerFK_1.ToString(), true)) : "")
        + (ReceivingCustomerFK_2.HasValue ? (", @ReceivingCustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ReceivingCustomerFK_2.ToString(), true)) : "")
        + (DateProcessed_1.HasValue ? (", @DateProcessed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateProcessed_1))) : "")
        + (DateProcessed_2.HasValue ? (", @DateProcessed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateProcessed_2))) : "")
        + (Notes_1 != null ? (", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) : "")
        ;
    }

}
#endregion
}
