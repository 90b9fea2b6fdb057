using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
  public  partial class WsRmtAddMerchantHdr_Search
 {
    #region Editable region
#if REPEAT // built in WsRmtAddMerchantHdr.cs
public string SysDataSP { private get; set; } = Reference.enSP;
#endif
#endregion Editable region
  [Display(Name = "EntryID")]
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  public int? EntryID_1 { get; set; }
  
  [Display(Name = "WsRmtGatewayFunctionsFK")]
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  public int? WsRmtGatewayFunctionsFK_1 { get; set; }
  
  [MaxLength(500)]
  [Display(Name = "REQUEST_ID")]
  public string REQUEST_ID_1 { get; set; }
  
  [MaxLength(500)]
  [Display(Name = "REQUEST_TS")]
  public string REQUEST_TS_1 { get; set; }
  
  [MaxLength(150)]
  [Display(Name = "REQUEST_HASH")]
  public string REQUEST_HASH_1 { get; set; }
  
  [Display(Name = "SenderName")]
  [MaxLength(150)]
  public string SenderName_1 { get; set; }
  
  [Display(Name = "SenderId")]
  [MaxLength(50)]
  public string SenderId_1 { get; set; }
  
  [Display(Name = "SenderFK")]
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  public int? SenderFK_1 { get; set; }
  
  [Display(Name = "EntryID")]
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public int? EntryID_2 { get; set; }
  
  [Display(Name = "WsRmtGatewayFunctionsFK")]
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public int? WsRmtGatewayFunctionsFK_2 { get; set; }
  
  [MaxLength(500)]
  [Display(Name = "REQUEST_ID")]
  public string REQUEST_ID_2 { get; set; }
  
  [MaxLength(500)]
  [Display(Name = "REQUEST_TS")]
  public string REQUEST_TS_2 { get; set; }
  
  [MaxLength(150)]
  [Display(Name = "REQUEST_HASH")]
  public string REQUEST_HASH_2 { get; set; }
  
  [Display(Name = "SenderName")]
  [MaxLength(150)]
  public string SenderName_2 { get; set; }
  
  [Display(Name = "SenderId")]
  [MaxLength(50)]
  public string SenderId_2 { get; set; }
  
  [Display(Name = "SenderFK")]
  [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
  [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
  public int? SenderFK_2 { get; set; }
  public string Search()
  {
  return $"exec {SysDataSP} @SearchFlag=N'1',@UserID={Utils.GetSessionValue(Sessions.UserEntryID,Common.Reference.enDefaultSessionValue)},@SessionID={Utils.GetSessionValue(Sessions.SessionID,Common.Reference.enDefaultSessionValue)}"
   + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
   + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
   + (WsRmtGatewayFunctionsFK_1.HasValue ? ",@WsRmtGatewayFunctionsFK_1=" + Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true) : "")
   + (WsRmtGatewayFunctionsFK_2.HasValue ? ",@WsRmtGatewayFunctionsFK_2=" + Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true) : "")
   + (REQUEST_ID_1 != null ? ",@REQUEST_ID=" + Utils.valNull(REQUEST_ID_1, false) : "")
   + (REQUEST_TS_1 != null ? ",@REQUEST_TS=" + Utils.valNull(REQUEST_TS_1, false) : "")
   + (REQUEST_HASH_1 != null ? ",@REQUEST_HASH=" + Utils.valNull(REQUEST_HASH_1, false) : "")
   + (SenderName_1 != null ? ",@SenderName=" + Utils.valNull(SenderName_1, false) : "")
   + (SenderId_1 != null ? ",@SenderId=" + Utils.valNull(SenderId_1, false) : "")
   + (SenderFK_1.HasValue ? ",@SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true) : "")
   + (SenderFK_2.HasValue ? ",@SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true) : "");
  } 
 }
}
