using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{    public partial class VehicleOwnershipChange_Search
    {
    #region Template_Logic

    #region Main

    /// <summary>
    /// The _1 properties are the lower bounds. All bounds are nullable, so either end of a range
    /// can be left blank. The pattern allows digits only, so signs and decimal points fail
    /// validation.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "VehicleFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VehicleFK_1 { get; set; }

    [Display(Name = "TransferFrom")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? TransferFrom_1 { get; set; }

    [Display(Name = "TransferTo")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? TransferTo_1 { get; set; }

    /// <summary>
    /// Although marked as currency, the reading is shown with four decimals, so 12345.5 appears as
    /// 12345.5000. This affects display and editing only, not the value sent to the search.
    /// </summary>
    [Display(Name = "OdometerReading")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
    public decimal? OdometerReading_1 { get; set; }

    /// <summary>
    /// Shown and edited as day, abbreviated month name and four-digit year. Model binding must be
    /// able to read this format back when the form is posted.
    /// </summary>
    [Display(Name = "TransferDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? TransferDate_1 { get; set; }

    [Display(Name = "VehicleConditionFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VehicleConditionFK_1 { get; set; }

    [Display(Name = "BillDetailsFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillDetailsFK_1 { get; set; }

    /// <summary>
    /// Shown with two decimals, so 1500 appears as 1500.00.
    /// </summary>
    [Display(Name = "ConsiderationAmount")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? ConsiderationAmount_1 { get; set; }

    [Display(Name = "CurrencyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CurrencyFK_1 { get; set; }



    /// <summary>
    /// The _2 properties are the upper bounds of the ranges opened by the _1 properties.
    /// GenericCompare checks each one against its _1 partner with greater-than-or-equal, so equal
    /// bounds pass.
    /// </summary>
    [Display(Name = "EntryID")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 { get; set; }

    [Display(Name = "VehicleFK")]
    [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VehicleFK_2 { get; set; }

    [Display(Name = "TransferFrom")]
    [GenericCompare(CompareToPropertyName = "TransferFrom_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? TransferFrom_2 { get; set; }

    [Display(Name = "TransferTo")]
    [GenericCompare(CompareToPropertyName = "TransferTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? TransferTo_2 { get; set; }

    [Display(Name = "OdometerReading")]
    [GenericCompare(CompareToPropertyName = "OdometerReading_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
    public decimal? OdometerReading_2 { get; set; }

    [Display(Name = "TransferDate")]
    [GenericCompare(CompareToPropertyName = "TransferDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? TransferDate_2 { get; set; }

    [Display(Name = "VehicleConditionFK")]
    [GenericCompare(CompareToPropertyName = "VehicleConditionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VehicleConditionFK_2 { get; set; }

    [Display(Name = "BillDetailsFK")]
    [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillDetailsFK_2 { get; set; }

    [Display(Name = "ConsiderationAmount")]
    [GenericCompare(CompareToPropertyName = "ConsiderationAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? ConsiderationAmount_2 { get; set; }

    [Display(Name = "CurrencyFK")]
    [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CurrencyFK_2 { get; set; }


    #region MyCodeBefore
    #endregion  


    #region Child



    #endregion


    #endregion Main



    #region General


    #region Search
    /// <summary>
    /// The write-only prefix that the caller sets before Search runs. It defaults to empty, so an
    /// unset prefix makes the string start directly at " command".
    /// </summary>
    #if REPEAT // built in VehicleOwnershipChangeBL.cs
    public string SysDataSP { private get; set; } = "";
    #endif

    public string Search()
    {
        // Each criterion adds its own leading comma, so criteria left null add nothing and leave
        // no stray separator. The command, user and session parts are always present, with "0"
        // passed as the fallback for a missing session value. For example, with only EntryID_1 = 5
        // set, the result is SysDataSP + " @command = 'Search' ,@UserEntryID = u , @SessionID =
        // s,@EntryID_1=" followed by the valNull output for "5".
        string whereClause = SysDataSP +
        " @command = 'Search' " +
        ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
        " ," +
        " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
        (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
        (VehicleFK_1 == null ? "" : ",@VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true)) +
        (VehicleFK_2 == null ? "" : ",@VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true)) +
        (TransferFrom_1 == null ? "" : ",@TransferFrom_1=" + Utils.valNull(TransferFrom_1.ToString(), true)) +
        (TransferFrom_2 == null ? "" : ",@TransferFrom_2=" + Utils.valNull(TransferFrom_2.ToString(), true)) +
        (TransferTo_1 == null ? "" : ",@TransferTo_1=" + Utils.valNull(TransferTo_1.ToString(), true)) +
        (TransferTo_2 == null ? "" : ",@TransferTo_2=" + Utils.valNull(TransferTo_2.ToString(), true)) +
        (OdometerReading_1 == null ? "" : ",@OdometerReading_1=" + Utils.valNull(OdometerReading_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (OdometerReading_2 == null ? "" : ",@OdometerReading_2=" + Utils.valNull(OdometerReading_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (TransferDate_1 == null ? "" : ",@TransferDate_1=" + Utils.valNull(Utils.ToDateString(TransferDate_1))) +
        (TransferDate_2 == null ? "" : ",@TransferDate_2=" + Utils.valNull(Utils.ToDateString(TransferDate_2))) +
        (VehicleConditionFK_1 == null ? "" : ",@VehicleConditionFK_1=" + Utils.valNull(VehicleConditionFK_1.ToString(), true)) +
        (VehicleConditionFK_2 == null ? "" : ",@VehicleConditionFK_2=" + Utils.valNull(VehicleConditionFK_2.ToString(), true)) +
        (BillDetailsFK_1 == null ? "" : ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
        (BillDetailsFK_2 == null ? "" : ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
        (ConsiderationAmount_1 == null ? "" : ",@ConsiderationAmount_1=" + Utils.valNull(ConsiderationAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (ConsiderationAmount_2 == null ? "" : ",@ConsiderationAmount_2=" + Utils.valNull(ConsiderationAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
        (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) + "";

        return whereClause;
    }

        #endregion


    #endregion

    #endregion Template

    #region OverWritten_Logic

    #endregion OverWritten_Logic

    }
}
