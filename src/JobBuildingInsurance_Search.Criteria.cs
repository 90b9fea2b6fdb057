/*
 * Holds the filter values of a building-insurance search form and turns them into one T-SQL exec
 * statement. Each filter comes as a _1 start and a _2 end property. Data annotations validate the
 * values after model binding, and every numeric and date _2 property carries a GenericCompare rule
 * against its _1. Search puts the session's user and session IDs first, then adds one named
 * parameter for each filter that is not null, so the procedure named by SysDataSP receives only
 * the filters that were filled in.
 */
using System.Globalization;
using System;
using System.Data.SqlClient;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class JobBuildingInsurance_Search
  {
    /// <summary>
    /// The ^\d+$ pattern is matched against the number's text, so a negative value such as -5 fails
    /// on its minus sign; a null value passes and leaves the filter out of Search.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "JobFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? JobFK_1 { get; set; }

    [Display(Name = "PropertyInsuranceFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PropertyInsuranceFK_1 { get; set; }

    /// <summary>
    /// Shown with two decimals, so 12.5 appears as 12.50, in edit fields as well; no range or
    /// digit-count check applies to the amount itself.
    /// </summary>
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "Amount")]
    public decimal? Amount_1 { get; set; }

    [Display(Name = "CurrencyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CurrencyFK_1 { get; set; }

    /// <summary>
    /// ApplyFormatInEditMode makes edit fields use day, abbreviated month name and four-digit year
    /// too; Search passes the value on through Utils.ToDateString.
    /// </summary>
    [Display(Name = "TransDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? TransDate_1 { get; set; }

    /// <summary>
    /// Limited to 50 characters by validation; Search tests only for null, so an empty string would
    /// still be sent as a parameter.
    /// </summary>
    [Display(Name = "Reference")]
    [MaxLength(50)]
    public string Reference_1 { get; set; }

    [Display(Name = "Notes")]
    [MaxLength(800)]
    public string Notes_1 { get; set; }

    [Display(Name = "CostAllocation")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CostAllocation_1 { get; set; }

    [Display(Name = "ItemCount")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ItemCount_1 { get; set; }

    /// <summary>
    /// End of the EntryID range. GenericCompare checks it against EntryID_1 with
    /// GreaterThanOrEqual, so 10 to 20 or 10 to 10 passes while 20 to 10 shows the error message.
    /// The numeric and date _2 properties below follow the same pattern.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }

    [Display(Name = "JobFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? JobFK_2 { get; set; }

    [Display(Name = "PropertyInsuranceFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PropertyInsuranceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? PropertyInsuranceFK_2 { get; set; }

    [Display(Name = "Amount")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public decimal? Amount_2 { get; set; }

    [Display(Name = "CurrencyFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? CurrencyFK_2 { get; set; }

    [Display(Name = "TransDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? TransDate_2 { get; set; }

    [Display(Name = "Reference")]
    [MaxLength(50)]
    public string Reference_2 { get; set; }

    [Display(Name = "Notes")]
    [MaxLength(800)]
    public string Notes_2 { get; set; }

    [Display(Name = "CostAllocation")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? CostAllocation_2 { get; set; }

    [Display(Name = "ItemCount")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? ItemCount_2 { get; set; }

    /// <summary>
    /// Defaults to the procedure name held in Globals.SysData; Search places this value directly
    /// after exec.
    /// </summary>
    private string _SysDataSP = Globals.SysData.JobBuildingInsurance_Search;
    /// <summary>
    /// Can be set from outside the class but only read inside it. The Bind attribute on the class
    /// keeps MVC model binding from filling it from form or query values.
    /// </summary>
    public string SysDataSP
    {
      set { _SysDataSP = value; }
      private get { return _SysDataSP; }
    }

    public string Search()
    {
      string SqlClause;

      // The two session lines are always present, so every optional line can begin with a comma.
      // Named parameters let T-SQL accept them in any order. UserEntryID is inserted as returned,
      // while SessionID goes through SingleQuotesExceptNull. Amounts use the invariant culture, so
      // 12.5 is written as 12.5 and never as 12,5, which would add an extra comma to the argument
      // list. With only EntryID_1 set to 5, the text is exec, the procedure name, and then lines
      // for @UserEntryID, @SessionID and @EntryID_1.
      SqlClause = 
 "exec " + SysDataSP + 
 "\n" + "  @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)  +
 "\n" + ", @SessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))  +
  (EntryID_1 == null ? "" : "\n" + ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))  +
  (EntryID_2 == null ? "" : "\n" + ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))  +
  (JobFK_1 == null ? "" : "\n" + ", @JobFK_1 = " + MyCode.Utils.valNull(JobFK_1.ToString(), true))  +
  (JobFK_2 == null ? "" : "\n" + ", @JobFK_2 = " + MyCode.Utils.valNull(JobFK_2.ToString(), true))  +
  (PropertyInsuranceFK_1 == null ? "" : "\n" + ", @PropertyInsuranceFK_1 = " + MyCode.Utils.valNull(PropertyInsuranceFK_1.ToString(), true))  +
  (PropertyInsuranceFK_2 == null ? "" : "\n" + ", @PropertyInsuranceFK_2 = " + MyCode.Utils.valNull(PropertyInsuranceFK_2.ToString(), true))  +
  (Amount_1 == null ? "" : "\n" + ", @Amount_1 = " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))  +
  (Amount_2 == null ? "" : "\n" + ", @Amount_2 = " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))  +
  (CurrencyFK_1 == null ? "" : "\n" + ", @CurrencyFK_1 = " + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))  +
  (CurrencyFK_2 == null ? "" : "\n" + ", @CurrencyFK_2 = " + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))  +
  (TransDate_1 == null ? "" : "\n" + ", @TransDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)))  +
  (TransDate_2 == null ? "" : "\n" + ", @TransDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)))  +
  (Reference_1 == null ? "" : "\n" + ", @Reference_1 = " + MyCode.Utils.valNull(Reference_1, false))  +
  (Notes_1 == null ? "" : "\n" + ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false))  +
  (CostAllocation_1 == null ? "" : "\n" + ", @CostAllocation_1 = " + MyCode.Utils.valNull(CostAllocation_1.ToString(), true))  +
  (CostAllocation_2 == null ? "" : "\n" + ", @CostAllocation_2 = " + MyCode.Utils.valNull(CostAllocation_2.ToString(), true))  +
  (ItemCount_1 == null ? "" : "\n" + ", @ItemCount_1 = " + MyCode.Utils.valNull(ItemCount_1.ToString(), true))  +
  (ItemCount_2 == null ? "" : "\n" + ", @ItemCount_2 = " + MyCode.Utils.valNull(ItemCount_2.ToString(), true)) 
;

      // Each part sits on its own line because of the embedded newlines.
      return SqlClause;
    }

  }
}
