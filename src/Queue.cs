using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  [Table("tbQueue", Schema = "dbo")]
  public partial class Queue
  {
    private Customer _customerOwnerFK;

    #if REPEAT // built in Queue_ModelCustom.gen.cs
    public Queue()
    {
    }
    #endif


    [Key]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name = "Id")]
    public int EntryID { get; set; }

    [Display(Name = "Queue Name")]
    [Required()]
    [MaxLength(150)]
    public string QueueName { get; set; }
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Owner")]
    [Required()]
    [ForeignKey("CustomerOwnerFK")]
    public int OwnerFK { get; set; }

    [MaxLength(10)]
    [Display(Name = "Sort Order")]
    public string SortOrder { get; set; }

    [Required()]
    [Display(Name = "Internal?")]
    public bool IsInternal { get; set; }

    [Display(Name = "Queue Requirements")]
    [DataType(DataType.MultilineText)]
    [MaxLength(500)]
    public string QueueRequirements { get; set; }
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public int? CreatedBy { get; set; }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    public DateTime? CreatedOn { get; set; }
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Updated By")]
    public int? UpdatedBy { get; set; }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Updated On")]
    [DataType(DataType.Date)]
    public DateTime? UpdatedOn { get; set; }

    [Required()]
    [Display(Name = "Deleted?")]
    public bool IsDeleted { get; set; }
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    [Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef { get; set; }

    #if REPEAT // built in Queue_ModelWeb.gen_Extra.cs
    [ForeignKey("OwnerFK")]
    [InverseProperty("QueueOwnerFKs")]
    public virtual Customer CustomerOwnerFK { get => this.OwnerFK >= 1 ? (_customerOwnerFK ?? (_customerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryId=" + this.OwnerFK.ToString()).FirstOrDefault())) : null; }
    #endif


    public string _ModelName { get => "Queue"; }
    public string _TableName { get => "Queue"; }
    public string _SelectSQL { get => "SELECT * FROM [QueueEltator].[dbo].[Queue]"; }


    public override string ToString()
    {
      return ToStringUrlParameters().Replace(" ", "%20").Replace("/", "?").Replace("&", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace(" ", "%20").Replace("/", "?").Replace("ChildCollection", "ChildC").Replace("JsonIgnoreAttribute", "Ignore").Replace("JsonProperty", "Prop");
    }


    public string ToStringUrlParameters(bool withParents = false)
    {
      return
        "?" +
        (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "null") +
        (string.IsNullOrEmpty(this.QueueName) ? "QueueName=null&" : "QueueName=" + this.QueueName + "&") +
        (this.OwnerFK < 1 ? "" : withParents ? "CustomerOwnerFK=" + this.CustomerOwnerFK.ToStringUrlParameters(withParents) + "&" : "OwnerFK=" + this.OwnerFK.ToString() + "&") +
        (string.IsNullOrEmpty(this.SortOrder) ? "SortOrder=null&" : "SortOrder=" + this.SortOrder + "&") +
        "IsInternal=" + this.IsInternal + "&" +
        (string.IsNullOrEmpty(this.QueueRequirements) ? "QueueRequirements=null&" : "QueueRequirements=" + this.QueueRequirements + "&") +
        (!this.CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
        (!this.CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
        (!this.UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
        (!this.UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
        "IsDeleted=" + this.IsDeleted + "&" +
        "SysRowVersion=" + this.SysRowVersion + "&" +
        (string.IsNullOrEmpty(this.SysRef) ? "SysRef=null&" : "SysRef=" + this.SysRef + "&") +
        "";
    }

    public string ToStringUrl()
    {
      return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&", "");
    }

		public virtual async Task<ICollection<QueueLocation>> QueueLocationQueueFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) { sqlFilter = "And " + sqlFilter; }
      return await DTO.QueueLocation("Select * from [QueueEltator].[dbo].[QueueLocation] Where QueueFK = " + this.EntryID.ToString() + sqlFilter);
    }

    #if REPEAT // built in Queue_ModelCustom.gen.cs
    public static string SysDataSP { private get; set; } = "QueueEltator.dbo.dbData_Search_tbQueue";
    #endif
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Select * from " + SysDataSP + " (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
    }
    public static string RowFirst(int id, string search = "")
		{
			return "Select * from " + SysDataSP + " (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
    }
    public static string RowLast(int id, string search = "")
		{
			return "Select * from " + SysDataSP + " (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
    }
    public static string RowPrevious(int id, string search = "")
		{
			return "Select * from " + SysDataSP + " (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
    }
    public static string RowNext(int id, string search = "")
		{
			return "Select * from " + SysDataSP + " (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
    }
  }

  public partial class Queue_Search
  {
    #if REPEAT // built in Queue_ModelWeb.gen_Search.cs
    public string SysDataSP { private get; set; } = "QueueEltator.dbo.dbData_Search_tbQueue";
    #endif

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [MaxLength(150)]
    [Display(Name = "QueueName")]
    public string QueueName_1 { get; set; }

    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "OwnerFK")]
    public int? OwnerFK_1 { get; set; }

    [MaxLength(10)]
    [Display(Name = "SortOrder")]
    public string SortOrder_1 { get; set; }

    [Display(Name = "IsInternal")]
    public bool? IsInternal_1 { get; set; }

    [MaxLength(500)]
    [Display(Name = "QueueRequirements")]
    public string QueueRequirements_1 { get; set; }

    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_2 { get; set; }

    [MaxLength(150)]
    [Display(Name = "QueueName")]
    public string QueueName_2 { get; set; }

    [GenericCompare(CompareToPropertyName = "OwnerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "OwnerFK")]
    public int? OwnerFK_2 { get; set; }

    [MaxLength(10)]
    [Display(Name = "SortOrder")]
    public string SortOrder_2 { get; set; }

    [Display(Name = "IsInternal")]
    public bool? IsInternal_2 { get; set; }

    [MaxLength(500)]
    [Display(Name = "QueueRequirements")]
    public string QueueRequirements_2 { get; set; }
    public string Search()
    {
      return "Select * from " + this.SysDataSP + " (" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
        ", " + MyCode.Utils.valNull(this.EntryID_1?.ToString(), true) +
        ", " + MyCode.Utils.valNull(this.EntryID_2?.ToString(), true) +
        ", " + MyCode.Utils.valNull(this.QueueName_1, false) +
        ", " + MyCode.Utils.valNull(this.OwnerFK_1?.ToString(), true) +
        ", " + MyCode.Utils.valNull(this.OwnerFK_2?.ToString(), true) +
        ", " + MyCode.Utils.valNull(this.SortOrder_1, false) +
        ", " + MyCode.Utils.valNull(this.IsInternal_1?.ToString(), true) +
        ", " + MyCode.Utils.valNull(this.QueueRequirements_1, false) +
        ")";
    }
  }
}
