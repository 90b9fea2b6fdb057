namespace ErpWeb.Services.Models
{
  using System.ComponentModel.DataAnnotations;

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class BudgetItem_Search
  {
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }
    [MaxLength(150)]
    [Display(Name = "BudgetItemName")]
    public string BudgetItemName_1 { get; set; }
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "ParentFK")]
    public int? ParentFK_1 { get; set; }

    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_2 { get; set; }
    [MaxLength(150)]
    [Display(Name = "BudgetItemName")]
    public string BudgetItemName_2 { get; set; }
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [Display(Name = "ParentFK")]
    public int? ParentFK_2 { get; set; }

    private string sysDataSP = "BudgetItem_Select";

    public string SysDataSP
    {
      private get
      {
        return this.sysDataSP;
      }
      set
      {
        this.sysDataSP = value;
      }
    }



    #if REPEAT // built in BudgetItem_Search.cs
    public string Search()
    {
      return "execute " + SysDataSP + " default"+
      "," + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
      "," + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
      (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))+ 
      (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))+ 
      (BudgetItemName_1 == null ? "" : ",@BudgetItemName_1=" + Services.MyCode.Utils.valNull(BudgetItemName_1, false))+ 
      (!ParentFK_1.HasValue ? "" : ",@ParentFK_1=" + Services.MyCode.Utils.valNull(ParentFK_1.ToString(),true))+ 
      (!ParentFK_2.HasValue ? "" : ",@ParentFK_2=" + Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true));
    }
    #endif
  }
}
