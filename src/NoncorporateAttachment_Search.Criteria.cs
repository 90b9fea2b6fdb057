/*
 * Holds the filter values for a search over attachment records and turns them into the text of a
 * stored-procedure call. Most columns have a start (_1) and an end (_2) property, and data
 * annotations check them after MVC model binding fills them, so Search belongs after binding and
 * validation. The Bind attribute keeps SysDataSP out of model binding, so posted form data never
 * sets it.
 */
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class NoncorporateAttachment_Search 
{

public NoncorporateAttachment_Search() {}

/// <summary>
/// This is the procedure name placed right after EXEC. The private getter means only code in this
/// class, such as Search, reads it, while the public setter still lets code choose another
/// procedure.
/// </summary>
public string SysDataSP { private get; set; } = "dbo.pGetData";

[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name="EntryID")]
public int? EntryID_1 {get; set;}
[Display(Name="NoncorporateFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? NoncorporateFK_1 {get; set;}
[Display(Name="Filename")]
[MaxLength(250)]
public string Filename_1 {get; set;}
[Display(Name="FileSize")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? FileSize_1 {get; set;}
[Display(Name="MimeType")]
[MaxLength(150)]
public string MimeType_1 {get; set;}
[MaxLength(50)]
[Display(Name="Notes")]
public string Notes_1 {get; set;}
[Display(Name="AttachmentType")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? AttachmentType_1 {get; set;}
/// <summary>
/// GenericCompare ties each end value to its start value and reports the end-value message when the
/// end is below the start. The start-value properties carry no such check.
/// </summary>
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name="EntryID")]
[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2 {get; set;}
[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
[Display(Name="NoncorporateFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? NoncorporateFK_2 {get; set;}
[Display(Name="Filename")]
[MaxLength(250)]
public string Filename_2 {get; set;}
[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
[Display(Name="FileSize")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? FileSize_2 {get; set;}
[Display(Name="MimeType")]
[MaxLength(150)]
public string MimeType_2 {get; set;}
[Display(Name="Notes")]
[MaxLength(50)]
public string Notes_2 {get; set;}
[Display(Name="AttachmentType")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
public int? AttachmentType_2 {get; set;}




public string Search()
{
return 
"EXEC " + SysDataSP + " '" + nameof(NoncorporateAttachment) + "','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) 
+ (!this.EntryID_1.HasValue ? "" : "','EntryID_1','" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) 
+ (!this.EntryID_2.HasValue ? "" : "','EntryID_2','" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) 
+ (!this.NoncorporateFK_1.HasValue ? "" : "','NoncorporateFK_1','" + MyCode.Utils.valNull(this.NoncorporateFK_1.ToString(), true)) 
+ (!this.NoncorporateFK_2.HasValue ? "" : "','NoncorporateFK_2','" + MyCode.Utils.valNull(this.NoncorporateFK_2.ToString(), true)) 
+ (this.Filename_1 == null ? "" : "','Filename_1','" + MyCode.Utils.ReplaceQuote(this.Filename_1)) 
+ (!this.FileSize_1.HasValue ? "" : "','FileSize_1','" + MyCode.Utils.valNull(this.FileSize_1.ToString(), true)) 
+ (!this.FileSize_2.HasValue ? "" : "','FileSize_2','" + MyCode.Utils.valNull(this.FileSize_2.ToString(), true)) 
+ (this.MimeType_1 == null ? "" : "','MimeType_1','" + MyCode.Utils.ReplaceQuote(this.MimeType_1)) 
+ (this.Notes_1 == null ? "" : "','Notes_1','" + MyCode.Utils.ReplaceQuote(this.Notes_1)) 
+ (!this.AttachmentType_1.HasValue ? "" : "','AttachmentType_1','" + MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true)) 
+ (!this.AttachmentType_2.HasValue ? "" : "','AttachmentType_2','" + MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true)) + "'";
}
}
}
