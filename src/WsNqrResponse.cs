using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
namespace ErpWeb.Services.Models
{
#if REPEAT // built in WsNqrResponse.Model.cs
[Table(name:"tbWsNqrResponse", Schema="dbo")]
#endif
public partial class WsNqrResponse
{
#if REPEAT // built in WsNqrResponse.Model.cs
private WsNqrRequest _WsNqrRequestWsNqrRequestFK;
public WsNqrResponse()
{ 
}
#endif
/// <summary>
/// This is the default procedure that every list and navigation call executes.
/// </summary>
#if REPEAT // built in WsNqrResponse.Model.cs
private static string _SysDataSP = "spSysGetData";
#endif
public string _ModelName
{ get { return "WsNqrResponse"; } }
public string _TableName
{ get { return "tbWsNqrResponse"; } }
/// <summary>
/// Soft-deleted rows, where IsDeleted is not 0, are always excluded. The trailing space lets
/// callers append further conditions.
/// </summary>
#if REPEAT // built in WsNqrResponse.Model.cs
public string _SelectSQL
{ get { return "select * from dbo.tbWsNqrResponse where IsDeleted=0 "; } }
#endif
/// <summary>
/// Uses the URL form without parents, so no request is loaded. It also strips every double quote
/// from values.
/// </summary>
#if REPEAT // built in WsNqrResponse.Model.cs
public override string ToString()
{ return ToStringUrlParameters().Replace("{{", "").Replace("}}", "").Replace("\"", ""); }
#endif
/// <summary>
/// withParents defaults to true here, unlike the URL form, so the request is fetched if it is not
/// yet cached. "EntryGuid=" is removed before "=" becomes ": ", so the trailing guid marker leaves
/// no key behind.
/// </summary>
#if REPEAT // built in WsNqrResponse.Model.cs
public string ToStringJson(bool withParents=true)
{ return ToStringUrlParameters(withParents).Replace("{{", "").Replace("}}", "").Replace("EntryGuid=","").Replace("=", ": ").Replace("|", ", "); }
#endif
/// <summary>
/// Every field is emitted in a fixed order. A set value is closed with "{{" and an empty or null
/// value with "=|". For example, EntryID 5 gives "EntryID=5{{" and EntryID 0 gives "EntryID=|". The
/// other formatters strip or rewrite these markers, so keep them consistent with those methods.
/// </summary>
#if REPEAT // built in WsNqrResponse.Model.cs
public string ToStringUrlParameters(bool withParents = false) 
{ return "{{" + (EntryID < 1 ? "EntryID=|" : "EntryID=" + EntryID.ToString() + "{{")
+ (WsNqrRequestFK < 1 ? "" : withParents? "WsNqrRequestWsNqrRequestFK=" + WsNqrRequestWsNqrRequestFK.ToStringUrlParameters(withParents) + "|": "WsNqrRequestFK=" + WsNqrRequestFK.ToString() + "{{")
+ (string.IsNullOrEmpty(ResponseGuid)?"ResponseGuid=|":"ResponseGuid=" + ResponseGuid + "{{")
+ (string.IsNullOrEmpty(AccountName)?"AccountName=|":"AccountName=" + AccountName + "{{")
+ (string.IsNullOrEmpty(AccountNumber)?"AccountNumber=|":"AccountNumber=" + AccountNumber + "{{")
+ (Amount==null?"Amount=|":"Amount=" + Amount.ToString() + "{{")
+ (string.IsNullOrEmpty(BankVerificationNumber)?"BankVerificationNumber=|":"BankVerificationNumber=" + BankVerificationNumber + "{{")
+ (string.IsNullOrEmpty(BeneficiaryAccountName)?"BeneficiaryAccountName=|":"BeneficiaryAccountName=" + BeneficiaryAccountName + "{{")
+ (string.IsNullOrEmpty(BeneficiaryAccountNumber)?"BeneficiaryAccountNumber=|":"BeneficiaryAccountNumber=" + BeneficiaryAccountNumber + "{{")
+ (string.IsNullOrEmpty(BeneficiaryBankVerificationNumber)?"BeneficiaryBankVerificationNumber=|":"BeneficiaryBankVerificationNumber=" + BeneficiaryBankVerificationNumber + "{{")
+ (string.IsNullOrEmpty(BeneficiaryKYCLevel)?"BeneficiaryKYCLevel=|":"BeneficiaryKYCLevel=" + BeneficiaryKYCLevel + "{{")
+ (ChannelCode==null?"ChannelCode=|":"ChannelCode=" + ChannelCode.ToString() + "{{")
+ (string.IsNullOrEmpty(CodeUrl)?"CodeUrl=|":"CodeUrl=" + CodeUrl + "{{")
+ (string.IsNullOrEmpty(DestinationInstitutionCode)?"DestinationInstitutionCode=|":"DestinationInstitutionCode=" + DestinationInstitutionCode + "{{")
+ (string.IsNullOrEmpty(Emvco_code)?"Emvco_code=|":"Emvco_code=" + Emvco_code + "{{")
+ (string.IsNullOrEmpty(InstitutionNumber)?"InstitutionNumber=|":"InstitutionNumber=" + InstitutionNumber + "{{")
+ (KYCLevel==null?"KYCLevel=|":"KYCLevel=" + KYCLevel.ToString() + "{{")
+ (string.IsNullOrEmpty(Mch_no)?"Mch_no=|":"Mch_no=" + Mch_no + "{{")
+ (MerchantAddTime==null?"MerchantAddTime=|":"MerchantAddTime=" + MerchantAddTime.ToString() + "{{")
+ (string.IsNullOrEmpty(MerchantAddress)?"MerchantAddress=|":"MerchantAddress=" + MerchantAddress + "{{")
+ (string.IsNullOrEmpty(MerchantContactName)?"MerchantContactName=|":"MerchantContactName=" + MerchantContactName + "{{")
+ (string.IsNullOrEmpty(MerchantEmail)?"MerchantEmail=|":"MerchantEmail=" + MerchantEmail + "{{")
+ (string.IsNullOrEmpty(MerchantName)?"MerchantName=|":"MerchantName=" + MerchantName + "{{")
+ (MerchantPhoneNumber==null?"MerchantPhoneNumber=|":"MerchantPhoneNumber=" + MerchantPhoneNumber.ToString() + "{{")
+ (string.IsNullOrEmpty(MerchantTIN)?"MerchantTIN=|":"MerchantTIN=" + MerchantTIN + "{{")
+ (string.IsNullOrEmpty(NameEnquiryRef)?"NameEnquiryRef=|":"NameEnquiryRef=" + NameEnquiryRef + "{{")
+ (string.IsNullOrEmpty(Narration)?"Narration=|":"Narration=" + Narration + "{{")
+ (string.IsNullOrEmpty(OrderSn)?"OrderSn=|":"OrderSn=" + OrderSn + "{{")
+ (string.IsNullOrEmpty(OriginatorAccountName)?"OriginatorAccountName=|":"OriginatorAccountName=" + OriginatorAccountName + "{{")
+ (string.IsNullOrEmpty(OriginatorAccountNumber)?"OriginatorAccountNumber=|":"OriginatorAccountNumber=" + OriginatorAccountNumber + "{{")
+ (string.IsNullOrEmpty(OriginatorBankVerificationNumber)?"OriginatorBankVerificationNumber=|":"OriginatorBankVerificationNumber=" + OriginatorBankVerificationNumber + "{{")
+ (OriginatorKYCLevel==null?"OriginatorKYCLevel=|":"OriginatorKYCLevel=" + OriginatorKYCLevel.ToString() + "{{")
+ (Page==null?"Page=|":"Page=" + Page.ToString() + "{{")
+ (string.IsNullOrEmpty(PaymentReference)?"PaymentReference=|":"PaymentReference=" + PaymentReference + "{{")
+ (QrType==null?"QrType=|":"QrType=" + QrType.ToString() + "{{")
+ (string.IsNullOrEmpty(ReturnCode)?"ReturnCode=|":"ReturnCode=" + ReturnCode + "{{")
+ (string.IsNullOrEmpty(ReturnMsg)?"ReturnMsg=|":"ReturnMsg=" + ReturnMsg + "{{")
+ (string.IsNullOrEmpty(SessionID)?"SessionID=|":"SessionID=" + SessionID + "{{")
+ (string.IsNullOrEmpty(SubMerchantName)?"SubMerchantName=|":"SubMerchantName=" + SubMerchantName + "{{")
+ (string.IsNullOrEmpty(Sub_mch_no)?"Sub_mch_no=|":"Sub_mch_no=" + Sub_mch_no + "{{")
+ (string.IsNullOrEmpty(Sub_name)?"Sub_name=|":"Sub_name=" + Sub_name + "{{")
+ (TotalPages==null?"TotalPages=|":"TotalPages=" + TotalPages.ToString() + "{{")
+ (TotalRows==null?"TotalRows=|":"TotalRows=" + TotalRows.ToString() + "{{")
+ (string.IsNullOrEmpty(TransactionLocation)?"TransactionLocation=|":"TransactionLocation=" + TransactionLocation + "{{")
+ (string.IsNullOrEmpty(order_no)?"order_no=|":"order_no=" + order_no + "{{")
+ (string.IsNullOrEmpty(order_sn)?"order_sn=|":"order_sn=" + order_sn + "{{")
+ (CreatedBy==null?"CreatedBy=|":"CreatedBy=" + CreatedBy.ToString() + "{{")
+ (CreatedOn==null?"CreatedOn=|":"CreatedOn=" + CreatedOn.ToString() + "{{")
+ (UpdatedBy==null?"UpdatedBy=|":"UpdatedBy=" + UpdatedBy.ToString() + "{{")
+ (UpdatedOn==null?"UpdatedOn=|":"UpdatedOn=" + UpdatedOn.ToString() + "{{")
+ "IsDeleted=" + IsDeleted.ToString() + "{{"
+ "SysRowVersion=" + SysRowVersion.ToString() + "{{"
+ (string.IsNullOrEmpty(SysRef)?"SysRef=|":"SysRef=" + SysRef + "{{")
+ "EntryGuid=|"; }
#endif
/// <summary>
/// Drops the closing "EntryGuid=|" marker so it does not show up in the URL text.
/// </summary>
#if REPEAT // built in WsNqrResponse.Model.cs
public string ToStringUrl()
{ return ToStringUrlParameters().Replace("{{","").Replace("EntryGuid=|","").Replace("}}", ""); }
#endif
[ForeignKey("WsNqrRequestFK")]
[InverseProperty("WsNqrResponseWsNqrRequestFKs")]
public virtual WsNqrRequest WsNqrRequestWsNqrRequestFK
{ get
{
// An FK below 1 means there is no parent, and null is returned without a query.
if (WsNqrRequestFK < 1)
return null;
else
if (_WsNqrRequestWsNqrRequestFK != null)
return _WsNqrRequestWsNqrRequestFK;
else
return _WsNqrRequestWsNqrRequestFK = DTO.WsNqrRequest_X("SELECT * FROM tbWsNqrRequest WHERE EntryID = " + WsNqrRequestFK.ToString()).FirstOrDefault();
} }
/// <summary>
/// This is static, so setting it changes the procedure name for every caller. It can only be read
/// from inside this class.
/// </summary>
#if REPEAT // built in WsNqrResponse.Model.cs
public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } } 
#endif
/// <summary>
/// Turns free search text into something that can sit inside a JSON string, which in turn sits
/// inside a single-quoted T-SQL literal. A null search is treated as empty.
/// </summary>
private static string SearchLiteral(string search)
{
// JsonConvert.ToString escapes quotes and backslashes and wraps the result in double quotes. The
// wrapping quotes are then cut off, because the caller already writes its own.
string json = JsonConvert.ToString(search ?? "");
// Single quotes are doubled last, for the SQL literal. For example, O'Neil "x" becomes "O'Neil
// \"x\"" as JSON, then O''Neil \"x\" once trimmed and doubled.
return json.Substring(1, json.Length - 2).Replace("'", "''");
}
public static string ALL(string search = "" , int pageNo=1, int pageSize=25)
{
// Both session values fall back to "0" when absent. Page numbers are formatted with the invariant
// culture so the digits inside the JSON payload never depend on the server's regional settings.
return "exec " + SysDataSP + " '{\"daoName\":\"WsNqrResponseDAO\",\"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\",\"search\":\"" + SearchLiteral(search) + "\",\"methodName\":\"RowAll\",\"pageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"pageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
}
/// <summary>
/// RowFirst, RowLast, RowPrevious and RowNext share one payload shape and differ only in
/// methodName. The id is the current row that the stored procedure navigates from.
/// </summary>
public static string RowFirst(int id, string search = "")
{
return "exec " + SysDataSP + " '{\"daoName\":\"WsNqrResponseDAO\",\"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\",\"search\":\"" + SearchLiteral(search) + "\",\"methodName\":\"RowFirst\",\"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
}
public static string RowLast(int id, string search = "")
{
return "exec " + SysDataSP + " '{\"daoName\":\"WsNqrResponseDAO\",\"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\",\"search\":\"" + SearchLiteral(search) + "\",\"methodName\":\"RowLast\",\"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
}
public static string RowPrevious(int id, string search = "")
{
return "exec " + SysDataSP + " '{\"daoName\":\"WsNqrResponseDAO\",\"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\",\"search\":\"" + SearchLiteral(search) + "\",\"methodName\":\"RowPrevious\",\"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
}
public static string RowNext(int id, string search = "")
{
return "exec " + SysDataSP + " '{\"daoName\":\"WsNqrResponseDAO\",\"userEntryID\":" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",\"sessionID\":\"" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\",\"search\":\"" + SearchLiteral(search) + "\",\"methodName\":\"RowNext\",\"id\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'";
} }
}
