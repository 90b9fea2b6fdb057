using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models {
  public partial class BillAccount_Search {

    #region Public Properties
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "ChatUserFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ChatUserFK_1 { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "BillServiceFK")]
    public int? BillServiceFK_1 { get; set; }

    [MaxLength(150)]
    [Display(Name = "AccountNumber")]
    public String AccountNumber_1 { get; set; }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "DateStarted")]
    [DataType(DataType.Date)]
    public DateTime? DateStarted_1 { get; set; }

    [Display(Name = "DateStopped")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateStopped_1 { get; set; }

    [MaxLength(150)]
    [Display(Name = "FriendlyName")]
    public String FriendlyName_1 { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "CourierAddressFK")]
    public int? CourierAddressFK_1 { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }

    [Display(Name = "ChatUserFK")]
    [GenericCompare(CompareToPropertyName = "ChatUserFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ChatUserFK_2 { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "BillServiceFK")]
    [GenericCompare(CompareToPropertyName = "BillServiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? BillServiceFK_2 { get; set; }

    [MaxLength(150)]
    [Display(Name = "AccountNumber")]
    public String AccountNumber_2 { get; set; }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "DateStarted")]
    public DateTime? DateStarted_2 { get; set; }

    [Display(Name = "DateStopped")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? DateStopped_2 { get; set; }

    [MaxLength(150)]
    [Display(Name = "FriendlyName")]
    public String FriendlyName_2 { get; set; }

    [GenericCompare(CompareToPropertyName = "CourierAddressFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "CourierAddressFK")]
    public int? CourierAddressFK_2 { get; set; }

    /// <summary>
    /// The system data SP (for the query)
    /// </summary>
    #if REPEAT // built in BillAccount_Search.cs
    public String SysDataSP { private get; set; } = "ve_Select_BillAccounts_Recs_Search_TenantClient";
    #endif
    #endregion

    #region Search
    /// <summary>
    /// Returns the search criteria.
    /// </summary>
    #if REPEAT // built in BillAccount_Search.cs
    public String Search() {
      return SysDataSP +
      " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
      ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
        (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
        (ChatUserFK_1 == null ? "" : ", @ChatUserFK_1 = " + Utils.valNull(ChatUserFK_1.ToString(), true)) +
        (ChatUserFK_2 == null ? "" : ", @ChatUserFK_2 = " + Utils.valNull(ChatUserFK_2.ToString(), true)) +
        (BillServiceFK_1 == null ? "" : ", @BillServiceFK_1 = " + Utils.valNull(BillServiceFK_1.ToString(), true)) +
        (BillServiceFK_2 == null ? "" : ", @BillServiceFK_2 = " + Utils.valNull(BillServiceFK_2.ToString(), true)) +
        (AccountNumber_1 == null ? "" : ", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1, false)) +
        (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
        (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
        (DateStopped_1 == null ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
        (DateStopped_2 == null ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
        (FriendlyName_1 == null ? "" : ", @FriendlyName_1 = " + Utils.valNull(FriendlyName_1, false)) +
        (CourierAddressFK_1 == null ? "" : ", @CourierAddressFK_1 = " + Utils.valNull(CourierAddressFK_1.ToString(), true)) +
        (CourierAddressFK_2 == null ? "" : ", @CourierAddressFK_2 = " + Utils.valNull(CourierAddressFK_2.ToString(), true))
      ;
    }
    #endif
    #endregion
  }
}
