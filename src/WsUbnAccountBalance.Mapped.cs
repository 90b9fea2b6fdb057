using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
[Table("tbWsUbnAccountBalance", Schema = "dbo")]
public partial class WsUbnAccountBalance
  {
  #if REPEAT // built in WsUbnAccountBalance.cs
  public WsUbnAccountBalance() { }
  #endif
  [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
  [Key]
  [Display(Name = "Id")]
  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
  public int EntryID { get; set; }
  [Required]
  [Display(Name = "Ws Ubn Authorization Token")]
  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
  [ForeignKey("WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK")]
  public int WsUbnAuthorizationTokenFK { get; set; }
  [Required]
  [Display(Name = "Customer Bank Account")]
  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
  public int CustomerBankAccountFK { get; set; }
  [Required]
  [Display(Name = "Request Date")]
  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
  [DataType(DataType.Date)]
  public DateTime RequestDate { get; set; }
  [Display(Name = "Response Date")]
  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
  [DataType(DataType.Date)]
  public DateTime? ResponseDate { get; set; }
  [Display(Name = "Account Currency")]
  [MaxLength(20)]
  public string AccountCurrency { get; set; }
  [Display(Name = "Account Name")]
  [MaxLength(250)]
  [DataType(DataType.MultilineText)]
  public string AccountName { get; set; }
  [Display(Name = "Account No")]
  [MaxLength(50)]
  public string AccountNo { get; set; }
  [Display(Name = "Account Product")]
  [MaxLength(50)]
  public string AccountProduct { get; set; }
  [Display(Name = "Account Status")]
  [MaxLength(50)]
  public string AccountStatus { get; set; }
  [Display(Name = "Amount Hold")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? AmountHold { get; set; }
  [Display(Name = "Available Balance To Withdraw")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? AvailableBalanceToWithdraw { get; set; }
  [Display(Name = "Dr Cleared Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? DrClearedBalance { get; set; }
  [Display(Name = "Cr Cleared Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? CrClearedBalance { get; set; }
  [Display(Name = "d AUE")]
  [MaxLength(50)]
  public string dAUE { get; set; }
  [Required]
  [Display(Name = "Flag Staff")]
  public bool FlagStaff { get; set; }
  [Required]
  [Display(Name = "Flg Employee Account")]
  public bool FlgEmployeeAccount { get; set; }
  [Required]
  [Display(Name = "Has Cot")]
  public bool HasCot { get; set; }
  [Required]
  [Display(Name = "Has Image")]
  public bool HasImage { get; set; }
  [Display(Name = "Lodgements")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? Lodgements { get; set; }
  [Display(Name = "Net Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? NetBalance { get; set; }
  [Display(Name = "No Of Lodgements")]
  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
  public int? NoOfLodgements { get; set; }
  [Display(Name = "No Of Withdrawals")]
  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
  public int? NoOfWithdrawals { get; set; }
  [Display(Name = "Od Limit")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? OdLimit { get; set; }
  [Display(Name = "Total Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? TotalBalance { get; set; }
  [Display(Name = "Uncleared Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? UnclearedBalance { get; set; }
  [Display(Name = "Withdrawals")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? Withdrawals { get; set; }
  [Display(Name = "Response Code")]
  [MaxLength(50)]
  public string ResponseCode { get; set; }
  [Display(Name = "Error Message")]
  [MaxLength(250)]
  [DataType(DataType.MultilineText)]
  public string ErrorMessage { get; set; }
  [Display(Name = "Created By")]
  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
  public int? CreatedBy { get; set; }
  [Display(Name = "Created On")]
  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
  [DataType(DataType.Date)]
  public DateTime? CreatedOn { get; set; }
  [Display(Name = "Updated By")]
  [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
  public int? UpdatedBy { get; set; }
  [Display(Name = "Updated On")]
  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
  [DataType(DataType.Date)]
  public DateTime? UpdatedOn { get; set; }
  [Required]
  [Display(Name = "Deleted?")]
  public bool IsDeleted { get; set; }
  [Display(Name = "Sys Row Version")]
  [HiddenInput]
  public Int64 SysRowVersion { get; set; }
  [Display(Name = "Sys Ref")]
  [MaxLength(150)]
  public string SysRef { get; set; }
  [Display(Name = "Dr Closing Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? DrClosingBalance { get; set; }
  [Display(Name = "Cr Closing Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? CrClosingBalance { get; set; }
  [Display(Name = "Dr Opening Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? DrOpeningBalance { get; set; }
  [Display(Name = "Cr Opening Balance")]
  [DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
  public decimal? CrOpeningBalance { get; set; }
  public string _ModelName { get { return "WsUbnAccountBalance"; } }
  public string _TableName { get { return "tbWsUbnAccountBalance"; } }
  public string _SelectSQL
  {
    get
    {
      return @"SELECT x.* FROM dbo.tbWsUbnAccountBalance AS x ";
    }
  }
  #if REPEAT // built in WsUbnAccountBalance.cs
  public override string ToString()
    {
    return ToStringUrlParameters().Replace(Environment.NewLine,@"/%0A/").Replace(Constants.ParametersDelimiter,@"&").Replace(@"null","");
    }
  public string ToStringJson(bool withParents = true)
    {
    return ToStringUrlParameters(withParents).Replace(Environment.NewLine, @"/%0A/").Replace(Constants.ParametersDelimiter, @"&").Replace(@"'", @"""").Replace(@"T:", @"").Replace(@"null", @"null");
    }
  #endif
  public string ToStringUrlParameters(bool withParents = false)
    {
    return (string.Concat(@""
      , EntryID >= 1 ? @"EntryID=" + EntryID.ToString() + Constants.ParametersDelimiter : @""
      , (WsUbnAuthorizationTokenFK < 1 ? @"" : withParents ? @"WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK={" + WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK.ToStringUrlParameters(withParents) + @"};" : @"WsUbnAuthorizationTokenFK=" + WsUbnAuthorizationTokenFK.ToString() + Constants.ParametersDelimiter)
      , (CustomerBankAccountFK < 1 ? @"" : withParents ? @"CustomerBankAccountCustomerBankAccountFK={" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + @"};" : @"CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + Constants.ParametersDelimiter)
      , @"RequestDate=" , RequestDate.ToString() , Constants.ParametersDelimiter
      , ResponseDate == null ? @"" : @"ResponseDate=" + ResponseDate.ToString() + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(AccountCurrency) ? @"" : @"AccountCurrency=" + AccountCurrency + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(AccountName) ? @"" : @"AccountName=" + AccountName + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(AccountNo) ? @"" : @"AccountNo=" + AccountNo + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(AccountProduct) ? @"" : @"AccountProduct=" + AccountProduct + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(AccountStatus) ? @"" : @"AccountStatus=" + AccountStatus + Constants.ParametersDelimiter
      , AmountHold == null ? @"" : @"AmountHold=" + AmountHold.ToString() + Constants.ParametersDelimiter
      , AvailableBalanceToWithdraw == null ? @"" : @"AvailableBalanceToWithdraw=" + AvailableBalanceToWithdraw.ToString() + Constants.ParametersDelimiter
      , DrClearedBalance == null ? @"" : @"DrClearedBalance=" + DrClearedBalance.ToString() + Constants.ParametersDelimiter
      , CrClearedBalance == null ? @"" : @"CrClearedBalance=" + CrClearedBalance.ToString() + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(dAUE) ? @"" : @"dAUE=" + dAUE + Constants.ParametersDelimiter
      , @"FlagStaff=" , FlagStaff.ToString()
      , Constants.ParametersDelimiter + @"FlgEmployeeAccount=" , FlgEmployeeAccount.ToString()
      , Constants.ParametersDelimiter + @"HasCot=" , HasCot.ToString()
      , Constants.ParametersDelimiter + @"HasImage=" , HasImage.ToString() , Constants.ParametersDelimiter
      , Lodgements == null ? @"" : @"Lodgements=" + Lodgements.ToString() + Constants.ParametersDelimiter
      , NetBalance == null ? @"" : @"NetBalance=" + NetBalance.ToString() + Constants.ParametersDelimiter
      , NoOfLodgements == null ? @"" : @"NoOfLodgements=" + NoOfLodgements.ToString() + Constants.ParametersDelimiter
      , NoOfWithdrawals == null ? @"" : @"NoOfWithdrawals=" + NoOfWithdrawals.ToString() + Constants.ParametersDelimiter
      , OdLimit == null ? @"" : @"OdLimit=" + OdLimit.ToString() + Constants.ParametersDelimiter
      , TotalBalance == null ? @"" : @"TotalBalance=" + TotalBalance.ToString() + Constants.ParametersDelimiter
      , UnclearedBalance == null ? @"" : @"UnclearedBalance=" + UnclearedBalance.ToString() + Constants.ParametersDelimiter
      , Withdrawals == null ? @"" : @"Withdrawals=" + Withdrawals.ToString() + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(ResponseCode) ? @"" : @"ResponseCode=" + ResponseCode + Constants.ParametersDelimiter
      , String.IsNullOrEmpty(ErrorMessage) ? @"" : @"ErrorMessage=" + ErrorMessage + Constants.ParametersDelimiter
      , CreatedBy == null ? @"" : @"CreatedBy=" + CreatedBy.ToString() + Constants.ParametersDelimiter
      , CreatedOn == null ? @"" : @"CreatedOn=" + CreatedOn.ToString() + Constants.ParametersDelimiter
      , UpdatedBy == null ? @"" : @"UpdatedBy=" + UpdatedBy.ToString() + Constants.ParametersDelimiter
      , UpdatedOn == null ? @"" : @"UpdatedOn=" + UpdatedOn.ToString() + Constants.ParametersDelimiter
      , @"IsDeleted=" , IsDeleted.ToString()
      , Constants.ParametersDelimiter + @"SysRowVersion=" , SysRowVersion.ToString() , Constants.ParametersDelimiter
      , String.IsNullOrEmpty(SysRef) ? @"" : @"SysRef=" + SysRef + Constants.ParametersDelimiter
      , DrClosingBalance == null ? @"" : @"DrClosingBalance=" + DrClosingBalance.ToString() + Constants.ParametersDelimiter
      , CrClosingBalance == null ? @"" : @"CrClosingBalance=" + CrClosingBalance.ToString() + Constants.ParametersDelimiter
      , DrOpeningBalance == null ? @"" : @"DrOpeningBalance=" + DrOpeningBalance.ToString() + Constants.ParametersDelimiter
      , CrOpeningBalance == null ? @"" : @"CrOpeningBalance=" + CrOpeningBalance.ToString() + Constants.ParametersDelimiter
      ,string.Empty)
      );
    }
  #if REPEAT // built in WsUbnAccountBalance.cs
  public string ToStringUrl()
    {
    return ToStringUrlParameters().Replace(Constants.ParametersDelimiter + @"", @"")
      .Replace(Constants.ParametersDelimiter, "");
    }
  #endif
  private WsUbnAuthorizationToken WsUbnAuthorizationToken_WhereClass;
  private CustomerBankAccount CustomerBankAccount_WhereClass;
  [ForeignKey("WsUbnAuthorizationTokenFK")]//Target table field
  [InverseProperty("WsUbnAccountBalanceWsUbnAuthorizationTokenFKs")]//Source other table array field
  public virtual WsUbnAuthorizationToken WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK
    {
    get
      {
      if (WsUbnAuthorizationTokenFK >= 1)
        {
        return WsUbnAuthorizationToken_WhereClass ?? (WsUbnAuthorizationToken_WhereClass = DTO.WsUbnAuthorizationToken_X(@"SELECT * FROM tbWsUbnAuthorizationToken WHERE tbWsUbnAuthorizationToken.EntryID=" + WsUbnAuthorizationTokenFK.ToString()).FirstOrDefault());
        }
      else  {  return null;  }
      }
    }//get
  [ForeignKey("CustomerBankAccountFK")]//Target table field
  [InverseProperty("WsUbnAccountBalanceCustomerBankAccountFKs")]//Source other table array field
  public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
    {
    get
      {
      if (CustomerBankAccountFK >= 1)
        {
        return CustomerBankAccount_WhereClass ?? (CustomerBankAccount_WhereClass = DTO.CustomerBankAccount_X(@"SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault());
        }
      else  {  return null;  }
      }
    }//get
public static string SysDataSP { // Stored procedure used to retrieve general system data for a specific user and record
  private get { return _SysDataSP; }
  set { _SysDataSP = value; }
  }
private static string _SysDataSP = @"MyUser_sys_Data";
#if REPEAT // built in WsUbnAccountBalance.cs
public static string ALL(string search="", int pageNo=1, int pageSize=25)
    {
    return  @"EXEC " + SysDataSP + @" 0"+Utils.GetSessionValue( Sessions.UserEntryID, "null")+@", '"+Utils.GetSessionValue( Sessions.SessionID, "null")+@"', "+ Utils.valNull(search)+@", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
    }
  public static string RowFirst(int id,string search="")
    {
    return  @"EXEC " + SysDataSP + @" 0"+Utils.GetSessionValue( Sessions.UserEntryID, "null")+",'"+Utils.GetSessionValue( Sessions.SessionID, "null")+"',"+Utils.valNull(search)+",$EntryID$=" + id.ToString(CultureInfo.InvariantCulture) ;
    }
  public static string RowLast(int id,string search="")
    {
    return  @"EXEC " + SysDataSP + @" 0"+Utils.GetSessionValue( Sessions.UserEntryID, "null")+",'"+Utils.GetSessionValue( Sessions.SessionID, "null")+"',"+Utils.valNull(search)+",%EntryID%=" + id.ToString(CultureInfo.InvariantCulture) ;
    }
  public static string RowPrevious(int id,string search="")
    {
    return  @"EXEC " + SysDataSP + @" 0"+Utils.GetSessionValue( Sessions.UserEntryID, "null")+",'"+Utils.GetSessionValue( Sessions.SessionID, "null")+"',"+Utils.valNull(search)+",&gt;EntryID=" + id.ToString(CultureInfo.InvariantCulture) ;
    }
  public static string RowNext(int id,string search="")
    {
    return  @"EXEC " + SysDataSP + @" 0"+Utils.GetSessionValue( Sessions.UserEntryID, "null")+",'"+Utils.GetSessionValue( Sessions.SessionID, "null")+"',"+Utils.valNull(search)+",&lt;EntryID=" + id.ToString(CultureInfo.InvariantCulture) ;
    }
#endif
  }
}
