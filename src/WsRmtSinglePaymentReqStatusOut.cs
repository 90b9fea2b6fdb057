using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Linq;
namespace ErpWeb.Services.Models { 
  #if REPEAT // built in ErpWeb.Services.Models.cs
  [Table("tbWsRmtSinglePaymentReqStatusOut", Schema = "dbo")]
  #endif
  public partial class WsRmtSinglePaymentReqStatusOut
  {
  
    #if REPEAT // built in ErpWeb.Services.Models.cs
    public WsRmtSinglePaymentReqStatusOut() { } 
    #endif

    private WsRmtSinglePaymentReqStatusHdr _WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK;

    //properties
    #if REPEAT // built in ErpWeb.Services.Models.cs
    public string _ModelName { get { return "WsRmtSinglePaymentReqStatusOut";}}
    public string _TableName { get { return "tbWsRmtSinglePaymentReqStatusOut";}}
    public string _SelectSQL { get { return "select * from vwWsRmtSinglePaymentReqStatusOut where EntryID >= 1 ";}}
    public override string ToString() { return ToStringUrlParameters().Replace("&","&amp;").Replace("<","?").Replace("&",""); }
    #endif

    #if REPEAT // built in ErpWeb.Services.Models.cs
    public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("&","&amp;").Replace("<","?")
        .Replace("\\","\\\\").Replace("\"","&#34;").Replace("\r"," ");}
    #endif

    #if REPEAT // built in ErpWeb.Services.Models.cs
    public string ToStringUrlParameters(bool withParents=false) {
      return  ("?" +  
        ( EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&": ""))
       + ( WsRmtSinglePaymentReqStatusHdrFK < 1 ? "" : (withParents ? "WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK="+WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK.ToStringUrlParameters(withParents)+"&" : "WsRmtSinglePaymentReqStatusHdrFK="+WsRmtSinglePaymentReqStatusHdrFK.ToString() + "&")) 
       + (  string.IsNullOrEmpty(authorizationId) ? "": "authorizationId=" + authorizationId+"&") 
       + (  string.IsNullOrEmpty(transRef) ? "": "transRef=" + transRef+"&") 
       + (  string.IsNullOrEmpty(debitAccountToken) ? "": "debitAccountToken=" + debitAccountToken+"&") 
       + (  string.IsNullOrEmpty(toBank) ? "": "toBank=" + toBank+"&") 
       + (  string.IsNullOrEmpty(creditAccount) ? "": "creditAccount=" + creditAccount+"&") 
       + (  string.IsNullOrEmpty(narration) ? "": "narration=" + narration+"&") 
       + ( amount == 0 ? "" : "amount=" + amount.ToString() + "&") 
       + (  !transDate.HasValue ? "": "transDate=" + transDate.ToString()+"&") 
       + (  !paymentDate.HasValue ? "": "paymentDate=" + paymentDate.ToString()+"&") 
       + (  string.IsNullOrEmpty(responseId) ? "": "responseId=" + responseId+"&") 
       + (  string.IsNullOrEmpty(responseCode) ? "": "responseCode=" + responseCode+"&") 
       + (  string.IsNullOrEmpty(status) ? "": "status=" + status+"&") 
       + (  string.IsNullOrEmpty(responseDescription) ? "": "responseDescription=" + responseDescription+"&") 
       + ( !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") 
       + ( !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") 
       + ( !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
       + ( !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
       + "IsDeleted=" +  IsDeleted
       + "&SysRowVersion=" +  SysRowVersion
       + "&"
       + (  string.IsNullOrEmpty(SysRef) ? "": "SysRef=" + SysRef+"&") 
       + "";
       } 
    #endif

    #if REPEAT // built in ErpWeb.Services.Models.cs
    public string ToStringUrl() {
      return ToStringUrlParameters().Replace("?","").Replace("&","")
       + "";
       } 
    #endif
    #region Key  ======================================================

    /// <summary>
    /// Entry ID of this Record
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="Id")]
    public int EntryID {get; set; } 

    #endregion Key =====================================================
    #region ForeignKeys  ======================================================

    /// <summary>
    /// FK to the WsRmtSinglePaymentReqStatusHdr ( WsRmtSinglePaymentReqStatusHdrFK -> WsRmtSinglePaymentReqStatusHdr.EntryID ) 
    /// </summary>
    [ForeignKey("WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK")]
    [Display(Name="Ws Rmt Single Payment Req Status Hdr")]
    [Required()] 
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")] 
    public int WsRmtSinglePaymentReqStatusHdrFK  {get; set; }
    #endregion ForeignKeys =====================================================


    #region Fields =======================================================

    /// <summary>  MaxLen: 400   EntryId:  2  
    /// authorization Id ( authorizationId )
    /// </summary>
    [Required()] 
    [MaxLength(400)]
    [DataType(DataType.MultilineText)]
    [Display(Name="authorization Id")]
    public string authorizationId  {get; set; }
    /// <summary>  MaxLen: 400   EntryId:  3  
    /// trans Ref ( transRef )
    /// </summary>
    [Required()] 
    [MaxLength(400)]
    [DataType(DataType.MultilineText)]
    [Display(Name="trans Ref")]
    public string transRef  {get; set; }
    /// <summary>  MaxLen: 500   EntryId:  4  
    /// debit Account Token ( debitAccountToken )
    /// </summary>
    [Required()] 
    [MaxLength(500)]
    [DataType(DataType.MultilineText)]
    [Display(Name="debit Account Token")]
    public string debitAccountToken  {get; set; }
    /// <summary>  MaxLen: 50   EntryId:  5  
    /// to Bank ( toBank )
    /// </summary>
    [Required()] 
    [MaxLength(50)]
    [Display(Name="to Bank")]
    public string toBank  {get; set; }
    /// <summary>  MaxLen: 500   EntryId:  6  
    /// credit Account ( creditAccount )
    /// </summary>
    [Required()] 
    [MaxLength(500)]
    [DataType(DataType.MultilineText)]
    [Display(Name="credit Account")]
    public string creditAccount  {get; set; }
    /// <summary>  MaxLen: 250   EntryId:  7  
    /// narration ( narration )
    /// </summary>
    [Required()] 
    [MaxLength(250)]
    [DataType(DataType.MultilineText)]
    [Display(Name="narration")]
    public string narration  {get; set; }
    /// <summary>  MaxLen:   EntryId:  8  
    /// amount ( amount )
    /// </summary>
    [Required()] 
    [Display(Name="amount")]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    public decimal amount  {get; set; }
    /// <summary>  MaxLen:   EntryId:  9  
    /// trans Date ( transDate )
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name="trans Date")]
    public DateTime? transDate  {get; set; }
    /// <summary>  MaxLen:   EntryId: 10  
    /// payment Date ( paymentDate )
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name="payment Date")]
    public DateTime? paymentDate  {get; set; }
    /// <summary>  MaxLen: 500   EntryId: 11  
    /// response Id ( responseId )
    /// </summary>
    [Required()] 
    [MaxLength(500)]
    [DataType(DataType.MultilineText)]
    [Display(Name="response Id")]
    public string responseId  {get; set; }
    /// <summary>  MaxLen: 500   EntryId: 12  
    /// response Code ( responseCode )
    /// </summary>
    [Required()] 
    [MaxLength(500)]
    [DataType(DataType.MultilineText)]
    [Display(Name="response Code")]
    public string responseCode  {get; set; }
    /// <summary>  MaxLen: 500   EntryId: 13  
    /// status ( status )
    /// </summary>
    [Required()] 
    [MaxLength(500)]
    [DataType(DataType.MultilineText)]
    [Display(Name="status")]
    public string status  {get; set; }
    /// <summary>  MaxLen: 250   EntryId: 14  
    /// response Description ( responseDescription )
    /// </summary>
    [Required()] 
    [MaxLength(250)]
    [DataType(DataType.MultilineText)]
    [Display(Name="response Description")]
    public string responseDescription  {get; set; }
    /// <summary>  MaxLen:   EntryId: 51  
    /// Created By ( CreatedBy )
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="Created By")]
    public int? CreatedBy  {get; set; }
    /// <summary>  MaxLen:   EntryId: 52  
    /// Created On ( CreatedOn )
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name="Created On")]
    public DateTime? CreatedOn  {get; set; }
    /// <summary>  MaxLen:   EntryId: 53  
    /// Updated By ( UpdatedBy )
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="Updated By")]
    public int? UpdatedBy  {get; set; }
    /// <summary>  MaxLen:   EntryId: 54  
    /// Updated On ( UpdatedOn )
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name="Updated On")]
    public DateTime? UpdatedOn  {get; set; }
    /// <summary>  MaxLen:   EntryId: 88  
    /// Is Deleted ( IsDeleted )
    /// </summary>
    [Required()] 
    [Display(Name="Deleted?")]
    public bool IsDeleted  {get; set; }
          = false; 
    /// <summary>  MaxLen:   EntryId: 91  
    /// Sys Row Version ( SysRowVersion )
    /// </summary>
    [HiddenInput]
    [Display(Name="Sys Row Version")]
    public long SysRowVersion  {get; set; }
    /// <summary>  MaxLen: 150   EntryId: 92  
    /// Sys Ref ( SysRef )
    /// </summary>
    [MaxLength(150)]
    [Display(Name="Sys Ref")]
    public string SysRef  {get; set; }

    #endregion Fields =================================================

  #region SQl Generators =======================================================
    #if REPEAT // built in ErpWeb.Services.Models.cs
    public static string SysDataSP { private get; set; } = "dbo.SP_vwWsRmtSinglePaymentReqStatusOutR1"; 
    #endif
   
    #if REPEAT // built in ErpWeb.Services.Models.cs
    public static string ALL(string search="", int pageNo=1, int pageSize=25) {
       return "EXEC " + SysDataSP + "  @UserID="+Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID='"+(Utils.GetSessionValue(Sessions.SessionID) + "").Replace("'", "''")+ "', @Search="+ Utils.valNull(search) +", @PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+", @PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
   }
    public static string RowFirst(int id, string search="") {
       return "EXEC " + SysDataSP + "  @UserID="+Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID='"+(Utils.GetSessionValue(Sessions.SessionID) + "").Replace("'", "''")+ "', @Search="+ Utils.valNull(search) +" , @EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
   }
    public static string RowLast(int id, string search="") {
       return "EXEC " + SysDataSP + "  @UserID="+Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID='"+(Utils.GetSessionValue(Sessions.SessionID) + "").Replace("'", "''")+ "', @Search="+ Utils.valNull(search) +", @Last="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
   }
    public static string RowPrevious(int id, string search="") {
       return "EXEC " + SysDataSP + "  @UserID="+Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID='"+(Utils.GetSessionValue(Sessions.SessionID) + "").Replace("'", "''")+ "', @Search="+ Utils.valNull(search) +" , @Previous="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
   }
    public static string RowNext(int id, string search="") {
       return "EXEC " + SysDataSP + "  @UserID="+Utils.GetSessionValue(Sessions.UserEntryID)+", @SessionID='"+(Utils.GetSessionValue(Sessions.SessionID) + "").Replace("'", "''")+ "', @Search="+ Utils.valNull(search) +" , @Next="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
   }
    #endif
   #endregion
#region References  


    /// <summary>
    /// Parent Ws Rmt Single Payment Req Status Hdr This is an object representation of the Foreign Key (WsRmtSinglePaymentReqStatusHdrFK -> WsRmtSinglePaymentReqStatusHdr.EntryID) 
    /// </summary>
    [ForeignKey("WsRmtSinglePaymentReqStatusHdrFK")]
    [InverseProperty("WsRmtSinglePaymentReqStatusOutWsRmtSinglePaymentReqStatusHdrFKs")]
    public virtual WsRmtSinglePaymentReqStatusHdr WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK {
      get {
        if (WsRmtSinglePaymentReqStatusHdrFK < 1)
          return null;
        else if (_WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK == null)
          _WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK = DTO.WsRmtSinglePaymentReqStatusHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqStatusHdr WHERE EntryID="+ WsRmtSinglePaymentReqStatusHdrFK.ToString()).FirstOrDefault();
        return _WsRmtSinglePaymentReqStatusHdrWsRmtSinglePaymentReqStatusHdrFK;
       }
    }

#endregion
 } /* end WsRmtSinglePaymentReqStatusOut */
} /* end WsRmtSinglePaymentReqStatusOut_NS */
