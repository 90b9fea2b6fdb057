using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using Newtonsoft.Json;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Fixed Asset Disposals
  /// </summary>
  [Table("tbFADisposals", Schema = "dbo")]
  public class FADisposals
  {
    /// <summary>
    /// Entry ID
    /// </summary>
    [Display(Name = "Entry ID")]
    public int EntryID { get; set; }
    /// <summary>
    /// Date
    /// </summary>
    [Display(Name = "Date")]
    [DataType(DataType.Date)]
    [Required(ErrorMessage = "Date is required")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public DateTime TransDate { get; set; }
    /// <summary>
    /// Reference
    /// </summary>
    [Display(Name = "Reference")]
    public string TransRef { get; set; }
    /// <summary>
    /// Amount
    /// </summary>
    [Display(Name = "Amount")]
    public decimal Amount { get; set; }
    /// <summary>
    /// Currency
    /// </summary>
    [Display(Name = "Currency")]
    public int? CurrencyFK { get; set; }
    /// <summary>
    /// Currency Description
    /// </summary>
    [ForeignKey("CurrencyFK"), InverseProperty("FADisposalsCurrencyFKs")]
    public virtual Currency CurrencyCurrencyFK
    {
      get
      {
        if (CurrencyFK.HasValue)
        {
          return (_CurrencyCurrencyFK == null ? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault()) : _CurrencyCurrencyFK);
        }
        return null;
      }
    }
    private Currency _CurrencyCurrencyFK;
    /// <summary>
    /// Received from Employee
    /// </summary>
    [Display(Name = "Employee")]
    public int? EmployeeFK { get; set; }
    /// <summary>
    /// Employee Description
    /// </summary>
    [ForeignKey("EmployeeFK"), InverseProperty("FADisposalsEmployeeFKs")]
    public virtual Employee EmployeeEmployeeFK
    {
      get
      {
        if (EmployeeFK.HasValue)
        {
          return (_EmployeeEmployeeFK == null ? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault()) : _EmployeeEmployeeFK);
        }
        return null;
      }
    }
    private Employee _EmployeeEmployeeFK;
    /// <summary>
    /// Goods Received Note
    /// </summary>
    [Display(Name = "Goods Received Note")]
    public int GoodsReceivedNotesFK { get; set; }
    /// <summary>
    /// Goods Received Note Description
    /// </summary>
    [ForeignKey("GoodsReceivedNotesFK"), InverseProperty("FADisposalsGoodsReceivedNotesFKs")]
    public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
    {
      get
      {
        if (GoodsReceivedNotesFK >= 1)
        {
          return (_GoodsReceivedNotesGoodsReceivedNotesFK == null ? (_GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID = " + GoodsReceivedNotesFK.ToString()).FirstOrDefault()) : _GoodsReceivedNotesGoodsReceivedNotesFK);
        }
        return null;
      }
    }
    private GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK;
    /// <summary>
    /// Sold to Customer
    /// </summary>
    [Display(Name = "Customer")]
    public int? BuyerFK { get; set; }
    /// <summary>
    /// Customer Description
    /// </summary>
    [ForeignKey("BuyerFK"), InverseProperty("FADisposalsBuyerFKs")]
    public virtual Customer CustomerBuyerFK
    {
      get
      {
        if (BuyerFK.HasValue)
        {
          return (_CustomerBuyerFK == null ? (_CustomerBuyerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + BuyerFK.ToString()).FirstOrDefault()) : _CustomerBuyerFK);
        }
        return null;
      }
    }
    private Customer _CustomerBuyerFK;
    /// <summary>
    /// Date of Disposal
    /// </summary>
    [Display(Name = "Date Disposed")]
    [DataType(DataType.Date)]
    [Required(ErrorMessage = "Date of Disposal is required")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public DateTime DateDisposed { get; set; }
    /// <summary>
    /// Profit on Sale
    /// </summary>
    [Display(Name = "Profit on Sale")]
    public int? PostingChartProceedFK { get; set; }
    /// <summary>
    /// Proceed from Sale Description
    /// </summary>
    [ForeignKey("PostingChartProceedFK"), InverseProperty("FADisposalsPostingChartProceedFKs")]
    public virtual PostingChart PostingChartPostingChartProceedFK
    {
      get
      {
        if (PostingChartProceedFK.HasValue)
        {
          return (_PostingChartPostingChartProceedFK == null ? (_PostingChartPostingChartProceedFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartProceedFK.ToString()).FirstOrDefault()) : _PostingChartPostingChartProceedFK);
        }
        return null;
      }
    }
    private PostingChart _PostingChartPostingChartProceedFK;
    /// <summary>
    /// Loss on Sale
    /// </summary>
    [Display(Name = "Loss on Sale")]
    public int? PostingChartDepnCostFK { get; set; }
    /// <summary>
    /// Depn Cost Description
    /// </summary>
    [ForeignKey("PostingChartDepnCostFK"), InverseProperty("FADisposalsPostingChartDepnCostFKs")]
    public virtual PostingChart PostingChartPostingChartDepnCostFK
    {
      get
      {
        if (PostingChartDepnCostFK.HasValue)
        {
          return (_PostingChartPostingChartDepnCostFK == null ? (_PostingChartPostingChartDepnCostFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartDepnCostFK.ToString()).FirstOrDefault()) : _PostingChartPostingChartDepnCostFK);
        }
        return null;
      }
    }
    private PostingChart _PostingChartPostingChartDepnCostFK;
    /// <summary>
    /// Notes
    /// </summary>
    [Display(Name = "Notes")]
    public string Notes { get; set; }
    /// <summary>
    /// Created By
    /// </summary>
    [Display(Name = "Created By")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int? CreatedBy { get; set; }
    /// <summary>
    /// Created On
    /// </summary>
    [Display(Name = "Created On")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public DateTime? CreatedOn { get; set; }
    /// <summary>
    /// Updated By
    /// </summary>
    [Display(Name = "Updated By")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int? UpdatedBy { get; set; }
    /// <summary>
    /// Updated On
    /// </summary>
    [Display(Name = "Updated On")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public DateTime? UpdatedOn { get; set; }
    /// <summary>
    /// Is Deleted
    /// </summary>
    [Display(Name = "Is Deleted")]
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Concurrency Token
    /// </summary>
    [Display(Name = "Concurrency Token")]
    [ConcurrencyCheck()]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [XmlIgnore]
    public long SysRowVersion { get; set; }
    /// <summary>
    /// Encrypted
    /// </summary>
    [Display(Name = "Encrypted")]
    [StringLength(4000)]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [XmlIgnore]
    public string SysRef { get; set; }

    /// <summary>
    /// Model Name
    /// </summary>
    public string _ModelName { get { return "FADisposals"; } }
    /// <summary>
    /// Table Name
    /// </summary>
    public string _TableName { get { return "tbFADisposals"; } }
    /// <summary>
    /// Select SQL
    /// </summary>
    public string _SelectSQL { get { return "EntryID,TransDate,TransRef,Amount,CurrencyFK,EmployeeFK,GoodsReceivedNotesFK,BuyerFK,DateDisposed,PostingChartProceedFK,PostingChartDepnCostFK,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef"; } }
    private static string SysDataSP = "FADisposals";

    /// <summary>
    /// Build static SP call for a page of records
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + "EditFADisposals_Trans @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Criteria=" + Utils.valNull(search) + ",@SearchOnly=1,@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }

    /// <summary>
    /// Build static SP call for the first record
    /// </summary>
    public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + "EditFADisposals_Trans @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Criteria=" + Utils.valNull(search) + ",@SearchOnly=4,@pageNo=" + id.ToString(CultureInfo.InvariantCulture); }

    /// <summary>
    /// Build static SP call for the last record
    /// </summary>
    public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + "EditFADisposals_Trans @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Criteria=" + Utils.valNull(search) + ",@SearchOnly=5,@pageNo=" + id.ToString(CultureInfo.InvariantCulture); }

    /// <summary>
    /// Build static SP call for the previous record
    /// </summary>
    public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + "EditFADisposals_Trans @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Criteria=" + Utils.valNull(search) + ",@SearchOnly=6,@pageNo=" + id.ToString(CultureInfo.InvariantCulture); }

    /// <summary>
    /// Build static SP call for the next record
    /// </summary>
    public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + "EditFADisposals_Trans @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Criteria=" + Utils.valNull(search) + ",@SearchOnly=7,@pageNo=" + id.ToString(CultureInfo.InvariantCulture); }

    /// <summary>
    /// Default output as string
    /// </summary>
    public override string ToString() { return ToStringUrlParameters().Replace(Environment.NewLine, "&#13").Replace(((char)26).ToString(), "&#26").Replace("'", ""); }
    /// <summary>
    /// Json output as string. Parent entities in Url format
    /// </summary>
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(Environment.NewLine, "&#13").Replace(((char)26).ToString(), "&#26").Replace("&", "%26").Replace("'", "%39").Replace("+", "%43"); }
    /// <summary>
    /// Default output as string
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) { return "{" + (EntryID >= 1 ? "EntryID:'" + EntryID.ToString() + "'" : "EntryID:null") + ",TransDate:'" + TransDate.ToString() + "'" + (string.IsNullOrEmpty(TransRef) ? ",TransRef:null" : ",TransRef:'" + TransRef + "'") + (Amount == 0 ? ",Amount:null" : ",Amount:'" + Amount.ToString() + "'") + (!CurrencyFK.HasValue ? "" : withParents ? ",CurrencyCurrencyFK:[" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "]" : ",CurrencyFK:'" + CurrencyFK.ToString() + "'") + (!EmployeeFK.HasValue ? "" : withParents ? ",EmployeeEmployeeFK:[" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "]" : ",EmployeeFK:'" + EmployeeFK.ToString() + "'") + (GoodsReceivedNotesFK < 1 ? "" : withParents ? ",GoodsReceivedNotesGoodsReceivedNotesFK:[" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "]" : ",GoodsReceivedNotesFK:'" + GoodsReceivedNotesFK.ToString() + "'") + (!BuyerFK.HasValue ? "" : withParents ? ",CustomerBuyerFK:[" + CustomerBuyerFK.ToStringUrlParameters(withParents) + "]" : ",BuyerFK:'" + BuyerFK.ToString() + "'") + ",DateDisposed:'" + DateDisposed.ToString() + "'" + (!PostingChartProceedFK.HasValue ? "" : withParents ? ",PostingChartPostingChartProceedFK:[" + PostingChartPostingChartProceedFK.ToStringUrlParameters(withParents) + "]" : ",PostingChartProceedFK:'" + PostingChartProceedFK.ToString() + "'") + (!PostingChartDepnCostFK.HasValue ? "" : withParents ? ",PostingChartPostingChartDepnCostFK:[" + PostingChartPostingChartDepnCostFK.ToStringUrlParameters(withParents) + "]" : ",PostingChartDepnCostFK:'" + PostingChartDepnCostFK.ToString() + "'") + (string.IsNullOrEmpty(Notes) ? ",Notes:null" : ",Notes:'" + Notes + "'") + (!CreatedBy.HasValue ? ",CreatedBy:null" : ",CreatedBy:'" + CreatedBy.ToString() + "'") + (!CreatedOn.HasValue ? ",CreatedOn:null" : ",CreatedOn:'" + CreatedOn.ToString() + "'") + (!UpdatedBy.HasValue ? ",UpdatedBy:null" : ",UpdatedBy:'" + UpdatedBy.ToString() + "'") + (!UpdatedOn.HasValue ? ",UpdatedOn:null" : ",UpdatedOn:'" + UpdatedOn.ToString() + "'") + ",IsDeleted:'" + IsDeleted.ToString() + "',SysRowVersion:'" + SysRowVersion.ToString() + "'" + (string.IsNullOrEmpty(SysRef) ? ",SysRef:null" : ",SysRef:'" + SysRef + "'") + "}"; }
    /// <summary>
    /// Default output as URL
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("'", ""); }
  }

  #region Search
  /// <summary>
  /// Fixed Asset Disposals Search
  /// </summary>
  public partial class FADisposals_Search
  {
    /// <summary>
    /// Entry ID
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? EntryID_1 { get; set; }
    #endif
    /// <summary>
    /// Entry ID
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? EntryID_2 { get; set; }
    #endif
    /// <summary>
    /// Date
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public DateTime? TransDate_1 { get; set; }
    #endif
    /// <summary>
    /// Date
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public DateTime? TransDate_2 { get; set; }
    #endif
    /// <summary>
    /// Reference
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public string TransRef_1 { get; set; }
    #endif
    /// <summary>
    /// Reference
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public string TransRef_2 { get; set; }
    #endif
    /// <summary>
    /// Amount
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public decimal? Amount_1 { get; set; }
    #endif
    /// <summary>
    /// Amount
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public decimal? Amount_2 { get; set; }
    #endif
    /// <summary>
    /// Currency
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? CurrencyFK_1 { get; set; }
    #endif
    /// <summary>
    /// Currency
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? CurrencyFK_2 { get; set; }
    #endif
    /// <summary>
    /// Received from Employee
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? EmployeeFK_1 { get; set; }
    #endif
    /// <summary>
    /// Received from Employee
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? EmployeeFK_2 { get; set; }
    #endif
    /// <summary>
    /// Goods Received Note
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? GoodsReceivedNotesFK_1 { get; set; }
    #endif
    /// <summary>
    /// Goods Received Note
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? GoodsReceivedNotesFK_2 { get; set; }
    #endif
    /// <summary>
    /// Sold to Customer
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? BuyerFK_1 { get; set; }
    #endif
    /// <summary>
    /// Sold to Customer
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? BuyerFK_2 { get; set; }
    #endif
    /// <summary>
    /// Date of Disposal
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public DateTime? DateDisposed_1 { get; set; }
    #endif
    /// <summary>
    /// Date of Disposal
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public DateTime? DateDisposed_2 { get; set; }
    #endif
    /// <summary>
    /// Profit on Sale
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? PostingChartProceedFK_1 { get; set; }
    #endif
    /// <summary>
    /// Profit on Sale
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? PostingChartProceedFK_2 { get; set; }
    #endif
    /// <summary>
    /// Loss on Sale
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? PostingChartDepnCostFK_1 { get; set; }
    #endif
    /// <summary>
    /// Loss on Sale
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public int? PostingChartDepnCostFK_2 { get; set; }
    #endif
    /// <summary>
    /// Notes
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public string Notes_1 { get; set; }
    #endif
    /// <summary>
    /// Notes
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public string Notes_2 { get; set; }
    private string SysDataSP = "FADisposals";
    #endif

    /// <summary>
    /// Build search SP call
    /// </summary>
    #if REPEAT // built in FADisposals_Search.cs
    public string Search() { return "exec " + SysDataSP + "EditFADisposals_Trans @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue ? ",@p_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ",@p_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (TransDate_1.HasValue ? ",@p_TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)) : "") + (TransDate_2.HasValue ? ",@p_TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)) : "") + (TransRef_1 != null ? ",@p_TransRef_1=" + Utils.valNull(TransRef_1, false) : "") + (Amount_1.HasValue ? ",@p_Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (Amount_2.HasValue ? ",@p_Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (CurrencyFK_1.HasValue ? ",@p_CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") + (CurrencyFK_2.HasValue ? ",@p_CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") + (EmployeeFK_1.HasValue ? ",@p_EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true) : "") + (EmployeeFK_2.HasValue ? ",@p_EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true) : "") + (GoodsReceivedNotesFK_1.HasValue ? ",@p_GoodsReceivedNotesFK_1=" + Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true) : "") + (GoodsReceivedNotesFK_2.HasValue ? ",@p_GoodsReceivedNotesFK_2=" + Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true) : "") + (BuyerFK_1.HasValue ? ",@p_BuyerFK_1=" + Utils.valNull(BuyerFK_1.ToString(), true) : "") + (BuyerFK_2.HasValue ? ",@p_BuyerFK_2=" + Utils.valNull(BuyerFK_2.ToString(), true) : "") + (DateDisposed_1.HasValue ? ",@p_DateDisposed_1=" + Utils.valNull(Utils.ToDateString(DateDisposed_1)) : "") + (DateDisposed_2.HasValue ? ",@p_DateDisposed_2=" + Utils.valNull(Utils.ToDateString(DateDisposed_2)) : "") + (PostingChartProceedFK_1.HasValue ? ",@p_PostingChartProceedFK_1=" + Utils.valNull(PostingChartProceedFK_1.ToString(), true) : "") + (PostingChartProceedFK_2.HasValue ? ",@p_PostingChartProceedFK_2=" + Utils.valNull(PostingChartProceedFK_2.ToString(), true) : "") + (PostingChartDepnCostFK_1.HasValue ? ",@p_PostingChartDepnCostFK_1=" + Utils.valNull(PostingChartDepnCostFK_1.ToString(), true) : "") + (PostingChartDepnCostFK_2.HasValue ? ",@p_PostingChartDepnCostFK_2=" + Utils.valNull(PostingChartDepnCostFK_2.ToString(), true) : "") + (Notes_1 != null ? ",@p_Notes_1=" + Utils.valNull(Notes_1, false) : ""); }
    #endif
  }
  #endregion
}
