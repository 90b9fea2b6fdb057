using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models {
  using System.ComponentModel.DataAnnotations.Schema;
  using System.ComponentModel.DataAnnotations;
  using System.Web.Mvc;

  [Table("tbFsRefund", Schema = "dbo")]
  public partial class FsRefund {
    public FsRefund() { }
    static string sysDataSP = "FsRefund_Search";

		[Key]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int EntryID { get; set; }

		[ForeignKey("FsTransFsTransFK")] //ForeignKeyProperty when name is not like FKName+"ID"
		[Display(Name = "Fs Trans")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int FsTransFK { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Refund Amount")]
		[Required]
		public decimal RefundAmount { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Refund Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? RefundDate { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public System.DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		private FsTrans FsTransFsTransFKRef;

		#if REPEAT // built in FsRefund.cs
		[InverseProperty("FsRefundFsTransFKs")] //InverseProperty when name is not like 'EFDataClassName + "s"'
		[ForeignKey("FsTransFK")] //ForeignKeyProperty when name is not like FKName+"ID"
		public virtual FsTrans FsTransFsTransFK { get { return (FsTransFK >= 1 ? this.FsTransFsTransFKRef ?? (this.FsTransFsTransFKRef = DTO.FsTrans_X("SELECT * FROM tbFsTrans WHERE EntryID = "+this.FsTransFK.ToString()).FirstOrDefault()) : (FsTrans)null); } }
		#endif

    public string _ModelName { get { return "FsRefund"; } }
    public string _TableName { get { return "tbFsRefund"; } }
    public string _SelectSQL { get { return "SELECT * FROM tbFsRefund"; } }
    #if REPEAT // built in FsRefund.cs
    public override string ToString() { return this.ToStringUrlParameters().Replace("?", "").Replace("&", ";").Replace("=",""); }
    public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ";").Replace("=", ":").Replace("'", "\"").Replace("|", "'"); }
    public string ToStringUrlParameters(bool withParents = false) { return "?"+ (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")+ (this.FsTransFK < 1 ? "" : withParents? "FsTransFK=" + this.FsTransFsTransFK.ToStringUrlParameters(withParents) + "&" : "FsTransFK=" + this.FsTransFK + "&")+ (this.RefundAmount == 0 ? "" : "RefundAmount=" + this.RefundAmount + "&")+ (!this.RefundDate.HasValue ? "" : "RefundDate=" + this.RefundDate + "&")+ (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&")+ (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&")+ (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&")+ (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&")+ "IsDeleted=" + this.IsDeleted + "&"+ "SysRowVersion=" + this.SysRowVersion + "&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")+ ""; }
    #endif
    public string ToStringUrl() { return this.ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
    
    
    #if REPEAT // built in FsRefund.cs
    public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
    #endif

    #if REPEAT // built in FsRefund.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC[dbo]." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@RowFrom=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@FetchRows=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowFirst(int id, string search = "") { return "EXEC[dbo]." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@RowFirst="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowLast(int id, string search = "") { return "EXEC[dbo]." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@RowLast="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowPrevious(int id, string search = "") { return "EXEC[dbo]." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@RowPrevious="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowNext(int id, string search = "") { return "EXEC[dbo]." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@RowNext="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    #endif
  }
  public partial class FsRefund_Search {
    public FsRefund_Search() { }
    string sysDataSP = "FsRefund_Search";

    [Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

		[Display(Name = "FsTransFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FsTransFK_1 { get; set; }

		[Display(Name = "RefundAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? RefundAmount_1 { get; set; }

		[Display(Name = "RefundDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? RefundDate_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "FsTransFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FsTransFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FsTransFK_2 { get; set; }

		[Display(Name = "RefundAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "RefundAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? RefundAmount_2 { get; set; }

		[Display(Name = "RefundDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "RefundDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.DateTime? RefundDate_2 { get; set; }

    #if REPEAT // built in FsRefund_Search.cs
    public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
    #endif

    #if REPEAT // built in FsRefund_Search.cs
    public string Search() { return "EXEC[dbo]." + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "" + (!this.EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) + "" + (!this.EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + "" + (!this.FsTransFK_1.HasValue ? "" : ",@FsTransFK_1=" + MyCode.Utils.valNull(this.FsTransFK_1.ToString(), true)) + "" + (!this.FsTransFK_2.HasValue ? "" : ",@FsTransFK_2=" + MyCode.Utils.valNull(this.FsTransFK_2.ToString(), true)) + "" + (!this.RefundAmount_1.HasValue ? "" : ",@RefundAmount_1=" + MyCode.Utils.valNull(this.RefundAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "" + (!this.RefundAmount_2.HasValue ? "" : ",@RefundAmount_2=" + MyCode.Utils.valNull(this.RefundAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "" + (!this.RefundDate_1.HasValue ? "" : ",@RefundDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.RefundDate_1))) + "" + (!this.RefundDate_2.HasValue ? "" : ",@RefundDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.RefundDate_2))) + ""; }
    #endif
  }
}
