namespace ErpWeb.Services.Models
{
  using System.Linq;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Threading.Tasks;
  using System.Web.Mvc;

  [Table("tbBudgetItem", Schema = "dbo")]
  public partial class BudgetItem
  {
    //Generated columns

    [Display(Name = "Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Key]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get; set; }

    [Required]
    [MaxLength(150)]
    [Display(Name = "Budget Item Name")]
    public string BudgetItemName { get; set; }

    [ForeignKey("BudgetItemParentFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Parent")]
    public Nullable<int> ParentFK { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public Nullable<int> CreatedBy { get; set; }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [Display(Name = "Created On")]
    public Nullable<System.DateTime> CreatedOn { get; set; }

    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public Nullable<int> UpdatedBy { get; set; }

    [DataType(DataType.Date)]
    [Display(Name = "Updated On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public Nullable<System.DateTime> UpdatedOn { get; set; }

    [Required]
    [Display(Name = "Deleted?")]
    public bool IsDeleted { get; set; }

    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    [Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef { get; set; }



    #if REPEAT // built in BudgetItem.cs
    public string _ModelName { get { return "BudgetItem"; } }
    #endif

    #if REPEAT // built in BudgetItem.cs
    public string _TableName { get { return "tbBudgetItem"; } }
    #endif

    #if REPEAT // built in BudgetItem.cs
    public string _SelectSQL { get { return "tbBudgetItem.*"; } }
    #endif


    public override string ToString()
    {
      // In case you add additional properties
      return (this.ToStringUrlParameters(false)).Replace("new BudgetItem", "BudgetItem").Replace("?BudgetItem.", "?").Replace(",", ""); ;
    }

    public string ToStringJson(bool withParents = true)
    {
      // In case you add additional properties
      return (this.ToStringUrlParameters(withParents)).Replace("new BudgetItem", "BudgetItem").Replace("?BudgetItem.", "?").Replace("‘", "'").Replace("’", "'").Replace("“", @"\""");
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
      return "new BudgetItem" +
        "?" + "BudgetItem.EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "," : "") +

        (String.IsNullOrEmpty(BudgetItemName) ? "" : "BudgetItem.BudgetItemName=" + BudgetItemName + ",")+

        (!ParentFK.HasValue ? "" : withParents ? "BudgetItemParentFK." + BudgetItemParentFK.ToStringUrlParameters(withParents) + "," : "BudgetItem.ParentFK=" + ParentFK.ToString() + ",")+

        (!CreatedBy.HasValue ? "" : "BudgetItem.CreatedBy=" + CreatedBy.ToString() + ",")+

        (!CreatedOn.HasValue ? "" : "BudgetItem.CreatedOn=" + CreatedOn.ToString() + ",")+

        (!UpdatedBy.HasValue ? "" : "BudgetItem.UpdatedBy=" + UpdatedBy.ToString() + ",")+

        (!UpdatedOn.HasValue ? "" : "BudgetItem.UpdatedOn=" + UpdatedOn.ToString() + ",")+

        "BudgetItem.IsDeleted=" + IsDeleted.ToString() +"," +

        "BudgetItem.SysRowVersion=" + SysRowVersion.ToString() + "," +

        (String.IsNullOrEmpty(SysRef) ? "" : "BudgetItem.SysRef=" + SysRef + ",") +

        "";
    }

    public string ToStringUrl()
    {
      // In case you add additional properties
      return (this.ToStringUrlParameters(false)).Replace("new BudgetItem", "").Replace("?", "").Replace(",", ""); ;
    }






    public virtual async Task<ICollection<BudgetAnalysis>> BudgetAnalysisBudgetItemFKs(string sqlFilter = "")
      {
      if (sqlFilter.Trim() != "") {
        sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
      }
      List<BudgetAnalysis> Objects = await DTO.BudgetAnalysis("select tbBudgetAnalysis.* from tbBudgetAnalysis where BudgetItemFK = " + this.EntryID + sqlFilter + "; ");
      return Objects;
      }

    public virtual async Task<ICollection<BudgetItem>> BudgetItemParentFKs(string sqlFilter = "")
      {
      if (sqlFilter.Trim() != "") {
        sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
      }
      List<BudgetItem> Objects = await DTO.BudgetItem("select tbBudgetItem.* from tbBudgetItem where ParentFK = " + this.EntryID + sqlFilter + "; ");
      return Objects;
      }



    private BudgetItem budgetItemParentFK;

    #if REPEAT // built in BudgetItem.cs
    [InverseProperty("BudgetItemParentFKs")]
    [ForeignKey("ParentFK")]
    public virtual BudgetItem BudgetItemParentFK
      {
      get
        {
        if ((ParentFK) == null) return null;
        if (budgetItemParentFK == null) budgetItemParentFK = DTO.BudgetItem_X("SELECT * FROM tbBudgetItem WHERE EntryID = " + ParentFK).FirstOrDefault();
        return budgetItemParentFK;
        }
      }
    #endif

    private static string sysDataSP = "BudgetItem_Select";

    public static string SysDataSP
    {
      private get
      {
        return sysDataSP;
      }
      set
      {
        sysDataSP = value;
      }
    }

    #if REPEAT // built in BudgetItem.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "execute " + SysDataSP + " default" + 
      "," + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
      "," + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
      "," + Services.MyCode.Utils.valNull(search) +
      "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif


    #if REPEAT // built in BudgetItem.cs
    public static string RowFirst(int id, string search = "")
    {
      return "execute " + SysDataSP + " default" + 
      "," + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
      "," + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
      "," + Services.MyCode.Utils.valNull(search) +
      ", Row_First," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      return "execute " + SysDataSP + " default" + 
      "," + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
      "," + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
      "," + Services.MyCode.Utils.valNull(search) +
      ", Row_Last," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "execute " + SysDataSP + " default" + 
      "," + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
      "," + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
      "," + Services.MyCode.Utils.valNull(search) +
      ", Row_Previous," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "execute " + SysDataSP + " default" + 
      "," + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
      "," + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
      "," + Services.MyCode.Utils.valNull(search) +
      ", Row_Next," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
  }


}
