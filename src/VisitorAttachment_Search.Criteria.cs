#pragma warning disable CS0105
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class VisitorAttachment_Search    
  {
    private string _sysDataSP = "asUI_tbVisitorAttachment";

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    public int? EntryID_1 {get;set;}
    [Display(Name = "VisitorFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    public int? VisitorFK_1 {get;set;}
    [MaxLength(250)]
    [Display(Name = "Filename")]
    public string Filename_1 {get;set;}
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    [Display(Name = "FileSize")]
    public int? FileSize_1 {get;set;}
    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_1 {get;set;}
    [MaxLength(150)]
    [Display(Name = "Notes")]
    public string Notes_1 {get;set;}
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    [Display(Name = "AttachmentType")]
    public int? AttachmentType_1 {get;set;}
    // On Range
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    [Display(Name = "EntryID")]
    public int? EntryID_2 {get;set;}
    [GenericCompare(CompareToPropertyName = "VisitorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    [Display(Name = "VisitorFK")]
    public int? VisitorFK_2 {get;set;}
    [Display(Name = "Filename")]
    [MaxLength(250)]
    public string Filename_2 {get;set;}
    [Display(Name = "FileSize")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? FileSize_2 {get;set;}
    [Display(Name = "MimeType")]
    [MaxLength(150)]
    public string MimeType_2 {get;set;}
    [Display(Name = "Notes")]
    [MaxLength(150)]
    public string Notes_2 {get;set;}
    [Display(Name = "AttachmentType")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] //Integers only
    [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? AttachmentType_2 {get;set;}
    public string SysDataSP
    {
      private get { return _sysDataSP;}
      set { _sysDataSP = value;}
    }
    #if REPEAT // built in VisitorAttachment_Search.cs
    public string Search()
    {
      return "exec " + SysDataSP + " @userId=\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\", @sessionId=\"" + Utils.GetSessionValue(Sessions.SessionID)
        + (!EntryID_1.HasValue ? "": ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),  true))
        + (!EntryID_2.HasValue ? "": ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),  true))
        + (!VisitorFK_1.HasValue ? "": ", @VisitorFK_1=" + Utils.valNull(VisitorFK_1.ToString(),  true))
        + (!VisitorFK_2.HasValue ? "": ", @VisitorFK_2=" + Utils.valNull(VisitorFK_2.ToString(),  true))
        + (Filename_1 == null ? "": ", @Filename_1=" + Utils.valNull(Filename_1, false))
        + (!FileSize_1.HasValue ? "": ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(),  true))
        + (!FileSize_2.HasValue ? "": ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(),  true))
        + (MimeType_1 == null ? "": ", @MimeType_1=" + Utils.valNull(MimeType_1, false))
        + (Notes_1 == null ? "": ", @Notes_1=" + Utils.valNull(Notes_1, false))
        + (!AttachmentType_1.HasValue ? "": ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(),  true))
        + (!AttachmentType_2.HasValue ? "": ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(),  true))
        + "";
    }
    #endif
  }
}
#pragma warning restore CS0105
